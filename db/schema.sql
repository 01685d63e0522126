-- BillCommon: SQL Server schema of the tables that the data-access services read and write.

-- Administration and organisation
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
CREATE TABLE d_admin (
    AdminID int IDENTITY(1,1) PRIMARY KEY,
    UserName varchar(50),
    TrueName varchar(50),
    PassWord varchar(50),
    Email varchar(200),
    FunctionAuthority varchar(200),
    TelephoneTrafficAuthority varchar(200)
);
CREATE TABLE d_AuthorityEmployee (
    AuthorityEmployeeID int IDENTITY(1,1) PRIMARY KEY,
    AdminID int,
    EmployeeID int
);
CREATE TABLE d_Employee (
    EmployeeID int IDENTITY(1,1) PRIMARY KEY,
    EmployeeName varchar(50),
    ExtensionNum varchar(50)
);
CREATE TABLE d_Department (
    DepartmentID int IDENTITY(1,1) PRIMARY KEY,
    DepartmentName varchar(50),
    Email varchar(200),
    MonthChargeLimit decimal(18,4),
    OperationWarning int,
    PercentWarning int,
    LimitPercent decimal(18,4),
    MonthBalance decimal(18,4),
    MonthChargeUse decimal(18,4),
    ParentDepartmentID int,
    DepartmentGUID varchar(50)
);
CREATE TABLE d_AdminAttendant (
    AdminAttendantID int IDENTITY(1,1) PRIMARY KEY,
    AdminID int,
    PhoneNum varchar(50),
    PhoneIP varchar(50),
    PhoneUserName varchar(50),
    PhonePassword varchar(50),
    CallMode varchar(10),
    CallOut varchar(10),
    CallAnswer varchar(10),
    CallTransfer varchar(10),
    CallRetrieve varchar(10),
    CallHangup varchar(10),
    CallConference varchar(10),
    CallHold varchar(10),
    CallRestore varchar(10),
    CallIntrusion varchar(10),
    CallDemolitions varchar(10),
    ReservedFile text
);
CREATE TABLE s_AdministratorSet (
    AdministratorID int IDENTITY(1,1) PRIMARY KEY,
    UserName nvarchar(50),
    AdministratorName nvarchar(50),
    ContactInformation nvarchar(50),
    PassWord nvarchar(50),
    QueryRight nvarchar(200),
    Remark text
);
CREATE TABLE s_AdministratorRight (
    AdministratorRightID int IDENTITY(1,1) PRIMARY KEY,
    UserName nvarchar(50),
    SubfieldID int
);
CREATE TABLE s_SubfieldSet (
    SubfieldID int IDENTITY(1,1) PRIMARY KEY,
    SubfieldName varchar(50),
    IPAddress varchar(50),
    Port int,
    UserName varchar(50),
    PassWord varchar(50),
    DatabaseName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50),
    MACAddress varchar(50)
);
CREATE TABLE d_ContactsList (
    ID int IDENTITY(1,1) PRIMARY KEY,
    UserName varchar(50),
    ContactName varchar(50),
    CompanyName varchar(100),
    DepartmentName nvarchar(100),
    JobTitle nvarchar(100),
    OfficePhone nvarchar(50),
    MobilePhone nvarchar(50),
    Mail nvarchar(100),
    ReservedFile varchar(50),
    ContactPinYin varchar(50),
    DepartmentPinYin varchar(50),
    JobTitlePinYin varchar(50),
    HomePhoneOne varchar(50),
    HomePhoneTwo varchar(50),
    MobilePhoneTwo varchar(50),
    MobilePhoneThree varchar(50),
    MobilePhoneFour varchar(50),
    PortraitureOne varchar(50),
    PortraitureTwo varchar(50),
    MobileEmail varchar(50),
    WorkEmail varchar(50),
    Address varchar(50),
    Remarks varchar(50),
    ContactsDirectoryID int,
    OfficesName varchar(50),
    OrderByTop int
);
CREATE TABLE d_ContactsDirectory (
    ContactsDirectoryID int IDENTITY(1,1) PRIMARY KEY,
    ContactsDirectoryName varchar(50),
    ParentContactsDirectoryID int
);
CREATE TABLE s_AppConfig (
    AppConfigID int IDENTITY(1,1) PRIMARY KEY,
    ItemKey varchar(50),
    ItemValue varchar(max)
);
CREATE TABLE d_softset (
    SoftsetID int IDENTITY(1,1) PRIMARY KEY,
    LoginName varchar(200),
    LoginPath image
);
CREATE TABLE d_operaterecordlog (
    OperateRecordID int IDENTITY(1,1) PRIMARY KEY,
    OperateDate varchar(50),
    OperateTime varchar(50),
    OperateType varchar(50),
    UserName varchar(20),
    RealName varchar(20),
    Content varchar(200),
    UploadState int,
    SubfieldID varchar(50),
    SubfieldName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50)
);
CREATE TABLE d_backupset (
    BackupsetID int IDENTITY(1,1) PRIMARY KEY,
    BackupPath text,
    ExecuteInterval int,
    ExecuteTime datetime,
    DeleteInterval int,
    IsStart int,
    UpdateDateTime datetime
);
CREATE TABLE d_backupnote (
    BackupNoteID int IDENTITY(1,1) PRIMARY KEY,
    BackupDate datetime,
    BackupPath text,
    FileName varchar(50),
    BackupType int,
    BackupContent varchar(100),
    BackupResult int,
    BackupUser varchar(50)
);

