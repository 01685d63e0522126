-- BillCommon: SQL Server schema of the tables that the data-access services read and write.

-- Administration and organisation (G1) begin
CREATE TABLE d_usingpbx (
    UsingPbxID int IDENTITY(1,1) PRIMARY KEY,
    Brand varchar(50),
    Mode varchar(50),
    CommunName varchar(50),
    CommunDll text,
    CommunParam text,
    PbxDll text,
    PbxParam text,
    PbxState int,
    PBXNAME varchar(50)
);
-- Administration and organisation (G1) end

-- Call records, recordings and call statistics (G2) begin
-- Call records, recordings and call statistics (G2) end

-- Charging rules, operators, areas and trunks (G3) begin
-- Charging rules, operators, areas and trunks (G3) end

-- Bills, output and messages (G4) begin
-- Bills, output and messages (G4) end

-- Warnings and word lists (G5) begin
CREATE TABLE d_warninginfo (
    WarningType int,
    IsStart int,
    BalanceDay int,
    WarningDuration int,
    IsAdminReceive int,
    IsDeptReceive int,
    IsEmployeeReceive int,
    IsOtherReceive int,
    Subject varchar(100),
    Content text,
    TakeEffectDay varchar(200),
    TakeEffectStartTime datetime,
    TakeEffectEndTime datetime
);

CREATE TABLE d_warningreceiver (
    WarningReceiverID int IDENTITY(1,1) PRIMARY KEY,
    AdminID int,
    WarningType int,
    OtherEmail varchar(200)
);

CREATE TABLE d_warningsendset (
    ServerAddress varchar(50),
    Port int,
    UserName varchar(50),
    PassWord varchar(50),
    IsProxy int,
    ProxyType int,
    ProxyServerAddress varchar(50),
    ProxyPort int,
    ProxyName varchar(50),
    ProxyPassWord varchar(50)
);

CREATE TABLE d_chargewarninglog (
    ChargeWarningLogID int IDENTITY(1,1) PRIMARY KEY,
    ExcessCharge decimal(18,4),
    SendTime datetime,
    ExamineUser varchar(50),
    ExamineContent text,
    Receiver varchar(200),
    LimitObject int,
    LimitType int,
    ExtensionNum varchar(50),
    EmployeeName varchar(50),
    DepartmentName varchar(50),
    PhoneLimit decimal(18,4),
    RealityCharge decimal(18,4),
    ReceiveEmail varchar(400),
    IsSend int,
    CallRecordID int,
    UploadState int,
    SubfieldID varchar(50),
    SubfieldName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50)
);

CREATE TABLE d_durationwarninglog (
    DurationWarningLogID int IDENTITY(1,1) PRIMARY KEY,
    CallDirection int,
    CallNumber varchar(50),
    Area varchar(50),
    AreaName varchar(50),
    TelephoneTrafficType int,
    Charge decimal(18,4),
    SendTime datetime,
    ExamineUser varchar(50),
    ExamineContent text,
    Receiver varchar(200),
    ExtensionNum varchar(50),
    EmployeeName varchar(50),
    DepartmentName varchar(50),
    CallDate datetime,
    StartTime datetime,
    EndTime datetime,
    CallDuration datetime,
    ReceiveEmail varchar(400),
    IsSend int,
    CallRecordID int,
    CallHour datetime,
    OverStepHour datetime,
    UploadState int,
    SubfieldID varchar(50),
    SubfieldName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50)
);

CREATE TABLE d_receivewarninglog (
    ReceiveWarningLogID int IDENTITY(1,1) PRIMARY KEY,
    Receiver varchar(200),
    WarningDuration datetime,
    SendTime datetime,
    ExamineUser varchar(50),
    ExamineContent text,
    ReceiveEmail varchar(400),
    IsSend int,
    StopTime datetime,
    UploadState int,
    SubfieldID varchar(50),
    SubfieldName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50)
);

CREATE TABLE d_integrationwarninglog (
    IntegrationWarningLogID int IDENTITY(1,1) PRIMARY KEY,
    Receiver varchar(200),
    StopTime datetime,
    LastDuration datetime,
    OutputType int,
    RecordRemoteIP varchar(50),
    Port varchar(50),
    ExamineUser varchar(50),
    ExamineContent text,
    ReceiveEmail varchar(400),
    IsSend int,
    SendTime datetime,
    UploadState int,
    SubfieldID varchar(50),
    SubfieldName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50)
);

CREATE TABLE d_PhoneWarning (
    id int IDENTITY(1,1) PRIMARY KEY,
    IsStart int,
    Intervals int,
    Times int,
    JFPopup int,
    HWTPopup int,
    FJDegrade int,
    WarningType int,
    ReservedFile nvarchar(50)
);

CREATE TABLE d_PhoneWarningRecord (
    ID int IDENTITY(1,1) PRIMARY KEY,
    YJDate datetime,
    ExtensionNum nvarchar(50),
    YJCS nvarchar(100),
    WarningType int,
    ReservedFile nvarchar(50)
);

CREATE TABLE d_PhoneWarningEmployee (
    ID int,
    EmployeeID int
);

CREATE TABLE d_BlacklistInfo (
    BlacklistInfoID int IDENTITY(1,1) PRIMARY KEY,
    CallNumber varchar(50),
    Remark text,
    ReservedFile varchar(50)
);

CREATE TABLE SensitiveSet (
    id int IDENTITY(1,1) PRIMARY KEY,
    SensitiveName varchar(50)
);

CREATE TABLE SensitiveStatistics (
    id int IDENTITY(1,1) PRIMARY KEY,
    SensitiveName varchar(50),
    SensitiveDate datetime,
    SensitiveCount int
);

CREATE TABLE s_SensitiveWords (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Words varchar(50)
);

CREATE TABLE HotWordsSet (
    id int IDENTITY(1,1) PRIMARY KEY,
    HWMatchingName varchar(50),
    HWReplaceName varchar(50)
);
-- Warnings and word lists (G5) end

-- PBX, resources and wake-up calls (G6) begin
-- PBX, resources and wake-up calls (G6) end
