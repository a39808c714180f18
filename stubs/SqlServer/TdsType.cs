// Stands in for SQL Server's data types on the wire: MS-TDS TYPE_INFO and values, read from RPC parameters and written to results.
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Text;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    internal class TdsType
    {
        public const byte Guid = 0x24, IntN = 0x26, Date = 0x28, DateTime2 = 0x2A, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C,
            FloatN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F, Image = 0x22, Text = 0x23, NText = 0x63,
            VarBinary = 0xA5, VarChar = 0xA7, Binary = 0xAD, Char = 0xAF, NVarChar = 0xE7, NChar = 0xEF;
        public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
        /// <summary>
        /// Non-Unicode text is read and written as ISO-8859-1 whatever collation came with it. SQL
        /// Server uses the collation's code page instead, 1252 for the default collation, which
        /// differs from ISO-8859-1 in bytes 0x80 to 0x9F (the euro sign among them).
        /// </summary>
        static readonly Encoding Ansi = Encoding.GetEncoding(28591);

        public byte Type;
        public int Size;
        public byte Precision, Scale;
        public byte[] Collation;

        bool IsString { get { return Type == VarChar || Type == Char || Type == NVarChar || Type == NChar || Type == Text || Type == NText; } }
        bool IsUnicode { get { return Type == NVarChar || Type == NChar || Type == NText; } }
        bool IsLong { get { return Type == Text || Type == NText || Type == Image; } }
        bool IsShortVar { get { return Type == VarBinary || Type == VarChar || Type == Binary || Type == Char || Type == NVarChar || Type == NChar; } }
        bool IsPlp { get { return IsShortVar && Size == 0xFFFF; } }

        public static TdsType Read(BinaryReader r)
        {
            TdsType t = new TdsType { Type = r.ReadByte() };
            switch (t.Type)
            {
                case Date: break;
                case DateTime2: t.Scale = r.ReadByte(); break;
                case DecimalN: case NumericN: t.Size = r.ReadByte(); t.Precision = r.ReadByte(); t.Scale = r.ReadByte(); break;
                case Guid: case IntN: case BitN: case FloatN: case MoneyN: case DateTimeN: t.Size = r.ReadByte(); break;
                case Image: case Text: case NText: t.Size = r.ReadInt32(); break;
                case VarBinary: case VarChar: case Binary: case Char: case NVarChar: case NChar: t.Size = r.ReadUInt16(); break;
                // Types not listed here, such as fixed-length int, time, datetimeoffset or xml,
                // throw in this stub, though SQL Server accepts them.
                default: throw new NotSupportedException("TDS type 0x" + t.Type.ToString("X2") + " is not supported.");
            }
            if (t.IsString)
            {
                t.Collation = r.ReadBytes(5);
            }
            return t;
        }

        // The type a result column gets for the CLR type that Npgsql reads.
        public static TdsType ForColumn(Type clr)
        {
            if (clr == typeof(int)) return new TdsType { Type = IntN, Size = 4 };
            if (clr == typeof(short)) return new TdsType { Type = IntN, Size = 2 };
            if (clr == typeof(long)) return new TdsType { Type = IntN, Size = 8 };
            if (clr == typeof(bool)) return new TdsType { Type = BitN, Size = 1 };
            if (clr == typeof(double)) return new TdsType { Type = FloatN, Size = 8 };
            if (clr == typeof(float)) return new TdsType { Type = FloatN, Size = 4 };
            if (clr == typeof(decimal)) return new TdsType { Type = NumericN, Size = 17, Precision = 38 };
            // Every DateTime goes out as datetime, rounded to 1/300 s, whatever column it was read
            // from; SQL Server reports a date or datetime2 column with its own type.
            if (clr == typeof(DateTime)) return new TdsType { Type = DateTimeN, Size = 8 };
            if (clr == typeof(System.Guid)) return new TdsType { Type = Guid, Size = 16 };
            if (clr == typeof(byte[])) return new TdsType { Type = VarBinary, Size = 0xFFFF };
            // Any other CLR type, such as TimeSpan, goes out as nvarchar(max) text, where SQL
            // Server reports the column's own type.
            return new TdsType { Type = NVarChar, Size = 0xFFFF, Collation = DefaultCollation };
        }

        // A numeric column's scale: the largest of its values, as far as 38 digits allow.
        public void FitScale(IEnumerable<object[]> rows, int column)
        {
            // SQL Server sends the scale a numeric column was declared with. This stub instead
            // takes the largest scale among the column's decimal values, capped so the widest
            // integer part still fits in 38 digits: 12.5 and 3.125 give scale 3.
            int scale = 0, digits = 1;
            foreach (object[] row in rows)
            {
                if (row[column] is decimal d)
                {
                    scale = Math.Max(scale, (decimal.GetBits(d)[3] >> 16) & 0xFF);
                    digits = Math.Max(digits, Math.Truncate(Math.Abs(d)).ToString(CultureInfo.InvariantCulture).Length);
                }
            }
            Scale = (byte)Math.Min(scale, 38 - digits);
        }

        // The type an output parameter goes back with: its own, with the old long types as their (max) forms.
        public TdsType ForOutput()
        {
            if (!IsLong) return this;
            return new TdsType { Type = Type == Image ? VarBinary : Type == Text ? VarChar : NVarChar, Size = 0xFFFF, Collation = Collation };
        }

        public NpgsqlDbType PgType
        {
            get
            {
                switch (Type)
                {
                    case IntN: return Size <= 2 ? NpgsqlDbType.Smallint : Size == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Bigint;
                    case BitN: return NpgsqlDbType.Boolean;
                    case FloatN: return Size == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double;
                    case MoneyN: case DecimalN: case NumericN: return NpgsqlDbType.Numeric;
                    case DateTimeN: case DateTime2: return NpgsqlDbType.Timestamp;
                    case Date: return NpgsqlDbType.Date;
                    case Guid: return NpgsqlDbType.Uuid;
                    case VarBinary: case Binary: case Image: return NpgsqlDbType.Bytea;
                    default: return NpgsqlDbType.Text;
                }
            }
        }

        public void Write(BinaryWriter w)
        {
            w.Write(Type);
            switch (Type)
            {
                case Date: break;
                case DateTime2: w.Write(Scale); break;
                case DecimalN: case NumericN: w.Write((byte)Size); w.Write(Precision); w.Write(Scale); break;
                case Image: case Text: case NText: w.Write(Size); break;
                case VarBinary: case VarChar: case Binary: case Char: case NVarChar: case NChar: w.Write((ushort)Size); break;
                default: w.Write((byte)Size); break;
            }
            if (IsString)
            {
                w.Write(Collation ?? DefaultCollation);
            }
        }

        public object ReadValue(BinaryReader r)
        {
            byte[] data;
            if (IsPlp)
            {
                data = ReadPlp(r);
            }
            else if (IsShortVar)
            {
                ushort n = r.ReadUInt16();
                data = n == 0xFFFF ? null : r.ReadBytes(n);
            }
            else if (IsLong)
            {
                int n = r.ReadInt32();
                data = n == -1 ? null : r.ReadBytes(n);
            }
            else
            {
                byte n = r.ReadByte();
                data = n == 0 ? null : r.ReadBytes(n);
            }
            return data == null ? DBNull.Value : Decode(data);
        }

        static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            MemoryStream data = new MemoryStream();
            for (int n = r.ReadInt32(); n != 0; n = r.ReadInt32())
            {
                data.Write(r.ReadBytes(n), 0, n);
            }
            return data.ToArray();
        }

        object Decode(byte[] d)
        {
            switch (Type)
            {
                case IntN: return d.Length == 1 ? (short)d[0] : d.Length == 2 ? BitConverter.ToInt16(d, 0) : d.Length == 4 ? BitConverter.ToInt32(d, 0) : (object)BitConverter.ToInt64(d, 0);
                case BitN: return d[0] != 0;
                case FloatN: return d.Length == 4 ? BitConverter.ToSingle(d, 0) : (object)BitConverter.ToDouble(d, 0);
                case MoneyN: return (d.Length == 4 ? BitConverter.ToInt32(d, 0) : (long)BitConverter.ToInt32(d, 0) << 32 | BitConverter.ToUInt32(d, 4)) / 10000m;
                case DecimalN:
                case NumericN:
                    int[] bits = new int[4];
                    for (int i = 0; 1 + i * 4 < d.Length; i++)
                    {
                        bits[i] = BitConverter.ToInt32(d, 1 + i * 4);
                    }
                    // SqlDecimal.Value throws OverflowException for values beyond System.Decimal's
                    // range of about 28 to 29 digits, so such parameters fail here, though SQL
                    // Server takes numeric values of up to 38 digits.
                    return new SqlDecimal(Precision, Scale, d[0] == 1, bits).Value;
                case DateTimeN:
                    if (d.Length == 4) return Base1900.AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2));
                    return Base1900.AddDays(BitConverter.ToInt32(d, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, 4) * 100000.0 / 3));
                case Date: return new DateTime(0).AddDays(d[0] | d[1] << 8 | d[2] << 16);
                case DateTime2:
                    int n = d.Length - 3;
                    long time = 0;
                    for (int i = n - 1; i >= 0; i--) time = time << 8 | d[i];
                    for (int s = Scale; s < 7; s++) time *= 10;
                    return new DateTime(0).AddDays(d[n] | d[n + 1] << 8 | d[n + 2] << 16).AddTicks(time);
                case Guid: return new System.Guid(d);
                case VarBinary: case Binary: case Image: return d;
                default: return (IsUnicode ? Encoding.Unicode : Ansi).GetString(d);
            }
        }

        public void WriteValue(BinaryWriter w, object v)
        {
            byte[] d = v == null || v is DBNull ? null : Encode(v);
            if (IsPlp)
            {
                if (d == null)
                {
                    w.Write(ulong.MaxValue);
                    return;
                }
                w.Write((ulong)d.Length);
                if (d.Length > 0)
                {
                    w.Write(d.Length);
                    w.Write(d);
                }
                w.Write(0);
            }
            else if (IsShortVar)
            {
                if (d != null && d.Length > Size) Array.Resize(ref d, Size);
                w.Write(d == null ? (ushort)0xFFFF : (ushort)d.Length);
                if (d != null) w.Write(d);
            }
            else
            {
                w.Write(d == null ? (byte)0 : (byte)d.Length);
                if (d != null) w.Write(d);
            }
        }

        byte[] Encode(object v)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (Type)
            {
                case IntN:
                    long l = Convert.ToInt64(v, inv);
                    return Size == 1 ? new[] { checked((byte)l) } : Size == 2 ? BitConverter.GetBytes(checked((short)l)) : Size == 4 ? BitConverter.GetBytes(checked((int)l)) : BitConverter.GetBytes(l);
                case BitN: return new[] { Convert.ToBoolean(v, inv) ? (byte)1 : (byte)0 };
                case FloatN: return Size == 4 ? BitConverter.GetBytes(Convert.ToSingle(v, inv)) : BitConverter.GetBytes(Convert.ToDouble(v, inv));
                case MoneyN:
                    long m = (long)Math.Round(Convert.ToDecimal(v, inv) * 10000m);
                    if (Size == 4) return BitConverter.GetBytes(checked((int)m));
                    byte[] money = new byte[8];
                    BitConverter.GetBytes((int)(m >> 32)).CopyTo(money, 0);
                    BitConverter.GetBytes((uint)m).CopyTo(money, 4);
                    return money;
                case DecimalN:
                case NumericN:
                    SqlDecimal s = SqlDecimal.ConvertToPrecScale(new SqlDecimal(Convert.ToDecimal(v, inv)), Precision, Scale);
                    byte[] dec = new byte[Size];
                    dec[0] = s.IsPositive ? (byte)1 : (byte)0;
                    for (int i = 0; 1 + i * 4 < Size; i++)
                    {
                        BitConverter.GetBytes(s.Data[i]).CopyTo(dec, 1 + i * 4);
                    }
                    return dec;
                case DateTimeN:
                    DateTime dt = Convert.ToDateTime(v, inv);
                    int days = (dt.Date - Base1900).Days;
                    if (Size == 4)
                    {
                        int minutes = (int)Math.Round(dt.TimeOfDay.TotalMinutes);
                        byte[] small = new byte[4];
                        BitConverter.GetBytes((ushort)days).CopyTo(small, 0);
                        BitConverter.GetBytes((ushort)minutes).CopyTo(small, 2);
                        return small;
                    }
                    long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 3 / 100000.0);
                    if (ticks >= 25920000)
                    {
                        days++;
                        ticks = 0;
                    }
                    byte[] full = new byte[8];
                    BitConverter.GetBytes(days).CopyTo(full, 0);
                    BitConverter.GetBytes((uint)ticks).CopyTo(full, 4);
                    return full;
                case Date:
                    return DateBytes(Convert.ToDateTime(v, inv), 0);
                case DateTime2:
                    DateTime dt2 = Convert.ToDateTime(v, inv);
                    long time = dt2.TimeOfDay.Ticks;
                    for (int i = Scale; i < 7; i++) time /= 10;
                    int n = Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
                    byte[] both = DateBytes(dt2, n);
                    for (int i = 0; i < n; i++) both[i] = (byte)(time >> (8 * i));
                    return both;
                case Guid: return (v is System.Guid g ? g : new System.Guid(Convert.ToString(v, inv))).ToByteArray();
                case VarBinary: case Binary: case Image: return (byte[])v;
                default: return (IsUnicode ? Encoding.Unicode : Ansi).GetBytes(Convert.ToString(v, inv));
            }
        }

        static byte[] DateBytes(DateTime dt, int at)
        {
            int days = (int)(dt.Date.Ticks / TimeSpan.TicksPerDay);
            byte[] b = new byte[at + 3];
            b[at] = (byte)days;
            b[at + 1] = (byte)(days >> 8);
            b[at + 2] = (byte)(days >> 16);
            return b;
        }
    }
}
