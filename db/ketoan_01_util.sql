-- The accounting database: the base tables every part uses (001_IFS2008Util and the start).
-- Other parts add their tables in ketoan_02..06 and columns by ALTER TABLE ... ADD COLUMN IF NOT EXISTS.

CREATE TABLE "BIEN_HT" (
    "TEN_BIEN" character varying(100) PRIMARY KEY,
    "GIA_TRI" character varying(500),
    "DIEN_GIAI" character varying(500)
);

CREATE TABLE "LIST_ID" (
    "TABLES" character varying(100),
    "FIELD_NAME" character varying(100),
    "LASTID" integer
);

CREATE TABLE "DM_TK" (
    "MA_TK" character varying(50) PRIMARY KEY,
    "TEN_TK" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "LOAI_TK" character varying(10),
    "DANG_SODU" character varying(10),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "CAP_TK" integer,
    "DM_DTPN" boolean DEFAULT false,
    "KC_DTPN" boolean DEFAULT false,
    "DM_KMCP" boolean DEFAULT false,
    "KC_KMCP" boolean DEFAULT false,
    "DM_DTTH" boolean DEFAULT false,
    "KC_DTTH" boolean DEFAULT false,
    "DM_LOAIKHOAN" boolean DEFAULT false,
    "KC_LOAIKHOAN" boolean DEFAULT false,
    "DM_NVON" boolean DEFAULT false,
    "KC_NVON" boolean DEFAULT false,
    "DM_HMDA" boolean DEFAULT false,
    "KC_HMDA" boolean DEFAULT false,
    "DM_HMGN" boolean DEFAULT false,
    "KC_HMGN" boolean DEFAULT false,
    "DM_HMCT" boolean DEFAULT false,
    "KC_HMCT" boolean DEFAULT false,
    "DM_CPXD" boolean DEFAULT false,
    "KC_CPXD" boolean DEFAULT false,
    "DM_CHUONG" boolean DEFAULT false,
    "KC_CHUONG" boolean DEFAULT false,
    "DM_DUAN" boolean DEFAULT false,
    "KC_DUAN" boolean DEFAULT false,
    "DM_HDKT" boolean DEFAULT false,
    "KC_HDKT" boolean DEFAULT false,
    "DM_LQ1" boolean DEFAULT false,
    "KC_LQ1" boolean DEFAULT false,
    "DM_LQ2" boolean DEFAULT false,
    "KC_LQ2" boolean DEFAULT false,
    "DM_LQ3" boolean DEFAULT false,
    "KC_LQ3" boolean DEFAULT false,
    "DM_LQ4" boolean DEFAULT false,
    "KC_LQ4" boolean DEFAULT false,
    "DM_LQ5" boolean DEFAULT false,
    "KC_LQ5" boolean DEFAULT false,
    "DM_NVU" boolean DEFAULT false,
    "KC_NVU" boolean DEFAULT false,
    "DM_NTN" boolean DEFAULT false,
    "KC_NTN" boolean DEFAULT false,
    "DM_NTE" boolean DEFAULT false,
    "KC_NTE" boolean DEFAULT false,
    "DM_PBAN" boolean DEFAULT false,
    "KC_PBAN" boolean DEFAULT false,
    "DM_CTMT" boolean DEFAULT false,
    "KC_CTMT" boolean DEFAULT false,
    "DM_KCHI" boolean DEFAULT false,
    "KC_KCHI" boolean DEFAULT false
);

CREATE TABLE "DM_CTUKT" (
    "MA_CTU" character varying(50),
    "TEN_CTU" character varying(500),
    "NAME" character varying(500),
    "LAST_CTU" character varying(50),
    "NO_CO" character varying(10),
    "TK_LQUAN" character varying(50),
    "TK_TRUNG" character varying(500),
    "GHICHU" character varying(500),
    "READONLY" boolean DEFAULT false,
    "NGOAI_TE" boolean DEFAULT false,
    "NN_1N" character varying(10),
    "ENABLED" boolean DEFAULT true
);

CREATE TABLE "DM_SOCTU" (
    "MA_CTU" character varying(50),
    "LAST_CTU" character varying(50),
    "NAM" integer,
    "MA_DONVI" character varying(50)
);

CREATE TABLE "DONVI_LAST_CTU" (
    "MA_DONVI" character varying(50),
    "MA_CTU" character varying(50),
    "LAST_CTU" character varying(50)
);

CREATE TABLE "KSKT" (
    "NAM" integer,
    "MA_CTU" character varying(50),
    "TEN_CTU" character varying(500),
    "KS" boolean DEFAULT false,
    "THANG_01" boolean,
    "THANG_02" boolean,
    "THANG_03" boolean,
    "THANG_04" boolean,
    "THANG_05" boolean,
    "THANG_06" boolean,
    "THANG_07" boolean,
    "THANG_08" boolean,
    "THANG_09" boolean,
    "THANG_10" boolean,
    "THANG_11" boolean,
    "THANG_12" boolean
);

CREATE TABLE "DM_DTPN" (
    "MA_DTPN" character varying(50) PRIMARY KEY,
    "TEN_DTPN" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "DIA_CHI" character varying(500),
    "DIEN_THOAI" character varying(50),
    "MASO_VAT" character varying(50),
    "SO_TAIKHOAN" character varying(50),
    "MA_KHOBAC" character varying(50),
    "TEN_KHOBAC" character varying(500),
    "MASO_DV_SDNS" character varying(50),
    "MA_DIABAN_HC" character varying(50),
    "SO_CMT" character varying(50),
    "NGAYCAP_CMT" timestamp,
    "NOICAP_CMT" character varying(50),
    "MATK_LQ" character varying(50),
    "MA_PBAN" character varying(50),
    "TEN_DONVI" character varying(500)
);

CREATE TABLE "DM_KMCP" (
    "MA_KMCP" character varying(50) PRIMARY KEY,
    "TEN_KMCP" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "MA_NTN" character varying(50)
);

CREATE TABLE "DM_DTTH" (
    "MA_DTTH" character varying(50) PRIMARY KEY,
    "TEN_DTTH" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "MATK_LQ" character varying(50)
);

CREATE TABLE "DM_CHUONG" (
    "MA_CHUONG" character varying(50) PRIMARY KEY,
    "TEN_CHUONG" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "CAP_NGANSACH" character varying(50)
);

CREATE TABLE "DM_LOAIKHOAN" (
    "MA_LOAIKHOAN" character varying(50) PRIMARY KEY,
    "TEN_LOAIKHOAN" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "MA_LOAI" character varying(50),
    "MA_LOAIKHOAN1" character varying(50),
    "MA_LOAIKHOAN2" character varying(50),
    "LOAI_CHAMKHOAN" character varying(50)
);

CREATE TABLE "DM_NVON" (
    "MA_NVON" character varying(50) PRIMARY KEY,
    "TEN_NVON" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "LOAI_QT" character varying(50)
);

