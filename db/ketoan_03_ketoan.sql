-- 002_KETOAN balances, year-end transfer, print-form types, VAT lists (K6, K7, K9-K14).

-- K6 opening balances (frmsodu); K7 carries the next year's rows (NAM) over. Every numeric column
-- has its precision: the field checks (CValidataField) read it from INFORMATION_SCHEMA.
CREATE TABLE "SODU_DKY" (
    "UNIQUEID" integer PRIMARY KEY,
    "NAM" integer,
    "MA_TK" character varying(50),
    "DESCRIP" character varying(500),
    "NO_DKY" numeric(20,2),
    "CO_DKY" numeric(20,2),
    "NO_DKY_NTE" numeric(20,2),
    "CO_DKY_NTE" numeric(20,2),
    "MA_NTE" character varying(50),
    "TYGIA_HT" numeric(18,4),
    "LKPS_NO" numeric(20,2),
    "LKPS_CO" numeric(20,2),
    "LKPSNKD" numeric(20,2),
    "LKPSCKD" numeric(20,2),
    "MA_DTPN" character varying(50),
    "MA_KMCP" character varying(50),
    "MA_DTTH" character varying(50),
    "MA_NVON" character varying(50),
    "MA_CHUONG" character varying(50),
    "MA_PBAN" character varying(50),
    "MA_LOAIKHOAN" character varying(50),
    "MA_DUAN" character varying(50),
    "MA_HMDA" character varying(50),
    "MA_HMGN" character varying(50),
    "MA_HMCT" character varying(50),
    "MA_CPXD" character varying(50),
    "MA_HDKT" character varying(50),
    "MA_NTN" character varying(50),
    "MA_KCHI" character varying(50),
    "MA_NVU" character varying(50),
    "MA_CTMT" character varying(50),
    "MA_LQ1" character varying(50),
    "MA_LQ2" character varying(50),
    "MA_LQ3" character varying(50),
    "MA_LQ4" character varying(50),
    "MA_LQ5" character varying(50),
    "NVTT_KBAC" character varying(50),
    "SO_BKKB" character varying(50),
    "NGAY_BKKB" timestamp,
    "CHUA_DUYET" boolean,
    "TKNO_TTKB" character varying(50),
    "TKCO_TTKB" character varying(50),
    "NO_TKNB" character varying(50),
    "CO_TKNB" character varying(50),
    "PAYMENT_ID" character varying(50),
    "PAYM_DATE" timestamp,
    "PAYM_NUMB" character varying(50),
    "LAI_XUAT" numeric(18,4),
    "THOI_HAN" integer,
    "HAN_TRA" timestamp,
    "USER_NAME" character varying(50),
    "DA_DUYET" boolean DEFAULT false,
    "THU_CHI" boolean,
    "MA_DONVI" character varying(50),
    "DIEUCHINH_SODKY" boolean DEFAULT false
);

