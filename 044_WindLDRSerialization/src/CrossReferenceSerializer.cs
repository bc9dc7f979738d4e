/*
 * Writes a plain-text cross-reference report for every symbol in the symbol table, in
 * allocation-number order. For each symbol it queues a heading line, an optional one-line comment,
 * a row of localized column titles, and one fixed-width row per match. Matches are found by
 * searching each ICrossReferenceInformation for the symbol's tag name. Symbols with no match have
 * their queued lines taken back off the end of the list. All lines are collected in memory and
 * written in one pass at the end, and any exception makes the method return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.Serialization
{
    internal class CrossReferenceSerializer
    {
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// These are the start columns of each field in a data row; LengthOfXRefString is the width
        /// every row is cut back to.
        /// </summary>
        private const int IndexOfProgram = 0;
        private const int IndexOfRung = 20;
        private const int IndexOfLine = 30;
        private const int IndexOfSymbol = 40;
        private const int IndexOfOperand = 53;
        private const int IndexOfDatatype = 67;
        private const int IndexOfRepeat = 81;
        private const int IndexOfCommented = 93;
        private const int LengthOfXRefString = 140;

        public bool ExportCrossReference(ISymbolTable symbolTable, string filename,
                                         List<ICrossReferenceInformation> crossReferenceDataInfoList)
        {

            // With no cross-reference data the file is still created, or truncated to empty, and
            // the method reports success without reading the symbol table.
            if (crossReferenceDataInfoList.Count < 1)    // Incase there is no crossreference data in the cross reference list.
            {
                using (StreamWriter xrefFile = new StreamWriter(filename))
                {
                    return true;
                }
            }

            IList<ISymbol> symbolList = symbolTable.GetSortedSymbolsOnAllocationNo();

            // The title row is built once and repeated under every symbol that has matches.
            StringBuilder formatLine = new StringBuilder();   // used for Row headings
            formatLine.Append(xmlResourceManager.GetMLString("PROGRAM_0"));
            formatLine.Append("            ");
            formatLine.Append(xmlResourceManager.GetMLString("RUNG_0"));
            formatLine.Append("      ");
            formatLine.Append(xmlResourceManager.GetMLString("IDS_LINE"));
            formatLine.Append("      ");
            formatLine.Append(xmlResourceManager.GetMLString("COIL_ID_0"));
            formatLine.Append("      ");
            formatLine.Append(xmlResourceManager.GetMLString("OPERAND_0"));
            formatLine.Append("      ");
            formatLine.Append(xmlResourceManager.GetMLString("DATA_TYPE_0"));
            formatLine.Append("      ");
            formatLine.Append(xmlResourceManager.GetMLString("REPEAT_0"));
            formatLine.Append("      ");
            formatLine.Append(xmlResourceManager.GetMLString("COMMENTED_0"));
            formatLine.Append("      ");

            List<string> linesToWrite = new List<string>();

            try
            {
                for (int i = 0; i < symbolList.Count; i++)
                {
                    ISymbol symbol = symbolList[i];
                    string allocationNumber = symbol.GetAllocationNumber();
                    string tagName = symbol.GetTagName();
                    string symbolComment = symbol.GetComment();

                    if (allocationNumber.Length != 0)  // If have address
                    {
                        // When both values exist and differ they share one heading line; for
                        // allocation number D0 and tag Speed it holds the allocation label, D0,
                        // three spaces, the tag label and Speed.
                        if (tagName.Length != 0 && (!tagName.Equals(allocationNumber)))  //  have allocation number and tag name but they're not the same
                        {
                            string New = string.Empty;
                            New = xmlResourceManager.GetMLString("ALLOCATION_NUMBER_1") + allocationNumber + "   ";
                            New = New + xmlResourceManager.GetMLString("TAG NAME_0") + tagName;
                            linesToWrite.Add(New);
                        }
                        else  // allocation number == tag name, they're the same.
                        {
                            // A blank separator goes before this heading only if the list is empty
                            // or its last line is not already blank, so two blank lines never
                            // follow each other.
                            int last = linesToWrite.Count - 1;

                            if (i == 0 || last < 0)
                                linesToWrite.Add(string.Empty);     // the first symbol. add a blank line.
                            else if (!string.IsNullOrEmpty(linesToWrite[last]))
                                linesToWrite.Add(string.Empty);

                            linesToWrite.Add(xmlResourceManager.GetMLString("ALLOCATION_NUMBER_1") + allocationNumber);
                        }
                    }
                    else
                    {
                        // With no allocation number the heading shows the tag name alone, and no
                        // blank separator is added before it.
                        allocationNumber = tagName;
                        linesToWrite.Add(xmlResourceManager.GetMLString("TAG NAME_0") + allocationNumber);
                    }

                    // Write the symbol comment
                    if (!string.IsNullOrEmpty(symbolComment))
                    {
                        // replace newline chars
                        symbolComment = symbolComment.Replace("\r\n", " ");
                        // CRLF is replaced first so it becomes one space rather than two; a lone
                        // carriage return is left as it is.
                        symbolComment = symbolComment.Replace("\n", " ");

                        linesToWrite.Add(xmlResourceManager.GetMLString("COMMENT_1") + " " + symbolComment);
                    }

                    // Write Column Titles
                    linesToWrite.Add(formatLine.ToString());

                    // Write the CrossReference Information
                    bool hasXRef = false;
                    // Every program's information is searched, so matches from all of them are
                    // listed under the one heading.
                    foreach (ICrossReferenceInformation crossRefInfo in crossReferenceDataInfoList)
                    {
                        //Check if the Symbol is in the specified program
                        ICrossReferenceInformation symbolinformation = crossRefInfo.SearchTagName(tagName);

                        // SearchTagName returns its matches as another ICrossReferenceInformation;
                        // a Count of zero means this program has none for the tag.
                        if (symbolinformation.Count != 0)
                        {
                            hasXRef = true;  // At least one row of XRef data has been found.
                            for (int j = 0; j < symbolinformation.Count; j++)
                            {
                                // Each row starts as 160 spaces. Every Insert pushes the text
                                // after its offset to the right, and the following Remove trims
                                // the row back to 140 characters, so each later field still lands
                                // on its fixed start column. For example, inserting Main at 0
                                // gives 164 characters and Remove(140, 24) restores 140; rung 12
                                // then goes in at column 20. A value longer than the gap to the
                                // next start column is split by the next insert. Rows keep their
                                // trailing spaces.
                                StringBuilder downloadinformation = new StringBuilder();
                                downloadinformation.Append(string.Format("{0,160}", string.Empty));
                                downloadinformation = downloadinformation.Insert(IndexOfProgram, symbolinformation[j].ProgramName.ToString());
                                downloadinformation.Remove(LengthOfXRefString, downloadinformation.Length - LengthOfXRefString);
                                downloadinformation = downloadinformation.Insert(IndexOfRung, symbolinformation[j].RungIndex.ToString());
                                downloadinformation.Remove(LengthOfXRefString, downloadinformation.Length - LengthOfXRefString);
                                downloadinformation = downloadinformation.Insert(IndexOfLine, symbolinformation[j].LineNumber);
                                downloadinformation.Remove(LengthOfXRefString, downloadinformation.Length - LengthOfXRefString);
                                downloadinformation = downloadinformation.Insert(IndexOfSymbol, symbolinformation[j].Symbol);
                                downloadinformation.Remove(LengthOfXRefString, downloadinformation.Length - LengthOfXRefString);
                                downloadinformation = downloadinformation.Insert(IndexOfOperand, symbolinformation[j].OperandPrompt);
                                downloadinformation.Remove(LengthOfXRefString, downloadinformation.Length - LengthOfXRefString);
                                downloadinformation = downloadinformation.Insert(IndexOfDatatype, symbolinformation[j].DataType);
                                downloadinformation.Remove(LengthOfXRefString, downloadinformation.Length - LengthOfXRefString);
                                downloadinformation = downloadinformation.Insert(IndexOfRepeat, symbolinformation[j].RepeatCount);
                                downloadinformation.Remove(LengthOfXRefString, downloadinformation.Length - LengthOfXRefString);
                                downloadinformation = downloadinformation.Insert(IndexOfCommented, symbolinformation[j].Commented);
                                downloadinformation.Remove(LengthOfXRefString, downloadinformation.Length - LengthOfXRefString);

                                linesToWrite.Add(downloadinformation.ToString());
                            }
                        }
                    }

                    // if there are no XRef data rows, ie. blank box in XRef editor
                    if (!hasXRef)
                    {
                        // Lines come off the end in reverse order of adding: titles, then the
                        // comment if one was added, then the heading. A blank separator added
                        // before the heading stays, and the next heading sees it and adds no
                        // other.
                        linesToWrite.RemoveAt(linesToWrite.Count - 1);  // remove 'column headings'
                        
                        // remove 'comment'
                        if (!string.IsNullOrEmpty(symbolComment))
                            linesToWrite.RemoveAt(linesToWrite.Count - 1);  // remove 'comment'

                        linesToWrite.RemoveAt(linesToWrite.Count - 1);  // remove symbol line
                    }
                    else
                    {
                        // A blank line closes each symbol that has matches, which the separator
                        // check above relies on.
                        linesToWrite.Add(string.Empty);
                    }
                }

                // The file is opened only once all lines are built, so a failure while building
                // leaves any existing file unchanged; the default StreamWriter encoding is used.
                using (StreamWriter xrefFile = new StreamWriter(filename))
                {
                    foreach (string line in linesToWrite)
                        xrefFile.WriteLine(line);
                }
            }
            catch
            {
                // Any exception, whether from the symbol data or from writing, is swallowed and
                // reported only as false.
                return false;
            }

            return true;
        }


    }
}