CREATE TABLE "DM_CPXD" (
    "MA_CPXD" character varying(50) PRIMARY KEY,
    "TEN_CPXD" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_DUAN" (
    "MA_DUAN" character varying(50) PRIMARY KEY,
    "TEN_DUAN" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_HMDA" (
    "MA_HMDA" character varying(50) PRIMARY KEY,
    "TEN_HMDA" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_HMGN" (
    "MA_HMGN" character varying(50) PRIMARY KEY,
    "TEN_HMGN" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_HMCT" (
    "MA_HMCT" character varying(50) PRIMARY KEY,
    "TEN_HMCT" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_KCHI" (
    "MA_KCHI" character varying(50) PRIMARY KEY,
    "TEN_KCHI" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_CTMT" (
    "MA_CTMT" character varying(50) PRIMARY KEY,
    "TEN_CTMT" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_HDKT" (
    "MA_HDKT" character varying(50) PRIMARY KEY,
    "TEN_HDKT" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_NTN" (
    "MA_NTN" character varying(50) PRIMARY KEY,
    "TEN_NTN" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_HTCV" (
    "MA_HTCV" character varying(50) PRIMARY KEY,
    "TEN_HTCV" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_LHHDV" (
    "MA_LHHDV" character varying(50) PRIMARY KEY,
    "TEN_LHHDV" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_PBAN" (
    "MA_PBAN" character varying(50) PRIMARY KEY,
    "TEN_PBAN" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_KHO" (
    "MA_KHO" character varying(50) PRIMARY KEY,
    "TEN_KHO" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_LQ1" (
    "MA_LQ1" character varying(50) PRIMARY KEY,
    "TEN_LQ1" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_LQ3" (
    "MA_LQ3" character varying(50) PRIMARY KEY,
    "TEN_LQ3" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_LQ4" (
    "MA_LQ4" character varying(50) PRIMARY KEY,
    "TEN_LQ4" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_LQ5" (
    "MA_LQ5" character varying(50) PRIMARY KEY,
    "TEN_LQ5" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false
);

CREATE TABLE "DM_LQ2" (
    "MA_LQ2" character varying(50) PRIMARY KEY,
    "TEN_LQ2" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "MATK_LQ" character varying(50)
);

CREATE TABLE "DM_NVU" (
    "MA_NVU" character varying(50) PRIMARY KEY,
    "TEN_NVU" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "TK_NO" character varying(50),
    "TK_CO" character varying(50),
    "TKNB_NO" character varying(50),
    "TKNB_CO" character varying(50),
    "DTPN_NO" character varying(50),
    "DTPN_CO" character varying(50),
    "KMCP_NO" character varying(50),
    "KMCP_CO" character varying(50),
    "DTTH_NO" character varying(50),
    "DTTH_CO" character varying(50),
    "NVON_NO" character varying(50),
    "NVON_CO" character varying(50),
    "KCHI_NO" character varying(50),
    "KCHI_CO" character varying(50),
    "HDKT_NO" character varying(50),
    "HDKT_CO" character varying(50),
    "NTN_NO" character varying(50),
    "NTN_CO" character varying(50),
    "ENABLED" boolean DEFAULT true
);

CREATE TABLE "DM_TTE" (
    "MA_NTE" character varying(50) PRIMARY KEY,
    "TEN_NTE" character varying(500),
    "TYGIA_HT" numeric(18,4),
    "NAME" character varying(500)
);

CREATE TABLE "DM_DVT" (
    "MA_DVT" character varying(50) PRIMARY KEY,
    "TEN_DVT" character varying(500)
);

CREATE TABLE "DM_THUE" (
    "MA_THUE" character varying(50) PRIMARY KEY,
    "TEN_THUE" character varying(500),
    "THUE_XUAT" integer,
    "VAT_TTIEP" boolean DEFAULT false,
    "VAT_DAUVAO" boolean DEFAULT false,
    "DSO_VAT" character varying(50),
    "LOAIGIAVAT" character varying(50),
    "CONGTHUC" character varying(500),
    "CONG_TNK" boolean DEFAULT false,
    "CONG_TTTDB" boolean DEFAULT false,
    "COSOTINH" character varying(50),
    "MA_LHHDV" character varying(50),
    "READONLY" boolean DEFAULT false,
    "NAME" character varying(500)
);

CREATE TABLE "DM_PTNX" (
    "MA_PTNX" character varying(50) PRIMARY KEY,
    "TEN_PTNX" character varying(500),
    "MA_NPTNX" character varying(50),
    "MA_KHO" character varying(50),
    "ID" integer,
    "NHAP_XUAT" character varying(50),
    "DINHKHOAN" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "NAME" character varying(500),
    "TK_NO1" character varying(50),
    "TK_NO2" character varying(50),
    "TK_NO3" character varying(50),
    "TK_NO4" character varying(50),
    "TK_NO5" character varying(50),
    "TK_NO6" character varying(50),
    "TK_CO1" character varying(50),
    "TK_CO2" character varying(50),
    "TK_CO3" character varying(50),
    "TK_CO4" character varying(50),
    "TK_CO5" character varying(50),
    "TK_CO6" character varying(50),
    "CONGTHUC1" character varying(500),
    "CONGTHUC2" character varying(500),
    "CONGTHUC3" character varying(500),
    "CONGTHUC4" character varying(500),
    "CONGTHUC5" character varying(500),
    "CONGTHUC6" character varying(500)
);

CREATE TABLE "DM_CTGS" (
    "SO_CTGS" character varying(50),
    "NGAY_CTGS" timestamp,
    "TEN_CTGS" character varying(500),
    "NAME" character varying(500)
);

CREATE TABLE "DM_HHOA" (
    "MA_VTU" character varying(50) PRIMARY KEY,
    "TEN_VTU" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "MA_DVT" character varying(50),
    "TONTHEOLO" boolean DEFAULT false,
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "TKGIAVON" character varying(50),
    "TKDTHU" character varying(50),
    "TKCKHAU" character varying(50),
    "TKGGIA" character varying(50),
    "TKHBBTL" character varying(50),
    "DVT1" character varying(50),
    "DVT2" character varying(50),
    "DVT3" character varying(50),
    "DVT4" character varying(50),
    "DVT5" character varying(50),
    "DVT6" character varying(50),
    "DVT7" character varying(50),
    "DVT8" character varying(50),
    "DVT9" character varying(50),
    "DVT10" character varying(50),
    "QUYDOI1" numeric(18,4),
    "QUYDOI2" numeric(18,4),
    "QUYDOI3" numeric(18,4),
    "QUYDOI4" numeric(18,4),
    "QUYDOI5" numeric(18,4),
    "QUYDOI6" numeric(18,4),
    "QUYDOI7" numeric(18,4),
    "QUYDOI8" numeric(18,4),
    "QUYDOI9" numeric(18,4),
    "QUYDOI10" numeric(18,4)
);

CREATE TABLE "DM_CCDC" (
    "MA_VTU" character varying(50) PRIMARY KEY,
    "TEN_VTU" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "MA_DVT" character varying(50),
    "TONTHEOLO" boolean DEFAULT false,
    "SPLITS" boolean DEFAULT false,
    "READONLY" boolean DEFAULT false,
    "TKGIAVON" character varying(50),
    "TKDTHU" character varying(50),
    "TKCKHAU" character varying(50),
    "TKGGIA" character varying(50),
    "TKHBBTL" character varying(50),
    "DVT1" character varying(50),
    "DVT2" character varying(50),
    "DVT3" character varying(50),
    "DVT4" character varying(50),
    "DVT5" character varying(50),
    "DVT6" character varying(50),
    "DVT7" character varying(50),
    "DVT8" character varying(50),
    "DVT9" character varying(50),
    "DVT10" character varying(50),
    "QUYDOI1" numeric(18,4),
    "QUYDOI2" numeric(18,4),
    "QUYDOI3" numeric(18,4),
    "QUYDOI4" numeric(18,4),
    "QUYDOI5" numeric(18,4),
    "QUYDOI6" numeric(18,4),
    "QUYDOI7" numeric(18,4),
    "QUYDOI8" numeric(18,4),
    "QUYDOI9" numeric(18,4),
    "QUYDOI10" numeric(18,4)
);

