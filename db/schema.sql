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
-- Bills, output and messages (G4) end

-- Warnings and word lists (G5) begin
-- Warnings and word lists (G5) end

-- PBX, resources and wake-up calls (G6) begin
-- PBX, resources and wake-up calls (G6) end
