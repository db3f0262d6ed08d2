-- WeightSysDBSingle: the local catalog (GlobalDefination.KSCon_str).
-- Plain T-SQL, each statement ends with a semicolon. Run SampleData.sql after it for data to try the screens with.

-- Purchase records (收购检斤). Every numeric column defaults to 0: the INSERT of Frm_ComPur leaves most of
-- them out, its MaoZhong==0 test does int.Parse of the value, and Frm_DataUpload copies them as bare
-- numbers into its INSERT text. The Tag flags default to 0 because the uploads bool.Parse every one.
CREATE TABLE T_Record (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Barcode nvarchar(50),
    Date nvarchar(20),
    SID int DEFAULT 0,
    VehicleNo nvarchar(50),
    VehicleType nvarchar(50),
    MailzeFrom nvarchar(50),
    ProductName nvarchar(50),
    ProductType nvarchar(50),
    RongZhong float DEFAULT 0,
    DengJi nvarchar(20),
    MaoZhong int DEFAULT 0,
    PiZhong int DEFAULT 0,
    DQTY_EWai float DEFAULT 0,
    JingZhong int DEFAULT 0,
    ShuiFen float DEFAULT 0,
    DQTY_ShuiFen float DEFAULT 0,
    ZaZhi float DEFAULT 0,
    DQTY_ZaZhi float DEFAULT 0,
    MeiBian float DEFAULT 0,
    DQTY_MeiBian float DEFAULT 0,
    HongShang float DEFAULT 0,
    DQTY_HongShang float DEFAULT 0,
    BuWanShan float DEFAULT 0,
    PoSun float DEFAULT 0,
    DQTY_heji float DEFAULT 0,
    Net_JingZhong float DEFAULT 0,
    Price float DEFAULT 0,
    Amount float DEFAULT 0,
    UnloadExpense float DEFAULT 0,
    ActualAmount float DEFAULT 0,
    QTY_ShuiFen float DEFAULT 0,
    QTY_ZaZhi float DEFAULT 0,
    QTY_MeiBian float DEFAULT 0,
    QTY_HongShang float DEFAULT 0,
    QTY_PoSun float DEFAULT 0,
    QTY_JueGan float DEFAULT 0,
    Region nvarchar(50),
    CompanyName nvarchar(100),
    House nvarchar(50),
    InsTime nvarchar(50),
    Inspector nvarchar(50),
    InfoTime nvarchar(50),
    InfoPerson nvarchar(50),
    xxdPrtTimes nvarchar(20),
    InTime nvarchar(50),
    InBalance nvarchar(50),
    InPerson nvarchar(50),
    OutTime nvarchar(50),
    OutBalance nvarchar(50),
    OutPerson nvarchar(50),
    InvTime nvarchar(50),
    InvPerson nvarchar(50),
    InvPrtTimes nvarchar(20),
    Seller nvarchar(50),
    CerType nvarchar(20),
    CerNo nvarchar(50),
    Address nvarchar(200),
    xiang nvarchar(50),
    cun nvarchar(50),
    tun nvarchar(50),
    PayTime nvarchar(50),
    PayPerson nvarchar(50),
    WorkGroup nvarchar(50),
    Model nvarchar(50),
    CreateDate nvarchar(50),
    TagBalance bit DEFAULT 0,
    TagInV bit DEFAULT 0,
    TagPrint bit DEFAULT 0,
    TagPay bit DEFAULT 0,
    TagRefused bit DEFAULT 0,
    BeiZhu nvarchar(200),
    Status nvarchar(20),
    Allowed nvarchar(20),
    WriteFlag nvarchar(20),
    CardState nvarchar(20),
    Vbatchcode nvarchar(50),
    InvoiceCode nvarchar(50),
    InvoiceNumber nvarchar(50),
    freeitem01 nvarchar(50),
    freeitem02 nvarchar(50),
    freeitem03 nvarchar(50),
    freeitem04 nvarchar(50),
    freeitem05 nvarchar(50),
    freeitem06 nvarchar(50),
    freeitem07 nvarchar(50),
    freeitem08 nvarchar(50),
    freeitem09 nvarchar(50),
    freeitem10 nvarchar(50),
    nfreeitem01 float DEFAULT 0,
    nfreeitem02 float DEFAULT 0,
    nfreeitem03 float DEFAULT 0,
    nfreeitem04 float DEFAULT 0,
    nfreeitem05 float DEFAULT 0
);

