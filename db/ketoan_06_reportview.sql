-- 003_DynamicReport, report parameters, viewing and design (R5-R8, R10-R13): what the reports read.
-- The report definition tables (DM_BAOCAO, FD_FLD, FD_1, FD_2, DM_CTLQ, TK_TUDONG) come from ketoan_05_report.sql;
-- the columns that frmTotalReport, frmRpViewer, frmDinhDangBieu and the data sources read are added here. The views
-- lay the vouchers' postings (SLGOC, written by K1-K3) and the opening balances (SODU_DKY, K6) out the way the
-- data sources query them: one row per posting with the debit and credit sides of each catalogue as <X>_NO/<X>_CO,
-- the balances as rows without a date (NGAY_HT null) in their year NAM.

-- BIEN_HT variables the viewer reads (ketoan_01 seeds the others).
INSERT INTO "BIEN_HT" ("TEN_BIEN", "GIA_TRI", "DIEN_GIAI")
SELECT v.t, v.g, v.d FROM (VALUES ('DEFA_DONVI_TT', 'VND', 'Đơn vị tiền tệ mặc định của báo cáo'),
    ('DINHDANG_SOAM', '-', 'Số âm: -, () hoặc (-)'), ('TINH_THEO_NGAYCTU', '', 'Các báo cáo tính số liệu theo ngày chứng từ')) AS v(t, g, d)
WHERE NOT EXISTS (SELECT 1 FROM "BIEN_HT" b WHERE b."TEN_BIEN" = v.t);
INSERT INTO "DM_TTE" ("MA_NTE", "TEN_NTE", "TYGIA_HT")
SELECT 'VND', 'đồng', 1 WHERE NOT EXISTS (SELECT 1 FROM "DM_TTE" WHERE "MA_NTE" = 'VND');
-- The rate of each month (THANG_01..THANG_12), which frmTotalReport's rate box takes for the current month.
ALTER TABLE "DM_TTE"
    ADD COLUMN IF NOT EXISTS "THANG_01" numeric(18,4), ADD COLUMN IF NOT EXISTS "THANG_02" numeric(18,4),
    ADD COLUMN IF NOT EXISTS "THANG_03" numeric(18,4), ADD COLUMN IF NOT EXISTS "THANG_04" numeric(18,4),
    ADD COLUMN IF NOT EXISTS "THANG_05" numeric(18,4), ADD COLUMN IF NOT EXISTS "THANG_06" numeric(18,4),
    ADD COLUMN IF NOT EXISTS "THANG_07" numeric(18,4), ADD COLUMN IF NOT EXISTS "THANG_08" numeric(18,4),
    ADD COLUMN IF NOT EXISTS "THANG_09" numeric(18,4), ADD COLUMN IF NOT EXISTS "THANG_10" numeric(18,4),
    ADD COLUMN IF NOT EXISTS "THANG_11" numeric(18,4), ADD COLUMN IF NOT EXISTS "THANG_12" numeric(18,4);
UPDATE "DM_TTE" SET "THANG_01" = "TYGIA_HT", "THANG_02" = "TYGIA_HT", "THANG_03" = "TYGIA_HT", "THANG_04" = "TYGIA_HT",
    "THANG_05" = "TYGIA_HT", "THANG_06" = "TYGIA_HT", "THANG_07" = "TYGIA_HT", "THANG_08" = "TYGIA_HT",
    "THANG_09" = "TYGIA_HT", "THANG_10" = "TYGIA_HT", "THANG_11" = "TYGIA_HT", "THANG_12" = "TYGIA_HT";

-- DM_BAOCAO: the options frmTotalReport saves (AddDatatoHastable) and the viewer reads, and the report's filter codes.
ALTER TABLE "DM_BAOCAO"
    ADD COLUMN IF NOT EXISTS "AUTO_TK" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "CHIAPHAN_TUDONG" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "GOP_MA_LOAI_MA_LOAIKHOAN" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "GOP_MA_MUC_MA_TMUC" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "IN_CHITIET" boolean DEFAULT true,
    ADD COLUMN IF NOT EXISTS "IN_DVT" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "IN_HEADER" boolean DEFAULT true,
    ADD COLUMN IF NOT EXISTS "IN_KYTEN" boolean DEFAULT true,
    ADD COLUMN IF NOT EXISTS "NHOM_CTU" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "NHOM_LOAIKHOAN" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "QUYDOI_NTE" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "SHOWDATE" boolean DEFAULT true,
    ADD COLUMN IF NOT EXISTS "SHOWTITLE1" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "SHOWTITLE2" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "SHOWTITLE3" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "SHOWTITLE4" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "SHOWTITLE5" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "TINH_SODU_LUYKE_THEONHOM1" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "TONGHOP_DV" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "XACNHAN_KHOBAC" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "BOTTOMMARGIN" integer DEFAULT 15,
    ADD COLUMN IF NOT EXISTS "LEFTMARGIN" integer DEFAULT 20,
    ADD COLUMN IF NOT EXISTS "TOPMARGIN" integer DEFAULT 15,
    ADD COLUMN IF NOT EXISTS "KHAUHAO_HAOMON" integer DEFAULT 0,
    ADD COLUMN IF NOT EXISTS "SHOWNAME_TITLE1" integer DEFAULT 0,
    ADD COLUMN IF NOT EXISTS "SHOWNAME_TITLE2" integer DEFAULT 0,
    ADD COLUMN IF NOT EXISTS "SHOWNAME_TITLE3" integer DEFAULT 0,
    ADD COLUMN IF NOT EXISTS "SHOWNAME_TITLE4" integer DEFAULT 0,
    ADD COLUMN IF NOT EXISTS "SHOWNAME_TITLE5" integer DEFAULT 0,
    ADD COLUMN IF NOT EXISTS "HEIGHT_TABLE_ROW" integer,
    ADD COLUMN IF NOT EXISTS "HEIGHT_TIEUDE_COTDUOCCHIA" integer,
    ADD COLUMN IF NOT EXISTS "FONTSIZE" integer,
    ADD COLUMN IF NOT EXISTS "FONTSTYLE" integer,
    ADD COLUMN IF NOT EXISTS "PENRED" integer,
    ADD COLUMN IF NOT EXISTS "PENGREEN" integer,
    ADD COLUMN IF NOT EXISTS "PENBLUE" integer,
    ADD COLUMN IF NOT EXISTS "FILLRED" integer,
    ADD COLUMN IF NOT EXISTS "FILLGREEN" integer,
    ADD COLUMN IF NOT EXISTS "FILLBLUE" integer,
    ADD COLUMN IF NOT EXISTS "NGAY_IN" date,
    ADD COLUMN IF NOT EXISTS "NGAY_KDAU" date,
    ADD COLUMN IF NOT EXISTS "TYGIA_NTE" numeric(18,4) DEFAULT 0,
    ADD COLUMN IF NOT EXISTS "CHILD_TITLE" varchar(500),
    ADD COLUMN IF NOT EXISTS "LABEL_TITLE1" varchar(500),
    ADD COLUMN IF NOT EXISTS "LABEL_TITLE2" varchar(500),
    ADD COLUMN IF NOT EXISTS "LABEL_TITLE3" varchar(500),
    ADD COLUMN IF NOT EXISTS "LABEL_TITLE4" varchar(500),
    ADD COLUMN IF NOT EXISTS "LABEL_TITLE5" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_DKPS" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NTE" varchar(500),
    ADD COLUMN IF NOT EXISTS "NOIBANHANH" varchar(500),
    ADD COLUMN IF NOT EXISTS "TEN_DVT" varchar(500),
    ADD COLUMN IF NOT EXISTS "TITLE1" varchar(500),
    ADD COLUMN IF NOT EXISTS "TITLE2" varchar(500),
    ADD COLUMN IF NOT EXISTS "TITLE3" varchar(500),
    ADD COLUMN IF NOT EXISTS "TITLE4" varchar(500),
    ADD COLUMN IF NOT EXISTS "TITLE5" varchar(500),
    ADD COLUMN IF NOT EXISTS "FONTNAME" varchar(500),
    ADD COLUMN IF NOT EXISTS "GROUP1" varchar(500),
    ADD COLUMN IF NOT EXISTS "GROUP2" varchar(500),
    ADD COLUMN IF NOT EXISTS "GROUP3" varchar(500),
    ADD COLUMN IF NOT EXISTS "GROUP4" varchar(500),
    ADD COLUMN IF NOT EXISTS "GROUP5" varchar(500),
    ADD COLUMN IF NOT EXISTS "PARENT2" varchar(500),
    ADD COLUMN IF NOT EXISTS "USER_NAME" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_DONVI" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_LOHANG" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_LVTU" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NVTU" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_VTU" varchar(500),
    ADD COLUMN IF NOT EXISTS "SO_THE" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NPCHI" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_LQ1" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_LQ3" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_LQ4" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_LQ5" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_KHO" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_PTNX" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_THUE" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_CTGS" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NUOC" varchar(500),
    ADD COLUMN IF NOT EXISTS "LHDV" varchar(500),
    ADD COLUMN IF NOT EXISTS "NO_CO" varchar(500),
    ADD COLUMN IF NOT EXISTS "SO_CTU" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NTSCD" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_LYDOTG" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_STATE" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_TSCD" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_CBO" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NCBO" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_CV" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NCC" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_TK" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_TKDU" varchar(500),
    ADD COLUMN IF NOT EXISTS "TKNB_NO" varchar(500),
    ADD COLUMN IF NOT EXISTS "TKNB_CO" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_DTPN" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NDTPN" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_PBAN" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_KMCP" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_MUC" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_DTTH" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NDTTH" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NVON" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NNVON" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NNVON2" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_CHUONG" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_LOAI" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_LOAIKHOAN" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_KCHI" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_HMCT" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NTN" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_CPXD" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NCPHI" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_DUAN" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_HDKT" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_HMDA" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_HMGN" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_HTCV" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_CTMT" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_LQ2" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NLQ2" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_DVT" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_NVU" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_LOAIDT" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_TNB" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_QUY" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_THANG" varchar(500),
    ADD COLUMN IF NOT EXISTS "MA_CTU" varchar(500);

