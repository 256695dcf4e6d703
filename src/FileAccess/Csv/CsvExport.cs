using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Sap.Talritec.Utilities.FileAccess.Csv
{
    public static class CsvExport
    {
        public const char TabCharacter = '\t';

        /// <summary>
        /// Writes one line per row. Cells come from public properties declared on T itself that
        /// also appear in header, in the header order.
        /// </summary>
        public static string Write<T>(IEnumerable<T> rows, List<System.Reflection.PropertyInfo> header, bool includeHeader = true, char delimiter = ';')
        {
            string result;
            using (StringWriter writer = new StringWriter())
            {
                if (includeHeader)
                {
                    writer.WriteLine(String.Join(delimiter.ToString(), header.Select(x => x.Name)));
                }

                foreach (var row in rows)
                {
                    IEnumerable<string> fields = header.Intersect(typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance)).Select(p => CleanCsvValue(p.GetValue(row), delimiter));

                    writer.WriteLine(String.Join(delimiter.ToString(), fields));
                }

                result = writer.ToString();
            }
            return result;
        }

        private static string CleanCsvValue(object value, char delimiter)
        {
            List<string> cellStartCharacters = new List<string>() { "+", "-", "=", "@" };
            string cleanValue = String.Empty;

            if (value != null)
            {
                cleanValue = value.ToString();
                // A leading +, -, = or @ gets a tab prepended so spreadsheets do not read the cell
                // as a formula. The cell then starts with a tab, so at most one tab is added.
                cellStartCharacters.ForEach(c => { if (cleanValue.StartsWith(c)) { cleanValue = cleanValue.Insert(0, TabCharacter.ToString()); } });
                // A value holding the delimiter (the tab above too, when it is the delimiter), a
                // quote or a line break is wrapped in quotes with its quotes doubled, so a;b
                // becomes "a;b".
                if (cleanValue.IndexOfAny(new[] { delimiter, '"', '\r', '\n' }) >= 0)
                {
                    cleanValue = $"\"{cleanValue.Replace("\"", "\"\"")}\"";
                }
            }
            return cleanValue;
        }
    }
}
