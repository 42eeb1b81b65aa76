/*
 * Loads a comma-separated text file into a DataTable and writes a DataTable back out in the same
 * format. The reader takes the first line as column names and turns each later line into a row.
 * Lines without a quote character are split directly; lines with one are parsed character by
 * character so that quoted fields can contain commas. The writer quotes any value that contains a
 * comma, so the reader can split those values back correctly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;

namespace WelleTor
{
    public class CSVUtil
    {
        /// <summary>
        /// Any failure, such as a missing file, a duplicate header name or a row with more values
        /// than columns, is caught below, so callers always get a table back but cannot tell a
        /// failed read from an empty file.
        /// </summary>
        public static DataTable GetDatatableFromCSV(string FileName)
        {
            DataTable datTab = new DataTable("DATA_TABLE");
            try
            {
                string[] csvFile = File.ReadAllLines(FileName, Encoding.Default);

                string[] arrColumns;

                if (csvFile.Length > 0)
                {
                    // Header names come from a plain split, so a comma inside a header always
                    // starts a new column. The writer strips commas from names to match this.
                    arrColumns = csvFile[0].Split(',');

                    foreach (string strColumn in arrColumns)
                    {
                        datTab.Columns.Add(strColumn.Trim());
                    }

                    DataRow datrow;
                    List<string> completeValue;
                    bool hasQuote = false;
                    bool quoteClosed = false;
                    char[] strRow;
                    int count_for_curve = 0;
                    char currentCharacter;
                    string currentValue;
                    for (int counter = 1; counter < csvFile.Length; counter++)
                    {
                        // Whitespace-only lines are skipped, including the trailing blank line the
                        // writer leaves at the end of the file.
                        if (string.IsNullOrWhiteSpace(csvFile[counter]))
                        {
                            continue;
                        }

                        datrow = datTab.NewRow();
                        // Values parsed on this path are trimmed. Values on the plain-split path
                        // further down keep their surrounding spaces.
                        if (csvFile[counter].Contains('"'))
                        {
                            completeValue = new List<string>();
                            hasQuote = false;
                            quoteClosed = false;
                            currentValue = string.Empty;
                            strRow = csvFile[counter].ToCharArray();

                            for (count_for_curve = 0; count_for_curve < strRow.Length; count_for_curve++)
                            {
                                currentCharacter = strRow[count_for_curve];

                                // Quote characters are never kept in a value. An opening quote
                                // starts collecting, and a closing quote stores the collected text
                                // at once as a finished field.
                                if (currentCharacter == '"')
                                {
                                    if (!hasQuote)
                                    {
                                        hasQuote = true;
                                        quoteClosed = false;
                                    }
                                    else
                                    {
                                        hasQuote = false;
                                        completeValue.Add(currentValue.Trim());
                                        currentValue = string.Empty;
                                        quoteClosed = true;
                                    }
                                }
                                else
                                {
                                    if (currentCharacter == ',')
                                    {
                                        if (hasQuote)
                                        {
                                            currentValue += currentCharacter;
                                        }
                                        else if (quoteClosed)
                                        {
                                            quoteClosed = false;
                                        }
                                        else
                                        {
                                            completeValue.Add(currentValue.Trim());
                                            currentValue = string.Empty;
                                            hasQuote = false;
                                        }
                                    }
                                    else
                                    {
                                        currentValue += currentCharacter;
                                    }
                                }
                            }

                            // For example, with three columns, the line a,"b,c",d stores "a" at
                            // the first comma and "b,c" at the closing quote, and the next comma
                            // is swallowed. The count is then 2, which equals 3−1, so "d" is
                            // added. If a line ends in a quoted field, the count already equals
                            // the column count and nothing more is added. If the line has fewer
                            // fields, the leftover text is dropped.
                            if (completeValue.Count == datTab.Columns.Count - 1)
                            {
                                completeValue.Add(currentValue.Trim());
                            }
                            // Having fewer values than columns leaves the remaining cells at their
                            // defaults. Having more throws, which empties the whole result through
                            // the catch.
                            datrow.ItemArray = completeValue.ToArray();
                        }
                        else
                        {
                            datrow.ItemArray = csvFile[counter].Split(',');
                        }

                        datTab.Rows.Add(datrow);
                    }
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message.ToString());
                System.Windows.Forms.MessageBox.Show(exp.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // A fresh table replaces any partly filled one, so no rows loaded before the
                // failure are returned.
                datTab = new DataTable("DATA_TABLE");
            }
            return datTab;
        }

        public static void CreateCsvFile(string filePath, DataTable dataTable)
        {
            // Passing false overwrites any existing file. Encoding.Default matches what the reader
            // uses.
            using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.Default))
            {
                StringBuilder sb = new StringBuilder();
                foreach (DataColumn dc in dataTable.Columns)
                {
                    if(sb.Length > 0)
                    {
                        sb.Append(",");
                    }
                    sb.Append(dc.ColumnName.Replace(",", string.Empty));
                }
                sb.AppendLine();
                foreach (DataRow dr in dataTable.Rows)
                {
                    List<string> list = new List<string>();
                    object[] arr = dr.ItemArray;
                    int iCounter = 0;
                    for (; iCounter < arr.Length; iCounter++)
                    {
                        string strValue;
                        // Only commas trigger quoting, which is enough for the reader to keep the
                        // value as one field.
                        if ((arr[iCounter].ToString().Contains(",")))
                        {
                            strValue = string.Format("\"{0}\"", arr[iCounter].ToString());
                        }
                        else
                            strValue = arr[iCounter].ToString();
                        // Only the exact Environment.NewLine sequence is replaced, so that a value
                        // cannot break a row across lines when it is read back line by line.
                        if (strValue.Contains(Environment.NewLine))
                        {
                            strValue = strValue.Replace(Environment.NewLine, " ");
                        }
                        list.Add(strValue);
                    }
                    sb.Append(String.Join(",", list.ToArray()));
                    sb.Append(Environment.NewLine);
                }
                // WriteLine adds one more line break after the last row's own, which leaves a
                // blank final line.
                sw.WriteLine(sb.ToString());
                sw.Close();
            }
        }

    }
}
