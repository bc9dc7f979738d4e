/*
 * Loads and saves ladder editor display preferences in an INI file taken by name from
 * INICollection.Instance: coil size, display flags, layout numbers, colours and the rung font. The
 * read passes each current preference as the default, so a key missing from the file leaves that
 * preference as it was. Colours stored as 0 are looked up again in a global WINDLDR.ini under the
 * application path. The write uses the same sections and keys, with flags as 0/1 and colours as
 * signed ARGB integers, so both sides must keep their key names identical.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;


using WindLDR.ConfigurationManagement;

using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals;
using WindLDR.Globals.Objects;

namespace WindLDR.Serialization
{
  /// <summary>
  /// Holds no state of its own; both methods work on the shared
  /// WindLDROptionsData.LadderPreferences object, and the read also sets colours on GlobalObjects.
  /// </summary>
  class RungParameterSerializer
  {
    /// <summary>
    /// Simple values are read first, then colours with their global fallback, then the font; with
    /// no "Coil"/"Width" key, for example, CoilWidth is just given back its own value.
    /// </summary>
    public void ReadRungParamters(string fileName)
    {
      string strValue = string.Empty;
      INIFile iniFile = INICollection.Instance.GetINIFile(fileName);

      LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;

      ladderPreferences.CoilHeight = iniFile.ReadValue("Coil", "Height", ladderPreferences.CoilHeight);
      ladderPreferences.CoilWidth = iniFile.ReadValue("Coil", "Width", ladderPreferences.CoilWidth);

      // Each boolean flag is passed as a 0 or 1 default through Convert.ToUInt16, the same 0/1
      // form that WriteRungParamters stores.
      ladderPreferences.CanDisplayLadderDiagram = iniFile.ReadValue("Display", "Ladder Diagram", Convert.ToUInt16(ladderPreferences.CanDisplayLadderDiagram));
      ladderPreferences.CanDisplayRungComment = iniFile.ReadValue("Display", "Rung Comment", Convert.ToUInt16(ladderPreferences.CanDisplayRungComment));
      ladderPreferences.CanDisplayMnemonics = iniFile.ReadValue("Display", "Mnemonics", Convert.ToUInt16(ladderPreferences.CanDisplayMnemonics));
      ladderPreferences.CanDisplayMachineCode = iniFile.ReadValue("Display", "Machine Code", Convert.ToUInt16(ladderPreferences.CanDisplayMachineCode));
      ladderPreferences.CommentLinesPerCoil = iniFile.ReadValue("Display", "Comment Lines", ladderPreferences.CommentLinesPerCoil);
      ladderPreferences.LadderLineSeperator = iniFile.ReadValue("Display", "Ladder Separator Lines", ladderPreferences.LadderLineSeperator);
      ladderPreferences.LadderLineWidth = iniFile.ReadValue("Display", "Line Width", ladderPreferences.LadderLineWidth);
      ladderPreferences.RungSeperatorHeight = iniFile.ReadValue("Display", "Rung Separator Lines", ladderPreferences.RungSeperatorHeight);
      ladderPreferences.CommentWidth = iniFile.ReadValue("Display", "Comment Width", ladderPreferences.CommentWidth);
      ladderPreferences.CanShowTagName = iniFile.ReadValue("Display", "Show Tag Name", Convert.ToUInt16(ladderPreferences.CanShowTagName));
      ladderPreferences.CanShowAllocationNumber = iniFile.ReadValue("Display", "Show Allocation Number", Convert.ToUInt16(ladderPreferences.CanShowAllocationNumber));

			// "RPR Fixed" is read as text: the default is "1" or "0" from the current flag, and
			// any stored value other than exactly "0" sets the flag, so "1", "2" or "true" all
			// give true.
			strValue = System.Convert.ToUInt16(ladderPreferences.IsRPRFixed).ToString();
      strValue = iniFile.ReadValue("Display", "RPR Fixed", strValue);
			ladderPreferences.IsRPRFixed = !strValue.Equals("0");

			ladderPreferences.RPRColumnNo = iniFile.ReadValue("Display", "RPR Column", ladderPreferences.RPRColumnNo);
			ladderPreferences.CanShowContinuousRung = iniFile.ReadValue("Display", "Continuous Rung", Convert.ToUInt16(ladderPreferences.CanShowContinuousRung));


      string globalIniFileName;
      // Built from the application path, a WindLDR folder and WINDLDR.ini joined with the platform
      // separator; this file is only a fallback source for colours and is never written by this
      // class.
      globalIniFileName = ConfigurationManager.ApplicationPath + System.IO.Path.DirectorySeparatorChar + "WindLDR" + System.IO.Path.DirectorySeparatorChar + "WINDLDR.ini";
      // Starting from the project file means that, when the global file does not exist, each
      // colour fallback below reads the same key from the same file again and gets the same value.
      INIFile globalIniFileObject = iniFile;

      if (System.IO.File.Exists(globalIniFileName))
      {
        globalIniFileObject = new INIFile(globalIniFileName);
        globalIniFileObject.ReadSections();
      }

      /* Background color */
      GlobalObjects.BackgroundColor = Color.FromArgb(iniFile.ReadValue("Display", "BackGroundColor", Color.White.ToArgb()));
      // A colour made with FromArgb has its ARGB value in hex as its Name, so Name is "0" exactly
      // when the stored value is 0, which is treated as unset. Here the global read defaults to
      // opaque white, so a background missing from the global file ends up white.
      if (GlobalObjects.BackgroundColor.Name.Equals("0"))
      {
        GlobalObjects.BackgroundColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "BackGroundColor", Color.White.ToArgb()));
      }
      /* End: Background color */

      /* Rung number and edit area color */
      ladderPreferences.RungIndexColor = Color.FromArgb(iniFile.ReadValue("Display", "RungNumbersColor", ladderPreferences.RungIndexColor.ToArgb()));
      // Unlike the background, the global default here is the colour just read, which is 0, so if
      // the global file also lacks RungNumbersColor the colour stays at ARGB 0; each colour below
      // behaves the same way.
      if (ladderPreferences.RungIndexColor.Name.Equals("0"))
      {
        ladderPreferences.RungIndexColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "RungNumbersColor", ladderPreferences.RungIndexColor.ToArgb()));
      }
      /* End: Rung number and edit area color */

      /* Line color */
      ladderPreferences.LadderLineColor = Color.FromArgb(iniFile.ReadValue("Display", "LineColor", ladderPreferences.LadderLineColor.ToArgb()));
      if (ladderPreferences.LadderLineColor.Name.Equals("0"))
      {
        ladderPreferences.LadderLineColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "LineColor", ladderPreferences.LadderLineColor.ToArgb()));
      }
      /* End: Line color */

      /* Line number color */
      ladderPreferences.LineNumberColor = Color.FromArgb(iniFile.ReadValue("Display", "LineNumberColor", ladderPreferences.LineNumberColor.ToArgb()));
      if (ladderPreferences.LineNumberColor.Name.Equals("0"))
      {
        ladderPreferences.LineNumberColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "LineNumberColor", ladderPreferences.LineNumberColor.ToArgb()));
      }
      /* End: Line Number color */

      /* Cursor Border color */
      ladderPreferences.CursorBorderColor = Color.FromArgb(iniFile.ReadValue("Display", "CursorBorderColor", ladderPreferences.CursorBorderColor.ToArgb()));
      if (ladderPreferences.CursorBorderColor.Name.Equals("0"))
      {
        ladderPreferences.CursorBorderColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "CursorBorderColor", ladderPreferences.CursorBorderColor.ToArgb()));
      }
      /* End: Cursor Border color */

      /* Cursor Back color */
      ladderPreferences.CursorBackColor = Color.FromArgb(iniFile.ReadValue("Display", "CursorBackColor", ladderPreferences.CursorBackColor.ToArgb()));
      if (ladderPreferences.CursorBackColor.Name.Equals("0"))
      {
        ladderPreferences.CursorBackColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "CursorBackColor", ladderPreferences.CursorBackColor.ToArgb()));
      }
      /* End: Cursor Back color */

      /* Comment (Test) color */
      ladderPreferences.CoilNameColor = Color.FromArgb(iniFile.ReadValue("Display", "TestColor", ladderPreferences.CoilNameColor.ToArgb()));
      if (ladderPreferences.CoilNameColor.Name.Equals("0"))
      {
        ladderPreferences.CoilNameColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "TestColor", ladderPreferences.CoilNameColor.ToArgb()));
      }
      // Copied after the fallback, so the global text colour matches the final "TestColor" value.
      GlobalObjects.TextColor = ladderPreferences.CoilNameColor;
      /* End: Comment (Test) color */

      /* Mnemonic Address (Device, Operand) color */
      ladderPreferences.TagColor = Color.FromArgb(iniFile.ReadValue("Display", "DeviceAddressColor", ladderPreferences.TagColor.ToArgb()));
      if (ladderPreferences.TagColor.Name.Equals("0"))
      {
        ladderPreferences.TagColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "DeviceAddressColor", ladderPreferences.TagColor.ToArgb()));
      }
      /* End: Mnemonic Address (Device, Operand) color */

      /* Monitor Value Background color */
      ladderPreferences.MonitoredValueColor = Color.FromArgb(iniFile.ReadValue("Display", "MonitoredValueColor", ladderPreferences.MonitoredValueColor.ToArgb()));
      if (ladderPreferences.MonitoredValueColor.Name.Equals("0"))
      {
        ladderPreferences.MonitoredValueColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "MonitoredValueColor", ladderPreferences.MonitoredValueColor.ToArgb()));
      }
      /* End: Monitor Value Background color */

      /* Monitor Highlight color */
      ladderPreferences.HighlightMonitorColor = Color.FromArgb(iniFile.ReadValue("Display", "MonitorHighlightColor", ladderPreferences.HighlightMonitorColor.ToArgb()));
      if (ladderPreferences.HighlightMonitorColor.Name.Equals("0"))
      {
        ladderPreferences.HighlightMonitorColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "MonitorHighlightColor", ladderPreferences.HighlightMonitorColor.ToArgb()));
      }
      /* End: Monitor Highlight color */

      /* Online Edit Highlight color */
      ladderPreferences.HighlightOnlineEditColor = Color.FromArgb(iniFile.ReadValue("Display", "OnlineEditHighlightColor", ladderPreferences.HighlightOnlineEditColor.ToArgb()));
      if (ladderPreferences.HighlightOnlineEditColor.Name.Equals("0"))
      {
        ladderPreferences.HighlightOnlineEditColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "OnlineEditHighlightColor", ladderPreferences.HighlightOnlineEditColor.ToArgb()));
      }
      /* End: Online Edit Highlight color */

      /* Simulation Highlight color */
      ladderPreferences.HighlightSimulationColor = Color.FromArgb(iniFile.ReadValue("Display", "SimulationHighlightColor", ladderPreferences.HighlightSimulationColor.ToArgb()));
      if (ladderPreferences.HighlightSimulationColor.Name.Equals("0"))
      {
        ladderPreferences.HighlightSimulationColor = Color.FromArgb(globalIniFileObject.ReadValue("Display", "SimulationHighlightColor", ladderPreferences.HighlightSimulationColor.ToArgb()));
      }
      /* End: Simulation Highlight color */

      string faceName = ladderPreferences.RungFont.FontFamily.Name.ToString();
      int fontHight = Convert.ToInt32(ladderPreferences.RungFont.Size);
      uint dItalic = Convert.ToUInt32(ladderPreferences.RungFont.Italic);
      uint dBold = Convert.ToUInt32(ladderPreferences.RungFont.Bold);
      uint dUnderline = Convert.ToUInt32(ladderPreferences.RungFont.Underline);

      faceName = iniFile.ReadValue("Font", "FaceName", faceName);
      fontHight = iniFile.ReadValue("Font", "Height", fontHight);
      // Style keys are read as unsigned numbers; the finally block turns a style on for any
      // nonzero value.
      dBold = iniFile.ReadValue("Font", "Bold", dBold);
      dItalic = iniFile.ReadValue("Font", "Italic", dItalic);
      dUnderline = iniFile.ReadValue("Font", "UnderLine", dUnderline);

      Font tempFont = null;

      try
      {
        // This plain font only tests whether the face name and height can build a Font and is
        // always replaced in the finally block. A stored Height of 0, for example, makes this
        // constructor throw, so the catch swaps in the default face at size 10 and the stored
        // styles are still applied.
        tempFont = new Font(faceName, Convert.ToSingle(fontHight), FontStyle.Regular);
      }
      catch
      {
        // When the face name cannot be used, the system default face is taken instead. The finally
        // block still runs after this return, so the final font is built from the default face
        // with the default height.
        tempFont = new Font(SystemFonts.DefaultFont.FontFamily, 10.0f, FontStyle.Regular);
        fontHight = Convert.ToInt32(tempFont.Size);
        faceName = SystemFonts.DefaultFont.Name;
        return;
      }
      finally
      {
        // Runs after both the successful try and the catch, so the style flags from the file are
        // applied either way; only the face name and height differ between the two paths.
        FontStyle testStyl = FontStyle.Regular;

        if (dBold != 0)
        {
          testStyl |= FontStyle.Bold;
        }

        if (dItalic != 0)
        {
          testStyl |= FontStyle.Italic;
        }

        if (dUnderline != 0)
        {
          testStyl |= FontStyle.Underline;
        }

        tempFont = new Font(faceName, Convert.ToSingle(fontHight), testStyl);
        ladderPreferences.RungFont = tempFont;
        // Font.Height is the font's line spacing in pixels, kept here as the average character
        // height.
        ladderPreferences.AvrageCharacterHeight = tempFont.Height;
      }
    }

    /// <summary>
    /// Writes every key the reader looks for, in the same sections, from the current preferences
    /// and GlobalObjects.BackgroundColor. Colours go only to this file, so a colour of 0 saved here
    /// falls back to the global file again on the next read.
    /// </summary>
    public void WriteRungParamters(string fileName)
    {
      string strValue = string.Empty;
      INIFile iniFile = INICollection.Instance.GetINIFile(fileName);

      LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;

      iniFile.WriteValue("Coil", "Height", ladderPreferences.CoilHeight.ToString());
      iniFile.WriteValue("Coil", "Width", ladderPreferences.CoilWidth.ToString());

      iniFile.WriteValue("Display", "Ladder Diagram", Convert.ToUInt16(ladderPreferences.CanDisplayLadderDiagram).ToString());
      iniFile.WriteValue("Display", "Rung Comment", Convert.ToUInt16(ladderPreferences.CanDisplayRungComment).ToString());
      iniFile.WriteValue("Display", "Mnemonics", Convert.ToUInt16(ladderPreferences.CanDisplayMnemonics).ToString());
      iniFile.WriteValue("Display", "Machine Code", Convert.ToUInt16(ladderPreferences.CanDisplayMachineCode).ToString());
      // Convert.ToUInt16 throws OverflowException for values below 0 or above 65535, which ends
      // the method with the keys above already written and the rest not.
      iniFile.WriteValue("Display", "Comment Lines", Convert.ToUInt16(ladderPreferences.CommentLinesPerCoil).ToString());
      iniFile.WriteValue("Display", "Ladder Separator Lines", Convert.ToUInt16(ladderPreferences.LadderLineSeperator).ToString());
      iniFile.WriteValue("Display", "Line Width", Convert.ToUInt16(ladderPreferences.LadderLineWidth).ToString());
      iniFile.WriteValue("Display", "Rung Separator Lines", Convert.ToUInt16(ladderPreferences.RungSeperatorHeight).ToString());
      iniFile.WriteValue("Display", "Comment Width", Convert.ToUInt16(ladderPreferences.CommentWidth).ToString());
      iniFile.WriteValue("Display", "Show Tag Name", Convert.ToUInt16(ladderPreferences.CanShowTagName).ToString());
      iniFile.WriteValue("Display", "Show Allocation Number", Convert.ToUInt16(ladderPreferences.CanShowAllocationNumber).ToString());
      // Stored as "1" or "0"; the reader's text test gives false only for "0".
      iniFile.WriteValue("Display", "RPR Fixed", (ladderPreferences.IsRPRFixed == true ? 1 : 0).ToString());
      iniFile.WriteValue("Display", "RPR Column", Convert.ToUInt16(ladderPreferences.RPRColumnNo).ToString());
      iniFile.WriteValue("Display", "Continuous Rung", Convert.ToUInt16(ladderPreferences.CanShowContinuousRung).ToString());

      /* Background Color */
      iniFile.WriteValue("Display", "BackGroundColor", Convert.ToString(GlobalObjects.BackgroundColor.ToArgb()));
      /* End: Background Color */

      /* Ladder Brush color - Rung number and edit area color */
      iniFile.WriteValue("Display", "RungNumbersColor", Convert.ToString(ladderPreferences.RungIndexColor.ToArgb()));
      /* End: Ladder Brush color - Rung number and edit area color */

      /* Line color */
      iniFile.WriteValue("Display", "LineColor", Convert.ToString(ladderPreferences.LadderLineColor.ToArgb()));
      /* End: Line color */

      /* Line number color */
      iniFile.WriteValue("Display", "LineNumberColor", Convert.ToString(ladderPreferences.LineNumberColor.ToArgb()));
      /* End: Line Number color */

      /* Cursor Border color */
      iniFile.WriteValue("Display", "CursorBorderColor", Convert.ToString(ladderPreferences.CursorBorderColor.ToArgb()));
      /* End: Cursor Border color */

      /* Cursor Back color */
      iniFile.WriteValue("Display", "CursorBackColor", Convert.ToString(ladderPreferences.CursorBackColor.ToArgb()));
      /* End: Cursor Back color */

      /* Test color */
      iniFile.WriteValue("Display", "TestColor", Convert.ToString(ladderPreferences.CoilNameColor.ToArgb()));
      /* End: Test color */

      /* Device Address color */
      iniFile.WriteValue("Display", "DeviceAddressColor", Convert.ToString(ladderPreferences.TagColor.ToArgb()));
      /* End: Device Address color */

      /* Monitored Value color */
      iniFile.WriteValue("Display", "MonitoredValueColor", Convert.ToString(ladderPreferences.MonitoredValueColor.ToArgb()));
      /* End: Monitored Value color */

      /* Highlight Monitor color */
      iniFile.WriteValue("Display", "MonitorHighlightColor", Convert.ToString(ladderPreferences.HighlightMonitorColor.ToArgb()));
      /* End: Highlight Monitor color */

      /* Online Edit Highlight color */
      iniFile.WriteValue("Display", "OnlineEditHighlightColor", Convert.ToString(ladderPreferences.HighlightOnlineEditColor.ToArgb()));
      /* End: Online Edit Highlight color */

      /* Simulation Highlight color */
      iniFile.WriteValue("Display", "SimulationHighlightColor", Convert.ToString(ladderPreferences.HighlightSimulationColor.ToArgb()));
      /* End: Simulation Highlight color */

      /* Font size, bold, italic etc */
      iniFile.WriteValue("Font", "FaceName", ladderPreferences.RungFont.FontFamily.Name.ToString());
      // Size is written with Single.ToString, so a fractional size appears as text such as "9.75",
      // while the reader asks for this key with an int default.
      iniFile.WriteValue("Font", "Height", ladderPreferences.RungFont.Size.ToString());

      // Each style is stored as "1" or "0", in line with the reader's rule that any nonzero value
      // turns the style on; the key spelling "UnderLine" must match the reader's.
      if (ladderPreferences.RungFont.Bold == true)
      {
        iniFile.WriteValue("Font", "Bold", "1");
      }
      else
      {
        iniFile.WriteValue("Font", "Bold", "0");
      }

      if (ladderPreferences.RungFont.Italic == true)
      {
        iniFile.WriteValue("Font", "Italic", "1");
      }
      else
      {
        iniFile.WriteValue("Font", "Italic", "0");
      }

      if (ladderPreferences.RungFont.Underline == true)
      {
        iniFile.WriteValue("Font", "UnderLine", "1");
      }
      else
      {
        iniFile.WriteValue("Font", "UnderLine", "0");
      }
      /* End: Font size, bold, italic etc */
    }
  }
}
