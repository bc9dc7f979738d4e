using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Drawing;
using FBD.CommonEnumerations;

using WindLDR.CommonInterfaces.RungManagement;
using FBCommonInterfaces;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.UserControls;
using WindLDR.DataClasses.PLCs;
using global::Globals.FBD;

namespace WindLDR.DataClasses
{
	/// <summary>
	/// An instance holds one program editor at a time: either circuitProgram or ladderProgram is
	/// set. Most methods choose between them with GlobalFunctions.IsFBDProgram() rather than by
	/// testing which field is non-null, so that global flag must agree with the editor passed in.
	/// </summary>
	public class CommentDownloadData
	{
		/// <summary>
		/// Byte limits applied after UTF-8 encoding. The value 255 fits the one-byte length fields
		/// of the file name and subroutine name entries, and 65535 fits the two-byte length field
		/// of each rung comment.
		/// </summary>
		const int MAX_SIZE_FILENAME = 255;
		const int MAX_SIZE_TAGNAME = 255;
		const int MAX_SIZE_COMMENT = 255;
		const int MAX_SIZE_CUSTOM_MON_NAME = 255;
		/// <summary>
		/// Also reused in Decompress as the size of the chunk buffer.
		/// </summary>
		const int MAX_SIZE_RUNG_COMMENT = 65535;

		/// <summary>
		/// One switch per comment kind, indexed 0 to 12. The code reads index 0 as tag comments, 1
		/// as the SDSI exclusion flag, 2 as rung comments, 3 as the custom monitor list, 4 as the
		/// file name, 6 as keeping rung comment formatting, 7 as remote host comments, 8 as e-mail
		/// comments and 9 as text objects.
		/// </summary>
		private bool[] settings;
		/// <summary>
		/// Byte size of each comment kind as filled by Update, using the same indexes as settings.
		/// GetTotalCommentSize adds only the entries whose setting is true.
		/// </summary>
		private int[] commentSize;
		/// <summary>
		/// Set by the upload parser for each kind it found in the stream, using the same indexes as
		/// settings.
		/// </summary>
		private bool[] isUploaded;
		/// <summary>
		/// Cleared at the start of every generation. Set again when comments are dropped for size,
		/// or when the parser meets the overflow marker.
		/// </summary>
		private bool isCommentOverflow;
		/// <summary>
		/// Maps a page number to its rectangle in diagram coordinates. CreateScreenInformation
		/// rebuilds it before function block positions are written or read.
		/// </summary>
		Dictionary<int, Rectangle> availableScreensInfo = new Dictionary<int, Rectangle>();
		/// <summary>
		/// Length of all three per-kind arrays; the unchecked accessors throw
		/// IndexOutOfRangeException for indexes at or above it.
		/// </summary>
		const int NoOfCommentSections = 13;

        ILadder ladderProgram;
        ICircuitDiagram circuitProgram;
		/// <summary>
		/// Created on first need. It supplies both the tag name and comment section and its size.
		/// </summary>
		WindLDR.DataClasses.Online.CrossReference xReference;
		/// <summary>
		/// Stored by Update or by the parser. Later generation calls use whichever table was stored
		/// last.
		/// </summary>
		ISymbolTable symbolTable;
		private bool isCommentUpdatedforSDR_SIR = false;


		/// <summary>
		/// It denotes whether comment download contains comment overflow section
		/// </summary>
		public bool IsCommentOverflow
		{
			get { return isCommentOverflow; }
        }

		public bool[] Settings
		{
			get { return settings; }
			set { settings = value; }
		}

        public bool IsCommentUpdatedforSDR_SIR
        {
            get { return isCommentUpdatedforSDR_SIR; }
            set { isCommentUpdatedforSDR_SIR = value; }
        }
		// Constants for comment download data
		const byte TagNameCommentSectionV5 = 1;
		/// <summary>
		/// Section type bytes. Each is written as the first byte of its section and matched by the
		/// switch in RetrieveDataFromCommendDownloadData. Two tag-comment layouts (1 and 6) and
		/// three rung-comment layouts (5, 9 and 10) are accepted when reading.
		/// </summary>
		const byte FileNameSection = 2;
		const byte CustomMonitorSection = 3;
		const byte BookMarkSection = 4;
		const byte RungCommentSection = 5;
		const byte TagNameCommentSectionV6 = 6;
		const byte EncodingSection = 7;
		const byte SubroutineSection = 8;
		const byte RungCommentsWithFormatting = 9;
		const byte RungCommentsWithoutFormatting = 10;
		const byte RemoteHostListSection = 11;
		const byte E_MailAddressBookCommentSection = 12;
		const byte ProtectedSubroutineSection = 13;
		/// <summary>
		/// Replaces the comment sections when they do not fit, and carries no payload of its own.
		/// </summary>
		const byte CommentOverflow = 255;
		/// <summary>
		/// Only parsed in this class; none of the writers here emits a section of this type.
		/// </summary>
		const byte ScriptFilesSection = 14;
		const byte FunctionBlockInfoSection = 15;
		const byte TextObjectInfoSection = 16;

        /// <summary>
        /// CommentDownloadData Constructor
        /// </summary>
        /// <param name="programEditor">Ladder or Circuit diagram program</param>
		public CommentDownloadData(global::CommonInterfaces.IProgramEditor programEditor)
		{
            // Any editor that is not a circuit diagram is cast to ILadder, so it must implement
            // that interface or the cast throws InvalidCastException.
            if (programEditor is ICircuitDiagram)
            {
                this.circuitProgram = (ICircuitDiagram)programEditor;
            }
            else
            {
                this.ladderProgram = (ILadder)programEditor;
            }
			
			settings = new bool[NoOfCommentSections];
			commentSize = new int[NoOfCommentSections];
			isUploaded = new bool[NoOfCommentSections];
			isCommentOverflow = false;
			
			// New arrays already hold false and 0, so this loop restates those defaults.
			for(int index = 0; index < NoOfCommentSections; index++)
			{
				settings[index] = false;
				commentSize[index] = 0;
				isUploaded[index] = false;
			}
		}

        /// <summary>
        /// Changes the comment settings
        /// </summary>
        /// <param name="commentType">comment type</param>
        /// <param name="newStatus">new value to be set</param>
		public void ChangeCommentDownloadSetting(int commentType, bool newStatus)
		{
            // Out-of-range kinds are ignored here. GetCommentDownloadSetting and
            // SetCommentDownloadSettings index the array directly and throw for values outside 0
            // to 12.
            if (0 <= commentType && commentType < NoOfCommentSections)
            {
                settings[commentType] = newStatus;
            }
		}

		public bool GetCommentDownloadSetting(int commentType)
		{
			return settings[commentType];
		}

		public void SetCommentDownloadSettings(int commentType, bool newValue)
		{
			settings[commentType] = newValue;
		}

        /// <summary>
        /// To get comment length
        /// </summary>
        /// <param name="commentType">comment type</param>
        /// <returns>comment length</returns>
		public int GetCommentSize(int commentType)
		{
			// Returns the last value Update stored for this kind, or 0 if Update never set it,
			// whether or not the kind is switched on.
			return commentSize[commentType];
		}

        /// <summary>
        /// To get whether comment type uploaded or not
        /// </summary>
        /// <param name="commentType">comment type</param>
        /// <returns>boolean value</returns>
		public bool IsUploaded(int commentType)
		{
			// True only after the parser has met a section of this kind.
			return isUploaded[commentType];
		}

		public bool IsUploaded()
		{
			// True as soon as any kind has been uploaded; false when the parser found none or has
			// not run yet.
			for(int i = 0; i < NoOfCommentSections; ++i)
			{
				if( isUploaded[i] == true)
					return true;
			}
			return false;
		}
		
        /// <summary>
        /// Method to get total comment size
        /// </summary>
        /// <returns>total comment size</returns>
		public int GetTotalCommentSize()
		{
			int totalCommentSize = 0;
			// For circuit programs the size is the difference between the program size with and
			// without comments. The per-kind table and switches are ignored.
			if(GlobalFunctions.IsFBDProgram())
			{
                totalCommentSize = (int)circuitProgram.ProgramSizeWithComment - (int)circuitProgram.ProgramSize;
			}
			else
			{
				// Compute total comment download size
				for(int commentType = 0; commentType < NoOfCommentSections; commentType++)
				{
					if(settings[commentType])
					{
						totalCommentSize += commentSize[commentType];
					}
				}

				// With nothing selected there is no comment area at all, so the jump and alignment
				// overhead below is not added.
				if(totalCommentSize == 0)
				{
					return 0;
				}

				// Compute # of bytes that Remain in the 2nd bank after the start of comment download code
				totalCommentSize += 5; // 1 Byte - jump code (JMP), 4 bytes - jump address

                // OpenNet controllers pad the running total to an even count, so 35 becomes 36.
                if (ladderProgram.GetPlc().IsOpenNet())
				{
					// 2 byte boundary alignemnt
					if(totalCommentSize%2 == 1)
					{
						totalCommentSize++;
					}
				}
				// Adds a fixed four bytes and then the PLC's own jump-code size. For example, take
				// enabled sizes 10 and 20 on an OpenNet PLC whose jump code is 6 bytes: 30 + 5 =
				// 35, padded to 36, plus 4 is 40, plus 6 is 46.
				totalCommentSize += 4;
				totalCommentSize += ladderProgram.GetPlc().GetCommentDownloadJumpCodeSize();

				// FA3S halves the count with integer division, so an odd total rounds down. FT1A
				// instead rounds up to the next multiple of four, so 46 becomes 48.
				if(GlobalFunctions.PLCType == EnumPLCTypes.FA3S)
				{
					totalCommentSize /=2;
				}
                else if (ladderProgram.GetPlc().IsFT1A())
                {
                    if (totalCommentSize % 4 != 0)
                    {
                        totalCommentSize += 4 - (totalCommentSize % 4);
                    }
                }
			}

			return totalCommentSize;
		}