-- Records restored from the XML backup of another depot (Frm_BackupDataTableRecovery).
CREATE TABLE T_RecordGD (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Barcode nvarchar(50),
    Date nvarchar(20),
    VehicleNo nvarchar(50),
    MailzeFrom nvarchar(50),
    RongZhong float,
    DengJi nvarchar(20),
    MaoZhong int,
    PiZhong int,
    DQTY_EWai float,
    JingZhong int,
    ShuiFen float,
    DQTY_ShuiFen float,
    ZaZhi float,
    DQTY_ZaZhi float,
    MeiBian float,
    DQTY_MeiBian float,
    HongShang float,
    DQTY_HongShang float,
    BuWanShan float,
    PoSun float,
    DQTY_heji float,
    Net_JingZhong float,
    Price float,
    Amount float,
    UnloadExpense float,
    nfreeitem01 float,
    ActualAmount float,
    Region nvarchar(50),
    House nvarchar(50),
    InTime nvarchar(50),
    InBalance nvarchar(50),
    InPerson nvarchar(50),
    OutTime nvarchar(50),
    OutBalance nvarchar(50),
    OutPerson nvarchar(50),
    Seller nvarchar(50),
    CerNo nvarchar(50),
    Address nvarchar(200),
    QTY_ShuiFen float,
    QTY_ZaZhi float,
    QTY_MeiBian float,
    QTY_HongShang float,
    QTY_PoSun float,
    QTY_JueGan float,
    ProductName nvarchar(50),
    ProductType nvarchar(50),
    TagBalance bit,
    TagInV bit,
    WriteFlag nvarchar(20),
    freeitem01 nvarchar(50),
    freeitem02 nvarchar(50),
    freeitem03 nvarchar(50),
    freeitem04 nvarchar(50),
    freeitem05 nvarchar(50),
    freeitem06 nvarchar(50),
    CardState nvarchar(20),
    VehicleType nvarchar(50),
    xiang nvarchar(50)
);

-- Transfer slips (调拨检斤). TagsInBalance defaults to 0 (pending): the slip list filters on it.
-- Numeric columns default to 0 because Frm_DataUpload copies them as bare numbers.
CREATE TABLE T_Transfer (
    ID int IDENTITY(1,1) PRIMARY KEY,
    BarCode nvarchar(50),
    SID int DEFAULT 0,
    VehicleNo nvarchar(50),
    Date nvarchar(20),
    Intime nvarchar(50),
    OutTime nvarchar(50),
    InBalance nvarchar(50),
    OutBalance nvarchar(50),
    MailzeFrom nvarchar(50),
    Water float DEFAULT 0,
    Inpurity float DEFAULT 0,
    Grade nvarchar(20),
    PureRate float DEFAULT 0,
    Mildew float DEFAULT 0,
    dry_injure nvarchar(20),
    WHLoc nvarchar(50),
    Deduct float DEFAULT 0,
    JINCHEZHONGLIANG int DEFAULT 0,
    CHUCHEZHONGLIANG int DEFAULT 0,
    GrossWeight int DEFAULT 0,
    Weight int DEFAULT 0,
    NetWeight int DEFAULT 0,
    WaterDeduct float DEFAULT 0,
    InpurityDeduct float DEFAULT 0,
    MildewDeduct float DEFAULT 0,
    DryDeduct float DEFAULT 0,
    MildewQTY float DEFAULT 0,
    NetTotal float DEFAULT 0,
    InQty float DEFAULT 0,
    DryQty float DEFAULT 0,
    TagsInBalance bit DEFAULT 0,
    InInspector nvarchar(50),
    OutInspector nvarchar(50),
    create_date nvarchar(50),
    sample_man nvarchar(50),
    product_name nvarchar(50),
    product_type nvarchar(50),
    beizhu nvarchar(200),
    ReceUnit nvarchar(100),
    Freight float DEFAULT 0,
    FreightAmount float DEFAULT 0,
    Sendreceive nvarchar(20),
    Amount float DEFAULT 0,
    Price float DEFAULT 0,
    Region nvarchar(50),
    CompanyName nvarchar(100)
);

-- Price rules (Frm_SourcePrice). Frm_SourcePrice reads select * by position, so keep this order:
-- 0 ID .. 26 InpDeductPrice.
CREATE TABLE T_SourcePrice (
    ID int IDENTITY(1,1) PRIMARY KEY,
    EffectedDate nvarchar(50),
    RegionName nvarchar(50),
    MailzeFrom nvarchar(50),
    Type nvarchar(20),
    Grade nvarchar(20),
    Price float,
    WaterSTD float,
    WaterAddQTY float,
    WaterDeductQTY float,
    InpSTD float,
    InpDeductQTY float,
    InpAddQTY float,
    MildewSTD float,
    MildewDeductQTY float,
    DrySTD float,
    DryDeductQTY float,
    UnloadPrice float,
    UnloadQty float,
    SetBy nvarchar(50),
    DefaultFlag bit,
    ProductName nvarchar(50),
    WaterLow float,
    WaterHigh float,
    WaterDeductPrice float,
    FullSunFees float,
    InpDeductPrice float
);

