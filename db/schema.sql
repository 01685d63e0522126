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
CREATE TABLE d_CallRecord (
    CallRecordID int IDENTITY(1,1) PRIMARY KEY,
    CallDuration varchar(20),
    TrunkNum varchar(50),
    CallDirection int,
    CallNumber varchar(50),
    CallType int,
    Area varchar(50),
    AreaName varchar(50),
    TelephoneTrafficType int,
    Charge decimal(18,4),
    ExamineUser varchar(50),
    DepartmentID int,
    ExamineContent text,
    EmployeeID int,
    ExtensionNum varchar(50),
    EmployeeName varchar(50),
    DepartmentName varchar(50),
    CallDate datetime,
    StartTime varchar(20),
    EndTime varchar(20),
    RecordID varchar(50),
    UploadState int,
    SubfieldID varchar(50),
    SubfieldName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50),
    CarryPassword varchar(50),
    ContactName varchar(50),
    ContactDepartment varchar(50),
    ContactJobTitle varchar(50),
    NumberType varchar(10)
);
CREATE TABLE OrkTape (
    id int IDENTITY(1,1) PRIMARY KEY,
    localEntryPoint varchar(50)
);
CREATE TABLE m_calldayrecord (
    CallDayRecordID int IDENTITY(1,1) PRIMARY KEY,
    InternationalCount int,
    IPCount int,
    LocalVoiceCount int,
    LocalInternetCount int,
    OtherCount int,
    InsideCount int,
    TotalCount int,
    LocalDuration int,
    InternalDuration int,
    HMTDuration int,
    DepartmentID int,
    InternationalDuration int,
    IPDuration int,
    LocalVoiceDuration int,
    LocalInternetDuration int,
    OtherDuration int,
    InsideDuration int,
    TotalDuration int,
    LocalCharge decimal(18,4),
    InternalCharge decimal(18,4),
    HMTCharge decimal(18,4),
    EmployeeID int,
    InternationalCharge decimal(18,4),
    IPCharge decimal(18,4),
    LocalVoiceCharge decimal(18,4),
    LocalInternetCharge decimal(18,4),
    OtherCharge decimal(18,4),
    InsideCharge decimal(18,4),
    TotalCharge decimal(18,4),
    RecordDate datetime,
    RecordYear int,
    RecordMonth int,
    ExtensionNum varchar(50),
    One int,
    Two int,
    Three int,
    Four int,
    Five int,
    Six int,
    Seven int,
    Eight int,
    Nine int,
    Ten int,
    EmployeeName varchar(50),
    Eleven int,
    Twelve int,
    Thirteen int,
    Fourteen int,
    Fifteen int,
    Sixteen int,
    Seventeen int,
    Eighteen int,
    Nineteen int,
    Twenty int,
    DepartmentName varchar(50),
    TwentyOne int,
    TwentyTwo int,
    TwentyThree int,
    TwentyFour int,
    LocalCount int,
    InternalCount int,
    HMTCount int,
    Duration400800 int,
    Charge400800 decimal(18,4),
    Count400800 int,
    UploadState int,
    SubfieldID varchar(50),
    SubfieldName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50),
    CarryPassword varchar(50),
    CallDirection varchar(50)
);
CREATE TABLE m_callnumdayrecord (
    CallNumDayRecordID int IDENTITY(1,1) PRIMARY KEY,
    CallNumber varchar(50),
    CallCount int,
    CallDuration int,
    CallCharge decimal(18,4),
    CallDirection int,
    RecordDate datetime,
    UploadState int,
    SubfieldID varchar(50),
    SubfieldName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50)
);
CREATE TABLE m_CallInOutRecord (
    CallInMissedCount int,
    CallInPickedUpCount int,
    CallInPickedUpDuration int,
    RecordDate datetime,
    ReservedFile nvarchar(50),
    UploadState int,
    SubfieldID nvarchar(50),
    SubfieldName nvarchar(50),
    PBXBrand nvarchar(50),
    PBXModel nvarchar(50),
    CallRecordID nvarchar(50),
    EmployeeID int,
    DepartmentID int,
    EmployeeName nvarchar(50),
    DepartmentName nvarchar(50),
    CallOutCount int,
    CallOutDuration int,
    CallOutCharge decimal(18,4)
);
CREATE TABLE m_areadayrecord (
    AreaDayRecordID int IDENTITY(1,1) PRIMARY KEY,
    AreaName varchar(50),
    CallCount int,
    CallDuration int,
    CallCharge decimal(18,4),
    RecordDate datetime,
    UploadState int,
    SubfieldID varchar(50),
    SubfieldName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50),
    Area varchar(50),
    CallDurationFormat varchar(50),
    CallDirection varchar(50)
);
CREATE TABLE d_OperatorCallRecord (
    ID int IDENTITY(1,1) PRIMARY KEY,
    CallNumber nvarchar(50),
    Operating nvarchar(500),
    Area nvarchar(50),
    AreaName nvarchar(50),
    CallMethod nvarchar(20),
    CallID nvarchar(100),
    ReservedFile nvarchar(50),
    ExtensionNum nvarchar(50),
    JobNum nvarchar(50),
    TrueName nvarchar(50),
    CallType nvarchar(50),
    CallDate datetime,
    StartTime nvarchar(20),
    EndTime nvarchar(20),
    CallDuration nvarchar(20)
);
CREATE TABLE d_OperatorTraffic (
    ID int IDENTITY(1,1) PRIMARY KEY,
    CallOutCount int,
    CallAllCount int,
    ReservedFile nvarchar(50),
    ExtensionNum nvarchar(50),
    JobNum nvarchar(50),
    TrueName nvarchar(50),
    CallInCout int,
    AnswerCount int,
    MissedCount int,
    ConsultationCount int,
    BlindTransferCount int
);
CREATE TABLE d_RecordCDR (
    OutInID nvarchar(50),
    StartTime datetime,
    EndTime datetime,
    CallDirection nvarchar(10),
    ExtensionNum nvarchar(50),
    CallNumber nvarchar(50),
    CallDuration int,
    TrunkNumber nvarchar(100),
    RecordingPath text,
    ReservedFile text
);
CREATE TABLE d_RemotelyStorage (
    ConnectionType nvarchar(50),
    ServerAddress nvarchar(50),
    StoragePath nvarchar(50),
    Port int,
    UserName nvarchar(50),
    PassWord nvarchar(50),
    SynMode nvarchar(50),
    UploadCycle int,
    UploadTime datetime
);
CREATE TABLE d_LocalStorage (
    StorageHardDisk nvarchar(50),
    DateDelete int,
    HardDiskDelete int,
    StorageStatus int,
    DefaultPath text
);
CREATE TABLE d_importrecord (
    ImportRecordID int IDENTITY(1,1) PRIMARY KEY,
    CarryPassword varchar(50),
    ImportState int,
    ErrorInfo varchar(50),
    ExtensionNum varchar(50),
    CallDate datetime,
    StartTime varchar(20),
    EndTime varchar(20),
    CallDuration varchar(20),
    TrunkNum varchar(50),
    CallDirection int,
    CallNumber varchar(50)
);
CREATE TABLE d_recordlog (
    RecordLogID int IDENTITY(1,1) PRIMARY KEY,
    CallRecordID int,
    SavePath varchar(300),
    FileName varchar(100),
    RecordText text,
    FileINName varchar(100),
    task_id_IN varchar(100),
    FileOUTName varchar(100),
    task_id_OUT varchar(100)
);
CREATE TABLE d_recordintegration (
    BrandName varchar(50),
    DataBaseType int,
    EndTimeField varchar(50),
    CallTimeField varchar(50),
    ExtensionNumField varchar(50),
    TrunkNumField varchar(50),
    CallDirectionField varchar(50),
    TelephoneNumberField varchar(50),
    CallNumberField varchar(50),
    CalledNumberField varchar(50),
    SavePathField varchar(50),
    FileNameField varchar(50),
    DataBaseAddress varchar(50),
    QuerySentence text,
    URLPath varchar(200),
    TimeBoundValue varchar(50),
    IsStart int,
    RelationShipType int,
    Port int,
    UserName varchar(50),
    PassWord varchar(50),
    DataBaseName varchar(50),
    TableNameField varchar(50),
    CallDateField varchar(50),
    StartTimeField varchar(50)
);
-- Call records, recordings and call statistics (G2) end

-- Charging rules, operators, areas and trunks (G3) begin
-- Charging rules, operators, areas and trunks (G3) end

-- Bills, output and messages (G4) begin
-- Bills, output and messages (G4) end

-- Warnings and word lists (G5) begin
-- Warnings and word lists (G5) end

-- PBX, resources and wake-up calls (G6) begin
-- PBX, resources and wake-up calls (G6) end
