/*
 * Imports one or more user-chosen CSV files into the dialog's nine BACnet object lists, one list
 * per object type, with each data row becoming one object. Each file is read twice. A plain line
 * pass finds the last non-empty line, and a TextFieldParser pass then skips three header records,
 * takes the column layout from the second one, and checks each data row field by field against
 * fixed column positions. Every rejected row adds one formatted entry to listViewCheckResult, and
 * only rows that pass every test are appended to their list. After all files, a finally block
 * replaces each non-empty list with sorted clones, rebuilds the object tree and shows a success or
 * failure summary that depends on the check list and the error flag.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;
using Newtonsoft.Json;
using GartaVan.Constants;
using GartaVan.BACNet.DataClasses;
using Microsoft.VisualBasic.FileIO;
using System.IO;
using System.Text;

#endregion Imports

namespace GartaVan.BACNet.Dialog
{
    /// <summary>
    /// BACnetIP設定ダイアログクラス
    /// </summary>
    public partial class BACnetIPSettingDialog : Form
    {
        #region Import

        /// <summary>
        /// Import処理
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Handles the import button. The user picks one or more CSV files, every data row is
            // checked and turned into one of nine object types, and each rejected row leaves one
            // entry in listViewCheckResult. The check list is cleared before the file dialog
            // opens, so cancelling the dialog still empties it. ImportError is set by the two
            // catch blocks and by a missing file; together with any check-list entry it selects
            // the failure summary at the end.
            bool ImportError = false;
            //check結果表示クリア
            listViewCheckResult.Items.Clear();
            //check結果メッセージ
            string errorlineMsg = BACNetManager.Instance.GetXMLResource("BACNET_IMPORT_ERROR_FORMAT_0", "");
            //行数指定ありエラーメッセージ
            string dataErrorMsg = BACNetManager.Instance.GetXMLResource("BACNET_IMPORT_ERROR_0", "");
            //Object_Name重複ありメッセージ
            string duplobjectMsg = BACNetManager.Instance.GetXMLResource("BACNET_IMPORT_ERROR_1", "");
            //登録可能数エラーメッセージ
            string errorsetMsg = BACNetManager.Instance.GetXMLResource("BACNET_IMPORT_ERROR_2", "");
            //CSVファイル区切り文字
            string fileDelimiter = BACNetManager.Instance.GetXMLResource("IDS_TAGIMPORT_CSV_CHAR", "");
            // filename holds only the file-name part of the file being read. It goes into every
            // check-list entry produced for that file.
            string filename = string.Empty;

            // A new dialog object is built on every click, so the filter, index and selection
            // settings below apply only to this import and no earlier selection carries over into
            // it.
            OpenFileDialog ofd = new OpenFileDialog();
            // A single filter entry: the text before the bar is what the user sees in the type
            // box, and the pattern after it limits the listing to files ending in .csv.
            ofd.Filter = "CSV(*.csv)|*.csv";
            // FilterIndex counts from 1, so 1 picks the first and only entry of the filter above.
            ofd.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            // Browsing to the CSV folder therefore does not change how relative paths resolve
            // elsewhere in the process.
            ofd.RestoreDirectory = true;
            // With Multiselect, several files go through one import. They are read in the order
            // FileNames lists them, and objects from earlier files count toward the limits checked
            // for later ones.
            ofd.Multiselect = true;

            // index walks SafeFileNames in step with the foreach over FileNames. Both arrays list
            // the same files in the same order, so SafeFileNames[index] is the name of filepath.
            // Example: for FileNames {"C:\a\x.csv", "C:\a\y.csv"}, the second pass sets filename
            // to "y.csv".
            int index = 0;
            // Everything below, including the finally block that sorts the lists, rebuilds the
            // tree and shows the summary, runs only when the user confirms the dialog. Cancel
            // leaves the lists and the tree as they were.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The outer try covers every selected file. Its finally block runs on every way
                // out: the normal end, the return for a missing file, and the return in the catch.
                // The lists are therefore always sorted and the tree rebuilt from whatever has
                // been accepted so far.
                try
                {
                    // Each filepath is a full path. It is used for the existence test, for both
                    // opens and for the missing-file box, while check-list entries show only the
                    // short name taken from SafeFileNames.
                    foreach (var filepath in ofd.FileNames)
                    {
                        // The name is read before index moves on, so the first file uses
                        // SafeFileNames[0], the second SafeFileNames[1], and so on.
                        filename = ofd.SafeFileNames[index];
                        // The increment comes right after the read and before any path that can
                        // leave this pass early. index therefore stays aligned with the foreach
                        // even when the per-file catch swallows an exception and the loop goes on
                        // to the next file.
                        index++;
                        string msg = string.Empty;
                        // A file that cannot be found when its turn comes stops the whole import,
                        // not just this file.
                        if (File.Exists(filepath) == false)
                        {
                            // The missing-file box formats the full path, not the short name, into
                            // the resource text and names no line. No check-list entry is added
                            // for this case, so ImportError alone selects the failure summary when
                            // the list is otherwise empty.
                            MessageBox.Show(string.Format(BACNetManager.Instance.GetXMLResource("IDS_ErrorReadingFileString", ""), filepath),
                                BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Set before the return so that the summary in the finally block picks
                            // the failure message even when no file produced a check-list entry.
                            ImportError = true;
                            // This return still runs the finally block. Objects taken from earlier
                            // files stay imported, the tree is rebuilt, and the summary box
                            // follows this error box. Files after this one are not read.
                            return;
                        }
                        #region 改行コードを取得する
                        //改行コード取得
                        int linecode = -1;
                        // The first pass only finds linecode, the 1-based physical number of the
                        // last non-empty line. It is needed because the parser below reports -1
                        // instead of a line number for the last record. Example: lines 1 to 7 hold
                        // text and line 8 is empty, so linecode ends as 7.
                        long linenumber = 1;
                        // FileShare.ReadWrite lets the open succeed while another program still
                        // has the CSV open for writing. Both passes open the file this way.
                        using (var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (var sr = new StreamReader(fs))
                        {
                            // Holds each physical line in turn. ReadLine strips the line break, so
                            // a line holding only spaces is not empty by the test below and does
                            // move linecode.
                            string line;

                            // 1行ずつ読み込みます。
                            while ((line = sr.ReadLine()) != null)
                            {
                                // 標準出力へ書き出します。
                                Console.WriteLine(line);
                                // Empty lines do not move linecode, but linenumber still counts
                                // them, so linecode stays a physical line number like the
                                // parser's.
                                if (!string.IsNullOrEmpty(line))
                                {
                                    // The cast is exact while the line count stays within int
                                    // range. Because it is overwritten on every non-empty line,
                                    // linecode holds the number of the last such line once the
                                    // loop ends.
                                    linecode = (int)linenumber;
                                }
                                linenumber++;
                            }
                        }
                        #endregion
                        // Field text is decoded with the encoding of the code page GetACP returns.
                        // The first pass only counts lines; this pass is the one that turns bytes
                        // into the values that get checked.
                        Encoding encode = Encoding.GetEncoding(GetACP());

                        #region CSV読み込み
                        // This try is per file. An exception while parsing shows its message, sets
                        // ImportError, and moves on to the next selected file. Rows of this file
                        // accepted before the exception stay in the lists.
                        // TextFieldParser.ReadFields throws MalformedLineException for a line it
                        // cannot split, for example one with an unclosed quote.
                        try
                        {
                            // currentline is the physical line number that goes into every row
                            // error of this file.
                            long currentline = 1;
                            // A second, independent open of the same file. The first stream was
                            // disposed when its using block ended, so the two passes never share a
                            // position or a decoder.
                            using (var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            using (var sr = new TextFieldParser(fs, encode))
                            {
                                // ExportType comes from the second record and is read again for
                                // each file, so every file needs its own header and may use either
                                // layout. With 1, AnalogOutput, AnalogValue, BinaryOutput and
                                // BinaryValue rows carry one extra column after Object_Name, which
                                // is skipped. The multistate types and the input types use the
                                // same layout for both values.
                                uint ExportType = 0;
                                //Configure the fields
                                sr.TextFieldType = FieldType.Delimited;
                                // The delimiter comes from the resource file, not from a literal
                                // comma. The comma test on state texts further down does not
                                // depend on it.
                                sr.SetDelimiters(fileDelimiter);
                                // Quoted fields may contain the delimiter and line breaks. Such a
                                // record spans several physical lines, and currentline then names
                                // the last of them.
                                sr.HasFieldsEnclosedInQuotes = true;
                                // Fields keep their surrounding spaces. The exact "1"/"0" flag
                                // tests and the type-code tests therefore reject " 1".
                                // int.TryParse, ushort.TryParse and uint.TryParse accept leading
                                // and trailing spaces by default, so " 3" still passes as a
                                // number.
                                sr.TrimWhiteSpace = false;
                                // Lines starting with // are skipped by the parser and never count
                                // as one of the three header records. Their physical lines still
                                // count in currentline and in linecode.
                                sr.CommentTokens = new string[] { "//" };
                                // data_type is overwritten for every row that reaches the switch.
                                // Rows with an unknown type code leave through continue before the
                                // switch, so no value from an earlier row is ever used.
                                BACnet_DataType data_type = BACnet_DataType.None;
                                // CSVCommentLine counts the records read from this file. 0 is the
                                // first header record, 1 carries ExportType, 2 holds column names,
                                // and from 3 on each record is an object row. It keeps counting
                                // data rows, and the empty-file test after the loop relies on
                                // that.
                                uint CSVCommentLine = 0;
                                // checkerror turns true once this file has produced any check-list
                                // entry. It keeps the empty-file message from being added on top
                                // of a header error.
                                bool checkerror = false;
                                // TextFieldParser skips blank lines, so they never reach this loop
                                // as records and do not count toward the header records.
                                while (!sr.EndOfData)
                                {
                                    // Every case below reads fieldvalues by column position. The
                                    // column order per type and ExportType is therefore fixed, and
                                    // the column-name record is never used to find a column.
                                    var fieldvalues = sr.ReadFields();

                                    // TextFieldParser.LineNumber is the number of the next line to
                                    // read, not of the one just read. It becomes -1 once no
                                    // characters remain, which happens right after the last record
                                    // of the file.
                                    if (sr.LineNumber == -1)
                                    {
                                        // For the final record, LineNumber no longer gives a
                                        // position. The last non-empty line found by the first
                                        // pass stands in for it.
                                        currentline = linecode;
                                    }
                                    else
                                    {
                                        // Subtracting one turns "next line" into the line just
                                        // read. Example: after the record on line 4 is read,
                                        // LineNumber is 5 and currentline is 4. For a quoted
                                        // record spread over several lines, this names the last of
                                        // them.
                                        currentline = sr.LineNumber - 1;
                                    }
                                    #region input
                                    // The first record is skipped whatever it contains.
                                    if (CSVCommentLine == 0)
                                    {
                                        // Counting this record moves the next one into the
                                        // ExportType slot. Comment and blank lines are not
                                        // records, so any number of them may come before the first
                                        // header.
                                        CSVCommentLine++;
                                        // continue jumps past the limit checks, so header records
                                        // never produce a limit error, even when the lists are
                                        // already full.
                                        continue;
                                    }
                                    else if (CSVCommentLine == 1)
                                    {
                                        // A second record whose first field is not an unsigned
                                        // number ends reading of this file. The entry uses
                                        // duplobjectMsg formatted with the file name only, with no
                                        // line number.
                                        if (!uint.TryParse(fieldvalues[0], out ExportType))
                                        {
                                            // The same text is used for both header failures and
                                            // for the empty-file case after the loop, so the check
                                            // list does not tell these three situations apart.
                                            var errormsg = duplobjectMsg;
                                            // errorlineMsg takes the file name and an inner
                                            // message. Row errors format currentline into
                                            // dataErrorMsg or errorsetMsg first and then wrap that
                                            // text.
                                            var linemsg = string.Format(errorlineMsg, filename, errormsg);
                                            // Items.Add with a string creates one entry that shows
                                            // that text.
                                            listViewCheckResult.Items.Add(linemsg);
                                            // Setting checkerror here keeps the empty-file test
                                            // after the loop from adding a second entry for this
                                            // file, since CSVCommentLine is still 1 when the loop
                                            // ends this way.
                                            checkerror = true;
                                            // This break is outside the switch, so it leaves the
                                            // while loop. No further rows of this file are read,
                                            // but the outer foreach still goes on to the next
                                            // selected file.
                                            break;
                                        }
                                        // Only export types 1 and 2 have a column layout below.
                                        // Any other number ends reading of this file in the same
                                        // way.
                                        if (ExportType != 1 && ExportType != 2)
                                        {
                                            // Example: a second record starting with 3 parses as
                                            // an unsigned number but ends up here, while one
                                            // starting with -1 or with text already fails the
                                            // parse above. Either way the file gets exactly one
                                            // entry and no data rows are read.
                                            var errormsg = duplobjectMsg;
                                            var linemsg = string.Format(errorlineMsg, filename, errormsg);
                                            listViewCheckResult.Items.Add(linemsg);
                                            checkerror = true;
                                            // Leaves the while loop as above. ExportType keeps the
                                            // rejected number, but nothing reads it again, and the
                                            // next file declares its own.
                                            break;
                                        }
                                        //wliは無視する 
                                        CSVCommentLine++;
                                        // Only a value of 1 or 2 reaches this point, so from the
                                        // third record on, every case below can rely on ExportType
                                        // being one of those two.
                                        continue;
                                    }
                                    else if (CSVCommentLine == 2)
                                    {
                                        ////カラム名は無視する
                                        CSVCommentLine++;
                                        // The third record is skipped without looking at it.
                                        // Columns are matched by position only, so renamed headers
                                        // go unnoticed while reordered columns are read as the
                                        // wrong fields.
                                        continue;
                                    }

                                    // From here CSVCommentLine counts past 3 for every data row. A
                                    // file with at least one data row therefore never gets the
                                    // empty-file message.
                                    CSVCommentLine++;

                                    #region リソースチェック
                                    // Both counts are taken again before every row from the live
                                    // lists. Objects that were there before the import, objects
                                    // from earlier files, and rows accepted earlier in this file
                                    // all count toward the limits.
                                    int objcountbase = BACnetIPDataTable.CountRegisteredObj(
                                        this.bacnetIPAnalogInputDataList, this.bacnetIPAnalogOutputDataList, this.bacnetIPAnalogValueDataList,
                                        this.bacnetIPBinaryInputDataList, this.bacnetIPBinaryOutputDataList, this.bacnetIPBinaryValueDataList,
                                        this.bacnetIPMultiStateInputDataList, this.bacnetIPMultiStateOutputDataList, this.bacnetIPMultiStateValueDataList);

                                    // Taken from the three multistate lists only. Like
                                    // objcountbase, it is read fresh for each row, so a multistate
                                    // row accepted earlier in the same file already counts here.
                                    int msobjcountbase = BACnetIPDataTable.CountRegisterdMultistateObject(
                                                                            this.bacnetIPMultiStateInputDataList, this.bacnetIPMultiStateOutputDataList, this.bacnetIPMultiStateValueDataList);

                                    // The overall limit is 256. A row is taken only while
                                    // CountRegisteredObj reports fewer than 256. Example: with 250
                                    // objects registered, six more rows can be accepted and the
                                    // seventh gets errorsetMsg. The test runs before the type code
                                    // is looked at, so even a row with an unknown type gets the
                                    // limit error once the lists are full.
                                    if (objcountbase >= 256)
                                    {
                                        // errorsetMsg receives the physical line number, and
                                        // errorlineMsg then wraps the result with the short file
                                        // name.
                                        var lineMsg = string.Format(errorsetMsg, currentline);
                                        var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                        listViewCheckResult.Items.Add(linemsg);
                                        checkerror = true;
                                        // continue drops only this row, and reading does not stop
                                        // at the limit. Every later row of the file adds its own
                                        // limit error, one line each.
                                        continue;
                                    }

                                    // The multistate limit applies only to type codes 6, 7 and 8,
                                    // on top of the overall limit.
                                    if (fieldvalues[0] == "6"
                                            || fieldvalues[0] == "7"
                                            || fieldvalues[0] == "8")
                                    {
                                        // Once CountRegisterdMultistateObject reports 48 or more,
                                        // rows with codes 6 to 8 are rejected. Other types can
                                        // still be added until the overall limit.
                                        if (msobjcountbase >= 48)
                                        {
                                            // Example: with 47 multistate objects registered, one
                                            // more row with code 6, 7 or 8 is accepted. The count
                                            // then reads 48, and the next such row gets
                                            // errorsetMsg with its own line number.
                                            var lineMsg = string.Format(errorsetMsg, currentline);
                                            var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                            listViewCheckResult.Items.Add(linemsg);
                                            checkerror = true;
                                            continue;
                                        }
                                    }
                                    #endregion

                                    #region transform to analoginput data
                                    // The type code is compared as exact text, "0" to "8". A code
                                    // such as "00", "+1" or one with spaces falls to the
                                    // unknown-type error at the end of this chain.
                                    if (fieldvalues[0] == "0")
                                    {
                                        // AnalogInput is the only analog type whose row carries a
                                        // present value of its own. The output and value types
                                        // read a device address in that place.
                                        data_type = BACnet_DataType.AnalogInput;
                                    }
                                    else if (fieldvalues[0] == "1")
                                    {
                                        // AnalogOutput rows shift every column after Object_Name
                                        // by one when ExportType is 1.
                                        data_type = BACnet_DataType.AnalogOutput;
                                    }
                                    else if (fieldvalues[0] == "2")
                                    {
                                        // AnalogValue rows depend on ExportType twice: for the
                                        // extra column after Object_Name, and for whether the
                                        // Reliability pair is present.
                                        data_type = BACnet_DataType.AnalogValue;
                                    }
                                    else if (fieldvalues[0] == "3")
                                    {
                                        // BinaryInput rows use one layout for both export types.
                                        data_type = BACnet_DataType.BinaryInput;
                                    }
                                    else if (fieldvalues[0] == "4")
                                    {
                                        // BinaryOutput rows shift by one column when ExportType is
                                        // 1.
                                        data_type = BACnet_DataType.BinaryOutput;
                                    }
                                    else if (fieldvalues[0] == "5")
                                    {
                                        // BinaryValue rows shift by one column when ExportType is
                                        // 1.
                                        data_type = BACnet_DataType.BinaryValue;
                                    }
                                    else if (fieldvalues[0] == "6")
                                    {
                                        // Multistate rows are refused while
                                        // bacnetIPBaseData.ProtocolRevision is 0, even when the
                                        // row itself is well formed.
                                        if (this.bacnetIPBaseData.ProtocolRevision == 0)
                                        {
                                            // The row is reported with the generic data error, not
                                            // the limit message. The multistate limit test above
                                            // has already passed for it by this point.
                                            var linemsg = string.Format(dataErrorMsg, currentline);
                                            listViewCheckResult.Items.Add(string.Format(errorlineMsg, filename, linemsg));
                                            checkerror = true;
                                            continue;
                                        }
                                        // Reached only when ProtocolRevision is not 0, so the
                                        // multistate cases in the switch never run with a zero
                                        // revision.
                                        data_type = BACnet_DataType.MultiStateInput;
                                    }
                                    else if (fieldvalues[0] == "7")
                                    {
                                        // Same revision gate as for code 6, with the same generic
                                        // data error.
                                        if (this.bacnetIPBaseData.ProtocolRevision == 0)
                                        {
                                            var linemsg = string.Format(dataErrorMsg, currentline);
                                            listViewCheckResult.Items.Add(string.Format(errorlineMsg, filename, linemsg));
                                            checkerror = true;
                                            continue;
                                        }
                                        data_type = BACnet_DataType.MultiStateOutput;
                                    }
                                    else if (fieldvalues[0] == "8")
                                    {
                                        // Same revision gate as for codes 6 and 7.
                                        if (this.bacnetIPBaseData.ProtocolRevision == 0)
                                        {
                                            var linemsg = string.Format(dataErrorMsg, currentline);
                                            listViewCheckResult.Items.Add(string.Format(errorlineMsg, filename, linemsg));
                                            checkerror = true;
                                            continue;
                                        }
                                        data_type = BACnet_DataType.MultiStateValue;
                                    }
                                    else
                                    {
                                        // Any other type code is a data error on this line;
                                        // continue skips the switch.
                                        var linemsg = string.Format(dataErrorMsg, currentline);
                                        // The message holds only the line number. The rejected
                                        // type code itself is not shown.
                                        var linemsg2 = string.Format(errorlineMsg, filename, linemsg);
                                        listViewCheckResult.Items.Add(linemsg2);
                                        checkerror = true;
                                        // continue also skips the per-row working variables below,
                                        // which only the switch needs.
                                        continue;
                                    }
                                    #endregion
                                    // The working variables are declared inside the loop, so each
                                    // record starts from these values and nothing carries over
                                    // from the previous row.
                                    int FieldIndex = 1;
                                    // states_text is a fresh one-element array for each row.
                                    // Array.Resize later makes a new array of Number_Of_States
                                    // elements, so the array given to State_Text is never shared
                                    // between two objects.
                                    string[] states_text = new string[1] { string.Empty };
                                    // usetype receives every integer parse of a row in turn:
                                    // Reliability, Units and Unsubscribed_COV. Each value is
                                    // copied into the object before the next parse overwrites it.
                                    int usetype = 0;
                                    // num_of_set receives the ushort parses of the multistate
                                    // cases: present value, Relinquish_Default and
                                    // Number_Of_States, in the order the columns come.
                                    ushort num_of_set = 0;
                                    // float_value is shared by every float parse of a row. Each
                                    // successful parse is stored in the object before the next one
                                    // reuses the variable.
                                    float float_value = 0;
                                    // num_of_style holds the digit count of the coefficient text,
                                    // and is assigned right before each test that reads it.
                                    int num_of_style = -1;
                                    // ValueDecimal holds the coefficient converted for the range
                                    // test only. The object stores float_value.
                                    decimal ValueDecimal = 0;
                                    // The coefficient limits are held as decimal so that the range
                                    // test compares decimals, not floats.
                                    decimal ValueMin = System.Convert.ToDecimal(COEFFICIENT_MIN);
                                    decimal ValueMax = System.Convert.ToDecimal(COEFFICIENT_MAX);
                                    // multistateCount holds the minimum field count for the
                                    // current case. Each case that reads it sets it before its
                                    // count test, including the analog and binary output and value
                                    // cases.
                                    int multistateCount = 0;
                                    // duplobject_name is set only by the comma test on state
                                    // texts, and then keeps that object out of its list.
                                    bool duplobject_name = false;
                                    // Inside this switch, a break that is not inside a loop leaves
                                    // the switch, not the while loop. The row's object is dropped,
                                    // its one error line is already in the check list, and reading
                                    // goes on with the next record. Only the break inside the
                                    // state-text foreach loops leaves just that foreach.
                                    switch (data_type)
                                    {
                                        #region AnalogInput
                                        // AnalogInput columns, counting from 0: 0 type, 1
                                        // Object_Identifier, 2 Object_Name, 3 Present_Value, 4 its
                                        // device, 5 conversion letter, 6 UseCoefficient, 7
                                        // coefficient, 8 Description, 9 Device_Type, 10 status
                                        // device, 11 Reliability, 12 its device, 13
                                        // Out_Of_Service, 14 its device, 15 Units, 16 Resolution,
                                        // 17 COV_Increment, 18 Unsubscribed_COV, 19 its device.
                                        // Optional columns 20 and 21 hold the minimum and maximum.
                                        case BACnet_DataType.AnalogInput:
                                            // 20 fields cover columns 0 to 19, and the optional
                                            // pair after them is guarded on its own. ExportType
                                            // does not change this layout.
                                            if (fieldvalues.Count() < 20)
                                            {
                                                // A short row is reported here. The case then ends
                                                // through the break after the else, so no object is
                                                // created and no column is indexed.
                                                var lineMsg = string.Format(dataErrorMsg, currentline);
                                                var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                listViewCheckResult.Items.Add(linemsg);
                                                checkerror = true;
                                            }
                                            else
                                            {
                                                // FieldIndex is already 1 from its declaration, but
                                                // setting it again keeps this case independent of
                                                // any later change to that declaration.
                                                FieldIndex = 1;
                                                // For AnalogInput, columns 1 to 19 are read in fixed
                                                // order, with FieldIndex moving one step per column,
                                                // so inserting a column anywhere shifts every read
                                                // after it.
                                                BACnetIPAnalogInputData data = new BACnetIPAnalogInputData();
                                                // Object_Identifier and Object_Name are taken as
                                                // text. Only CheckAnalogInputData further down looks
                                                // at them.
                                                data.Object_Identifier = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Object_Name = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                #region Tag
                                                // The present value must be accepted by
                                                // FloatTryParse, or the row is dropped.
                                                if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                {
                                                    // The data error names only the line. Which column
                                                    // failed is never reported, for this test or any
                                                    // other below.
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // Column 3 holds the present value for AnalogInput.
                                                data.Present_Value = float_value;

                                                // Moves to column 4, the present-value device
                                                // address.
                                                FieldIndex++;
                                                data.Present_Value_Device = fieldvalues[FieldIndex];
                                                // The raw field is converted before IsDeviceUsed
                                                // runs. IsDeviceUsed is given both the raw text and
                                                // the converted address, so these two steps must
                                                // stay in this order.
                                                data.Present_Value_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Present_Value_Device);
                                                data.Present_Value_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Present_Value_Device);

                                                // Moves to column 5, the conversion letter.
                                                FieldIndex++;
                                                // The conversion letter is case-sensitive. W, I, D
                                                // and L map to 1 to 4, an empty field maps to 0, and
                                                // anything else, including "w", maps to -1, which
                                                // the next test rejects.
                                                switch (fieldvalues[FieldIndex])
                                                {
                                                    case "W":
                                                        data.Present_Value_Device_ConvType = 1;
                                                        break;
                                                    case "I":
                                                        data.Present_Value_Device_ConvType = 2;
                                                        break;
                                                    case "D":
                                                        data.Present_Value_Device_ConvType = 3;
                                                        break;
                                                    case "L":
                                                        data.Present_Value_Device_ConvType = 4;
                                                        break;
                                                    case "":
                                                        data.Present_Value_Device_ConvType = 0;
                                                        break;
                                                    default:
                                                        data.Present_Value_Device_ConvType = -1;
                                                        break;
                                                }
                                                // Example: a field of "x" maps to -1 and the row
                                                // stops here with one data error, while an empty
                                                // field maps to 0 and passes.
                                                if (data.Present_Value_Device_ConvType == -1)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // Moves to column 6, UseCoefficient.
                                                FieldIndex++;
                                                // UseCoefficient accepts only the exact texts "1"
                                                // and "0". "true", "01" or " 1" drop the row.
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.UseCoefficient = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.UseCoefficient = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // Moves to column 7, the coefficient text. The
                                                // coefficient is checked even when UseCoefficient is
                                                // 0.
                                                FieldIndex++;
                                                // GetFloatNumberOfDigits returns -1 for text it
                                                // cannot use, and a count above FLOAT_DIGIT_MAX is
                                                // rejected as well. The check runs on the raw text
                                                // before any parsing.
                                                num_of_style = GetFloatNumberOfDigits(fieldvalues[FieldIndex]);
                                                if (num_of_style == -1 || num_of_style > FLOAT_DIGIT_MAX)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // Whether the text is accepted is decided by the
                                                // digit check above. This parse uses the current
                                                // culture, and if it fails float_value is 0, which
                                                // then goes through the range test like any other
                                                // value.
                                                float.TryParse(fieldvalues[FieldIndex], out float_value);
                                                // Convert.ToDecimal(float) keeps at most 7
                                                // significant digits. A typed 0.1 therefore becomes
                                                // exactly 0.1m rather than the float's binary value
                                                // 0.100000001…, and a coefficient typed equal to a
                                                // limit compares as equal. A float outside decimal's
                                                // range, or NaN, makes this call throw
                                                // OverflowException, which stops reading this file
                                                // through the per-file catch.
                                                ValueDecimal = System.Convert.ToDecimal(float_value);
                                                // Both limits are inclusive: a coefficient equal to
                                                // COEFFICIENT_MIN or COEFFICIENT_MAX is accepted.
                                                if (ValueDecimal < ValueMin || ValueMax < ValueDecimal)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // The parsed float is stored, not ValueDecimal.
                                                data.Coefficient_Value = float_value;
                                                // Moves to column 8, Description.
                                                FieldIndex++;
                                                // Description and Device_Type are copied as they
                                                // stand; no check is made on them here.
                                                data.Description = fieldvalues[FieldIndex];
                                                // Moves to column 9, Device_Type.
                                                FieldIndex++;
                                                data.Device_Type = fieldvalues[FieldIndex];
                                                #endregion

                                                #region Status RF
                                                // Moves to column 10, the status-flags device
                                                // address.
                                                FieldIndex++;
                                                // The raw text is stored first and then replaced by
                                                // its converted form, the same two steps used for
                                                // the present-value device.
                                                data.Status_Flags_Device = fieldvalues[FieldIndex];
                                                data.Status_Flags_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Status_Flags_Device);
                                                // The flag is computed from the raw field text and
                                                // the converted address, as for
                                                // Present_Value_usedevice.
                                                data.Status_Flags_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Status_Flags_Device);
                                                // Moves to column 11, Reliability.
                                                FieldIndex++;
                                                // A non-numeric Reliability becomes -1 and then
                                                // faces the same name lookup as any other number.
                                                // The row survives only if GetReliabilityName
                                                // returns a non-empty name for the value.
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    // Example: "abc" or an empty field becomes -1 here.
                                                    // The row then survives only if the reliability
                                                    // table has a name for -1.
                                                    usetype = -1;
                                                }
                                                data.Reliability = usetype;
                                                // The name is used only as a test. The object keeps
                                                // the number, not the name.
                                                if (string.IsNullOrEmpty(BACnet_ReliabilityInfo.GetReliabilityName(data.Reliability)))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to column 12, the reliability device
                                                // address.
                                                FieldIndex++;
                                                data.Reliability_Device = fieldvalues[FieldIndex];
                                                data.Reliability_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Reliability_Device);
                                                data.Reliability_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Reliability_Device);

                                                // Moves to column 13, Out_Of_Service.
                                                FieldIndex++;
                                                // Out_Of_Service accepts only "1" or "0".
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Out_Of_Service = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Out_Of_Service = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to column 14, the out-of-service device
                                                // address.
                                                FieldIndex++;
                                                data.Out_Of_Service_Device = fieldvalues[FieldIndex];
                                                data.Out_Of_Service_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Out_Of_Service_Device);
                                                data.Out_Of_Service_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Out_Of_Service_Device);
                                                // Moves to column 15, Units.
                                                FieldIndex++;
                                                // Units follows the Reliability rule: a non-numeric
                                                // field becomes -1, and the row survives only if
                                                // GetUnitsName returns a non-empty name.
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    usetype = -1;
                                                }
                                                // Units is stored before its lookup. A failed lookup
                                                // drops the whole object, so the stored value is
                                                // then never used.
                                                data.Units = usetype;
                                                if (string.IsNullOrEmpty(BACnet_UnitInfo.GetUnitsName(data.Units)))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                #endregion

                                                #region Resolution
                                                // Moves to column 16, Resolution.
                                                FieldIndex++;
                                                // Resolution must be accepted by FloatTryParse. No
                                                // range is checked here.
                                                if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Resolution = float_value;

                                                #region COVIncrement
                                                // Moves to column 17, COV_Increment. Like
                                                // Resolution, it only has to be accepted by
                                                // FloatTryParse, with no range test.
                                                FieldIndex++;
                                                if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.COV_Increment = float_value;
                                                #endregion

                                                #region Polarity
                                                // Moves to column 18.
                                                FieldIndex++;
                                                // This column is stored in Unsubscribed_COV and must
                                                // be the integer 0, 1 or 2. Any other value drops
                                                // the row.
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // Example: "3" parses as an integer but is rejected
                                                // here, while "2" passes.
                                                if (usetype != 0 && usetype != 1 && usetype != 2)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                #endregion
                                                // Stored only after both tests on this column have
                                                // passed.
                                                data.Unsubscribed_COV = usetype;
                                                // Moves to column 19, the last mandatory AnalogInput
                                                // column.
                                                FieldIndex++;
                                                data.Unsubscribed_COV_Device = fieldvalues[FieldIndex];
                                                // Unsubscribed_COV_Device is converted like the
                                                // other device fields but gets no usedevice flag.
                                                data.Unsubscribed_COV_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Unsubscribed_COV_Device);
                                                #endregion
                                                // CheckAnalogInputData sees the object before
                                                // Min_Pres_Value and Max_Pres_Value are read, so
                                                // those two are not part of its check.
                                                if (!CheckAnalogInputData(data, true))
                                                {
                                                    // As elsewhere, the entry does not say which
                                                    // property CheckAnalogInputData refused.
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                }
                                                else
                                                {
                                                    //Min_Pres_Value MAX_Pres_Value
                                                    FieldIndex++;
                                                    // The optional minimum is read only when
                                                    // ProtocolRevision is not 0 and the row has column
                                                    // 20. Otherwise the object keeps the Min_Pres_Value
                                                    // it was created with, and no error is raised.
                                                    if ((this.bacnetIPBaseData.ProtocolRevision != 0) && (FieldIndex < fieldvalues.Length))
                                                    {
                                                        // Column 20 has to be accepted by FloatTryParse
                                                        // whenever it exists. An empty column 20 still
                                                        // exists, so it is checked like any other text.
                                                        if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                        {
                                                            var lineMsg = string.Format(dataErrorMsg, currentline);
                                                            var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                            listViewCheckResult.Items.Add(linemsg);
                                                            checkerror = true;
                                                            // A bad optional value still drops the whole row,
                                                            // even though CheckAnalogInputData has already
                                                            // passed it.
                                                            break;
                                                        }
                                                        data.Min_Pres_Value = float_value;
                                                        // Moving to column 21 only inside this block is what
                                                        // ties the maximum to the presence of the minimum.
                                                        FieldIndex++;
                                                    }
                                                    // The maximum can only be read after the minimum,
                                                    // because FieldIndex moves past column 20 only when
                                                    // the minimum was read. Example: a 21-field row on a
                                                    // non-zero revision sets Min_Pres_Value from column
                                                    // 20 and leaves Max_Pres_Value as it was.
                                                    if ((this.bacnetIPBaseData.ProtocolRevision != 0) && (FieldIndex < fieldvalues.Length))
                                                    {
                                                        if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                        {
                                                            var lineMsg = string.Format(dataErrorMsg, currentline);
                                                            var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                            listViewCheckResult.Items.Add(linemsg);
                                                            checkerror = true;
                                                            break;
                                                        }
                                                        data.Max_Pres_Value = float_value;
                                                        // This last increment has no later reader in this
                                                        // case.
                                                        FieldIndex++;
                                                    }
                                                    // The object is added only after every test on the
                                                    // row has passed, so a dropped row leaves no partial
                                                    // object in any list.
                                                    this.bacnetIPAnalogInputDataList.Add(data);
                                                }
                                            }
                                            // Ends the AnalogInput case in all three outcomes: a
                                            // short row, a failed check, or an added object.
                                            break;
                                        #endregion
                                        #region AnalogOutput
                                        // AnalogOutput columns with ExportType 2: 1
                                        // Object_Identifier, 2 Object_Name, 3 device, 4 conversion
                                        // letter, 5 UseCoefficient, 6 coefficient, 7 Description,
                                        // 8 Device_Type, 9 status device, 10 Reliability, 11 its
                                        // device, 12 Out_Of_Service, 13 its device, 14 Units, 15
                                        // Resolution, 16 Relinquish_Default, 17 COV_Increment, 18
                                        // Unsubscribed_COV, 19 its device. The optional minimum
                                        // and maximum follow.
                                        case BACnet_DataType.AnalogOutput:
                                            // 20 fields cover columns 0 to 19. ExportType 1
                                            // inserts one column after Object_Name, which raises
                                            // the count to 21.
                                            multistateCount = 20;
                                            // ExportType is 1 or 2 here, since the header check
                                            // lets no other value through.
                                            if (ExportType == 1)
                                            {
                                                multistateCount = 21;
                                            }
                                            // Example: a 20-field AnalogOutput row passes with
                                            // ExportType 2 but is reported as short with
                                            // ExportType 1.
                                            if (fieldvalues.Count() < multistateCount)
                                            {
                                                var lineMsg = string.Format(dataErrorMsg, currentline);
                                                var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                listViewCheckResult.Items.Add(linemsg);
                                                checkerror = true;
                                            }
                                            else
                                            {
                                                FieldIndex = 1;
                                                BACnetIPAnalogOutputData data = new BACnetIPAnalogOutputData();
                                                data.Object_Identifier = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Object_Name = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                // Object_Identifier and Object_Name sit in columns 1
                                                // and 2 in both layouts. Only the columns after them
                                                // move.
                                                if (ExportType == 1)
                                                {
                                                    // With ExportType 1, every column after Object_Name
                                                    // moves one place to the right.
                                                    FieldIndex++;   //state text skip
                                                }
                                                #region Tag
                                                // Output rows carry no present-value column; only
                                                // its device address is read.
                                                data.Present_Value_Device = fieldvalues[FieldIndex];
                                                // Read from column 3 with ExportType 2, or column 4
                                                // with ExportType 1.
                                                data.Present_Value_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Present_Value_Device);
                                                // Present_Value_usedevice is set to true here
                                                // without asking IsDeviceUsed, unlike AnalogInput.
                                                data.Present_Value_usedevice = true;
                                                // Moves to the conversion letter, column 4 or 5. The
                                                // mapping and the rejection of unknown letters match
                                                // AnalogInput.
                                                FieldIndex++;
                                                switch (fieldvalues[FieldIndex])
                                                {
                                                    case "W":
                                                        data.Present_Value_Device_ConvType = 1;
                                                        break;
                                                    case "I":
                                                        data.Present_Value_Device_ConvType = 2;
                                                        break;
                                                    case "D":
                                                        data.Present_Value_Device_ConvType = 3;
                                                        break;
                                                    case "L":
                                                        data.Present_Value_Device_ConvType = 4;
                                                        break;
                                                    case "":
                                                        data.Present_Value_Device_ConvType = 0;
                                                        break;
                                                    default:
                                                        data.Present_Value_Device_ConvType = -1;
                                                        break;
                                                }
                                                if (data.Present_Value_Device_ConvType == -1)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // Moves to UseCoefficient, column 5, or 6 with
                                                // ExportType 1.
                                                FieldIndex++;
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.UseCoefficient = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.UseCoefficient = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // Moves to the coefficient text, column 6 or 7.
                                                FieldIndex++;
                                                // The coefficient passes the same digit check and
                                                // the same inclusive decimal range test as for
                                                // AnalogInput.
                                                num_of_style = GetFloatNumberOfDigits(fieldvalues[FieldIndex]);
                                                if (num_of_style == -1 || num_of_style > FLOAT_DIGIT_MAX)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                float.TryParse(fieldvalues[FieldIndex], out float_value);
                                                ValueDecimal = System.Convert.ToDecimal(float_value);
                                                if (ValueDecimal < ValueMin || ValueMax < ValueDecimal)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Coefficient_Value = float_value;
                                                // Moves to Description at column 7 or 8. Device_Type
                                                // follows at column 8 or 9.
                                                FieldIndex++;
                                                data.Description = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Device_Type = fieldvalues[FieldIndex];
                                                #endregion

                                                #region Status RF
                                                // Moves to the status-flags device, column 9 or 10.
                                                FieldIndex++;
                                                data.Status_Flags_Device = fieldvalues[FieldIndex];
                                                data.Status_Flags_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Status_Flags_Device);
                                                data.Status_Flags_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Status_Flags_Device);
                                                // Moves to Reliability, column 10 or 11. A
                                                // non-numeric field becomes -1 here, as for
                                                // AnalogInput.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    usetype = -1;
                                                }
                                                data.Reliability = usetype;
                                                if (string.IsNullOrEmpty(BACnet_ReliabilityInfo.GetReliabilityName(data.Reliability)))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to the reliability device, column 11 or 12.
                                                FieldIndex++;
                                                data.Reliability_Device = fieldvalues[FieldIndex];
                                                data.Reliability_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Reliability_Device);
                                                data.Reliability_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Reliability_Device);

                                                // Moves to Out_Of_Service, column 12 or 13.
                                                FieldIndex++;
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Out_Of_Service = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Out_Of_Service = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to the out-of-service device, column 13 or
                                                // 14.
                                                FieldIndex++;
                                                data.Out_Of_Service_Device = fieldvalues[FieldIndex];
                                                data.Out_Of_Service_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Out_Of_Service_Device);
                                                data.Out_Of_Service_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Out_Of_Service_Device);
                                                // Moves to Units, column 14 or 15.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    usetype = -1;
                                                }
                                                data.Units = usetype;
                                                if (string.IsNullOrEmpty(BACnet_UnitInfo.GetUnitsName(data.Units)))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                #endregion

                                                #region Resolution
                                                // Moves to Resolution, column 15 or 16.
                                                FieldIndex++;
                                                if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Resolution = float_value;
                                                #endregion
                                                #region Relinquish Default
                                                // Moves to Relinquish_Default, column 16, or 17 with
                                                // ExportType 1.
                                                FieldIndex++;
                                                // Relinquish_Default is a float here and must be
                                                // accepted by FloatTryParse.
                                                if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Relinquish_Default = float_value;
                                                #endregion

                                                #region COVIncrement
                                                // Moves to COV_Increment, column 17 or 18.
                                                FieldIndex++;
                                                if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.COV_Increment = float_value;
                                                #endregion

                                                #region Polarity
                                                // Moves to the Unsubscribed_COV column, 18 or 19. It
                                                // must be the integer 0, 1 or 2.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                if (usetype != 0 && usetype != 1 && usetype != 2)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                #endregion
                                                data.Unsubscribed_COV = usetype;
                                                // Moves to the Unsubscribed_COV device, column 19 or
                                                // 20.
                                                FieldIndex++;
                                                data.Unsubscribed_COV_Device = fieldvalues[FieldIndex];
                                                data.Unsubscribed_COV_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Unsubscribed_COV_Device);
                                                // CheckAnalogOutputData runs before the optional
                                                // minimum and maximum are read, so it sees them as
                                                // the new object holds them.
                                                if (!CheckAnalogOutputData(data, true))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                }
                                                else
                                                {
                                                    //Min_Pres_Value MAX_Pres_Value
                                                    FieldIndex++;
                                                    // The optional pair needs a non-zero
                                                    // ProtocolRevision. With ExportType 1 it starts at
                                                    // column 21, and FieldIndex already accounts for the
                                                    // shift.
                                                    if (this.bacnetIPBaseData.ProtocolRevision != 0 && FieldIndex < fieldvalues.Length)
                                                    {
                                                        // Example: with ExportType 2 and 22 fields on a
                                                        // non-zero revision, column 20 becomes the minimum
                                                        // and column 21 the maximum. With ExportType 1, the
                                                        // same row holds only the minimum, in column 21.
                                                        if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                        {
                                                            var lineMsg = string.Format(dataErrorMsg, currentline);
                                                            var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                            listViewCheckResult.Items.Add(linemsg);
                                                            checkerror = true;
                                                            break;
                                                        }
                                                        data.Min_Pres_Value = float_value;
                                                        FieldIndex++;
                                                    }
                                                    if (this.bacnetIPBaseData.ProtocolRevision != 0 && FieldIndex < fieldvalues.Length)
                                                    {
                                                        if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                        {
                                                            var lineMsg = string.Format(dataErrorMsg, currentline);
                                                            var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                            listViewCheckResult.Items.Add(linemsg);
                                                            checkerror = true;
                                                            break;
                                                        }
                                                        data.Max_Pres_Value = float_value;
                                                        FieldIndex++;
                                                    }
                                                    // Reached only when every test on the row has
                                                    // passed.
                                                    this.bacnetIPAnalogOutputDataList.Add(data);
                                                }
                                            }
                                            // Ends the AnalogOutput case in all outcomes.
                                            break;
                                        #endregion
                                        #region AnalogValue
                                        // AnalogValue columns with ExportType 2: 1
                                        // Object_Identifier, 2 Object_Name, 3 device, 4
                                        // Present_Value_TopDevice, 5 conversion letter, 6
                                        // UseCoefficient, 7 coefficient, 8 Description, 9 status
                                        // device, 10 Reliability, 11 its device, 12
                                        // Out_Of_Service, 13 its device, 14 Units, 15 Resolution,
                                        // 16 Relinquish_Default, 17 COV_Increment, 18
                                        // Unsubscribed_COV, 19 its device.
                                        case BACnet_DataType.AnalogValue:
                                            // Worked count: ExportType 2 needs columns 0 to 19, so
                                            // 20 fields. ExportType 1 adds the skipped column
                                            // after Object_Name but has no Reliability pair,
                                            // giving 20 + 1 − 2 = 19.
                                            multistateCount = 20;
                                            if (ExportType == 1)
                                            {
                                                multistateCount = 19;
                                            }
                                            // Example: with ExportType 1, a 19-field row passes,
                                            // and its last mandatory read is column 18, the
                                            // Unsubscribed_COV device.
                                            if (fieldvalues.Count() < multistateCount)
                                            {
                                                var lineMsg = string.Format(dataErrorMsg, currentline);
                                                var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                listViewCheckResult.Items.Add(linemsg);
                                                checkerror = true;
                                            }
                                            else
                                            {
                                                FieldIndex = 1;
                                                BACnetIPAnalogValueData data = new BACnetIPAnalogValueData();
                                                data.Object_Identifier = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Object_Name = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                if (ExportType == 1)
                                                {
                                                    FieldIndex++;   //state text skip
                                                }
                                                #region Tag
                                                // Read from column 3, or 4 with ExportType 1.
                                                data.Present_Value_Device = fieldvalues[FieldIndex];
                                                data.Present_Value_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Present_Value_Device);
                                                // Marked used without asking IsDeviceUsed.
                                                data.Present_Value_usedevice = true;
                                                // Moves to Present_Value_TopDevice, column 4 or 5.
                                                FieldIndex++;
                                                // Present_Value_TopDevice is converted like the
                                                // other addresses but has no usedevice flag.
                                                data.Present_Value_TopDevice = fieldvalues[FieldIndex];
                                                data.Present_Value_TopDevice = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Present_Value_TopDevice);
                                                // Moves to the conversion letter, column 5 or 6.
                                                FieldIndex++;
                                                switch (fieldvalues[FieldIndex])
                                                {
                                                    case "W":
                                                        data.Present_Value_Device_ConvType = 1;
                                                        break;
                                                    case "I":
                                                        data.Present_Value_Device_ConvType = 2;
                                                        break;
                                                    case "D":
                                                        data.Present_Value_Device_ConvType = 3;
                                                        break;
                                                    case "L":
                                                        data.Present_Value_Device_ConvType = 4;
                                                        break;
                                                    case "":
                                                        data.Present_Value_Device_ConvType = 0;
                                                        break;
                                                    default:
                                                        data.Present_Value_Device_ConvType = -1;
                                                        break;
                                                }
                                                if (data.Present_Value_Device_ConvType == -1)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // Moves to UseCoefficient, column 6 or 7.
                                                FieldIndex++;
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.UseCoefficient = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.UseCoefficient = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // Moves to the coefficient text, column 7 or 8,
                                                // checked as for the other analog types.
                                                FieldIndex++;
                                                num_of_style = GetFloatNumberOfDigits(fieldvalues[FieldIndex]);
                                                if (num_of_style == -1 || num_of_style > FLOAT_DIGIT_MAX)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                float.TryParse(fieldvalues[FieldIndex], out float_value);
                                                ValueDecimal = System.Convert.ToDecimal(float_value);
                                                if (ValueDecimal < ValueMin || ValueMax < ValueDecimal)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Coefficient_Value = float_value;
                                                // Moves to Description, column 8 or 9.
                                                FieldIndex++;
                                                // AnalogValue has no Device_Type column; the status
                                                // device follows Description directly.
                                                data.Description = fieldvalues[FieldIndex];
                                                #endregion

                                                #region Status RF
                                                // Moves to the status-flags device, column 9 or 10.
                                                FieldIndex++;
                                                data.Status_Flags_Device = fieldvalues[FieldIndex];
                                                data.Status_Flags_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Status_Flags_Device);
                                                data.Status_Flags_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Status_Flags_Device);
                                                // With ExportType 2, FieldIndex is now 10, the
                                                // Reliability column. With ExportType 1 it is 11,
                                                // which is already the Out_Of_Service column.
                                                FieldIndex++;
                                                // ExportType 1 files have no Reliability and
                                                // reliability-device columns for AnalogValue. Those
                                                // two properties then keep the values the new object
                                                // was created with, and Out_Of_Service is read from
                                                // the next column. Only 1 and 2 get past the header
                                                // check, so this test means ExportType 2.
                                                if (ExportType >= 2)
                                                {
                                                    if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                    {
                                                        usetype = -1;
                                                    }
                                                    data.Reliability = usetype;
                                                    if (string.IsNullOrEmpty(BACnet_ReliabilityInfo.GetReliabilityName(data.Reliability)))
                                                    {
                                                        var lineMsg = string.Format(dataErrorMsg, currentline);
                                                        var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                        listViewCheckResult.Items.Add(linemsg);
                                                        checkerror = true;
                                                        break;
                                                    }

                                                    FieldIndex++;
                                                    data.Reliability_Device = fieldvalues[FieldIndex];
                                                    data.Reliability_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Reliability_Device);
                                                    data.Reliability_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Reliability_Device);
                                                    // This increment sits inside the block so that
                                                    // FieldIndex points at Out_Of_Service in both
                                                    // layouts. Moving it out would shift every later
                                                    // column by one for ExportType 1.
                                                    FieldIndex++;
                                                }

                                                // Out_Of_Service is read from column 12 with
                                                // ExportType 2, or from column 11 with ExportType 1.
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Out_Of_Service = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Out_Of_Service = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to the out-of-service device, column 13, or
                                                // 12 with ExportType 1.
                                                FieldIndex++;
                                                data.Out_Of_Service_Device = fieldvalues[FieldIndex];
                                                data.Out_Of_Service_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Out_Of_Service_Device);
                                                data.Out_Of_Service_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Out_Of_Service_Device);
                                                // Moves to Units, column 14, or 13 with ExportType
                                                // 1.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    usetype = -1;
                                                }
                                                data.Units = usetype;
                                                if (string.IsNullOrEmpty(BACnet_UnitInfo.GetUnitsName(data.Units)))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                #endregion

                                                #region Resolution
                                                // Moves to Resolution, column 15 or 14.
                                                FieldIndex++;
                                                if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Resolution = float_value;
                                                #endregion
                                                #region Relinquish Default
                                                // Moves to Relinquish_Default, column 16 or 15. It
                                                // must be accepted by FloatTryParse.
                                                FieldIndex++;
                                                if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Relinquish_Default = float_value;
                                                #endregion

                                                #region COVIncrement
                                                // Moves to COV_Increment, column 17 or 16.
                                                FieldIndex++;
                                                if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.COV_Increment = float_value;
                                                #endregion

                                                #region Polarity
                                                // Moves to Unsubscribed_COV, column 18 or 17, which
                                                // must be 0, 1 or 2.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                if (usetype != 0 && usetype != 1 && usetype != 2)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                #endregion
                                                data.Unsubscribed_COV = usetype;
                                                // Moves to the Unsubscribed_COV device, column 19,
                                                // or 18 with ExportType 1.
                                                FieldIndex++;
                                                data.Unsubscribed_COV_Device = fieldvalues[FieldIndex];
                                                data.Unsubscribed_COV_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Unsubscribed_COV_Device);
                                                // CheckAnalogValueData runs before the optional
                                                // minimum and maximum are read.
                                                if (!CheckAnalogValueData(data, true))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                }
                                                else
                                                {
                                                    //Min_Pres_Value MAX_Pres_Value
                                                    FieldIndex++;
                                                    // The optional minimum sits at column 20, or at 19
                                                    // with ExportType 1, because that layout drops two
                                                    // columns and adds one.
                                                    if (this.bacnetIPBaseData.ProtocolRevision != 0 && FieldIndex < fieldvalues.Length)
                                                    {
                                                        if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                        {
                                                            var lineMsg = string.Format(dataErrorMsg, currentline);
                                                            var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                            listViewCheckResult.Items.Add(linemsg);
                                                            checkerror = true;
                                                            break;
                                                        }
                                                        data.Min_Pres_Value = float_value;
                                                        FieldIndex++;
                                                    }
                                                    if (this.bacnetIPBaseData.ProtocolRevision != 0 && FieldIndex < fieldvalues.Length)
                                                    {
                                                        if (!BACnetIPCommonFunction.FloatTryParse(fieldvalues[FieldIndex], out float_value))
                                                        {
                                                            var lineMsg = string.Format(dataErrorMsg, currentline);
                                                            var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                            listViewCheckResult.Items.Add(linemsg);
                                                            checkerror = true;
                                                            break;
                                                        }
                                                        data.Max_Pres_Value = float_value;
                                                        FieldIndex++;
                                                    }
                                                    // Reached only when every test on the row, including
                                                    // any optional pair, has passed.
                                                    this.bacnetIPAnalogValueDataList.Add(data);
                                                }
                                            }
                                            break;
                                        #endregion
                                        #region BinaryInput
                                        // BinaryInput columns, the same for both export types: 1
                                        // Object_Identifier, 2 Object_Name, 3 Present_Value, 4
                                        // device, 5 Description, 6 Device_Type, 7 status device, 8
                                        // Reliability, 9 its device, 10 Out_Of_Service, 11 its
                                        // device, 12 Polarity, 13 Unsubscribed_COV, 14 its device.
                                        // That makes 15 fields.
                                        case BACnet_DataType.BinaryInput:
                                            // Example: a 14-field BinaryInput row is reported as
                                            // short, because its last read is column 14, the
                                            // Unsubscribed_COV device.
                                            if (fieldvalues.Count() < 15)
                                            {
                                                var lineMsg = string.Format(dataErrorMsg, currentline);
                                                var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                listViewCheckResult.Items.Add(linemsg);
                                                checkerror = true;
                                            }
                                            else
                                            {
                                                FieldIndex = 1;
                                                BACnetIPBinaryInputData data = new BACnetIPBinaryInputData();
                                                data.Object_Identifier = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Object_Name = fieldvalues[FieldIndex];
                                                // Moves to column 3, the present-value flag.
                                                FieldIndex++;
                                                #region Tag
                                                // Present_Value is a flag here and accepts only "1"
                                                // or "0".
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Present_Value = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Present_Value = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // Moves to column 4, the present-value device, whose
                                                // used flag comes from IsDeviceUsed, as for
                                                // AnalogInput.
                                                FieldIndex++;
                                                data.Present_Value_Device = fieldvalues[FieldIndex];
                                                data.Present_Value_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Present_Value_Device);
                                                data.Present_Value_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Present_Value_Device);
                                                // Moves to Description at column 5. Device_Type
                                                // follows at column 6, and both are copied
                                                // unchecked.
                                                FieldIndex++;
                                                data.Description = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Device_Type = fieldvalues[FieldIndex];
                                                #endregion

                                                #region Status RF
                                                // Moves to column 7, the status-flags device.
                                                FieldIndex++;
                                                data.Status_Flags_Device = fieldvalues[FieldIndex];
                                                data.Status_Flags_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Status_Flags_Device);
                                                data.Status_Flags_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Status_Flags_Device);
                                                // Moves to column 8, Reliability, which has to name
                                                // a known reliability value.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    usetype = -1;
                                                }
                                                data.Reliability = usetype;
                                                if (string.IsNullOrEmpty(BACnet_ReliabilityInfo.GetReliabilityName(data.Reliability)))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to column 9, the reliability device.
                                                FieldIndex++;
                                                data.Reliability_Device = fieldvalues[FieldIndex];
                                                data.Reliability_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Reliability_Device);
                                                data.Reliability_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Reliability_Device);

                                                // Moves to column 10, Out_Of_Service.
                                                FieldIndex++;
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Out_Of_Service = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Out_Of_Service = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to column 11, the out-of-service device.
                                                FieldIndex++;
                                                data.Out_Of_Service_Device = fieldvalues[FieldIndex];
                                                data.Out_Of_Service_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Out_Of_Service_Device);
                                                data.Out_Of_Service_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Out_Of_Service_Device);

                                                // Moves to column 12, Polarity.
                                                FieldIndex++;
                                                // Polarity is a flag that accepts only "1" or "0".
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Polarity = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Polarity = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                #endregion

                                                #region COVIncrement
                                                // Moves to column 13.
                                                FieldIndex++;
                                                // This column goes to Unsubscribed_COV and must be
                                                // the integer 0, 1 or 2.
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                if (usetype != 0 && usetype != 1 && usetype != 2)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Unsubscribed_COV = usetype;
                                                // Moves to column 14, the last column BinaryInput
                                                // reads.
                                                FieldIndex++;
                                                data.Unsubscribed_COV_Device = fieldvalues[FieldIndex];
                                                data.Unsubscribed_COV_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Unsubscribed_COV_Device);
                                                #endregion

                                                // Binary types have no optional columns, so passing
                                                // this check is enough to add the object.
                                                if (!CheckBinaryInputData(data, true))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                }
                                                else
                                                {
                                                    // Reached only after CheckBinaryInputData has
                                                    // accepted the object.
                                                    this.bacnetIPBinaryInputDataList.Add(data);
                                                }
                                            }
                                            break;
                                        #endregion
                                        #region BinaryOutput
                                        // BinaryOutput columns with ExportType 2: 1
                                        // Object_Identifier, 2 Object_Name, 3 device, 4
                                        // Description, 5 Device_Type, 6 status device, 7
                                        // Reliability, 8 its device, 9 Out_Of_Service, 10 its
                                        // device, 11 Polarity, 12 Relinquish_Default, 13
                                        // Unsubscribed_COV, 14 its device. That is 15 fields, or
                                        // 16 with the ExportType 1 column.
                                        case BACnet_DataType.BinaryOutput:
                                            multistateCount = 15;
                                            if (ExportType == 1)
                                            {
                                                multistateCount = 16;
                                            }
                                            // Example: with ExportType 1, a 15-field row is short,
                                            // because the skipped column pushes the last read to
                                            // column 15.
                                            if (fieldvalues.Count() < multistateCount)
                                            {
                                                var lineMsg = string.Format(dataErrorMsg, currentline);
                                                var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                listViewCheckResult.Items.Add(linemsg);
                                                checkerror = true;
                                            }
                                            else
                                            {
                                                FieldIndex = 1;
                                                BACnetIPBinaryOutputData data = new BACnetIPBinaryOutputData();
                                                data.Object_Identifier = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Object_Name = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                if (ExportType == 1)
                                                {
                                                    FieldIndex++;   //state text skip
                                                }
                                                #region Tag
                                                // Read from column 3, or 4 with ExportType 1.
                                                data.Present_Value_Device = fieldvalues[FieldIndex];
                                                data.Present_Value_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Present_Value_Device);
                                                // As with the other output and value types, the
                                                // present-value device is marked used without asking
                                                // IsDeviceUsed.
                                                data.Present_Value_usedevice = true;
                                                FieldIndex++;
                                                // Description at column 4 or 5, then Device_Type at
                                                // column 5 or 6.
                                                data.Description = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Device_Type = fieldvalues[FieldIndex];
                                                #endregion

                                                #region Status RF
                                                // Moves to the status-flags device, column 6 or 7.
                                                FieldIndex++;
                                                data.Status_Flags_Device = fieldvalues[FieldIndex];
                                                data.Status_Flags_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Status_Flags_Device);
                                                data.Status_Flags_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Status_Flags_Device);
                                                // Moves to Reliability, column 7 or 8.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    usetype = -1;
                                                }
                                                data.Reliability = usetype;
                                                if (string.IsNullOrEmpty(BACnet_ReliabilityInfo.GetReliabilityName(data.Reliability)))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to the reliability device, column 8 or 9.
                                                FieldIndex++;
                                                data.Reliability_Device = fieldvalues[FieldIndex];
                                                data.Reliability_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Reliability_Device);
                                                data.Reliability_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Reliability_Device);

                                                // Moves to Out_Of_Service, column 9 or 10.
                                                FieldIndex++;
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Out_Of_Service = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Out_Of_Service = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to the out-of-service device, column 10 or
                                                // 11.
                                                FieldIndex++;
                                                data.Out_Of_Service_Device = fieldvalues[FieldIndex];
                                                data.Out_Of_Service_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Out_Of_Service_Device);
                                                data.Out_Of_Service_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Out_Of_Service_Device);

                                                // Moves to Polarity, column 11 or 12, which accepts
                                                // only "1" or "0".
                                                FieldIndex++;
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Polarity = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Polarity = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to Relinquish_Default, column 12 or 13.
                                                FieldIndex++;
                                                // For binary outputs, Relinquish_Default is a flag:
                                                // "1" or "0".
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Relinquish_Default = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Relinquish_Default = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                #endregion

                                                #region COVIncrement
                                                // Moves to Unsubscribed_COV, column 13 or 14.
                                                FieldIndex++;
                                                // Unsubscribed_COV must be the integer 0, 1 or 2.
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                if (usetype != 0 && usetype != 1 && usetype != 2)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Unsubscribed_COV = usetype;
                                                // Moves to the Unsubscribed_COV device, column 14 or
                                                // 15.
                                                FieldIndex++;
                                                data.Unsubscribed_COV_Device = fieldvalues[FieldIndex];
                                                data.Unsubscribed_COV_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Unsubscribed_COV_Device);
                                                #endregion
                                                // No optional columns follow, so
                                                // CheckBinaryOutputData is the last test before the
                                                // object is added.
                                                if (!CheckBinaryOutputData(data, true))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                }
                                                else
                                                {
                                                    this.bacnetIPBinaryOutputDataList.Add(data);
                                                }
                                            }
                                            break;
                                        #endregion
                                        #region BinaryValue
                                        // BinaryValue columns with ExportType 2: 1
                                        // Object_Identifier, 2 Object_Name, 3 device, 4
                                        // Present_Value_TopDevice, 5 Description, 6 status device,
                                        // 7 Reliability, 8 its device, 9 Out_Of_Service, 10 its
                                        // device, 11 Relinquish_Default, 12 Unsubscribed_COV, 13
                                        // its device. That is 14 fields, or 15 with ExportType 1.
                                        // Unlike AnalogValue, the Reliability pair is present in
                                        // both layouts.
                                        case BACnet_DataType.BinaryValue:
                                            multistateCount = 14;
                                            if (ExportType == 1)
                                            {
                                                multistateCount = 15;
                                            }
                                            // Example: with ExportType 2, a 14-field row reads up
                                            // to column 13, the Unsubscribed_COV device. With
                                            // ExportType 1, that read moves to column 14, so 15
                                            // fields are needed.
                                            if (fieldvalues.Count() < multistateCount)
                                            {
                                                var lineMsg = string.Format(dataErrorMsg, currentline);
                                                var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                listViewCheckResult.Items.Add(linemsg);
                                                checkerror = true;
                                            }
                                            else
                                            {
                                                FieldIndex = 1;
                                                BACnetIPBinaryValueData data = new BACnetIPBinaryValueData();
                                                data.Object_Identifier = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Object_Name = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                if (ExportType == 1)
                                                {
                                                    FieldIndex++;   //state text skip
                                                }
                                                #region Tag
                                                // Read from column 3, or 4 with ExportType 1.
                                                data.Present_Value_Device = fieldvalues[FieldIndex];
                                                data.Present_Value_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Present_Value_Device);
                                                // Marked used without asking IsDeviceUsed, like the
                                                // other value types.
                                                data.Present_Value_usedevice = true;
                                                FieldIndex++;
                                                // Present_Value_TopDevice is read from column 4 or 5
                                                // and converted, but gets no used flag.
                                                data.Present_Value_TopDevice = fieldvalues[FieldIndex];
                                                data.Present_Value_TopDevice = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Present_Value_TopDevice);

                                                // Moves to Description, column 5 or 6.
                                                FieldIndex++;
                                                // BinaryValue has neither a Device_Type nor a
                                                // Polarity column.
                                                data.Description = fieldvalues[FieldIndex];
                                                #endregion

                                                #region Status RF
                                                // Moves to the status-flags device, column 6 or 7.
                                                FieldIndex++;
                                                data.Status_Flags_Device = fieldvalues[FieldIndex];
                                                data.Status_Flags_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Status_Flags_Device);
                                                data.Status_Flags_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Status_Flags_Device);
                                                // Moves to Reliability, column 7 or 8. BinaryValue
                                                // reads it in both layouts.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    usetype = -1;
                                                }
                                                data.Reliability = usetype;
                                                if (string.IsNullOrEmpty(BACnet_ReliabilityInfo.GetReliabilityName(data.Reliability)))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to the reliability device, column 8 or 9.
                                                FieldIndex++;
                                                data.Reliability_Device = fieldvalues[FieldIndex];
                                                data.Reliability_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Reliability_Device);
                                                data.Reliability_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Reliability_Device);

                                                // Moves to Out_Of_Service, column 9 or 10.
                                                FieldIndex++;
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Out_Of_Service = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Out_Of_Service = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to the out-of-service device, column 10 or
                                                // 11.
                                                FieldIndex++;
                                                data.Out_Of_Service_Device = fieldvalues[FieldIndex];
                                                data.Out_Of_Service_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Out_Of_Service_Device);
                                                data.Out_Of_Service_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Out_Of_Service_Device);

                                                // Moves to Relinquish_Default, column 11 or 12.
                                                FieldIndex++;
                                                // Relinquish_Default is a flag here: "1" or "0".
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Relinquish_Default = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Relinquish_Default = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                #endregion

                                                #region COVIncrement
                                                // Moves to Unsubscribed_COV, column 12 or 13, which
                                                // must be 0, 1 or 2.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                if (usetype != 0 && usetype != 1 && usetype != 2)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Unsubscribed_COV = usetype;
                                                // Moves to the Unsubscribed_COV device, column 13 or
                                                // 14.
                                                FieldIndex++;
                                                data.Unsubscribed_COV_Device = fieldvalues[FieldIndex];
                                                data.Unsubscribed_COV_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Unsubscribed_COV_Device);
                                                #endregion
                                                // Binary values carry no optional columns, so this
                                                // check decides whether the object is added.
                                                if (!CheckBinaryValueData(data, true))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                }
                                                else
                                                {
                                                    this.bacnetIPBinaryValueDataList.Add(data);
                                                }
                                            }
                                            break;
                                        #endregion
                                        #region MultiStateInput
                                        // MultiStateInput columns, the same for both export types:
                                        // 1 Object_Identifier, 2 Object_Name, 3 Present_Value, 4
                                        // device, 5 Description, 6 Device_Type, 7 status device, 8
                                        // Reliability, 9 its device, 10 Out_Of_Service, 11 its
                                        // device, 12 Unsubscribed_COV, 13 its device, 14
                                        // Number_Of_States. Columns 15 to 46 hold the 32 state
                                        // texts.
                                        case BACnet_DataType.MultiStateInput:
                                            // 31 fields reach column 30, which covers state texts
                                            // 15 to 30. State i (counting from 0) is read from
                                            // column 15 + i, so n states need 15 + n fields.
                                            // Example: 20 states read columns 15 to 34.
                                            multistateCount = 31;
                                            // Example: a 30-field row is short here, even if its
                                            // Number_Of_States would be 1.
                                            if (fieldvalues.Count() < multistateCount)
                                            {
                                                var lineMsg = string.Format(dataErrorMsg, currentline);
                                                var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                listViewCheckResult.Items.Add(linemsg);
                                                checkerror = true;
                                            }
                                            else
                                            {
                                                // The object is created before FieldIndex is set,
                                                // the reverse of the analog cases. Nothing reads
                                                // FieldIndex in between, so the order has no effect.
                                                BACnetIPMultiStateInputData data = new BACnetIPMultiStateInputData();
                                                FieldIndex = 1;
                                                data.Object_Identifier = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Object_Name = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                #region Tag
                                                // A missing or non-numeric Present_Value becomes 0
                                                // and then fails the 1 to 32 range like any other
                                                // out-of-range number.
                                                if (!ushort.TryParse(fieldvalues[FieldIndex], out num_of_set))
                                                {
                                                    num_of_set = 0;
                                                }
                                                // Present_Value is held to 1 to 32 before
                                                // Number_Of_States is known. It is not compared with
                                                // the state count.
                                                if (num_of_set < 1 || 32 < num_of_set)
                                                {
                                                    // Example: "0", "33" or "abc" all end the row here,
                                                    // while "1" to "32" pass.
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                // Column 3 holds the present value for
                                                // MultiStateInput.
                                                data.Present_Value = num_of_set;
                                                // Moves to column 4, the present-value device.
                                                FieldIndex++;

                                                // The address is converted first, and IsDeviceUsed
                                                // then gets both the raw text and the converted
                                                // address.
                                                data.Present_Value_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                data.Present_Value_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Present_Value_Device);

                                                // Moves to column 5, Description. Device_Type
                                                // follows at column 6, and both are copied
                                                // unchecked.
                                                FieldIndex++;

                                                data.Description = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Device_Type = fieldvalues[FieldIndex];
                                                // Leaves FieldIndex on column 7, the status device.
                                                // In the multistate cases, the increment comes after
                                                // each read rather than before it.
                                                FieldIndex++;

                                                #endregion

                                                #region Status RF
                                                // Converted directly from the field text in one
                                                // step, without first storing the raw text in the
                                                // property.
                                                data.Status_Flags_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                data.Status_Flags_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Status_Flags_Device);
                                                // Moves to column 8, Reliability.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    usetype = -1;
                                                }
                                                data.Reliability = usetype;
                                                if (string.IsNullOrEmpty(BACnet_ReliabilityInfo.GetReliabilityName(data.Reliability)))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to column 9, the reliability device.
                                                FieldIndex++;
                                                data.Reliability_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                data.Reliability_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Reliability_Device);

                                                // Moves to column 10, Out_Of_Service.
                                                FieldIndex++;
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Out_Of_Service = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Out_Of_Service = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to column 11, the out-of-service device.
                                                FieldIndex++;
                                                data.Out_Of_Service_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                data.Out_Of_Service_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Out_Of_Service_Device);
                                                // Moves to column 12, Unsubscribed_COV, which must
                                                // be 0, 1 or 2.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                if (usetype != 0 && usetype != 1 && usetype != 2)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Unsubscribed_COV = usetype;
                                                // Moves to column 13, the Unsubscribed_COV device.
                                                FieldIndex++;
                                                data.Unsubscribed_COV_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                #endregion

                                                // CheckMultiStateInputData runs before
                                                // Number_Of_States and State_Text are read, so
                                                // neither is part of that check.
                                                if (!CheckMultiStateInputData(data, true))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                }
                                                else
                                                {
                                                    #region Number Of States
                                                    // Number_Of_States must be 1 to 32. A failed parse
                                                    // becomes 0 and is rejected.
                                                    FieldIndex++;
                                                    // Column 14 holds Number_Of_States.
                                                    if (!ushort.TryParse(fieldvalues[FieldIndex], out num_of_set))
                                                    {
                                                        num_of_set = 0;
                                                    }
                                                    // Example: "16" passes, while "0" or "40" drop the
                                                    // row. A failed parse lands on 0 and is dropped the
                                                    // same way.
                                                    if (num_of_set < 1 || 32 < num_of_set)
                                                    {
                                                        var lineMsg = string.Format(dataErrorMsg, currentline);
                                                        var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                        listViewCheckResult.Items.Add(linemsg);
                                                        checkerror = true;
                                                        break;
                                                    }
                                                    // Stored before the state texts are checked. A later
                                                    // rejection drops the whole object, so a partly
                                                    // filled object never reaches the list.
                                                    data.Number_Of_States = num_of_set;
                                                    #endregion
                                                    #region State Text
                                                    // Moves to column 15, the first state text.
                                                    FieldIndex++;
                                                    // Array.Resize copies the single empty string of the
                                                    // fresh array into element 0 and leaves the other
                                                    // elements null. The loop below fills every element
                                                    // below Number_Of_States before State_Text is
                                                    // checked.
                                                    Array.Resize(ref states_text, (int)data.Number_Of_States);
                                                    // State_Text takes the resized array itself, so the
                                                    // loop below fills the object's array directly.
                                                    data.State_Text = states_text;
                                                    // Example: Number_Of_States 20 with 31 fields fails
                                                    // here, since 15 + 20 = 35 is more than 31. With 16
                                                    // states or fewer, the 31-field minimum is already
                                                    // enough.
                                                    if (fieldvalues.Length < FieldIndex + (int)data.Number_Of_States)
                                                    {
                                                        var lineMsg = string.Format(dataErrorMsg, currentline);
                                                        var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                        listViewCheckResult.Items.Add(linemsg);
                                                        checkerror = true;
                                                        break;
                                                    }
                                                    // The loop always runs 32 times and moves FieldIndex
                                                    // on every pass, but it only reads the first
                                                    // Number_Of_States columns. The state-text block is
                                                    // therefore a fixed 32 columns wide. Example: with
                                                    // Number_Of_States 3, columns 15, 16 and 17 are read
                                                    // and FieldIndex ends at 47.
                                                    for (int i = 0; i < 32; i++)
                                                    {
                                                        // State_Text.Length equals Number_Of_States after
                                                        // the resize, so exactly that many columns are read.
                                                        if (i < data.State_Text.Length)
                                                        {
                                                            data.State_Text[i] = fieldvalues[FieldIndex];
                                                        }

                                                        FieldIndex++;
                                                    }
                                                    // CheckAllStateTextByteSize must accept the whole
                                                    // array, or the row is dropped.
                                                    if (!CheckAllStateTextByteSize(data.State_Text))
                                                    {
                                                        var lineMsg = string.Format(dataErrorMsg, currentline);
                                                        var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                        listViewCheckResult.Items.Add(linemsg);
                                                        checkerror = true;
                                                        break;
                                                    }
                                                    // A comma is refused in any state text, whatever the
                                                    // file's delimiter is; a quoted field can still
                                                    // carry one.
                                                    foreach (string state_text in data.State_Text)
                                                    {
                                                        if (state_text.Contains(','))
                                                        {
                                                            var lineMsg = string.Format(dataErrorMsg, currentline);
                                                            var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                            listViewCheckResult.Items.Add(linemsg);
                                                            // The flag is set before the break, so the test
                                                            // after the loop sees it.
                                                            duplobject_name = true;
                                                            checkerror = true;
                                                            // This break leaves only the foreach, not the
                                                            // switch. duplobject_name is what keeps the object
                                                            // out of the list, and the case then ends normally.
                                                            break;
                                                        }
                                                    }

                                                    // Only a row with no comma in any of its state texts
                                                    // reaches the list.
                                                    if (!duplobject_name)
                                                    {
                                                        this.bacnetIPMultiStateInputDataList.Add(data);
                                                    }
                                                    #endregion
                                                }
                                            }
                                            // Ends the MultiStateInput case in all outcomes.
                                            break;
                                        #endregion
                                        #region MultiStateOutput
                                        // MultiStateOutput columns, the same for both export
                                        // types: 1 Object_Identifier, 2 Object_Name, 3 device, 4
                                        // Description, 5 Device_Type, 6 status device, 7
                                        // Reliability, 8 its device, 9 Out_Of_Service, 10 its
                                        // device, 11 Relinquish_Default, 12 Unsubscribed_COV, 13
                                        // its device, 14 Number_Of_States, and 15 to 46 the state
                                        // texts.
                                        case BACnet_DataType.MultiStateOutput:
                                            multistateCount = 31;
                                            // Same 31-field minimum as MultiStateInput, although
                                            // this type has no present-value column of its own.
                                            if (fieldvalues.Count() < multistateCount)
                                            {
                                                var lineMsg = string.Format(dataErrorMsg, currentline);
                                                var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                listViewCheckResult.Items.Add(linemsg);
                                                checkerror = true;
                                            }
                                            else
                                            {
                                                BACnetIPMultiStateOutputData data = new BACnetIPMultiStateOutputData();
                                                FieldIndex = 1;
                                                data.Object_Identifier = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Object_Name = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                #region Tag
                                                // Column 3 is the present-value device, converted in
                                                // one step.
                                                data.Present_Value_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                // The present-value device is marked used without
                                                // asking IsDeviceUsed.
                                                data.Present_Value_usedevice = true;

                                                // Moves to column 4, Description. Device_Type
                                                // follows at column 5.
                                                FieldIndex++;

                                                data.Description = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Device_Type = fieldvalues[FieldIndex];
                                                // Leaves FieldIndex on column 6, the status device.
                                                FieldIndex++;

                                                #endregion

                                                #region Status RF
                                                data.Status_Flags_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                data.Status_Flags_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Status_Flags_Device);
                                                // Moves to column 7, Reliability.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    usetype = -1;
                                                }
                                                data.Reliability = usetype;
                                                if (string.IsNullOrEmpty(BACnet_ReliabilityInfo.GetReliabilityName(data.Reliability)))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to column 8, the reliability device.
                                                FieldIndex++;
                                                data.Reliability_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                data.Reliability_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Reliability_Device);

                                                // Moves to column 9, Out_Of_Service.
                                                FieldIndex++;
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Out_Of_Service = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Out_Of_Service = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to column 10, the out-of-service device.
                                                FieldIndex++;
                                                data.Out_Of_Service_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                data.Out_Of_Service_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Out_Of_Service_Device);
                                                // Moves to column 11, Relinquish_Default.
                                                FieldIndex++;
                                                // Relinquish_Default here is a state number from 1
                                                // to 32. A failed parse becomes 0 and is rejected.
                                                // It is not compared with Number_Of_States, which is
                                                // read later.
                                                if (!ushort.TryParse(fieldvalues[FieldIndex], out num_of_set))
                                                {
                                                    num_of_set = 0;
                                                }
                                                // Example: "5" passes here, even if Number_Of_States
                                                // later turns out to be 3.
                                                if (num_of_set < 1 || 32 < num_of_set)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Relinquish_Default = num_of_set;
                                                // Moves to column 12, Unsubscribed_COV.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                if (usetype != 0 && usetype != 1 && usetype != 2)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Unsubscribed_COV = usetype;
                                                // Moves to column 13, the Unsubscribed_COV device.
                                                FieldIndex++;
                                                data.Unsubscribed_COV_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                #endregion
                                                // CheckMultiStateOutputData runs before the state
                                                // count and state texts are read.
                                                if (!CheckMultiStateOutputData(data, true))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                }
                                                else
                                                {
                                                    #region Number Of States
                                                    FieldIndex++;
                                                    // Column 14 holds Number_Of_States, which must be 1
                                                    // to 32.
                                                    if (!ushort.TryParse(fieldvalues[FieldIndex], out num_of_set))
                                                    {
                                                        num_of_set = 0;
                                                    }
                                                    if (num_of_set < 1 || 32 < num_of_set)
                                                    {
                                                        var lineMsg = string.Format(dataErrorMsg, currentline);
                                                        var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                        listViewCheckResult.Items.Add(linemsg);
                                                        checkerror = true;
                                                        break;
                                                    }
                                                    data.Number_Of_States = num_of_set;
                                                    #endregion
                                                    #region State Text
                                                    // Moves to column 15, the first state text.
                                                    FieldIndex++;
                                                    Array.Resize(ref states_text, (int)data.Number_Of_States);
                                                    data.State_Text = states_text;
                                                    // Same bound as for MultiStateInput: at least 15 +
                                                    // Number_Of_States fields.
                                                    if (fieldvalues.Length < FieldIndex + (int)data.Number_Of_States)
                                                    {
                                                        var lineMsg = string.Format(dataErrorMsg, currentline);
                                                        var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                        listViewCheckResult.Items.Add(linemsg);
                                                        checkerror = true;
                                                        break;
                                                    }
                                                    // The same fixed 32-column block as for
                                                    // MultiStateInput: only the first Number_Of_States
                                                    // columns are read, but FieldIndex moves 32 places.
                                                    for (int i = 0; i < 32; i++)
                                                    {
                                                        if (i < data.State_Text.Length)
                                                        {
                                                            data.State_Text[i] = fieldvalues[FieldIndex];
                                                        }

                                                        FieldIndex++;
                                                    }

                                                    // The byte-size check sees exactly Number_Of_States
                                                    // texts, all taken from the row.
                                                    if (!CheckAllStateTextByteSize(data.State_Text))
                                                    {
                                                        var lineMsg = string.Format(dataErrorMsg, currentline);
                                                        var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                        listViewCheckResult.Items.Add(linemsg);
                                                        checkerror = true;
                                                        break;
                                                    }
                                                    foreach (string state_text in data.State_Text)
                                                    {
                                                        if (state_text.Contains(','))
                                                        {
                                                            var lineMsg = string.Format(dataErrorMsg, currentline);
                                                            var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                            listViewCheckResult.Items.Add(linemsg);
                                                            duplobject_name = true;
                                                            checkerror = true;
                                                            break;
                                                        }
                                                    }

                                                    if (!duplobject_name)
                                                    {
                                                        // Reached only when no state text holds a comma.
                                                        this.bacnetIPMultiStateOutputDataList.Add(data);
                                                    }
                                                    #endregion
                                                }
                                            }
                                            break;
                                        #endregion
                                        #region MultiStateValue
                                        // MultiStateValue columns, the same for both export types:
                                        // 1 Object_Identifier, 2 Object_Name, 3 device, 4
                                        // Present_Value_TopDevice, 5 Description, 6 status device,
                                        // 7 Reliability, 8 its device, 9 Out_Of_Service, 10 its
                                        // device, 11 Relinquish_Default, 12 Unsubscribed_COV, 13
                                        // its device, 14 Number_Of_States, and 15 to 46 the state
                                        // texts. There is no Device_Type column.
                                        case BACnet_DataType.MultiStateValue:
                                            // Same 31-field minimum as the other multistate types.
                                            multistateCount = 31;
                                            if (fieldvalues.Count() < multistateCount)
                                            {
                                                var lineMsg = string.Format(dataErrorMsg, currentline);
                                                var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                listViewCheckResult.Items.Add(linemsg);
                                                checkerror = true;
                                            }
                                            else
                                            {
                                                BACnetIPMultiStateValueData data = new BACnetIPMultiStateValueData();
                                                FieldIndex = 1;
                                                data.Object_Identifier = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                data.Object_Name = fieldvalues[FieldIndex];
                                                FieldIndex++;
                                                #region Tag
                                                // Column 3 is the present-value device.
                                                data.Present_Value_Device = fieldvalues[FieldIndex];
                                                data.Present_Value_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Present_Value_Device);
                                                // Moves to column 4, Present_Value_TopDevice.
                                                FieldIndex++;
                                                data.Present_Value_TopDevice = fieldvalues[FieldIndex];
                                                data.Present_Value_TopDevice = BACNetManager.Instance.ConvertDeviceAddressForImport(data.Present_Value_TopDevice);
                                                // The present-value device is marked used without
                                                // asking IsDeviceUsed, and the top device gets no
                                                // flag.
                                                data.Present_Value_usedevice = true;

                                                // Moves to column 5, Description. MultiStateValue
                                                // reads no Device_Type.
                                                FieldIndex++;

                                                data.Description = fieldvalues[FieldIndex];
                                                // Leaves FieldIndex on column 6, the status device.
                                                FieldIndex++;
                                                #endregion

                                                #region Status RF
                                                data.Status_Flags_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                data.Status_Flags_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Status_Flags_Device);
                                                // Moves to column 7, Reliability.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    usetype = -1;
                                                }
                                                data.Reliability = usetype;
                                                if (string.IsNullOrEmpty(BACnet_ReliabilityInfo.GetReliabilityName(data.Reliability)))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to column 8, the reliability device.
                                                FieldIndex++;
                                                data.Reliability_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                data.Reliability_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Reliability_Device);

                                                // Moves to column 9, Out_Of_Service.
                                                FieldIndex++;
                                                if (fieldvalues[FieldIndex] == "1")
                                                {
                                                    data.Out_Of_Service = true;
                                                }
                                                else if (fieldvalues[FieldIndex] == "0")
                                                {
                                                    data.Out_Of_Service = false;
                                                }
                                                else
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }

                                                // Moves to column 10, the out-of-service device.
                                                FieldIndex++;
                                                data.Out_Of_Service_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                data.Out_Of_Service_usedevice = BACNetManager.Instance.IsDeviceUsed(fieldvalues[FieldIndex], data.Out_Of_Service_Device);
                                                // Moves to column 11, Relinquish_Default.
                                                FieldIndex++;
                                                // Relinquish_Default must be a state number from 1
                                                // to 32, as for MultiStateOutput.
                                                if (!ushort.TryParse(fieldvalues[FieldIndex], out num_of_set))
                                                {
                                                    num_of_set = 0;
                                                }
                                                if (num_of_set < 1 || 32 < num_of_set)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Relinquish_Default = num_of_set;
                                                // Moves to column 12, Unsubscribed_COV, which must
                                                // be 0, 1 or 2.
                                                FieldIndex++;
                                                if (!int.TryParse(fieldvalues[FieldIndex], out usetype))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                if (usetype != 0 && usetype != 1 && usetype != 2)
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                    break;
                                                }
                                                data.Unsubscribed_COV = usetype;
                                                // Moves to column 13, the Unsubscribed_COV device.
                                                FieldIndex++;
                                                data.Unsubscribed_COV_Device = BACNetManager.Instance.ConvertDeviceAddressForImport(fieldvalues[FieldIndex]);
                                                #endregion
                                                // CheckMultiStateValueData runs before the state
                                                // count and state texts are read.
                                                if (!CheckMultiStateValueData(data, true))
                                                {
                                                    var lineMsg = string.Format(dataErrorMsg, currentline);
                                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                    listViewCheckResult.Items.Add(linemsg);
                                                    checkerror = true;
                                                }
                                                else
                                                {
                                                    #region Number Of States
                                                    FieldIndex++;
                                                    // Column 14 holds Number_Of_States.
                                                    if (!ushort.TryParse(fieldvalues[FieldIndex], out num_of_set))
                                                    {
                                                        num_of_set = 0;
                                                    }
                                                    if (num_of_set < 1 || 32 < num_of_set)
                                                    {
                                                        var lineMsg = string.Format(dataErrorMsg, currentline);
                                                        var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                        listViewCheckResult.Items.Add(linemsg);
                                                        checkerror = true;
                                                        break;
                                                    }
                                                    data.Number_Of_States = num_of_set;
                                                    #endregion
                                                    #region State Text
                                                    // Moves to column 15, the first state text.
                                                    FieldIndex++;
                                                    Array.Resize(ref states_text, (int)data.Number_Of_States);
                                                    data.State_Text = states_text;
                                                    // At least 15 + Number_Of_States fields are needed,
                                                    // as for the other multistate types.
                                                    if (fieldvalues.Length < FieldIndex + (int)data.Number_Of_States)
                                                    {
                                                        var lineMsg = string.Format(dataErrorMsg, currentline);
                                                        var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                        listViewCheckResult.Items.Add(linemsg);
                                                        checkerror = true;
                                                        break;
                                                    }
                                                    // Reads the first Number_Of_States of the 32
                                                    // state-text columns and steps FieldIndex past all
                                                    // 32.
                                                    for (int i = 0; i < 32; i++)
                                                    {
                                                        if (i < data.State_Text.Length)
                                                        {
                                                            data.State_Text[i] = fieldvalues[FieldIndex];
                                                        }

                                                        FieldIndex++;
                                                    }

                                                    if (!CheckAllStateTextByteSize(data.State_Text))
                                                    {
                                                        var lineMsg = string.Format(dataErrorMsg, currentline);
                                                        var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                        listViewCheckResult.Items.Add(linemsg);
                                                        checkerror = true;
                                                        break;
                                                    }
                                                    foreach (string state_text in data.State_Text)
                                                    {
                                                        // A state text containing a comma drops the row;
                                                        // only the foreach is left here, and the flag keeps
                                                        // the object out.
                                                        if (state_text.Contains(','))
                                                        {
                                                            var lineMsg = string.Format(dataErrorMsg, currentline);
                                                            var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                                            listViewCheckResult.Items.Add(linemsg);
                                                            duplobject_name = true;
                                                            checkerror = true;
                                                            break;
                                                        }
                                                    }
                                                    // The object is added only when no state text held a
                                                    // comma.
                                                    if (!duplobject_name)
                                                    {
                                                        this.bacnetIPMultiStateValueDataList.Add(data);
                                                    }
                                                    #endregion
                                                }
                                            }
                                            break;
                                        #endregion
                                        default:
                                            return;
                                    }
                                    #endregion
                                }
                                // A file with fewer than three records, and no header error
                                // recorded for it, gets one duplobjectMsg entry without a line
                                // number. Example: a file with two records leaves CSVCommentLine
                                // at 2 and gets the message. A file with exactly the three header
                                // records and no data rows leaves it at 3 and adds nothing.
                                if (!checkerror && CSVCommentLine < 3)
                                {
                                    // Only records count, not lines. A file holding nothing but
                                    // comment and blank lines leaves CSVCommentLine at 0 and gets
                                    // this message.
                                    var lineMsg = duplobjectMsg;
                                    var linemsg = string.Format(errorlineMsg, filename, lineMsg);
                                    listViewCheckResult.Items.Add(linemsg);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message box shows only the exception text, and the next selected
                            // file is still read.
                            MessageBox.Show(ex.Message);
                            // ImportError is set here, but checkerror is not. The empty-file test
                            // is also skipped, because the exception left the using block before
                            // reaching it.
                            ImportError = true;
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // Only exceptions outside the per-file try arrive here, such as one from the
                    // first pass over a file. They stop all remaining files, and the return still
                    // runs the finally block below.
                    MessageBox.Show(ex.Message);
                    // Set so that the finally block shows the failure summary after this message
                    // box.
                    ImportError = true;
                    return;
                }
                finally
                {
                    // Each non-empty list is replaced by a new list built from Clone() of every
                    // item and sorted with BACnetIPDataTable's comparer. Anything still holding
                    // the old list object does not see the new one. List.Sort is not stable, so
                    // items the comparer ranks as equal may change their relative order.
                    if (this.bacnetIPAnalogInputDataList.Count() > 0)
                    {
                        // A list with no items stays the same object. Only non-empty lists are
                        // replaced.
                        List<BACnetIPAnalogInputData> bacnetdata = new List<BACnetIPAnalogInputData>();
                        for (int i = 0; i < this.bacnetIPAnalogInputDataList.Count; i++)
                        {
                            // Clone is called for every item, so objects that were already in the
                            // list before the import end up as copies too, not just the new ones.
                            bacnetdata.Add(this.bacnetIPAnalogInputDataList[i].Clone());
                        }
                        // The method group is passed as the comparison, so the order is whatever
                        // CompareAnalogInput defines.
                        bacnetdata.Sort(BACnetIPDataTable.CompareAnalogInput);
                        // From here on, the field refers to the sorted copy.
                        this.bacnetIPAnalogInputDataList = bacnetdata;
                    }
                    // Same replacement for the AnalogOutput list.
                    if (this.bacnetIPAnalogOutputDataList.Count() > 0)
                    {
                        List<BACnetIPAnalogOutputData> bacnetdata = new List<BACnetIPAnalogOutputData>();
                        for (int i = 0; i < this.bacnetIPAnalogOutputDataList.Count; i++)
                        {
                            bacnetdata.Add(this.bacnetIPAnalogOutputDataList[i].Clone());
                        }
                        bacnetdata.Sort(BACnetIPDataTable.CompareAnalogOutput);
                        this.bacnetIPAnalogOutputDataList = bacnetdata;
                    }
                    // Same replacement for the AnalogValue list.
                    if (this.bacnetIPAnalogValueDataList.Count() > 0)
                    {
                        List<BACnetIPAnalogValueData> bacnetdata = new List<BACnetIPAnalogValueData>();
                        for (int i = 0; i < this.bacnetIPAnalogValueDataList.Count; i++)
                        {
                            bacnetdata.Add(this.bacnetIPAnalogValueDataList[i].Clone());
                        }
                        bacnetdata.Sort(BACnetIPDataTable.CompareAnalogValue);
                        this.bacnetIPAnalogValueDataList = bacnetdata;
                    }
                    // Same replacement for the BinaryInput list.
                    if (this.bacnetIPBinaryInputDataList.Count() > 0)
                    {
                        List<BACnetIPBinaryInputData> bacnetdata = new List<BACnetIPBinaryInputData>();
                        for (int i = 0; i < this.bacnetIPBinaryInputDataList.Count; i++)
                        {
                            bacnetdata.Add(this.bacnetIPBinaryInputDataList[i].Clone());
                        }
                        bacnetdata.Sort(BACnetIPDataTable.CompareBinaryInput);
                        this.bacnetIPBinaryInputDataList = bacnetdata;
                    }
                    // Same replacement for the BinaryOutput list.
                    if (this.bacnetIPBinaryOutputDataList.Count() > 0)
                    {
                        List<BACnetIPBinaryOutputData> bacnetdata = new List<BACnetIPBinaryOutputData>();
                        for (int i = 0; i < this.bacnetIPBinaryOutputDataList.Count; i++)
                        {
                            bacnetdata.Add(this.bacnetIPBinaryOutputDataList[i].Clone());
                        }
                        bacnetdata.Sort(BACnetIPDataTable.CompareBinaryOutput);
                        this.bacnetIPBinaryOutputDataList = bacnetdata;
                    }
                    // Same replacement for the BinaryValue list.
                    if (this.bacnetIPBinaryValueDataList.Count() > 0)
                    {
                        List<BACnetIPBinaryValueData> bacnetdata = new List<BACnetIPBinaryValueData>();
                        for (int i = 0; i < this.bacnetIPBinaryValueDataList.Count; i++)
                        {
                            bacnetdata.Add(this.bacnetIPBinaryValueDataList[i].Clone());
                        }
                        bacnetdata.Sort(BACnetIPDataTable.CompareBinaryValue);
                        this.bacnetIPBinaryValueDataList = bacnetdata;
                    }
                    // Same replacement for the multistate lists, written with foreach instead of
                    // an index loop.
                    if (this.bacnetIPMultiStateInputDataList.Count() > 0)
                    {
                        List<BACnetIPMultiStateInputData> bacnetdata = new List<BACnetIPMultiStateInputData>();
                        // The old list is only read while it is enumerated, and items go into the
                        // new list, so the foreach is never disturbed by a change to the list it
                        // walks.
                        foreach (BACnetIPMultiStateInputData data in this.bacnetIPMultiStateInputDataList)
                        {
                            bacnetdata.Add(data.Clone());
                        }
                        bacnetdata.Sort(BACnetIPDataTable.CompareMultiStateInput);
                        this.bacnetIPMultiStateInputDataList = bacnetdata;
                    }
                    // Same replacement for the MultiStateOutput list.
                    if (this.bacnetIPMultiStateOutputDataList.Count() > 0)
                    {
                        List<BACnetIPMultiStateOutputData> bacnetdata = new List<BACnetIPMultiStateOutputData>();
                        foreach (BACnetIPMultiStateOutputData data in this.bacnetIPMultiStateOutputDataList)
                        {
                            bacnetdata.Add(data.Clone());
                        }
                        bacnetdata.Sort(BACnetIPDataTable.CompareMultiStateOutput);
                        this.bacnetIPMultiStateOutputDataList = bacnetdata;
                    }
                    // Same replacement for the MultiStateValue list.
                    if (this.bacnetIPMultiStateValueDataList.Count() > 0)
                    {
                        List<BACnetIPMultiStateValueData> bacnetdata = new List<BACnetIPMultiStateValueData>();
                        foreach (BACnetIPMultiStateValueData data in this.bacnetIPMultiStateValueDataList)
                        {
                            bacnetdata.Add(data.Clone());
                        }
                        bacnetdata.Sort(BACnetIPDataTable.CompareMultiStateValue);
                        this.bacnetIPMultiStateValueDataList = bacnetdata;
                    }
                    // The tree is rebuilt only after all nine list fields have been replaced, so
                    // the rebuild works from the sorted lists. This also runs when every row was
                    // rejected.
                    this.CreateBACnetObjTree(BACnet_DataType.None);

                    // An existing selection is kept. Only when the rebuilt tree has nodes and none
                    // is selected does the first node become selected. The first tab is then shown
                    // and SelectChangeTab runs after both are set.
                    if (this.advTreeBACnetObj.Nodes.Count != 0 && this.advTreeBACnetObj.SelectedNodes.Count == 0)
                    {
                        // The first root node becomes the selection.
                        this.advTreeBACnetObj.SelectedNode = this.advTreeBACnetObj.Nodes[0];
                        // Tab 0 is chosen before SelectChangeTab runs, so that call sees the first
                        // tab together with the new selection.
                        this.tabControlObjInfo.SelectedTabIndex = 0;
                        this.SelectChangeTab();
                    }
                    // The check list is shared by all selected files, so one rejected row in any
                    // file, or any caught exception, selects the failure summary. Objects accepted
                    // from other rows stay imported either way.
                    if (listViewCheckResult.Items.Count > 0 || ImportError)
                    {
                        // The failure summary comes after any per-file exception boxes and any
                        // missing-file box that were already shown.
                        MessageBox.Show(BACNetManager.Instance.GetXMLResource("BACNET_DELETE_ALL_OBJECTS_MESSAGE_6", "The import was finished. But there are object which are not imported."),
                            BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Reached only when no entry was added and no exception or missing file
                        // occurred. This includes files that held three valid header records and
                        // no data rows.
                        MessageBox.Show(BACNetManager.Instance.GetXMLResource("BACNET_INFORMATION_MESSAGE_1", "All objects were imported without error."),
                            BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        #endregion Import
    }
}
