-- 003_DynamicReport, report catalogue and approvals (R1-R4, R9, R14, R15): the report tree (DM_BAOCAO), the
-- reports hidden per year (HIDE_DMBC), view rights per permission group (POS_ON_REPORT over USER_POSGROUP),
-- and the report definition tables that a copy (R3) carries over: FD_FLD (columns), FD_1 (lines), FD_2
-- (their conditions), DM_CTLQ (linked catalogues), TK_TUDONG (automatic contra accounts).

-- The tree: LEVEL 0 rows are the groups of the left tree; a row with an empty MA_BIEU is a folder,
-- one with a MA_BIEU a report. KEY is the report's code (Mabieu) everywhere else.
CREATE TABLE "DM_BAOCAO" (
    "KEY" varchar(100) PRIMARY KEY,
    "PARENT" varchar(100) DEFAULT '',
    "LEVEL" integer NOT NULL DEFAULT 0,
    "MA_BIEU" varchar(100) DEFAULT '',
    "SORTINDEX" integer DEFAULT 0,
    "TEN_BIEU" varchar(500),
    "TITLE" varchar(500),
    "PICTURE" varchar(100),
    "NOPROTECT" boolean NOT NULL DEFAULT false,
    "HIDDEN" boolean NOT NULL DEFAULT false,
    "MAU_SO" varchar(200),
    "PHANHE_KT" varchar(20) DEFAULT 'KTCB',
    "LOCTHEO_DKPS" boolean DEFAULT false,
    "REPORTTYPE" integer DEFAULT 1,
    "CHON_NTE" boolean DEFAULT false,
    "IS_SOKETOAN" boolean DEFAULT false,
    "ENABLEGRAP" boolean DEFAULT false,
    "GROUPACCT" varchar(100),
    "NGAY_DAU" date,
    "NGAY_CUOI" date,
    "CHUCDANH_VUNG1" varchar(200),
    "CHUCDANH_VUNG2" varchar(200),
    "CHUCDANH_VUNG3" varchar(200),
    "CHUCDANH_VUNG4" varchar(200),
    "CHUCDANH_VUNG5" varchar(200),
    "TEN_VUNG1" varchar(200),
    "TEN_VUNG2" varchar(200),
    "TEN_VUNG3" varchar(200),
    "TEN_VUNG4" varchar(200),
    "TEN_VUNG5" varchar(200),
    "AN_HIEN_VUNG" varchar(20) DEFAULT '1,,3,,5',
    "CAPNHAT_CHUCDANH" boolean DEFAULT false,
    "PAGEOUTPUT" varchar(20) DEFAULT 'A4',
    "ORIENTATIO" integer DEFAULT 1
);

-- Reports hidden from the catalogue in a report year.
CREATE TABLE "HIDE_DMBC" (
    "KEY" varchar(100) NOT NULL,
    "NAM" integer NOT NULL
);

-- View rights: MA_BIEU holds the DM_BAOCAO KEY; POS_VIEW 0 refuses, anything else allows.
CREATE TABLE "POS_ON_REPORT" (
    "MA_BIEU" varchar(100) NOT NULL,
    "POSGROUP_ID" integer NOT NULL,
    "POS_VIEW" integer NOT NULL DEFAULT 0
);

-- Columns of a report.
CREATE TABLE "FD_FLD" (
    "UNIQUEID" integer PRIMARY KEY,
    "MA_BIEU" varchar(100) NOT NULL,
    "FIELD_ID" varchar(50),
    "FIELD_NUMB" integer,
    "FIELD_CAP" varchar(500),
    "FIELD_TYPE" varchar(20),
    "FIELD_LEN" integer,
    "CHON" boolean DEFAULT false,
    "WIDTH" integer,
    "ALIGNMENT" varchar(20),
    "NGUON_SL" integer,
    "SUMMARY" boolean DEFAULT false,
    "HIDDENCOL" boolean DEFAULT false,
    "COMMENT" varchar(500)
);

-- Lines (indicators) of a report; PR_KEY comes from getprkey.
CREATE TABLE "FD_1" (
    "PR_KEY" integer PRIMARY KEY,
    "MA_BIEU" varchar(100) NOT NULL,
    "MA_SO" varchar(50),
    "THUTU_DONG" integer,
    "CHI_TIEU" varchar(500),
    "UNIQUEID" integer
);

