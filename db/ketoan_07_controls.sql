-- The accounting database: what the helpers of IFS2008_Controls write.
-- LOG: the usage log that CSupportMethod.insertToLOG writes (voucher added, edited, deleted).

CREATE TABLE "LOG" (
    "ID" serial PRIMARY KEY,
    "TEN_FORM" character varying(200),
    "SU_KIEN" character varying(50),
    "MA_CTU" character varying(50),
    "SO_CTU" character varying(50),
    "NGAY_CTU" timestamp without time zone,
    "SO_TIEN" numeric(20,4),
    "KEY" character varying(100),
    "USER_NAME" character varying(100),
    "MA_DONVI" character varying(50),
    "NAM" character varying(10),
    "THOI_GIAN" timestamp without time zone
);
