/*
 * Converts a ladder program between its in-memory objects and two binary forms: a project file of
 * serialized rungs, and a code file that is downloaded to a PLC. WriteLadderProgram writes a rung
 * count and then each rung through RungSerializer into a DataBuffer and on to the stream.
 * ReadLadderProgram reverses that and gives each rung its word and byte start address in machine
 * code. WriteCodeFileData appends model-specific sections to a buffer that already holds a header,
 * patches section sizes into fixed header offsets, then appends each program's machine code,
 * comments, 0xFF fill and a checksum; ReadCodeFileData decodes machine code back into mnemonics,
 * splits subroutines out of the main list and imports symbols. The file version given to the
 * constructor reaches every RungSerializer, so it has to be set before reading or writing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using CommonInterfaces;
using WindLDR.CommonClasses;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Serialization
{
	/// <summary>
	/// Holds no state between calls except the file version and the buffer of the last
	/// WriteLadderProgram call.
	/// </summary>
	public class LadderProgramSerializer
    {
        /// <summary>
        /// Header offsets used only for FC6A_UN: the Modbus and key size fills three bytes starting
        /// here (0x1F to 0x21).
        /// </summary>
        const int CODE_ADR_MODBUS_KEY_SIZE = 0x1F;
        /// <summary>
        /// Remote host size for FC6A_UN fills two bytes, 0x22 and 0x23.
        /// </summary>
        const int CODE_ADR_REMOTE_HOST_SIZE = 0x22;
        /// <summary>
        /// Email size for FC6A_UN fills two bytes, 0x24 and 0x25.
        /// </summary>
        const int CODE_ADR_EMAIL_SIZE = 0x24;

		#region Member Fields
        /// <summary>
        /// Created fresh by each WriteLadderProgram call and closed on both its success and failure
        /// paths; no other method uses it.
        /// </summary>
        DataBuffer m_Buffer;

        /// <summary>
        /// Passed to RungSerializer on read and write; the parameterless constructor leaves it at
        /// 0, which makes ReadLadderProgram take the below-100 conversion path.
        /// </summary>
        int m_iFileVersion;
        #endregion

        #region Constructor
		/// <summary>
		/// Default constructor, FileVersion must be set before reading
		/// may also want to move to a read(Filestream fileStream) function
		/// for easier data access.
		/// </summary>
        public LadderProgramSerializer( int a_iFileVersion )
        {
            // Stored once here; nothing else in this class changes it afterwards.
            m_iFileVersion = a_iFileVersion;
        }
        /// <summary>
        /// Constructor for subclassing serializer into inherited serializers
        /// </summary>
        public LadderProgramSerializer()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// The Writing process determines binary file layout
        /// </summary>
        /// <param name="a_FileStream"></param>
        /// <param name="a_Ladder"></param>
        /// <returns></returns>
        public bool WriteLadderProgram( System.IO.FileStream a_FileStream, ILadder a_Ladder,
            ISymbolTable a_symbolTable )
        {
            // Declared outside the try so the catch block shares the same scope layout; it only
            // holds a reference to the ladder's own list.
            IList listRungs = null;

            try
            {
                // A new buffer per call keeps bytes from an earlier write out of this file.
                m_Buffer = new DataBuffer();

                listRungs = a_Ladder.RungList;
                // Read once, so the count written below and the number of rungs serialized always
                // agree.
                int listCount = listRungs.Count;

                // The count comes first because ReadLadderProgram reads it back with ReadInt32
                // before any rung; the two must stay in this order.
                m_Buffer.Add( listCount );

                // Rungs are written in list order, which is the order ReadLadderProgram adds them
                // back to the ladder.
                for ( int listIndex = 0; listIndex < listCount; listIndex++ )
                {
                    // Each rung gets its own serializer built with the stored file version.
                    RungSerializer serializer =
                        new RungSerializer( m_iFileVersion );
                    serializer.Write( m_Buffer, listRungs[ listIndex ] as IRung, a_symbolTable );
                }

                // The stream is written only after every rung has been serialized, so an exception
                // from a rung leaves the stream untouched by this call.
                a_FileStream.Write( m_Buffer.GetDataBuffer(), 0, m_Buffer.Size );
            }

            catch ( Exception )
            {
                // The buffer is closed before the exception goes on to the caller; the method
                // never returns false.
                m_Buffer.Close();
                throw;
            }

            // Success path closes the same buffer the catch block would have closed.
            m_Buffer.Close();
            return true;
        }

        /// <summary>
        /// Applies the read program from a file and imports it to the ladder
        /// </summary>
        /// <param name="fileStream">Input File stream that comes from a ladder file</param>
        /// <param name="ladder">Ladder retrived from the FileStream</param>
        /// <param name="symbolTable">SymbolTable retrieved from the FileStream</param>
        /// <returns></returns>
		public bool ReadLadderProgram( FileStream fileStream, ref ILadder ladder, ref ISymbolTable symbolTable, bool isLadderFile )
		{
            // The reader is not disposed here; disposing a BinaryReader would also close
            // fileStream.
            BinaryReader reader = new BinaryReader( fileStream );

            try
            {
                // Reads the rung count that WriteLadderProgram put at the front of the data.
                int listCount = reader.ReadInt32();
                // Existing rungs are removed first, so if reading stops early the ladder holds
                // only the rungs read so far.
                ladder.RungList.Clear();

                // Running byte offset of machine code across all rungs read so far.
                int l_iMachineCodeIndex = 0;

                for ( int listIndex = 0; listIndex < listCount; listIndex++ )
                {
                    RungSerializer rungSerializer =
                        new RungSerializer( m_iFileVersion );

                    // The file version goes both to the constructor and to Read.
                    IRung rung = rungSerializer.Read( reader, symbolTable, m_iFileVersion );

                    if ( rung == null )
                    {
                        // A rung that cannot be read ends loading with false; rungs already added
                        // stay in the ladder.
                        return false;
                    }

                    //read the mnemonics in this rung
                    IMnemonicList l_MnemonicList = rung.GetMnemonicList();

                    //set the start address for this loaded rung
                    if ( l_MnemonicList != null &&
                        l_MnemonicList.GetMnemonicCount() > 0 )
                    {
                        // StartAddress counts 2-byte words and StartAdressByte counts bytes. With
                        // rungs of 6 and 4 machine-code bytes, the first gets 0/0, the second 3/6
                        // and a third would get 5/10. Rungs with no mnemonics neither get
                        // addresses here nor advance the offset.
                        rung.StartAddress = l_iMachineCodeIndex / 2;
                        rung.StartAdressByte = l_iMachineCodeIndex;

                        l_iMachineCodeIndex += (int)l_MnemonicList.GetTotalBytesOfMachineCode();
                    }

                    // Rungs are added in file order, after their addresses are set.
                    ladder.AddNewRung( rung );
                }

                // Runs once, after every rung is in the ladder.
                ladder.SetRPRInfo();

                //read instructions and call convertInstructions
                if ( this.m_iFileVersion < 100 )
                {
                    String l_sMainProgram = XMLResourceManager.Default.GetMLString( "MAIN_PROGRAM_0", "Main Program" );
                    ladder.ConvertInstructions( l_sMainProgram, ladder.ID, ladder.GetPlc(), ladder.GetPlc(),
                        symbolTable, isLadderFile );
                }

                return true;
            }
            catch ( Exception )
            {
                // The stream is closed before rethrowing, so the caller must not use it after an
                // exception.
                if ( fileStream != null )
                {
                    fileStream.Close();
                }
                throw;
            }
		}

        //This method is for WindLDR Compatibility. After OpenSupermodbus is enabled, this method will be maintained in the PLC object.
        /// <summary>
        /// Writes the code that will be downloaded to a PLC
        /// </summary>
        /// <param name="codeFileBuffer">The buffer area</param>
        /// <param name="ladder">The ladder to used</param>
        /// <param name="convertWithComments">Indicates the ladder contains comments or not.</param>
        /// <returns></returns>
        public bool WriteCodeFileData( DataBuffer codeFileBuffer, ILadder ladder, bool convertWithComments )
        {
            // Expects codeFileBuffer to already contain the header area; the indexed writes
            // further down overwrite bytes there instead of appending, so those offsets must
            // already exist.
            try
            {
                // Every section below is chosen from this PLC's model checks, so the same ladder
                // gives a different layout on each model.
                IPlc plc = ladder.GetPlc();

                // for FC5A
                int l_iModbusCodeSize = 0;

                /// 2014/03/26
                /// Add for FC5A
                /// Write Binary code of Modbus TCP/IP
                if ( plc.IsFc5a() || plc.IsFT1A() || plc.IsFc6a() )
                {
                    // Keys are sorted so the Modbus sections always come out in key order
                    // regardless of hash order; ArrayList.Sort needs keys that compare with one
                    // another.
                    Hashtable modbusInfos = ladder.GetModbusInfoCode();
                    ArrayList keys = new ArrayList( modbusInfos.Keys );
                    keys.Sort();
                    for ( int i = 0; i < keys.Count; i++ )
                    {
                        List<byte> codes = (List<byte>)modbusInfos[ keys[ i ] ];

                        // Counts bytes, not entries; for FC6A_UN it is written as a byte count,
                        // while FT1A controllers and FC6A divide it by 4 below.
                        l_iModbusCodeSize += codes.Count;
                        for ( int j = 0; j < codes.Count; j++ )
                        {
                            codeFileBuffer.Add( codes[ j ] );
                        }
                    }
                }

                if ( plc.IsFc5a() )
                {
                    // For FC5A the key matrix bytes follow the Modbus bytes and are counted in the
                    // same size.
                    byte[] ucKeyData = ladder.GetPlc().GetFunctionAreaSettings().KeyMatrix.BinaryCode.ToArray();
                    if ( ucKeyData != null )
                    {
                        int l_iKeyMatrixCodeSize = ucKeyData.Length;
                        l_iModbusCodeSize += l_iKeyMatrixCodeSize;

                        for ( int i = 0; i < l_iKeyMatrixCodeSize; i++ )
                        {
                            codeFileBuffer.Add( ucKeyData[ i ] );
                        }
                    }
                }

                // for FC6A
                int l_iRemoteHostSize = 0;

                /// 2013/10/11
                /// Added to support OpenSuperMODBUS Remote Host List
                bool l_bWriteRemoteHost;
                // FC6A_UN and FC6A_Plus always write the remote host list; other types write it
                // when they are one of the listed FT1A types, pass IsFC6A, or when the enhanced
                // FT1A touch analog flag is set.
                EnumPLCTypes plcType = plc.GetPLCType();
                switch ( plcType )
                {
                    case EnumPLCTypes.FC6A_UN:
                    case EnumPLCTypes.FC6A_Plus:
                        l_bWriteRemoteHost = true;
                        break;
                    default:
                        // is FC6A or FT1A
                        l_bWriteRemoteHost = plcType == EnumPLCTypes.FT1A_TOUCH
                            || plcType == EnumPLCTypes.FT1A_Pro
                            || plcType == EnumPLCTypes.FT1A_Lite
                            || GlobalFunctions.IsFC6A( plcType )
                            || GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected;
                        break;
                }

                if ( l_bWriteRemoteHost )
                {
                    // A null list writes nothing and leaves the size at 0.
                    List<byte> hostCodes = ladder.RemoteHostList.BinaryCodes;

                    if ( hostCodes != null )
                    {
                        l_iRemoteHostSize = hostCodes.Count;

                        for ( int i = 0; i < hostCodes.Count; i++ )
                        {
                            codeFileBuffer.Add( hostCodes[ i ] );
                        }
                    }
                }

                // Circuit table bytes are written only for FT1A types whose LCD setting allows
                // ladder program editing; the cast assumes FT1A function area settings for those
                // types.
                int l_iLCDCommandSize = 0;
                // added for UV with LCD
                if ( GlobalFunctions.IsFT1A( plcType ) && ( ( FAS_FT1A ) ladder.GetPlc().GetFunctionAreaSettings() ).LCDSetting.LadderProgramEditingEnabled )
                {
                    //It is same as Ladder table (RH1001)
                    List<byte> circuitTableCodes = ladder.CircuitTableList.BinaryCodes;

                    // This count is also divided by 4 further down and later used to shift every
                    // rung's start address.
                    l_iLCDCommandSize = circuitTableCodes.Count;
                    if ( circuitTableCodes != null )
                    {
                        foreach ( byte code in circuitTableCodes )
                        {
                            codeFileBuffer.Add( code );
                        }
                    }
                }

                int l_iTextTableSize = 0;

                // Text table bytes are written for FT1A controllers and FC6A, and only when bytes
                // exist and at least one text is defined.
                if ( GlobalFunctions.IsFT1AController( plcType ) ||
                    GlobalFunctions.IsFC6A( plcType ) )
                {
                    ITextTable textListControl = ladder.TextList;
                    List<byte> textListControlByteData = textListControl.BinaryCodes;
                    if ( ( textListControlByteData != null ) && ( textListControl.GetNumberOfTexts() > 0 ) )
                    {
                        l_iTextTableSize = textListControlByteData.Count;

                        for ( int i = 0; i < textListControlByteData.Count; i++ )
                        {
                            codeFileBuffer.Add( textListControlByteData[ i ] );
                        }
                    }
                }

                int l_iScriptSize = 0;

                // Script bytes follow the same rule: non-null data and at least one script.
                if ( GlobalFunctions.IsFT1A( plcType ) || GlobalFunctions.IsFC6A( plcType ) )
                {
                    IScriptTable scriptList = ladder.ScriptTable;
                    List<byte> scriptByteCode = scriptList.ScriptBinaryData;
                    if ( ( scriptByteCode != null ) && ( scriptList.GetNumberOfScripts() > 0 ) )
                    {
                        l_iScriptSize = scriptByteCode.Count;

                        for ( int i = 0; i < scriptByteCode.Count; i++ )
                        {
                            codeFileBuffer.Add( scriptByteCode[ i ] );
                        }
                    }
                }

                int l_iMailSize = 0;

                // Email bytes are appended only for FC6A_UN, after the script section.
                if ( plcType == EnumPLCTypes.FC6A_UN )
                {
                    /// 2013/12/11
                    /// Add for support FC6A Email All function in RX7
                    List<byte> listEmail = ladder.Emails.BinaryCodes;

                    if ( ladder.RemoteHostList.BinaryCodes != null )
                    {
                        l_iMailSize = listEmail.Count;

                        for ( int i = 0; i < listEmail.Count; i++ )
                        {
                            codeFileBuffer.Add( listEmail[ i ] );
                        }
                    }
                }

                // FC6A_UN stores raw byte counts in little-endian order on a little-endian
                // machine, index 0 of GetBytes being the low byte. A Modbus size of 0x1234 becomes
                // 0x34 at 0x1F, 0x12 at 0x20 and 0x00 at 0x21.
                if ( plc.GetPLCType() == EnumPLCTypes.FC6A_UN )
                {
                    codeFileBuffer[ CODE_ADR_MODBUS_KEY_SIZE ] = BitConverter.GetBytes( l_iModbusCodeSize )[ 0 ];
                    codeFileBuffer[ 0x20 ] = BitConverter.GetBytes( l_iModbusCodeSize )[ 1 ];
                    codeFileBuffer[ 0x21 ] = BitConverter.GetBytes( l_iModbusCodeSize )[ 2 ];

                    codeFileBuffer[ CODE_ADR_REMOTE_HOST_SIZE ] = BitConverter.GetBytes( l_iRemoteHostSize )[ 0 ];
                    codeFileBuffer[ 0x23 ] = BitConverter.GetBytes( l_iRemoteHostSize )[ 1 ];

                    codeFileBuffer[ CODE_ADR_EMAIL_SIZE ] = BitConverter.GetBytes( l_iMailSize )[ 0 ];
                    codeFileBuffer[ 0x25 ] = BitConverter.GetBytes( l_iMailSize )[ 1 ];
                }

                if ( GlobalFunctions.IsFT1AController( plc.GetPLCType() ) )
                {
                    // FT1A controllers store sizes in 4-byte units: 40 bytes become 10, written as
                    // 0x0A at offset 24 and 0x00 at 25; any remainder below 4 is dropped. The
                    // division changes the variable itself, so later blocks that read it see the
                    // divided value.
                    l_iModbusCodeSize /= 4;
                    codeFileBuffer[ 24 ] = BitConverter.GetBytes( l_iModbusCodeSize )[ 0 ];
                    codeFileBuffer[ 25 ] = BitConverter.GetBytes( l_iModbusCodeSize )[ 1 ];

                    // Text table units go to offsets 30 and 31 (0x1F).
                    l_iTextTableSize /= 4;
                    codeFileBuffer[ 30 ] = BitConverter.GetBytes( l_iTextTableSize )[ 0 ];
                    codeFileBuffer[ 0x1F ] = BitConverter.GetBytes( l_iTextTableSize )[ 1 ];
                }

                if ( GlobalFunctions.IsFT1AController( plc.GetPLCType() ) ||
                    GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected ||
                    GlobalFunctions.IsFT1ADisplay( plc.GetPLCType() ) )
                {
                    // Remote host units go to offsets 26 and 27 for FT1A controllers, FT1A
                    // displays, or when the enhanced touch analog flag is set.
                    l_iRemoteHostSize /= 4;
                    codeFileBuffer[ 26 ] = BitConverter.GetBytes( l_iRemoteHostSize )[ 0 ];
                    codeFileBuffer[ 27 ] = BitConverter.GetBytes( l_iRemoteHostSize )[ 1 ];
                }

                // for FT1A
                if ( GlobalFunctions.IsFT1A( plc.GetPLCType() ) )
                {
                    // for FT1A-UV 
                    //set command number and size to store them ladder information
                    l_iLCDCommandSize /= 4;                         //Size is 4 times bigger than actual LCD commands. So divide size by 4. CP5-1265
                    // LCD command units go to offsets 28 and 29.
                    codeFileBuffer[ 28 ] = BitConverter.GetBytes( l_iLCDCommandSize )[ 0 ];
                    codeFileBuffer[ 29 ] = BitConverter.GetBytes( l_iLCDCommandSize )[ 1 ];

                    // FT1A
                    l_iScriptSize /= 4;
                    // Script units go to offsets 32 and 33.
                    codeFileBuffer[ 32 ] = BitConverter.GetBytes( l_iScriptSize )[ 0 ];
                    codeFileBuffer[ 33 ] = BitConverter.GetBytes( l_iScriptSize )[ 1 ];
                }

                if ( plc.IsFc5a() )
                {
                    // For FC5A, settings of temperature control modules are appended after the
                    // sections above; their length is not written into any size field here, and
                    // empty settings add nothing.
                    IExpansionModulesInfo modulesInfo = ladder.ExpansionModulesInfo;

                    for ( int i = 0; i < modulesInfo.QuantityOfModules; i++ )
                    {
                        if ( ExpansionModulesInfo.IsTemperatureControlModule( modulesInfo.GetModuleType( i ) ) )
                        {
                            byte[] temperatureSettingCode = modulesInfo.GetModuleSettings( i ).BinaryCode.ToArray();
                            if ( temperatureSettingCode.Length != 0 )
                            {
                                codeFileBuffer.Add( temperatureSettingCode );
                            }
                        }
                    }
                }

                // Modify for FC6A Email all. codeFileBuffer[0x24] is used for #Email in CommonEDtor.RemoteHostList
                if ( GlobalFunctions.IsFC6A( plc.GetPLCType() ) )
                {
                    // FC6A stores Modbus, remote host, text table and script sizes in 4-byte units
                    // at 0x18 to 0x21, two bytes each.
                    l_iModbusCodeSize /= 4;
                    codeFileBuffer[ 0x18 ] = BitConverter.GetBytes( l_iModbusCodeSize )[ 0 ];
                    codeFileBuffer[ 0x19 ] = BitConverter.GetBytes( l_iModbusCodeSize )[ 1 ];

                    l_iRemoteHostSize /= 4;
                    codeFileBuffer[ 0x1A ] = BitConverter.GetBytes( l_iRemoteHostSize )[ 0 ];
                    codeFileBuffer[ 0x1B ] = BitConverter.GetBytes( l_iRemoteHostSize )[ 1 ];

                    l_iTextTableSize /= 4;
                    codeFileBuffer[ 0x1E ] = BitConverter.GetBytes( l_iTextTableSize )[ 0 ];
                    codeFileBuffer[ 0x1F ] = BitConverter.GetBytes( l_iTextTableSize )[ 1 ];

                    l_iScriptSize /= 4;
                    codeFileBuffer[ 0x20 ] = BitConverter.GetBytes( l_iScriptSize )[ 0 ];
                    codeFileBuffer[ 0x21 ] = BitConverter.GetBytes( l_iScriptSize )[ 1 ];
                }

                // Ends up holding the mnemonic count of the last rung whose list was read in the
                // last program processed, not a total.
                int l_iInstructionCount = 0;
                // Programs are handled in the order AllPrograms yields them; each one's code is
                // appended right after the previous one.
                IEnumerable<IProgram> allPrograms = ladder.AllPrograms;
                foreach ( IProgram program in allPrograms )
                {
                    string subName;
                    // An ID of -1 marks the main program; every other ID is treated as a
                    // subroutine and is framed by model-specific bytes before and after its code.
                    if ( program.ID == -1 )
                    {
                        subName = XMLResourceManager.Default.GetMLString( "MAIN_PROGRAM_0", "Main Program" );
                    }
                    else
                    {
                        subName = ladder.SubroutineInfoList[ program.ID ];
                    }

                    // Overwritten by each rung with a mnemonic list, so after the rung loop it
                    // holds only the last such rung's count.
                    int mnemonicCount = 0;
                    bool l_bIsFC5A_Brick = plc.IsFc5aBrick();
                    bool l_bIsFC4A = plc.IsFc4a();
                    bool l_bIsFC5A_Book = plc.IsFc5aBook();
                    bool l_bIsOpenNet = plc.IsOpenNet();
                    bool l_bIsFT1A = plc.IsFT1A();
                    bool l_bIsFC6A = plc.IsFc6a();
                    // Opening bytes for a subroutine; the last byte is the program ID cast to a
                    // byte, so only the low 8 bits of the ID are kept.
                    if ( program.ID != -1 )
                    {
                        if ( l_bIsOpenNet )
                        {
                            codeFileBuffer.Add( (byte)0x56 );
                            codeFileBuffer.Add( (byte)0x03 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)( program.ID ) );
                        }
                        else if ( l_bIsFC4A || l_bIsFC5A_Brick )
                        {
                            codeFileBuffer.Add( (byte)0xef );
                            codeFileBuffer.Add( (byte)0x3f );
                            codeFileBuffer.Add( (byte)0xfe );
                            codeFileBuffer.Add( (byte)0x05 );
                            codeFileBuffer.Add( (byte)0x56 );
                            codeFileBuffer.Add( (byte)0x03 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)( program.ID ) );
                        }
                        else if ( l_bIsFC5A_Book )
                        {
                            codeFileBuffer.Add( (byte)0x3f );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x02 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x56 );
                            codeFileBuffer.Add( (byte)0x03 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)( program.ID ) );
                        }
                        //added for FT1A
                        else if ( l_bIsFT1A )
                        {
                            codeFileBuffer.Add( (byte)0x3f );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x01 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x56 );
                            codeFileBuffer.Add( (byte)0x03 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)( program.ID ) );
                        }
                        //added for FC6A
                        else if ( l_bIsFC6A )
                        {
                            codeFileBuffer.Add( (byte)0x3f );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x01 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x56 );
                            codeFileBuffer.Add( (byte)0x03 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)( program.ID ) );
                        }
                    }

                    // Rung order is kept, so machine code appears in the same order as rungs
                    // appear in the program.
                    int rungCount = program.GetRungCount();
                    //set address which is generated by Compile and original machine code( two byte )
                    for ( int k = 0; k < rungCount; k++ )
                    {
                        IRung rung = program.GetRung( k );
                        // Each rung's addresses are moved past the circuit table: a 20-byte table
                        // adds 10 words to StartAddress and 20 to StartAdressByte. The shift is
                        // added to whatever the rung already held.
                        rung.StartAddress += ( ladder.CircuitTableList.BinaryCodes.Count / 2 );
                        rung.StartAdressByte += ladder.CircuitTableList.BinaryCodes.Count;

                        // Commented rungs still have their addresses shifted but add no machine
                        // code.
                        if ( !rung.IsRungCommented() )
                        {
                            // this rung has mnemonic list
                            IMnemonicList mnemonicList = rung.GetMnemonicList();
                            if ( mnemonicList != null )
                            {
                                mnemonicCount = mnemonicList.GetMnemonicCount();
                                for ( int i = 0; i < mnemonicCount; i++ )
                                {
                                    IMnemonic mnemonic = mnemonicList.GetMnemonic( i );
                                    // Each mnemonic contributes MachineCodeBytes bytes, in
                                    // mnemonic order.
                                    for ( int l_iCodeIndex = 0; l_iCodeIndex < mnemonic.MachineCodeBytes; l_iCodeIndex++ )
                                    {
                                        codeFileBuffer.Add( mnemonic.GetMachineCode( l_iCodeIndex ) );
                                    }
                                }
                            }
                        }
                    }
                    // Only the main program gets the END check; subroutines get the closing bytes
                    // in the else branch.
                    if ( program.ID == -1 )
                    {
                        // this program is the Main Program
                        this.WriteEndInstructionToProgramOrSubRoutine( codeFileBuffer, program, mnemonicCount, plc );
                    }
                    else
                    {
                        // Closing bytes for a subroutine; which set is written follows the same
                        // model order as the opening bytes.
                        if ( l_bIsOpenNet )
                        {
                            codeFileBuffer.Add( (byte)0x56 );
                            codeFileBuffer.Add( (byte)0x04 );
                        }
                        else if ( l_bIsFC4A || l_bIsFC5A_Brick )
                        {
                            codeFileBuffer.Add( (byte)0xef );
                            codeFileBuffer.Add( (byte)0x42 );
                            codeFileBuffer.Add( (byte)0xfe );
                            codeFileBuffer.Add( (byte)0x03 );
                            codeFileBuffer.Add( (byte)0x56 );
                            codeFileBuffer.Add( (byte)0x04 );
                        }
                        else if ( l_bIsFC5A_Book )
                        {
                            codeFileBuffer.Add( (byte)0x42 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x01 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x56 );
                            codeFileBuffer.Add( (byte)0x04 );
                        }
                        //added for FT1A
                        else if ( l_bIsFT1A )
                        {
                            codeFileBuffer.Add( (byte)0x42 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x01 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x56 );
                            codeFileBuffer.Add( (byte)0x04 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x00 );
                        }
                        //added for FC6A
                        else if ( l_bIsFC6A )
                        {
                            codeFileBuffer.Add( (byte)0x42 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x01 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x56 );
                            codeFileBuffer.Add( (byte)0x04 );
                            codeFileBuffer.Add( (byte)0x00 );
                            codeFileBuffer.Add( (byte)0x00 );
                        }
                    }

                    l_iInstructionCount = mnemonicCount;
                }

                // for FC6A and FT1A, write the last END.
                if ( GlobalFunctions.PLCType == EnumPLCTypes.FT1A_C ||
                    GlobalFunctions.PLCType == EnumPLCTypes.FT1A_TOUCH )
                {
                    IProgram lastProgram = null;

                    // With no subroutines nothing is written here.
                    if ( ladder.SubroutineCount > 0 )
                    {
                        lastProgram = ladder.Subroutines[ ladder.SubroutineCount - 1 ] as IProgram;
                    }

                    if ( lastProgram != null )
                        WriteEndInstructionToProgramOrSubRoutine( codeFileBuffer, lastProgram, l_iInstructionCount, plc );
                }

                // Size of everything written so far; comment bytes are added to it below before
                // the code file size is derived.
                int size = codeFileBuffer.Size;

                if ( GlobalFunctions.ApplicationInvoker != TALVINIAApplications.WindPST )
                {
                    // Comment data is appended for every invoker except the one excluded here, and
                    // only when the ladder returns a list.
                    ArrayList commentList = ladder.GenerateBinaryDataForCommentDownload( convertWithComments );
                    if ( commentList != null )
                    {
                        for ( int i = 0; i < commentList.Count; i++ )
                        {
                            codeFileBuffer.Add( Convert.ToByte( commentList[ i ] ) );
                        }
                        size += commentList.Count;
                    }
                }

                // The PLC derives the final code file size from the content size; l_iFreeAreaTop
                // keeps that value before the Ex data register section can enlarge it, and the
                // checksum uses it.
                int codeFileSize = (int)ladder.GetPlc().GetCodeFileSizeInBytes( size );
                int l_iFreeAreaTop = codeFileSize;

                //Write binary data of Ex. Data Register Settings (Trigger and Timing Chart)
                ExDataRegisterSerializer dataRegisterSerializer = new ExDataRegisterSerializer();
                // Either writes the Ex data register settings and takes the new size they return,
                // or clears their address in the buffer.
                if ( ladder.GetPlc().IsExDataRegisterSettings() )
                {
                    codeFileSize = dataRegisterSerializer.WriteExDataRegisterSetttingsToCodeFile( codeFileBuffer, ladder, codeFileSize );
                }
                else
                {
                    dataRegisterSerializer.ClearAddressOfExDataRegister( codeFileBuffer, ladder );
                }

                //Writing the label address table information to codeFileBuffer
                if ( ladder.GetPlc().IsFc4a() || ladder.GetPlc().IsFc5aBrick() )
                {
                    // For FC4A and FC5A Brick the label table is built for the final size and
                    // copied into the header, starting after the timer and counter information.
                    ladder.GetPlc().SetLabelAddressTable( ladder, codeFileSize );
                    int i = ( ladder.GetPlc().GetTimerInformationSize() + ladder.GetPlc().GetCounterInformationSize() );
                    for ( int j = 0; j < ladder.GetPlc().GetLabelAdressInformationSize(); j++ )
                    {
                        codeFileBuffer[ i + j ] = ladder.GetPlc().LabelInformationData[ j ];
                    }
                }
                else if ( ladder.GetPlc().IsFT1A() )
                {
                    ladder.GetPlc().SetLabelAddressTable( ladder, codeFileSize );
                    // For FT1A the label table starts at 48 plus the function area settings size
                    // plus the timer information size taken twice, as written here.
                    int stCount = 48 + ladder.GetPlc().GetFunctionAreaSettingsSize() +
                                  ladder.GetPlc().GetTimerInformationSize() + ladder.GetPlc().GetTimerInformationSize();
                    for ( int j = 0; j < ladder.GetPlc().GetLabelAdressInformationSize(); j++ )
                    {
                        codeFileBuffer[ stCount + j ] = ladder.GetPlc().LabelInformationData[ j ];
                    }
                }

                //fill the rest of the code with free area
                int freeareaSize = (int)( codeFileSize - codeFileBuffer.Size );

                // Fill goes in chunks of 1000: a gap of 2500 bytes adds two full chunks and then
                // 500 bytes.
                byte[] temporaryBuffer = new byte[ 1000 ];
                for ( int i = 0; i < 1000; i++ )
                {
                    temporaryBuffer[ i ] = 0xff;
                }
                for ( int i = 0; i < freeareaSize / 1000; i++ )
                {
                    codeFileBuffer.Add( temporaryBuffer );
                }
                codeFileBuffer.Add( temporaryBuffer, 0, freeareaSize % 1000 );

                // Work area of 4096 bytes handed to the checksum routine.
                byte[] tempBuffer = new byte[ 4096 ];
                byte[] sourceData = codeFileBuffer.GetDataBuffer();
                // Writes the code file size into the array taken from the buffer; it is passed by
                // ref and may come back as a different array.
                plc.SetCodeFileSizeInBytes( codeFileSize, ref sourceData );

                // added for CoinBattery 1100 usage  bit 0 is processed in GetCrccOrSumcheckCode() func, not here.
                if ( ladder.GetPlc().IsFT1A() )
                {
                    byte l_flag = 0x0001;              
                    // Sets byte 6 of the header to 1 for FT1A; the checksum step handles bit 0, as
                    // the comment above says.
                    sourceData[ 6 ] = (byte)l_flag;
                }

                //Calculate and regenerate CC code.
                plc.SetCrccOrSumcheckCode( ref sourceData, ref tempBuffer, l_iFreeAreaTop );

                // Copy updated data to codeFileBuffer.
                for ( int i = 0; i < codeFileBuffer.Size; i++ )
                {
                    codeFileBuffer[ i ] = sourceData[ i ];
                }
                return true;
            }
            catch ( Exception e )
            {
                throw e;
            }
        }

        /// <summary>
        /// Add for nested Label 
        /// */LRET * 2 (BF2D0000BF2F0000)
        /// */LRET
        /// 01c: |0004| 56060000 02000004 56090000 
        /// 01c: |0005| 56060000 00000004 56090000
        /// OpenSuperMODBUS Code was added between tho LRET codes in FC4A. 2014/03/26
        /// </summary>
        private void WriteEndInstructionToProgramOrSubRoutine( DataBuffer codeFileBuffer, IProgram program, int l_iMnumanicCount, IPlc plc )
        {
            // Appends END bytes to a program only when its last active rung does not already end
            // with END; the mnemonic count parameter is not read. The model checks are not
            // exclusive, so a PLC that passes more than one gets each matching byte set, in this
            // order.
            bool isFC5A_Brick = plc.IsFc5aBrick();
            bool isFC4A = plc.IsFc4a();
            bool isFC5A_Book = plc.IsFc5aBook();
            bool isOpenNet = plc.IsOpenNet();
            bool isFT1A = plc.IsFT1A();
            bool isFC6A = plc.IsFc6a();

            // Set to true as soon as an uncommented rung with mnemonics is found, whether or not
            // bytes are then written.
            int rungcount = program.GetRungCount();
            bool bEndExist = false;

            // The loop walks the rungs from last to first and checks only the last uncommented
            // rung that has mnemonics.
            for ( int i = rungcount; i > 0; i-- )
            {
                // i counts down from rungcount, so i - 1 is the rung index, from last to first.
                IMnemonicList list = program.GetRung( i - 1 ).GetMnemonicList();
                int count = ( list != null ) ? list.GetMnemonicCount() : 0;

                if ( list != null && 0 < count && !program.GetRung( i - 1 ).IsRungCommented() )
                {
                    bEndExist = true;

                    // The index is the last mnemonic of this rung's own list. If GetMnemonic
                    // returns null, that is treated the same as END being present: nothing is
                    // written.
                    int k = count - 1 > 0 ? count - 1 : 0;

                    IMnemonic mnemonic = list.GetMnemonic( k );

                    // A final END means the program already ends correctly and nothing is
                    // appended.
                    if ( mnemonic == null || mnemonic.MnemonicCommand.Equals( "END" ) )
                        break;

                    //Added new code for OpenSuperMODBUS. 2014/03/26
                    if ( isFC5A_Brick || isFC4A )
                    {
                        codeFileBuffer.Add( (byte)0xee );
                        codeFileBuffer.Add( (byte)0x12 );
                    }
                    // FC5A Book gets four END bytes.
                    if ( isFC5A_Book )
                    {
                        codeFileBuffer.Add( (byte)0x00 );
                        codeFileBuffer.Add( (byte)0x01 );
                        codeFileBuffer.Add( (byte)0x00 );
                        codeFileBuffer.Add( (byte)0x00 );
                    }
                    //Added for FC6A and FT1A. 2018/4/6
                    if ( isFT1A || isFC6A )
                    {
                        codeFileBuffer.Add( (byte)0x00 );
                        codeFileBuffer.Add( (byte)0x00 );
                        codeFileBuffer.Add( (byte)0x00 );
                        codeFileBuffer.Add( (byte)0x00 );
                    }

                    // OpenNet gets two 0xFF bytes.
                    if ( isOpenNet )
                    {
                        codeFileBuffer.Add( (byte)0xff );
                        codeFileBuffer.Add( (byte)0xff );
                    }
                    // Stops after the first rung that qualifies; earlier rungs are never looked
                    // at.
                    break;
                }
            }
            // If no uncommented rung in the program has any mnemonics, the END sequence is always written.
            if ( !bEndExist )
            {
                // Same byte sets as above, used for a program with no rungs or only commented or
                // empty rungs.
                if ( isFC4A || isFC5A_Brick )
                {
                    codeFileBuffer.Add( (byte)0xee );
                    codeFileBuffer.Add( (byte)0x12 );
                }
                if ( isFC5A_Book )
                {
                    codeFileBuffer.Add( (byte)0x00 );
                    codeFileBuffer.Add( (byte)0x01 );
                    codeFileBuffer.Add( (byte)0x00 );
                    codeFileBuffer.Add( (byte)0x00 );
                }
                //Added for FC6A and FT1A. 2018/4/6
                if ( isFT1A || isFC6A )
                {
                    codeFileBuffer.Add( (byte)0x00 );
                    codeFileBuffer.Add( (byte)0x00 );
                    codeFileBuffer.Add( (byte)0x00 );
                    codeFileBuffer.Add( (byte)0x00 );
                }

                if ( plc.IsOpenNet() )
                {
                    codeFileBuffer.Add( (byte)0xff );
                    codeFileBuffer.Add( (byte)0xff );
                }
            }
        }

        // This method is for WindLDR Compatibility. Modbus information is not converted to PLCs. 2014/03/26
        public bool ReadCodeFileData( DataBuffer codeFileBuffer, ILadder ladder, ISymbolTable symbolTable )
        {
            // Exceptions are passed on to the caller.
            try
            {
                // Index of the main program's END in the ladder's mnemonic list; stays 0 when
                // there are no subroutines.
                int l_iEndIndex = 0;

                // For ladder programs the PLC decodes the machine code into mnemonics; for FBD
                // programs only a single END mnemonic of 4 bytes is added.
                if ( !GlobalFunctions.IsFBDProgram() )
                {
                    ladder.GetPlc().MachineCodeToMnemonics( codeFileBuffer.GetDataBuffer(), ladder, symbolTable );
                }
                else
                {
                    IMnemonic mnemonic = new Mnemonic( new Point( 0, 0 ), "END" );
                    // 4 bytes matches the END size written for FT1A and FC6A in
                    // WriteEndInstructionToProgramOrSubRoutine.
                    mnemonic.MachineCodeBytes = 4;      // Set the value. not displayed.
                    ladder.MnemonicList.AddMnemonic( mnemonic );
                }

                // Create Diagram structures. stub is removed. 8/28/2014 
                ladder.RetriveDataFromCommendDownloadData( symbolTable );

                // Seek the END instructio of Main Program to find the boundary
                // between Main Program and subroutines.
                ///2014/12/12 for subroutines added by Main Prog(still exist).
                if ( ladder.SubroutineCount > 0 )
                {
                    // The END index splits the flat mnemonic list: everything after it belongs to
                    // subroutines.
                    l_iEndIndex = ladder.GetPlc().GetProgramEndAddress(
                        ladder.MnemonicList, ladder.SubroutineInfoList );
                    // Subroutines are split out only when at least one mnemonic follows the END.
                    if ( l_iEndIndex + 1 < ladder.MnemonicList.GetMnemonicCount() )
                    {
                        //Delete the program
                        AddMnemonicsToSubrtoutine( ladder, l_iEndIndex );
                    }
                }

                if ( ladder.MnemonicList != null )
                {
                    //remove hidden END's that may cause NRND errors.
                    ladder.RemoveDuplicateENDs( ladder.MnemonicList );

                    // Symbol bytes carried in the code file are only imported when present.
                    if ( symbolTable.SymbolFile != null )
                    {
                        // The file goes in the ladder's folder, under a random name with the .sym
                        // extension.
                        string symbolFileName = Path.ChangeExtension( Path.Combine( Path.GetDirectoryName( ladder.FileName ), Path.GetRandomFileName() ), ".sym" );

                        // Clears attributes such as read-only in case a file of that name already
                        // exists, so FileMode.Create can overwrite it.
                        if ( File.Exists( symbolFileName ) )
                        {
                            File.SetAttributes( symbolFileName, FileAttributes.Normal );
                        }

                        // Symbol bytes carried in the code file are written to a temporary .sym
                        // file next to the ladder, imported as a normal symbol file, then deleted.
                        // The file gets a random name, so a symbol file the user keeps beside the
                        // ladder is left untouched.
                        using ( FileStream writer = new FileStream( symbolFileName, FileMode.Create, FileAccess.Write ) )
                        {
                            writer.Write( symbolTable.SymbolFile.ToArray(), 0, symbolTable.SymbolFile.Count );

                            writer.Close();

                            // Cleared so the symbol table no longer carries the raw bytes once
                            // they have been written out.
                            symbolTable.SymbolFile = null; // File will be read later as if this was an importation.
                        }

                        // Import and delete happen only if the file was actually created.
                        if ( File.Exists( symbolFileName ) )
                        {
                            SymbolSerializerMain serializer = new SymbolSerializerMain( SymbolFileType.SymFile );
                            serializer.Read( symbolFileName, symbolTable );

                            File.Delete( symbolFileName );  // delete sym, no longer needed
                        }
                    }

                    // Except for the excluded invoker, the symbol table is written to a .tag file
                    // with the ladder's own base name, replacing any file there.
                    if ( GlobalFunctions.ApplicationInvoker != TALVINIAApplications.WindPST )
                    {
                        string l_sWLDSymbolFileFullName = Path.ChangeExtension( ladder.FileName, ".tag" );
                        SymbolSerializerMain serializer = new SymbolSerializerMain( SymbolFileType.TagFile );
                        serializer.Write( l_sWLDSymbolFileFullName, symbolTable );
                    }
                }

                return true;
            }
            catch ( Exception e )
            {
                throw e;
            }
        }

        /// <summary>
        /// Moves subroutine mnemonics that follow the main END out of the ladder's list. Scanning
        /// starts just after the END; a LABEL whose number is a known subroutine switches
        /// collection to that subroutine's mnemonic list, later mnemonics are added to it, and LRET
        /// removes subroutineList's count plus two mnemonics from the ladder's list starting at the
        /// first index after the END, then restarts the scan there. Because adrLABEL never moves,
        /// each removed block is taken from that same position.
        /// </summary>
        private void AddMnemonicsToSubrtoutine( ILadder ladder, int mnemonicIndexOfEND )
        {
            // First index after the main program's END.
            int l_iSubroutineMnemonicIndex = mnemonicIndexOfEND + 1;
            IMnemonicList subroutineList = new MnemonicList();

            // the list only includes the main program
            IMnemonicList list = ladder.MnemonicList;

            int adrLABEL = l_iSubroutineMnemonicIndex;
            bool isNested = false;

            // Ends when GetMnemonic returns null, which also ends the loop when the index runs
            // past the list.
            do
            {
                IMnemonic mnemonic = ladder.MnemonicList.GetMnemonic( l_iSubroutineMnemonicIndex );
                l_iSubroutineMnemonicIndex++;

                if ( mnemonic == null )
                {
                    break;
                }
                // found a LABEL or nested LABEL-LRET 001B, 01DB, etc.
                else if ( mnemonic.MnemonicCommand == "LABEL" )
                {
                    // The operand must parse as an integer; otherwise Int32.Parse throws and the
                    // exception reaches the caller.
                    int l_iLabel = Int32.Parse( mnemonic.Operand.ToString() );
                    //check for Nested or New Instance of subroutine
                    if ( ladder.SubroutineInfoList.Keys.Contains( l_iLabel ) )
                    {
                        // From here on mnemonics are added to the subroutine object held by the
                        // ladder rather than to a new list.
                        subroutineList = ladder.GetSubroutine( l_iLabel ).MnemonicList;
                        isNested = true;
                    }
                    else
                    {
                         subroutineList.AddMnemonic(mnemonic);
                    }
                }
                // LRET for Nested / Normal
                else if ( mnemonic.MnemonicCommand == "LRET" )
                {
                    // The removed count depends on subroutineList, which after a nested LABEL is
                    // the subroutine's own list and includes whatever it already held.
                    int l_iTotalMnemonics = subroutineList.GetMnemonicCount() + 2; //LRET + NOP
                    list.RemoveMnemonicAtRange( adrLABEL, l_iTotalMnemonics );
                    // After the removal the following mnemonics have moved down to adrLABEL, so
                    // the scan restarts there.
                    l_iSubroutineMnemonicIndex = adrLABEL;
                    isNested = false;
                }
                else if(isNested == true)
                {
                    // Mnemonics are collected only between a known LABEL and its LRET; outside
                    // that range they are skipped.
                    subroutineList.AddMnemonic(mnemonic);       
                }
            } while ( ladder.MnemonicList.GetMnemonicCount() >= mnemonicIndexOfEND );
        }
        #endregion
    } //class
}