CREATE TABLE "DM_GIABAN" (
    "MA_VTU" character varying(50),
    "NGAY_HLUC" timestamp,
    "DON_GIA" numeric(18,4)
);

CREATE TABLE "TON_HHOA" (
    "MA_VTU" character varying(50),
    "MA_KHO" character varying(50),
    "NAM" integer,
    "SO_LUONG" numeric(18,4),
    "TIEN_VON" numeric(18,2)
);

CREATE TABLE "GIASLTONDICHDANH" (
    "DON_GIA1" numeric(18,4),
    "SL_TON" numeric(18,4)
);

CREATE TABLE "DM_CBO" (
    "MA_CBO" character varying(50) PRIMARY KEY,
    "TEN_CBO" character varying(500),
    "NAME" character varying(500),
    "PARENT" character varying(50),
    "SPLITS" boolean DEFAULT false,
    "MA_CV" character varying(50),
    "MA_NCC" character varying(50),
    "MA_BL" character varying(50),
    "HE_SO" numeric(18,4),
    "MA_PBAN" character varying(50)
);

CREATE TABLE "DM_PHUCAP" (
    "MA_PHUCAP" character varying(50) PRIMARY KEY,
    "TEN_PHUCAP" character varying(500),
    "CONG_THUC" character varying(500),
    "PHANTRAM_CT" boolean DEFAULT false,
    "GIA_TRI" numeric(18,2)
);

CREATE TABLE "DM_PHUCAP_CBO" (
    "MA_CBO" character varying(50),
    "MA_PHUCAP" character varying(50),
    "CONG_THUC" character varying(500),
    "GIA_TRI" numeric(18,2)
);

CREATE TABLE "DM_BAOHIEM" (
    "MA_BAOHIEM" character varying(50) PRIMARY KEY,
    "TEN_BAOHIEM" character varying(500),
    "CONG_THUC" character varying(500),
    "GIA_TRI" numeric(18,2)
);

CREATE TABLE "DM_BAOHIEM_CBO" (
    "MA_CBO" character varying(50),
    "MA_BAOHIEM" character varying(50),
    "CONG_THUC" character varying(500),
    "GIA_TRI" numeric(18,2)
);

CREATE TABLE "DM_CV" (
    "MA_CV" character varying(50) PRIMARY KEY,
    "TEN_CV" character varying(500),
    "HESO_CV" numeric(18,4)
);

CREATE TABLE "DM_BL" (
    "MA_BL" character varying(50) PRIMARY KEY,
    "TEN_BL" character varying(500)
);

CREATE TABLE "DM_HSL" (
    "MA_HSL" character varying(50) PRIMARY KEY,
    "TEN_HSL" character varying(500),
    "HE_SO" numeric(18,4),
    "ENABLE" boolean
);

CREATE TABLE "DM_GIAMTRU" (
    "MA_GIAMTRU" character varying(50) PRIMARY KEY,
    "TEN_GIAMTRU" character varying(500),
    "GIA_TRI" numeric(18,2)
);

CREATE TABLE "DM_NCC" (
    "MA_NCC" character varying(50) PRIMARY KEY,
    "TEN_NCC" character varying(500)
);

CREATE TABLE "DM_CACHTL" (
    "MA_CACHTL" character varying(50),
    "TEN_CACHTL" character varying(500)
);

CREATE TABLE "DM_TTNCN" (
    "BAC" integer,
    "TU" numeric(18,2),
    "DEN" numeric(18,2),
    "THUE_XUAT" numeric(18,4)
);

CREATE TABLE "HESOLUONG" (
    "MA_NCC" character varying(50),
    "MA_BL" character varying(50),
    "BAC" integer,
    "HE_SO" numeric(18,4)
);

CREATE TABLE "DM_CTTL" (
    "PR_KEY" integer PRIMARY KEY,
    "MA_COT" character varying(50),
    "TEN_COT" character varying(500),
    "CONGTHUC" character varying(500),
    "NOIDUNG" character varying(500),
    "HT_CHIPHI" character varying(50),
    "HT_TRALUONG" numeric(18,2),
    "TK_NO" character varying(50),
    "TK_CO" character varying(50),
    "TK_NCP" character varying(50),
    "MA_CHUONG" character varying(50),
    "MA_LOAIKHOAN" character varying(50),
    "MA_KMCP" character varying(50),
    "MA_DTTH" character varying(50),
    "MA_NVON" character varying(50)
);

CREATE TABLE "CTU_NXHH" (
    "MA_CTU" character varying(50),
    "SO_CTU" character varying(50),
    "NGAY_CTU" timestamp,
    "NGAY_VAOSO" timestamp,
    "MA_MAUHDON" character varying(50),
    "SERIE_VAT" character varying(50),
    "SO_CTGS" character varying(50),
    "NGAY_CTGS" timestamp,
    "HO_TEN" character varying(500),
    "DIEN_GIAI" character varying(500),
    "TERMS" character varying(500),
    "GHI_CHU" character varying(500),
    "MA_DTPN" character varying(50),
    "MA_HDKT" character varying(50),
    "MA_KCHI" character varying(50),
    "MA_HTCV" character varying(50),
    "MA_NVU" character varying(50),
    "MA_NVTT" character varying(50),
    "MA_NVBH" character varying(50),
    "NHAP_XUAT" character varying(10),
    "XNK" character varying(10),
    "MA_PTNX" character varying(50),
    "MA_KHO" character varying(50),
    "MA_KHO2" character varying(50),
    "TK_NO" character varying(50),
    "TK_CO" character varying(50),
    "TKNO_TVON" character varying(50),
    "TKCO_TVON" character varying(50),
    "TKNO_TBAN" character varying(50),
    "TKCO_TBAN" character varying(50),
    "TKNO_TNK" character varying(50),
    "TKCO_TNK" character varying(50),
    "TKNO_TTTDB" character varying(50),
    "TKCO_TTTDB" character varying(50),
    "TKNO_VAT" character varying(50),
    "TKCO_VAT" character varying(50),
    "TKNO_CK" character varying(50),
    "TKCO_CK" character varying(50),
    "TKNO_GGIA" character varying(50),
    "TKCO_GGIA" character varying(50),
    "TKNO_HHONG" character varying(50),
    "TKCO_HHONG" character varying(50),
    "TKNO_LPHI" character varying(50),
    "TKCO_LPHI" character varying(50),
    "TKNO_CPHI" character varying(50),
    "TKCO_CPHI" character varying(50),
    "MA_NTE" character varying(50),
    "TYGIA_HT" numeric(18,4),
    "TYGIA_TTE" numeric(18,4),
    "SOHD_KH" character varying(50),
    "NGAYHD_KH" timestamp,
    "LAI_XUAT" numeric(18,4),
    "THOI_HAN" integer,
    "HAN_TRA" timestamp,
    "MAKH_VAT" character varying(50),
    "TENKH_VAT" character varying(50),
    "DIA_CHI" character varying(500),
    "DIEN_THOAI" character varying(50),
    "FAX" character varying(50),
    "MASO_VAT" character varying(50),
    "PR_KEY" integer PRIMARY KEY,
    "USER_NAME" character varying(50),
    "SUAGIAVON" boolean,
    "MA_DONVI" character varying(50),
    "DA_DUYET" boolean
);

