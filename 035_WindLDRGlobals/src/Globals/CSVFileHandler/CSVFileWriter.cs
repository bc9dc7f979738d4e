/*
 * Writes grid or table data to a delimited text file that the user picks in a save dialog. Both
 * public entry points show the same two-choice filter. They then take the delimiter and text
 * encoding from the chosen file's extension: a resource-supplied delimiter with the system ANSI
 * code page for .csv, or a tab with UTF-16 for .txt. ExportData passes those on to a per-type
 * export method chosen by CSVFileType, while ExportRungDataToCSVFile writes every cell of a
 * DataTable itself. Failures to create or write the file are caught inside the class, and some are
 * reported in message boxes whose text comes from the shared resource manager.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace Globals.CSVFileHandler
{
    internal class CSVFileWriter
    {

        #region DLL Imports
        /// <summary>
        /// Win32 GetACP returns the identifier of the system's current ANSI code page, which
        /// Encoding.GetEncoding turns into the encoding used for .csv output.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetACP();
        #endregion
        #region private Members

        /// <summary>
        /// Column indexes into the email grid: column 0 holds the entry type, 1 the address and 3
        /// the comment; column 2 is never read by this class.
        /// </summary>
        private const int EmailType = 0;

        private const int EmailAddress = 1;

        private const int EmailComment = 3;

        /// <summary>
        /// Specifies the format in which the CSV file has to be saved.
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

        /// <summary>
        /// Shared resource manager instance that supplies the CSV delimiter, the filter labels and
        /// all message text.
        /// </summary>
        private readonly XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #endregion
        #region Public

        /// <summary>
        /// Export data from Email address data grid to selected folder,in selected format.
        /// </summary>
        /// <param name="dgvDataGrid"></param>
        /// <param name="csvFileType"></param>
        public void ExportData(DataGridViewX dgvDataGrid, CSVFileType csvFileType)
        {
            //open file diaglog

            SaveFileDialog saveCsvFileDialog = new SaveFileDialog();
            saveCsvFileDialog.Filter = GetFilterForImportExport();
            saveCsvFileDialog.FilterIndex = 1;
            saveCsvFileDialog.RestoreDirectory = true;

            // If the chosen name ends in neither .csv nor .txt, the delimiter stays empty and
            // encode stays null, and both are passed unchanged to the export method.
            string delimeter = string.Empty;
            Encoding encode = null;

            if (saveCsvFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = saveCsvFileDialog.FileName;

                // The extension comparison ignores case, so ".CSV" matches the comma-delimited
                // branch.
                if (string.Equals(Path.GetExtension(filename), ".csv", StringComparison.OrdinalIgnoreCase))
                {
                    // The comma-file delimiter comes from a localized resource string rather than
                    // a literal, so it follows the resource set in use.
                    delimeter = xmlResourceManager.GetMLString("IDS_TAGIMPORT_CSV_CHAR");
                    encode = Encoding.GetEncoding(GetACP());
                }
                else if (string.Equals(Path.GetExtension(filename), ".txt", StringComparison.OrdinalIgnoreCase))
                {
                    delimeter = "\t";
                    encode = Encoding.Unicode;
                }
                // Only the three listed file types are handled; any other value leaves the method
                // after the dialog without writing anything.
                switch (csvFileType)
                {
                    case CSVFileType.EmailAddressBook:
                            ExportEmailAddressBookDataToFile(filename, dgvDataGrid, delimeter, encode);
                        break;
                    case CSVFileType.ModbusTcpIP:
                        ExportModbusTcpIPDataToFile(filename, dgvDataGrid, delimeter, encode);
                        break;
                    case CSVFileType.CustomMonitor:
                        ExportCustomMonitorDataToFile(filename, dgvDataGrid, delimeter, encode);
                        break;
                }
            }
        }

        /// <summary>
        /// To Export Rung comments to CSV file format
        /// </summary>
        /// <param name="dt"></param>
        public void ExportRungDataToCSVFile(DataTable dt)
        {
            SaveFileDialog sFileDialog = new SaveFileDialog();
            sFileDialog.Filter = GetFilterForImportExport();
            sFileDialog.FilterIndex = 1;
            sFileDialog.RestoreDirectory = true;
            // Declared before the try so the catch can name the file; it is still empty if the
            // failure happened before a file was chosen.
            string filename =string.Empty;
            string delimeter = string.Empty;
            Encoding encode = Encoding.Unicode;

            try
            {
                if (sFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filename = sFileDialog.FileName;

                    if (string.Equals(Path.GetExtension(filename), ".csv", StringComparison.OrdinalIgnoreCase))
                    {
                        delimeter = xmlResourceManager.GetMLString("IDS_TAGIMPORT_CSV_CHAR");
                        // Comma-delimited files are written in the system ANSI code page; other
                        // files are written as UTF-16.
                        encode = Encoding.GetEncoding(GetACP());
                    }
                    else if (string.Equals(Path.GetExtension(filename), ".txt", StringComparison.OrdinalIgnoreCase))
                    {
                        delimeter = "\t";
                        encode = Encoding.Unicode;
                    }

                    // Append is false, so an existing file of that name is overwritten.
                    StreamWriter writeToFile = new StreamWriter(filename, false, encode);

                    int columnsCount = dt.Columns.Count;

                    foreach (DataRow row in dt.Rows)
                    {
                        for (int i = 0; i < columnsCount; i++)
                        {
                            // A DBNull cell writes nothing, but the delimiter is still written, so
                            // the columns stay aligned; with a tab delimiter the row (Rung1,
                            // DBNull, text) becomes Rung1, two tabs, then text.
                            if (!Convert.IsDBNull(row[i]))
                            {
                                writeToFile.Write(row[i].ToString());
                            }
                            // The delimiter goes only between fields, never after the last one,
                            // and each value is written as its ToString text with no quoting.
                            if (i < columnsCount - 1)
                            {
                                writeToFile.Write(delimeter);
                            }
                        }
                        // Each row ends with the writer's NewLine, which is CRLF on Windows by
                        // default and is the separator the rung comment reader splits lines on.
                        writeToFile.Write(writeToFile.NewLine);
                    }

                    writeToFile.Close();
                }
            }
            catch
            {
                // Any failure inside the try, including creating or writing the file, ends here
                // and is reported with the file name.
                string errorInOpeningFile = string.Format(xmlResourceManager.GetMLString("IDS_ErrorWritingFileString"), filename);
                string title = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                MessageBox.Show(errorInOpeningFile, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// To create the filter for Import and Export Operation
        /// </summary>
        /// <returns></returns>
        private string GetFilterForImportExport()
        {
            // Each filter entry is a display label and a pattern separated by a bar, giving two
            // choices with *.csv first, so FilterIndex 1 preselects the comma-delimited format.
            return string.Format("{0} (*.csv)|*.csv|{1} (*.txt)|*.txt", xmlResourceManager.GetMLString("CSV_DELIMITED", "CSV (Delimited file)"), xmlResourceManager.GetMLString("TEXT_DELIMITED", "Unicode Text (Tab delimited)"));
        }

        /// <summary>
        /// Writes one line for each grid row whose type column equals the localized "Address" text,
        /// as the address, the delimiter, then the comment; rows of other types are skipped. The
        /// file is created in its own try so that a creation failure is reported before any row is
        /// read.
        /// </summary>
        private void ExportEmailAddressBookDataToFile(string filename, DataGridViewX dataGridView, string delimeter,
            Encoding encode)
        {
            StreamWriter strmWriter = null;
            string typeAddress = xmlResourceManager.GetMLString("EMAIL_ADDRESS_0", "Address");


            try
            {
                strmWriter = new StreamWriter(filename, false, encode); // New file is created with specified name
            }
            catch
            {
                // A constructor failure leaves strmWriter null, so the message is shown naming
                // only the file's short name, and the method returns without writing anything.
                if (strmWriter == null)
                {
                    FileInfo file = new FileInfo(filename);
                    string errorInWritingFileMsg =
                        string.Format(xmlResourceManager.GetMLString("IDS_ErrorWritingFileString"), file.Name);
                    string windLdrMessage = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    MessageBox.Show(errorInWritingFileMsg, windLdrMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    strmWriter.Close();
                }
                return;
            }
            try
            {
                StringBuilder rowData = null; //used to hold data of single row
                object dataValue; // cell value is stored to this variable
                int rowCount = dataGridView.RowCount; //total number of records in the email if any
                for (int row = 0; row < rowCount; row++)
                {
                    dataValue = dataGridView[EmailType, row].Value;
                    // A null cell value is treated as an empty string.
                    if (Convert.ToString(dataValue).Equals(typeAddress))
                    {
                        rowData = new StringBuilder();
                        dataValue = dataGridView[EmailAddress, row].Value;
                        rowData.Append(Convert.ToString(dataValue));
                        rowData.Append(delimeter);
                        dataValue = dataGridView[EmailComment, row].Value;
                        rowData.Append(Convert.ToString(dataValue));

                        // An empty comment still yields a line: for example, address "a@b" with no
                        // comment is written as "a@b" followed by a trailing delimiter.
                        strmWriter.WriteLine(rowData);
                    }
                }
                strmWriter.Close();
            }
            catch
            {
                // An error while reading cells or writing lines closes the writer and shows no
                // message.
                if (strmWriter != null)
                {
                    strmWriter.Close();
                }

            }
        }

        private void ExportModbusTcpIPDataToFile(string filename, DataGridViewX dataGridView, string delimeter,
            Encoding encode)
        {
        }

        private void ExportCustomMonitorDataToFile(string filename, DataGridViewX dataGridView, string delimeter,
            Encoding encode)
        {
        }

        #endregion

    }
}
