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
CREATE TABLE d_chargescheme (
    ChargeSchemeID int IDENTITY(1,1) PRIMARY KEY,
    AfterRate decimal(18,4),
    TelephoneTrafficType int,
    IsAddLocalCharge int,
    Remark varchar(200),
    OperatorID int,
    CallDirection int,
    HeadCode varchar(50),
    TargetNum varchar(50),
    StartDuration int,
    StartInterval int,
    StartRate decimal(18,4),
    AfterInterval int
);
CREATE TABLE d_chargecontainarea (
    ChargeSchemeID int NOT NULL,
    TelephoneAreaID int NOT NULL,
    PRIMARY KEY (ChargeSchemeID, TelephoneAreaID)
);
CREATE TABLE d_chargefavorable (
    ChargeFavorableID int IDENTITY(1,1) PRIMARY KEY,
    ChargeSchemeID int,
    StartDate datetime,
    EndDate datetime,
    StartRate decimal(18,4),
    AfterRate decimal(18,4),
    FavorableType int
);
CREATE TABLE d_operator (
    OperatorID int IDENTITY(1,1) PRIMARY KEY,
    OperatorName varchar(50),
    AreaCode varchar(50),
    IsDefault int,
    IsFixPhoneCallIn int,
    IsMobileCallIn int,
    CallOutStartDuration int,
    CallOutStartRate decimal(18,4),
    CallOutAfterDuration int,
    CallOutAfterRate decimal(18,4),
    CallInStartDuration int,
    CallInStartRate decimal(18,4),
    CallInAfterDuration int,
    CallInAfterRate decimal(18,4),
    MobileCallOutStartDuration int,
    MobileCallOutStartRate decimal(18,4),
    MobileCallOutAfterDuration int,
    MobileCallOutAfterRate decimal(18,4),
    MobileCallInStartDuration int,
    MobileCallInStartRate decimal(18,4),
    MobileCallInAfterDuration int,
    MobileCallInAfterRate decimal(18,4)
);
CREATE TABLE d_operatorfavorable (
    OperatorFavorableID int IDENTITY(1,1) PRIMARY KEY,
    FavorableType int,
    OperatorID int,
    StartDate datetime,
    EndDate datetime,
    CallOutStartRate decimal(18,4),
    CallOutAfterRate decimal(18,4),
    CallInStartRate decimal(18,4),
    CallInAfterRate decimal(18,4),
    IsCallIn int
);
CREATE TABLE d_telephonearea (
    TelephoneAreaID int IDENTITY(1,1) PRIMARY KEY,
    AreaCode varchar(50),
    Area varchar(50),
    AreaName varchar(50)
);
CREATE TABLE d_mobilarea (
    MobilAreaID int IDENTITY(1,1) PRIMARY KEY,
    HeadCode varchar(50),
    Area varchar(50),
    AreaName varchar(50)
);
CREATE TABLE d_numberfilter (
    NumberFilterID int IDENTITY(1,1) PRIMARY KEY,
    HeadNum varchar(50),
    NumLength int,
    DelLength int,
    CallDirection varchar(50),
    ChangeNum varchar(50),
    TrunkNum varchar(50),
    UsingPbxID int
);
CREATE TABLE d_billfilter (
    BillFilterID int IDENTITY(1,1) PRIMARY KEY,
    CallDirection varchar(50),
    ExtensionNum varchar(50),
    CallNumber varchar(50),
    TrunkNum varchar(50),
    ReservedFile varchar(50)
);
CREATE TABLE d_trunk (
    TrunkID int IDENTITY(1,1) PRIMARY KEY,
    OperatorID int,
    UsingPbxID int,
    TrunkPort varchar(50),
    TrunkNum varchar(50),
    CallOutNum varchar(50),
    FixedCallRate varchar(50)
);
CREATE TABLE d_balancelog (
    BalanceLogID int IDENTITY(1,1) PRIMARY KEY,
    LogDate datetime,
    EmployeeID int,
    DepartmentID int,
    CallRecordID int,
    EmployeeNumber varchar(50),
    DepartmentName varchar(50),
    BeforeBalance decimal(18,4),
    Charge decimal(18,4),
    AfterBalance decimal(18,4)
);
CREATE TABLE d_rechargelog (
    RechargeLogID int IDENTITY(1,1) PRIMARY KEY,
    EmployeeID int,
    DepartmentID int,
    ExtensionNum varchar(50),
    EmployeeNumber varchar(50),
    EmployeeName varchar(50),
    RechargeDate datetime,
    RechargeCharge decimal(18,4),
    CallCharge decimal(18,4),
    BalanceCharge decimal(18,4),
    RechargeUser varchar(50),
    ReservedFile varchar(50)
);
-- Charging rules, operators, areas and trunks (G3) end

-- Bills, output and messages (G4) begin
-- Bills, output and messages (G4) end

-- Warnings and word lists (G5) begin
-- Warnings and word lists (G5) end

-- PBX, resources and wake-up calls (G6) begin
-- PBX, resources and wake-up calls (G6) end
