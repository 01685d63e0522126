/*
 * Keeps a large set of settings in one serializable object: serial-port parameters held as text,
 * integer flags and marks, output paths and formats, a remote IP and a port, and several parameter
 * strings. Each property only writes and reads its own private field, so no setting is validated,
 * parsed or checked against another here. Values stay null until assigned. Any consumer that opens
 * a port or writes a file must convert and check them itself.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Outputintegration
    /// </summary>
    [Serializable]
    public class Outputintegration
    {
        /// <summary>
        /// The constructor assigns nothing, so every flag is null, not 0. A caller that compares a
        /// flag to 1 must also expect null.
        /// </summary>
        public Outputintegration()
        { }
        private int? _State;
        public int? State
        {
            set { _State = value; }
            get { return _State; }
        }
        /// <summary>
        /// All COM settings are strings. A baud rate such as "9600" or a data-bits value of "8"
        /// reaches consumers as text and must be parsed, and a blank or malformed value is not
        /// rejected here.
        /// </summary>
        private string _COMPort;
        public string COMPort
        {
            set { _COMPort = value; }
            get { return _COMPort; }
        }
        private string _COMBaudRate;
        public string COMBaudRate
        {
            set { _COMBaudRate = value; }
            get { return _COMBaudRate; }
        }
        private string _COMParity;
        public string COMParity
        {
            set { _COMParity = value; }
            get { return _COMParity; }
        }
        private string _COMDataBits;
        public string COMDataBits
        {
            set { _COMDataBits = value; }
            get { return _COMDataBits; }
        }
        private string _COMStopBits;
        public string COMStopBits
        {
            set { _COMStopBits = value; }
            get { return _COMStopBits; }
        }
        /// <summary>
        /// The two Mark properties are int?, while the matching Par properties below are strings.
        /// This class keeps no link between a mark and its parameter string.
        /// </summary>
        private int? _CallDirectionMark;
        public int? CallDirectionMark
        {
            set { _CallDirectionMark = value; }
            get { return _CallDirectionMark; }
        }
        private int? _CallTypeMark;
        public int? CallTypeMark
        {
            set { _CallTypeMark = value; }
            get { return _CallTypeMark; }
        }
        private string _CallDirectionPar;
        public string CallDirectionPar
        {
            set { _CallDirectionPar = value; }
            get { return _CallDirectionPar; }
        }
        private string _CallTypePar;
        public string CallTypePar
        {
            set { _CallTypePar = value; }
            get { return _CallTypePar; }
        }
        private string _OutputPath;
        public string OutputPath
        {
            set { _OutputPath = value; }
            get { return _OutputPath; }
        }
        /// <summary>
        /// SendCoding is a plain string. Turning it into a real text encoding, and handling a name
        /// the platform does not recognise, is left to whatever reads this value.
        /// </summary>
        private string _SendCoding;
        public string SendCoding
        {
            set { _SendCoding = value; }
            get { return _SendCoding; }
        }
        /// <summary>
        /// IsStartFileOutput, IsStartUDP and IsStartCOM are independent int? values, so any
        /// combination can be stored at once, including all three set or none.
        /// </summary>
        private int? _IsStartFileOutput;
        public int? IsStartFileOutput
        {
            set { _IsStartFileOutput = value; }
            get { return _IsStartFileOutput; }
        }
        private int? _IsStartUDP;
        public int? IsStartUDP
        {
            set { _IsStartUDP = value; }
            get { return _IsStartUDP; }
        }
        private int? _IsStartCOM;
        public int? IsStartCOM
        {
            set { _IsStartCOM = value; }
            get { return _IsStartCOM; }
        }
        private string _FileName;
        public string FileName
        {
            set { _FileName = value; }
            get { return _FileName; }
        }
        private string _OutputFormat;
        public string OutputFormat
        {
            set { _OutputFormat = value; }
            get { return _OutputFormat; }
        }
        /// <summary>
        /// RecordRemoteIP is kept as text, and nothing here checks that it parses as an IP address.
        /// </summary>
        private string _RecordRemoteIP;
        public string RecordRemoteIP
        {
            set { _RecordRemoteIP = value; }
            get { return _RecordRemoteIP; }
        }
        /// <summary>
        /// Port is int? with no range check. If it is used as a network port, values outside
        /// 0–65535, such as -1 or 70000, are stored without complaint, and range checks fall to the
        /// code that opens the connection.
        /// </summary>
        private int? _Port;
        public int? Port
        {
            set { _Port = value; }
            get { return _Port; }
        }
        private string _OutputField;
        public string OutputField
        {
            set { _OutputField = value; }
            get { return _OutputField; }
        }
        /// <summary>
        /// OutputField, OutputString and Compart are separate strings. This class neither builds
        /// OutputString from the other two nor splits anything by Compart.
        /// </summary>
        private string _OutputString;
        public string OutputString
        {
            set { _OutputString = value; }
            get { return _OutputString; }
        }
        private string _Compart;
        public string Compart
        {
            set { _Compart = value; }
            get { return _Compart; }
        }
        private string _OutputMode;
        public string OutputMode
        {
            set { _OutputMode = value; }
            get { return _OutputMode; }
        }
        private string _SerialPortProtocol;
        public string SerialPortProtocol
        {
            set { _SerialPortProtocol = value; }
            get { return _SerialPortProtocol; }
        }
        private string _InOutParameter;
        public string InOutParameter
        {
            set { _InOutParameter = value; }
            get { return _InOutParameter; }
        }
        private string _ExtensionGradeParameter;
        public string ExtensionGradeParameter
        {
            set { _ExtensionGradeParameter = value; }
            get { return _ExtensionGradeParameter; }
        }
        private string _WineTubeWakeParameter;
        public string WineTubeWakeParameter
        {
            set { _WineTubeWakeParameter = value; }
            get { return _WineTubeWakeParameter; }
        }
        private string _MiddleWareParameter;
        public string MiddleWareParameter
        {
            set { _MiddleWareParameter = value; }
            get { return _MiddleWareParameter; }
        }
        /// <summary>
        /// IsCheckInOut, IsWare, IsOutput and IsFTMNB follow the same int? flag pattern as the
        /// IsStart properties, with no default other than null.
        /// </summary>
        private int? _IsCheckInOut;
        public int? IsCheckInOut
        {
            set { _IsCheckInOut = value; }
            get { return _IsCheckInOut; }
        }
        private int? _IsWare;
        public int? IsWare
        {
            set { _IsWare = value; }
            get { return _IsWare; }
        }
        private int? _IsOutput;
        public int? IsOutput
        {
            set { _IsOutput = value; }
            get { return _IsOutput; }
        }
        private string _OutputType;
        public string OutputType
        {
            set { _OutputType = value; }
            get { return _OutputType; }
        }
        private int? _IsFTMNB;
        public int? IsFTMNB
        {
            set { _IsFTMNB = value; }
            get { return _IsFTMNB; }
        }
        private string _MiddleRoomStateParameter;
        public string MiddleRoomStateParameter
        {
            set { _MiddleRoomStateParameter = value; }
            get { return _MiddleRoomStateParameter; }
        }
        private string _MiddleMNBParameter;
        public string MiddleMNBParameter
        {
            set { _MiddleMNBParameter = value; }
            get { return _MiddleMNBParameter; }
        }
        private string _ExchangeHousesParameter;
        public string ExchangeHousesParameter
        {
            set { _ExchangeHousesParameter = value; }
            get { return _ExchangeHousesParameter; }
        }
        /// <summary>
        /// OutputIntegrationID is nullable, so an instance can exist with no identifier at all,
        /// which is different from an identifier of 0.
        /// </summary>
        private int? _OutputIntegrationID;
        public int? OutputIntegrationID
        {
            set { _OutputIntegrationID = value; }
            get { return _OutputIntegrationID; }
        }
    }
}