-- FD_FLD: the column settings the viewer, the RDL writer and frmDinhDangBieu read (groups, sums, fonts, text blocks).
ALTER TABLE "FD_FLD"
    ADD COLUMN IF NOT EXISTS "ADDLKEDNAM" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "ADDLKEDNAM_THEOCOT" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "ADDLKEKDAU" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "ADDSODU" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "GRPFOOTER" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "HIDDENROW" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "SHOW_GROUPVALUE" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "FONTBOLD" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "TU_NHAP" boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS "SODU_TYPE" integer,
    ADD COLUMN IF NOT EXISTS "VI_TRI" integer,
    ADD COLUMN IF NOT EXISTS "FIELD_DEC" integer,
    ADD COLUMN IF NOT EXISTS "SPLITS_LEN" integer,
    ADD COLUMN IF NOT EXISTS "ORDINDEX1" integer,
    ADD COLUMN IF NOT EXISTS "FONTSIZE" integer,
    ADD COLUMN IF NOT EXISTS "FONTSTYLE" integer,
    ADD COLUMN IF NOT EXISTS "PENRED" integer,
    ADD COLUMN IF NOT EXISTS "PENGREEN" integer,
    ADD COLUMN IF NOT EXISTS "PENBLUE" integer,
    ADD COLUMN IF NOT EXISTS "FILLRED" integer,
    ADD COLUMN IF NOT EXISTS "FILLGREEN" integer,
    ADD COLUMN IF NOT EXISTS "FILLBLUE" integer,
    ADD COLUMN IF NOT EXISTS "CACH_DONG" integer DEFAULT 0,
    ADD COLUMN IF NOT EXISTS "SHOW_NAME" integer,
    ADD COLUMN IF NOT EXISTS "LEFT_VB" numeric(18,2),
    ADD COLUMN IF NOT EXISTS "TOP_VB" numeric(18,2),
    ADD COLUMN IF NOT EXISTS "WIDTH_VB" numeric(18,2),
    ADD COLUMN IF NOT EXISTS "CALC1" varchar(500),
    ADD COLUMN IF NOT EXISTS "CALC2" varchar(500),
    ADD COLUMN IF NOT EXISTS "CALC3" varchar(500),
    ADD COLUMN IF NOT EXISTS "CALC4" varchar(500),
    ADD COLUMN IF NOT EXISTS "CALC5" varchar(500),
    ADD COLUMN IF NOT EXISTS "CONGTRUCOT" varchar(500),
    ADD COLUMN IF NOT EXISTS "SO_SANH" varchar(500),
    ADD COLUMN IF NOT EXISTS "GRP1_ID" varchar(500),
    ADD COLUMN IF NOT EXISTS "GRP1_CAP" varchar(500),
    ADD COLUMN IF NOT EXISTS "GRP2_ID" varchar(500),
    ADD COLUMN IF NOT EXISTS "GRP2_CAP" varchar(500),
    ADD COLUMN IF NOT EXISTS "SPLITS_COL" varchar(500),
    ADD COLUMN IF NOT EXISTS "INDEX1" varchar(500),
    ADD COLUMN IF NOT EXISTS "NAMEGROUP" varchar(500),
    ADD COLUMN IF NOT EXISTS "FONTFACE" varchar(500),
    ADD COLUMN IF NOT EXISTS "BGCOLOR" varchar(500),
    ADD COLUMN IF NOT EXISTS "FORECOLOR" varchar(500),
    ADD COLUMN IF NOT EXISTS "BORDERSTYLE_LEFT" varchar(500),
    ADD COLUMN IF NOT EXISTS "BORDERSTYLE_RIGHT" varchar(500),
    ADD COLUMN IF NOT EXISTS "BORDERSTYLE_TOP" varchar(500),
    ADD COLUMN IF NOT EXISTS "BORDERSTYLE_BOTTOM" varchar(500),
    ADD COLUMN IF NOT EXISTS "DULIEU" varchar(500),
    ADD COLUMN IF NOT EXISTS "DBFS_SL" varchar(500),
    ADD COLUMN IF NOT EXISTS "FIELD_ID_VB" varchar(500),
    ADD COLUMN IF NOT EXISTS "THOI_GIAN_VB" varchar(500),
    ADD COLUMN IF NOT EXISTS "GROUPACCT" varchar(500),
    ADD COLUMN IF NOT EXISTS "PHANHE_KT" varchar(500);

-- FD_1: a summary report's lines (CHITIEU_ID, formula CONG_THUC over other lines' MA_SO, hidden with DISABLE 3).
ALTER TABLE "FD_1"
    ADD COLUMN IF NOT EXISTS "CHITIEU_ID" varchar(50),
    ADD COLUMN IF NOT EXISTS "CONG_THUC" varchar(500),
    ADD COLUMN IF NOT EXISTS "DISABLE" varchar(10),
    ADD COLUMN IF NOT EXISTS "GHI_CHU" varchar(500),
    ADD COLUMN IF NOT EXISTS "THUYETMINH" varchar(500),
    ADD COLUMN IF NOT EXISTS "GROUP1" varchar(50),
    ADD COLUMN IF NOT EXISTS "GROUP2" varchar(50),
    ADD COLUMN IF NOT EXISTS "GROUP3" varchar(50),
    ADD COLUMN IF NOT EXISTS "GROUP4" varchar(50),
    ADD COLUMN IF NOT EXISTS "GROUP5" varchar(50),
    ADD COLUMN IF NOT EXISTS "LENGROUP1" varchar(10),
    ADD COLUMN IF NOT EXISTS "LENGROUP2" varchar(10),
    ADD COLUMN IF NOT EXISTS "LENGROUP3" varchar(10),
    ADD COLUMN IF NOT EXISTS "LENGROUP4" varchar(10),
    ADD COLUMN IF NOT EXISTS "LENGROUP5" varchar(10);

-- DM_CTLQ.BATBUOC: 0 free, 1 at least one code, 2 exactly one (frmTotalReport compares it with 1 and 2).
ALTER TABLE "DM_CTLQ" ALTER COLUMN "BATBUOC" DROP DEFAULT;
ALTER TABLE "DM_CTLQ" ALTER COLUMN "BATBUOC" TYPE integer USING (CASE WHEN "BATBUOC" THEN 1 ELSE 0 END);
ALTER TABLE "DM_CTLQ" ALTER COLUMN "BATBUOC" SET DEFAULT 0;