CREATE TABLE "CTU_NXCCDC" (
    "MA_CTU" character varying(50),
    "SO_CTU" character varying(50),
    "NGAY_CTU" timestamp,
    "NGAY_VAOSO" timestamp,
    "MA_MAUHDON" character varying(50),
    "SERIE_VAT" character varying(50),
    "SO_CTGS" character varying(50),
    "NGAY_CTGS" timestamp,
    "HO_TEN" character varying(500),
    "DIEN_GIAI" character varying(500),
    "TERMS" character varying(500),
    "GHI_CHU" character varying(500),
    "MA_DTPN" character varying(50),
    "MA_HDKT" character varying(50),
    "MA_KCHI" character varying(50),
    "MA_HTCV" character varying(50),
    "MA_NVU" character varying(50),
    "MA_NVTT" character varying(50),
    "MA_NVBH" character varying(50),
    "NHAP_XUAT" character varying(10),
    "XNK" character varying(10),
    "MA_PTNX" character varying(50),
    "MA_KHO" character varying(50),
    "MA_KHO2" character varying(50),
    "TK_NO" character varying(50),
    "TK_CO" character varying(50),
    "TKNO_TVON" character varying(50),
    "TKCO_TVON" character varying(50),
    "TKNO_TBAN" character varying(50),
    "TKCO_TBAN" character varying(50),
    "TKNO_TNK" character varying(50),
    "TKCO_TNK" character varying(50),
    "TKNO_TTTDB" character varying(50),
    "TKCO_TTTDB" character varying(50),
    "TKNO_VAT" character varying(50),
    "TKCO_VAT" character varying(50),
    "TKNO_CK" character varying(50),
    "TKCO_CK" character varying(50),
    "TKNO_GGIA" character varying(50),
    "TKCO_GGIA" character varying(50),
    "TKNO_HHONG" character varying(50),
    "TKCO_HHONG" character varying(50),
    "TKNO_LPHI" character varying(50),
    "TKCO_LPHI" character varying(50),
    "TKNO_CPHI" character varying(50),
    "TKCO_CPHI" character varying(50),
    "MA_NTE" character varying(50),
    "TYGIA_HT" numeric(18,4),
    "TYGIA_TTE" numeric(18,4),
    "SOHD_KH" character varying(50),
    "NGAYHD_KH" timestamp,
    "LAI_XUAT" numeric(18,4),
    "THOI_HAN" integer,
    "HAN_TRA" timestamp,
    "MAKH_VAT" character varying(50),
    "TENKH_VAT" character varying(50),
    "DIA_CHI" character varying(500),
    "DIEN_THOAI" character varying(50),
    "FAX" character varying(50),
    "MASO_VAT" character varying(50),
    "PR_KEY" integer PRIMARY KEY,
    "USER_NAME" character varying(50),
    "SUAGIAVON" boolean,
    "MA_DONVI" character varying(50),
    "DA_DUYET" boolean,
    "XKQKHO" boolean
);

CREATE TABLE "HDON_NX" (
    "MA_VTU" character varying(50),
    "TEN_VTU" character varying(500),
    "MA_LOHANG" character varying(50),
    "MA_DVT" character varying(50),
    "MA_DVT1" character varying(50),
    "MA_DVT2" character varying(50),
    "SO_LUONG" numeric(18,4),
    "SO_LUONG1" numeric(18,4),
    "SO_LUONG2" numeric(18,4),
    "DON_GIA1" numeric(18,4),
    "DON_GIA2" numeric(18,4),
    "THANH_TIEN" numeric(18,2),
    "DGIA_HANG1" numeric(18,4),
    "DGIA_HANG2" numeric(18,4),
    "TIEN_HANG" numeric(18,2),
    "DGIA_VON" numeric(18,4),
    "DGIA_VON1" numeric(18,4),
    "DGIA_VON2" numeric(18,4),
    "GIA_VON" numeric(18,2),
    "TIEN_VON" numeric(18,2),
    "DGIA_BAN" numeric(18,4),
    "TIEN_BAN" numeric(18,2),
    "MA_THUE" character varying(50),
    "THUE_XUAT" numeric(18,4),
    "TIEN_THUE" numeric(18,2),
    "DGIA_VAT" numeric(18,4),
    "DSO_VAT" numeric(18,2),
    "DSOCHUAVAT" numeric(18,2),
    "DSODACOVAT" numeric(18,2),
    "HESO_PBCP" numeric(18,4),
    "CPHI_KHAC" numeric(18,2),
    "TYLE_CK" numeric(18,4),
    "TIEN_CK" numeric(18,2),
    "TYLE_GGIA" numeric(18,4),
    "TIEN_GGIA" numeric(18,2),
    "THUEXUATNK" numeric(18,4),
    "TIENTHUENK" numeric(18,2),
    "THUETTDB" numeric(18,4),
    "TIEN_TTTDB" numeric(18,2),
    "MUC_LPHI" numeric(18,4),
    "TIEN_LPHI" numeric(18,2),
    "TK_NO" character varying(50),
    "TK_CO" character varying(50),
    "TKNO_TVON" character varying(50),
    "TKCO_TVON" character varying(50),
    "TKNO_TBAN" character varying(50),
    "TKCO_TBAN" character varying(50),
    "TKNO_TNK" character varying(50),
    "TKCO_TNK" character varying(50),
    "TKNO_VAT" character varying(50),
    "TKCO_VAT" character varying(50),
    "TKNO_TTTDB" character varying(50),
    "TKCO_TTTDB" character varying(50),
    "TKNO_CK" character varying(50),
    "TKCO_CK" character varying(50),
    "TKNO_GGIA" character varying(50),
    "TKCO_GGIA" character varying(50),
    "TKNO_LPHI" character varying(50),
    "TKCO_LPHI" character varying(50),
    "TKNO_CPHI" character varying(50),
    "TKCO_CPHI" character varying(50),
    "NGAYSO_CTN" character varying(100),
    "MA_KMCP" character varying(50),
    "MA_DTTH" character varying(50),
    "MA_NVON" character varying(50),
    "MA_CHUONG" character varying(50),
    "MA_LOAIKHOAN" character varying(50),
    "MA_DUAN" character varying(50),
    "MA_HMDA" character varying(50),
    "MA_HMGN" character varying(50),
    "MA_HMCT" character varying(50),
    "MA_CPXD" character varying(50),
    "MA_KCHI" character varying(50),
    "MA_NTN" character varying(50),
    "MA_LHHDV" character varying(50),
    "UPDATEGIA" boolean,
    "KHONGAPGIA" boolean,
    "TT_PBCPMH" character varying(50),
    "FR_KEY" integer,
    "PR_KEY" integer PRIMARY KEY,
    "MA_LQ1" character varying(50),
    "MA_LQ2" character varying(50),
    "MA_NVU" character varying(50),
    "MA_DONVI" character varying(50)
);