        /// <summary>
        /// It updates settings information
        /// </summary>
        /// <param name="programEditor">Ladder or Circuit Diagram programEditor</param>
        /// <param name="symbolTable">Symbol table</param>
        /// <param name="isExcludeSDSI">Indicates whether it is allowed to download SDSI address data</param>
        public void Update(global::CommonInterfaces.IProgramEditor programEditor, ISymbolTable symbolTable, bool isExcludeSDSI)
        {
            #region try
            // Both branches fill the size table by index: 0 tag comments, 3 custom monitor, 4 file
            // name, 5 always zero, 7 remote hosts. Circuits also fill 9 (text objects); ladders
            // also fill 2 (rung comments) and, on MicroSmart, 8 (e-mail). Entries a branch does
            // not assign keep the value an earlier call left there.
            int tmpCommentSize;
            // Circuit diagrams return early, so the rung comment, e-mail and PLC-type checks of
            // the ladder path never run for them.
            if (programEditor is ICircuitDiagram)
            {
                this.circuitProgram = (ICircuitDiagram)programEditor;
                this.symbolTable = symbolTable;
                xReference = new Online.CrossReference();
                // The cross reference computes the tag and comment bytes, leaving SDSI addresses
                // out when isExcludeSDSI is true.
                tmpCommentSize = xReference.GetTagAndCommentSize(programEditor, symbolTable, isExcludeSDSI);
                this.commentSize[0] = tmpCommentSize;
                tmpCommentSize = 0;
                tmpCommentSize = circuitProgram.CustomMonitorList.GetSizeForCommentDownload(symbolTable);
                this.commentSize[3] = tmpCommentSize;
                string fileName = circuitProgram.FileName;
                fileName = System.IO.Path.GetFileName(fileName);
                fileName = System.IO.Path.GetFileNameWithoutExtension(fileName);

                // Folder and extension are stripped first, so a path ending in Line1.ldr leaves
                // Line1. Its UTF-8 byte count is capped at 255, and 2 header bytes are added, so
                // Line1 costs 7.
                tmpCommentSize = Encoding.UTF8.GetByteCount(fileName);
                if (MAX_SIZE_FILENAME < tmpCommentSize)
                {
                    tmpCommentSize = MAX_SIZE_FILENAME;
                }
                tmpCommentSize += 2; // 1 byte for comment section type, 1 byte for comment size
                this.commentSize[4] = tmpCommentSize;
                tmpCommentSize = 0;
                this.commentSize[5] = tmpCommentSize;
                #region try
                // Remote host comments are counted for every circuit program, whatever the PLC
                // type.
                tmpCommentSize = CalculateRemoteHostListCommentSize();
                this.commentSize[7] = tmpCommentSize;
                #endregion

                // Only the byte count of the built text object list is kept; the list itself is
                // discarded.
                tmpCommentSize = CalculateTextObjectSize();
                this.commentSize[9] = tmpCommentSize;

                return;
            }
            ladderProgram = (ILadder)programEditor;
			this.symbolTable = symbolTable;
			xReference = new Online.CrossReference();
            // Same tag and comment measurement as the circuit branch, here for the ladder program.
            tmpCommentSize = xReference.GetTagAndCommentSize(ladderProgram, symbolTable, isExcludeSDSI);
			this.commentSize[0] = tmpCommentSize;
			// Calculate Rung comment Size
			tmpCommentSize = 0;
			try
			{
                // Setting 6 decides whether rung comments are measured with their HTML formatting
                // or as plain text, so changing it needs another size update.
                bool rungCommentFormats = GetCommentDownloadSetting(6);
                tmpCommentSize = CalculateRungCommentsSize(rungCommentFormats);
                this.commentSize[2] = tmpCommentSize;

			}
			catch(Exception ex)
			{
				throw ex;
			}

            // The custom monitor list measures its own section against the current symbol table.
            tmpCommentSize = ladderProgram.CustomMonitorList.GetSizeForCommentDownload(symbolTable);
			this.commentSize[3] = tmpCommentSize;

									
			#region // Compute the comment size of file name (BOOK MARK comment section)

			string fileName1 = ladderProgram.FileName;
			fileName1 = System.IO.Path.GetFileName(fileName1);
			fileName1 = System.IO.Path.GetFileNameWithoutExtension(fileName1);

			tmpCommentSize = Encoding.UTF8.GetByteCount(fileName1);
			if(MAX_SIZE_FILENAME < tmpCommentSize)
			{
				tmpCommentSize = MAX_SIZE_FILENAME;
			}
			tmpCommentSize += 2; // 1 byte for comment section type, 1 byte for comment size
			this.commentSize[4] = tmpCommentSize;
			#endregion

			tmpCommentSize = 0;
            // Index 5 is always zero, so it never adds to the total even when its switch is on.
            this.commentSize[5] = tmpCommentSize;

			// MicroSmart counts remote host and e-mail comments, and FT1A counts only remote
			// hosts. Other ladder PLCs leave indexes 7 and 8 unchanged.
			if(GlobalFunctions.PLCType == EnumPLCTypes.MicroSmart)
			{                                
                tmpCommentSize = CalculateRemoteHostListCommentSize();
                this.commentSize[7] = tmpCommentSize;

                tmpCommentSize = CalculateE_MaiLAddressBookCommentSize();
                this.commentSize[8] = tmpCommentSize;
			}
            else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                tmpCommentSize = CalculateRemoteHostListCommentSize();
                this.commentSize[7] = tmpCommentSize;
            }

            #endregion
        }

        /// <summary>
        /// Returns 0 for ladder programs. For circuits it returns the size of the text object
        /// payload, without its section type byte. Page numbers and coordinates are fixed-width
        /// fields, so the count does not depend on the state of the page table.
        /// </summary>
        private int CalculateTextObjectSize()
        {
            int size = 0;
            if (GlobalFunctions.IsFBDProgram())
            {
                size = GenerateBinaryDataForTextObjectInfo().Count;
            }
            
            return size;
        }

