// Stand-in for Microsoft SQL Server's DATEPART, the built-in function that only the server is sent and that
// SqlStandIn.SqlDialect does not register.
using System;
using System.Globalization;
using Microsoft.Data.Sqlite;
using SqlStandIn;

namespace SqlServerStub
{
    static class Functions
    {
        public static string Now() { return DateTime.Now.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture); }

        public static void Register(SqliteConnection c)
        {
            c.CreateFunction("DATEPART", (string part, object d) => DatePart(part, d as string == null ? null : SqlDialect.ToDate((string)d, null) as DateTime?));
        }

        static object DatePart(string part, DateTime? d)
        {
            if (d == null) return null;
            DateTime t = d.Value;
            switch ((part ?? "").ToUpperInvariant())
            {
                case "YEAR": case "YY": case "YYYY": return (long)t.Year;
                case "QUARTER": case "QQ": case "Q": return (long)((t.Month + 2) / 3);
                case "MONTH": case "MM": case "M": return (long)t.Month;
                case "DAYOFYEAR": case "DY": case "Y": return (long)t.DayOfYear;
                case "DAY": case "DD": case "D": return (long)t.Day;
                case "WEEKDAY": case "DW": return (long)t.DayOfWeek + 1;
                case "HOUR": case "HH": return (long)t.Hour;
                case "MINUTE": case "MI": case "N": return (long)t.Minute;
                case "SECOND": case "SS": case "S": return (long)t.Second;
                case "MILLISECOND": case "MS": return (long)t.Millisecond;
            }
            throw new FormatException("'" + part + "' is not a recognized datepart option.");
        }
    }
}
