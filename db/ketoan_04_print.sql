-- Voucher printing (P1-P14): frmPhieu, frmPhieuNN, frmPrintPreview, frmPhieuDaIn.

-- The extra details of a printed voucher, one row per voucher (MA_CTU: CTKT/CTKT_NN key) and form
-- (MA_LOAI_CTU: the form's code, 1 receipt, 2 payment, ...). Saved by the print forms' OK.
CREATE TABLE "CTKT_BX" (
    "MA_CTU" character varying(50),
    "MA_LOAI_CTU" character varying(10),
    "HO_TEN" character varying(255),
    "HO_TEN_K" character varying(255),
    "DIA_CHI" character varying(500),
    "DIA_CHI_K" character varying(500),
    "DIA_CHI_DV" character varying(500),
    "DIA_CHI_DV_K" character varying(500),
    "CHUNGTUGOC" character varying(255),
    "CHUNGTUGOC_K" character varying(255),
    "KEM_THEO" character varying(255),
    "KEM_THEO_K" character varying(255),
    "QUYEN_SO_K" character varying(50),
    "MA_DTPN" character varying(50),
    "MA_DTPN_K" character varying(50),
    "TEN_DONVI" character varying(500),
    "TEN_DONVI_K" character varying(500),
    "MASO_DV_SDNS" character varying(50),
    "MASO_DV_SDNS_K" character varying(50),
    "MA_DIABAN_HC" character varying(50),
    "MA_DIABAN_HC_K" character varying(50),
    "MA_KHOBAC" character varying(50),
    "MA_KHOBAC_K" character varying(50),
    "TEN_KHOBAC" character varying(500),
    "TEN_KHOBAC_K" character varying(500),
    "TAI_KHOBAC" character varying(500),
    "SO_TAIKHOAN" character varying(50),
    "SO_TAIKHOAN_K" character varying(50),
    "MA_CTMT" character varying(50),
    "MA_CTMT_K" character varying(50),
    "TEN_CTMT" character varying(500),
    "TEN_CTMT_K" character varying(500),
    "MA_TCNKP" character varying(50),
    "TEN_TCNKP" character varying(500),
    "SO_CMT" character varying(50),
    "SO_CMT_K" character varying(50),
    "NOICAP_CMT" character varying(255),
    "NOICAP_CMT_K" character varying(255),
    "NGAYCAP_CMT" date,
    "NGAYCAP_CMT_K" date,
    "NGAY_KY" date,
    "NGANSACH" integer,
    "MACAPNS" character varying(50),
    "MACAPNSDVN" character varying(50),
    "MACAPNSDVT" character varying(50),
    "MA_DAN" character varying(50),
    "TENDUAN" character varying(500),
    "CHUDAUTU" character varying(500),
    "KEHOACHNAM" character varying(50),
    "TAIVANBANSO" character varying(255),
    "NGAYHOPDONG" date,
    "THUOCNGUONVONDAUTU" character varying(255),
    "NGAYCANCUTAMUNG" date,
    "SOHOPDCKC" character varying(255),
    "SOHOPDGIAY" character varying(255),
    "NGAYKY_HDG" date,
    "GIATRIHDGIAY" numeric(28,6),
    "SOTIENCKCNT" numeric(28,6),
    "SO_CTGS" character varying(50),
    "HINHTHUCTT" character varying(255),
    "NOPTRAKINHPHI" character varying(255),
    "TKNOPTRA" character varying(50),
    "THEOYEUCAUCUA" character varying(500),
    "MA_NGANHANG" character varying(50),
    "TEN_NGANHANG" character varying(500),
    "STK_NGANHANG" character varying(50)
);

-- The printed-voucher log that frmPhieuDaIn lists (LOAI_PHIEU: 1 receipt ... 7 payment order).
CREATE TABLE "PHIEUIN" (
    "ID" integer PRIMARY KEY,
    "MA_CTU" character varying(50),
    "LOAI_PHIEU" integer,
    "CTKT_ID" integer,
    "NGAY_CTU" timestamp,
    "NGAY_IN" timestamp,
    "USERNAME" character varying(50),
    "FILEPATH" character varying(500),
    "MA_CTMT" character varying(50),
    "TEN_CTMT" character varying(500),
    "MA_DTPN" character varying(50)
);

-- frmPhieu's PhieuIn_Insert writes the voucher's key (CTKT_ID); the list shows and searches the voucher's code and date.
CREATE FUNCTION f_phieuin_ctkt() RETURNS trigger AS $$
BEGIN
    SELECT "MA_CTU", "NGAY_CTU" INTO NEW."MA_CTU", NEW."NGAY_CTU" FROM "CTKT" WHERE "PR_KEY" = NEW."CTKT_ID";
    RETURN NEW;
END
$$ LANGUAGE plpgsql;

CREATE TRIGGER phieuin_ctkt BEFORE INSERT ON "PHIEUIN" FOR EACH ROW WHEN (NEW."MA_CTU" IS NULL) EXECUTE PROCEDURE f_phieuin_ctkt();

-- Funding-source natures (TCNKP) that the withdrawal slips print.
CREATE TABLE "DM_TCNKP" (
    "MA_TCNKP" character varying(50) PRIMARY KEY,
    "TEN_TCNKP" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

-- The project details that the investment-capital slips fill from DM_DUAN.
ALTER TABLE "DM_DUAN" ADD COLUMN IF NOT EXISTS "DV_CHUDUAN" character varying(500);
ALTER TABLE "DM_DUAN" ADD COLUMN IF NOT EXISTS "MASO_DVSDNS" character varying(50);
ALTER TABLE "DM_DUAN" ADD COLUMN IF NOT EXISTS "MA_DIABAN" character varying(50);
ALTER TABLE "DM_DUAN" ADD COLUMN IF NOT EXISTS "TK_KBNN" character varying(50);
ALTER TABLE "DM_DUAN" ADD COLUMN IF NOT EXISTS "TEN_KBNN" character varying(500);

-- LOAIPHIEU_NN in the numbering that the print code reads (Phieu_Util.GetItemForHashTableReprt, the 008/009
-- rewrites of frmCNCT_KT_NN's print, the slots of m_htbPHIEULAYTHEO_N_C): the codes of LOAIPHIEU, then
-- 15 cash deposit, 16 commitment request, 17/18 the receipts of BL1/BL2. TK_NO/TK_CO: the line's debit and
-- credit account prefixes, "(NOT)x" excludes; MUC: the side (N/C) whose codes the form prints.
UPDATE "LOAIPHIEU_NN" SET "TEN_PHIEU" = v.ten, "TK_NO" = v.no, "TK_CO" = v.co, "MUC" = v.muc
FROM (VALUES
    (1, 'Phiếu thu', '111', '(NOT)111,(NOT)3373', 'C'),
    (2, 'Phiếu chi', '(NOT)111', '111', 'N'),
    (3, 'Giấy rút dự toán ngân sách kiêm chuyển khoản', '(NOT)111', '008', 'N'),
    (4, 'Giấy rút dự toán ngân sách kiêm lĩnh tiền mặt', '111', '008', 'N'),
    (5, 'Phiếu kế toán', '(NOT)111,(NOT)112', '(NOT)111,(NOT)112', 'N'),
    (6, 'Ủy nhiệm chi', '(NOT)112', '112', 'N'),
    (7, 'Giấy rút vốn đầu tư kiêm lĩnh tiền mặt', '111', '009', 'N'),
    (8, 'Giấy rút tiền mặt', '111', '112', 'N'),
    (9, 'Giấy nộp trả kinh phí bằng tiền mặt', '3371,461,511', '111', 'N'),
    (10, 'Giấy nộp trả kinh phí bằng chuyển khoản', '3371,461,511', '112', 'N'),
    (11, 'Giấy rút vốn đầu tư kiêm chuyển khoản', '(NOT)111', '009', 'N'),
    (12, 'Giấy nộp trả vốn đầu tư bằng tiền mặt', '3664,441', '111', 'N'),
    (13, 'Giấy nộp trả vốn đầu tư bằng chuyển khoản', '3664,441', '112', 'N'),
    (14, 'Bảng kê chứng từ thanh toán', '(NOT)111', '008,009', 'N'),
    (15, 'Giấy nộp tiền mặt vào tài khoản', '112', '111', 'C'),
    (16, 'Giấy đề nghị cam kết chi NSNN', '(NOT)111', '0081,0082', 'N'),
    (17, 'Biên lai thu tiền', '', '', 'C'),
    (18, 'Biên lai thu phí, lệ phí', '', '', 'C')
) AS v (ma, ten, no, co, muc)
WHERE "LOAIPHIEU_NN"."MA_PHIEU" = v.ma;

-- The voucher-line columns that the payment list (GetDaTaSourceBangke of frmPhieu/frmPhieuNN) selects.
ALTER TABLE "CTKT_NN" ADD COLUMN IF NOT EXISTS "NVTT_KBAC" character varying(50),
    ADD COLUMN IF NOT EXISTS "SO_BKKB" character varying(50), ADD COLUMN IF NOT EXISTS "NGAY_BKKB" timestamp,
    ADD COLUMN IF NOT EXISTS "CHUA_DUYET" boolean, ADD COLUMN IF NOT EXISTS "TKNO_TTKB" character varying(50),
    ADD COLUMN IF NOT EXISTS "TKCO_TTKB" character varying(50), ADD COLUMN IF NOT EXISTS "CO_TKNB" boolean,
    ADD COLUMN IF NOT EXISTS "VAYNO" boolean, ADD COLUMN IF NOT EXISTS "LAI_XUAT" numeric(18,4),
    ADD COLUMN IF NOT EXISTS "THOI_HAN" character varying(50), ADD COLUMN IF NOT EXISTS "HAN_TRA" timestamp,
    ADD COLUMN IF NOT EXISTS "PAYMENT_ID" character varying(50), ADD COLUMN IF NOT EXISTS "PAYM_DATE" timestamp,
    ADD COLUMN IF NOT EXISTS "PAYM_NUMB" character varying(50);
ALTER TABLE "CTKT_CT" ADD COLUMN IF NOT EXISTS "NVTT_KBAC" character varying(50),
    ADD COLUMN IF NOT EXISTS "SO_BKKB" character varying(50), ADD COLUMN IF NOT EXISTS "NGAY_BKKB" timestamp,
    ADD COLUMN IF NOT EXISTS "CHUA_DUYET" boolean, ADD COLUMN IF NOT EXISTS "TKNO_TTKB" character varying(50),
    ADD COLUMN IF NOT EXISTS "TKCO_TTKB" character varying(50), ADD COLUMN IF NOT EXISTS "CO_TKNB" boolean,
    ADD COLUMN IF NOT EXISTS "VAYNO" boolean, ADD COLUMN IF NOT EXISTS "LAI_XUAT" numeric(18,4),
    ADD COLUMN IF NOT EXISTS "THOI_HAN" character varying(50), ADD COLUMN IF NOT EXISTS "HAN_TRA" timestamp,
    ADD COLUMN IF NOT EXISTS "PAYMENT_ID" character varying(50), ADD COLUMN IF NOT EXISTS "PAYM_DATE" timestamp,
    ADD COLUMN IF NOT EXISTS "PAYM_NUMB" character varying(50), ADD COLUMN IF NOT EXISTS "PARENT_KEY" integer,
    ADD COLUMN IF NOT EXISTS "SO_LUONG" numeric(18,4), ADD COLUMN IF NOT EXISTS "DGIA_HANG" numeric(18,4),
    ADD COLUMN IF NOT EXISTS "MA_NTN" character varying(50), ADD COLUMN IF NOT EXISTS "MA_HTCV" character varying(50),
    ADD COLUMN IF NOT EXISTS "MA_KCHI" character varying(50), ADD COLUMN IF NOT EXISTS "MA_HMGN" character varying(50),
    ADD COLUMN IF NOT EXISTS "MA_HMDA" character varying(50);

-- The payment list's SQL names "MA_NVU" unqualified over CTKT_CT/CTKT_NN JOIN CTKT: the line's business type.
-- Nothing writes a header MA_NVU (K1/K2 keep it on the lines and in SLGOC), and one on CTKT makes that SQL
-- ambiguous.
ALTER TABLE "CTKT" DROP COLUMN IF EXISTS "MA_NVU";

-- K1's payment list (LOAIPHIEU 14): the voucher's own account can't be 008/009 (K1 offers only accounts not
-- starting with 0 there), so the list is offered for cash and bank payments of expenses (contra 661x), as
-- frmPhieuNN's own rule for the list does (debit 661 with credit 111/112).
UPDATE "LOAIPHIEU" SET "TK_CO" = '008,009,111,112', "TKDU_NO" = '661' WHERE "MA_PHIEU" = 14;