CREATE TABLE "HDON_NXCCDC" (
    "MA_VTU" character varying(50),
    "TEN_VTU" character varying(500),
    "MA_LOHANG" character varying(50),
    "MA_DVT" character varying(50),
    "MA_DVT1" character varying(50),
    "MA_DVT2" character varying(50),
    "SO_LUONG" numeric(18,4),
    "SO_LUONG1" numeric(18,4),
    "SO_LUONG2" numeric(18,4),
    "DON_GIA1" numeric(18,4),
    "DON_GIA2" numeric(18,4),
    "THANH_TIEN" numeric(18,2),
    "DGIA_HANG1" numeric(18,4),
    "DGIA_HANG2" numeric(18,4),
    "TIEN_HANG" numeric(18,2),
    "DGIA_VON" numeric(18,4),
    "DGIA_VON1" numeric(18,4),
    "DGIA_VON2" numeric(18,4),
    "GIA_VON" numeric(18,2),
    "TIEN_VON" numeric(18,2),
    "DGIA_BAN" numeric(18,4),
    "TIEN_BAN" numeric(18,2),
    "MA_THUE" character varying(50),
    "THUE_XUAT" numeric(18,4),
    "TIEN_THUE" numeric(18,2),
    "DGIA_VAT" numeric(18,4),
    "DSO_VAT" numeric(18,2),
    "DSOCHUAVAT" numeric(18,2),
    "DSODACOVAT" numeric(18,2),
    "HESO_PBCP" numeric(18,4),
    "CPHI_KHAC" numeric(18,2),
    "TYLE_CK" numeric(18,4),
    "TIEN_CK" numeric(18,2),
    "TYLE_GGIA" numeric(18,4),
    "TIEN_GGIA" numeric(18,2),
    "THUEXUATNK" numeric(18,4),
    "TIENTHUENK" numeric(18,2),
    "THUETTDB" numeric(18,4),
    "TIEN_TTTDB" numeric(18,2),
    "MUC_LPHI" numeric(18,4),
    "TIEN_LPHI" numeric(18,2),
    "TK_NO" character varying(50),
    "TK_CO" character varying(50),
    "TKNO_TVON" character varying(50),
    "TKCO_TVON" character varying(50),
    "TKNO_TBAN" character varying(50),
    "TKCO_TBAN" character varying(50),
    "TKNO_TNK" character varying(50),
    "TKCO_TNK" character varying(50),
    "TKNO_VAT" character varying(50),
    "TKCO_VAT" character varying(50),
    "TKNO_TTTDB" character varying(50),
    "TKCO_TTTDB" character varying(50),
    "TKNO_CK" character varying(50),
    "TKCO_CK" character varying(50),
    "TKNO_GGIA" character varying(50),
    "TKCO_GGIA" character varying(50),
    "TKNO_LPHI" character varying(50),
    "TKCO_LPHI" character varying(50),
    "TKNO_CPHI" character varying(50),
    "TKCO_CPHI" character varying(50),
    "NGAYSO_CTN" character varying(100),
    "MA_KMCP" character varying(50),
    "MA_DTTH" character varying(50),
    "MA_NVON" character varying(50),
    "MA_CHUONG" character varying(50),
    "MA_LOAIKHOAN" character varying(50),
    "MA_DUAN" character varying(50),
    "MA_HMDA" character varying(50),
    "MA_HMGN" character varying(50),
    "MA_HMCT" character varying(50),
    "MA_CPXD" character varying(50),
    "MA_KCHI" character varying(50),
    "MA_NTN" character varying(50),
    "MA_LHHDV" character varying(50),
    "UPDATEGIA" boolean,
    "KHONGAPGIA" boolean,
    "TT_PBCPMH" character varying(50),
    "FR_KEY" integer,
    "PR_KEY" integer PRIMARY KEY,
    "MA_LQ1" character varying(50),
    "MA_LQ2" character varying(50),
    "MA_DONVI" character varying(50),
    "MA_NVU" character varying(50)
);

CREATE TABLE "TSCD" (
    "PR_KEY" integer PRIMARY KEY,
    "SO_THE" character varying(50),
    "MA_TSCD" character varying(50),
    "TEN_TSCD" character varying(500),
    "MA_DTPN" character varying(50),
    "MA_KMCP" character varying(50),
    "MA_DTTH" character varying(50),
    "MA_CHUONG" character varying(50),
    "MA_LOAIKHOAN" character varying(50),
    "MA_DUAN" character varying(50),
    "MA_HMDA" character varying(50),
    "MA_HMGN" character varying(50),
    "MA_HMCT" character varying(50),
    "MA_CPXD" character varying(50),
    "MA_NVON" character varying(50),
    "MA_PBAN" character varying(50),
    "MA_DONVI" character varying(50),
    "USER_NAME" character varying(50)
);

CREATE TABLE "CTKHTSCD" (
    "PR_KEY" integer PRIMARY KEY,
    "SO_THE" character varying(50),
    "MA_TSCD" character varying(50),
    "MA_PBAN" character varying(50),
    "KY" integer,
    "NAM" integer,
    "MA_NVON" character varying(50),
    "TK_NGIA" character varying(50),
    "TKNO_KH" character varying(50),
    "TKCO_KH" character varying(50),
    "TKNO_NGIA" character varying(50),
    "TKCO_NGIA" character varying(50),
    "NGUYEN_GIA" numeric(18,2),
    "NGIA_MOI" numeric(18,2),
    "KH_DATRICH" numeric(18,2),
    "GTCL_MOI" numeric(18,2),
    "GT_KH_KY" numeric(18,2),
    "KHCB_NAM" numeric(18,2),
    "KHBQ_THANG" numeric(18,2),
    "TYLE_KH" numeric(18,4),
    "PPTINH_KH" character varying(50),
    "FR_KEY" integer,
    "NGAY_BDKH" timestamp,
    "USER_NAME" character varying(50),
    "MA_DONVI" character varying(50),
    chiadeu boolean DEFAULT false,
    oid serial
);

CREATE TABLE "CTHMTSCD" (
    "PR_KEY" integer PRIMARY KEY,
    "SO_THE" character varying(50),
    "MA_TSCD" character varying(50),
    "MA_PBAN" character varying(50),
    "KY" integer,
    "NAM" integer,
    "MA_NVON" character varying(50),
    "TK_NGIA" character varying(50),
    "TKNO_GTHM" character varying(50),
    "TKCO_GTHM" character varying(50),
    "TKNO_NGIA" character varying(50),
    "TKCO_NGIA" character varying(50),
    "NGUYEN_GIA" numeric(18,2),
    "GT_HAOMON" numeric(18,2),
    "NGIA_MOI" numeric(18,2),
    "GTCL_MOI" numeric(18,2),
    "GT_HM_KY" numeric(18,2),
    "GT_HM_LK" numeric(18,2),
    "TYLE_HM" numeric(18,4),
    "FR_KEY" integer,
    "NGAY_SDUNG" timestamp,
    "USER_NAME" character varying(50),
    "MA_DONVI" character varying(50),
    oid serial
);

