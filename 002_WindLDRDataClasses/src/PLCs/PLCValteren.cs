/*
 * Decodes a program image back into ladder mnemonics, then reads the expansion data register block
 * stored after it. MachineCodeToMnemonics takes a code length from a word in bytes 85 and 86 of
 * the function area and checks it against machineCode. It then decodes rung after rung up to that
 * length, or through the whole array when no usable length is given. Only when the length is valid
 * does it call GetExDataFromCodeFile. That method reads a flag byte, two fixed 8-byte range
 * headers and the register number lists from that same offset, and stores the result on the
 * ladder.
 */
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs
{
  public partial class PLCValteren : PLC
  {
    const int ASI_INTERNAL_RELAY = 3876;
    const int ASI_WORK = 3946;
    const int WordType = 0x00;
    const byte IntegerType = 0x10;
    const byte DoubleType = 0x20;
    const byte LongType = 0x30;
    const byte FloatType = 0x70;
    const byte BitType = 0xFF;
    const int FC5A_BRICK_SYSTEM_VER_110 = 110;
    const int FC5A_BRICK_SYSTEM_VER_200 = 200;
    const int SPEC_ASI_MIN_SYSTEM_VER = 201;
    const int SPEC_MODBUS_BCC_MIN_SYSTEM_VER_20RY = 202;
    const int SPEC_MODBUS_BCC_MIN_SYSTEM_VER_20TR = 204;
    const int XYFS_MIN_SYSTEM_VER_WORD_20RY = 203;
    const int XYFS_MIN_SYSTEM_VER_WORD_20TR = 204;
    const int CVXTY_MIN_SYSTEM_VER_WORD_20RY = 203;
    const int CVXTY_MIN_SYSTEM_VER_WORD_20TR = 204;
    const int CVYTX_MIN_SYSTEM_VER_WORD_20RY = 203;
    const int CVYTX_MIN_SYSTEM_VER_WORD_20TR = 204;
    const int RUNA_MIN_SYSTEM_VER_20RY = 203;
    const int RUNA_MIN_SYSTEM_VER_20TR = 204;
    const int RAMP_MIN_SYSTEM_VER_MODE3 = 202;
    const int PULS_MIN_SYSTEM_VER_MODE3 = 202;
    const int PIDST_MIN_SYSTEM_VER_WITHIN_PROP_20RY = 201;
    const int PIDST_MIN_SYSTEM_VER_WITHIN_PROP_20TR = 202;
    const char Bcc = '[';
    // fc5aのメモリバレは、コードファイルの先頭に付いているが、KampaiのメモリはPRGの後ろに付いている 
    const int OFFSET_TO_PROGRAM_SIZE = 3;
    const int CODE_ADR_FW_VERSION = 1902;

    byte Word;
    int OperandType;

    const int FC5A_BRICK_SUPPORTED_FW_VER_CODE = 11;

    public override void MachineCodeToMnemonics(byte[] machineCode, ILadder ladder, ISymbolTable symboltable)
    {
      this.m_SymbolTable = symboltable;

      IMnemonicList MnemonicList = ladder.MnemonicList;

      // コード格納位置
      // アドレス0x3C0(=15*64=960) ～ 
      // コードサイズ < 0x4000 (<16*1024=16384) 
      // 各ラングはラング状態と、ラングの分割状態をその先頭に持つ 
      int RungNum = 0;
      // Default end of decoding: the whole array, used when the function area gives no usable code
      // length.
      int ByteToSearch = machineCode.Length;

      // ファンクションエリアにコードの長さが書いてある場合に限り、
      // ラング渡りの情報扱い
      byte[] functionAreaByteArray =
                                    GetFunctionAreaSettings().GetFunctionAreaByteArray();

      // Both bytes zero means no code length was written, so the whole of machineCode is decoded
      // and no ex data is read.
      if (functionAreaByteArray[85] != 0 || functionAreaByteArray[86] != 0)
      {
        int ProgramCanUseSize = GlobalFunctions.MakeWord(functionAreaByteArray[85],
                                                         functionAreaByteArray[86]);

        // The stored word less 968 is taken as an index into machineCode. For example, a word of
        // 1000 gives 32, which is used only if 32 is below machineCode.Length and the byte there
        // is nonzero.
        ProgramCanUseSize -= 968;

        if (ProgramCanUseSize >= 0 && ProgramCanUseSize < machineCode.Length && machineCode[ProgramCanUseSize] != 0)
        {
          // コード終了位置の確認 
          ByteToSearch = ProgramCanUseSize;
        }
        else
        {
          // 長さが外れているので、ファンクションエリアに長さが書かれていない場合と同じ扱い
          functionAreaByteArray[85] = 0;
          // Clearing both bytes in this local array also makes the check after decoding fail, so
          // GetExDataFromCodeFile is not called for a length that did not fit.
          functionAreaByteArray[86] = 0;
        }
      }

      // i is the read position, moved forward by MachineCodeLineToMnemonics through ref. Each call
      // has to advance it for the loop to end, and decoding stops once it reaches ByteToSearch.
      int i = 0;
      // A call below the OUT subroutines switches the model to FC2A for the rest of the decoding
      // (GetInstructionType); the program's own model is put back once the code is decoded.
      Globals.Enums.EnumPLCTypes plcType = m_PLCType;

      while (i < ByteToSearch)
      {
        // RungNum is passed by ref as well, so the rung count carries over from one call to the
        // next.
        IMnemonicList MList = MachineCodeLineToMnemonics(ref RungNum, ref i, machineCode, ladder);

        // ラングコードが生成されなかった場合NULLが返却されることがある。
        if (MList != null)
        {
          // The mnemonics of each decoded line are appended in order to the ladder's own list.
          for (int j = 0; j < MList.GetMnemonicCount(); j++)
          {
            MnemonicList.AddMnemonic(MList.GetMnemonic(j));
          }
        }
      }
      m_PLCType = plcType;

      // ファンクションエリアのラング渡りの情報が有効の場合、
      // コードファイルにシンボルコメント領域のデータがあると決めつけて、
      // HY-Pro内部のExレジスタ設定を変更する
      if (functionAreaByteArray[85] != 0 || functionAreaByteArray[86] != 0)
      {
        // ファンクションエリア以降にコードが残っていたら、
        // (ファンクションエリアにコードサイズが書かれているので残ってるよね？)
        // Exレジスタ設定をする
        GetExDataFromCodeFile(ladder, machineCode);
      }
    }

    /// <summary>
    /// Reads the ex data block that follows the rung code: one flag byte, a fixed 8-byte header for
    /// each of two ranges, then the register number words of each range in use. The result replaces
    /// the ladder's ex data register settings.
    /// </summary>
    public override void GetExDataFromCodeFile(ILadder ladder, byte[] machineCode)
    {
      ExpansionDataRegisterSettings ExDataRegSettings =
                                       new ExpansionDataRegisterSettings();
      // ファンクションエリアにコードの長さが書いてある場合に限り、ラング渡りの情報扱い
      int ByteToSearch = machineCode.Length;

      byte[] functionAreaByteArray =
                                    GetFunctionAreaSettings().GetFunctionAreaByteArray();

      if (functionAreaByteArray[85] != 0 || functionAreaByteArray[86] != 0)
      {
        int ProgramCanUseSize = GlobalFunctions.MakeWord(functionAreaByteArray[85],
                                                         functionAreaByteArray[86]);

        ProgramCanUseSize -= 968;
        // The block starts at the byte right after the rung code that MachineCodeToMnemonics
        // decodes up to.
        ByteToSearch = ProgramCanUseSize;
      }

      // APP個別データの取扱い方設定の読み込み
      int offsetToProgram = ByteToSearch;

      // 取扱いデータ種別を取り込む
      byte dataTypeSettings = machineCode[offsetToProgram++];

      // Bit 0x02 turns on range 1 and bit 0x01 turns on range 2. For example, a flag byte of 0x03
      // enables both, and 0x02 enables only the first.
      if ((((int)dataTypeSettings) & (int)0x02) != 0)
      {
        ExDataRegSettings.UsePresetRange1 = true;
      }
      if ((((int)dataTypeSettings) & (int)0x01) != 0)
      {
        ExDataRegSettings.UsePresetRange2 = true;
      }

      // Each range header is four words in this order: first data register number, count,
      // initializing relay, backup relay.
      if (ExDataRegSettings.UsePresetRange1)
      {
        ushort val;
        // 先頭データレジスタ№を取り込む
        val = GlobalFunctions.MakeWord(machineCode[offsetToProgram++],
                                       machineCode[offsetToProgram++]);

        ExDataRegSettings.DrNoRange1 = ((short)val);

        // 取扱いデータ点数を取り込む（#文字列処理用チャンネル数=1/2、int & double=1）
        val = GlobalFunctions.MakeWord(machineCode[offsetToProgram++],
                                       machineCode[offsetToProgram++]);

        // The stored count is halved, so a word of 10 gives a quantity of 5, and 5 register words
        // (10 bytes) are read for this range further down.
        ExDataRegSettings.QuantityRange1 = ((short)(val/2));

        // #textDrq用設定があるか
        val = GlobalFunctions.MakeWord(machineCode[offsetToProgram++],
                                       machineCode[offsetToProgram++]);

        // A word of 0xFFFF means no relay is set; any other value is kept as the relay number.
        ExDataRegSettings.UseInitializingRelayRange1 = (val != 0xFFFF);

        if (ExDataRegSettings.UseInitializingRelayRange1)
        {
          ExDataRegSettings.InitializingRelayRange1 = ((short)(val));
        }

        // #textDwq用設定があるか
        val = GlobalFunctions.MakeWord(machineCode[offsetToProgram++],
                                       machineCode[offsetToProgram++]);

        ExDataRegSettings.UseBackupRelayRange1 = (val != 0xFFFF);

        if (ExDataRegSettings.UseBackupRelayRange1)
        {
          ExDataRegSettings.BackupRelayRange1 = ((short)(val));
        }
      }
      else
      {
        // An unused range still takes its 8 header bytes, so the header area is 17 bytes in every
        // case and the register lists start at a fixed offset.
        offsetToProgram += 8;
      }

      if (ExDataRegSettings.UsePresetRange2)
      {
        // 先頭データレジスタ№を取り込む
        ushort val;
        val = GlobalFunctions.MakeWord(machineCode[offsetToProgram++],
                                       machineCode[offsetToProgram++]);

        ExDataRegSettings.DrNoRange2 = ((short)val);

        // 取扱いデータ点数を取り込む（#文字列処理用チャンネル数=1/2、int & double=1）
        val = GlobalFunctions.MakeWord(machineCode[offsetToProgram++],
                                       machineCode[offsetToProgram++]);

        ExDataRegSettings.QuantityRange2 = ((short)(val/2));

        // #textDrq用設定があるか
        val = GlobalFunctions.MakeWord(machineCode[offsetToProgram++],
                                       machineCode[offsetToProgram++]);

        ExDataRegSettings.UseInitializingRelayRange2 = (val != 0xFFFF);

        if (ExDataRegSettings.UseInitializingRelayRange2)
        {
          ExDataRegSettings.InitializingRelayRange2 = ((short)(val));
        }

        // #textDwq用設定があるか
        val = GlobalFunctions.MakeWord(machineCode[offsetToProgram++],
                                       machineCode[offsetToProgram++]);

        ExDataRegSettings.UseBackupRelayRange2 = (val != 0xFFFF);

        if (ExDataRegSettings.UseBackupRelayRange2)
        {
          ExDataRegSettings.BackupRelayRange2 = ((short)(val));
        }
      }
      else
      {
        offsetToProgram += 8;
      }

      // エクステンドレジスタ番号の読み込み
      if (ExDataRegSettings.UsePresetRange1)
      {
        // The register lists follow the headers, range 1 first, one word per entry. The arrays are
        // sized to the halved count before they are filled.
        ExDataRegSettings.InitializeExDataRegisterRange1(ExDataRegSettings.QuantityRange1);

        ushort val;

        for (ushort i = 0; i < ExDataRegSettings.QuantityRange1; ++i)
        {
          val = GlobalFunctions.MakeWord(machineCode[offsetToProgram++],
                                         machineCode[offsetToProgram++]);

          ExDataRegSettings.ArrExDataRegistersRange1[i] = val;
          // The display value starts at zero for every register read.
          ExDataRegSettings.ArrDisplayExDataRegistersRange1[i] = 0;
        }
      }
      else
      {
        // とりあえず配列を初期化する
        if ((ExDataRegSettings.ArrExDataRegistersRange1.Length) < (ExDataRegSettings.QuantityRange1))
        {
          // With range 1 unused nothing is read; the arrays are only grown when they are shorter
          // than the quantity held by the new settings object.
          ExDataRegSettings.InitializeExDataRegisterRange1(ExDataRegSettings.QuantityRange1);
        }
      }

      // Range 2's words are read right after range 1's, so where they start depends on
      // QuantityRange1.
      if (ExDataRegSettings.UsePresetRange2)
      {
        ExDataRegSettings.InitializeExDataRegisterRange2(ExDataRegSettings.QuantityRange2);

        ushort val;

        for (ushort i = 0; i < ExDataRegSettings.QuantityRange2; ++i)
        {
          val = GlobalFunctions.MakeWord(machineCode[offsetToProgram++],
                                         machineCode[offsetToProgram++]);

          ExDataRegSettings.ArrExDataRegistersRange2[i] = val;
          ExDataRegSettings.ArrDisplayExDataRegistersRange2[i] = 0;
        }
      }
      else
      {
        // とりあえず配列を初期化する
        if ((ExDataRegSettings.ArrExDataRegistersRange2.Length) < (ExDataRegSettings.QuantityRange2))
        {
          ExDataRegSettings.InitializeExDataRegisterRange2(ExDataRegSettings.QuantityRange2);
        }
      }

      // 設定を反映
      ladder.ExDataRegisterSettings = ExDataRegSettings;
    }
  }
}
