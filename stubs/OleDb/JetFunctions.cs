// Part of the stand-in for the Jet OLE DB provider (System.Data.OleDb): the Jet SQL functions the program
// uses that SQLite lacks (INT, SGN, CLNG, CDBL, CDATE), registered as SQLite functions.
// IIF, INSTR and ABS are SQLite's own.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// SQLite に登録する Jet の関数。
    /// </summary>
    internal static class JetFunctions
    {
        /// <summary>
        /// 関数を登録する (以後に開く接続で使える)。
        /// </summary>
        internal static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(Int));
            SqliteFunction.RegisterFunction(typeof(Sgn));
            SqliteFunction.RegisterFunction(typeof(CLng));
            SqliteFunction.RegisterFunction(typeof(CDbl));
            SqliteFunction.RegisterFunction(typeof(CDate));
        }

        // 数値にする (Jet と同じく文字列は地域の書式で読む)。数値でなければ null。
        private static double? ToDouble(object value)
        {
            double number;
            if (value is string)
            {
                return double.TryParse((string)value, NumberStyles.Float, CultureInfo.CurrentCulture, out number) ? number : (double?)null;
            }
            // Non-numeric text gives NULL in these functions, whereas Jet raises a data type
            // mismatch for text it cannot convert to a number.
            return value == null || value is DBNull ? (double?)null : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        /// <summary>INT(x): x 以下の最大の整数。</summary>
        [SqliteFunction(Name = "INT", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Int : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                double? x = ToDouble(args[0]);
                return x.HasValue ? (object)Math.Floor(x.Value) : DBNull.Value;
            }
        }

        /// <summary>SGN(x): x の符号 (-1, 0, 1)。</summary>
        [SqliteFunction(Name = "SGN", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Sgn : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                double? x = ToDouble(args[0]);
                return x.HasValue ? (object)(long)Math.Sign(x.Value) : DBNull.Value;
            }
        }

        /// <summary>CLNG(x): 長整数 (Jet と同じく偶数への丸め)。</summary>
        [SqliteFunction(Name = "CLNG", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class CLng : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                double? x = ToDouble(args[0]);
                // The result is a 64-bit integer, so values beyond the range of Jet's 32-bit Long
                // come back here instead of raising an overflow error as Jet does.
                return x.HasValue ? (object)(long)Math.Round(x.Value, MidpointRounding.ToEven) : DBNull.Value;
            }
        }

        /// <summary>CDBL(x): 倍精度浮動小数点数。</summary>
        [SqliteFunction(Name = "CDBL", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class CDbl : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                double? x = ToDouble(args[0]);
                return x.HasValue ? (object)x.Value : DBNull.Value;
            }
        }

        /// <summary>CDATE(x): 日付 (保存形式 JetSql.DateFormat の文字列なので日付の列と比べられる)。</summary>
        [SqliteFunction(Name = "CDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class CDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime date;
                string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                    || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    return date.ToString(JetSql.DateFormat, CultureInfo.InvariantCulture);
                }
                return DBNull.Value;
            }
        }
    }
}
