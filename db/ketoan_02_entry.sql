-- Voucher entry (002_KETOAN K1-K5, K8): the vouchers (CTKT with CTKT_CT or CTKT_NN lines, the receipts
-- CTBL with CTBL_NN lines), their VAT lines (CTU_GTGT), the budget estimates (CTU_DT01 / CTU_DT02), the
-- rights per voucher type (POSONFORM_CTU), and update_dm_ctukt_byslgoc. SLGOC, DM_SOCTU, DONVI_LAST_CTU,
-- KSKT, DM_TK, DM_CTUKT and the DM_* catalogues come from ketoan_01_util.sql.

-- The voucher header: K1 (one account in MA_TK, lines in CTKT_CT) and K2 (lines in CTKT_NN).
CREATE TABLE "CTKT" (
    "PR_KEY" integer PRIMARY KEY,
    "MA_DONVI" character varying(50),
    "MA_CTU" character varying(50),
    "SO_CTU" character varying(50),
    "NGAY_CTU" timestamp,
    "NGAY_HT" timestamp,
    "SO_CTGS" character varying(50),
    "NGAY_CTGS" timestamp,
    "MA_TK" character varying(50),
    "NO_CO" character varying(10),
    "SO_TIEN" numeric(18,2),
    "MA_NTE" character varying(50),
    "TYGIA_HT" numeric(18,4),
    "TYGIA_TTE" numeric(18,4),
    "DIEN_GIAI" character varying(1000),
    "GHI_CHU" character varying(500),
    "MA_DTPN" character varying(50),
    "HO_TEN" character varying(500),
    "DIA_CHI" character varying(500),
    "MA_NVU" character varying(50),
    "MA_NVON" character varying(50),
    "MA_KMCP" character varying(50),
    "MA_CHUONG" character varying(50),
    "MA_LOAIKHOAN" character varying(50),
    "MA_DUAN" character varying(50),
    "MA_DTTH" character varying(50),
    "MA_CPXD" character varying(50),
    "MA_HMCT" character varying(50),
    "MA_HDKT" character varying(50),
    "MA_LQ1" character varying(50),
    "MA_LQ2" character varying(50),
    "MA_LQ3" character varying(50),
    "MA_LQ4" character varying(50),
    "MA_LQ5" character varying(50),
    "GHIDONGTHOI" boolean DEFAULT false,
    "NN_1N" integer,
    "DA_DUYET" boolean DEFAULT false,
    "USER_NAME" character varying(50)
);

-- K1's lines: the contra account (MA_TK) and its related catalogue codes.
CREATE TABLE "CTKT_CT" (
    "PR_KEY" integer PRIMARY KEY,
    "FR_KEY" integer REFERENCES "CTKT" ("PR_KEY") ON DELETE CASCADE,
    "MA_NVU" character varying(50),
    "DIEN_GIAI" character varying(1000),
    "MA_TK" character varying(50),
    "TKNB_NO" character varying(50),
    "TKNB_CO" character varying(50),
    "SO_TIEN" numeric(18,2),
    "LUONG_NTE" numeric(18,4),
    "TERMS" character varying(1000),
    "MA_DTPN" character varying(50),
    "MA_DUAN" character varying(50),
    "MA_CPXD" character varying(50),
    "MA_KMCP" character varying(50),
    "MA_DTTH" character varying(50),
    "MA_NVON" character varying(50),
    "MA_HMCT" character varying(50),
    "MA_HDKT" character varying(50),
    "MA_CHUONG" character varying(50),
    "MA_LOAIKHOAN" character varying(50),
    "MA_LQ1" character varying(50),
    "MA_LQ2" character varying(50),
    "MA_LQ3" character varying(50),
    "MA_LQ4" character varying(50),
    "MA_LQ5" character varying(50),
    "SO_HDON" character varying(50),
    "NGAY_HDON" timestamp
);