		/// <summary>
		/// Each host costs its comment's UTF-8 bytes plus one length byte, and the section adds
		/// three bytes once there is at least one host. Two hosts with comments Pump and empty give
		/// 4 + 1 + 0 + 1 + 3 = 9; no hosts give 0.
		/// </summary>
		private int CalculateRemoteHostListCommentSize()
		{
			// Compute the comment size of Remote Host comment section
			int size = 0;
            int noOfRemoteHosts = 0;
            string remoteHostComment = string.Empty;
            // The editor is chosen by the global FBD flag, so the matching field must already be
            // set.
            if (GlobalFunctions.IsFBDProgram())
            {
                noOfRemoteHosts = circuitProgram.RemoteHostList.GetNumberOfRemoteHosts();
            }
            else
            {
                noOfRemoteHosts = ladderProgram.RemoteHostList.GetNumberOfRemoteHosts();
            }
			try
			{
				for(int i=0; i<noOfRemoteHosts; i++)
				{
                    if (GlobalFunctions.IsFBDProgram())
                    {
                        remoteHostComment = circuitProgram.RemoteHostList.GetRemoteHost(i).Comment;
                    }
                    else
                    {
                        remoteHostComment = ladderProgram.RemoteHostList.GetRemoteHost(i).Comment;
                    }
					// An empty comment adds no text bytes but still costs its length byte below.
					if(string.Empty != remoteHostComment)
					{
						int commentSize = Encoding.UTF8.GetByteCount(remoteHostComment);
						
						size += commentSize;
					}

					// add 1 byte for the length of the remote host comment
					size += 1;
				}

				// Add 3 more bytes for the comment section type, comment size and for the number of remote hosts
				if(noOfRemoteHosts != 0)
				{
					size += 3;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return size;
		}

		/// <summary>
		/// Returns 0 unless at least one e-mail entry is configured. Otherwise each recipient costs
		/// its comment bytes plus a length byte, plus three section bytes when the book has any
		/// recipient.
		/// </summary>
		private int CalculateE_MaiLAddressBookCommentSize()
		{
			// Compute the comment size of E-mail address book comment section
			int size = 0;
			if(ladderProgram.Emails.IsConfigured.Contains(true))
			{
				// The recipient count comes from the address book, independent of which e-mail
				// entries are configured.
				int noOfEmailRecipients = ladderProgram.EmailAddressBook.GetNumberOfEmailRecipients();
				try
				{
					for(int i = 0; i < noOfEmailRecipients; i++)
					{
						string emailComment = ladderProgram.EmailAddressBook.GetEmailRecipient(i).Comment;
						int commentSize = Encoding.UTF8.GetByteCount(emailComment);
						size += commentSize;

						// add 1 byte for the length of the e-mail recipient comment
						size += 1;
					}

					// Add 3 more bytes for the comment section type, comment size and for the number of e-mail recipients
					if(noOfEmailRecipients != 0)
					{
						size += 3;
					}
				}
				catch(Exception ex)
				{
					throw ex;
				}

			}
			return size;
		}
        /// <summary>
        /// Method to update the rung comment size of the comment download information.
        /// </summary>
        public void UpdateRungCommentSize()
        {
            // Refreshes only index 2, for callers that changed rung comments or the formatting
            // switch without running the full Update.
            int commentSize = 0;
            try
            {
                bool rungCommentFormats = GetCommentDownloadSetting(6);
                commentSize = CalculateRungCommentsSize(rungCommentFormats);
                this.commentSize[2] = commentSize;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
		/// <summary>
        /// It computes total rung comments size
		/// </summary>
        /// <returns>Total rung comments size</returns>
        private int CalculateRungCommentsSize(bool rungCommentFormats)
		{
			// Compute the comment size of Rung comment section (both intrnal and external)
			int size = 0;
            // One rich text box is reused for all rungs to strip HTML when plain text is wanted.
            // Clearing Text, loading the HTML and reading Text back yields the unformatted
            // comment.
            HtmlRichTextBox htmlRichTextBox = new HtmlRichTextBox();
			int noOfRungs = 0;
			try
			{


				// Walks every rung of every program; rungs for which IsRungCommented returns true
				// contribute nothing.
				foreach(IProgram program in ladderProgram.AllPrograms)
				{
					int noOfRungsPerProgram = program.GetRungCount();
					for(int i=0; i<noOfRungsPerProgram; i++)
					{
						IRung rung = program.GetRung(i);
                        if (!rung.IsRungCommented())
                        {
                            // remove formatting if formatted rung comments are not required
                            string rungComment = rung.RungComment;
                            if (!rungCommentFormats)
                            {
                                htmlRichTextBox.Text = string.Empty;
                                htmlRichTextBox.AddHTML(rungComment);
                                rungComment = htmlRichTextBox.Text;
                            }
                            // Each nonempty comment costs its UTF-8 bytes, capped at 65535, plus
                            // two address bytes and two length bytes. One rung with the 11-byte
                            // text Start motor gives 11 + 4, and the three section header bytes
                            // make 18.
                            if (string.Empty != rungComment)
                            {
                                int commentSize = Encoding.UTF8.GetByteCount(rungComment);
                                if (MAX_SIZE_RUNG_COMMENT < commentSize)
                                {
                                    commentSize = MAX_SIZE_RUNG_COMMENT;
                                }
                                size += commentSize;
                                // add 2 bytes for the length of the rung comment text and 2 bytes for the address
                                size += 4;
                                noOfRungs++;
                            }
                        }
					}
				}

				// Add 3 more bytes for the comment section type, comment size and for the number of rung comments
				if(noOfRungs != 0)
				{
					size += 3;
				}

			}
			catch(Exception ex)
			{
				throw ex;
			}
            finally
            {
                htmlRichTextBox = null;
            }
			return size;
		}		
		/// <summary>
		/// It generates binary data for comment downlaod
		/// </summary>
		/// <param name="convertWithComments">True - if the current comments should be downloaded with the logic </param>
		/// <returns>Returns binary data of type byte list with comments</returns>
		public ArrayList GenerateBinaryDataForCommentDownload(bool convertWithComments)
		{
			// Elements are boxed values. Section contents are bytes, the overflow marker is added
			// as an int, and the four-letter marker as chars, so the list holds mixed element
			// types.
			ArrayList commentData = new ArrayList();
			commentData.Clear();
			// Counts the bytes that go toward the PLC's limit. It grows along with commentData and
			// also includes alignment adjustments.
			int totalCommentSize = 0; // includes BP code jump & comment downlad code's jump
			// Number of leading elements that form the comment part. The overflow branch removes
			// exactly these, so subroutine and function block sections written after them survive.
			int compressedSize = 0;
            global::CommonInterfaces.IProgramEditor programEditor;
            if (GlobalFunctions.IsFBDProgram())
            {
                programEditor = circuitProgram;
            }
            else
            {
                programEditor = ladderProgram;
            }

			// Reset here so the flag reflects only this generation.
			isCommentOverflow = false;

			// With convertWithComments false, the stream holds only subroutine and function block
			// sections plus the framing added at the end.
			if(convertWithComments)
			{
				if(GetCommentDownloadSetting(0))
				{
					// Created here if Update was never called.
					if(xReference == null)
					{
						xReference = new Online.CrossReference();
					}
					// Setting 1 is read as the SDSI exclusion flag rather than as a section
					// switch.
					bool isExcludeSDSI = Settings[1];
                    xReference.GetBinaryDataForTagAndComment(programEditor, symbolTable, commentData, isExcludeSDSI);
					// The list is empty before this section, so its count equals the section's
					// length.
					totalCommentSize += commentData.Count;
				}

				// The file name is switched by the BookMarkSection index but written under the
				// FileNameSection type byte. The layout is the type byte, one length byte, then at
				// most 255 UTF-8 bytes.
				if(GetCommentDownloadSetting(CommentDownloadData.BookMarkSection))
				{
					// FILE NAME
					string fileName1 = programEditor.FileName;
					fileName1 = System.IO.Path.GetFileName(fileName1);
					fileName1 = System.IO.Path.GetFileNameWithoutExtension(fileName1);
				
					commentData.Add(CommentDownloadData.FileNameSection);
				
					int commentSize = Encoding.UTF8.GetByteCount(fileName1);
					if(MAX_SIZE_FILENAME < commentSize)
					{
						commentSize = MAX_SIZE_FILENAME;
					}
					commentData.Add(((byte)(commentSize)));

					byte[] data_filename = Encoding.UTF8.GetBytes(fileName1);
					for(int i = 0; i < commentSize; i++)
					{
						commentData.Add(data_filename[i]);
					}
					
					totalCommentSize += 2 + commentSize; 
				}

				// Rung comments exist only in ladder programs. They are gathered in a side list
				// first because the rung count has to precede them in the stream.
				if((false == GlobalFunctions.IsFBDProgram()) && GetCommentDownloadSetting(2))
				{	
					List<byte> rungCommentByteList = new List<byte>();
					int noOfRungs = 0;
					HtmlRichTextBox htmlRichTextBox = new HtmlRichTextBox();
                    bool rungCommentFormats = GetCommentDownloadSetting(6);
                    // Re-reads the ladder from programEditor, which was itself taken from
                    // ladderProgram above.
                    ladderProgram = programEditor as ILadder;
					try
					{
						foreach(IProgram program in ladderProgram.AllPrograms)
						{
							int noOfRungsPerProgram = program.GetRungCount();
							for(int i=0; i<noOfRungsPerProgram; i++)
							{
								IRung rung = program.GetRung(i);
                                
                                if (!rung.IsRungCommented())
                                {
                                    string rungComment = rung.RungComment;
                                    // Empty comments are skipped before formatting is stripped, so
                                    // a comment made only of markup still produces an entry, with
                                    // its plain-text length.
                                    if (!rungComment.Equals(string.Empty))
                                    {
                                        // remove formatting if formatted rung comments are not required
                                        if (!rungCommentFormats)
                                        {
                                            htmlRichTextBox.Text = string.Empty;
                                            htmlRichTextBox.AddHTML(rungComment);
                                            rungComment = htmlRichTextBox.Text;
                                        }
                                        // replace new line with carriage return accordingly
                                        rungComment = rungComment.Replace("\n", "\r\n");
                                        // Together with the previous replace, this turns every
                                        // line break into CR LF. A bare LF in a\nb becomes a\r\nb.
                                        // An existing CR LF first becomes CR CR LF and is
                                        // collapsed back to CR LF here.
                                        rungComment = rungComment.Replace("\r\r", "\r");
                                        // Only the low 16 bits of the rung start address are
                                        // stored, low byte first; the reader rebuilds the address
                                        // from those two bytes.
                                        int rungAddress = rung.StartAdressByte;
                                        rungCommentByteList.Add(((byte)(rungAddress & 0x00FF)));
                                        rungCommentByteList.Add(((byte)((rungAddress >> 8) & 0x00FF)));

                                        int commentSize = Encoding.UTF8.GetByteCount(rungComment);

                                        byte[] rungCommentBuffer = Encoding.UTF8.GetBytes(rungComment);
                                        // The length is capped at 65535 and written low byte
                                        // first, and only that many text bytes are copied.
                                        commentSize = Math.Min(commentSize, MAX_SIZE_RUNG_COMMENT);
                                        rungCommentByteList.Add(((byte)(commentSize & 0x00FF)));
                                        rungCommentByteList.Add(((byte)((commentSize >> 8) & 0x00FF)));

                                        for (int commentSizeIndex = 0; commentSizeIndex < commentSize; commentSizeIndex++)
                                        {
                                            try
                                            {
                                                rungCommentByteList.Add(rungCommentBuffer[commentSizeIndex]);
                                            }
                                            catch (Exception ex)
                                            {
                                                Console.WriteLine(ex.Message);
                                            }
                                        }
                                        noOfRungs++;
                                    }
                                }
							}
						}
						// The section header is written only when at least one rung had a comment.
						// It is type 9 with formatting or type 10 without, then the 16-bit count
						// low byte first, then the gathered entries.
						if(noOfRungs > 0)
						{
							if(rungCommentFormats)
                            {
                                commentData.Add(RungCommentsWithFormatting);
                            }
                            else
                            {
                                commentData.Add(RungCommentsWithoutFormatting);
                            }
							totalCommentSize++;
							commentData.Add(((byte)(noOfRungs & 0x00FF)));
							commentData.Add(((byte)((noOfRungs >> 8) & 0x00FF)));
							totalCommentSize += 2;
		
							totalCommentSize += rungCommentByteList.Count;
							commentData.AddRange(rungCommentByteList.ToArray());
						}
					}
					catch(Exception ex)
					{
						throw ex;
					}
					finally
					{
						htmlRichTextBox = null;
					}
				}

				// CUSTOM MONITOR LIST
				if(GetCommentDownloadSetting(CommentDownloadData.CustomMonitorSection))
				{
                    // The custom monitor list writes its own section. The total uses the list's
                    // own size calculation rather than how much the list grew.
                    programEditor.CustomMonitorList.GetBinaryDataForCommentDownload(commentData, symbolTable);
                    totalCommentSize += programEditor.CustomMonitorList.GetSizeForCommentDownload(symbolTable);
				}

				// REMOTE HOST LIST
				if((GlobalFunctions.PLCType == EnumPLCTypes.MicroSmart) ||
                    (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet_Supported_PLC) || (GlobalFunctions.PLCType == EnumPLCTypes.MWTX) ||
                    (GlobalFunctions.PLCType == EnumPLCTypes.MWTXT1H) ||
                    (GlobalFunctions.PLCType == EnumPLCTypes.MWTXT2H) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
                    // Remote host comments are written only for these PLC families, and only when
                    // setting 7 is on and hosts exist. The layout is type 11, the 16-bit host
                    // count low byte first, then a length byte and UTF-8 bytes per host in list
                    // order; the reader maps them back by position.
                    int noOfRemoteHosts = programEditor.RemoteHostList.GetNumberOfRemoteHosts();
					if( (GetCommentDownloadSetting(7)) &&
						(noOfRemoteHosts > 0 ))
					{
						commentData.Add(RemoteHostListSection);
						totalCommentSize++;

						commentData.Add(((byte)(noOfRemoteHosts & 0x00FF)));
						commentData.Add(((byte)((noOfRemoteHosts>> 8) & 0x00FF)));
						totalCommentSize += 2;

						for(int index = 0; index < noOfRemoteHosts; index++ )
						{				
                            string remoteHostComment = programEditor.RemoteHostList.GetRemoteHost(index).Comment;
							int commentSize = Encoding.UTF8.GetByteCount(remoteHostComment);

							commentData.Add(((byte)(commentSize)));
							byte[] remoteHostCommentBuffer = Encoding.UTF8.GetBytes(remoteHostComment);
							for(int i = 0; i < commentSize; i++)
							{
								commentData.Add(remoteHostCommentBuffer[i]);
							}
							totalCommentSize += 1 + commentSize; 
							
						}
					}
				}

				// E-mail comments are written only for MicroSmart, with the same layout under type
				// 12. They also need a configured e-mail entry, setting 8 on, and at least one
				// recipient.
				if(GlobalFunctions.PLCType == EnumPLCTypes.MicroSmart)
				{
					#region Email Address Book
					int noOfEmailRecipients = ladderProgram.EmailAddressBook.GetNumberOfEmailRecipients();
					if((ladderProgram.Emails.IsConfigured.Contains(true)) && (GetCommentDownloadSetting(8)) &&
						(noOfEmailRecipients > 0))
					{
						commentData.Add(E_MailAddressBookCommentSection);
						totalCommentSize++;

						commentData.Add(((byte)(noOfEmailRecipients & 0x00FF)));
						commentData.Add(((byte)((noOfEmailRecipients >> 8) & 0x00FF)));
						totalCommentSize += 2;

						for(int index = 0; index < noOfEmailRecipients; index++ )
						{				
							string emailComment = ladderProgram.EmailAddressBook.GetEmailRecipient(index).Comment;
							int commentSize = Encoding.UTF8.GetByteCount(emailComment);

							commentData.Add(((byte)(commentSize)));
							byte[] emailCommentBuffer = Encoding.UTF8.GetBytes(emailComment);
							for(int i = 0; i < commentSize; i++)
							{
								commentData.Add(emailCommentBuffer[i]);
							}
							totalCommentSize += 1 + commentSize; 
							
						}
					}
					#endregion
				}

				// Marks the end of the comment part; anything appended after this point is kept if
				// the comments overflow.
				compressedSize = commentData.Count;
			}

			// Subroutine sections are written whether or not comments were requested. Unprotected
			// subroutines come first, then protected ones, and each section appears only if such
			// subroutines exist.
			if(!GlobalFunctions.IsFBDProgram() && ladderProgram.SubroutineCount > 0)
			{
				totalCommentSize += GenerateBinaryDataForSubroutine(ref commentData, false);
				totalCommentSize += GenerateBinaryDataForSubroutine(ref commentData, true);
			}

            // Circuit programs always carry the function block position section, type 15, even
            // when it holds only a zero count. Text objects follow under type 16 when comments and
            // setting 9 are on and any text objects exist.
            if (GlobalFunctions.IsFBDProgram() && programEditor != null)
            {
                #region generate function block information datas
                commentData.Add(FunctionBlockInfoSection);
                totalCommentSize++;

                List<byte> dataList = GenerateBineryDataForFunctionBlockInfo();
                commentData.AddRange(dataList);
                totalCommentSize += dataList.Count;


                if (convertWithComments && GetCommentDownloadSetting(9))
                {
                    // Built after the function block section, so the page table created there is
                    // already filled for locating each text object's page.
                    List<byte> textObjectDataList = GenerateBinaryDataForTextObjectInfo();
                    if (textObjectDataList.Count > 0)
                    {
                        commentData.Add(TextObjectInfoSection);
                        totalCommentSize++;

                        commentData.AddRange(textObjectDataList);
                        totalCommentSize += textObjectDataList.Count;
                    }
                }                
        #endregion
            }

			// Returns null, not an empty list, when no section was written at all.
			if(commentData.Count == 0)
			{
				return null;
			}

            List<byte> bytes = new List<byte>();
            // Ladder streams start with the encoding section: type 7 followed by the four
            // BitConverter bytes of the UTF-8 code page 65001, in the machine's byte order. That
            // makes five bytes, which are added to the total.
            if (!(GlobalFunctions.IsFBDProgram()))
            {
                bytes.Add(EncodingSection);

                bytes.AddRange(BitConverter.GetBytes(Encoding.UTF8.CodePage));
                commentData.InsertRange(0, bytes.ToArray());
                totalCommentSize += 05;

                //OpenNet Alignment, 2 byte boundary alignemnt
                if (programEditor.GetPlc().IsOpenNet() && totalCommentSize % 2 == 1)
                {
                    // An odd total on OpenNet gets one zero byte appended at the end of the list,
                    // so 45 becomes 46.
                    totalCommentSize++;
                    commentData.Add(((byte)(0x0)));
                }

                //FT1a byte alignment
                else if (programEditor.GetPlc().IsFT1A() || programEditor.GetPlc().IsFc6a())
                {
                    // FT1A and FC6A totals that are not multiples of four are passed, with the
                    // list, to AdjustJumpSize, which adjusts both.
                    if (totalCommentSize % 4 != 0)
                    {
                        GlobalFunctions.AdjustJumpSize(commentData, ref totalCommentSize);
                    }
                }
                // The prefixed encoding section is counted as part of the comment part, so an
                // overflow removes it too.
                compressedSize = compressedSize + bytes.Count;
            }

            // The remaining alignment and the overflow check run only when the invoking
            // application is not FBD. They apply the same padding rules to whichever program type
            // reaches them, but test IsFT1AController here instead of IsFT1A.
            if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.FBD)
            {
			    //OpenNet Alignment, 2 byte boundary alignemnt
			    if(programEditor.GetPlc().IsOpenNet() && totalCommentSize%2 == 1)
			    {
				    totalCommentSize++;
				    commentData.Add(((byte)(0x0)));
			    }
                //FT1a byte alignment
                else if (programEditor.GetPlc().IsFT1AController() || programEditor.GetPlc().IsFc6a())
			{
				if(totalCommentSize % 4 != 0)
				{
					    GlobalFunctions.AdjustJumpSize(commentData, ref totalCommentSize);
				}
			}

			// When the total exceeds the PLC's maximum, the first compressedSize elements are
			// dropped and one overflow marker is appended at the end. With 5 encoding bytes and
			// 200 comment bytes followed by 12 subroutine bytes and no padding, 205 elements go
			// and 13 remain. totalCommentSize is not recomputed afterwards.
			if(programEditor.GetPlc().GetMaximumSizeForCommentDownload() < totalCommentSize)
			{
#region "Comment Overflow"

				// Delete the comment since the download code ovewrites the program
				commentData.RemoveRange(0, compressedSize);
				// add comment overflow code
				commentData.Add((int)CommentOverflow);
				isCommentOverflow = true;
#endregion
			}

            }
			// Each Insert at 0 pushes earlier ones to the right, so inserting in reverse leaves
			// ladder streams starting with I, D, E, D and circuit streams with I, D, E, E.
			if(!GlobalFunctions.IsFBDProgram())
            {
			// Add comment code
			commentData.Insert(0, 'D');
			commentData.Insert(0, 'E');
			commentData.Insert(0, 'D');
			commentData.Insert(0, 'I');
			totalCommentSize += 4;

		}
            else
            {
                commentData.Insert(0, 'E');
                commentData.Insert(0, 'E');
                commentData.Insert(0, 'D');
                commentData.Insert(0, 'I');
                totalCommentSize += 4;
            }
			
            // For non-FBD applications the PLC adds its jump codes to the finished list, after the
            // marker has been inserted.
            if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.FBD)
            {
			programEditor.GetPlc().GetJumpCodesForCommentDownload(commentData);
            }
			return commentData;
		}


        private void RetriveScriptFilesFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            global::CommonInterfaces.IProgramEditor programEditor;
            if (GlobalFunctions.IsFBDProgram())
            {
                programEditor = circuitProgram;
            }
            else
            {
                programEditor = ladderProgram;
            }
            // total number of script files
            int scriptCount = 0;
            // Script count, 16 bits, low byte first.
            scriptCount = (int)(0x00FF & commentData[index++]);
            scriptCount = scriptCount | (int)(0xFF00 & (commentData[index++] << 8));
            // create script folder under project folder

            string scriptFolder = GlobalFunctions.AppendDirectorySeparator(System.IO.Path.GetDirectoryName(programEditor.FileName)) + "Scripts";
            // Scripts are written to a Scripts folder beside the program file, which is created
            // when missing.
            if (!Directory.Exists(scriptFolder))
            {
                Directory.CreateDirectory(scriptFolder);
            }
            // Each entry holds one ID byte, a length byte and that many extension bytes in the
            // current file encoding. Then come a four-byte content size read with BitConverter,
            // and that many bytes of gzip data.
            for (int i = 0; i < scriptCount; i++)
            {
                // script file ID
                int scriptID = (int)(commentData[index++]);
                // script file extension
                int scrptFileExtLength = (int)(commentData[index]);
                index++;
                byte[] fileExtBuffer = new byte[scrptFileExtLength];
                commentData.CopyTo(index, fileExtBuffer, 0, scrptFileExtLength);
                string fileExt = GlobalObjects.FileEncoding.GetString(fileExtBuffer);
                index = index + scrptFileExtLength;
                
                // script file content
                byte[] fileSizeBuffer = new byte[4];
                commentData.CopyTo(index, fileSizeBuffer, 0, 4);
                int fileSize = BitConverter.ToInt32(fileSizeBuffer, 0);
                index = index + fileSizeBuffer.Length;
                byte[] fileContentBuffer = new byte[fileSize];
                commentData.CopyTo(index, fileContentBuffer, 0, fileSize);
                index = index + fileContentBuffer.Length;

                // File names are the ID, a space and the extension: ID 3 with extension abc gives
                // 3 abc.zip and 3 abc.sip.
                string zipFilePath = GlobalFunctions.AppendDirectorySeparator(scriptFolder) + scriptID.ToString() + " " + fileExt + ".zip";
                string scriptFilePath = GlobalFunctions.AppendDirectorySeparator(scriptFolder) + scriptID.ToString() + " " + fileExt + ".sip";
                // Entries whose names would resolve outside the Scripts folder are skipped. The
                // index has already moved past them, so later entries and sections are still
                // parsed.
                if (!IsFileDirectlyInFolder(scriptFolder, zipFilePath) || !IsFileDirectlyInFolder(scriptFolder, scriptFilePath))
                {
                    continue;
                }

                // write compressed file first
                FileInfo fileToDecompress = new FileInfo(zipFilePath);
                // The compressed bytes go to an intermediate zip file, which is expanded into the
                // sip file and then deleted.
                FileStream fs = fileToDecompress.OpenWrite();
                fs.Write(fileContentBuffer, 0, fileContentBuffer.Length);
                fs.Close();

                // decompress
                FileStream decompressedFileStream;
                using (decompressedFileStream = File.Create(scriptFilePath))
                {
                    Decompress(fileToDecompress, ref decompressedFileStream);
                }
                decompressedFileStream.Close();

                // remove intermediately created zip file
                fileToDecompress.Delete();
            }
        }

        /// <summary>
        /// Checks whether the given file path resolves to a file located directly in the given folder
        /// </summary>
        /// <param name="folder">folder the file has to be placed in</param>
        /// <param name="filePath">file path to be checked</param>
        /// <returns>true if the file lies directly in the folder</returns>
        private static bool IsFileDirectlyInFolder(string folder, string filePath)
        {
            // Both paths are made absolute, and the file's parent directory is compared to the
            // folder ignoring case. With folder C:\p\Scripts, the extension a\b gives
            // C:\p\Scripts\3 a\b.zip, whose parent C:\p\Scripts\3 a differs, so the check returns
            // false.
            string fullFolder = System.IO.Path.GetFullPath(folder).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            string fileDirectory = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(filePath));
            return string.Equals(fileDirectory, fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Decompress a file
        /// </summary>
        /// <param name="fileInfo">file to be decompressed</param>
        /// <param name="outFile">file to which the decompressed file to be saved</param>
        private static void Decompress(FileInfo fileInfo, ref FileStream outFile)
        {
            // Get the stream of the source file.
            using (FileStream inFile = fileInfo.OpenRead())
            {
                // Create the decompressed file.
                using (System.IO.Compression.GZipStream Decompress = new System.IO.Compression.GZipStream(inFile, CompressionMode.Decompress))
                {
                    // Reads the gzip stream in chunks of up to 65535 bytes until Read returns 0,
                    // writing each chunk to outFile. outFile is passed by ref but never replaced,
                    // and the caller disposes it.
                    byte[] bytes = new byte[MAX_SIZE_RUNG_COMMENT];
                    int nCount;
                    while ((nCount = Decompress.Read(bytes, 0, bytes.Length)) != 0)
                    {
                        outFile.Write(bytes, 0, nCount);
                    }
                }
            }
        }


        /// <summary>
        /// Appends either the protected or the unprotected subroutine section and returns the bytes
        /// it added, or 0 when no subroutine matches. Entries are collected first because the count
        /// byte precedes them. The layout is type 13 or 8 and a count byte, then per subroutine its
        /// ID byte, a name length byte, up to 255 name bytes and, when protected, an encrypted
        /// password length byte and bytes.
        /// </summary>
        private int GenerateBinaryDataForSubroutine(ref ArrayList commentData, bool protectedSubroutines)
		{
			int size = 0;
			if(ladderProgram.SubroutineCount > 0)
			{
				int subroutineCount = 0;
				ArrayList subroutineCommentData = new ArrayList();

				foreach(ISubroutine subroutine in ladderProgram.Subroutines)
				{
					if(protectedSubroutines == subroutine.IsProtected)
					{   
						subroutineCount++;
						string subroutineName = string.Empty;
						// A subroutine still carrying the localized default name is written with
						// an empty name. The reader substitutes the same default for an empty
						// name, so the name round-trips.
						if(subroutine.Name != Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SUBROUTINE","Subroutine"))
						{
							subroutineName = subroutine.Name;
						}
						// Only the low byte of the ID is kept.
						subroutineCommentData.Add((byte)(subroutine.ID));
						int nameSize = Encoding.UTF8.GetByteCount(subroutineName);
						nameSize = Math.Min(nameSize, 255);
						subroutineCommentData.Add((byte)(nameSize));

						byte[] dataBuffer = Encoding.UTF8.GetBytes(subroutineName);
						for(int i = 0; i < nameSize; i++)
						{
							subroutineCommentData.Add(dataBuffer[i]);
						}
						size += 2 + nameSize; // 1 byte - subroutine number, 1 byte - subroutineName size.

						if(subroutine.IsProtected)
						{			
                            byte[] encryptedData = GlobalFunctions.EncryptString(subroutine.Password);
							// The password length is one byte, taken from the encrypted data.
							subroutineCommentData.Add((byte)(encryptedData.Length));
							for(int i = 0; i < encryptedData.Length; i++)
							{
								subroutineCommentData.Add(encryptedData[i]);
							}
							size += 1 + encryptedData.Length; // 1 byte - password size (including NULL)
						}			
					}
				}

				if(subroutineCount != 0)
				{
					if(protectedSubroutines)
					{
						commentData.Add(ProtectedSubroutineSection);
					}
					else
					{
						commentData.Add(SubroutineSection);
					}
					// A count of 256 becomes 0 through the byte cast, and the reader turns 0 back
					// into 256. The two bytes for type and count are then added to the size.
					commentData.Add((byte)(subroutineCount));
					commentData.AddRange(subroutineCommentData);                    
					size += 2;
				}
			}
			return size;
		}

        /// <summary>
        /// It reads subroutine section data
        /// </summary>
        /// <param name="commentData">comment binary data list</param>
        /// <param name="index">index position</param>
        /// <param name="protectedSubroutines">indicates whether the section holds protected subroutines</param>
        private void RetrieveDataFromCommendDownloadData(List<byte> commentData, ref int index, bool protectedSubroutines)
		{
			// Number of subroutines
			int noOfSRs = commentData[index++];
			if(noOfSRs == 0)
			{
				noOfSRs = 256; // 0 indicates 256 subroutines
			}
			// Each entry mirrors GenerateBinaryDataForSubroutine: number, name length and name in
			// the current file encoding. Protected sections add a password length and encrypted
			// bytes, which are decrypted back.
			for(int i = 0; i < noOfSRs; i++)
			{
				// Subroutine number
				int subroutineNumber = commentData[index++];
				// Size of subroutine name
				int subroutineSizeName = commentData[index++];
				// Subroutine name
				byte[] nameBuffer = new byte[subroutineSizeName];
				commentData.CopyTo(index, nameBuffer, 0, subroutineSizeName);
				string subroutineName = GlobalObjects.FileEncoding.GetString(nameBuffer);
				if(subroutineName.Equals(string.Empty))
				{
					subroutineName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SUBROUTINE", "Subroutine");
				}
				
				index = index + subroutineSizeName;
				// Subroutine properties
				ISubroutine subroutine = ladderProgram.CreateNewSubroutine(subroutineNumber, subroutineName);
				if(protectedSubroutines)
				{
					// Size of the password
					int passwordSize = commentData[index++];
					// encrypted password
					byte[] passwordBuffer = new byte[passwordSize];
					commentData.CopyTo(index, passwordBuffer, 0, passwordSize);
                    string password = GlobalFunctions.DecryptString(passwordBuffer);
					
					subroutine.IsProtected = true;
					subroutine.Password = password;
					
					index = index + passwordSize;

				}
			}
		}


        public void RetrieveDataFromCommendDownloadData(List<byte> commentData, ISymbolTable symbolTable)
		{
			// The symbol table passed here is stored and also used by later generation calls.
			this.symbolTable = symbolTable;
            // Ladder data is read in the application's current encoding until an encoding section
            // says otherwise; circuit data is read as UTF-8.
            GlobalObjects.FileEncoding = GlobalFunctions.GetCurrentEncoding();
            if(GlobalFunctions.IsFBDProgram())
            {
                GlobalObjects.FileEncoding = Encoding.UTF8;
            }
            int offset = 0;
			// Stays true until an encoding section is seen. Data without one is treated as the
			// older layout, which changes how a type 5 rung comment section is read.
			bool isBorlandCommentData = true;
			// Go throught each section data
            global::CommonInterfaces.IProgramEditor programEditor;
            if (GlobalFunctions.IsFBDProgram())
            {
                programEditor = circuitProgram;
            }
            else
            {
                programEditor = ladderProgram;
            }

			// Each pass consumes one type byte and lets its case consume the payload. A byte that
			// matches no case is consumed alone, and the next byte is read as a type. The overflow
			// and BookMarkSection bytes carry no payload.
			while(offset < commentData.Count)
			{
                byte sectionType = commentData[offset++];
				switch(sectionType)
				{
                    case EncodingSection:
                        isBorlandCommentData = false;
                        // read the encoding and cache it
                       GetCommentDataEncoding(commentData, ref offset);
                        break;
					case TagNameCommentSectionV5:
					case TagNameCommentSectionV6:
						// read tag name and comment
						bool isBorlandSectionV5 = (sectionType==TagNameCommentSectionV5)?true:false;
						SetSymbolsOfDownloadedData(commentData, ref offset, isBorlandSectionV5);
						isUploaded[0] = true;
						break;
					case FileNameSection:
					{
						// read file name section
						int fileNameSize = commentData[offset++];
						byte[] fileNameBuffer = new byte[fileNameSize];
						commentData.CopyTo(offset, fileNameBuffer, 0, fileNameSize);
						offset = offset + fileNameSize;
						string fileName = GlobalObjects.FileEncoding.GetString(fileNameBuffer);
						// Only the literal text Upload in the current file name is replaced by the
						// stored name; a name without it stays unchanged.
						programEditor.FileName = programEditor.FileName.Replace("Upload",fileName);
					
						// The flag uses index 4, the same index as the file name setting.
						isUploaded[CommentDownloadData.BookMarkSection] = true;
						break;
					}
					
					case CustomMonitorSection:
						programEditor.CustomMonitorList.SetSymbolsOfDownloadedData(commentData, ref offset, this.symbolTable);
						isUploaded[CommentDownloadData.CustomMonitorSection] = true;
						break;
					
					// A BookMarkSection byte only sets flag 5 and reads nothing further.
					case BookMarkSection:
						isUploaded[5] = true;
						break;
                    case RungCommentsWithFormatting:
                        ReadRungComments(commentData, ref offset, true);
                        // ReadRungComments sets flag 2 itself; flag 6 additionally records that
                        // formatted comments arrived.
                        isUploaded[6] = true;
                        break;
                    case RungCommentsWithoutFormatting:
                        // Plain-text rung comments leave flag 6 unset.
                        ReadRungComments(commentData, ref offset, false);
                        break;
					case RungCommentSection:
                        bool rungCommentFormats = false;
                        // In data that had an encoding section, a type 5 section may start with an
                        // extra byte of value 6. That byte marks formatted comments and is
                        // consumed. Older data never gets this check.
                        if (!isBorlandCommentData && commentData[offset] == 6)
                        {
                            rungCommentFormats = true;
                            isUploaded[6] = true;
                            offset++;
                        }
                        ReadRungComments(commentData, ref offset, rungCommentFormats);
                        break;
					
					case SubroutineSection:
						RetrieveDataFromCommendDownloadData(commentData, ref offset, false);
						break;

					case ProtectedSubroutineSection:
						RetrieveDataFromCommendDownloadData(commentData, ref offset, true);
						break;

					// MicroSmart commentSections
					case RemoteHostListSection:
					{
						int noOfRemoteHosts = 0;
						noOfRemoteHosts = (int)(0x00FF & commentData[offset++]);
						noOfRemoteHosts = noOfRemoteHosts | (int)(0xFF00 & (commentData[offset++] << 8));
						
						for(int index = 0; index < noOfRemoteHosts; index++ )
						{
							int commentSize = commentData[offset++];
							byte[] remoteHostCommentBuffer = new byte[commentSize];
							commentData.CopyTo(offset, remoteHostCommentBuffer, 0, commentSize);
							string remoteHostComment = GlobalObjects.FileEncoding.GetString(remoteHostCommentBuffer);
							
							// Comments are assigned by position to hosts that already exist in the
							// list; no host is created here.
							programEditor.RemoteHostList.GetRemoteHost(index).Comment = remoteHostComment;
							offset += commentSize;											
						}
										
						isUploaded[7] = true;
						break;
					}
					case E_MailAddressBookCommentSection:
					{
						int noOfEmailRecipients = 0;
						noOfEmailRecipients = (int)(0x00FF & commentData[offset++]);
						noOfEmailRecipients = noOfEmailRecipients | (int)(0xFF00 & (commentData[offset++] << 8));
						
						for(int index = 0; index < noOfEmailRecipients; index++ )
						{
							int commentSize = commentData[offset++];
							byte[] emailCommentBuffer = new byte[commentSize];
							commentData.CopyTo(offset, emailCommentBuffer, 0, commentSize);
							string emailComment = GlobalObjects.FileEncoding.GetString(emailCommentBuffer);
							
							// Recipients missing at a position are skipped, but their bytes are
							// still consumed so the offset stays aligned.
							CommonInterfaces.IEmailRecipient recipient = ladderProgram.EmailAddressBook.GetEmailRecipient(index);
							if(recipient != null)
							{
								recipient.Comment = emailComment;
							}
							offset += commentSize;											
						}
										
                        isUploaded[8] = true;
						break;
					}

					case CommentOverflow:
						// The overflow marker only sets the flag; sections before or after it are
						// still read.
						isCommentOverflow = true;
						break;
                    case ScriptFilesSection:
                        //read all the script files that were uploaded and save it back in script directory
                        RetriveScriptFilesFromCommentDownloadData(commentData, ref offset);
                        break;
                    case FunctionBlockInfoSection:
                         RetriveFunctionBlockInfoFromCommentDownloadData(commentData, ref offset);
                        break;
                    case TextObjectInfoSection:
                        RetrieveTextObjectInfoFromCommentDownloadData(commentData, ref offset);
                        isUploaded[9] = true;
                        break;
				}
			}
		}


        /// <summary>
        /// It reads rung comments.
        /// </summary>
        /// <param name="commentData">comment binary data list</param>
        /// <param name="index">index position</param>
        private void ReadRungComments(List<byte> commentData, ref int index, bool withFormatting)
        {
            HtmlRichTextBox htmlRichTextBox = new HtmlRichTextBox();
            try
            {
                // Each section holds a 16-bit count, then per comment a 16-bit rung address, a
                // 16-bit length and the text. Every number is low byte first, matching what
                // GenerateBinaryDataForCommentDownload writes.
                int rungCommentCount = 0;
                rungCommentCount = (int)(0x00FF & commentData[index++]);
                rungCommentCount |= (int)(0xFF00 & (commentData[index++] << 8));


                byte[] commentBuffer = null;

                for (int ind = 0; ind < rungCommentCount; ind++)
                {
                    // read rung address
                    uint rungAddress = 0;
                    rungAddress = (uint)(0x00FF & commentData[index++]);
                    rungAddress |= (uint)(0xFF00 & (commentData[index++] << 8));

                    // read comment length
                    int rungCommentLength = 0;
                    rungCommentLength |= (0x00FF & commentData[index++]);
                    rungCommentLength |= (int)(0xFF00 & (commentData[index++] << 8));
                    commentBuffer = new byte[rungCommentLength];
                    commentData.CopyTo(index, commentBuffer, 0, rungCommentLength);
                    index = index + rungCommentLength;
                    // Decoded with whatever encoding the encoding section set, or the default
                    // chosen at the start of parsing.
                    string rungComment = GlobalObjects.FileEncoding.GetString(commentBuffer);
                    // if rung comment does not contain formatting flag then set text only
                    if (!withFormatting)
                    {
                        // Plain text is converted to the box's HTML form, so the stored rung
                        // comment is always HTML. Formatted text is loaded into the box, but the
                        // string kept is the original.
                        htmlRichTextBox.Text = rungComment;
                        rungComment = htmlRichTextBox.GetHTML(true, false);
                    }
                    else
                    {
                        htmlRichTextBox.Text = string.Empty;
                        htmlRichTextBox.AddHTML(rungComment);
                    }

                    // A comment already on that rung is kept. Old and new text are joined with a
                    // line break and stored as the HTML of the combined content, so reading the
                    // same data twice appends the text again.
                    if (!rungComment.Equals(string.Empty))
                    {
                        string preComment = ladderProgram.GetRungComment(rungAddress);
                        if (!preComment.Equals(string.Empty))
                        {
                            htmlRichTextBox.Text = string.Empty;
                            string commentStr = preComment + "\r\n" + rungComment;
                            htmlRichTextBox.AddHTML(commentStr);
                            rungComment = htmlRichTextBox.GetHTML(true, false);
                        }
                            ladderProgram.AddRungComment(rungAddress, rungComment);
                    }
                }
                if (commentBuffer != null)
                    commentBuffer = null;
                // Set after the loop, even when the section held no comments.
                isUploaded[2] = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                htmlRichTextBox = null;
            }
        }

        /// <summary>
        /// To read comment encoding
        /// </summary>
        /// <param name="commentData">comment data</param>
        /// <param name="index">index at which encoding byte stored</param>
        private void GetCommentDataEncoding(List<byte> commentData, ref int index)
        {
            try
            {
                // The four bytes are the code page number in BitConverter order. An unknown
                // number, or a list too short to copy from, falls back to UTF-8, and the index
                // moves past the four bytes either way.
                byte[] encodingBuffer = new byte[4];
                commentData.CopyTo(index, encodingBuffer, 0, 4);
                GlobalObjects.FileEncoding = Encoding.GetEncoding(BitConverter.ToInt32(encodingBuffer, 0));
            }
            catch {
                GlobalObjects.FileEncoding = Encoding.UTF8;
            }
            finally
            {
                index = index + 4;
            }
        }

        /// <summary>
        /// It sets tag name and comment to its corresponding symbol
        /// </summary>
        /// <param name="commentData">comment binary list data</param>
        /// <param name="index">index position</param>
        /// <param name="isBorlandCommentData">indicates wether its Borland Comment Data</param>
        private void SetSymbolsOfDownloadedData(List<byte> commentData, ref int index, bool isBorlandCommentData)
        {
            #region Number of User comment Tables

            // One-byte table count, so at most 255 tables.
            byte noOfTables = commentData[index++];

            #endregion

            for (int tableId = 0; tableId < noOfTables; tableId++)
            {
                byte tableType = commentData[index++];
                string Memcode = string.Empty;
                // The table type selects the address prefix put in front of each stored number;
                // unknown types are read as inputs.
                switch (tableType)
                {
                    case (byte)DownLoadTableType.Input_Table: Memcode = "I";
                        break;
                    case (byte)DownLoadTableType.Output_Table: Memcode = "Q";
                        break;
                    case (byte)DownLoadTableType.Memory_Table: Memcode = "M";
                        break;
                    case (byte)DownLoadTableType.Control_Table: Memcode = "R";
                        break;
                    case (byte)DownLoadTableType.Timer_Table: Memcode = "T";
                        break;
                    case (byte)DownLoadTableType.Counter_Table: Memcode = "C";
                        break;
                    case (byte)DownLoadTableType.Data_Table: Memcode = "D";
                        break;
                    case (byte)DownLoadTableType.Link_Table: Memcode = "L";
                        break;
                    case (byte)DownLoadTableType.TimerContact_Table: Memcode = "TC";
                        break;
                    case (byte)DownLoadTableType.TimerPoint_Table: Memcode = "TP";
                        break;
                    case (byte)DownLoadTableType.CounterContact_Table: Memcode = "CC";
                        break;
                    case (byte)DownLoadTableType.CounterPoint_Table: Memcode = "CP";
                        break;
                    case (byte)DownLoadTableType.SpecialLink_Table: Memcode = "B";
                        break;
                    case (byte)DownLoadTableType.AlphaDataTable: Memcode = "AI";
                        break;
                    default: Memcode = "I";
                        break;
                }

                // The entry count is four bytes, least significant first: bytes 3, 1, 0, 0 give 3
                // + 256 = 259 entries.
                string noOfCommentsOfTableAdd1 = (commentData[index++]).ToString();
                string noOfCommentsOfTableAdd2 = (commentData[index++]).ToString();
                string noOfCommentsOfTableAdd3 = (commentData[index++]).ToString();
                string noOfCommentsOfTableAdd4 = (commentData[index++]).ToString();

                uint noOfCommentOfTable = (uint)(0xFF000000 & ((System.Convert.ToInt32(noOfCommentsOfTableAdd4)) << 24))
                                        | (uint)(0x00FF0000 & ((System.Convert.ToInt32(noOfCommentsOfTableAdd3)) << 16))
                                        | (uint)(0x0000FF00 & ((System.Convert.ToInt32(noOfCommentsOfTableAdd2)) << 8))
                                        | (uint)(0x000000FF & ((System.Convert.ToInt32(noOfCommentsOfTableAdd1))));

                for (uint noOfCommentsForTable = 0; noOfCommentsForTable < noOfCommentOfTable; noOfCommentsForTable++)
                {
                    string add1 = (commentData[index++]).ToString();
                    string add2 = (commentData[index++]).ToString();
                    // The 16-bit address is stored low byte first: bytes 10, 0 give 10, so a data
                    // table entry becomes D10 before conversion to the project's address format.
                    uint currMemAdd = (uint)((0x0000FF00 & (Convert.ToInt32(add2) << 8)) | ((UInt32)(0x000000FF & Convert.ToInt32(add1))));

                    string addressCode = Memcode + currMemAdd.ToString();
                    #region Cvt. To Eng Memory Address Code
                    addressCode = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(addressCode);
                    addressCode = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(addressCode);
                    #endregion

                    // The info byte says what follows. Its bit flag adds a bit number taken from
                    // the upper four bits, and the tag and comment flags each announce a length
                    // byte and text.
                    byte bChNoFromFile = commentData[index++];
                    byte[] commentBuffer = null;
                    byte tagNameLength;
                    if ((int)BudInfoType.bit_info == (bChNoFromFile & (int)BudInfoType.bit_info))
                    {
                        byte bitPosition = (byte)((bChNoFromFile >> 4) & 0x0F);

                        // The bit number is written with two digits, so 3 gives .03.
                        addressCode = addressCode + "." + bitPosition.ToString("00");
                    }

                    if ((1 == (bChNoFromFile & (int)BudInfoType.tag_present)))
                    {
                        //get the understandable tag
                        tagNameLength = (byte)(commentData[index++]);

                        commentBuffer = new byte[tagNameLength];
                        commentData.CopyTo(index, commentBuffer, 0, tagNameLength);
                        index = index + tagNameLength;
                        string tagName = GlobalObjects.FileEncoding.GetString(commentBuffer);
                        // Tag names for addresses that are not valid on the current controller are
                        // read but not applied.
                        if (GlobalFunctions.IsValidAllocationNumber(addressCode))
                        {
                            if (isBorlandCommentData)
                            {
                                EnumOperandTypes memberType = GlobalFunctions.GetOperandType(addressCode);
                                switch (memberType)
                                {
                                    // In the older layout, a timer name also names the matching
                                    // timer contact and timer point, with _C and _P appended and
                                    // the allocation number padded to three digits. For example,
                                    // Delay on timer 5 also gives Delay_C and Delay_P at the
                                    // contact and point addresses for 005, creating those symbols
                                    // when missing.
                                    case EnumOperandTypes.Timer_Table:
                                        {
                                            string contactAddressCode = string.Empty;
                                            int contactAllocationValue = GlobalFunctions.GetAllocationNumberValue(addressCode);
                                            string allocationNo = contactAllocationValue.ToString("000");
                                            symbolTable.ChangeTagName(tagName, addressCode);
                                            contactAddressCode = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TimerContact_Table) + allocationNo;

                                            string contactTagName = tagName + "_C";
                                            ISymbol contactTag = symbolTable.GetSymbol(contactAddressCode);
                                            if (contactTag != null)
                                            {
                                                contactTag.SetTagName(contactTagName);
                                            }
                                            else
                                            {
                                                contactTag = new Symbol(contactTagName, string.Empty, contactAddressCode, false);
                                                symbolTable.Add(contactTag);
                                            }
                                            contactAddressCode = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TimerPoint_Table) + allocationNo;
                                            contactTagName = tagName + "_P";
                                            contactTag = symbolTable.GetSymbol(contactAddressCode);
                                            if (contactTag != null)
                                            {
                                                contactTag.SetTagName(contactTagName);
                                            }
                                            else
                                            {
                                                contactTag = new Symbol(contactTagName, string.Empty, contactAddressCode, false);
                                                symbolTable.Add(contactTag);
                                            }
                                            break;
                                        }
                                    // The same naming rule applies to counters and their contact
                                    // and point addresses.
                                    case EnumOperandTypes.Counter_Table:
                                        {
                                            string contactAddressCode = string.Empty;
                                            int contactAllocationValue = GlobalFunctions.GetAllocationNumberValue(addressCode);
                                            string allocationNo = contactAllocationValue.ToString("000");
                                            symbolTable.ChangeTagName(tagName, addressCode);
                                            contactAddressCode = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CounterContact_Table) + allocationNo;

                                            string contactTagName = tagName + "_C";
                                            ISymbol contactTag = symbolTable.GetSymbol(contactAddressCode);

                                            if (contactTag != null)
                                            {
                                                contactTag.SetTagName(contactTagName);
                                            }
                                            else
                                            {
                                                contactTag = new Symbol(contactTagName, string.Empty, contactAddressCode, false);
                                                symbolTable.Add(contactTag);
                                            }
                                            contactAddressCode = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CounterPoint_Table) + allocationNo;
                                            contactTagName = tagName + "_P";
                                            contactTag = symbolTable.GetSymbol(contactAddressCode);
                                            if (contactTag != null)
                                            {
                                                contactTag.SetTagName(contactTagName);
                                            }
                                            else
                                            {
                                                contactTag = new Symbol(contactTagName, string.Empty, contactAddressCode, false);
                                                symbolTable.Add(contactTag);
                                            }
                                            break;
                                        }
                                    default:
                                        symbolTable.ChangeTagName(tagName, addressCode);
                                        break;
                                }
                            }
                            else
                            {
                                // In the newer layout the symbol at that address is renamed, or a
                                // new symbol without a comment is added.
                                ISymbol symbol = symbolTable.GetSymbol(addressCode);
                                if (symbol != null)
                                {
                                    symbol.SetTagName(tagName);
                                }
                                else
                                {
                                    string strAddress = GlobalFunctions.IsValidAllocationNumber(addressCode) ? addressCode : string.Empty;
                                    symbol = new Symbol(tagName, string.Empty, strAddress, false);
                                    symbolTable.Add(symbol);
                                }
                            }
                        }
                        else
                        {
                            // tag name of an address not valid for this controller is ignored
                        }
                        commentBuffer = null;
                    }
                    // The comment part is read whether or not a tag part came before it, and
                    // regardless of address validity.
                    if (2 == (bChNoFromFile & (int)BudInfoType.comment_present))
                    {
                        //get the comment.
                        byte commentLength = (byte)(commentData[index++]);
                        commentBuffer = new byte[commentLength];
                        commentData.CopyTo(index, commentBuffer, 0, commentLength);
                        index = index + commentLength;

                        string commentStr = GlobalObjects.FileEncoding.GetString(commentBuffer);

                        // In the older layout a timer or counter comment is copied to the main,
                        // contact and point symbols, each found by its current tag name. Other
                        // addresses are updated or created as in the newer layout.
                        if (isBorlandCommentData)
                        {
                            EnumOperandTypes memberType = GlobalFunctions.GetOperandType(addressCode);
                            switch (memberType)
                            {
                                case EnumOperandTypes.Timer_Table:
                                    {
                                        string contactAddressCode = string.Empty;
                                        int contactAllocationValue = GlobalFunctions.GetAllocationNumberValue(addressCode);
                                        string allocationNo = contactAllocationValue.ToString("000");
                                        symbolTable.SetComment(symbolTable.GetTagName(addressCode), commentStr);
                                        contactAddressCode = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TimerContact_Table) + allocationNo;
                                        symbolTable.SetComment(symbolTable.GetTagName(contactAddressCode), commentStr);
                                        contactAddressCode = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TimerPoint_Table) + allocationNo;
                                        symbolTable.SetComment(symbolTable.GetTagName(contactAddressCode), commentStr);
                                        break;
                                    }
                                case EnumOperandTypes.Counter_Table:
                                    {
                                        string contactAddressCode = string.Empty;
                                        int contactAllocationValue = GlobalFunctions.GetAllocationNumberValue(addressCode);
                                        string allocationNo = contactAllocationValue.ToString("000");
                                        symbolTable.SetComment(symbolTable.GetTagName(addressCode), commentStr);
                                        contactAddressCode = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CounterContact_Table) + allocationNo;
                                        symbolTable.SetComment(symbolTable.GetTagName(contactAddressCode), commentStr);
                                        contactAddressCode = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CounterPoint_Table) + allocationNo;
                                        symbolTable.SetComment(symbolTable.GetTagName(contactAddressCode), commentStr);
                                        break;
                                    }
                                default:
                                    {
                                        ISymbol symbol = symbolTable.GetSymbol(addressCode);
                                        if (symbol != null)
                                        {
                                            symbol.SetComment(commentStr);
                                        }
                                        else
                                        {
                                            string strAddress = GlobalFunctions.IsValidAllocationNumber(addressCode) ? addressCode : string.Empty;
                                            // A new symbol takes the address text in the name
                                            // position. Its address field is left empty when the
                                            // address is not valid on this controller.
                                            symbol = new Symbol(addressCode, commentStr, strAddress, false);
                                            symbolTable.Add(symbol);
                                        }
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            ISymbol symbol = symbolTable.GetSymbol(addressCode);
                            if (symbol != null)
                            {
                                symbol.SetComment(commentStr);
                            }
                            else
                            {
                                string strAddress = GlobalFunctions.IsValidAllocationNumber(addressCode) ? addressCode : string.Empty;
                                symbol = new Symbol(addressCode, commentStr, strAddress, false);
                                symbolTable.Add(symbol);
                            }
                        }
                    }
                                        
