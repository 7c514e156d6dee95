// Part of the stand-in for the Jet OLE DB provider (System.Data.OleDb): turns the Jet SQL the program uses
// into SQLite SQL, and reads SQLite results back as the .NET types Jet gives (Int32 for Long, Boolean for
// Yes/No, DateTime for Date/Time).
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Jet SQL と SQLite の違いを埋める。
    /// </summary>
    internal static class JetSql
    {
        /// <summary>
        /// 日付の保存形式。文字列の大小が日付の前後になり、LIKE は日本の Jet と同じ日付の文字列に掛かる。
        /// </summary>
        internal const string DateFormat = "yyyy/MM/dd HH:mm:ss";

        // 読み取れる日付の形式
        private static readonly string[] DateFormats = { DateFormat, "yyyy/MM/dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" };

        // ALTER TABLE 表 ADD COLUMN 列 型, 列 型, ...
        private static readonly Regex AlterAddColumns = new Regex(@"^\s*ALTER\s+TABLE\s+(\S+)\s+ADD\s+COLUMN\s+(.+?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        // Jet の MEMO 型 (SQLite では TEXT にしないと数値に見える文字列が数値になる)
        private static readonly Regex Memo = new Regex(@"\bMEMO\b", RegexOptions.IgnoreCase);

        /// <summary>
        /// Jet SQL を SQLite で実行できる文にする。列を複数加える ALTER TABLE は列ごとの文に分ける
        /// (SQLite の ALTER TABLE は 1 列ずつ)。べき乗演算子 ^ は power() にする。
        /// </summary>
        internal static List<string> Translate(string sql)
        {
            List<string> statements = new List<string>();
            Match alter = AlterAddColumns.Match(sql);
            if (alter.Success)
            {
                foreach (string column in alter.Groups[2].Value.Split(','))
                {
                    statements.Add("ALTER TABLE " + alter.Groups[1].Value + " ADD COLUMN " + Memo.Replace(column.Trim(), "TEXT"));
                }
                return statements;
            }
            statements.Add(ReplacePower(sql));
            return statements;
        }

        // a ^ b を power(a, b) にする。^ は単項の - や * / より強く結び付き、左から順に計算する。
        private static string ReplacePower(string sql)
        {
            int caret;
            while ((caret = IndexOutsideQuotes(sql, '^')) >= 0)
            {
                int start = OperandStart(sql, caret);
                int end = OperandEnd(sql, caret + 1);
                sql = sql.Substring(0, start)
                    + "power(" + sql.Substring(start, caret - start).Trim() + ", " + sql.Substring(caret + 1, end - caret - 1).Trim() + ")"
                    + sql.Substring(end);
            }
            return sql;
        }

        // 文字列リテラルの外にある文字の位置
        private static int IndexOutsideQuotes(string sql, char c)
        {
            bool quoted = false;
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] == '\'')
                {
                    quoted = !quoted;
                }
                else if (!quoted && sql[i] == c)
                {
                    return i;
                }
            }
            return -1;
        }

        // ^ の左の被演算子 (名前・数値、または関数呼び出しを含む括弧) の開始位置
        private static int OperandStart(string sql, int caret)
        {
            int i = caret - 1;
            while (i >= 0 && char.IsWhiteSpace(sql[i]))
            {
                i--;
            }
            if (i >= 0 && sql[i] == ')')
            {
                for (int depth = 0; i >= 0; i--)
                {
                    depth += sql[i] == ')' ? 1 : sql[i] == '(' ? -1 : 0;
                    if (depth == 0)
                    {
                        break;
                    }
                }
            }
            while (i > 0 && IsNamePart(sql[i - 1]))
            {
                i--;
            }
            return i;
        }

        // ^ の右の被演算子 (符号付きの名前・数値、関数呼び出し、括弧) の終わりの次の位置
        private static int OperandEnd(string sql, int i)
        {
            while (i < sql.Length && char.IsWhiteSpace(sql[i]))
            {
                i++;
            }
            if (i < sql.Length && (sql[i] == '-' || sql[i] == '+'))
            {
                i++;
            }
            while (i < sql.Length && IsNamePart(sql[i]))
            {
                i++;
            }
            if (i < sql.Length && sql[i] == '(')
            {
                for (int depth = 0; i < sql.Length; i++)
                {
                    depth += sql[i] == '(' ? 1 : sql[i] == ')' ? -1 : 0;
                    if (depth == 0)
                    {
                        i++;
                        break;
                    }
                }
            }
            return i;
        }

        private static bool IsNamePart(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '.';
        }

        /// <summary>
        /// 結果の列の値を Jet と同じ型で返す。整数は Int32 (Jet に 64 ビット整数はない)、
        /// 日付 (DATETIME 列) は DateTime、真偽値 (YESNO 列) は Boolean。
        /// </summary>
        internal static object GetValue(SqliteDataReader reader, int i)
        {
            if (reader.IsDBNull(i))
            {
                return DBNull.Value;
            }
            if (IsDate(reader.GetDataTypeName(i)))
            {
                return ParseDate(reader.GetString(i));
            }
            object value = reader.GetValue(i);
            // Every integer in the Int32 range comes back as Int32 whatever its declared size, and
            // larger values stay Int64. Jet gives Int16 for Integer and Byte for Byte columns, and
            // never Int64.
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
            {
                return (int)(long)value;
            }
            return value;
        }

        /// <summary>
        /// 結果を読んで表 "Table" にする。列の型は値の型 (値がなければ宣言された型) による。
        /// 同じ名前の列には番号を付ける。
        /// </summary>
        internal static DataTable ReadTable(SqliteDataReader reader)
        {
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = GetValue(reader, i);
                }
                rows.Add(row);
            }

            DataTable table = new DataTable("Table");
            // The column type comes from the first non-null value, and the declared type is used
            // only for a column with no values. An OleDb adapter over Jet takes the type from the
            // field type alone.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                Type type = null;
                foreach (object[] row in rows)
                {
                    if (!(row[i] is DBNull))
                    {
                        type = row[i].GetType();
                        break;
                    }
                }
                string name = reader.GetName(i);
                for (int n = 1; table.Columns.Contains(name); n++)
                {
                    name = reader.GetName(i) + n;
                }
                table.Columns.Add(name, type ?? DeclaredType(reader.GetDataTypeName(i)));
            }
            foreach (object[] row in rows)
            {
                table.Rows.Add(row);
            }
            table.AcceptChanges();
            return table;
        }

        // 宣言された列の型 (値のない列の型)
        private static Type DeclaredType(string declared)
        {
            declared = (declared ?? string.Empty).ToUpperInvariant();
            if (declared.Contains("INT")) return typeof(int);
            if (declared == "YESNO") return typeof(bool);
            if (IsDate(declared)) return typeof(DateTime);
            // Only a Currency column with no values becomes Decimal. When it has values, the type
            // follows what SQLite returns, such as Int32 or Double, while Jet gives Decimal for
            // every Currency value.
            if (declared == "CURRENCY") return typeof(decimal);
            if (declared == "DOUBLE") return typeof(double);
            if (declared == "BLOB") return typeof(byte[]);
            return typeof(string);
        }

        private static bool IsDate(string declared)
        {
            return string.Equals(declared, "DATETIME", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 保存された日付の文字列を DateTime にする。
        /// </summary>
        internal static DateTime ParseDate(string text)
        {
            DateTime date;
            if (DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