-- K2's lines: a debit and a credit account each with its codes.
CREATE TABLE "CTKT_NN" (
    "PR_KEY" integer PRIMARY KEY,
    "FR_KEY" integer REFERENCES "CTKT" ("PR_KEY") ON DELETE CASCADE,
    "SO_TTDK" integer,
    "MA_NVU" character varying(50),
    "DIEN_GIAI" character varying(1000),
    "NO_CO" character varying(10),
    "SO_TIEN" numeric(18,2),
    "LUONG_NTE" numeric(18,4),
    "SO_LUONG" numeric(18,4),
    "DGIA_HANG" numeric(18,4),
    "MA_NTE" character varying(50),
    "TYGIA_TTE" numeric(18,4),
    "TYGIA_HT" numeric(18,4),
    "CTU_AUTO" boolean DEFAULT false,
    "ISDKGIAVON" boolean DEFAULT false,
    "PARENT_KEY" integer,
    "TK_NO" character varying(50),
    "TK_CO" character varying(50),
    "TKNB_NO" character varying(50),
    "TKNB_CO" character varying(50),
    "DTPN_NO" character varying(50), "DTPN_CO" character varying(50),
    "KMCP_NO" character varying(50), "KMCP_CO" character varying(50),
    "DTTH_NO" character varying(50), "DTTH_CO" character varying(50),
    "NVON_NO" character varying(50), "NVON_CO" character varying(50),
    "CHUONG_NO" character varying(50), "CHUONG_CO" character varying(50),
    "LOAIKHOAN_NO" character varying(50), "LOAIKHOAN_CO" character varying(50),
    "DUAN_NO" character varying(50), "DUAN_CO" character varying(50),
    "HMDA_NO" character varying(50), "HMDA_CO" character varying(50),
    "HMGN_NO" character varying(50), "HMGN_CO" character varying(50),
    "HMCT_NO" character varying(50), "HMCT_CO" character varying(50),
    "CPXD_NO" character varying(50), "CPXD_CO" character varying(50),
    "HDKT_NO" character varying(50), "HDKT_CO" character varying(50),
    "CTMT_NO" character varying(50), "CTMT_CO" character varying(50),
    "PBAN_NO" character varying(50), "PBAN_CO" character varying(50),
    "NTN_NO" character varying(50), "NTN_CO" character varying(50),
    "KCHI_NO" character varying(50), "KCHI_CO" character varying(50),
    "HTCV_NO" character varying(50), "HTCV_CO" character varying(50),
    "LQ1_NO" character varying(50), "LQ1_CO" character varying(50),
    "LQ2_NO" character varying(50), "LQ2_CO" character varying(50),
    "LQ3_NO" character varying(50), "LQ3_CO" character varying(50),
    "LQ4_NO" character varying(50), "LQ4_CO" character varying(50),
    "LQ5_NO" character varying(50), "LQ5_CO" character varying(50),
    "SO_HDON" character varying(50),
    "NGAY_HDON" timestamp,
    "GHIDONGTHOI" boolean DEFAULT false
);

-- K3's receipts: the same shape as CTKT / CTKT_NN.
CREATE TABLE "CTBL" (LIKE "CTKT" INCLUDING DEFAULTS INCLUDING CONSTRAINTS);
ALTER TABLE "CTBL" ADD PRIMARY KEY ("PR_KEY");
CREATE TABLE "CTBL_NN" (LIKE "CTKT_NN" INCLUDING DEFAULTS INCLUDING CONSTRAINTS);
ALTER TABLE "CTBL_NN" ADD PRIMARY KEY ("PR_KEY");

-- The VAT lines of a voucher (FR_KEY: CTKT or CTBL).
CREATE TABLE "CTU_GTGT" (
    "PR_KEY" integer PRIMARY KEY,
    "FR_KEY" integer,
    "SOHD_KH" character varying(50),
    "NGAYHD_KH" timestamp,
    "MA_MAUHDON" character varying(50),
    "SERIE_VAT" character varying(50),
    "MA_DTPN" character varying(50),
    "TEN_DTPN" character varying(500),
    "DIA_CHI" character varying(500),
    "MASO_VAT" character varying(50),
    "MA_THUE" character varying(50),
    "TEN_HHDV" character varying(500),
    "DVT" character varying(50),
    "THUE_XUAT" integer,
    "DON_GIA" numeric(18,4),
    "SO_LUONG" numeric(18,4),
    "TIEN_HANG" numeric(18,2),
    "TIEN_THUE" numeric(18,2),
    "DSOCHUAVAT" numeric(18,2),
    "MA_LHHDV" character varying(50)
);