					commentBuffer = null;

                }

			}
		}

        private List<byte> GenerateBinaryDataForTextObjectInfo()
        {
            List<byte> dataList = new List<byte>();
            // Nothing is written for a program without text objects, so the caller leaves the
            // section out.
            if (circuitProgram.TextObjectElements.Count > 0)
            {
                // Counts, lengths, coordinates and sizes keep only the low two bytes of
                // BitConverter's output, in machine byte order, so values above 65535 wrap.
                byte[] noOfScreenByte = BitConverter.GetBytes(circuitProgram.TextObjectElements.Count);
                for (int i = 0; i < 2; i++)
                {
                    dataList.Add(noOfScreenByte[i]);
                }

                foreach (ITextObject textObject in circuitProgram.TextObjectElements)
                {
                    #region Text section
                    // Each text is written as a two-byte UTF-8 length followed by its bytes. The
                    // text Hi therefore makes a 13-byte record: 2 + 2 text, 1 page, 4 position, 4
                    // size.
                    byte[] textByteSectionSize = BitConverter.GetBytes(Encoding.UTF8.GetByteCount(textObject.Text));
                    for (int i = 0; i < 2; i++)
                    {
                        dataList.Add(textByteSectionSize[i]);
                    }
                    byte[] textBytes = Encoding.UTF8.GetBytes(textObject.Text);
                    for (int i = 0; i < textBytes.Length; i++)
                    {
                        dataList.Add(textBytes[i]);
                    }
                    #endregion

                    int screenId = 0;
                    // Positions are stored relative to the page that contains them, with the page
                    // number as one byte; Convert.ToByte throws OverflowException for page numbers
                    // above 255.
                    Point fbRelativeStartPt = GetRelativeStartPointOfFB(textObject.Location, ref screenId);
                    #region Function block Information

                    dataList.Add(Convert.ToByte(screenId));

                    byte[] fbStartPointByteX = BitConverter.GetBytes(fbRelativeStartPt.X);
                    for (int i = 0; i < 2; i++)
                    {
                        dataList.Add(fbStartPointByteX[i]);
                    }

                    byte[] fbStartPointByteY = BitConverter.GetBytes(fbRelativeStartPt.Y);
                    for (int i = 0; i < 2; i++)
                    {
                        dataList.Add(fbStartPointByteY[i]);
                    }
                    #endregion

                    #region Size section
                    // Width and height follow as two bytes each, read back by
                    // RetrieveTextObjectInfoFromCommentDownloadData in the same order.
                    byte[] width = BitConverter.GetBytes(textObject.Width);
                    for (int i = 0; i < 2; i++)
                    {
                        dataList.Add(width[i]);
                    }
                    byte[] height = BitConverter.GetBytes(textObject.Height);
                    for (int i = 0; i < 2; i++)
                    {
                        dataList.Add(height[i]);
                    }
                    #endregion
                }
            }
            return dataList;
        }

        /// <summary>
        /// It generates function block information binary data
        /// </summary>
        /// <returns>binary data as list</returns>
        private List<byte> GenerateBineryDataForFunctionBlockInfo()
        {
            List<byte> dataList = new List<byte>();

            int fbCount = 0;

            // The page table is rebuilt from the current page settings so that positions can be
            // expressed per page.
            CreateScreenInformation();
            List<IFunctionBlock> fbs = new List<IFunctionBlock>();
            // Wires, tag mnemonic entities and comment rectangles are left out; every other entity
            // is cast to IFunctionBlock.
            foreach (IFBEntity entity in circuitProgram.FBPElements)
            {
                if (!(entity is IWire))
                {
                    if (!entity.FunctionBlockType.Equals(FBType.tagMenmonic) &&
                        !entity.FunctionBlockType.Equals(FBType.CommentRect))
                    {
                        fbs.Add((IFunctionBlock)entity);
                    }
                }
            }
            // Sorted by X, then Y, so the output order is deterministic; the reader finds blocks
            // by operand, not by position in the list.
            var orderedFbs = fbs.OrderBy(entity => entity.StartPosition.X).ThenBy(entity => entity.StartPosition.Y);

            #region Extract operand information
            foreach (IFunctionBlock fb in orderedFbs)
            {
                fbCount++;
                string operandCode = fb.OperandStructure.AllocationNumber;

                BinaryCodeGeneratorHelper binaryCodeConverter = new BinaryCodeGeneratorHelper();
                byte[] operandObmelioCode = new byte[6];

                int bitNo = 4;
                EnumDataTypes dataType = EnumDataTypes.Bit;
                // The operand code picks the bit number passed to the encoder. Codes containing TP
                // or CP get 5; TC, CC and other bit operands get 4; timer and counter table
                // operands get 6 with data type 255. Only the first two of the six encoded bytes
                // are stored.
                if (operandCode.Contains("TP") || operandCode.Contains("CP"))
                {
                    bitNo = 5;
                }
                else if (operandCode.Contains("TC") || operandCode.Contains("CC"))
                {
                    bitNo = 4;
                }
                else if (((EnumOperandTypes.Counter_Table == GlobalFunctions.GetOperandType(operandCode)) ||
                        (EnumOperandTypes.Timer_Table == GlobalFunctions.GetOperandType(operandCode))))
                {
                    bitNo = 6;
                    dataType = (EnumDataTypes)255;
                }
                
                binaryCodeConverter.GetOperandObmelioCode(ref operandObmelioCode, dataType, bitNo, GlobalFunctions.GetOperandType(operandCode), operandCode);
                for (int i=0;i<2;i++)
                {
                    dataList.Add(operandObmelioCode[i]);
                }

                #region Displayer screen no and position
                // Each block then adds its page byte and relative X and Y, two bytes each, making
                // seven bytes per block.
                int screenId = 0;
                Point fbRelativeStartPt = GetRelativeStartPointOfFB(fb.StartPosition, ref screenId);
                dataList.Add(Convert.ToByte(screenId));
                byte[] fbStartPointByteX = BitConverter.GetBytes(fbRelativeStartPt.X);
                for (int i = 0; i < 2; i++)
                {
                    dataList.Add(fbStartPointByteX[i]);
                }
                byte[] fbStartPointByteY = BitConverter.GetBytes(fbRelativeStartPt.Y);
                for (int i = 0; i < 2; i++)
                {
                    dataList.Add(fbStartPointByteY[i]);
                }
                #endregion                
            }
            #endregion

            // The count is inserted in front once it is known, as two bytes, so three blocks give
            // 2 + 3 × 7 = 23 bytes.
            byte[] noOfFbBuffer = BitConverter.GetBytes(fbCount);
            for (int i = 0; i < 2; i++)
            {
                dataList.Insert(i, noOfFbBuffer[i]);
            }
            return dataList;
        }

        private void CreateScreenInformation()
        {
            // Pages are numbered row by row. With 2 pages across, each 800 wide and 600 high, page
            // 0 sits at 0,0, page 1 at 800,0, page 2 at 0,600 and page 3 at 800,600. Clearing
            // first lets this be called before every write or read.
            availableScreensInfo.Clear();
            int noOfHorizontalScreens = FBDGlobalSettings.Settings.HorizontalPages;
            int noOfVerticalScreens = FBDGlobalSettings.Settings.VerticlePages;
            int printHeight = FBDGlobalSettings.Settings.PagePrintAreaHeight;
            int printWidth = FBDGlobalSettings.Settings.PagePrintAreaWidth;
            int xLocation = 0; int yLocation = 0; int screenId = 0;
            for (int v = 0; v < noOfVerticalScreens; v++)
            {
                xLocation = 0;
                for (int h = 0; h < noOfHorizontalScreens; h++)
                {
                    Rectangle r = new Rectangle(xLocation, yLocation, printWidth, printHeight);
                    availableScreensInfo.Add(screenId, r);
                    screenId++;
                    xLocation = xLocation + printWidth;
                }
                yLocation = yLocation + printHeight;
            }
        }

        private Point GetRelativeStartPointOfFB(Point functionBlockStartPt, ref int screenID)
        {
            Point relativeStartPtOfFb = functionBlockStartPt;

            // Takes the first page whose rectangle contains the point, with right and bottom edges
            // excluded. On the grid above, 850,650 gives page 3 and 50,50. With no match, the
            // point and screenID are returned unchanged.
            var screens = availableScreensInfo.Where(s => s.Value.Contains(functionBlockStartPt)).ToList();
            if (screens != null && screens.Count > 0)
            {
                screenID = screens[0].Key;
                relativeStartPtOfFb = new Point(functionBlockStartPt.X - screens[0].Value.X, functionBlockStartPt.Y - screens[0].Value.Y);
            }
            return relativeStartPtOfFb;
        }
        
        private Point GetAbsoluteStartPointOfFB(Point fbRelativeStartPt, int screenID)
        {
            Point absoluteStartPtOfFb = fbRelativeStartPt;
            // Reverses GetRelativeStartPointOfFB: page 3 and 50,50 give 850,650. An unknown page
            // number leaves the point unchanged.
            if (availableScreensInfo.ContainsKey(screenID))
            {
                Rectangle screenRectangle;
                availableScreensInfo.TryGetValue(screenID, out screenRectangle);
                absoluteStartPtOfFb = new Point(fbRelativeStartPt.X + screenRectangle.X, fbRelativeStartPt.Y + screenRectangle.Y);
            }            
            return absoluteStartPtOfFb;
        }

        /// <summary>
        /// It retrives function block information from comment download data
        /// </summary>
        /// <param name="commentData">comment data</param>
        /// <param name="index">index where function block information section present</param>
        private void RetriveFunctionBlockInfoFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            // Rebuilds the page grid from the current settings; positions return to their old
            // places only if these settings match those used when writing.
            CreateScreenInformation();
            #region Function block information
            int fbCount = 0;
            fbCount = (int)(0x00FF & commentData[index++]);
            fbCount = fbCount | (int)(0xFF00 & (commentData[index++] << 8));

            for (int i = 0; i < fbCount; i++)
            {
                string operandString = string.Empty;
                int bitPosition = 0;
                #region Info of operand
                // Requires the circuit program's PLC to be a PLCFT1A. The operand is decoded from
                // the two stored bytes, and the block with that operand is looked up.
                operandString = ((PLCFT1A)circuitProgram.GetPlc()).GetMnemonicOperand(commentData.ToArray(), index, ref bitPosition, 0);      // Macaddress of oPerand
                index = index + 2;
                IFunctionBlock functionBlock = circuitProgram.GetFunctionBlock(operandString);

                #endregion


                #region Screen number
                int screenId = commentData[index++];
                #endregion

                #region Function block startPt
                int fbStartptX = 0;
                fbStartptX = (int)(0x00FF & commentData[index++]);
                fbStartptX = fbStartptX | (int)(0xFF00 & (commentData[index++] << 8));

                int fbStartptY = 0;
                fbStartptY = (int)(0x00FF & commentData[index++]);
                fbStartptY = fbStartptY | (int)(0xFF00 & (commentData[index++] << 8));

                Point fbAbsoluteStartPt = GetAbsoluteStartPointOfFB(new Point(fbStartptX,fbStartptY), screenId);
                #endregion

                // Moving the block also realigns its connectors to the new position.
                functionBlock.StartPosition = fbAbsoluteStartPt;
                functionBlock.AllignConnectorPosition();
            }
            #endregion
        }
        private void RetrieveTextObjectInfoFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            #region Get number of text objects
            // screenNo holds the number of text objects to read, 16 bits, low byte first.
            int screenNo = 0;
            screenNo = (int)(0x00FF & commentData[index++]);
            screenNo = screenNo | (int)(0xFF00 & (commentData[index++] << 8));

            #endregion

            List<ITextObject> textObjects = new List<ITextObject>();
            for (int index2 = 0; index2 < screenNo; index2++)
            {
                #region Retrieve Text
                int textSize = 0;
                textSize = (int)(0x00FF & commentData[index++]);
                textSize = textSize | (int)(0xFF00 & (commentData[index++] << 8));

                byte[] textData = new byte[textSize];
                int arrayIndex = 0;
                for (arrayIndex = 0; arrayIndex < textData.Length; arrayIndex++)
                {
                    textData[arrayIndex] = commentData[index++];
                }
                // Text is always decoded as UTF-8, whatever the current file encoding.
                string text = Encoding.UTF8.GetString(textData);
                #endregion

                #region  Retrieve Start Point
                int screenId = commentData[index++];

                int startPtXIndex = 0;
                startPtXIndex = (int)(0x00FF & commentData[index++]);
                startPtXIndex = startPtXIndex | (int)(0xFF00 & (commentData[index++] << 8));

                int startPtYIndex = 0;
                startPtYIndex = (int)(0x00FF & commentData[index++]);
                startPtYIndex = startPtYIndex | (int)(0xFF00 & (commentData[index++] << 8));

                // Uses the page table built when the function block section was read earlier in
                // the same stream; this method does not rebuild it.
                Point startPoint = GetAbsoluteStartPointOfFB(new Point(startPtXIndex, startPtYIndex), screenId);
                #endregion

                #region Retrieve Size
                int width = 0;
                width = (int)(0x00FF & commentData[index++]);
                width |= (int)(0xFF00 & (commentData[index++] << 8));

                int height = 0;
                height = (int)(0x00FF & commentData[index++]);
                height |= (int)(0xFF00 & (commentData[index++] << 8));
                #endregion

                // The program creates each object from the decoded fields. Null results are
                // skipped, and all created objects are added together at the end.
                ITextObject textObject = circuitProgram.GetTextObject(textSize, text, screenId, startPoint, width, height);
                if (textObject != null)
                {
                    textObjects.Add(textObject);
                }
            }
            circuitProgram.TextObjectElements.AddRange(textObjects);
        }
    }
}