-- K12 print-form types of the accounting voucher (frmLOAIPHIEU, read by frmCNCT_KT's print):
-- MA_PHIEU is the form (1 receipt, 2 payment, ... 14 payment list). TK_NO/TKDU_CO rule a debit-side
-- voucher, TK_CO/TKDU_NO a credit-side one: account prefixes, comma-separated, "(NOT)x" excludes,
-- "(NOT)ALL" refuses the side, an empty list takes every account.
CREATE TABLE "LOAIPHIEU" (
    "MA_PHIEU" integer PRIMARY KEY,
    "TEN_PHIEU" character varying(255),
    "TK_NO" character varying(500),
    "TK_CO" character varying(500),
    "TKDU_NO" character varying(500),
    "TKDU_CO" character varying(500),
    "MA_CTU" character varying(500),
    "NGAY_BD_HIEULUC" timestamp,
    "NGAY_KT_HIEULUC" timestamp,
    "MA_PH" character varying(50),
    "GHI_CHU" character varying(500),
    "SU_DUNG" boolean DEFAULT true,
    "PATH_FILE" character varying(500)
);

INSERT INTO "LOAIPHIEU" ("MA_PHIEU", "TEN_PHIEU", "TK_NO", "TKDU_CO", "TK_CO", "TKDU_NO") VALUES
    (1, 'Phiếu thu', '111', '', '(NOT)ALL', ''),
    (2, 'Phiếu chi', '(NOT)ALL', '', '111', ''),
    (3, 'Giấy rút dự toán ngân sách kiêm chuyển khoản', '(NOT)ALL', '', '008,3371', '(NOT)111'),
    (4, 'Giấy rút dự toán ngân sách kiêm lĩnh tiền mặt', '111', '008,3371', '(NOT)ALL', ''),
    (5, 'Phiếu kế toán', '(NOT)111,(NOT)112', '', '(NOT)111,(NOT)112', ''),
    (6, 'Ủy nhiệm chi', '(NOT)ALL', '', '112', ''),
    (7, 'Giấy rút vốn đầu tư kiêm lĩnh tiền mặt', '111', '009,3664', '(NOT)ALL', ''),
    (8, 'Giấy rút tiền mặt', '111', '112', '(NOT)ALL', ''),
    (9, 'Giấy nộp trả kinh phí bằng tiền mặt', '(NOT)ALL', '', '111', '3371,511'),
    (10, 'Giấy nộp trả kinh phí bằng chuyển khoản', '(NOT)ALL', '', '112', '3371,511'),
    (11, 'Giấy rút vốn đầu tư kiêm chuyển khoản', '(NOT)ALL', '', '009,3664', '(NOT)111'),
    (12, 'Giấy nộp trả vốn đầu tư bằng tiền mặt', '(NOT)ALL', '', '111', '3664'),
    (13, 'Giấy nộp trả vốn đầu tư bằng chuyển khoản', '(NOT)ALL', '', '112', '3664'),
    (14, 'Bảng kê chứng từ thanh toán', '(NOT)ALL', '', '008,009', '');

-- The same for the debit/credit voucher and the receipts (frmPhieuNN): MUC is the side (N/C) the
-- form takes its amount from; SO_CTU_CUOI the last number printed on it.
CREATE TABLE "LOAIPHIEU_NN" (
    "MA_PHIEU" integer PRIMARY KEY,
    "TEN_PHIEU" character varying(255),
    "TK_NO" character varying(500),
    "TK_CO" character varying(500),
    "MUC" character varying(10),
    "SO_CTU_CUOI" character varying(50)
);

INSERT INTO "LOAIPHIEU_NN" ("MA_PHIEU", "TEN_PHIEU", "TK_NO", "TK_CO", "MUC") VALUES
    (1, 'Phiếu kế toán', '', '', 'N'),
    (2, 'Phiếu thu', '111', '', 'N'),
    (3, 'Biên lai thu tiền', '111', '', 'N'),
    (4, 'Biên lai thu phí, lệ phí', '111', '', 'N'),
    (5, 'Phiếu chi', '', '111', 'C'),
    (6, 'Giấy rút tiền mặt', '111', '112', 'N'),
    (7, 'Giấy nộp tiền mặt vào tài khoản', '112', '111', 'C'),
    (8, 'Ủy nhiệm chi', '', '112', 'C'),
    (9, 'Giấy rút vốn đầu tư', '', '009', 'C'),
    (10, 'Giấy nộp trả vốn đầu tư', '3664', '', 'N'),
    (11, 'Bảng kê chứng từ thanh toán', '', '008,009', 'C'),
    (12, 'Giấy nộp trả tạm ứng kinh phí', '3371', '', 'N'),
    (13, 'Giấy rút dự toán ngân sách', '', '008', 'C'),
    (14, 'Giấy nộp trả kinh phí', '511', '', 'N'),
    (15, 'Giấy nộp trả kinh phí bằng tiền mặt, chuyển khoản', '3371', '', 'N'),
    (16, 'Phiếu báo có', '112', '', 'N'),
    (17, 'Báo có kho bạc (BL1)', '112', '', 'N'),
    (18, 'Báo có kho bạc (BL2)', '112', '', 'N');

-- K11 VAT lists: the tax codes the lists group by (VR* sales, VK* purchases).
INSERT INTO "DM_THUE" ("MA_THUE", "TEN_THUE", "THUE_XUAT", "VAT_DAUVAO") VALUES
    ('VR0', 'Hàng hoá, dịch vụ không chịu thuế GTGT', NULL, false),
    ('VR1', 'Thuế suất 0%', 0, false),
    ('VR2', 'Thuế suất 5%', 5, false),
    ('VR3', 'Thuế suất 10%', 10, false),
    ('VR4', 'Không phải tổng hợp trên tờ khai 01/GTGT', NULL, false),
    ('VK0', 'Hàng hoá, dịch vụ không chịu thuế GTGT', NULL, true),
    ('VK1', 'Thuế suất 0%', 0, true),
    ('VK2', 'Thuế suất 5%', 5, true),
    ('VK3', 'Thuế suất 10%', 10, true),
    ('VK7', 'Không phải tổng hợp trên tờ khai 01/GTGT', NULL, true)
    ON CONFLICT ("MA_THUE") DO NOTHING;

-- The goods/services types that K2/K3 ask of an input-VAT line and K11's purchase list groups by
-- ('01'-'04', named as the list's groups 1-4).
INSERT INTO "DM_LHHDV" ("MA_LHHDV", "TEN_LHHDV") VALUES
    ('01', 'Hàng hoá, dịch vụ dùng riêng cho SXKD chịu thuế GTGT đủ điều kiện khấu trừ thuế'),
    ('02', 'Hàng hoá, dịch vụ dùng riêng cho SXKD không chịu thuế GTGT'),
    ('03', 'Hàng hoá, dịch vụ dùng chung cho SXKD chịu thuế và không chịu thuế đủ điều kiện khấu trừ thuế'),
    ('04', 'Hàng hoá, dịch vụ dùng cho dự án đầu tư đủ điều kiện khấu trừ thuế');

-- K13 (UcLocCTKT.search) compares CTKT."NN_1N" with the numbers 1 and 2; K2 writes it as a number.
ALTER TABLE "CTKT" ALTER COLUMN "NN_1N" TYPE integer USING "NN_1N"::text::integer;
