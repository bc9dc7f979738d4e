/*
 * Lets the user pick a rung comment file in an open dialog and loads it into a DataTable of string
 * columns. RungImportData checks that the file exists and picks the delimiter from the extension:
 * a resource-supplied character for .csv or a tab for .txt. It then hands over to
 * ReadFileRungData. That method first checks every line against a Rung-number, delimiter, comment
 * layout and only then builds the table, so a single bad line rejects the whole file. Read
 * failures show a message box and yield null, which is also returned when the dialog is cancelled
 * or the extension is not recognised.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

namespace Globals.CSVFileHandler
{
    /// <summary>
    /// To Import Rung comments data to WindLDR
    /// </summary>
    public class RungCommentFileReader
    {
        #region DLLImports

        /// <summary>
        /// Win32 GetACP gives the system ANSI code page, which is used as the decoding for both
        /// accepted extensions.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetACP();

        #endregion

        #region Private Members

        /// <summary>
        /// To specify format in which the CSV file has to be saved.
        /// </summary>
        private enum FileFormat
        {
            /// <summary>
            /// COMMA_DELIMITED
            /// </summary>
            CSV_COMMA_DELIMITED = 1,

            /// <summary>
            /// UNICODE_TAB_DELIMITED
            /// </summary>
            UNICODE_TAB_DELIMITED = 2
        }

        private readonly XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #endregion

        #region Private Methods

        /// <summary>
        /// To create the filter for Import and Export Operation
        /// </summary>
        /// <returns></returns>
        private string GetFilterForImportExport()
        {
            return string.Format("{0} (*.csv)|*.csv|{1} (*.txt)|*.txt", xmlResourceManager.GetMLString("CSV_DELIMITED", "CSV (Delimited file)"), xmlResourceManager.GetMLString("TEXT_DELIMITED", "Unicode Text (Tab delimited)"));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// To read the data of the rung comment file
        /// </summary>
        /// <returns></returns>
        public DataTable RungImportData()
        {
            DataTable dt = null;

            string absoluteFileName = string.Empty;
            //open file diaglog
            OpenFileDialog openCsvFileDialog = new OpenFileDialog();
            openCsvFileDialog.Filter = GetFilterForImportExport();
            openCsvFileDialog.FilterIndex = 1;
            openCsvFileDialog.RestoreDirectory = true;

            string title = string.Empty;
            if (openCsvFileDialog.ShowDialog() == DialogResult.OK)
            {
                absoluteFileName = openCsvFileDialog.FileName;
                string delimeter = string.Empty;
                Encoding encode = null;

                // A missing file is reported with its full path, and null is returned before any
                // reading.
                if (!File.Exists(absoluteFileName))
                {
                    string fileNotExistErrorMessage = string.Format(xmlResourceManager.GetMLString("FILE_ERROR_0"), absoluteFileName);
                    title = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    MessageBox.Show(fileNotExistErrorMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return dt;
                }
                if (string.Equals(Path.GetExtension(absoluteFileName), ".csv", StringComparison.OrdinalIgnoreCase))
                {
                    delimeter = xmlResourceManager.GetMLString("IDS_TAGIMPORT_CSV_CHAR");
                    encode = Encoding.GetEncoding(GetACP());
                }
                else if (string.Equals(Path.GetExtension(absoluteFileName), ".txt", StringComparison.OrdinalIgnoreCase))
                {
                    delimeter = "\t";
                    encode = Encoding.GetEncoding(GetACP());
                }

                // An unrecognised extension leaves the delimiter empty, so no read takes place and
                // null is returned without a message.
                if (delimeter != string.Empty)
                {
                    dt = ReadFileRungData(absoluteFileName, delimeter, encode);
                }
            }

            return dt;
        }

        /// <summary>
        /// To read Rung file data in the form of datatable
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="delimeter"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        private DataTable ReadFileRungData(string fileName, string delimeter, Encoding encoding)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();

            string data = string.Empty;
            StreamReader sr = null;
            try
            {
                // FileShare.None needs exclusive access, so a file held open elsewhere raises an
                // IOException that is reported as a read error. This StreamReader overload also
                // honours a byte order mark, so a UTF-16 file that has one is decoded as UTF-16.
                sr = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None), encoding);
                data = sr.ReadToEnd();

                // Lines are split on CRLF only, and blank lines are dropped; a file that uses bare
                // LF line ends is read as a single line.
                string[] value = data.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string row in value)
                {
                    // Each line must split on the delimiter's first character into exactly two
                    // fields, the first being "Rung" followed by an integer. For example,
                    // "Rung12<tab>Start" passes with 12, while "Rung<tab>x" fails because the
                    // empty remainder does not parse, and a comment containing the delimiter gives
                    // three fields and fails.
                    string[] rungNumber = row.Split(new char[] { delimeter[0] });
                    int rung = 0;
                    if (rungNumber.Length != 2 || !rungNumber[0].StartsWith("Rung") || !int.TryParse(rungNumber[0].Substring("Rung".Length).ToString(), out rung))
                    {
                        // The IOException is caught below and reported as a read error, so the
                        // table is never built from a partly valid file.
                        throw new IOException();
                    }
                }
                ds.Tables.Add("LDR_Data");

                // The column count comes from the first line split on every delimiter character,
                // giving Column0 and Column1 for a one-character delimiter. For an empty or
                // all-blank file value[0] does not exist, and the resulting
                // IndexOutOfRangeException leads to the information message below.
                string[] firstRowData = value[0].Split(delimeter.ToCharArray());

                for (int i = 0; i < firstRowData.Length; i++)
                {
                    ds.Tables["LDR_Data"].Columns.Add("Column" + i, Type.GetType("System.String"));
                }

                dt = ds.Tables["LDR_Data"];

                for (int i = 0; i < value.Length; i++)
                {
                    DataRow dataRow = dt.NewRow();
                    // Fields are split on the whole delimiter with empty entries removed, so a
                    // line such as "Rung3<tab>" leaves Column1 as DBNull; every double quote is
                    // stripped from each field, including those inside the text.
                    string[] valueSplit = value[i].ToString().Split(new string[] { delimeter }, StringSplitOptions.RemoveEmptyEntries);
                    int count = 0;
                    foreach (string rowItemData in valueSplit)
                    {
                        dataRow[count] = rowItemData.Replace("\"", ""); ;
                        count = count + 1;
                    }
                    dt.Rows.Add(dataRow);

                }
                sr.Close();
                return ds.Tables[0];
            }
            catch (IOException)
            {
                string errorMessage = string.Format(xmlResourceManager.GetMLString("ERROR_READING_FILE_01"), fileName);
                string title = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                MessageBox.Show(errorMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return null;
            }
            catch (IndexOutOfRangeException)
            {
                // This branch is reached, for example, for a file with no non-blank lines, and it
                // is shown as information rather than as an error.
                string message = xmlResourceManager.GetMLString("STATUS_OF_IMPORTED_RUNG_COMMENT_1");
                string title = xmlResourceManager.GetMLString("INFORMATION", "Information");
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            catch (Exception)
            {
                if (sr != null)
                {
                    sr.Close();
                }
                string errorMessage = string.Format(xmlResourceManager.GetMLString("ERROR_READING_FILE_01"), fileName);
                string title = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                MessageBox.Show(errorMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // The finally block closes the reader on every path, including the catch branches
                // that do not close it themselves.
                if (sr != null)
                {
                    sr.Close();
                }
            }


        }

        #endregion
    }
}
