// Stand-in for SQL Server: a small TDS server on loopback that runs statements on SQLite, for tests and the example. Not SQL Server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>The TDS types this stand-in sends in results.</summary>
    internal enum WireType
    {
        Int,
        Bit,
        Float,
        Decimal,
        DateTime,
        NVarChar,
        VarBinary,
    }

    /// <summary>
    /// One column of a result set and the TDS type chosen for it: from the column's declared type
    /// where SQLite knows it and the values fit it, otherwise from the values of all rows.
    /// </summary>
    internal sealed class ResultColumn
    {
        /// <summary>
        /// This stub sends every decimal column with this fixed precision 38 and scale 4, whereas
        /// SQL Server sends each decimal column with its declared precision and scale.
        /// </summary>
        public const byte DecimalPrecision = 38;
        public const byte DecimalScale = 4;

        private static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF",
            "yyyy-MM-dd HH:mm:ss",
            "yyyy-MM-dd HH:mm",
            "yyyy-MM-dd",
            "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
            "yyyy-MM-ddTHH:mm:ss",
        };

        public string Name;
        public WireType Type;
        public int IntSize;
        public bool IsMax;

        /// <summary>
        /// Chooses the type of column <paramref name="ordinal"/>. <paramref name="declared"/> is
        /// what SqliteDataReader.GetDataTypeName gave: the declared type without its "(...)", or,
        /// for a computed column, one of INTEGER/REAL/TEXT/BLOB from the first row's value.
        /// </summary>
        public static ResultColumn Describe(string name, string declared, List<object[]> rows, int ordinal)
        {
            var column = new ResultColumn { Name = name ?? string.Empty };
            // Here a column whose values do not fit its declared type is retyped from its values;
            // SQL Server never retypes a declared column from its data.
            bool known = FromDeclaredType(declared, column) && ValuesFit(column, rows, ordinal);
            if (!known)
            {
                FromValues(column, rows, ordinal);
            }
            if (column.Type == WireType.NVarChar)
            {
                foreach (object[] row in rows)
                {
                    if (!(row[ordinal] is DBNull) && ToText(row[ordinal]).Length > 4000)
                    {
                        column.IsMax = true;
                    }
                }
            }
            if (column.Type == WireType.VarBinary)
            {
                foreach (object[] row in rows)
                {
                    if (row[ordinal] is byte[] b && b.Length > 8000)
                    {
                        column.IsMax = true;
                    }
                }
            }
            return column;
        }

        public static decimal ToDecimal(object v)
        {
            if (v is double d)
            {
                return (decimal)d;
            }
            if (v is string s)
            {
                return decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
        }

        /// <summary>Parses a stored date (text); null if it is not one.</summary>
        public static DateTime? ToDateTime(object v)
        {
            if (v is string s)
            {
                if (DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime exact))
                {
                    return exact;
                }
                if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime loose))
                {
                    return loose;
                }
            }
            return null;
        }

        public static string ToText(object v)
        {
            if (v is string s)
            {
                return s;
            }
            if (v is byte[] b)
            {
                return Encoding.UTF8.GetString(b);
            }
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Type names are matched by substring, so money goes out as Decimal; date, datetime,
        /// datetime2 and datetimeoffset all share one DateTime type; and uniqueidentifier and xml
        /// go out as NVarChar. SQL Server sends each of these with its own TDS type.
        /// </summary>
        private static bool FromDeclaredType(string declared, ResultColumn column)
        {
            // Without a declared type SQLite names the value's storage class in capitals:
            // those are typed from the values (a declared INTEGER/REAL/TEXT/BLOB ends up the same).
            if (string.IsNullOrEmpty(declared) || declared == "INTEGER" || declared == "REAL" || declared == "TEXT" || declared == "BLOB")
            {
                return false;
            }
            string t = declared.ToLowerInvariant();
            if (t.Contains("bigint"))
            {
                column.Type = WireType.Int;
                column.IntSize = 8;
            }
            else if (t.Contains("smallint"))
            {
                column.Type = WireType.Int;
                column.IntSize = 2;
            }
            else if (t.Contains("tinyint"))
            {
                column.Type = WireType.Int;
                column.IntSize = 1;
            }
            else if (t.Contains("int"))
            {
                column.Type = WireType.Int;
                column.IntSize = 4;
            }
            else if (t.StartsWith("bit", StringComparison.Ordinal) || t.StartsWith("bool", StringComparison.Ordinal))
            {
                column.Type = WireType.Bit;
            }
            else if (t.Contains("dec") || t.Contains("numeric") || t.Contains("money"))
            {
                column.Type = WireType.Decimal;
            }
            else if (t.Contains("float") || t.Contains("real") || t.Contains("double"))
            {
                column.Type = WireType.Float;
            }
            else if (t.Contains("date"))
            {
                column.Type = WireType.DateTime;
            }
            else if (t.Contains("char") || t.Contains("text") || t.Contains("clob") || t.Contains("xml") || t.Contains("uniqueidentifier"))
            {
                column.Type = WireType.NVarChar;
            }
            else if (t.Contains("binary") || t.Contains("image") || t.Contains("blob"))
            {
                column.Type = WireType.VarBinary;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>Whether every value can be sent as the declared type (widening ints as needed).</summary>
        private static bool ValuesFit(ResultColumn column, List<object[]> rows, int ordinal)
        {
            foreach (object[] row in rows)
            {
                object v = row[ordinal];
                if (v is DBNull)
                {
                    continue;
                }
                switch (column.Type)
                {
                    case WireType.Int:
                        if (!(v is long l))
                        {
                            return false;
                        }
                        column.IntSize = Math.Max(column.IntSize, IntSizeFor(l));
                        break;
                    case WireType.Bit:
                        if (!(v is long))
                        {
                            return false;
                        }
                        break;
                    case WireType.Float:
                        if (!(v is long) && !(v is double))
                        {
                            return false;
                        }
                        break;
                    case WireType.Decimal:
                        if (v is double d && Math.Abs(d) >= 7.9e24)
                        {
                            return false;
                        }
                        if (!(v is long) && !(v is double))
                        {
                            return false;
                        }
                        break;
                    case WireType.DateTime:
                        if (ToDateTime(v) == null)
                        {
                            return false;
                        }
                        break;
                    case WireType.VarBinary:
                        if (!(v is byte[]))
                        {
                            return false;
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>Types a computed column consistently over all its values.</summary>
        private static void FromValues(ResultColumn column, List<object[]> rows, int ordinal)
        {
            bool anyLong = false;
            bool anyDouble = false;
            bool anyText = false;
            bool anyBytes = false;
            int intSize = 4;
            foreach (object[] row in rows)
            {
                object v = row[ordinal];
                if (v is long l)
                {
                    anyLong = true;
                    intSize = Math.Max(intSize, IntSizeFor(l));
                }
                else if (v is double)
                {
                    anyDouble = true;
                }
                else if (v is byte[])
                {
                    anyBytes = true;
                }
                else if (!(v is DBNull))
                {
                    anyText = true;
                }
            }
            if (anyText || (anyBytes && (anyLong || anyDouble)))
            {
                column.Type = WireType.NVarChar;
            }
            else if (anyBytes)
            {
                column.Type = WireType.VarBinary;
            }
            else if (anyDouble)
            {
                column.Type = WireType.Float;
            }
            else if (anyLong)
            {
                column.Type = WireType.Int;
                column.IntSize = intSize;
            }
            else
            {
                column.Type = WireType.NVarChar;
            }
        }

        private static int IntSizeFor(long l)
        {
            if (l >= byte.MinValue && l <= byte.MaxValue)
            {
                return 1;
            }
            if (l >= short.MinValue && l <= short.MaxValue)
            {
                return 2;
            }
            if (l >= int.MinValue && l <= int.MaxValue)
            {
                return 4;
            }
            return 8;
        }
    }
}
