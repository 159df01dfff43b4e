-- Schema of DALRIVIKAxNzConfig.db, the series database read by CommonDB.CommonDBDao.
-- Built at build time by CommonClassGrp.csproj: sqlite3 runs this file, then data.sql.
-- Tables and columns are the ones the code's SQL reads (DBHelp.cs, TestItems/ClassOtpItem.cs,
-- GeneralUpdate/UpdateClass.cs).
-- Declared types matter to Mono.Data.Sqlite: DOUBLE reads as Double (REAL would read as Single);
-- INTEGER columns give numeric affinity, so the code's quoted literals (ENABLE='1') compare as numbers.
-- Hex flags (SERIESFLAG, SUFFIX_IDENTIFY) are two upper-case digits stored as TEXT.

-- Driver series. ID sets the list order; INTERFACECFG is a bit mask (bit n = interface n).
CREATE TABLE InventDriver (
    ID              INTEGER PRIMARY KEY,
    SERIESNAME      TEXT    NOT NULL,
    ENABLE          INTEGER NOT NULL,
    INTERFACECFG    INTEGER NOT NULL,
    DEVPOWER        INTEGER NOT NULL,
    SERIESFLAG      TEXT    NOT NULL,
    SUFFIX_IDENTIFY TEXT    NOT NULL,
    PRODUCTIDF      INTEGER NOT NULL,
    TIMERDIMEN      INTEGER NOT NULL,
    TIMERDIMMIN     INTEGER NOT NULL,
    INTOTPCHIP      INTEGER NOT NULL,
    INTOTPCFG       INTEGER NOT NULL,
    CPUCHIP         TEXT,
    TENDIMUI        INTEGER NOT NULL,
    CONTRAINOTHER   INTEGER NOT NULL,
    OTPSET          INTEGER NOT NULL,
    EXTOTPCFG       INTEGER NOT NULL,
    EXTOLCIDF       INTEGER NOT NULL,
    MULCOUNT        INTEGER NOT NULL,
    NFCCHIPSPACE    INTEGER NOT NULL,
    StartNFCAdr     INTEGER,
    AUXCURPLOT      INTEGER,
    ISOFFLINE       INTEGER,
    InputPowerMax   INTEGER,
    OutPowerDefault INTEGER,
    InPowerDefault  INTEGER
);

-- Models of a series; CURRENT_VALUE (mA) is the value in the driver's model bytes 3-4.
-- SERIESNAME + SUFFIX_NAME name one model; no index on them, so the model list keeps ID order.
CREATE TABLE InventModel (
    ID                    INTEGER PRIMARY KEY,
    SERIESNAME            TEXT    NOT NULL,
    SUFFIX_NAME           TEXT    NOT NULL,
    ENABLE                INTEGER NOT NULL,
    CURRENT_VALUE         INTEGER NOT NULL,
    MAXCURRENT            DOUBLE  NOT NULL,
    SMALLPCT              DOUBLE  NOT NULL,
    LARGEPCT              DOUBLE  NOT NULL,
    DROPPCT               DOUBLE  NOT NULL,
    OFFSETPCT             DOUBLE  NOT NULL,
    NEARYPCT              DOUBLE  NOT NULL,
    INFECTPCT             DOUBLE  NOT NULL,
    DROPINFECT            DOUBLE  NOT NULL,
    LIMITCURPCT           INTEGER NOT NULL,
    MAXVOLTAGE            DOUBLE  NOT NULL,
    DEFAULTCUR            DOUBLE  NOT NULL,
    NOLOADVOLMIN          INTEGER,
    NOLOADMAX             INTEGER,
    VOLCAPMIN             INTEGER,
    VOLCAPMAX             INTEGER,
    NOLOADDEFAULT         INTEGER,
    VOLCAPDEFAULT         INTEGER,
    PowerTransferMaxCurA  DOUBLE,
    PowerTransferLargePct DOUBLE
);

