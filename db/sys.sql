-- The system database: the units (DONVI), their databases (DM_DB) and the users (USERS).
CREATE TABLE "DONVI" (
    "MA_DONVI" character varying(50) PRIMARY KEY,
    "TEN_DONVI" character varying(255),
    "TEN_DONVI_CQ" character varying(255),
    "MA_DB" character varying(50),
    "MA_LHDV" character varying(10),
    "MASO_DV_SDNS" character varying(50),
    "DIACHI" character varying(255),
    "SO_DT" character varying(50),
    "FAX" character varying(50),
    "EMAIL" character varying(100),
    "MASOTHUE_VAT" character varying(50),
    "TK_NGANSACH_KB" character varying(50),
    "MA_KHOBAC" character varying(50),
    "TEN_KHOBAC" character varying(255),
    "CHU_TAIKHOAN" character varying(255),
    "THUMUC" character varying(255),
    "MA_DIABAN_HC" character varying(50),
    "TINH_TP" character varying(100),
    "TEN_GIAMDOC_TTDV" character varying(100),
    "KETOAN_TRUONG" character varying(100),
    "KETOAN" character varying(100),
    "THU_QUY" character varying(100),
    "TEN_THUKHO" character varying(100),
    "TEN_NLB" character varying(100),
    "CHUCDANH_GD" character varying(100),
    "CHUCDANH_KTT" character varying(100),
    "CHUCDANH_NLB" character varying(100),
    "MA_CTMT" character varying(50),
    "TEN_CTMT" character varying(255)
);

CREATE TABLE "DM_DB" (
    "MA_DB" character varying(50) PRIMARY KEY,
    "MA_DONVI" character varying(50),
    "TEN_DB" character varying(100),
    "NAM" integer
);

CREATE TABLE "USERS" (
    "USER_ID" character varying(50) PRIMARY KEY,
    "USER_NAME" character varying(50),
    "USER_PASS" character varying(255),
    "USER_ENABLED" boolean,
    "USER_FULLNAME" character varying(255),
    "ADDRESS" character varying(255),
    "TEL" character varying(50),
    "MOBILE" character varying(50),
    "IS_WORKING" boolean,
    "CLIENT_IP" character varying(50),
    "CLIENT_TENMAY" character varying(100)
);

INSERT INTO "DONVI" ("MA_DONVI", "TEN_DONVI", "MA_DB", "MA_LHDV", "MASO_DV_SDNS", "DIACHI", "TEN_GIAMDOC_TTDV", "KETOAN_TRUONG", "TEN_NLB",
    "CHUCDANH_GD", "CHUCDANH_KTT", "CHUCDANH_NLB")
    VALUES ('DV01', 'Đơn vị Mẫu', 'DB01', '1', '', '', '', '', '', 'Thủ trưởng đơn vị', 'Kế toán trưởng', 'Người lập biểu');
INSERT INTO "DM_DB" ("MA_DB", "MA_DONVI", "TEN_DB", "NAM") VALUES ('DB01', 'DV01', 'ifs2008_ketoan', 2026);
INSERT INTO "USERS" ("USER_ID", "USER_NAME", "USER_PASS", "USER_ENABLED", "USER_FULLNAME", "IS_WORKING")
    VALUES ('1', 'admin', '', true, 'Quản trị', false);