-- K4: the budget estimate (CTU_DT01) and its lines by month (CTU_DT02).
CREATE TABLE "CTU_DT01" (
    "PR_KEY" integer PRIMARY KEY,
    "MA_DONVI" character varying(50),
    "MA_LOAIDT" character varying(50),
    "SO_CTU" character varying(50),
    "NGAY_CTU" timestamp,
    "SO_CTGS" character varying(50),
    "NGAY_CTGS" timestamp,
    "DIEN_GIAI" character varying(1000),
    "MA_CHUONG" character varying(50),
    "MA_LOAIKHOAN" character varying(50),
    "MA_PBAN" character varying(50),
    "SO_TIEN" numeric(18,2),
    "DA_DUYET" boolean DEFAULT false,
    "USER_NAME" character varying(50)
);

CREATE TABLE "CTU_DT02" (
    "PR_KEY" integer PRIMARY KEY,
    "FR_KEY" integer REFERENCES "CTU_DT01" ("PR_KEY") ON DELETE CASCADE,
    "MA_TK" character varying(50),
    "MA_NVU" character varying(50),
    "MA_NVON" character varying(50),
    "MA_CHUONG" character varying(50),
    "MA_LOAIKHOAN" character varying(50),
    "MA_PBAN" character varying(50),
    "MA_NTN" character varying(50),
    "MA_KMCP" character varying(50),
    "MA_DUAN" character varying(50),
    "MA_CTMT" character varying(50),
    "MA_DTPN" character varying(50),
    "MA_LQ2" character varying(50),
    "MA_DTTH" character varying(50),
    "MA_HMCT" character varying(50),
    "THANG_01" numeric(18,2), "THANG_02" numeric(18,2), "THANG_03" numeric(18,2),
    "THANG_04" numeric(18,2), "THANG_05" numeric(18,2), "THANG_06" numeric(18,2),
    "THANG_07" numeric(18,2), "THANG_08" numeric(18,2), "THANG_09" numeric(18,2),
    "THANG_10" numeric(18,2), "THANG_11" numeric(18,2), "THANG_12" numeric(18,2),
    "SO_TIEN" numeric(18,2)
);

CREATE TABLE "DM_LOAIDT" (
    "MA_LOAIDT" character varying(50) PRIMARY KEY,
    "TEN_LOAIDT" character varying(500),
    "NAME" character varying(500)
);

CREATE TABLE "DM_MAUHDON" (
    "MA_MAUHDON" character varying(50) PRIMARY KEY,
    "TEN_MAUHDON" character varying(500),
    "NAME" character varying(500)
);

-- Rights of a permission group on the forms of a voucher type (LOAI_CTU_CHA): 1 allowed, 0 disabled,
-- -1 hidden.
CREATE TABLE "POSONFORM_CTU" (
    "POSGROUP_ID" integer,
    "FORMNAME" character varying(100),
    "LOAI_CTU_CHA" character varying(50),
    "POS_VIEW" integer DEFAULT 1,
    "POS_ADD" integer DEFAULT 1,
    "POS_EDIT" integer DEFAULT 1,
    "POS_DEL" integer DEFAULT 1,
    "POS_P1" integer DEFAULT 1,
    "POS_P2" integer DEFAULT 1,
    "POS_P3" integer DEFAULT 1,
    "POS_P4" integer DEFAULT 1,
    "POS_P5" integer DEFAULT 1
);