-- Conditions of a line: FR_KEY is its FD_1.PR_KEY.
CREATE TABLE "FD_2" (
    "UNIQUEID" integer PRIMARY KEY,
    "FR_KEY" integer,
    "COLUMNS_ID" integer DEFAULT 0,
    "NGUON_SL" integer DEFAULT 1,
    "THOI_GIAN" varchar(200),
    "CONG_TRU" integer DEFAULT 0,
    "NGAY_ID" integer DEFAULT 1,
    "BO_XUNG" boolean DEFAULT false,
    "PHU_DINH" boolean DEFAULT false,
    "SO_SANH" varchar(50),
    "GHI_CHU" varchar(500),
    "MA_TK" varchar(200),
    "MA_TKDU" varchar(200),
    "TKNB_NO" varchar(200),
    "TKNB_CO" varchar(200),
    "MA_NNVON" varchar(200),
    "MA_NNVON2" varchar(200),
    "MA_NVON" varchar(200),
    "MA_CHUONG" varchar(200),
    "MA_LOAI" varchar(200),
    "MA_LOAIKHOAN" varchar(200),
    "MA_NTN" varchar(200),
    "MA_MUC" varchar(200),
    "MA_KMCP" varchar(200),
    "MA_DTPN" varchar(200),
    "MA_NDTPN" varchar(200),
    "MA_DTTH" varchar(200),
    "MA_NDTTH" varchar(200),
    "MA_NLQ2" varchar(200),
    "MA_LQ2" varchar(200),
    "MA_CTMT" varchar(200),
    "MA_KCHI" varchar(200),
    "MA_DUAN" varchar(200),
    "MA_HDKT" varchar(200),
    "MA_CPXD" varchar(200),
    "MA_HMCT" varchar(200),
    "MA_HMDA" varchar(200),
    "MA_HMGN" varchar(200),
    "MA_HTCV" varchar(200),
    "MA_PBAN" varchar(200),
    "MA_NVU" varchar(200),
    "MA_TSCD" varchar(200),
    "MA_NTSCD" varchar(200),
    "MA_NVTU" varchar(200),
    "MA_VTU" varchar(200),
    "MA_DVT" varchar(200),
    "MA_PTNX" varchar(200),
    "MA_KHO" varchar(200),
    "MA_THUE" varchar(200),
    "MA_CTGS" varchar(200),
    "MA_LOAIDT" varchar(200),
    "SO_THE" varchar(200),
    "DUYET_TTKB" boolean DEFAULT false,
    "DIEUCHINH_SODKY" boolean DEFAULT false
);

-- Linked catalogues: per voucher form (FORMNAME, MA_CTU) or per report (MA_CTU = its KEY).
CREATE TABLE "DM_CTLQ" (
    "ID" integer PRIMARY KEY,
    "PHANHE_KT" varchar(20),
    "FORMNAME" varchar(100),
    "MA_CTU" varchar(100),
    "DM_LQUAN" varchar(100),
    "MA_MENU" varchar(100),
    "MA_LQUAN" varchar(100),
    "TEN_MA" varchar(200),
    "TEN_GOI" varchar(200),
    "GIA_TRI" varchar(200),
    "NO_CO" varchar(10),
    "PHU_DINH" boolean DEFAULT false,
    "INCLUDE" boolean DEFAULT false,
    "INPUT" boolean DEFAULT false,
    "OUTPUT" boolean DEFAULT false,
    "IN_BIEU" boolean DEFAULT false,
    "BATBUOC" boolean DEFAULT false
);

-- Automatic contra accounts of a report's condition (UNIQUEID_FD2 is its FD_2.UNIQUEID).
CREATE TABLE "TK_TUDONG" (
    "ID" integer PRIMARY KEY,
    "MA_BIEU" varchar(100) NOT NULL,
    "TK_CHON" varchar(50),
    "MA_TK" varchar(200),
    "MA_TKDU" varchar(200),
    "UNIQUEID_FD2" integer
);

-- A sample group and report so that the catalogue opens on something: group BCTC (KEY BC_HCSN, which
-- frmDM_BAOCAO's Tag "param:BCTC" selects) holding report B01_H, viewable by permission group 1 (user admin, ketoan_01).
INSERT INTO "DM_BAOCAO" ("KEY", "PARENT", "LEVEL", "MA_BIEU", "SORTINDEX", "TEN_BIEU", "TITLE")
VALUES ('BC_HCSN', '', 0, '', 1, 'Báo cáo tài chính', 'Báo cáo tài chính');
INSERT INTO "DM_BAOCAO" ("KEY", "PARENT", "LEVEL", "MA_BIEU", "SORTINDEX", "TEN_BIEU", "TITLE", "MAU_SO",
    "PHANHE_KT", "REPORTTYPE", "GROUPACCT")
VALUES ('B01_H', 'BC_HCSN', 1, 'B01_H', 1, 'Bảng cân đối tài khoản', 'BẢNG CÂN ĐỐI TÀI KHOẢN', 'Mẫu số B01-H',
    'KTCB', 4, 'BC_HCSN');

INSERT INTO "POS_ON_REPORT" ("MA_BIEU", "POSGROUP_ID", "POS_VIEW") VALUES ('B01_H', 1, 1);

-- R14 marks vouchers "ghi thu ghi chi": CTKT.THU_CHI, and SLGOC.THU_CHI with MA_NVU on their postings.
ALTER TABLE "CTKT" ADD COLUMN IF NOT EXISTS "THU_CHI" boolean DEFAULT false;
ALTER TABLE "SLGOC" ADD COLUMN IF NOT EXISTS "THU_CHI" boolean DEFAULT false;
-- R15 sums each tool voucher's postings into a column it names "TONGTIEN" beside SLGOC's own columns: SLGOC itself
-- must not have one (nothing reads or writes SLGOC.TONGTIEN), or the name is ambiguous.
ALTER TABLE "SLGOC" DROP COLUMN IF EXISTS "TONGTIEN";
