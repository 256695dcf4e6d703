using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Sap.Talritec.Utilities.FileAccess.Csv
{
    public static class CsvParser
    {
        /// <summary>
        /// Materialised with ToList before the reader is disposed, because the inner Parse is lazy
        /// and would otherwise read after disposal.
        /// </summary>
        public static IList<IList<string>> Parse(string content, char delimiter = ';', char quote = '\"')
        {
            using (StringReader reader = new StringReader(content))
            {
                return Parse(reader, delimiter, quote).ToList<IList<string>>();
            }
        }

        /// <summary>
        /// Parse a csv file
        /// </summary>
        /// <param name="reader">TextReaader including the csv file</param>
        /// <param name="delimiter">the delimiter used</param>
        /// <param name="quote">the quote character used</param>
        /// <returns></returns>
        private static IEnumerable<IList<string>> Parse(TextReader reader, char delimiter, char quote)
        {
            // Rows end at \n or \r\n; a lone \r is not a row break. Blank lines produce no row. An
            // unquoted empty cell is null and a quoted "" is an empty string. Example: a;"";;b
            // gives a, empty, null, b.
            bool isQuote = false;
            List<string> record = new List<string>();
            StringBuilder stringBuilder = new StringBuilder();
            char currentChar = char.MinValue;

            while (reader.Peek() != -1)
            {
                char previousChar = currentChar;
                currentChar = (char)reader.Read();

                switch (currentChar)
                {
                    //if char is a line break

                    case '\n':
                    // \r\n is consumed as a single break.
                    case '\r' when (char)reader.Peek() == '\n':
                        {
                            if (currentChar == '\r')
                            {
                                reader.Read();
                            }

                            //in case of a line break in between double quotation, we have to keep the break, and continue

                            if (isQuote)
                            {
                                // Inside quotes the line break, including its \r, belongs to the
                                // cell.
                                if (currentChar == '\r')
                                {
                                    stringBuilder.Append('\r');
                                }

                                stringBuilder.Append('\n');
                                break;
                            }

                            // if not we add the empty columns + current full record to the list, create a new one and return the complete record
                            if (record.Count > 0 || stringBuilder.Length > 0)
                            {
                                // previousChar shows whether the line ended right after a
                                // delimiter, which makes the last cell null rather than empty.
                                record.Add(GetNullableCellContent(previousChar, delimiter, stringBuilder));
                                stringBuilder.Clear();
                            }

                            // A fresh list follows each yield because the caller keeps the yielded
                            // one.
                            if (record.Count > 0)
                            {
                                yield return record;
                            }
                            // Creates a new record, size set to currentRecord size we expect new record to be the same size
                            record = new List<string>(record.Count);
                            break;
                        }
                    //there is no building in progress, but we found an quote termination character. so we start an cell including it
                    case var value when stringBuilder.Length == 0 && !isQuote:
                        {
                            // Whitespace at the start of an unquoted cell is skipped, and a quote
                            // there opens a quoted cell.
                            if (currentChar == quote)
                            {
                                isQuote = true;
                                //if we find a delimiter, we set an empty
                            }
                            else if (currentChar == delimiter)
                            {
                                // Empty cell: an empty string if a quoted "" was just closed,
                                // otherwise null.
                                record.Add(previousChar == quote ? string.Empty : null);
                            }
                            else if (!char.IsWhiteSpace(currentChar))
                            {
                                stringBuilder.Append(currentChar);
                            }
                            break;
                        }
                    //we find a comma, so add the builded string to the record and start a new one
                    case var value when currentChar == delimiter:
                        {
                            // Inside quotes the delimiter is cell text.
                            if (isQuote)
                            {
                                stringBuilder.Append(delimiter);
                            }
                            else
                            {
                                record.Add(stringBuilder.ToString());
                                stringBuilder.Clear();
                            }
                            break;
                        }
                    case var value when currentChar == quote:
                        {
                            // Inside quotes, "" gives one quote character. A single quote closes
                            // the quoted part, and any text after it joins the same cell. Outside
                            // quotes a quote is plain text.
                            if (isQuote)
                            {
                                //We have an quote, so we check if the next char in the file is one, so the "" becomes a " in the necord
                                if ((char)reader.Peek() == quote)
                                {
                                    reader.Read();
                                    stringBuilder.Append(quote);
                                }
                                else
                                {
                                    isQuote = false;
                                }
                            }
                            else
                            {
                                stringBuilder.Append(currentChar);
                            }
                            break;
                        }

                    default:
                        {
                            stringBuilder.Append(currentChar);
                            break;
                        }
                }
            }

            // Input without a trailing line break still yields its last row. Here currentChar is
            // the final character read.
            if (record.Count > 0 || stringBuilder.Length > 0)
            {
                string nullableCellValue = GetNullableCellContent(currentChar, delimiter, stringBuilder);
                record.Add(nullableCellValue);
            }

            if (record.Count > 0)
            {
                yield return record;
            }
        }

        /// <summary>
        /// Null only when the cell is empty and the last character was the delimiter. For example,
        /// a; at line end gives a and null.
        /// </summary>
        private static string GetNullableCellContent(char charToCompare, char delimiter, StringBuilder stringBuilder)
        {
            string result = stringBuilder.ToString();

            if (charToCompare == delimiter && string.IsNullOrEmpty(result))
            {
                result = null;
            }
            return result;
        }
    }
}