-- Per-channel limits of a series with MULCOUNT > 1; CHVALUE runs 1..MULCOUNT.
CREATE TABLE ChannelPara (
    ID                    INTEGER PRIMARY KEY,
    SERIESNAME            TEXT    NOT NULL,
    CHVALUE               INTEGER NOT NULL,
    CHPOWER               INTEGER NOT NULL,
    MAXCURA               DOUBLE  NOT NULL,
    SMALLPCT              DOUBLE  NOT NULL,
    LARGEPCT              DOUBLE  NOT NULL,
    DROPPCT               DOUBLE  NOT NULL,
    OFFSETPCT             DOUBLE  NOT NULL,
    NEARYPCT              DOUBLE  NOT NULL,
    INFECTPCT             DOUBLE  NOT NULL,
    LIMITCURPCT           INTEGER NOT NULL,
    MAXVOLTAGE            DOUBLE  NOT NULL,
    DEFAULTCUR            DOUBLE  NOT NULL,
    NOLOADVOLMIN          INTEGER,
    NOLOADMAX             INTEGER,
    VOLCAPMIN             INTEGER,
    VOLCAPMAX             INTEGER,
    NOLOADDEFAULT         INTEGER,
    VOLCAPDEFAULT         INTEGER,
    PowerTransferMaxCurA  DOUBLE,
    PowerTransferLargePct DOUBLE,
    UNIQUE (SERIESNAME, CHVALUE)
);

-- Supported / unsupported functions per series: ';'-separated keys of ClassDtyFuncation.dicFunctionsName.
CREATE TABLE LEDFun (
    SERIESNAME   TEXT PRIMARY KEY,
    SUPPORTFUN   TEXT,
    NOSUPPORTFUN TEXT
);
CREATE TABLE DALILedFun (
    SERIESNAME   TEXT PRIMARY KEY,
    SUPPORTFUN   TEXT,
    NOSUPPORTFUN TEXT
);
CREATE TABLE DMXLEDFun (
    SERIESNAME   TEXT PRIMARY KEY,
    SUPPORTFUN   TEXT,
    NOSUPPORTFUN TEXT
);

-- Default OTP points per InventDriver.OTPSET; resistances as text ("4.7K"), derated values in %.
CREATE TABLE OTPSetting (
    OTPSetting     INTEGER PRIMARY KEY,
    ExtRecoryText  TEXT    NOT NULL,
    ExtTriggerText TEXT    NOT NULL,
    ExtDeratedText INTEGER NOT NULL,
    IntRecoryText  TEXT    NOT NULL,
    IntTriggerText TEXT    NOT NULL,
    IntDeratedText INTEGER NOT NULL
);

-- Names of the external OTP configurations (InventDriver.EXTOTPCFG).
CREATE TABLE EXTOTPCFG (
    CFGINDEX   INTEGER PRIMARY KEY,
    EXTOTPNAME TEXT
);

-- NTC tables: one row per degree, in ascending temperature (RtoTemp scans them in row order).
-- TemValue in degC, ADValue the converter code, StandardValue the resistance in kOhm.
CREATE TABLE INTTemInfo (
    ID            INTEGER PRIMARY KEY,
    TemValue      INTEGER NOT NULL,
    ADValue       INTEGER NOT NULL,
    StandardValue DOUBLE  NOT NULL
);
CREATE TABLE ExtTab1 (
    ID            INTEGER PRIMARY KEY,
    TemValue      INTEGER NOT NULL,
    ADValue       INTEGER NOT NULL,
    StandardValue DOUBLE  NOT NULL
);

-- External converter code -> resistance in kOhm.
CREATE TABLE ExtQuery (
    AD      INTEGER PRIMARY KEY,
    ReValue DOUBLE NOT NULL
);

-- OTP code (1..254) -> resistance in ohms: InputData on the internal divider, RntcData for the
-- external NTC; TriggerR is the series resistance (only the first row is read).
CREATE TABLE OTPDataInfo (
    HEXData   INTEGER PRIMARY KEY,
    InputData INTEGER NOT NULL,
    RntcData  INTEGER NOT NULL,
    TriggerR  DOUBLE  NOT NULL
);

-- Database version shown by About (UpdateClass.QueryDBversion); 17 = this schema.
CREATE TABLE DatabaseRecord (
    ID          INTEGER PRIMARY KEY,
    DatabaseVer INTEGER NOT NULL
);
