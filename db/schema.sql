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
-- Warnings and word lists (G5) end

-- PBX, resources and wake-up calls (G6) begin
CREATE TABLE d_defaultpbx (
    DefaultPbxID int IDENTITY(1,1) PRIMARY KEY,
    Brand varchar(50),
    Mode varchar(50),
    PbxParamID int,
    IsCommon int
);
CREATE TABLE d_defaultcommun (
    DefaultCommunID int IDENTITY(1,1) PRIMARY KEY,
    DefaultPbxID int,
    CommunName varchar(50),
    CommunDll text,
    CommunParam text
);
CREATE TABLE d_commonpbxparam (
    CommonPbxParamID int IDENTITY(1,1) PRIMARY KEY,
    TargetLocation varchar(50),
    PasswordLocation varchar(50),
    RepairTag varchar(50),
    CalloutnumLocation varchar(50),
    CalloutnumTag varchar(50),
    CallinBill varchar(50),
    CallinTagLocation varchar(50),
    CallinTag varchar(50),
    CalloutBill varchar(50),
    CalloutTagLocation varchar(50),
    UselessRows varchar(500),
    CalloutTag varchar(50),
    InlineBill varchar(50),
    InlineTagLocation varchar(50),
    InlineTag varchar(50),
    OutFlashTagLocation varchar(50),
    OutFlashTag varchar(50),
    InFlashTagLocation varchar(50),
    InFlashTag varchar(50),
    OutConferenceTagLocation varchar(50),
    OutConferenceTag varchar(50),
    CallinLocation varchar(50),
    InConferenceTagLocation varchar(50),
    InConferenceTag varchar(50),
    OutNotreceiveTagLocation varchar(50),
    OutNotreceiveTag varchar(50),
    InNotreceiveTagLocation varchar(50),
    InNotreceiveTag varchar(50),
    BillIDLocation varchar(50),
    FeedbackStr varchar(50),
    YearLocation varchar(50),
    MonthLacation varchar(50),
    CalloutLocation varchar(50),
    DayLocation varchar(50),
    StartHourLocation varchar(50),
    StartMinuteLocation varchar(50),
    StartSecondLocation varchar(50),
    StartAmpmLocation varchar(50),
    EndHourLocation varchar(50),
    EndMinuteLocation varchar(50),
    EndSecondLocation varchar(50),
    EndAmpmLocation varchar(50),
    CallHourLocation varchar(50),
    OutExtLocation varchar(50),
    CallMinuteLocation varchar(50),
    CallSecondLocation varchar(50),
    SecondFactor varchar(50),
    AmTag varchar(50),
    PmTag varchar(50),
    InExtLocation varchar(50),
    OutTrunkLocation varchar(50),
    InTrunkLocation varchar(50),
    InLineLocation varchar(50)
);
CREATE TABLE d_specialpbxparam (
    SpecialPbxParamID int IDENTITY(1,1) PRIMARY KEY,
    Brand varchar(50),
    Mode varchar(50),
    PbxParam text
);
CREATE TABLE d_specialcommunparam (
    SpecialCommunParamID int IDENTITY(1,1) PRIMARY KEY,
    CommunName varchar(50),
    CommunDll text,
    CommunParam text,
    Brand varchar(50),
    Mode varchar(50)
);
CREATE TABLE d_resourceoccupylog (
    ResourceOccupyLogID int IDENTITY(1,1) PRIMARY KEY,
    CPUAmount decimal(18,4),
    CPUOccupancyRates decimal(18,4),
    MemoryAmount int,
    MemoryOccupancyRates int,
    SoftRunTime varchar(255),
    SystemRunTime varchar(255),
    SendTime datetime,
    ExamineUser varchar(50),
    ExamineContent text,
    UploadState int,
    SubfieldID varchar(50),
    SubfieldName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50)
);
CREATE TABLE d_WakeRecord (
    WakeRecordID int IDENTITY(1,1) PRIMARY KEY,
    ExtensionNum varchar(50),
    EmployeeName varchar(50),
    WakeDate datetime,
    WakeResult varchar(50),
    ReservedFile varchar(50),
    RelevanceParameter varchar(50)
);
CREATE TABLE d_WakeCacheRecord (
    WakeID int IDENTITY(1,1) PRIMARY KEY,
    ExtensionNum varchar(50),
    WakeNum int,
    WakeDate datetime,
    WakeState int,
    ReservedFile varchar(50)
);
-- PBX, resources and wake-up calls (G6) end
