// Stand-in for SQL Server: a small TDS server on loopback that runs statements on SQLite, for tests and the example. Not SQL Server.
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads the payload of one TDS request message (little-endian unless noted).</summary>
    internal sealed class TdsReader
    {
        private static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);

        private readonly byte[] data;
        private int pos;

        public TdsReader(byte[] data)
        {
            this.data = data;
        }

        public int Position
        {
            get { return pos; }
            set { pos = value; }
        }

        public bool AtEnd
        {
            get { return pos >= data.Length; }
        }

        public byte Byte()
        {
            Need(1);
            return data[pos++];
        }

        public byte Peek()
        {
            Need(1);
            return data[pos];
        }

        public ushort UShort()
        {
            Need(2);
            ushort v = (ushort)(data[pos] | (data[pos + 1] << 8));
            pos += 2;
            return v;
        }

        public int Int()
        {
            Need(4);
            int v = BitConverter.ToInt32(data, pos);
            pos += 4;
            return v;
        }

        public long Long()
        {
            Need(8);
            long v = BitConverter.ToInt64(data, pos);
            pos += 8;
            return v;
        }

        public byte[] Bytes(int count)
        {
            Need(count);
            byte[] b = new byte[count];
            Buffer.BlockCopy(data, pos, b, 0, count);
            pos += count;
            return b;
        }

        public string Unicode(int chars)
        {
            return Encoding.Unicode.GetString(Bytes(chars * 2));
        }

        /// <summary>B_VARCHAR: a byte of character count, then UTF-16.</summary>
        public string BVarChar()
        {
            return Unicode(Byte());
        }

        public string RestAsUnicode()
        {
            return Encoding.Unicode.GetString(Bytes(data.Length - pos));
        }

        /// <summary>
        /// Skips ALL_HEADERS and returns the transaction descriptor found there (0 if none).
        /// </summary>
        public long AllHeaders()
        {
            int start = pos;
            int total = Int();
            long descriptor = 0;
            while (pos < start + total)
            {
                int headerStart = pos;
                int length = Int();
                ushort type = UShort();
                if (type == 2)
                {
                    descriptor = Long();
                }
                pos = headerStart + length;
            }
            pos = start + total;
            return descriptor;
        }

        /// <summary>
        /// Reads TYPE_INFO and a value of an RPC parameter, and returns it as a value to bind to
        /// SQLite: long, double, string (text and dates), byte[] or DBNull.
        /// </summary>
        public object TypedValue()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x30: // INT1
                    return (long)Byte();
                case 0x34: // INT2
                    return (long)(short)UShort();
                case 0x38: // INT4
                    return (long)Int();
                case 0x7F: // INT8
                    return Long();
                case 0x32: // BIT
                    return Byte() != 0 ? 1L : 0L;
                case 0x3B: // FLT4
                    return (double)BitConverter.Int32BitsToSingle(Int());
                case 0x3E: // FLT8
                    return BitConverter.Int64BitsToDouble(Long());
                // Money values are bound as double, so digits beyond double precision are lost;
                // SQL Server keeps money exact.
                case 0x3C: // MONEY
                    return Money(8);
                case 0x7A: // SMALLMONEY
                    return Money(4);
                case 0x3D: // DATETIME
                    return DateTimeValue(8);
                case 0x3A: // SMALLDATETIME
                    return DateTimeValue(4);
                case 0x26: // INTN
                {
                    Byte();
                    int len = Byte();
                    switch (len)
                    {
                        case 0: return DBNull.Value;
                        case 1: return (long)Byte();
                        case 2: return (long)(short)UShort();
                        case 4: return (long)Int();
                        default: return Long();
                    }
                }
                case 0x68: // BITN
                {
                    Byte();
                    return Byte() == 0 ? (object)DBNull.Value : (Byte() != 0 ? 1L : 0L);
                }
                case 0x6D: // FLTN
                {
                    Byte();
                    int len = Byte();
                    if (len == 0)
                    {
                        return DBNull.Value;
                    }
                    return len == 4 ? (double)BitConverter.Int32BitsToSingle(Int()) : BitConverter.Int64BitsToDouble(Long());
                }
                case 0x6E: // MONEYN
                {
                    Byte();
                    int len = Byte();
                    return len == 0 ? DBNull.Value : Money(len);
                }
                case 0x6F: // DATETIMN
                {
                    Byte();
                    int len = Byte();
                    return len == 0 ? DBNull.Value : DateTimeValue(len);
                }
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                {
                    Byte();
                    Byte(); // precision
                    int scale = Byte();
                    int len = Byte();
                    if (len == 0)
                    {
                        return DBNull.Value;
                    }
                    bool positive = Byte() == 1;
                    byte[] magnitude = Bytes(len - 1);
                    var unscaled = new BigInteger(magnitude, isUnsigned: true, isBigEndian: false);
                    decimal value;
                    try
                    {
                        value = (decimal)unscaled / (decimal)BigInteger.Pow(10, scale);
                    }
                    catch (OverflowException)
                    {
                        return (positive ? 1 : -1) * (double)unscaled / Math.Pow(10, scale);
                    }
                    // Decimal and numeric values are bound as double, not as exact decimals as in
                    // SQL Server.
                    return (double)(positive ? value : -value);
                }
                case 0x28: // DATE
                {
                    int len = Byte();
                    return len == 0 ? DBNull.Value : FormatDate(DateTime.MinValue.AddDays(ThreeByteInt()));
                }
                case 0x2A: // DATETIME2
                {
                    int scale = Byte();
                    int len = Byte();
                    if (len == 0)
                    {
                        return DBNull.Value;
                    }
                    byte[] timeBytes = Bytes(len - 3);
                    long time = 0;
                    for (int i = timeBytes.Length - 1; i >= 0; i--)
                    {
                        time = (time << 8) | timeBytes[i];
                    }
                    long ticks = time * (long)Math.Pow(10, 7 - scale);
                    return FormatDate(DateTime.MinValue.AddDays(ThreeByteInt()).AddTicks(ticks));
                }
                case 0x24: // GUID
                {
                    Byte();
                    int len = Byte();
                    return len == 0 ? DBNull.Value : new Guid(Bytes(16)).ToString();
                }
                case 0xA7: // BIGVARCHAR
                case 0xAF: // BIGCHAR
                {
                    ushort maxLength = UShort();
                    Bytes(5); // collation
                    byte[] b = maxLength == 0xFFFF ? Plp() : ShortLengthBytes();
                    return b == null ? DBNull.Value : TdsServer.AnsiEncoding.GetString(b);
                }
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                {
                    ushort maxLength = UShort();
                    Bytes(5); // collation
                    byte[] b = maxLength == 0xFFFF ? Plp() : ShortLengthBytes();
                    return b == null ? DBNull.Value : Encoding.Unicode.GetString(b);
                }
                case 0xA5: // BIGVARBINARY
                case 0xAD: // BIGBINARY
                {
                    ushort maxLength = UShort();
                    byte[] b = maxLength == 0xFFFF ? Plp() : ShortLengthBytes();
                    return b == null ? DBNull.Value : b;
                }
                case 0x23: // TEXT
                case 0x63: // NTEXT
                case 0x22: // IMAGE
                {
                    Int(); // max length
                    if (type != 0x22)
                    {
                        Bytes(5); // collation
                    }
                    int len = Int();
                    if (len < 0)
                    {
                        return DBNull.Value;
                    }
                    byte[] b = Bytes(len);
                    if (type == 0x22)
                    {
                        return b;
                    }
                    return type == 0x23 ? TdsServer.AnsiEncoding.GetString(b) : Encoding.Unicode.GetString(b);
                }
                default:
                    // TDS types not listed above, such as TIME, DATETIMEOFFSET, XML, UDT or
                    // table-valued parameters, are refused; SQL Server accepts them.
                    throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture,
                        "The SQL Server stand-in does not support parameters of TDS type 0x{0:X2}.", type));
            }
        }

        /// <summary>Formats a date the way this stand-in stores dates in SQLite.</summary>
        public static string FormatDate(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        private byte[] ShortLengthBytes()
        {
            ushort len = UShort();
            return len == 0xFFFF ? null : Bytes(len);
        }

        /// <summary>Partially length-prefixed bytes: total length, then chunks up to a zero chunk.</summary>
        private byte[] Plp()
        {
            ulong total = (ulong)Long();
            if (total == ulong.MaxValue)
            {
                return null;
            }
            var result = new MemoryStream();
            while (true)
            {
                int chunk = Int();
                if (chunk == 0)
                {
                    break;
                }
                result.Write(Bytes(chunk), 0, chunk);
            }
            return result.ToArray();
        }

        private double Money(int len)
        {
            long raw;
            if (len == 4)
            {
                raw = Int();
            }
            else
            {
                long high = Int();
                long low = (uint)Int();
                raw = (high << 32) | low;
            }
            return (double)(raw / 10000m);
        }

        private string DateTimeValue(int len)
        {
            if (len == 4)
            {
                int days = UShort();
                int minutes = UShort();
                return FormatDate(SqlEpoch.AddDays(days).AddMinutes(minutes));
            }
            int d = Int();
            uint ticks = (uint)Int();
            long ms = (long)Math.Round(ticks * 10.0 / 3.0);
            return FormatDate(SqlEpoch.AddDays(d).AddMilliseconds(ms));
        }

        private int ThreeByteInt()
        {
            byte[] b = Bytes(3);
            return b[0] | (b[1] << 8) | (b[2] << 16);
        }

        private void Need(int count)
        {
            if (count < 0 || pos + count > data.Length)
            {
                throw new InvalidDataException("TDS message ended early.");
            }
        }
    }

    /// <summary>Builds the tokens of one TDS response and sends them as packets.</summary>
    internal sealed class TdsWriter
    {
        public const byte DoneToken = 0xFD;
        public const byte DoneProcToken = 0xFE;
        public const byte DoneInProcToken = 0xFF;

        public const ushort DoneMore = 0x0001;
        public const ushort DoneError = 0x0002;
        public const ushort DoneCount = 0x0010;
        public const ushort DoneAttention = 0x0020;

        /// <summary>Chinese_PRC_CI_AS: LCID 0x0804, ignore case/kana/width, sort id 0 (code page 936).</summary>
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };

        private const int PacketSize = 4096;

        private readonly MemoryStream buffer = new MemoryStream();

        public void Byte(byte b)
        {
            buffer.WriteByte(b);
        }

        public void UShort(int v)
        {
            buffer.WriteByte((byte)v);
            buffer.WriteByte((byte)(v >> 8));
        }

        public void Int(int v)
        {
            Bytes(BitConverter.GetBytes(v));
        }

        public void Long(long v)
        {
            Bytes(BitConverter.GetBytes(v));
        }

        public void Bytes(byte[] b)
        {
            buffer.Write(b, 0, b.Length);
        }

        public void BVarChar(string s)
        {
            Byte((byte)s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        public void UsVarChar(string s)
        {
            UShort(s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        public void Append(TdsWriter other)
        {
            other.buffer.WriteTo(buffer);
        }

        public void Done(byte token, ushort status, ushort currentCommand, long rowCount)
        {
            Byte(token);
            UShort(status);
            UShort(currentCommand);
            Long(rowCount);
        }

        public void Error(string message)
        {
            const string server = "SqlServerStandIn";
            Byte(0xAA);
            UShort(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            Int(50000);
            Byte(1); // state
            Byte(16); // class
            UsVarChar(message);
            BVarChar(server);
            BVarChar(string.Empty); // procedure
            Int(1); // line
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            Byte(0xE3);
            UShort(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2);
            Byte(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3);
            UShort(1 + 1 + newValue.Length + 1 + oldValue.Length);
            Byte(type);
            Byte((byte)newValue.Length);
            Bytes(newValue);
            Byte((byte)oldValue.Length);
            Bytes(oldValue);
        }

        public void LoginAck()
        {
            const string program = "Microsoft SQL Server";
            Byte(0xAD);
            UShort(1 + 4 + 1 + program.Length * 2 + 4);
            Byte(1); // SQL_TSQL
            // TDS 7.4 is acknowledged whatever version the client's login asked for; SQL Server
            // negotiates the version.
            Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            BVarChar(program);
            Bytes(new byte[] { 12, 0, 0x07, 0xD0 }); // 12.0.2000
        }

        public void ReturnStatus(int value)
        {
            Byte(0x79);
            Int(value);
        }

        public void ColumnMetadata(ResultColumn[] columns)
        {
            Byte(0x81);
            UShort(columns.Length);
            foreach (ResultColumn c in columns)
            {
                Int(0); // user type
                // Every column is marked nullable, and its wire type comes from
                // ResultColumn.Describe given the fetched rows, not from a declared column type as
                // in SQL Server.
                UShort(0x0001); // nullable
                switch (c.Type)
                {
                    case WireType.Int:
                        Byte(0x26);
                        Byte((byte)c.IntSize);
                        break;
                    case WireType.Bit:
                        Byte(0x68);
                        Byte(1);
                        break;
                    case WireType.Float:
                        Byte(0x6D);
                        Byte(8);
                        break;
                    case WireType.Decimal:
                        // Decimal columns always carry the fixed precision and scale of
                        // ResultColumn, and values are rounded to that scale; SQL Server sends
                        // each column's own precision and scale.
                        Byte(0x6A);
                        Byte(17);
                        Byte(ResultColumn.DecimalPrecision);
                        Byte(ResultColumn.DecimalScale);
                        break;
                    case WireType.DateTime:
                        Byte(0x6F);
                        Byte(8);
                        break;
                    case WireType.NVarChar:
                        Byte(0xE7);
                        UShort(c.IsMax ? 0xFFFF : 8000);
                        Bytes(Collation);
                        break;
                    default:
                        Byte(0xA5);
                        UShort(c.IsMax ? 0xFFFF : 8000);
                        break;
                }
                string name = c.Name.Length > 128 ? c.Name.Substring(0, 128) : c.Name;
                BVarChar(name);
            }
        }

        public void Row(ResultColumn[] columns, object[] values)
        {
            Byte(0xD1);
            for (int i = 0; i < columns.Length; i++)
            {
                ResultColumn c = columns[i];
                object v = values[i];
                bool isNull = v == null || v is DBNull;
                switch (c.Type)
                {
                    case WireType.Int:
                        if (isNull)
                        {
                            Byte(0);
                            break;
                        }
                        long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                        Byte((byte)c.IntSize);
                        for (int b = 0; b < c.IntSize; b++)
                        {
                            Byte((byte)(l >> (8 * b)));
                        }
                        break;
                    case WireType.Bit:
                        if (isNull)
                        {
                            Byte(0);
                            break;
                        }
                        Byte(1);
                        Byte(Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0 ? (byte)1 : (byte)0);
                        break;
                    case WireType.Float:
                        if (isNull)
                        {
                            Byte(0);
                            break;
                        }
                        Byte(8);
                        Long(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v, CultureInfo.InvariantCulture)));
                        break;
                    case WireType.Decimal:
                        if (isNull)
                        {
                            Byte(0);
                            break;
                        }
                        DecimalValue(ResultColumn.ToDecimal(v));
                        break;
                    case WireType.DateTime:
                        if (isNull)
                        {
                            Byte(0);
                            break;
                        }
                        DateTimeValue(ResultColumn.ToDateTime(v).Value);
                        break;
                    case WireType.NVarChar:
                        VariableBytes(isNull ? null : Encoding.Unicode.GetBytes(ResultColumn.ToText(v)), c.IsMax);
                        break;
                    default:
                        VariableBytes(isNull ? null : (byte[])v, c.IsMax);
                        break;
                }
            }
        }

        /// <summary>Sends the response as type 4 packets.</summary>
        public void SendTo(Stream stream)
        {
            byte[] payload = buffer.ToArray();
            int offset = 0;
            byte packetId = 1;
            do
            {
                int chunk = Math.Min(PacketSize - 8, payload.Length - offset);
                bool last = offset + chunk >= payload.Length;
                var packet = new byte[chunk + 8];
                packet[0] = 0x04;
                packet[1] = last ? (byte)0x01 : (byte)0x00;
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                packet[4] = 0x00;
                // Every session and every reply carries the same SPID; SQL Server gives each
                // session its own.
                packet[5] = 0x34; // SPID 52
                packet[6] = packetId++;
                Buffer.BlockCopy(payload, offset, packet, 8, chunk);
                stream.Write(packet, 0, packet.Length);
                offset += chunk;
            }
            while (offset < payload.Length);
            stream.Flush();
        }

        private void DecimalValue(decimal value)
        {
            decimal rounded = Math.Round(value, ResultColumn.DecimalScale, MidpointRounding.AwayFromZero);
            int[] bits = decimal.GetBits(rounded);
            int scale = (bits[3] >> 16) & 0xFF;
            var mantissa = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
            mantissa *= BigInteger.Pow(10, ResultColumn.DecimalScale - scale);
            byte[] magnitude = mantissa.ToByteArray(isUnsigned: true, isBigEndian: false);
            Byte(17);
            Byte(rounded < 0 ? (byte)0 : (byte)1);
            var sixteen = new byte[16];
            Buffer.BlockCopy(magnitude, 0, sixteen, 0, Math.Min(16, magnitude.Length));
            Bytes(sixteen);
        }

        private void DateTimeValue(DateTime value)
        {
            DateTime epoch = new DateTime(1900, 1, 1);
            int days = (int)Math.Floor((value.Date - epoch).TotalDays);
            long ticks = (long)Math.Round(value.TimeOfDay.TotalMilliseconds * 0.3);
            if (ticks >= 300L * 60 * 60 * 24)
            {
                days++;
                ticks = 0;
            }
            Byte(8);
            Int(days);
            Int((int)ticks);
        }

        private void VariableBytes(byte[] value, bool isMax)
        {
            if (!isMax)
            {
                if (value == null)
                {
                    UShort(0xFFFF);
                    return;
                }
                UShort(value.Length);
                Bytes(value);
                return;
            }
            if (value == null)
            {
                Long(-1);
                return;
            }
            Long(value.Length);
            if (value.Length > 0)
            {
                Int(value.Length);
                Bytes(value);
            }
            Int(0);
        }
    }
}