-- Call records, recordings and call statistics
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
    RecordText varchar(max),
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

-- Charging rules, operators, areas and trunks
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

-- Bills, output and messages
CREATE TABLE d_billinfo (
    BillType int PRIMARY KEY,
    IsStart int,
    IsAdminReceive int,
    IsOtherReceive int,
    Subject varchar(100),
    Content text,
    IsSendAffix int
);
CREATE TABLE d_billreceiver (
    BillReceiverID int IDENTITY(1,1) PRIMARY KEY,
    AdminID int,
    OtherEmail varchar(200),
    BillType int
);
CREATE TABLE d_billsendset (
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
CREATE TABLE d_billset (
    IsMonthSend int,
    WeekSendTime datetime,
    DayBalanceCyc datetime,
    DaySendTime datetime,
    IsWeekSend int,
    IsDaySend int,
    MonthBalanceCyc int,
    MonthBalanceDay int,
    MonthBalanceTime datetime,
    MonthSendTime datetime,
    WeekBalanceCyc varchar(50),
    WeekBalanceTime datetime
);
CREATE TABLE d_billtype (
    LocalCalls int,
    InternalLong int,
    HMTLong int,
    InternationalLong int,
    IPLong int,
    LocalVoice int,
    LocalInternet int,
    Other int,
    BillType int,
    LocalCallIn int
);
CREATE TABLE d_printsetting (
    HeaderContent varchar(500),
    HeaderFontfamily varchar(50),
    HeaderFontsize int,
    HeaderFontstyle int,
    FooterContent varchar(500),
    FooterFontfamily varchar(50),
    FooterFontsize int,
    FooterFontstyle int
);
CREATE TABLE d_outputintegration (
    OutputIntegrationID int IDENTITY(1,1) PRIMARY KEY,
    State int,
    COMPort varchar(10),
    COMBaudRate varchar(10),
    COMParity varchar(10),
    COMDataBits varchar(10),
    COMStopBits varchar(10),
    CallDirectionMark int,
    CallTypeMark int,
    CallDirectionPar text,
    CallTypePar varchar(500),
    OutputPath varchar(50),
    SendCoding varchar(10),
    IsStartFileOutput int,
    IsStartUDP int,
    IsStartCOM int,
    FileName varchar(50),
    OutputFormat varchar(50),
    RecordRemoteIP varchar(50),
    Port int,
    OutputField varchar(50),
    OutputString varchar(500),
    Compart varchar(10),
    OutputMode varchar(10),
    SerialPortProtocol varchar(50),
    InOutParameter text,
    ExtensionGradeParameter text,
    WineTubeWakeParameter text,
    MiddleWareParameter text,
    IsCheckInOut int,
    IsWare int,
    IsOutput int,
    OutputType varchar(10),
    IsFTMNB int,
    MiddleRoomStateParameter text,
    MiddleMNBParameter text,
    ExchangeHousesParameter text
);
CREATE TABLE d_WeiXinIntegration (
    IsStart int,
    IsCallOut int,
    IsCallIn int,
    IsMissCall int,
    IsWarning int,
    companyID int,
    companyName nvarchar(50),
    AppID nvarchar(50)
);
CREATE TABLE m_smstemplate (
    temeplateId int IDENTITY(1,1) PRIMARY KEY,
    temeplateName varchar(255),
    DepartmentName varchar(500),
    DepartmentId varchar(500),
    EmployeeId varchar(500),
    EmployeeName varchar(500),
    CallInMsg int,
    CallOutMsg int,
    SignName varchar(150),
    MsgContent varchar(500),
    MsgWordsNumber int,
    MsgWordsCount int,
    MsgSendType int
);
CREATE TABLE m_HangUpSmsSendRecord (
    MsgID int IDENTITY(1,1) PRIMARY KEY,
    ExamineContent nvarchar(400),
    ExamineUser nvarchar(50),
    SendDate varchar(50),
    SendTime varchar(50),
    ReceiveNumber varchar(50),
    MsgContent nvarchar(400),
    MsgWordsCount int,
    MsgCount int,
    SendResult int,
    CallDirection varchar(50)
);
CREATE TABLE d_GoodbyeSMSWarningLog (
    GoodbyeSMSWarningLogID int IDENTITY(1,1) PRIMARY KEY,
    Receiver varchar(500),
    ReceiveEmail text,
    SendTime datetime,
    ReceiveObjects varchar(500),
    SendSubject varchar(50),
    SendContent varchar(500),
    ExamineUser varchar(50),
    ExamineContent varchar(500),
    IsSend int,
    UploadState int,
    SubfieldID varchar(50),
    SubfieldName varchar(50),
    PBXBrand varchar(50),
    PBXModel varchar(50)
);
CREATE TABLE d_Voicemail (
    VoicemailID int IDENTITY(1,1) PRIMARY KEY,
    VoiceDate datetime,
    VoiceDuration datetime,
    CallNumber varchar(50),
    ExtensionNum varchar(50),
    EmployeeName varchar(50),
    CheckInDate datetime,
    RoomState varchar(50),
    ReservedFile varchar(500),
    ListenStatus varchar(50)
);

-- Warnings and word lists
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

-- PBX, resources and wake-up calls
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
    RepairTag varchar(500),
    CalloutnumLocation varchar(50),
    CalloutnumTag varchar(500),
    CallinBill varchar(50),
    CallinTagLocation varchar(50),
    CallinTag varchar(500),
    CalloutBill varchar(50),
    CalloutTagLocation varchar(50),
    UselessRows varchar(500),
    CalloutTag varchar(500),
    InlineBill varchar(50),
    InlineTagLocation varchar(50),
    InlineTag varchar(500),
    OutFlashTagLocation varchar(50),
    OutFlashTag varchar(500),
    InFlashTagLocation varchar(50),
    InFlashTag varchar(500),
    OutConferenceTagLocation varchar(50),
    OutConferenceTag varchar(500),
    CallinLocation varchar(50),
    InConferenceTagLocation varchar(50),
    InConferenceTag varchar(500),
    OutNotreceiveTagLocation varchar(50),
    OutNotreceiveTag varchar(500),
    InNotreceiveTagLocation varchar(50),
    InNotreceiveTag varchar(500),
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