ALTER TABLE "SLGOC" ADD COLUMN IF NOT EXISTS "TERMS" character varying(1000);
ALTER TABLE "SLGOC" ADD COLUMN IF NOT EXISTS "SO_TTDK" integer;
ALTER TABLE "DM_TK" ADD COLUMN IF NOT EXISTS "DM_PHONGBAN" boolean DEFAULT false;
ALTER TABLE "DM_NVU" ADD COLUMN IF NOT EXISTS "MA_CTU" character varying(50);

-- After a voucher of type $1 is deleted: its last number (DM_CTUKT.LAST_CTU, and DONVI_LAST_CTU per unit)
-- becomes the highest number still posted in SLGOC for that type, or NULL when none is left.
CREATE FUNCTION update_dm_ctukt_byslgoc(character varying) RETURNS boolean AS $$
BEGIN
    UPDATE "DM_CTUKT" SET "LAST_CTU" =
        (SELECT MAX("SO_CTU") FROM "SLGOC" WHERE "MA_CTU" = $1)
        WHERE "MA_CTU" = $1;
    UPDATE "DONVI_LAST_CTU" SET "LAST_CTU" =
        (SELECT MAX("SO_CTU") FROM "SLGOC" WHERE "MA_CTU" = $1 AND "SLGOC"."MA_DONVI" = "DONVI_LAST_CTU"."MA_DONVI")
        WHERE "MA_CTU" = $1;
    RETURN true;
END
$$ LANGUAGE plpgsql;

-- A deleted voucher takes its SLGOC postings with it (K1 deletes only the CTKT row; its CTKT_CT lines go
-- by the foreign key).
CREATE FUNCTION f_ctkt_delete_slgoc() RETURNS trigger AS $$
BEGIN
    DELETE FROM "SLGOC" WHERE "CTKT_ID" = OLD."PR_KEY" AND "MA_CTU" IS NOT DISTINCT FROM OLD."MA_CTU"
        AND "SO_CTU" IS NOT DISTINCT FROM OLD."SO_CTU";
    RETURN OLD;
END
$$ LANGUAGE plpgsql;

CREATE TRIGGER ctkt_delete_slgoc AFTER DELETE ON "CTKT" FOR EACH ROW EXECUTE PROCEDURE f_ctkt_delete_slgoc();

-- Seed for a try: the voucher types, the accounts, a currency, the estimate types.
INSERT INTO "DM_CTUKT" ("MA_CTU", "TEN_CTU", "NAME", "NO_CO", "TK_LQUAN", "TK_TRUNG", "GHICHU", "NGOAI_TE", "NN_1N", "ENABLED") VALUES
    ('PT', 'Phiếu thu', 'Receipt', 'N', '111', '', 'KTCB', false, '1', true),
    ('PC', 'Phiếu chi', 'Payment', 'C', '111', '', 'KTCB', false, '1', true),
    ('NH1', 'Báo có ngân hàng', 'Bank credit', 'N', '112', '', 'KTCB', false, '1', true),
    ('NH2', 'Báo nợ ngân hàng', 'Bank debit', 'C', '112', '', 'KTCB', false, '1', true),
    ('KHAC', 'Chứng từ khác', 'Other voucher', 'N', '', '', 'KTCB', false, '1', true),
    ('BL1', 'Biên lai thu tiền', 'Receipt', 'N', '111', '', 'KTCB', false, '1', true),
    ('BL2', 'Biên lai thu phí, lệ phí', 'Fee receipt', 'N', '111', '', 'KTCB', false, '1', true);

