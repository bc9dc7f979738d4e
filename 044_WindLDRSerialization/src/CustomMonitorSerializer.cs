/*
 * Saves and loads custom monitor lists, each monitor being a name plus a fixed set of
 * allocation-number and monitor-type records. The binary .cus file beside the ladder file holds an
 * Int32 count, then per monitor a length-prefixed name and 30 length-prefixed allocation numbers,
 * each followed by its type. The CSV form has a count line, then per monitor a name,record-count
 * line and one allocation,type-name line per record. Writing and exporting delete partial output,
 * show a message box and rethrow on failure, while importing shows a message and returns what it
 * parsed.
 */
using System;
using System.IO;
using System.Windows.Forms;

using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using System.Text;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Class that handles Custom Monitor serialisation.
    /// </summary>
    public class CustomMonitorSerializer
    {
        /// <summary>
        /// Method used to read custom monitor data from disk and de-serialise into an 
        /// list object.
        /// </summary>
        /// <param name="ladderFileName">Path of the file the custom monitor file is associated with.</param>
        /// <param name="isLadderFile">Whether the current text encoding setting is used for reading.</param>
        /// <returns>List of Custom Monitor data objects.</returns>
        public ICustomMonitorDataList ReadCustomMonitorData(string ladderFileName, bool isLadderFile)
        {
            FileStream stream = null;
            BinaryReader reader = null;
            // Only the extension changes, so the ladder file's own path can be passed.
            ladderFileName = System.IO.Path.ChangeExtension(ladderFileName, ".cus");
            Encoding currentEncoding = Encoding.UTF8;  // default encoding ie. when isLadderFile= false    
            try
            {
                // A missing file returns null, not an empty list, so callers must check for it.
                if (File.Exists(ladderFileName))
                {
                    // Strings are decoded as UTF-8 unless isLadderFile is set, when
                    // LadderSerialiser.GetCurrentEncoding() supplies the encoding.
                    if (isLadderFile)
                        currentEncoding = LadderSerialiser.GetCurrentEncoding();

                    ICustomMonitorDataList customMonitorList = new CustomMonitorDataList();

                    stream = new FileStream(ladderFileName, FileMode.Open, FileAccess.Read);
                    reader = new BinaryReader(stream);

                    ICustomMonitorData customMonitorData = null;

                    //Read Number of Custom Data Objects
                    int count = reader.ReadInt32();
                    int size = 0;
                    string allocationNumber = null;

                    for (int i = 0; i < count; i++)  // reading each custom monitor record
                    {
                        customMonitorData = new CustomMonitorData();
                        // Every string is preceded by its length in bytes; a size of zero gives an
                        // empty string.
                        size = reader.ReadInt32();
                        customMonitorData.CustomName = currentEncoding.GetString(reader.ReadBytes(size));

                        // reading 30 records for each custom monitor record
                        for ( int j = 0; j < 30; j++)
                        {
                            size = reader.ReadInt32();
                            allocationNumber = currentEncoding.GetString(reader.ReadBytes(size));

                            customMonitorData.SetAllocationNo(j, allocationNumber);
                            // Each type follows its own allocation number, so these two reads must
                            // stay in this order.
                            customMonitorData.SetMonitorType(j, reader.ReadInt32());
                        }

                        customMonitorList.AddCustomMonitorData(customMonitorData);
                    }

                    return customMonitorList;
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing in this order is harmless: BinaryReader.Close also closes the underlying
                // stream, and closing a FileStream twice does no more.
                if (stream != null) stream.Close();
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// Method used to save a custom list object.
        /// </summary>
        /// <param name="customMonitorList">List of Custom Defined Monitor Data.</param>
        public void WriteCustomerMonitorList(string customFileName, ICustomMonitorDataList customMonitorList)
        {
            FileStream stream = null;
            try
            {
                // The reassigned .cus path is the one the catch block deletes.
                customFileName = System.IO.Path.ChangeExtension(customFileName, ".cus");

                // Attributes are reset so a read-only file can be replaced.
                if (File.Exists(customFileName))
                    File.SetAttributes(customFileName, FileAttributes.Normal);

                // The file is created or truncated before the buffer is built, so a failure
                // anywhere after this point ends with the catch deleting it, along with its
                // earlier contents.
                stream = new FileStream(customFileName, FileMode.Create, FileAccess.Write);

                DataBuffer dataBuffer = new DataBuffer();
                // The monitor count comes first; the reader takes it back with ReadInt32.
                dataBuffer.Add(customMonitorList.Count);

                for (int index = 0; index < customMonitorList.Count; ++index)
                {
                    ICustomMonitorData customMonitorData = customMonitorList[index];
                    dataBuffer.Add(Encoding.UTF8.GetByteCount(customMonitorData.CustomName));   // lenght of string array
                    dataBuffer.Add(Encoding.UTF8.GetBytes(customMonitorData.CustomName));   // string array

                    // Exactly 30 records are written for every monitor, the number the reader
                    // expects.
                    for (int dataIndex = 0; dataIndex < 30; ++dataIndex)
                    {
                        dataBuffer.Add(Encoding.UTF8.GetByteCount(customMonitorData.GetAllocationNo(dataIndex)));
                        // The stored text is the language-invariant form of the allocation number,
                        // not the displayed one.
                        dataBuffer.Add(Encoding.UTF8.GetBytes(GlobalFunctions.ConvertToLanguageInvariantAllocationNumber
                                                              (customMonitorData.GetAllocationNo(dataIndex))));   // store the language invariant allocation no
                        dataBuffer.Add(customMonitorData.GetMonitorType(dataIndex));
                    }
                }

                // The whole buffer goes to disk in one Write call once it is complete.
                stream.Write(dataBuffer.GetDataBuffer(), 0, dataBuffer.Size);
                stream.Close();
            }
            catch (Exception ex)
            {
                string str;
                if (System.Runtime.InteropServices.Marshal.GetLastWin32Error() == 112)
                    str = XMLResourceManager.Default.GetMLString("IDS_DISK_OVER");
                else
                    str = ex.Message;

                if (stream != null) stream.Close();
                if (File.Exists(customFileName)) File.Delete(customFileName);
                MessageBox.Show(str, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }


        /// <summary>
        /// Method to export Custom Monitor data to a csv file.
        /// </summary>
        /// <param name="csvFilename">CSV Filename</param>
        /// <param name="customMonitorData">Custom Monitor Data to export.</param>
        public void ExportCustomMonitor(string csvFilename, ICustomMonitorData customMonitorData)
        {
            FileStream stream = null;
            StreamWriter streamWriter = null;
            try
            {
                csvFilename = System.IO.Path.ChangeExtension(csvFilename, ".csv");
                if (File.Exists(csvFilename))
                    File.SetAttributes(csvFilename, FileAttributes.Normal);

                stream = new FileStream(csvFilename, FileMode.Create, FileAccess.Write);
                streamWriter = new StreamWriter(stream);

                // The count line here is always 1, giving a single-monitor export the same shape
                // as ExportAllCustomMonitorData's output, so ImportCustomMonitorData can read
                // either.
                streamWriter.WriteLine("1,");

                //[customMonitorData name, customMonitorData.MaxNumberOfDataRecords]
                streamWriter.WriteLine(string.Format("{0},{1}", customMonitorData.CustomName,
                    CustomMonitorData.maximumNumberOfDataRecords));

                //[customMonitorData records]
                for (int i = 0; i < CustomMonitorData.maximumNumberOfDataRecords; ++i)
                {
                    // Values are written without quoting, and the import splits on every comma and
                    // uses only the first two fields. The monitor type is written as its text name
                    // and turned back by GetMonitorDataTypeFromString on import.
                    streamWriter.WriteLine(string.Format("{0},{1}", customMonitorData.GetAllocationNo(i),
                                           GlobalFunctions.GetMonitorDataTypeString(customMonitorData.GetMonitorType(i))));    // store the allocation dependent trans name
                }

                // The writer is closed before the stream so its buffered text reaches the file.
                streamWriter.Close();
                stream.Close();
            }
            catch (Exception ex)
            {
                string str;

                if (System.Runtime.InteropServices.Marshal.GetLastWin32Error() == 112)
                    str = XMLResourceManager.Default.GetMLString("IDS_DISK_OVER");
                else
                    str = ex.Message;

                if (stream != null) stream.Close();
                if (streamWriter != null) streamWriter.Close();
                if (File.Exists(csvFilename)) File.Delete(csvFilename);
                MessageBox.Show(str, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Method to export Custom Monitor data to a csv file.
        /// </summary>
        /// <param name="csvFilename">CSV Filename</param>
        /// <param name="customMonitorList">Custom Monitor Data list to export.</param>
        public void ExportAllCustomMonitorData(string csvFilename, ICustomMonitorDataList customMonitorList)
        {
            FileStream stream = null;
            StreamWriter streamWriter = null;

            try
            {
                csvFilename = System.IO.Path.ChangeExtension(csvFilename, ".csv");
                // FileMode.Create replaces any existing file of that name.
                stream = new FileStream(csvFilename, FileMode.Create, FileAccess.Write);
                // This export writes UTF-16 (Encoding.Unicode), while ExportCustomMonitor uses the
                // StreamWriter default.
                streamWriter = new StreamWriter(stream, Encoding.Unicode );

                //Write Header [number of custom monitors]
                streamWriter.WriteLine(string.Format("{0}," , customMonitorList.Count));

                for (int index = 0; index < customMonitorList.Count; ++index)
                {
                    ICustomMonitorData customMonitorData = customMonitorList[index];
                    //Write each custom monitor
                    //[custom monitor name, custom monitor.MaxNumberOfRecords]
                    streamWriter.WriteLine(string.Format("{0},{1}", customMonitorData.CustomName,
                        CustomMonitorData.maximumNumberOfDataRecords)); // Header

                    //[customMonitorData records]
                    for (int dataCount = 0; dataCount < CustomMonitorData.maximumNumberOfDataRecords; ++dataCount)
                    {
                        // Every monitor gets maximumNumberOfDataRecords lines, the same number
                        // written in its header line.
                        streamWriter.WriteLine(string.Format("{0},{1}", customMonitorData.GetAllocationNo(dataCount),
                                               GlobalFunctions.GetMonitorDataTypeString(customMonitorData.GetMonitorType(dataCount))));    // store the allocation dependent trans name
                    }
                }

                // Closing the writer first flushes its text before the stream closes.
                streamWriter.Close();
                stream.Close();
            }
            catch (Exception ex)
            {
                string str;

                if (System.Runtime.InteropServices.Marshal.GetLastWin32Error() == 112)
                    str = XMLResourceManager.Default.GetMLString("IDS_DISK_OVER");
                else
                    str = ex.Message;

                if (stream != null) stream.Close();
                if (streamWriter != null) streamWriter.Close();
                if (File.Exists(csvFilename)) File.Delete(csvFilename);
                MessageBox.Show(str, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Method used to import custom monitor data from csv file.
        /// </summary>
        /// <param name="csvFilename">Filename of CSV file.</param>
        /// <returns>List of CustomMonitorData objects.</returns>
        public ICustomMonitorDataList ImportCustomMonitorData(string csvFilename)
        {
            FileStream stream = null;
            StreamReader streamReader = null;

            ICustomMonitorDataList customMonitorList = new CustomMonitorDataList();

            try
            {
                csvFilename = System.IO.Path.ChangeExtension(csvFilename, ".csv");
                // The encoding is chosen by INIFile.GetFileEncoding for this particular file
                // rather than fixed, since the two exports write different encodings.
                Encoding currentEncoding = Globals.INIFileHandler.INIFile.GetFileEncoding( csvFilename ) ;
                    
                stream = new FileStream(csvFilename, FileMode.Open, FileAccess.Read);
                streamReader = new StreamReader(stream, currentEncoding);

                string[] data;

                //Parse number of custom monitors
                data = streamReader.ReadLine().Split(',');
                // int.Parse throws on a non-numeric count, which also ends in the catch.
                int numberOfCustomMonitors = int.Parse(data[0]);
                int countData = 0;

                for (int index = 0; index < numberOfCustomMonitors; ++index)
                {
                    ICustomMonitorData customMonitorData = new CustomMonitorData();

                    // parse custom monitor data header
                    data = streamReader.ReadLine().Split(',');
                    customMonitorData.CustomName = data[0];
                    // The record count is taken from this header line, not fixed at 30.
                    countData = int.Parse(data[1]);

                    for (int dataRecord = 0; dataRecord < countData; ++dataRecord)
                    {
                        // A line without a comma has no data[1], so it throws and ends the import.
                        data = streamReader.ReadLine().Split(',');
                        customMonitorData.SetAllocationNo(dataRecord, data[0]);
                        customMonitorData.SetMonitorType(dataRecord, GlobalFunctions.GetMonitorDataTypeFromString( data[1]));
                    }

                    // A monitor is added only after all its records parse, so after an error the
                    // returned list holds just the monitors completed before it.
                    customMonitorList.AddCustomMonitorData(customMonitorData);
                }
            }
            catch (Exception)
            {
                // Failures are not rethrown; the user sees a localized message with an English
                // fallback, and the method goes on to return the list.
                string strText = XMLResourceManager.Default.GetMLString("CUSTOM_MONITOR_IMPORT_ERROR",
                    "Unable to import selected Custom Monitor file.");
                string strCaption = XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error");

                MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (stream != null) stream.Close();
                if (streamReader != null) streamReader.Close();
            }

            // The result is never null: it is complete, partial or empty.
            return customMonitorList;
        }

    }
}