-- Grades by density: a density d has the grade whose RZD <= d < RZG.
CREATE TABLE T_DRTable (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Grade nvarchar(20),
    RZD float,
    RZG float,
    DefaultFlag bit
);

CREATE TABLE T_RegionClass (
    ID int IDENTITY(1,1) PRIMARY KEY,
    RegionName nvarchar(50)
);

CREATE TABLE T_FoodProperties (
    id int IDENTITY(1,1) PRIMARY KEY,
    FoodProperties nvarchar(50),
    Flag int
);

-- Frm_FoodBuyGeneralReport takes the first column of the first row as a number (> 0 = modules present).
CREATE TABLE T_Menu (
    ID int IDENTITY(1,1) PRIMARY KEY,
    MenuID nvarchar(20),
    MenuName nvarchar(50)
);

CREATE TABLE T_PullIntoCapital (
    ID int IDENTITY(1,1) PRIMARY KEY,
    PullIntoDate nvarchar(20),
    PullIntoCapital float
);

-- CreateDate defaults to the time of the insert: Frm_Supplier inserts only the name and shows CreateDate.
CREATE TABLE T_Supplier (
    id int IDENTITY(1,1) PRIMARY KEY,
    Supplier nvarchar(100),
    CreateDate datetime DEFAULT CURRENT_TIMESTAMP
);

-- Scale settings per computer. Frm_TuneOutWeight reads select * by position:
-- [1] scale name, [4] baud, [5] data bits, [6] parity, [7] stop bits, [8] port, [9] meter type.
CREATE TABLE T_Balance (
    id int IDENTITY(1,1) PRIMARY KEY,
    BalanceName nvarchar(50),
    CName nvarchar(50),
    CIP nvarchar(50),
    BaudRate int,
    DataBits int,
    Parity nvarchar(10),
    StopBits nvarchar(20),
    Port nvarchar(50),
    Biao nvarchar(20)
);

-- Indicator frame layouts. Read by position: [1] Bsign, [2] Bstart, [3] Blen, [4] Bflow, [5] TimerInterval.
CREATE TABLE T_Meter (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Bsign nvarchar(10),
    Bstart int,
    Blen int,
    Bflow int,
    TimerInterval int,
    Biao nvarchar(20)
);

-- Settings loaded at start into the GlobalDefination fields of the same names (first row by RegionID).
CREATE TABLE T_SystemSetting (
    RegionID int PRIMARY KEY,
    RegionName nvarchar(50),
    DWMC nvarchar(100),
    RegionAddress nvarchar(200),
    InvoiceCode nvarchar(50),
    InvoiceNumber nvarchar(50),
    InvoicePrinter nvarchar(100),
    BatchNumber nvarchar(50),
    Registrar nvarchar(50),
    Checker nvarchar(50),
    InPerson nvarchar(50),
    Reckoner nvarchar(50),
    Payment nvarchar(50),
    SS_InvoiceType int,
    SS_InvoiceLeft int,
    SS_InvoiceTop int,
    SS_WeightLimit float,
    SS_ReSetBalance bit,
    SS_FoodSourceInfo bit,
    CardMustFill bit,
    RecordInVFunction bit,
    DefTransferDirection bit,
    APriceMethods bit,
    Sign06 bit,
    Sign17 bit,
    Sign22 bit,
    Sign25 bit,
    Sign26 bit,
    Sing03 bit,
    Sing14 bit
);

CREATE TABLE T_SysLog (
    ID int IDENTITY(1,1) PRIMARY KEY,
    UserName nvarchar(50),
    LogTime datetime,
    Action nvarchar(100),
    Detail nvarchar(500)
);

CREATE TABLE T_SysModify (
    ID int IDENTITY(1,1) PRIMARY KEY,
    RecordKey nvarchar(50),
    FieldName nvarchar(50),
    OldValue nvarchar(200),
    NewValue nvarchar(200),
    Extra nvarchar(200),
    Module nvarchar(50),
    UserName nvarchar(50),
    ModifyTime datetime
);