CREATE TABLE "SLGOC" (
    "PR_KEY" integer PRIMARY KEY,
    "MA_CTU" character varying(50),
    "SO_CTU" character varying(50),
    "NGAY_CTU" timestamp,
    "NGAY_HT" timestamp,
    "SO_CTGS" character varying(50),
    "NGAY_CTGS" timestamp,
    "SERIE_VAT" character varying(50),
    "DIEN_GIAI" character varying(500),
    "NO_CO" character varying(10),
    "SO_TIEN" numeric(18,2),
    "LUONG_NTE" numeric(18,4),
    "MA_NTE" character varying(50),
    "TYGIA_TTE" numeric(18,4),
    "TYGIA_HT" numeric(18,4),
    "MA_NVU" character varying(50),
    "GHI_CHU" character varying(500),
    "TK_NO" character varying(50),
    "TK_CO" character varying(50),
    "TKNB_NO" character varying(50),
    "TKNB_CO" character varying(50),
    "DTPN_NO" character varying(50),
    "DTPN_CO" character varying(50),
    "KMCP_NO" character varying(50),
    "KMCP_CO" character varying(50),
    "DTTH_NO" character varying(50),
    "DTTH_CO" character varying(50),
    "NVON_NO" character varying(50),
    "NVON_CO" character varying(50),
    "CHUONG_NO" character varying(50),
    "CHUONG_CO" character varying(50),
    "LOAIKHOAN_NO" character varying(50),
    "LOAIKHOAN_CO" character varying(50),
    "DUAN_NO" character varying(50),
    "DUAN_CO" character varying(50),
    "HMDA_NO" character varying(50),
    "HMDA_CO" character varying(50),
    "HMGN_NO" character varying(50),
    "HMGN_CO" character varying(50),
    "HMCT_NO" character varying(50),
    "HMCT_CO" character varying(50),
    "CPXD_NO" character varying(50),
    "CPXD_CO" character varying(50),
    "HDKT_NO" character varying(50),
    "HDKT_CO" character varying(50),
    "NTN_NO" character varying(50),
    "NTN_CO" character varying(50),
    "KCHI_NO" character varying(50),
    "KCHI_CO" character varying(50),
    "HTCV_NO" character varying(50),
    "HTCV_CO" character varying(50),
    "CTMT_NO" character varying(50),
    "CTMT_CO" character varying(50),
    "PBAN_NO" character varying(50),
    "PBAN_CO" character varying(50),
    "LQ1_NO" character varying(50),
    "LQ1_CO" character varying(50),
    "LQ2_NO" character varying(50),
    "LQ2_CO" character varying(50),
    "LQ3_NO" character varying(50),
    "LQ3_CO" character varying(50),
    "LQ4_NO" character varying(50),
    "LQ4_CO" character varying(50),
    "LQ5_NO" character varying(50),
    "LQ5_CO" character varying(50),
    "SOHD_KH" character varying(50),
    "NGAYHD_KH" timestamp,
    "NHAP_XUAT" character varying(10),
    "MA_PTNX" character varying(50),
    "MA_KHO" character varying(50),
    "MA_VTU" character varying(50),
    "MA_DVT" character varying(50),
    "MA_LOHANG" character varying(50),
    "SO_LUONG" numeric(18,4),
    "DGIA_HANG" numeric(18,4),
    "TIEN_HANG" numeric(18,2),
    "MA_THUE" character varying(50),
    "THUE_XUAT" numeric(18,4),
    "DSOCHUAVAT" numeric(18,2),
    "TIEN_THUE" numeric(18,2),
    "MA_LHHDV" character varying(50),
    "MASO_VAT" character varying(50),
    "SO_HDON" character varying(50),
    "NGAY_HDON" timestamp,
    "HO_TEN" character varying(500),
    "TONGTIEN" numeric(18,2),
    "TRUNG_DK" boolean,
    "DA_DUYET" boolean,
    "GHIDONGTHOI" boolean,
    "CTNX_ID" integer,
    "HDNX_ID" integer,
    "CTNXCCDC_ID" integer,
    "HDNXCCDC_ID" integer,
    "TSCD_ID" integer,
    "CTKT_ID" integer,
    "CTKT_CT_ID" integer,
    "CTKT_NN_ID" integer,
    "USER_NAME" character varying(50),
    "MA_DONVI" character varying(50)
);

CREATE TABLE "USERS" (
    "USER_ID" character varying(50) PRIMARY KEY,
    "USER_NAME" character varying(50),
    "USER_PASS" character varying(255),
    "USER_ENABLED" boolean,
    "USER_FULLNAME" character varying(255),
    "ADDRESS" character varying(50),
    "TEL" character varying(50),
    "MOBILE" character varying(50),
    "IS_WORKING" boolean,
    "CLIENT_IP" character varying(50),
    "CLIENT_TENMAY" character varying(50)
);

CREATE TABLE "POS_GROUP" (
    "POSGROUP_ID" integer PRIMARY KEY,
    "POSGROUP_NAME" character varying(100),
    "GHI_CHU" character varying(500)
);

CREATE TABLE "USER_POSGROUP" (
    "USER_ID" character varying(50),
    "POSGROUP_ID" integer
);

ALTER TABLE "LIST_ID" ADD PRIMARY KEY ("TABLES", "FIELD_NAME");