-- The data sources a condition (FD_2.NGUON_SL) can name: debit (N) or credit (C) side, over which period (THOI_GIAN, the
-- keys of CSupportForDR.getHtDateFilterString), from which source (DBFS_SL: empty = the postings, SL_NTE = foreign amount).
CREATE TABLE "NGUON_SL" (
    "NGUONSL_ID" integer PRIMARY KEY,
    "TEN_GOI" varchar(200),
    "NAME" varchar(200),
    "NO_CO" varchar(10),
    "THOI_GIAN" varchar(200),
    "DBFS_SL" varchar(100) DEFAULT '',
    "SOTIEN_HT" boolean DEFAULT true,
    "SOTIEN_NTE" boolean DEFAULT false,
    "SOTIEN_QD" boolean DEFAULT false,
    "GHI_CHU" varchar(500),
    "FIELD_ID" varchar(50),
    "FIELD_ID_VB" varchar(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "MA_HTCV" varchar(50)
);
INSERT INTO "NGUON_SL" ("NGUONSL_ID", "TEN_GOI", "NO_CO", "THOI_GIAN") VALUES
    (1, 'Phát sinh Nợ trong kỳ', 'N', 'Betw(ngay_ctu,ngay1,ngay2)'),
    (2, 'Số dư Nợ đầu năm', 'N', 'Empty(ngay_ctu)'),
    (3, 'Số dư Có đầu năm', 'C', 'Empty(ngay_ctu)'),
    (4, 'Phát sinh Có trong kỳ', 'C', 'Betw(ngay_ctu,ngay1,ngay2)'),
    (10, 'Phát sinh Nợ từ đầu năm đến đầu kỳ', 'N', '(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1)'),
    (11, 'Phát sinh Có từ đầu năm đến đầu kỳ', 'C', '(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1)'),
    (12, 'Lũy kế phát sinh Nợ từ đầu năm', 'N', 'Betw(ngay_ctu,ngay_dnam,ngay2)'),
    (13, 'Lũy kế phát sinh Có từ đầu năm', 'C', 'Betw(ngay_ctu,ngay_dnam,ngay2)'),
    (18, 'Lũy kế phát sinh Nợ từ khởi đầu', 'N', '(ngay_ctu<=ngay2 And !Empty(ngay_ctu))'),
    (19, 'Lũy kế phát sinh Có từ khởi đầu', 'C', '(ngay_ctu<=ngay2 And !Empty(ngay_ctu))');

-- Conditions on the data (frmTotalReport's "Lọc theo"): per subsystem MA_PH.
CREATE TABLE IF NOT EXISTS "DM_DKPS" (
    "MA_DKPS" varchar(50) PRIMARY KEY,
    "TEN_DKPS" varchar(200),
    "MA_PH" varchar(20),
    "IS_DEFAULT" boolean DEFAULT false
);

-- The postings and the opening balances, as frmRpViewer's KTCB data source (CDataSourceForDR.getStrSelectDieukien) queries them.
CREATE VIEW "VW_SLGOC_SODU_DKY_DT_LK_NTN_MUC_NNVON_NCPHI_TKNB" AS
SELECT s."PR_KEY" AS "SLGOC_ID",
    s."CTKT_ID",
    s."MA_CTU",
    s."SO_CTU",
    s."NGAY_CTU",
    s."NGAY_HT",
    s."SO_CTGS",
    s."NGAY_CTGS",
    s."DIEN_GIAI",
    s."NO_CO",
    s."SO_TIEN",
    s."LUONG_NTE",
    s."MA_NTE",
    s."TYGIA_TTE",
    s."TYGIA_HT",
    s."MA_NVU",
    s."GHI_CHU",
    s."HO_TEN",
    s."TK_NO",
    s."TK_CO",
    s."TKNB_NO",
    s."TKNB_CO",
    s."DTPN_NO",
    s."DTPN_CO",
    s."KMCP_NO",
    s."KMCP_CO",
    s."DTTH_NO",
    s."DTTH_CO",
    s."NVON_NO",
    s."NVON_CO",
    s."CHUONG_NO",
    s."CHUONG_CO",
    s."LOAIKHOAN_NO",
    s."LOAIKHOAN_CO",
    s."DUAN_NO",
    s."DUAN_CO",
    s."HMDA_NO",
    s."HMDA_CO",
    s."HMGN_NO",
    s."HMGN_CO",
    s."HMCT_NO",
    s."HMCT_CO",
    s."CPXD_NO",
    s."CPXD_CO",
    s."HDKT_NO",
    s."HDKT_CO",
    s."NTN_NO",
    s."NTN_CO",
    s."KCHI_NO",
    s."KCHI_CO",
    s."HTCV_NO",
    s."HTCV_CO",
    s."CTMT_NO",
    s."CTMT_CO",
    s."PBAN_NO",
    s."PBAN_CO",
    s."LQ1_NO",
    s."LQ1_CO",
    s."LQ2_NO",
    s."LQ2_CO",
    s."LQ3_NO",
    s."LQ3_CO",
    s."LQ4_NO",
    s."LQ4_CO",
    s."LQ5_NO",
    s."LQ5_CO",
    mucn."PARENT" AS "MUC_NO",
    mucc."PARENT" AS "MUC_CO",
    loain."MA_LOAI" AS "LOAI_NO",
    loaic."MA_LOAI" AS "LOAI_CO",
    nnvonn."PARENT" AS "NNVON_NO",
    nnvonc."PARENT" AS "NNVON_CO",
    nnvon2n."PARENT" AS "NNVON2_NO",
    nnvon2c."PARENT" AS "NNVON2_CO",
    ncphin."PARENT" AS "NCPHI_NO",
    ncphic."PARENT" AS "NCPHI_CO",
    ndtpnn."PARENT" AS "NDTPN_NO",
    ndtpnc."PARENT" AS "NDTPN_CO",
    ndtthn."PARENT" AS "NDTTH_NO",
    ndtthc."PARENT" AS "NDTTH_CO",
    nlq2n."PARENT" AS "NLQ2_NO",
    nlq2c."PARENT" AS "NLQ2_CO",
    s."MA_DVT",
    ''::varchar AS "MA_LOAIDT",
    CASE WHEN s."TK_NO" LIKE '0%' OR s."TK_CO" LIKE '0%' THEN 'TKNB' ELSE 'TKTB' END AS "MA_TNB",
    date_part('quarter', s."NGAY_HT")::integer AS "MA_QUY",
    date_part('month', s."NGAY_HT")::integer AS "MA_THANG",
    s."USER_NAME",
    s."MA_DONVI",
    date_part('year', s."NGAY_HT")::integer AS "NAM",
    coalesce(s."DA_DUYET", true) AS "DA_DUYET",
    false AS "DUYET_TTKB",
    s."NGAY_HT" AS "NGAY_TTKB"
FROM "SLGOC" s
LEFT JOIN "DM_KMCP" mucn ON mucn."MA_KMCP" = s."KMCP_NO"
LEFT JOIN "DM_KMCP" mucc ON mucc."MA_KMCP" = s."KMCP_CO"
LEFT JOIN "DM_LOAIKHOAN" loain ON loain."MA_LOAIKHOAN" = s."LOAIKHOAN_NO"
LEFT JOIN "DM_LOAIKHOAN" loaic ON loaic."MA_LOAIKHOAN" = s."LOAIKHOAN_CO"
LEFT JOIN "DM_NVON" nnvonn ON nnvonn."MA_NVON" = s."NVON_NO"
LEFT JOIN "DM_NVON" nnvonc ON nnvonc."MA_NVON" = s."NVON_CO"
LEFT JOIN "DM_NVON" nnvon2n ON nnvon2n."MA_NVON" = s."NVON_NO"
LEFT JOIN "DM_NVON" nnvon2c ON nnvon2c."MA_NVON" = s."NVON_CO"
LEFT JOIN "DM_CPXD" ncphin ON ncphin."MA_CPXD" = s."CPXD_NO"
LEFT JOIN "DM_CPXD" ncphic ON ncphic."MA_CPXD" = s."CPXD_CO"
LEFT JOIN "DM_DTPN" ndtpnn ON ndtpnn."MA_DTPN" = s."DTPN_NO"
LEFT JOIN "DM_DTPN" ndtpnc ON ndtpnc."MA_DTPN" = s."DTPN_CO"
LEFT JOIN "DM_DTTH" ndtthn ON ndtthn."MA_DTTH" = s."DTTH_NO"
LEFT JOIN "DM_DTTH" ndtthc ON ndtthc."MA_DTTH" = s."DTTH_CO"
LEFT JOIN "DM_LQ2" nlq2n ON nlq2n."MA_LQ2" = s."LQ2_NO"
LEFT JOIN "DM_LQ2" nlq2c ON nlq2c."MA_LQ2" = s."LQ2_CO"
UNION ALL
SELECT b."UNIQUEID" AS "SLGOC_ID",
    NULL::integer AS "CTKT_ID",
    'SODU'::varchar AS "MA_CTU",
    NULL::varchar AS "SO_CTU",
    NULL::timestamp AS "NGAY_CTU",
    NULL::timestamp AS "NGAY_HT",
    NULL::varchar AS "SO_CTGS",
    NULL::timestamp AS "NGAY_CTGS",
    b."DESCRIP" AS "DIEN_GIAI",
    'N'::varchar AS "NO_CO",
    b."NO_DKY" AS "SO_TIEN",
    b."NO_DKY_NTE" AS "LUONG_NTE",
    b."MA_NTE" AS "MA_NTE",
    b."TYGIA_HT" AS "TYGIA_TTE",
    b."TYGIA_HT" AS "TYGIA_HT",
    NULL::varchar AS "MA_NVU",
    NULL::varchar AS "GHI_CHU",
    NULL::varchar AS "HO_TEN",
    b."MA_TK" AS "TK_NO",
    NULL::varchar AS "TK_CO",
    NULL::varchar AS "TKNB_NO",
    NULL::varchar AS "TKNB_CO",
    b."MA_DTPN" AS "DTPN_NO",
    NULL::varchar AS "DTPN_CO",
    b."MA_KMCP" AS "KMCP_NO",
    NULL::varchar AS "KMCP_CO",
    b."MA_DTTH" AS "DTTH_NO",
    NULL::varchar AS "DTTH_CO",
    b."MA_NVON" AS "NVON_NO",
    NULL::varchar AS "NVON_CO",
    b."MA_CHUONG" AS "CHUONG_NO",
    NULL::varchar AS "CHUONG_CO",
    b."MA_LOAIKHOAN" AS "LOAIKHOAN_NO",
    NULL::varchar AS "LOAIKHOAN_CO",
    b."MA_DUAN" AS "DUAN_NO",
    NULL::varchar AS "DUAN_CO",
    b."MA_HMDA" AS "HMDA_NO",
    NULL::varchar AS "HMDA_CO",
    b."MA_HMGN" AS "HMGN_NO",
    NULL::varchar AS "HMGN_CO",
    b."MA_HMCT" AS "HMCT_NO",
    NULL::varchar AS "HMCT_CO",
    b."MA_CPXD" AS "CPXD_NO",
    NULL::varchar AS "CPXD_CO",
    b."MA_HDKT" AS "HDKT_NO",
    NULL::varchar AS "HDKT_CO",
    b."MA_NTN" AS "NTN_NO",
    NULL::varchar AS "NTN_CO",
    b."MA_KCHI" AS "KCHI_NO",
    NULL::varchar AS "KCHI_CO",
    NULL::varchar AS "HTCV_NO",
    NULL::varchar AS "HTCV_CO",
    b."MA_CTMT" AS "CTMT_NO",
    NULL::varchar AS "CTMT_CO",
    b."MA_PBAN" AS "PBAN_NO",
    NULL::varchar AS "PBAN_CO",
    b."MA_LQ1" AS "LQ1_NO",
    NULL::varchar AS "LQ1_CO",
    b."MA_LQ2" AS "LQ2_NO",
    NULL::varchar AS "LQ2_CO",
    b."MA_LQ3" AS "LQ3_NO",
    NULL::varchar AS "LQ3_CO",
    b."MA_LQ4" AS "LQ4_NO",
    NULL::varchar AS "LQ4_CO",
    b."MA_LQ5" AS "LQ5_NO",
    NULL::varchar AS "LQ5_CO",
    mucb."PARENT" AS "MUC_NO",
    NULL::varchar AS "MUC_CO",
    loaib."MA_LOAI" AS "LOAI_NO",
    NULL::varchar AS "LOAI_CO",
    nnvonb."PARENT" AS "NNVON_NO",
    NULL::varchar AS "NNVON_CO",
    nnvon2b."PARENT" AS "NNVON2_NO",
    NULL::varchar AS "NNVON2_CO",
    ncphib."PARENT" AS "NCPHI_NO",
    NULL::varchar AS "NCPHI_CO",
    ndtpnb."PARENT" AS "NDTPN_NO",
    NULL::varchar AS "NDTPN_CO",
    ndtthb."PARENT" AS "NDTTH_NO",
    NULL::varchar AS "NDTTH_CO",
    nlq2b."PARENT" AS "NLQ2_NO",
    NULL::varchar AS "NLQ2_CO",
    NULL::varchar AS "MA_DVT",
    NULL::varchar AS "MA_LOAIDT",
    CASE WHEN b."MA_TK" LIKE '0%' THEN 'TKNB' ELSE 'TKTB' END AS "MA_TNB",
    NULL::integer AS "MA_QUY",
    NULL::integer AS "MA_THANG",
    b."USER_NAME" AS "USER_NAME",
    b."MA_DONVI" AS "MA_DONVI",
    b."NAM" AS "NAM",
    true AS "DA_DUYET",
    false AS "DUYET_TTKB",
    NULL::timestamp AS "NGAY_TTKB"
FROM "SODU_DKY" b
LEFT JOIN "DM_KMCP" mucb ON mucb."MA_KMCP" = b."MA_KMCP"
LEFT JOIN "DM_LOAIKHOAN" loaib ON loaib."MA_LOAIKHOAN" = b."MA_LOAIKHOAN"
LEFT JOIN "DM_NVON" nnvonb ON nnvonb."MA_NVON" = b."MA_NVON"
LEFT JOIN "DM_NVON" nnvon2b ON nnvon2b."MA_NVON" = b."MA_NVON"
LEFT JOIN "DM_CPXD" ncphib ON ncphib."MA_CPXD" = b."MA_CPXD"
LEFT JOIN "DM_DTPN" ndtpnb ON ndtpnb."MA_DTPN" = b."MA_DTPN"
LEFT JOIN "DM_DTTH" ndtthb ON ndtthb."MA_DTTH" = b."MA_DTTH"
LEFT JOIN "DM_LQ2" nlq2b ON nlq2b."MA_LQ2" = b."MA_LQ2"
WHERE coalesce(b."NO_DKY", 0) <> 0
UNION ALL
SELECT b."UNIQUEID" AS "SLGOC_ID",
    NULL::integer AS "CTKT_ID",
    'SODU'::varchar AS "MA_CTU",
    NULL::varchar AS "SO_CTU",
    NULL::timestamp AS "NGAY_CTU",
    NULL::timestamp AS "NGAY_HT",
    NULL::varchar AS "SO_CTGS",
    NULL::timestamp AS "NGAY_CTGS",
    b."DESCRIP" AS "DIEN_GIAI",
    'C'::varchar AS "NO_CO",
    b."CO_DKY" AS "SO_TIEN",
    b."CO_DKY_NTE" AS "LUONG_NTE",
    b."MA_NTE" AS "MA_NTE",
    b."TYGIA_HT" AS "TYGIA_TTE",
    b."TYGIA_HT" AS "TYGIA_HT",
    NULL::varchar AS "MA_NVU",
    NULL::varchar AS "GHI_CHU",
    NULL::varchar AS "HO_TEN",
    NULL::varchar AS "TK_NO",
    b."MA_TK" AS "TK_CO",
    NULL::varchar AS "TKNB_NO",
    NULL::varchar AS "TKNB_CO",
    NULL::varchar AS "DTPN_NO",
    b."MA_DTPN" AS "DTPN_CO",
    NULL::varchar AS "KMCP_NO",
    b."MA_KMCP" AS "KMCP_CO",
    NULL::varchar AS "DTTH_NO",
    b."MA_DTTH" AS "DTTH_CO",
    NULL::varchar AS "NVON_NO",
    b."MA_NVON" AS "NVON_CO",
    NULL::varchar AS "CHUONG_NO",
    b."MA_CHUONG" AS "CHUONG_CO",
    NULL::varchar AS "LOAIKHOAN_NO",
    b."MA_LOAIKHOAN" AS "LOAIKHOAN_CO",
    NULL::varchar AS "DUAN_NO",
    b."MA_DUAN" AS "DUAN_CO",
    NULL::varchar AS "HMDA_NO",
    b."MA_HMDA" AS "HMDA_CO",
    NULL::varchar AS "HMGN_NO",
    b."MA_HMGN" AS "HMGN_CO",
    NULL::varchar AS "HMCT_NO",
    b."MA_HMCT" AS "HMCT_CO",
    NULL::varchar AS "CPXD_NO",
    b."MA_CPXD" AS "CPXD_CO",
    NULL::varchar AS "HDKT_NO",
    b."MA_HDKT" AS "HDKT_CO",
    NULL::varchar AS "NTN_NO",
    b."MA_NTN" AS "NTN_CO",
    NULL::varchar AS "KCHI_NO",
    b."MA_KCHI" AS "KCHI_CO",
    NULL::varchar AS "HTCV_NO",
    NULL::varchar AS "HTCV_CO",
    NULL::varchar AS "CTMT_NO",
    b."MA_CTMT" AS "CTMT_CO",
    NULL::varchar AS "PBAN_NO",
    b."MA_PBAN" AS "PBAN_CO",
    NULL::varchar AS "LQ1_NO",
    b."MA_LQ1" AS "LQ1_CO",
    NULL::varchar AS "LQ2_NO",
    b."MA_LQ2" AS "LQ2_CO",
    NULL::varchar AS "LQ3_NO",
    b."MA_LQ3" AS "LQ3_CO",
    NULL::varchar AS "LQ4_NO",
    b."MA_LQ4" AS "LQ4_CO",
    NULL::varchar AS "LQ5_NO",
    b."MA_LQ5" AS "LQ5_CO",
    NULL::varchar AS "MUC_NO",
    mucb."PARENT" AS "MUC_CO",
    NULL::varchar AS "LOAI_NO",
    loaib."MA_LOAI" AS "LOAI_CO",
    NULL::varchar AS "NNVON_NO",
    nnvonb."PARENT" AS "NNVON_CO",
    NULL::varchar AS "NNVON2_NO",
    nnvon2b."PARENT" AS "NNVON2_CO",
    NULL::varchar AS "NCPHI_NO",
    ncphib."PARENT" AS "NCPHI_CO",
    NULL::varchar AS "NDTPN_NO",
    ndtpnb."PARENT" AS "NDTPN_CO",
    NULL::varchar AS "NDTTH_NO",
    ndtthb."PARENT" AS "NDTTH_CO",
    NULL::varchar AS "NLQ2_NO",
    nlq2b."PARENT" AS "NLQ2_CO",
    NULL::varchar AS "MA_DVT",
    NULL::varchar AS "MA_LOAIDT",
    CASE WHEN b."MA_TK" LIKE '0%' THEN 'TKNB' ELSE 'TKTB' END AS "MA_TNB",
    NULL::integer AS "MA_QUY",
    NULL::integer AS "MA_THANG",
    b."USER_NAME" AS "USER_NAME",
    b."MA_DONVI" AS "MA_DONVI",
    b."NAM" AS "NAM",
    true AS "DA_DUYET",
    false AS "DUYET_TTKB",
    NULL::timestamp AS "NGAY_TTKB"
FROM "SODU_DKY" b
LEFT JOIN "DM_KMCP" mucb ON mucb."MA_KMCP" = b."MA_KMCP"
LEFT JOIN "DM_LOAIKHOAN" loaib ON loaib."MA_LOAIKHOAN" = b."MA_LOAIKHOAN"
LEFT JOIN "DM_NVON" nnvonb ON nnvonb."MA_NVON" = b."MA_NVON"
LEFT JOIN "DM_NVON" nnvon2b ON nnvon2b."MA_NVON" = b."MA_NVON"
LEFT JOIN "DM_CPXD" ncphib ON ncphib."MA_CPXD" = b."MA_CPXD"
LEFT JOIN "DM_DTPN" ndtpnb ON ndtpnb."MA_DTPN" = b."MA_DTPN"
LEFT JOIN "DM_DTTH" ndtthb ON ndtthb."MA_DTTH" = b."MA_DTTH"
LEFT JOIN "DM_LQ2" nlq2b ON nlq2b."MA_LQ2" = b."MA_LQ2"
WHERE coalesce(b."CO_DKY", 0) <> 0;

-- The same rows for a year, as the reports grouped by quarter or month read them (getSLGOC_...(year, report)).
CREATE FUNCTION getSLGOC_SODU_DKY_DT_LK_NTN_MUC_NNVON_NCPHI_TKNB(nam integer, mabieu varchar)
RETURNS SETOF "VW_SLGOC_SODU_DKY_DT_LK_NTN_MUC_NNVON_NCPHI_TKNB" AS $$
    SELECT * FROM "VW_SLGOC_SODU_DKY_DT_LK_NTN_MUC_NNVON_NCPHI_TKNB" WHERE "NAM" = nam;
$$ LANGUAGE sql STABLE;

-- The general-accounting total the main viewer copies into its working table (_tempTbl_Total_KTCB), with the budget
-- type (LOAI) and type-item (LOAIKHOAN) of either side.
CREATE VIEW "VW_Total_KTCB" AS
SELECT v.*, coalesce(nullif(v."LOAI_NO", ''), v."LOAI_CO") AS "LOAI", coalesce(nullif(v."LOAIKHOAN_NO", ''), v."LOAIKHOAN_CO") AS "LOAIKHOAN"
FROM "VW_SLGOC_SODU_DKY_DT_LK_NTN_MUC_NNVON_NCPHI_TKNB" v;

CREATE FUNCTION getTotalData_KTCB(nam integer, mabieu varchar)
RETURNS SETOF "VW_Total_KTCB" AS $$
    SELECT * FROM "VW_Total_KTCB" WHERE "NAM" = nam;
$$ LANGUAGE sql STABLE;

-- The general journal (SO_NKCH): each posting once on its debit side and once on its credit side, MA_TK the side's account.
CREATE VIEW "VW_for_Report_NKCHUNG" AS
SELECT v."SLGOC_ID", v."CTKT_ID", v."MA_CTU", v."SO_CTU", v."NGAY_CTU", v."NGAY_HT", v."SO_CTGS", v."NGAY_CTGS", v."DIEN_GIAI", 'N'::varchar AS "NO_CO", v."SO_TIEN", v."LUONG_NTE", v."MA_NTE", v."TYGIA_TTE", v."TYGIA_HT", v."MA_NVU", v."GHI_CHU", v."HO_TEN", v."TK_NO", v."TK_CO", v."TKNB_NO", v."TKNB_CO", v."DTPN_NO", v."DTPN_CO", v."KMCP_NO", v."KMCP_CO", v."DTTH_NO", v."DTTH_CO", v."NVON_NO", v."NVON_CO", v."CHUONG_NO", v."CHUONG_CO", v."LOAIKHOAN_NO", v."LOAIKHOAN_CO", v."DUAN_NO", v."DUAN_CO", v."HMDA_NO", v."HMDA_CO", v."HMGN_NO", v."HMGN_CO", v."HMCT_NO", v."HMCT_CO", v."CPXD_NO", v."CPXD_CO", v."HDKT_NO", v."HDKT_CO", v."NTN_NO", v."NTN_CO", v."KCHI_NO", v."KCHI_CO", v."HTCV_NO", v."HTCV_CO", v."CTMT_NO", v."CTMT_CO", v."PBAN_NO", v."PBAN_CO", v."LQ1_NO", v."LQ1_CO", v."LQ2_NO", v."LQ2_CO", v."LQ3_NO", v."LQ3_CO", v."LQ4_NO", v."LQ4_CO", v."LQ5_NO", v."LQ5_CO", v."MUC_NO", v."MUC_CO", v."LOAI_NO", v."LOAI_CO", v."NNVON_NO", v."NNVON_CO", v."NNVON2_NO", v."NNVON2_CO", v."NCPHI_NO", v."NCPHI_CO", v."NDTPN_NO", v."NDTPN_CO", v."NDTTH_NO", v."NDTTH_CO", v."NLQ2_NO", v."NLQ2_CO", v."MA_DVT", v."MA_LOAIDT", v."MA_TNB", v."MA_QUY", v."MA_THANG", v."USER_NAME", v."MA_DONVI", v."NAM", v."DA_DUYET", v."DUYET_TTKB", v."NGAY_TTKB", v."TK_NO" AS "MA_TK"
FROM "VW_SLGOC_SODU_DKY_DT_LK_NTN_MUC_NNVON_NCPHI_TKNB" v WHERE v."TK_NO" IS NOT NULL AND v."TK_NO" <> ''
UNION ALL
SELECT v."SLGOC_ID", v."CTKT_ID", v."MA_CTU", v."SO_CTU", v."NGAY_CTU", v."NGAY_HT", v."SO_CTGS", v."NGAY_CTGS", v."DIEN_GIAI", 'C'::varchar AS "NO_CO", v."SO_TIEN", v."LUONG_NTE", v."MA_NTE", v."TYGIA_TTE", v."TYGIA_HT", v."MA_NVU", v."GHI_CHU", v."HO_TEN", v."TK_NO", v."TK_CO", v."TKNB_NO", v."TKNB_CO", v."DTPN_NO", v."DTPN_CO", v."KMCP_NO", v."KMCP_CO", v."DTTH_NO", v."DTTH_CO", v."NVON_NO", v."NVON_CO", v."CHUONG_NO", v."CHUONG_CO", v."LOAIKHOAN_NO", v."LOAIKHOAN_CO", v."DUAN_NO", v."DUAN_CO", v."HMDA_NO", v."HMDA_CO", v."HMGN_NO", v."HMGN_CO", v."HMCT_NO", v."HMCT_CO", v."CPXD_NO", v."CPXD_CO", v."HDKT_NO", v."HDKT_CO", v."NTN_NO", v."NTN_CO", v."KCHI_NO", v."KCHI_CO", v."HTCV_NO", v."HTCV_CO", v."CTMT_NO", v."CTMT_CO", v."PBAN_NO", v."PBAN_CO", v."LQ1_NO", v."LQ1_CO", v."LQ2_NO", v."LQ2_CO", v."LQ3_NO", v."LQ3_CO", v."LQ4_NO", v."LQ4_CO", v."LQ5_NO", v."LQ5_CO", v."MUC_NO", v."MUC_CO", v."LOAI_NO", v."LOAI_CO", v."NNVON_NO", v."NNVON_CO", v."NNVON2_NO", v."NNVON2_CO", v."NCPHI_NO", v."NCPHI_CO", v."NDTPN_NO", v."NDTPN_CO", v."NDTTH_NO", v."NDTTH_CO", v."NLQ2_NO", v."NLQ2_CO", v."MA_DVT", v."MA_LOAIDT", v."MA_TNB", v."MA_QUY", v."MA_THANG", v."USER_NAME", v."MA_DONVI", v."NAM", v."DA_DUYET", v."DUYET_TTKB", v."NGAY_TTKB", v."TK_CO" AS "MA_TK"
FROM "VW_SLGOC_SODU_DKY_DT_LK_NTN_MUC_NNVON_NCPHI_TKNB" v WHERE v."TK_CO" IS NOT NULL AND v."TK_CO" <> '';

-- Goods (VTHH) and tools (CCDC): the receipt and issue vouchers with their lines.
CREATE VIEW "VW_Total_VTHH" AS
SELECT c."PR_KEY" AS "CTNX_ID", h."PR_KEY" AS "HDNX_ID", c."MA_CTU", c."SO_CTU", c."NGAY_CTU", coalesce(c."NGAY_VAOSO", c."NGAY_CTU") AS "NGAY_HT",
    date_part('year', coalesce(c."NGAY_VAOSO", c."NGAY_CTU"))::integer AS "NAM", c."SO_CTGS", c."NGAY_CTGS", c."DIEN_GIAI", c."NHAP_XUAT",
    c."MA_PTNX", c."MA_KHO", h."MA_VTU", h."TEN_VTU", h."MA_LOHANG", h."MA_DVT", h."SO_LUONG", h."DGIA_HANG1" AS "DON_GIA", h."TIEN_HANG",
    h."TIEN_HANG" AS "SO_TIEN", h."TK_NO", h."TK_CO", c."MA_DTPN", h."MA_KMCP", h."MA_DTTH", h."MA_NVON", h."MA_CHUONG", h."MA_LOAIKHOAN",
    h."MA_DUAN", h."MA_CPXD", h."MA_KCHI", h."MA_NTN", h."MA_THUE", c."MA_NVU", c."USER_NAME", c."MA_DONVI", coalesce(c."DA_DUYET", true) AS "DA_DUYET"
FROM "CTU_NXHH" c JOIN "HDON_NX" h ON h."FR_KEY" = c."PR_KEY";

CREATE VIEW "VW_Total_CCDC" AS
SELECT c."PR_KEY" AS "CTNXCCDC_ID", h."PR_KEY" AS "HDNXCCDC_ID", c."MA_CTU", c."SO_CTU", c."NGAY_CTU", coalesce(c."NGAY_VAOSO", c."NGAY_CTU") AS "NGAY_HT",
    date_part('year', coalesce(c."NGAY_VAOSO", c."NGAY_CTU"))::integer AS "NAM", c."DIEN_GIAI", c."NHAP_XUAT", c."MA_KHO", h."MA_VTU", h."TEN_VTU",
    h."MA_DVT", h."SO_LUONG", h."TIEN_HANG", h."TIEN_HANG" AS "SO_TIEN", h."TK_NO", h."TK_CO", c."MA_DTPN", c."USER_NAME", c."MA_DONVI"
FROM "CTU_NXCCDC" c JOIN "HDON_NXCCDC" h ON h."FR_KEY" = c."PR_KEY";

-- Payroll: the staff with their grade coefficient (the retroactive-pay report reads the same rows).
CREATE VIEW "VW_Total_LUONG" AS
SELECT c."MA_CBO", c."TEN_CBO", c."PARENT" AS "MA_NCBO", c."MA_CV", c."MA_NCC", c."MA_BL", c."HE_SO", c."MA_PBAN", NULL::timestamp AS "NGAY_HT",
    NULL::integer AS "NAM", c."HE_SO" AS "SO_TIEN"
FROM "DM_CBO" c;

CREATE VIEW "VW_Total_LUONGTRUYLINH" AS SELECT * FROM "VW_Total_LUONG";

-- Fixed assets and their depreciation (KH) and wear (HM) by period.
CREATE VIEW "VW_Total_TSCD" AS
SELECT t."PR_KEY" AS "TSCD_ID", t."SO_THE", t."MA_TSCD", t."TEN_TSCD", t."MA_DTPN", t."MA_KMCP", t."MA_DTTH", t."MA_CHUONG", t."MA_LOAIKHOAN",
    t."MA_DUAN", t."MA_CPXD", t."MA_NVON", t."MA_PBAN", t."MA_DONVI", t."USER_NAME", NULL::timestamp AS "NGAY_HT", NULL::integer AS "NAM",
    NULL::timestamp AS "NGAY_KETTHUC", ''::varchar AS "MA_STATE"
FROM "TSCD" t;

CREATE VIEW "VW_KH_HM" AS
SELECT k."FR_KEY" AS "TSCD_ID", NULL::integer AS "NGIATSCD_ID", k."SO_THE", k."MA_TSCD", k."MA_PBAN", k."MA_NVON", k."KY", k."NAM", k."TK_NGIA",
    k."TKNO_KH" AS "TK_NO", k."TKCO_KH" AS "TK_CO", k."GT_KH_KY" AS "SO_TIEN", 'KH'::varchar AS "LOAI",
    (make_date(k."NAM", k."KY", 1) + interval '1 month - 1 day')::timestamp AS "NGAY_HT"
FROM "CTKHTSCD" k WHERE k."KY" BETWEEN 1 AND 12
UNION ALL
SELECT h."FR_KEY", NULL::integer, h."SO_THE", h."MA_TSCD", h."MA_PBAN", h."MA_NVON", h."KY", h."NAM", h."TK_NGIA",
    h."TKNO_GTHM", h."TKCO_GTHM", h."GT_HM_KY", 'HM'::varchar, (make_date(h."NAM", 12, 31))::timestamp
FROM "CTHMTSCD" h;

-- A report's conditions (CSupportForDR.getDtFD12_NGUONSL_DMBC): one row per FD_2 condition of each line with its data
-- source's side and period, then one last row (no PR_KEY, no MA_BIEU) holding the report's own filter codes from DM_BAOCAO,
-- which the caller copies into every condition.
CREATE FUNCTION getFD_1_FD_2_NGUON_SL(mabieu varchar)
RETURNS TABLE ("PR_KEY" integer, "MA_BIEU" varchar, "MA_SO" varchar, "UNIQUEID" integer, "COLUMNS_ID" integer, "FIELD_ID" varchar, "NGUON_SL" integer, "TEN_GOI" varchar, "NO_CO" varchar, "CONG_TRU" integer, "THOI_GIAN" varchar, "DBFS_SL" varchar, "DUYET_TTKB" boolean, "SO_SANH" varchar, "PHU_DINH" boolean, "DIEUCHINH_SODKY" boolean, "THOI_GIAN_VB" varchar, "FIELD_ID_VB" varchar, "MA_TK" varchar, "MA_TKDU" varchar, "TKNB_NO" varchar, "TKNB_CO" varchar, "MA_DTPN" varchar, "MA_NDTPN" varchar, "MA_PBAN" varchar, "MA_KMCP" varchar, "MA_MUC" varchar, "MA_DTTH" varchar, "MA_NDTTH" varchar, "MA_NVON" varchar, "MA_NNVON" varchar, "MA_NNVON2" varchar, "MA_CHUONG" varchar, "MA_LOAI" varchar, "MA_LOAIKHOAN" varchar, "MA_KCHI" varchar, "MA_HMCT" varchar, "MA_NTN" varchar, "MA_CPXD" varchar, "MA_NCPHI" varchar, "MA_DUAN" varchar, "MA_HDKT" varchar, "MA_HMDA" varchar, "MA_HMGN" varchar, "MA_HTCV" varchar, "MA_CTMT" varchar, "MA_LQ2" varchar, "MA_NLQ2" varchar, "MA_DVT" varchar, "MA_NVU" varchar, "MA_LOAIDT" varchar, "MA_TNB" varchar, "MA_QUY" varchar, "MA_THANG" varchar, "MA_CTU" varchar) AS $$
    SELECT u.c0, u.c1, u.c2, u.c3, u.c4, u.c5, u.c6, u.c7, u.c8, u.c9, u.c10, u.c11, u.c12, u.c13, u.c14, u.c15, u.c16, u.c17, u.c18, u.c19, u.c20, u.c21, u.c22, u.c23, u.c24, u.c25, u.c26, u.c27, u.c28, u.c29, u.c30, u.c31, u.c32, u.c33, u.c34, u.c35, u.c36, u.c37, u.c38, u.c39, u.c40, u.c41, u.c42, u.c43, u.c44, u.c45, u.c46, u.c47, u.c48, u.c49, u.c50, u.c51, u.c52, u.c53, u.c54 FROM (
    SELECT f1."PR_KEY" AS c0, f1."MA_BIEU" AS c1, f1."MA_SO" AS c2, f2."UNIQUEID" AS c3, f2."COLUMNS_ID" AS c4, 'C' || lpad(f2."COLUMNS_ID"::text, 2, '0') AS c5, f2."NGUON_SL" AS c6, n."TEN_GOI" AS c7, n."NO_CO" AS c8, f2."CONG_TRU" AS c9, coalesce(nullif(f2."THOI_GIAN", ''), n."THOI_GIAN") AS c10, coalesce(n."DBFS_SL", '') AS c11, coalesce(f2."DUYET_TTKB", false) AS c12, f2."SO_SANH" AS c13, coalesce(f2."PHU_DINH", false) AS c14, coalesce(f2."DIEUCHINH_SODKY", false) AS c15, '' AS c16, '' AS c17, f2."MA_TK" AS c18, f2."MA_TKDU" AS c19, f2."TKNB_NO" AS c20, f2."TKNB_CO" AS c21, f2."MA_DTPN" AS c22, f2."MA_NDTPN" AS c23, f2."MA_PBAN" AS c24, f2."MA_KMCP" AS c25, f2."MA_MUC" AS c26, f2."MA_DTTH" AS c27, f2."MA_NDTTH" AS c28, f2."MA_NVON" AS c29, f2."MA_NNVON" AS c30, f2."MA_NNVON2" AS c31, f2."MA_CHUONG" AS c32, f2."MA_LOAI" AS c33, f2."MA_LOAIKHOAN" AS c34, f2."MA_KCHI" AS c35, f2."MA_HMCT" AS c36, f2."MA_NTN" AS c37, f2."MA_CPXD" AS c38, NULL::varchar AS c39, f2."MA_DUAN" AS c40, f2."MA_HDKT" AS c41, f2."MA_HMDA" AS c42, f2."MA_HMGN" AS c43, f2."MA_HTCV" AS c44, f2."MA_CTMT" AS c45, f2."MA_LQ2" AS c46, f2."MA_NLQ2" AS c47, f2."MA_DVT" AS c48, f2."MA_NVU" AS c49, f2."MA_LOAIDT" AS c50, NULL::varchar AS c51, NULL::varchar AS c52, NULL::varchar AS c53, NULL::varchar AS c54, f1."THUTU_DONG" AS s1, f2."COLUMNS_ID" AS s2, f2."UNIQUEID" AS s3
    FROM "FD_1" f1 JOIN "FD_2" f2 ON f2."FR_KEY" = f1."PR_KEY" LEFT JOIN "NGUON_SL" n ON n."NGUONSL_ID" = f2."NGUON_SL"
    WHERE f1."MA_BIEU" = mabieu
    UNION ALL
    SELECT NULL::integer AS c0, '' AS c1, NULL::varchar AS c2, NULL::integer AS c3, NULL::integer AS c4, NULL::varchar AS c5, NULL::integer AS c6, NULL::varchar AS c7, NULL::varchar AS c8, NULL::integer AS c9, '' AS c10, NULL::varchar AS c11, false AS c12, NULL::varchar AS c13, false AS c14, false AS c15, '' AS c16, '' AS c17, b."MA_TK" AS c18, b."MA_TKDU" AS c19, b."TKNB_NO" AS c20, b."TKNB_CO" AS c21, b."MA_DTPN" AS c22, b."MA_NDTPN" AS c23, b."MA_PBAN" AS c24, b."MA_KMCP" AS c25, b."MA_MUC" AS c26, b."MA_DTTH" AS c27, b."MA_NDTTH" AS c28, b."MA_NVON" AS c29, b."MA_NNVON" AS c30, b."MA_NNVON2" AS c31, b."MA_CHUONG" AS c32, b."MA_LOAI" AS c33, b."MA_LOAIKHOAN" AS c34, b."MA_KCHI" AS c35, b."MA_HMCT" AS c36, b."MA_NTN" AS c37, b."MA_CPXD" AS c38, b."MA_NCPHI" AS c39, b."MA_DUAN" AS c40, b."MA_HDKT" AS c41, b."MA_HMDA" AS c42, b."MA_HMGN" AS c43, b."MA_HTCV" AS c44, b."MA_CTMT" AS c45, b."MA_LQ2" AS c46, b."MA_NLQ2" AS c47, b."MA_DVT" AS c48, b."MA_NVU" AS c49, b."MA_LOAIDT" AS c50, b."MA_TNB" AS c51, b."MA_QUY" AS c52, b."MA_THANG" AS c53, b."MA_CTU" AS c54, 2147483647, 2147483647, 2147483647
    FROM "DM_BAOCAO" b WHERE b."KEY" = mabieu) u
    ORDER BY s1, s2, s3;
$$ LANGUAGE sql STABLE;

-- The same for the VTHH reports.
CREATE FUNCTION getFD_1_FD_2_NGUON_SL_VTHH(mabieu varchar)
RETURNS TABLE ("PR_KEY" integer, "MA_BIEU" varchar, "MA_SO" varchar, "UNIQUEID" integer, "COLUMNS_ID" integer, "FIELD_ID" varchar, "NGUON_SL" integer, "TEN_GOI" varchar, "NO_CO" varchar, "CONG_TRU" integer, "THOI_GIAN" varchar, "DBFS_SL" varchar, "DUYET_TTKB" boolean, "SO_SANH" varchar, "PHU_DINH" boolean, "DIEUCHINH_SODKY" boolean, "THOI_GIAN_VB" varchar, "FIELD_ID_VB" varchar, "MA_TK" varchar, "MA_TKDU" varchar, "TKNB_NO" varchar, "TKNB_CO" varchar, "MA_DTPN" varchar, "MA_NDTPN" varchar, "MA_PBAN" varchar, "MA_KMCP" varchar, "MA_MUC" varchar, "MA_DTTH" varchar, "MA_NDTTH" varchar, "MA_NVON" varchar, "MA_NNVON" varchar, "MA_NNVON2" varchar, "MA_CHUONG" varchar, "MA_LOAI" varchar, "MA_LOAIKHOAN" varchar, "MA_KCHI" varchar, "MA_HMCT" varchar, "MA_NTN" varchar, "MA_CPXD" varchar, "MA_NCPHI" varchar, "MA_DUAN" varchar, "MA_HDKT" varchar, "MA_HMDA" varchar, "MA_HMGN" varchar, "MA_HTCV" varchar, "MA_CTMT" varchar, "MA_LQ2" varchar, "MA_NLQ2" varchar, "MA_DVT" varchar, "MA_NVU" varchar, "MA_LOAIDT" varchar, "MA_TNB" varchar, "MA_QUY" varchar, "MA_THANG" varchar, "MA_CTU" varchar) AS $$
    SELECT u.c0, u.c1, u.c2, u.c3, u.c4, u.c5, u.c6, u.c7, u.c8, u.c9, u.c10, u.c11, u.c12, u.c13, u.c14, u.c15, u.c16, u.c17, u.c18, u.c19, u.c20, u.c21, u.c22, u.c23, u.c24, u.c25, u.c26, u.c27, u.c28, u.c29, u.c30, u.c31, u.c32, u.c33, u.c34, u.c35, u.c36, u.c37, u.c38, u.c39, u.c40, u.c41, u.c42, u.c43, u.c44, u.c45, u.c46, u.c47, u.c48, u.c49, u.c50, u.c51, u.c52, u.c53, u.c54 FROM (
    SELECT f1."PR_KEY" AS c0, f1."MA_BIEU" AS c1, f1."MA_SO" AS c2, f2."UNIQUEID" AS c3, f2."COLUMNS_ID" AS c4, 'C' || lpad(f2."COLUMNS_ID"::text, 2, '0') AS c5, f2."NGUON_SL" AS c6, n."TEN_GOI" AS c7, n."NO_CO" AS c8, f2."CONG_TRU" AS c9, coalesce(nullif(f2."THOI_GIAN", ''), n."THOI_GIAN") AS c10, coalesce(n."DBFS_SL", '') AS c11, coalesce(f2."DUYET_TTKB", false) AS c12, f2."SO_SANH" AS c13, coalesce(f2."PHU_DINH", false) AS c14, coalesce(f2."DIEUCHINH_SODKY", false) AS c15, '' AS c16, '' AS c17, f2."MA_TK" AS c18, f2."MA_TKDU" AS c19, f2."TKNB_NO" AS c20, f2."TKNB_CO" AS c21, f2."MA_DTPN" AS c22, f2."MA_NDTPN" AS c23, f2."MA_PBAN" AS c24, f2."MA_KMCP" AS c25, f2."MA_MUC" AS c26, f2."MA_DTTH" AS c27, f2."MA_NDTTH" AS c28, f2."MA_NVON" AS c29, f2."MA_NNVON" AS c30, f2."MA_NNVON2" AS c31, f2."MA_CHUONG" AS c32, f2."MA_LOAI" AS c33, f2."MA_LOAIKHOAN" AS c34, f2."MA_KCHI" AS c35, f2."MA_HMCT" AS c36, f2."MA_NTN" AS c37, f2."MA_CPXD" AS c38, NULL::varchar AS c39, f2."MA_DUAN" AS c40, f2."MA_HDKT" AS c41, f2."MA_HMDA" AS c42, f2."MA_HMGN" AS c43, f2."MA_HTCV" AS c44, f2."MA_CTMT" AS c45, f2."MA_LQ2" AS c46, f2."MA_NLQ2" AS c47, f2."MA_DVT" AS c48, f2."MA_NVU" AS c49, f2."MA_LOAIDT" AS c50, NULL::varchar AS c51, NULL::varchar AS c52, NULL::varchar AS c53, NULL::varchar AS c54, f1."THUTU_DONG" AS s1, f2."COLUMNS_ID" AS s2, f2."UNIQUEID" AS s3
    FROM "FD_1" f1 JOIN "FD_2" f2 ON f2."FR_KEY" = f1."PR_KEY" LEFT JOIN "NGUON_SL" n ON n."NGUONSL_ID" = f2."NGUON_SL"
    WHERE f1."MA_BIEU" = mabieu
    UNION ALL
    SELECT NULL::integer AS c0, '' AS c1, NULL::varchar AS c2, NULL::integer AS c3, NULL::integer AS c4, NULL::varchar AS c5, NULL::integer AS c6, NULL::varchar AS c7, NULL::varchar AS c8, NULL::integer AS c9, '' AS c10, NULL::varchar AS c11, false AS c12, NULL::varchar AS c13, false AS c14, false AS c15, '' AS c16, '' AS c17, b."MA_TK" AS c18, b."MA_TKDU" AS c19, b."TKNB_NO" AS c20, b."TKNB_CO" AS c21, b."MA_DTPN" AS c22, b."MA_NDTPN" AS c23, b."MA_PBAN" AS c24, b."MA_KMCP" AS c25, b."MA_MUC" AS c26, b."MA_DTTH" AS c27, b."MA_NDTTH" AS c28, b."MA_NVON" AS c29, b."MA_NNVON" AS c30, b."MA_NNVON2" AS c31, b."MA_CHUONG" AS c32, b."MA_LOAI" AS c33, b."MA_LOAIKHOAN" AS c34, b."MA_KCHI" AS c35, b."MA_HMCT" AS c36, b."MA_NTN" AS c37, b."MA_CPXD" AS c38, b."MA_NCPHI" AS c39, b."MA_DUAN" AS c40, b."MA_HDKT" AS c41, b."MA_HMDA" AS c42, b."MA_HMGN" AS c43, b."MA_HTCV" AS c44, b."MA_CTMT" AS c45, b."MA_LQ2" AS c46, b."MA_NLQ2" AS c47, b."MA_DVT" AS c48, b."MA_NVU" AS c49, b."MA_LOAIDT" AS c50, b."MA_TNB" AS c51, b."MA_QUY" AS c52, b."MA_THANG" AS c53, b."MA_CTU" AS c54, 2147483647, 2147483647, 2147483647
    FROM "DM_BAOCAO" b WHERE b."KEY" = mabieu) u
    ORDER BY s1, s2, s3;
$$ LANGUAGE sql STABLE;

-- The same for the CCDC reports.
CREATE FUNCTION getFD_1_FD_2_NGUON_SL_CCDC(mabieu varchar)
RETURNS TABLE ("PR_KEY" integer, "MA_BIEU" varchar, "MA_SO" varchar, "UNIQUEID" integer, "COLUMNS_ID" integer, "FIELD_ID" varchar, "NGUON_SL" integer, "TEN_GOI" varchar, "NO_CO" varchar, "CONG_TRU" integer, "THOI_GIAN" varchar, "DBFS_SL" varchar, "DUYET_TTKB" boolean, "SO_SANH" varchar, "PHU_DINH" boolean, "DIEUCHINH_SODKY" boolean, "THOI_GIAN_VB" varchar, "FIELD_ID_VB" varchar, "MA_TK" varchar, "MA_TKDU" varchar, "TKNB_NO" varchar, "TKNB_CO" varchar, "MA_DTPN" varchar, "MA_NDTPN" varchar, "MA_PBAN" varchar, "MA_KMCP" varchar, "MA_MUC" varchar, "MA_DTTH" varchar, "MA_NDTTH" varchar, "MA_NVON" varchar, "MA_NNVON" varchar, "MA_NNVON2" varchar, "MA_CHUONG" varchar, "MA_LOAI" varchar, "MA_LOAIKHOAN" varchar, "MA_KCHI" varchar, "MA_HMCT" varchar, "MA_NTN" varchar, "MA_CPXD" varchar, "MA_NCPHI" varchar, "MA_DUAN" varchar, "MA_HDKT" varchar, "MA_HMDA" varchar, "MA_HMGN" varchar, "MA_HTCV" varchar, "MA_CTMT" varchar, "MA_LQ2" varchar, "MA_NLQ2" varchar, "MA_DVT" varchar, "MA_NVU" varchar, "MA_LOAIDT" varchar, "MA_TNB" varchar, "MA_QUY" varchar, "MA_THANG" varchar, "MA_CTU" varchar) AS $$
    SELECT u.c0, u.c1, u.c2, u.c3, u.c4, u.c5, u.c6, u.c7, u.c8, u.c9, u.c10, u.c11, u.c12, u.c13, u.c14, u.c15, u.c16, u.c17, u.c18, u.c19, u.c20, u.c21, u.c22, u.c23, u.c24, u.c25, u.c26, u.c27, u.c28, u.c29, u.c30, u.c31, u.c32, u.c33, u.c34, u.c35, u.c36, u.c37, u.c38, u.c39, u.c40, u.c41, u.c42, u.c43, u.c44, u.c45, u.c46, u.c47, u.c48, u.c49, u.c50, u.c51, u.c52, u.c53, u.c54 FROM (
    SELECT f1."PR_KEY" AS c0, f1."MA_BIEU" AS c1, f1."MA_SO" AS c2, f2."UNIQUEID" AS c3, f2."COLUMNS_ID" AS c4, 'C' || lpad(f2."COLUMNS_ID"::text, 2, '0') AS c5, f2."NGUON_SL" AS c6, n."TEN_GOI" AS c7, n."NO_CO" AS c8, f2."CONG_TRU" AS c9, coalesce(nullif(f2."THOI_GIAN", ''), n."THOI_GIAN") AS c10, coalesce(n."DBFS_SL", '') AS c11, coalesce(f2."DUYET_TTKB", false) AS c12, f2."SO_SANH" AS c13, coalesce(f2."PHU_DINH", false) AS c14, coalesce(f2."DIEUCHINH_SODKY", false) AS c15, '' AS c16, '' AS c17, f2."MA_TK" AS c18, f2."MA_TKDU" AS c19, f2."TKNB_NO" AS c20, f2."TKNB_CO" AS c21, f2."MA_DTPN" AS c22, f2."MA_NDTPN" AS c23, f2."MA_PBAN" AS c24, f2."MA_KMCP" AS c25, f2."MA_MUC" AS c26, f2."MA_DTTH" AS c27, f2."MA_NDTTH" AS c28, f2."MA_NVON" AS c29, f2."MA_NNVON" AS c30, f2."MA_NNVON2" AS c31, f2."MA_CHUONG" AS c32, f2."MA_LOAI" AS c33, f2."MA_LOAIKHOAN" AS c34, f2."MA_KCHI" AS c35, f2."MA_HMCT" AS c36, f2."MA_NTN" AS c37, f2."MA_CPXD" AS c38, NULL::varchar AS c39, f2."MA_DUAN" AS c40, f2."MA_HDKT" AS c41, f2."MA_HMDA" AS c42, f2."MA_HMGN" AS c43, f2."MA_HTCV" AS c44, f2."MA_CTMT" AS c45, f2."MA_LQ2" AS c46, f2."MA_NLQ2" AS c47, f2."MA_DVT" AS c48, f2."MA_NVU" AS c49, f2."MA_LOAIDT" AS c50, NULL::varchar AS c51, NULL::varchar AS c52, NULL::varchar AS c53, NULL::varchar AS c54, f1."THUTU_DONG" AS s1, f2."COLUMNS_ID" AS s2, f2."UNIQUEID" AS s3
    FROM "FD_1" f1 JOIN "FD_2" f2 ON f2."FR_KEY" = f1."PR_KEY" LEFT JOIN "NGUON_SL" n ON n."NGUONSL_ID" = f2."NGUON_SL"
    WHERE f1."MA_BIEU" = mabieu
    UNION ALL
    SELECT NULL::integer AS c0, '' AS c1, NULL::varchar AS c2, NULL::integer AS c3, NULL::integer AS c4, NULL::varchar AS c5, NULL::integer AS c6, NULL::varchar AS c7, NULL::varchar AS c8, NULL::integer AS c9, '' AS c10, NULL::varchar AS c11, false AS c12, NULL::varchar AS c13, false AS c14, false AS c15, '' AS c16, '' AS c17, b."MA_TK" AS c18, b."MA_TKDU" AS c19, b."TKNB_NO" AS c20, b."TKNB_CO" AS c21, b."MA_DTPN" AS c22, b."MA_NDTPN" AS c23, b."MA_PBAN" AS c24, b."MA_KMCP" AS c25, b."MA_MUC" AS c26, b."MA_DTTH" AS c27, b."MA_NDTTH" AS c28, b."MA_NVON" AS c29, b."MA_NNVON" AS c30, b."MA_NNVON2" AS c31, b."MA_CHUONG" AS c32, b."MA_LOAI" AS c33, b."MA_LOAIKHOAN" AS c34, b."MA_KCHI" AS c35, b."MA_HMCT" AS c36, b."MA_NTN" AS c37, b."MA_CPXD" AS c38, b."MA_NCPHI" AS c39, b."MA_DUAN" AS c40, b."MA_HDKT" AS c41, b."MA_HMDA" AS c42, b."MA_HMGN" AS c43, b."MA_HTCV" AS c44, b."MA_CTMT" AS c45, b."MA_LQ2" AS c46, b."MA_NLQ2" AS c47, b."MA_DVT" AS c48, b."MA_NVU" AS c49, b."MA_LOAIDT" AS c50, b."MA_TNB" AS c51, b."MA_QUY" AS c52, b."MA_THANG" AS c53, b."MA_CTU" AS c54, 2147483647, 2147483647, 2147483647
    FROM "DM_BAOCAO" b WHERE b."KEY" = mabieu) u
    ORDER BY s1, s2, s3;
$$ LANGUAGE sql STABLE;

-- The same for the LUONG reports.
CREATE FUNCTION getFD_1_FD_2_NGUON_SL_LUONG(mabieu varchar)
RETURNS TABLE ("PR_KEY" integer, "MA_BIEU" varchar, "MA_SO" varchar, "UNIQUEID" integer, "COLUMNS_ID" integer, "FIELD_ID" varchar, "NGUON_SL" integer, "TEN_GOI" varchar, "NO_CO" varchar, "CONG_TRU" integer, "THOI_GIAN" varchar, "DBFS_SL" varchar, "DUYET_TTKB" boolean, "SO_SANH" varchar, "PHU_DINH" boolean, "DIEUCHINH_SODKY" boolean, "THOI_GIAN_VB" varchar, "FIELD_ID_VB" varchar, "MA_TK" varchar, "MA_TKDU" varchar, "TKNB_NO" varchar, "TKNB_CO" varchar, "MA_DTPN" varchar, "MA_NDTPN" varchar, "MA_PBAN" varchar, "MA_KMCP" varchar, "MA_MUC" varchar, "MA_DTTH" varchar, "MA_NDTTH" varchar, "MA_NVON" varchar, "MA_NNVON" varchar, "MA_NNVON2" varchar, "MA_CHUONG" varchar, "MA_LOAI" varchar, "MA_LOAIKHOAN" varchar, "MA_KCHI" varchar, "MA_HMCT" varchar, "MA_NTN" varchar, "MA_CPXD" varchar, "MA_NCPHI" varchar, "MA_DUAN" varchar, "MA_HDKT" varchar, "MA_HMDA" varchar, "MA_HMGN" varchar, "MA_HTCV" varchar, "MA_CTMT" varchar, "MA_LQ2" varchar, "MA_NLQ2" varchar, "MA_DVT" varchar, "MA_NVU" varchar, "MA_LOAIDT" varchar, "MA_TNB" varchar, "MA_QUY" varchar, "MA_THANG" varchar, "MA_CTU" varchar) AS $$
    SELECT u.c0, u.c1, u.c2, u.c3, u.c4, u.c5, u.c6, u.c7, u.c8, u.c9, u.c10, u.c11, u.c12, u.c13, u.c14, u.c15, u.c16, u.c17, u.c18, u.c19, u.c20, u.c21, u.c22, u.c23, u.c24, u.c25, u.c26, u.c27, u.c28, u.c29, u.c30, u.c31, u.c32, u.c33, u.c34, u.c35, u.c36, u.c37, u.c38, u.c39, u.c40, u.c41, u.c42, u.c43, u.c44, u.c45, u.c46, u.c47, u.c48, u.c49, u.c50, u.c51, u.c52, u.c53, u.c54 FROM (
    SELECT f1."PR_KEY" AS c0, f1."MA_BIEU" AS c1, f1."MA_SO" AS c2, f2."UNIQUEID" AS c3, f2."COLUMNS_ID" AS c4, 'C' || lpad(f2."COLUMNS_ID"::text, 2, '0') AS c5, f2."NGUON_SL" AS c6, n."TEN_GOI" AS c7, n."NO_CO" AS c8, f2."CONG_TRU" AS c9, coalesce(nullif(f2."THOI_GIAN", ''), n."THOI_GIAN") AS c10, coalesce(n."DBFS_SL", '') AS c11, coalesce(f2."DUYET_TTKB", false) AS c12, f2."SO_SANH" AS c13, coalesce(f2."PHU_DINH", false) AS c14, coalesce(f2."DIEUCHINH_SODKY", false) AS c15, '' AS c16, '' AS c17, f2."MA_TK" AS c18, f2."MA_TKDU" AS c19, f2."TKNB_NO" AS c20, f2."TKNB_CO" AS c21, f2."MA_DTPN" AS c22, f2."MA_NDTPN" AS c23, f2."MA_PBAN" AS c24, f2."MA_KMCP" AS c25, f2."MA_MUC" AS c26, f2."MA_DTTH" AS c27, f2."MA_NDTTH" AS c28, f2."MA_NVON" AS c29, f2."MA_NNVON" AS c30, f2."MA_NNVON2" AS c31, f2."MA_CHUONG" AS c32, f2."MA_LOAI" AS c33, f2."MA_LOAIKHOAN" AS c34, f2."MA_KCHI" AS c35, f2."MA_HMCT" AS c36, f2."MA_NTN" AS c37, f2."MA_CPXD" AS c38, NULL::varchar AS c39, f2."MA_DUAN" AS c40, f2."MA_HDKT" AS c41, f2."MA_HMDA" AS c42, f2."MA_HMGN" AS c43, f2."MA_HTCV" AS c44, f2."MA_CTMT" AS c45, f2."MA_LQ2" AS c46, f2."MA_NLQ2" AS c47, f2."MA_DVT" AS c48, f2."MA_NVU" AS c49, f2."MA_LOAIDT" AS c50, NULL::varchar AS c51, NULL::varchar AS c52, NULL::varchar AS c53, NULL::varchar AS c54, f1."THUTU_DONG" AS s1, f2."COLUMNS_ID" AS s2, f2."UNIQUEID" AS s3
    FROM "FD_1" f1 JOIN "FD_2" f2 ON f2."FR_KEY" = f1."PR_KEY" LEFT JOIN "NGUON_SL" n ON n."NGUONSL_ID" = f2."NGUON_SL"
    WHERE f1."MA_BIEU" = mabieu
    UNION ALL
    SELECT NULL::integer AS c0, '' AS c1, NULL::varchar AS c2, NULL::integer AS c3, NULL::integer AS c4, NULL::varchar AS c5, NULL::integer AS c6, NULL::varchar AS c7, NULL::varchar AS c8, NULL::integer AS c9, '' AS c10, NULL::varchar AS c11, false AS c12, NULL::varchar AS c13, false AS c14, false AS c15, '' AS c16, '' AS c17, b."MA_TK" AS c18, b."MA_TKDU" AS c19, b."TKNB_NO" AS c20, b."TKNB_CO" AS c21, b."MA_DTPN" AS c22, b."MA_NDTPN" AS c23, b."MA_PBAN" AS c24, b."MA_KMCP" AS c25, b."MA_MUC" AS c26, b."MA_DTTH" AS c27, b."MA_NDTTH" AS c28, b."MA_NVON" AS c29, b."MA_NNVON" AS c30, b."MA_NNVON2" AS c31, b."MA_CHUONG" AS c32, b."MA_LOAI" AS c33, b."MA_LOAIKHOAN" AS c34, b."MA_KCHI" AS c35, b."MA_HMCT" AS c36, b."MA_NTN" AS c37, b."MA_CPXD" AS c38, b."MA_NCPHI" AS c39, b."MA_DUAN" AS c40, b."MA_HDKT" AS c41, b."MA_HMDA" AS c42, b."MA_HMGN" AS c43, b."MA_HTCV" AS c44, b."MA_CTMT" AS c45, b."MA_LQ2" AS c46, b."MA_NLQ2" AS c47, b."MA_DVT" AS c48, b."MA_NVU" AS c49, b."MA_LOAIDT" AS c50, b."MA_TNB" AS c51, b."MA_QUY" AS c52, b."MA_THANG" AS c53, b."MA_CTU" AS c54, 2147483647, 2147483647, 2147483647
    FROM "DM_BAOCAO" b WHERE b."KEY" = mabieu) u
    ORDER BY s1, s2, s3;
$$ LANGUAGE sql STABLE;

-- The same for the TSCD reports.
CREATE FUNCTION getFD_1_FD_2_NGUON_SL_TSCD(mabieu varchar)
RETURNS TABLE ("PR_KEY" integer, "MA_BIEU" varchar, "MA_SO" varchar, "UNIQUEID" integer, "COLUMNS_ID" integer, "FIELD_ID" varchar, "NGUON_SL" integer, "TEN_GOI" varchar, "NO_CO" varchar, "CONG_TRU" integer, "THOI_GIAN" varchar, "DBFS_SL" varchar, "DUYET_TTKB" boolean, "SO_SANH" varchar, "PHU_DINH" boolean, "DIEUCHINH_SODKY" boolean, "THOI_GIAN_VB" varchar, "FIELD_ID_VB" varchar, "MA_TK" varchar, "MA_TKDU" varchar, "TKNB_NO" varchar, "TKNB_CO" varchar, "MA_DTPN" varchar, "MA_NDTPN" varchar, "MA_PBAN" varchar, "MA_KMCP" varchar, "MA_MUC" varchar, "MA_DTTH" varchar, "MA_NDTTH" varchar, "MA_NVON" varchar, "MA_NNVON" varchar, "MA_NNVON2" varchar, "MA_CHUONG" varchar, "MA_LOAI" varchar, "MA_LOAIKHOAN" varchar, "MA_KCHI" varchar, "MA_HMCT" varchar, "MA_NTN" varchar, "MA_CPXD" varchar, "MA_NCPHI" varchar, "MA_DUAN" varchar, "MA_HDKT" varchar, "MA_HMDA" varchar, "MA_HMGN" varchar, "MA_HTCV" varchar, "MA_CTMT" varchar, "MA_LQ2" varchar, "MA_NLQ2" varchar, "MA_DVT" varchar, "MA_NVU" varchar, "MA_LOAIDT" varchar, "MA_TNB" varchar, "MA_QUY" varchar, "MA_THANG" varchar, "MA_CTU" varchar) AS $$
    SELECT u.c0, u.c1, u.c2, u.c3, u.c4, u.c5, u.c6, u.c7, u.c8, u.c9, u.c10, u.c11, u.c12, u.c13, u.c14, u.c15, u.c16, u.c17, u.c18, u.c19, u.c20, u.c21, u.c22, u.c23, u.c24, u.c25, u.c26, u.c27, u.c28, u.c29, u.c30, u.c31, u.c32, u.c33, u.c34, u.c35, u.c36, u.c37, u.c38, u.c39, u.c40, u.c41, u.c42, u.c43, u.c44, u.c45, u.c46, u.c47, u.c48, u.c49, u.c50, u.c51, u.c52, u.c53, u.c54 FROM (
    SELECT f1."PR_KEY" AS c0, f1."MA_BIEU" AS c1, f1."MA_SO" AS c2, f2."UNIQUEID" AS c3, f2."COLUMNS_ID" AS c4, 'C' || lpad(f2."COLUMNS_ID"::text, 2, '0') AS c5, f2."NGUON_SL" AS c6, n."TEN_GOI" AS c7, n."NO_CO" AS c8, f2."CONG_TRU" AS c9, coalesce(nullif(f2."THOI_GIAN", ''), n."THOI_GIAN") AS c10, coalesce(n."DBFS_SL", '') AS c11, coalesce(f2."DUYET_TTKB", false) AS c12, f2."SO_SANH" AS c13, coalesce(f2."PHU_DINH", false) AS c14, coalesce(f2."DIEUCHINH_SODKY", false) AS c15, '' AS c16, '' AS c17, f2."MA_TK" AS c18, f2."MA_TKDU" AS c19, f2."TKNB_NO" AS c20, f2."TKNB_CO" AS c21, f2."MA_DTPN" AS c22, f2."MA_NDTPN" AS c23, f2."MA_PBAN" AS c24, f2."MA_KMCP" AS c25, f2."MA_MUC" AS c26, f2."MA_DTTH" AS c27, f2."MA_NDTTH" AS c28, f2."MA_NVON" AS c29, f2."MA_NNVON" AS c30, f2."MA_NNVON2" AS c31, f2."MA_CHUONG" AS c32, f2."MA_LOAI" AS c33, f2."MA_LOAIKHOAN" AS c34, f2."MA_KCHI" AS c35, f2."MA_HMCT" AS c36, f2."MA_NTN" AS c37, f2."MA_CPXD" AS c38, NULL::varchar AS c39, f2."MA_DUAN" AS c40, f2."MA_HDKT" AS c41, f2."MA_HMDA" AS c42, f2."MA_HMGN" AS c43, f2."MA_HTCV" AS c44, f2."MA_CTMT" AS c45, f2."MA_LQ2" AS c46, f2."MA_NLQ2" AS c47, f2."MA_DVT" AS c48, f2."MA_NVU" AS c49, f2."MA_LOAIDT" AS c50, NULL::varchar AS c51, NULL::varchar AS c52, NULL::varchar AS c53, NULL::varchar AS c54, f1."THUTU_DONG" AS s1, f2."COLUMNS_ID" AS s2, f2."UNIQUEID" AS s3
    FROM "FD_1" f1 JOIN "FD_2" f2 ON f2."FR_KEY" = f1."PR_KEY" LEFT JOIN "NGUON_SL" n ON n."NGUONSL_ID" = f2."NGUON_SL"
    WHERE f1."MA_BIEU" = mabieu
    UNION ALL
    SELECT NULL::integer AS c0, '' AS c1, NULL::varchar AS c2, NULL::integer AS c3, NULL::integer AS c4, NULL::varchar AS c5, NULL::integer AS c6, NULL::varchar AS c7, NULL::varchar AS c8, NULL::integer AS c9, '' AS c10, NULL::varchar AS c11, false AS c12, NULL::varchar AS c13, false AS c14, false AS c15, '' AS c16, '' AS c17, b."MA_TK" AS c18, b."MA_TKDU" AS c19, b."TKNB_NO" AS c20, b."TKNB_CO" AS c21, b."MA_DTPN" AS c22, b."MA_NDTPN" AS c23, b."MA_PBAN" AS c24, b."MA_KMCP" AS c25, b."MA_MUC" AS c26, b."MA_DTTH" AS c27, b."MA_NDTTH" AS c28, b."MA_NVON" AS c29, b."MA_NNVON" AS c30, b."MA_NNVON2" AS c31, b."MA_CHUONG" AS c32, b."MA_LOAI" AS c33, b."MA_LOAIKHOAN" AS c34, b."MA_KCHI" AS c35, b."MA_HMCT" AS c36, b."MA_NTN" AS c37, b."MA_CPXD" AS c38, b."MA_NCPHI" AS c39, b."MA_DUAN" AS c40, b."MA_HDKT" AS c41, b."MA_HMDA" AS c42, b."MA_HMGN" AS c43, b."MA_HTCV" AS c44, b."MA_CTMT" AS c45, b."MA_LQ2" AS c46, b."MA_NLQ2" AS c47, b."MA_DVT" AS c48, b."MA_NVU" AS c49, b."MA_LOAIDT" AS c50, b."MA_TNB" AS c51, b."MA_QUY" AS c52, b."MA_THANG" AS c53, b."MA_CTU" AS c54, 2147483647, 2147483647, 2147483647
    FROM "DM_BAOCAO" b WHERE b."KEY" = mabieu) u
    ORDER BY s1, s2, s3;
$$ LANGUAGE sql STABLE;

-- The sample reports. B01_H (ketoan_05's sample, "Bảng cân đối tài khoản") is a grouped report (REPORTTYPE 3): one row
-- per account (group NHOM1 = MA_TK) with the debit and credit movements of the period and the opening balances; its
-- conditions hang on the header line MA_SO '01'. SO_TK ("Sổ chi tiết tài khoản", REPORTTYPE 2) lists the postings of
-- an account; a click on an account of B01_H opens it (R6).
UPDATE "DM_BAOCAO" SET "REPORTTYPE" = 3, "NGAY_DAU" = '2026-01-01', "NGAY_CUOI" = '2026-03-31', "MA_NTE" = 'VND',
    "PAGEOUTPUT" = 'A4', "ORIENTATIO" = 2, "SHOWTITLE1" = false
WHERE "KEY" = 'B01_H';

INSERT INTO "DM_BAOCAO" ("KEY", "PARENT", "LEVEL", "MA_BIEU", "SORTINDEX", "TEN_BIEU", "TITLE", "MAU_SO", "PHANHE_KT", "REPORTTYPE",
    "GROUPACCT", "NGAY_DAU", "NGAY_CUOI", "MA_NTE", "PAGEOUTPUT", "ORIENTATIO")
VALUES ('SO_TK', 'BC_HCSN', 1, 'SO_TK', 2, 'Sổ chi tiết tài khoản', 'SỔ CHI TIẾT TÀI KHOẢN', 'Mẫu số S33-H', 'KTCB', 2, 'BC_HCSN',
    '2026-01-01', '2026-03-31', 'VND', 'A4', 2);
INSERT INTO "POS_ON_REPORT" ("MA_BIEU", "POSGROUP_ID", "POS_VIEW") VALUES ('SO_TK', 1, 1);

INSERT INTO "FD_FLD" ("UNIQUEID", "MA_BIEU", "FIELD_ID", "FIELD_NUMB", "FIELD_CAP", "FIELD_TYPE", "FIELD_LEN", "CHON", "WIDTH", "SUMMARY",
    "HIDDENCOL", "NAMEGROUP", "VI_TRI", "SHOW_GROUPVALUE", "SPLITS_COL", "CALC1", "CALC2", "CALC3", "CALC4", "CALC5") VALUES
    (901, 'B01_H', 'NHOM1', 1, 'Tài khoản', 'System.String', 0, true, 20, false, false, 'MA_TK', 0, true, NULL, NULL, NULL, NULL, NULL, NULL),
    (902, 'B01_H', 'NHOM2', 2, '', 'System.String', 0, false, 20, false, false, '', 0, false, NULL, NULL, NULL, NULL, NULL, NULL),
    (903, 'B01_H', 'NHOM3', 3, '', 'System.String', 0, false, 20, false, false, '', 0, false, NULL, NULL, NULL, NULL, NULL, NULL),
    (904, 'B01_H', 'NHOM4', 4, '', 'System.String', 0, false, 20, false, false, '', 0, false, NULL, NULL, NULL, NULL, NULL, NULL),
    (905, 'B01_H', 'NHOM5', 5, '', 'System.String', 0, false, 20, false, false, '', 0, false, NULL, NULL, NULL, NULL, NULL, NULL),
    (906, 'B01_H', 'CHI_TIEU', 6, 'Tên tài khoản', 'System.String', 0, true, 70, false, false, NULL, NULL, false, NULL, NULL, NULL, NULL, NULL, NULL),
    (907, 'B01_H', 'C01', 7, 'Số dư Nợ đầu năm', 'System.Double', 0, true, 30, true, false, NULL, NULL, false, NULL, 'SUM', 'SUM', 'SUM', 'SUM', 'SUM'),
    (908, 'B01_H', 'C02', 8, 'Số dư Có đầu năm', 'System.Double', 0, true, 30, true, false, NULL, NULL, false, NULL, 'SUM', 'SUM', 'SUM', 'SUM', 'SUM'),
    (909, 'B01_H', 'C03', 9, 'Phát sinh Nợ', 'System.Double', 0, true, 30, true, false, NULL, NULL, false, NULL, 'SUM', 'SUM', 'SUM', 'SUM', 'SUM'),
    (910, 'B01_H', 'C04', 10, 'Phát sinh Có', 'System.Double', 0, true, 30, true, false, NULL, NULL, false, NULL, 'SUM', 'SUM', 'SUM', 'SUM', 'SUM'),
    (911, 'B01_H', 'GHI_CHU', 11, 'Ghi chú', 'System.String', 0, false, 30, false, false, NULL, NULL, false, NULL, NULL, NULL, NULL, NULL, NULL),
    (921, 'SO_TK', 'NGAY_HT', 1, 'Ngày ghi sổ', 'System.DateTime', 0, true, 22, false, false, NULL, NULL, false, NULL, NULL, NULL, NULL, NULL, NULL),
    (922, 'SO_TK', 'SO_CTU', 2, 'Số chứng từ', 'System.String', 0, true, 22, false, false, NULL, NULL, false, NULL, NULL, NULL, NULL, NULL, NULL),
    (923, 'SO_TK', 'NGAY_CTU', 3, 'Ngày chứng từ', 'System.DateTime', 0, true, 22, false, false, NULL, NULL, false, NULL, NULL, NULL, NULL, NULL, NULL),
    (924, 'SO_TK', 'CHI_TIEU', 4, 'Diễn giải', 'System.String', 0, true, 70, false, false, NULL, NULL, false, NULL, NULL, NULL, NULL, NULL, NULL),
    (925, 'SO_TK', 'MA_TKDU', 5, 'TK đối ứng', 'System.String', 0, true, 18, false, false, NULL, NULL, false, NULL, NULL, NULL, NULL, NULL, NULL),
    (926, 'SO_TK', 'C01', 6, 'Phát sinh Nợ', 'System.Double', 0, true, 30, true, false, NULL, NULL, false, NULL, 'SUM', 'SUM', 'SUM', 'SUM', 'SUM'),
    (927, 'SO_TK', 'C02', 7, 'Phát sinh Có', 'System.Double', 0, true, 30, true, false, NULL, NULL, false, NULL, 'SUM', 'SUM', 'SUM', 'SUM', 'SUM');

-- The fonts of the detail rows, the column heads, the numbers and the title are those of C01-C04 (frmDinhDangBieu).
UPDATE "FD_FLD" SET "FONTFACE" = 'Times New Roman', "FONTSTYLE" = 0, "FONTSIZE" = 10, "BGCOLOR" = 'White', "FORECOLOR" = 'Black'
WHERE "MA_BIEU" IN ('B01_H', 'SO_TK');
UPDATE "FD_FLD" SET "FONTSTYLE" = 2, "FONTSIZE" = 14 WHERE "MA_BIEU" IN ('B01_H', 'SO_TK') AND "FIELD_ID" = 'C04';
INSERT INTO "FD_FLD" ("UNIQUEID", "MA_BIEU", "FIELD_ID", "FIELD_NUMB", "FIELD_CAP", "FIELD_TYPE", "CHON", "WIDTH", "HIDDENCOL",
    "FONTFACE", "FONTSTYLE", "FONTSIZE", "BGCOLOR", "FORECOLOR") VALUES
    (928, 'SO_TK', 'C03', 8, '', 'System.Double', false, 30, false, 'Times New Roman', 0, 10, 'White', 'Black'),
    (929, 'SO_TK', 'C04', 9, '', 'System.Double', false, 30, false, 'Times New Roman', 2, 14, 'White', 'Black');

INSERT INTO "FD_1" ("PR_KEY", "MA_BIEU", "MA_SO", "THUTU_DONG", "CHI_TIEU") VALUES
    (901, 'B01_H', '01', 1, 'Các cột số liệu'),
    (902, 'SO_TK', '01', 1, 'Các cột số liệu');
-- Every condition takes the accounts of classes 1-9 (a posting's side without an account, as an opening balance's
-- other side, is left out).
INSERT INTO "FD_2" ("UNIQUEID", "FR_KEY", "COLUMNS_ID", "NGUON_SL", "CONG_TRU", "MA_TK") VALUES
    (901, 901, 1, 2, 0, '1,2,3,4,5,6,7,8,9'),
    (902, 901, 2, 3, 0, '1,2,3,4,5,6,7,8,9'),
    (903, 901, 3, 1, 0, '1,2,3,4,5,6,7,8,9'),
    (904, 901, 4, 4, 0, '1,2,3,4,5,6,7,8,9'),
    (905, 902, 1, 1, 0, '1,2,3,4,5,6,7,8,9'),
    (906, 902, 2, 4, 0, '1,2,3,4,5,6,7,8,9');

-- The filter rows the report's parameter form shows ("Lọc theo mã"): accounts for both.
INSERT INTO "DM_CTLQ" ("ID", "PHANHE_KT", "FORMNAME", "MA_CTU", "DM_LQUAN", "MA_LQUAN", "TEN_MA", "OUTPUT", "BATBUOC") VALUES
    (901, 'KTCB', 'frmTotalReport', 'B01_H', 'DM_TK', 'MA_TK', 'Tài khoản', true, 0),
    (902, 'KTCB', 'frmTotalReport', 'SO_TK', 'DM_TK', 'MA_TK', 'Tài khoản', true, 0);