INSERT INTO "DM_TK" ("MA_TK", "TEN_TK", "NAME", "PARENT", "LOAI_TK", "DANG_SODU", "SPLITS", "CAP_TK") VALUES
    ('111', 'Tiền mặt', 'Cash', '', '1', 'N', false, 1),
    ('112', 'Tiền gửi ngân hàng, kho bạc', 'Bank deposits', '', '1', 'N', false, 1),
    ('1331', 'Thuế GTGT được khấu trừ', 'Deductible VAT', '', '1', 'N', false, 1),
    ('3331', 'Thuế GTGT phải nộp', 'VAT payable', '', '3', 'C', false, 1),
    ('5111', 'Doanh thu bán hàng hóa', 'Sales of goods', '', '5', 'C', false, 1),
    ('6422', 'Chi phí quản lý doanh nghiệp', 'Administrative expenses', '', '6', 'N', false, 1),
    ('008', 'Dự toán chi hoạt động', 'Operating budget estimate', '', '0', 'N', true, 1),
    ('0081', 'Dự toán chi thường xuyên', 'Recurrent expenditure estimate', '008', '0', 'N', false, 2),
    ('0082', 'Dự toán chi không thường xuyên', 'Non-recurrent expenditure estimate', '008', '0', 'N', false, 2),
    ('009', 'Dự toán chi đầu tư XDCB', 'Capital investment estimate', '', '0', 'N', false, 1);

-- The accounts the voucher forms (P2-P10) take; 6612 asks for a budget item (DM_KMCP).
INSERT INTO "DM_TK" ("MA_TK", "TEN_TK", "NAME", "PARENT", "LOAI_TK", "DANG_SODU", "SPLITS", "CAP_TK", "DM_KMCP") VALUES
    ('2411', 'Mua sắm TSCĐ', 'Purchase of fixed assets', '', '2', 'N', false, 1, false),
    ('3311', 'Phải trả người cung cấp', 'Payables to suppliers', '', '3', 'C', false, 1, false),
    ('3371', 'Tạm thu kinh phí hoạt động bằng tiền', 'Operating funds received in cash', '', '3', 'C', false, 1, false),
    ('3373', 'Tạm thu phí, lệ phí', 'Fees and charges received', '', '3', 'C', false, 1, false),
    ('3664', 'Kinh phí đầu tư XDCB nhận trước', 'Capital investment funds received', '', '3', 'C', false, 1, false),
    ('6612', 'Chi hoạt động năm nay', 'Operating expenditure, current year', '', '6', 'N', false, 1, true);

-- Budget items (P10's payment list subtotals each under its parent), the treasury (P6) and the
-- transaction codes that R14 writes (KB1, also every line's default; KB5, R14's default view).
INSERT INTO "DM_KMCP" ("MA_KMCP", "TEN_KMCP", "PARENT", "SPLITS") VALUES
    ('6000', 'Tiền lương', NULL, true),
    ('6001', 'Lương ngạch bậc', '6000', false),
    ('6050', 'Tiền công', NULL, true),
    ('6051', 'Tiền công hợp đồng', '6050', false);

INSERT INTO "DM_DTPN" ("MA_DTPN", "TEN_DTPN", "PARENT", "TEN_KHOBAC", "SO_TAIKHOAN") VALUES
    ('KB01', 'KBNN Quận 1', 'NHKB', 'KBNN Quận 1', '9523.1.1234567');

INSERT INTO "DM_NVU" ("MA_NVU", "TEN_NVU") VALUES
    ('KB1', 'Đã ghi thu ghi chi'),
    ('KB5', 'Chưa ghi thu ghi chi');

INSERT INTO "DM_TTE" ("MA_NTE", "TEN_NTE", "TYGIA_HT", "NAME") VALUES ('USD', 'Đô la Mỹ', 25000, 'US dollar');

INSERT INTO "DM_LOAIDT" ("MA_LOAIDT", "TEN_LOAIDT", "NAME") VALUES
    ('1', 'Dự toán giao đầu năm', 'Initial estimate'),
    ('2', 'Dự toán bổ sung', 'Additional estimate'),
    ('3', 'Dự toán điều chỉnh', 'Adjusted estimate');

INSERT INTO "BIEN_HT" ("TEN_BIEN", "GIA_TRI", "DIEN_GIAI") VALUES
    ('KIEU_NHAP_CTU', '1', 'Kiểu nhập chứng từ (NN_1N của DM_CTUKT)'),
    ('DEFAULT_USER_NGAYHT', 'True', 'Nhập ngày hạch toán')
    ON CONFLICT ("TEN_BIEN") DO NOTHING;