-- A new primary key for table $2, key column $1: one more than both the largest key in the table
-- and the last one given out (LIST_ID), so that keys taken before their rows are committed stay distinct.
-- CTKT and CTBL share one count (LIST_ID's CTKT row, over the keys of both): CTU_GTGT.FR_KEY holds a key of either.
CREATE FUNCTION getprkey(character varying, character varying) RETURNS integer AS $$
DECLARE
    m integer;
    n integer;
    t character varying := CASE WHEN $2 = 'CTBL' THEN 'CTKT' ELSE $2 END;
BEGIN
    EXECUTE format('SELECT COALESCE(MAX(%I), 0) FROM %I', $1, $2) INTO m;
    IF t = 'CTKT' THEN m := GREATEST(m, (SELECT MAX("PR_KEY") FROM "CTKT"), (SELECT MAX("PR_KEY") FROM "CTBL")); END IF;
    UPDATE "LIST_ID" SET "LASTID" = GREATEST(COALESCE("LASTID", 0), m) + 1
        WHERE "TABLES" = t AND "FIELD_NAME" = $1 RETURNING "LASTID" INTO n;
    IF n IS NULL THEN
        n := m + 1;
        INSERT INTO "LIST_ID" ("TABLES", "FIELD_NAME", "LASTID") VALUES (t, $1, n);
    END IF;
    RETURN n;
END
$$ LANGUAGE plpgsql;

-- A date as one comparable number: year * 1000 + month * 31 + day.
CREATE FUNCTION compareofdays(date) RETURNS numeric AS $$
    SELECT (EXTRACT(YEAR FROM $1) * 1000 + EXTRACT(MONTH FROM $1) * 31 + EXTRACT(DAY FROM $1))::numeric;
$$ LANGUAGE sql IMMUTABLE;

-- True when DM_CTUKT lists, for voucher type ma_ctu, the account tk2 among the duplicates (TK_TRUNG)
-- of the account tk1 (TK_LQUAN).
CREATE FUNCTION f_taikhoantrung(ma_ctu character varying, tk1 character varying, tk2 character varying) RETURNS boolean AS $$
    SELECT COUNT('') > 0 FROM "DM_CTUKT"
    WHERE "TK_LQUAN" ~ ('^' || tk1 || '$')
      AND "TK_TRUNG" ~ ('^' || tk2 || '$|^' || tk2 || ',.+$|^.+,' || tk2 || ',.+$|^.+,' || tk2 || '$')
      AND "MA_CTU" ~ ('^' || ma_ctu || '$');
$$ LANGUAGE sql;

-- The code when the catalogue holds it, else NULL.
CREATE FUNCTION f_madm(tbl character varying, col character varying, val character varying) RETURNS character varying AS $$
DECLARE
    found boolean;
BEGIN
    IF val IS NULL THEN
        RETURN NULL;
    END IF;
    EXECUTE format('SELECT EXISTS (SELECT 1 FROM %I WHERE %I = $1)', tbl, col) INTO found USING val;
    RETURN CASE WHEN found THEN val END;
END
$$ LANGUAGE plpgsql;

-- Rebuilds the SLGOC postings of the inventory vouchers (CTU_NXHH / HDON_NX), as
-- BackupSLGocVTHH's row-by-row path does: for each voucher its old rows go, then each line with
-- goods gets one row per filled debit/credit account pair with a non-zero amount, and an issue
-- voucher ('X') one more cost-of-goods row (GHI_CHU TINH_GIA_VON). $1: the member unit, '' for none.
CREATE FUNCTION f_backupSLGocVTHH_All(character varying) RETURNS integer AS $$
DECLARE
    c record;
    l record;
    h jsonb;
    pairs text[][] := ARRAY[
        ['TKNO_TVON','TKCO_TVON','TIEN_VON'], ['TKNO_TBAN','TKCO_TBAN','TIEN_BAN'], ['TKNO_TNK','TKCO_TNK','TIENTHUENK'],
        ['TKNO_VAT','TKCO_VAT','TIEN_THUE'], ['TKNO_TTTDB','TKCO_TTTDB','TIEN_TTTDB'], ['TKNO_CK','TKCO_CK','TIEN_CK'],
        ['TKNO_GGIA','TKCO_GGIA','TIEN_GGIA'], ['TKNO_LPHI','TKCO_LPHI','TIEN_LPHI'], ['TKNO_CPHI','TKCO_CPHI','CPHI_KHAC']];
    i integer;
    tkno text;
    tkco text;
    sotien numeric;
    noco character varying;
    dem integer := 0;
BEGIN
    FOR c IN SELECT * FROM "CTU_NXHH" ORDER BY "PR_KEY" LOOP
        DELETE FROM "SLGOC" WHERE "CTNX_ID" = c."PR_KEY";
        noco := COALESCE((SELECT "NO_CO" FROM "DM_CTUKT" WHERE "MA_CTU" = c."MA_CTU" LIMIT 1), 'N');
        FOR l IN SELECT * FROM "HDON_NX" WHERE "FR_KEY" = c."PR_KEY" AND TRIM(COALESCE("MA_VTU", '')) <> '' ORDER BY "PR_KEY" LOOP
            h := to_jsonb(l);
            FOR i IN 1 .. array_length(pairs, 1) + 1 LOOP
                IF i <= array_length(pairs, 1) THEN
                    tkno := h ->> pairs[i][1];
                    tkco := h ->> pairs[i][2];
                    sotien := COALESCE((h ->> pairs[i][3])::numeric, 0);
                    CONTINUE WHEN sotien = 0;
                ELSE
                    CONTINUE WHEN c."NHAP_XUAT" IS DISTINCT FROM 'X' OR COALESCE(l."GIA_VON", 0) <= 0;
                    tkno := l."TKNO_TVON";
                    tkco := l."TKCO_TVON";
                    sotien := l."GIA_VON";
                END IF;
                CONTINUE WHEN COALESCE(tkno, '') = '' OR COALESCE(tkco, '') = '';
                INSERT INTO "SLGOC" ("PR_KEY", "MA_CTU", "SO_CTU", "NGAY_CTU", "SERIE_VAT", "SO_CTGS", "NGAY_CTGS", "NGAY_HT",
                    "DIEN_GIAI", "NO_CO", "SO_TIEN", "TK_NO", "TK_CO", "DTPN_NO", "DTPN_CO", "KMCP_NO", "KMCP_CO",
                    "DTTH_NO", "DTTH_CO", "NVON_NO", "NVON_CO", "CHUONG_NO", "CHUONG_CO", "LOAIKHOAN_NO", "LOAIKHOAN_CO",
                    "CPXD_NO", "CPXD_CO", "MA_NVU", "MA_NTE", "TYGIA_TTE", "SOHD_KH", "NGAYHD_KH", "NHAP_XUAT", "MA_PTNX",
                    "MA_KHO", "MA_VTU", "MA_DVT", "MA_LOHANG", "SO_LUONG", "TIEN_HANG", "MA_THUE", "THUE_XUAT", "DSOCHUAVAT",
                    "TIEN_THUE", "MA_LHHDV", "MASO_VAT", "TRUNG_DK", "CTNX_ID", "HDNX_ID", "USER_NAME", "MA_DONVI", "GHI_CHU")
                VALUES (getprkey('PR_KEY', 'SLGOC'), COALESCE(c."MA_CTU", ''), COALESCE(c."SO_CTU", ''), COALESCE(c."NGAY_CTU", now()),
                    COALESCE(c."SERIE_VAT", ''), COALESCE(c."SO_CTGS", ''), c."NGAY_CTGS", c."NGAY_VAOSO",
                    COALESCE(c."MA_CTU", '') || ' ' || COALESCE(c."SO_CTU", '') || ' ' || COALESCE(c."DIEN_GIAI", ''), noco, sotien,
                    f_madm('DM_TK', 'MA_TK', tkno), f_madm('DM_TK', 'MA_TK', tkco),
                    f_madm('DM_DTPN', 'MA_DTPN', c."MA_DTPN"), f_madm('DM_DTPN', 'MA_DTPN', c."MA_DTPN"),
                    f_madm('DM_KMCP', 'MA_KMCP', l."MA_KMCP"), f_madm('DM_KMCP', 'MA_KMCP', l."MA_KMCP"),
                    f_madm('DM_DTTH', 'MA_DTTH', l."MA_DTTH"), f_madm('DM_DTTH', 'MA_DTTH', l."MA_DTTH"),
                    f_madm('DM_NVON', 'MA_NVON', l."MA_NVON"), f_madm('DM_NVON', 'MA_NVON', l."MA_NVON"),
                    f_madm('DM_CHUONG', 'MA_CHUONG', l."MA_CHUONG"), f_madm('DM_CHUONG', 'MA_CHUONG', l."MA_CHUONG"),
                    f_madm('DM_LOAIKHOAN', 'MA_LOAIKHOAN', l."MA_LOAIKHOAN"), f_madm('DM_LOAIKHOAN', 'MA_LOAIKHOAN', l."MA_LOAIKHOAN"),
                    f_madm('DM_CPXD', 'MA_CPXD', l."MA_CPXD"), f_madm('DM_CPXD', 'MA_CPXD', l."MA_CPXD"),
                    f_madm('DM_NVU', 'MA_NVU', l."MA_NVU"), f_madm('DM_TTE', 'MA_NTE', c."MA_NTE"), COALESCE(c."TYGIA_TTE", 0),
                    COALESCE(c."SOHD_KH", ''), COALESCE(c."NGAYHD_KH", now()), COALESCE(c."NHAP_XUAT", ''), c."MA_PTNX",
                    COALESCE(c."MA_KHO", ''), l."MA_VTU", NULLIF(TRIM(COALESCE(l."MA_DVT", '')), ''), COALESCE(l."MA_LOHANG", ''),
                    COALESCE(l."SO_LUONG", 0), COALESCE(l."TIEN_HANG", 0), l."MA_THUE", COALESCE(l."THUE_XUAT", 0),
                    COALESCE(l."DSOCHUAVAT", 0), COALESCE(l."TIEN_THUE", 0), f_madm('DM_LHHDV', 'MA_LHHDV', l."MA_LHHDV"),
                    COALESCE(c."MASO_VAT", ''), f_taikhoantrung(COALESCE(c."MA_CTU", ''), tkno, tkco), c."PR_KEY", l."PR_KEY",
                    COALESCE(c."USER_NAME", ''), NULLIF($1, ''), CASE WHEN i > array_length(pairs, 1) THEN 'TINH_GIA_VON' END);
                dem := dem + 1;
            END LOOP;
        END LOOP;
    END LOOP;
    RETURN dem;
END
$$ LANGUAGE plpgsql;

-- Rebuilds the yearly wear postings (MA_CTU 'CTHM') of the fixed assets, one SLGOC row per CTHMTSCD
-- line, as BackupSLGocTSCD builds its CTKH rows: dated 31 December of NAM, amount GT_HM_KY, the
-- asset's (TSCD) codes on both sides where their catalogues hold them.
CREATE FUNCTION f_backupSLGocTSCD_HM() RETURNS integer AS $$
DECLARE
    r record;
    d timestamp;
    noco character varying;
    dem integer := 0;
BEGIN
    DELETE FROM "SLGOC" WHERE "MA_CTU" = 'CTHM';
    noco := COALESCE((SELECT "NO_CO" FROM "DM_CTUKT" WHERE "MA_CTU" = 'CTHM' LIMIT 1), 'N');
    FOR r IN SELECT "A"."NAM", "A"."GT_HM_KY", "A"."TKNO_GTHM", "A"."TKCO_GTHM", "A"."FR_KEY", "A"."MA_DONVI",
            "T"."MA_DTPN", "T"."MA_KMCP", "T"."MA_DTTH", "T"."MA_CHUONG", "T"."MA_LOAIKHOAN", "T"."MA_DUAN",
            "T"."MA_HMDA", "T"."MA_HMGN", "T"."MA_HMCT", "T"."MA_CPXD"
        FROM "CTHMTSCD" AS "A" LEFT JOIN "TSCD" AS "T" ON "A"."FR_KEY" = "T"."PR_KEY" ORDER BY "A"."PR_KEY" LOOP
        d := make_timestamp(r."NAM", 12, 31, 0, 0, 0);
        INSERT INTO "SLGOC" ("PR_KEY", "MA_CTU", "SO_CTU", "NGAY_CTU", "NGAY_HT", "DIEN_GIAI", "NO_CO", "SO_TIEN",
            "TK_NO", "TK_CO", "DTPN_NO", "DTPN_CO", "KMCP_NO", "KMCP_CO", "DTTH_NO", "DTTH_CO", "CHUONG_NO", "CHUONG_CO",
            "LOAIKHOAN_NO", "LOAIKHOAN_CO", "DUAN_NO", "DUAN_CO", "HMDA_NO", "HMDA_CO", "HMGN_NO", "HMGN_CO",
            "HMCT_NO", "HMCT_CO", "CPXD_NO", "CPXD_CO", "TRUNG_DK", "TSCD_ID", "MA_DONVI")
        VALUES (getprkey('PR_KEY', 'SLGOC'), 'CTHM', COALESCE(r."NAM"::text, ''), d, d,
            'Tính hao mòn tài sản cố định năm ' || COALESCE(r."NAM"::text, ''), noco, COALESCE(r."GT_HM_KY", 0),
            f_madm('DM_TK', 'MA_TK', r."TKNO_GTHM"), f_madm('DM_TK', 'MA_TK', r."TKCO_GTHM"),
            f_madm('DM_DTPN', 'MA_DTPN', r."MA_DTPN"), f_madm('DM_DTPN', 'MA_DTPN', r."MA_DTPN"),
            f_madm('DM_KMCP', 'MA_KMCP', r."MA_KMCP"), f_madm('DM_KMCP', 'MA_KMCP', r."MA_KMCP"),
            f_madm('DM_DTTH', 'MA_DTTH', r."MA_DTTH"), f_madm('DM_DTTH', 'MA_DTTH', r."MA_DTTH"),
            f_madm('DM_CHUONG', 'MA_CHUONG', r."MA_CHUONG"), f_madm('DM_CHUONG', 'MA_CHUONG', r."MA_CHUONG"),
            f_madm('DM_LOAIKHOAN', 'MA_LOAIKHOAN', r."MA_LOAIKHOAN"), f_madm('DM_LOAIKHOAN', 'MA_LOAIKHOAN', r."MA_LOAIKHOAN"),
            f_madm('DM_DUAN', 'MA_DUAN', r."MA_DUAN"), f_madm('DM_DUAN', 'MA_DUAN', r."MA_DUAN"),
            f_madm('DM_HMDA', 'MA_HMDA', r."MA_HMDA"), f_madm('DM_HMDA', 'MA_HMDA', r."MA_HMDA"),
            f_madm('DM_HMGN', 'MA_HMGN', r."MA_HMGN"), f_madm('DM_HMGN', 'MA_HMGN', r."MA_HMGN"),
            f_madm('DM_HMCT', 'MA_HMCT', r."MA_HMCT"), f_madm('DM_HMCT', 'MA_HMCT', r."MA_HMCT"),
            f_madm('DM_CPXD', 'MA_CPXD', r."MA_CPXD"), f_madm('DM_CPXD', 'MA_CPXD', r."MA_CPXD"),
            f_taikhoantrung('CTHM', COALESCE(r."TKNO_GTHM", ''), COALESCE(r."TKCO_GTHM", '')), COALESCE(r."FR_KEY", 0), r."MA_DONVI");
        dem := dem + 1;
    END LOOP;
    RETURN dem;
END
$$ LANGUAGE plpgsql;

-- Seed: the system variables the forms read at their start.
INSERT INTO "BIEN_HT" ("TEN_BIEN", "GIA_TRI", "DIEN_GIAI") VALUES
    ('DEFA_MACHUONG', '', 'Mã chương ngầm định'),
    ('DEFA_MALOAIKHOAN', '', 'Mã loại khoản ngầm định'),
    ('DEFA_MADUAN', '', 'Mã dự án ngầm định'),
    ('DEFA_NGUONVON', '', 'Mã nguồn vốn ngầm định'),
    ('DEFA_MACTMT', '', 'Mã chương trình mục tiêu ngầm định'),
    ('DEFA_TKTHUE_GTGT_RA', '3331', 'Tài khoản thuế GTGT đầu ra'),
    ('DEFA_TKTHUE_GTGT_VAO', '1331', 'Tài khoản thuế GTGT đầu vào'),
    ('DEFA_THUE_GTGT', '10', 'Thuế suất GTGT ngầm định'),
    ('DEFA_TP_DGVND', '0', 'Số chữ số thập phân của đơn giá'),
    ('DEFA_TP_SOLUONG', '0', 'Số chữ số thập phân của số lượng'),
    ('DEFA_TP_TIEN_VND', '0', 'Số chữ số thập phân của số tiền'),
    ('DEFA_HINHTHUC_SOKT', 'Nhật ký chung', 'Hình thức sổ kế toán'),
    ('DEFA_NAM_LUYKE', '', 'Năm lũy kế'),
    ('NUMBER_SEPARATOR', ',', 'Dấu phân cách hàng nghìn'),
    ('REPORT_DESIGNER', 'False', ''),
    ('SUDUNG_CLK', 'False', ''),
    ('SUDUNG_CTMT', 'False', ''),
    ('SUDUNG_PHONGBAN', 'False', ''),
    ('SUDUNG_DINHKHOAN_DONGTHOI', 'False', ''),
    ('SUDUNG_MAUCT_MOI', 'False', ''),
    ('SUDUNG_DUYET_CTU', 'False', ''),
    ('THONGTU_185', 'False', ''),
    ('DEFAULT_MAU_TUHCM', 'False', ''),
    ('DEFAULT_TIENMAT', '111', 'Tài khoản tiền mặt'),
    ('DEFAULT_CHUYENKHOAN', '112', 'Tài khoản tiền gửi'),
    ('DEFAULT_TAMUNG', '141', 'Tài khoản tạm ứng'),
    ('DEFAULT_DSTKCN', '', ''),
    ('DEFAULT_DSTKGIATRI_DUONG', '', '');

INSERT INTO "USERS" ("USER_ID", "USER_NAME", "USER_PASS", "USER_ENABLED", "USER_FULLNAME", "IS_WORKING")
    VALUES ('1', 'admin', '', true, 'Quản trị', false);
INSERT INTO "POS_GROUP" ("POSGROUP_ID", "POSGROUP_NAME") VALUES (1, 'Admin');
INSERT INTO "USER_POSGROUP" ("USER_ID", "POSGROUP_ID") VALUES ('1', 1);
