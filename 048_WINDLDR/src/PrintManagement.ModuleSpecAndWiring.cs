/*
 * Supplies the printed details for one FC6A expansion module: its localized description, its
 * wiring diagram in the current UI language, its print category, and a table of its device
 * addresses. The description and diagram lookups both try a fixed switch on the module type first.
 * Only when that yields nothing do they ask ExpansionModuleResources, treating a non-null
 * GetDetailedCPUImageToDisplay result as proof that the type is known by a detailed name.
 * Show_Area4_Digital reads shared state rather than parameters for the module it prints:
 * FC6A_SlotNo, ModuleTypeNo, listOfConfiguredModules and fc6aExpansionModulesInfo. Whatever those
 * hold at the time of the call decides which module is drawn and where its addresses start. The
 * category strings returned by GetSelectModuleType and the text from xmlResourceManager are
 * members of this class defined elsewhere in it.
 */
#region Using Directives

using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;

#endregion Using Directives

namespace WINDLDR
{
    internal partial class PrintManagement
    {
        /// <summary>
        /// Maps a module type name to its localized description text. The explicit cases are
        /// checked before the generic key built from the detailed name.
        /// </summary>
        private string GetModuleSpecToString(string moduleType)
        {

            // Starting at null is what lets the check after the switch tell whether any case
            // assigned a description; an initial empty string would bypass the fallback.
            string selectModuleDescription = null;

            // A C# string switch compares ordinally and case-sensitively, so a type differing only
            // in letter case from a constant matches no case. There is no default branch, so an
            // unmatched type leaves the variable null and moves on to the fallback.
            switch (moduleType)
            {
                // Each case pairs one module constant with a fixed resource key of the form
                // FC6A_<name>_DESCRIPTION. A new module type either needs its own case here or
                // must be reachable through the detailed-name fallback below.
                case FC6AExpansionModulesInfo.FC6A_N08B1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_N08B1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_N16B1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_N16B1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_N16B3:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_N16B3_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_N32B3:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_N32B3_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_R081:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_R081_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_R161:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_R161_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T08P1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T08P1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T16P1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T16P1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T16P3:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T16P3_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T32P3:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T32P3_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_M08BR1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_M08BR1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_M24BR1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_M24BR1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T08K1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T08K1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T16K1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T16K1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T16K3:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T16K3_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T32K3:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T32K3_DESCRIPTION");
                    break;
                // Cases are grouped by hardware family rather than sorted, so a search for an
                // existing type is safer than assuming its position when adding or changing
                // entries.
                case FC6AExpansionModulesInfo.FC6A_N08A11:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_N08A11_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J2C1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J2C1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J4A1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J4A1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J8A1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J8A1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_K4A1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_K4A1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_L06A1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_L06A1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_L03CN1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_L03CN1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J4CN1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J4CN1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J8CU1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J8CU1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J4CH1Y:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J4CH1Y_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_K2A1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_K2A1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_F2MR1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_F2MR1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_F2M1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_F2M1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_EXM2:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_EXM2_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_EXM1M:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_EXM1M_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_EXM1S:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_EXM1S_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_PH1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PH1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_HPH1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_HPH1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_SIF52:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_SIF52_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_PJ2A:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PJ2A_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_PJ2CP:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PJ2CP_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_PK2AV:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PK2AV_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_PK2AW:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PK2AW_DESCRIPTION");
                    break;
                // These five labels are written without the FC6AExpansionModulesInfo qualifier,
                // unlike their neighbours. Their resource keys still follow the same FC6A_
                // underscore pattern.
                case FC6APN4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PN4_DESCRIPTION");
                    break;
                case FC6APMS4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PMS4_DESCRIPTION");
                    break;
                case FC6APMK4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PMK4_DESCRIPTION");
                    break;
                case FC6APTS4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PTS4_DESCRIPTION");
                    break;
                case FC6APTK4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PTK4_DESCRIPTION");
                    break;
                // FC6A_PC1, FC6A_PC3 and FC6A_PC4 all have description keys here, although only
                // the first two have diagram cases in the wiring method below.
                case FC6AExpansionModulesInfo.FC6A_PC1:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PC1_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_PC3:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PC3_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_PC4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_PC4_DESCRIPTION");
                    break;
                // From here the cases repeat the earlier families with the names ending in 4
                // instead of 1 or 3. Each still gets its own distinct key, with no sharing between
                // the two series.
                case FC6AExpansionModulesInfo.FC6A_N08B4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_N08B4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_N16B4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_N16B4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_N08A14:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_N08A14_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_R084:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_R084_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_R164:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_R164_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T08P4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T08P4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T16P4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T16P4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T08K4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T08K4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T16K4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_T16K4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_M08BR4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_M08BR4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_M24BR4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_M24BR4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J2C4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J2C4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J4A4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J4A4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J8A4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J8A4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_K4A4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_K4A4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_L06A4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_L06A4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_L03CN4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_L03CN4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J4CN4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J4CN4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J8CU4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J8CU4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_K2A4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_K2A4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J4CH4Y:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_J4CH4Y_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_F2MR4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_F2MR4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_F2M4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_F2M4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_EXM24:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_EXM24_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_EXM1S4:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_EXM1S4_DESCRIPTION");
                    break;
                case FC6AExpansionModulesInfo.FC6A_SIF524:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_SIF524_DESCRIPTION");
                    break;
                // This is the last explicit case. Any later type reaches a description only
                // through the fallback.
                case FC6AExpansionModulesInfo.FC6A_SAK64:
                    selectModuleDescription = xmlResourceManager.GetMLString("FC6A_SAK64_DESCRIPTION");
                    break;
            }

            // The fallback runs only when no case above matched. It builds the key by turning
            // hyphens into underscores, so a type "A-B" looks up "A_B_DESCRIPTION".
            if (selectModuleDescription == null && ExpansionModuleResources.GetDetailedCPUImageToDisplay(moduleType) != null)
            {
                // The image returned by GetDetailedCPUImageToDisplay is not kept; it serves only
                // as a membership test. Replace swaps every hyphen, not just the first, so a name
                // with two hyphens yields a key with two underscores.
                selectModuleDescription = xmlResourceManager.GetMLString(moduleType.Replace("-", "_") + "_DESCRIPTION");
            }

            // The result is null when the type matches no case and is not in
            // Constants.DetailedPLCName.
            return selectModuleDescription;
        }

        /// <summary>
        /// Returns the wiring diagram for moduleType in the current UI language, or null when none
        /// is embedded. The caller owns the returned Bitmap.
        /// </summary>
        private System.Drawing.Image GetWiringImageToDisplay(string moduleType)
        {
            // Stays null unless a resource stream is found, so null is the "no diagram" result
            // seen by callers.
            Image img = null;
            // The options singleton is read once. SelectedLanguage is compared with enum names
            // using string equality, which is exact and case-sensitive.
            WindLDROptionsData options = WindLDROptionsData.Instance;
            // Japanese is the default. Any selected language that is not one of the five checked
            // below also gets the Japanese diagrams.
            string lang = Languages.Japanese.ToString();

            if (options.SelectedLanguage == Languages.Chinese.ToString())
            {
                lang = Languages.Chinese.ToString();
            }
            else if (options.SelectedLanguage == Languages.English.ToString())
            {
                // Each branch copies the matched enum name, so lang always equals SelectedLanguage
                // when one of the five checks succeeds.
                lang = Languages.English.ToString();
            }
            else if (options.SelectedLanguage == Languages.French.ToString())
            {
                lang = Languages.French.ToString();
            }
            else if (options.SelectedLanguage == Languages.Italian.ToString())
            {
                lang = Languages.Italian.ToString();
            }
            else if (options.SelectedLanguage == Languages.German.ToString())
            {
                lang = Languages.German.ToString();
            }
            // GetExecutingAssembly returns the assembly containing this code, which is where the
            // diagram images are looked up. Diagrams embedded in another assembly would not be
            // found.
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // A null stream means no diagram has been chosen yet. Both the detailed-name fallback
            // and the final Bitmap step test for it.
            Stream stream = null;
            // Several types that have a description case above have no case here, for example
            // FC6A_PC4 and FC6A_SAK64. They depend on the detailed-name lookup after the switch,
            // or else produce a null image.
            switch (moduleType)
            {
                case FC6AExpansionModulesInfo.FC6A_N08B1:
                    // GetManifestResourceStream returns null rather than throwing when no resource
                    // has that exact name. A diagram missing for one language therefore yields no
                    // image instead of an error.
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".InputM_Terminal_FC6A-N08B1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_N16B1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".InputM_Terminal_FC6A-N16B1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_N16B3:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".InputM_Terminal_FC6A-N16B3.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_N32B3:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".InputM_Terminal_FC6A-N32B3.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_R081:
                    // The file name prefix, InputM, OutputM, AnalogM and so on, is part of the
                    // embedded name. It has to be reproduced exactly even though it is not derived
                    // from the module type.
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-R081.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_R161:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-R161.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T08P1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T08P1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T16P1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T16P1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T16P3:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T16P3.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T32P3:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T32P3.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_M08BR1:
                    // This mixed module uses the In-OutputM prefix, whereas FC6A_M24BR1 below uses
                    // InputM. Each string must simply match its embedded file.
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".In-OutputM_Terminal_FC6A-M08BR1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_M24BR1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".InputM_Terminal_FC6A-M24BR1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T08K1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T08K1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T16K1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T16K1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T16K3:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T16K3.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_T32K3:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T32K3.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_N08A11:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".InputM_Terminal_FC6A-N08A11.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J2C1:
                    // Analog modules share the AnalogM_Terminal_ prefix, with the module name
                    // after it containing a hyphen, not an underscore.
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J2C1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J4A1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J4A1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J8A1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J8A1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_K4A1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-K4A1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_L06A1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-L06A1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_L03CN1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-L03CN1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J4CN1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J4CN1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J8CU1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J8CU1.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_J4CH1Y:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J4CH1Y.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_K2A1:
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-K2A1.png");
                    break;
                // Both module types share one diagram, and so do the pair further down.
                case FC6AExpansionModulesInfo.FC6A_F2MR1:
                case FC6AExpansionModulesInfo.FC6A_F2M1:
                    // The ## characters are literal text in the resource name, not a pattern
                    // filled in at run time.
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".PIDM_Terminal_FC6A-FM##.png");
                    break;
                case FC6AExpansionModulesInfo.FC6A_SIF52:
                    // The communication module diagram carries an _01 suffix in its name, which
                    // must be kept when the resource is renamed or replaced.
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".CommM_Terminal_FC6A-SIF52_01.png");
                    break;

                case FC6AExpansionModulesInfo.FC6A_EXM2:
                    // The EXM2 diagram name puts the module name in the middle rather than after a
                    // Terminal_FC6A- prefix.
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".Terminal_EXM2_DC24V-Power-IN.png");
                    break;
                 case FC6AExpansionModulesInfo.FC6A_PJ2A:
                      // Cartridge diagrams use lower-case analog_cartridge_ and digital_cartridge_
                      // prefixes. Resource names must match in letter case as well.
                      stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".analog_cartridge_FC6A-PJ2A.png");
                      break;
                 case FC6AExpansionModulesInfo.FC6A_PJ2CP:
                      stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".analog_cartridge_FC6A-PJ2CP.png");
                      break;
                 case FC6AExpansionModulesInfo.FC6A_PK2AV:
                      stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".analog_cartridge_FC6A-PK2AV.png");
                      break;
                 case FC6AExpansionModulesInfo.FC6A_PK2AW:
                      stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".analog_cartridge_FC6A-PK2AW.png");
                      break;
                 case FC6APN4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".digital_cartridge_FC6A-PN4.png");
                     break;
                 case FC6APMS4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".digital_cartridge_FC6A-PMS4.png");
                     break;
                 case FC6APMK4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".digital_cartridge_FC6A-PMK4.png");
                     break;
                 case FC6APTS4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".digital_cartridge_FC6A-PTS4.png");
                     break;
                 case FC6APTK4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".digital_cartridge_FC6A-PTK4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_PC1:
                      // For these two the module name comes first, followed by _Circuit, unlike
                      // the Terminal-based names above.
                      stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".FC6A-PC1_Circuit.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_PC3:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".FC6A-PC3_Circuit.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_N08B4:
                     // The series ending in 4 repeats the naming of the earlier families, with one
                     // file per module.
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".InputM_Terminal_FC6A-N08B4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_N16B4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".InputM_Terminal_FC6A-N16B4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_N08A14:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".InputM_Terminal_FC6A-N08A14.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_R084:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-R084.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_R164:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-R164.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_T08P4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T08P4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_T16P4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T16P4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_T08K4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T08K4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_T16K4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".OutputM_Terminal_FC6A-T16K4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_M08BR4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".In-OutputM_Terminal_FC6A-M08BR4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_M24BR4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".InputM_Terminal_FC6A-M24BR4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_J2C4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J2C4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_J4A4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J4A4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_J8A4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J8A4.png");
                     break;
                 // FC6A_K2A4 appears before FC6A_K4A4 here, unlike the order in the description
                 // switch. The order of cases has no effect because each label is distinct.
                 case FC6AExpansionModulesInfo.FC6A_K2A4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-K2A4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_K4A4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-K4A4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_L06A4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-L06A4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_L03CN4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-L03CN4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_J4CN4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J4CN4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_J4CH4Y:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J4CH4Y.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_J8CU4:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".AnalogM_Terminal_FC6A-J8CU4.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_F2MR4:
                 case FC6AExpansionModulesInfo.FC6A_F2M4:
                     // Both PID types of this series load the same file as the earlier PID pair,
                     // so all four share one image per language.
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".PIDM_Terminal_FC6A-FM##.png");
                     break;
                 case FC6AExpansionModulesInfo.FC6A_SIF524:
                      // Like FC6A_SIF52, this name carries the _01 suffix.
                      stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".CommM_Terminal_FC6A-SIF524_01.png");
                      break;
                 case FC6AExpansionModulesInfo.FC6A_EXM24:
                     stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + ".Terminal_EXM24_DC24V-Power-IN.png");
                     break;
                // This type deliberately gets no diagram from the switch. The detailed-name lookup
                // below can still supply one if the type is listed there.
                case FC6AExpansionModulesInfo.FC6A_EXM1S4:
                    break;
            }

            // The detailed-name lookup only runs when the switch produced no stream, so a switch
            // entry always takes priority over the file name from ExpansionModuleResources. An
            // empty or null file name skips the lookup.
            if (stream == null && ExpansionModuleResources.GetDetailedCPUImageToDisplay(moduleType) != null)
            {
                // The file name from ExpansionModuleResources is appended as is after the language
                // segment, so it must already include its extension.
                string connectionDiagramFileName = ExpansionModuleResources.GetConnectionDiagramFileNameFromDetailedCPUName(moduleType);
                if (!string.IsNullOrEmpty(connectionDiagramFileName))
                {
                    // This can still yield null if the named file is not embedded for the chosen
                    // language folder.
                    stream = assembly.GetManifestResourceStream("WINDLDR.Resources.ConnectionDiagram." + lang + "." + connectionDiagramFileName);
                }
            }

            // A null stream returns a null image rather than throwing, so callers must handle
            // modules that have no diagram.
            if (stream != null)
            {
                // GDI+ reads from the stream for as long as the Bitmap lives, so the stream stays
                // open here and must not be wrapped in a using block or closed before the returned
                // image is disposed.
                img = new System.Drawing.Bitmap(stream);
            }

            // Returns either null or a new Bitmap. The Bitmap's backing stream is opened in this
            // method and closed nowhere in it.
            return img;
        }

        /// <summary>
        /// Returns the print category for a module type. The checks run in order and the first
        /// match wins, so reordering them changes the category of any type that satisfies more than
        /// one test.
        /// </summary>
        string GetSelectModuleType(string moduleType)
        {
            // Digital I/O is tested first, so a type this predicate accepts never reaches any of
            // the later categories.
            if (FC6AExpansionModulesInfo.IsDigitalIOModule(moduleType))
            {
                return DigitalIOModule;
            }
            else if (FC6AExpansionModulesInfo.IsAnalogIOModule(moduleType))
            {
                // PID modules are told apart only inside the analog branch, so a type gets
                // PIDModule only if IsAnalogIOModule also accepts it.
                return (FC6AExpansionModulesInfo.IsPIDModule(moduleType)) ? PIDModule : AnalogIOModule;
            }
            else if (FC6AExpansionModulesInfo.IsExpansionBoosterModule(moduleType) || FC6AExpansionModulesInfo.IsExpansionMasterModule(moduleType) || FC6AExpansionModulesInfo.IsExpansionSlaveModule(moduleType))
            {
                // Booster, master and slave expansion modules are all printed under the single
                // BoosterModule category.
                return BoosterModule;
            }
            else if (FC6AExpansionModulesInfo.IsCartridgeBaseModule(moduleType))
            {
                // Cartridge base modules are tested before communication, HMI and cartridge types,
                // so the order matters for any type that could satisfy several of them.
                return CartridgeBaseModule;
            }
            else if (FC6AExpansionModulesInfo.IsCommunicationModule(moduleType))
            {
                return CommunicationModule;
            }
            else if (FC6AExpansionModulesInfo.IsHMIModule(moduleType))
            {
                // The HMI check precedes every cartridge check.
                return HMIModule;
            }
            else if (FC6AExpansionModulesInfo.IsAnalogCartridge(moduleType))
            {
                // Analog cartridges are classified separately from analog I/O modules, which are
                // tested earlier on.
                return AnalogCartridge;
            }
            else if (FC6AExpansionModulesInfo.IsDigitalIOCartridge(moduleType))
            {
                return DigitalCartridge;
            }
            else if (FC6AExpansionModulesInfo.IsCommunicationCartridge(moduleType) || FC6AExpansionModulesInfo.IsBluetoothCartridge(moduleType))
            {
                // Communication and Bluetooth cartridges share one category.
                return CommunicationCartridge;
            }
            else if (FC6AExpansionModulesInfo.IsSafetyRelayModule(moduleType))
            {
                // The safety relay check is tested just before the CPU check.
                return SafetyRelayModule;
            }
            else if (FC6AExpansionModulesInfo.IsCPUModule(moduleType))
            {
                // CPU modules are tested last, so a CPU type also accepted by an earlier predicate
                // would be printed under that earlier category.
                return CPUModule;
            }
            else
            {
                // Types that match no category produce an empty string, never null.
                return string.Empty;
            }
        }

        /// <summary>
        /// Draws the device table for the module at FC6A_SlotNo on the given row. The table has a
        /// header row and then one row per input and output address.
        /// </summary>
        private void Show_Area4_Digital(Graphics g ,int PrintTop , int PrintLeft , int printHeight , int one_printwidth, int string_space_X, int string_space_Y, int row = 0)
        {
            // Receives this module's input count further down. The zero set here is never used.
            int inputStartIndex = 0;
            // Running total of the adjusted input counts of all preceding modules in the row. It
            // becomes the address offset of this module's first input.
            int startCount = 0;
            // Receives this module's output count further down.
            int end_count = 0;
            // Running total of the adjusted output counts of preceding modules. Despite its name,
            // it is the offset of this module's first output, not an end position.
            int output_end_count = 0;

            // Declared outside the loop, but not read after the loop finishes.
            int k = 0;
            // On row 0, counting starts just after the CPU module, so the CPU's own I/O and
            // anything before it never shift the expansion addresses. On other rows, counting
            // starts at index 0.
            int firstModuleIndex = row == 0 ? fc6aExpansionModulesInfo.GetCPUModuleIndex() + 1 : 0;
            // The upper bound is exclusive: modules at indexes before the selected slot's index
            // are summed, and the selected module itself is not. When FC6A_SlotNo is zero or
            // negative the bound is 0, the loop does not run and both offsets stay 0.
            int m_loop_to_with_slot_no = FC6A_SlotNo > 0 ? fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(row,FC6A_SlotNo) : 0;
            // Example: on row 0 with the CPU at index 0, firstModuleIndex is 1. If
            // ConvertSlotNoToModuleIndex returns 3, modules at indexes 1 and 2 are summed.
            for (k = firstModuleIndex; k < m_loop_to_with_slot_no; k++)
            {
                // Indexes the configured list first by row and then by module index, so k must
                // stay below the length of that row's list. ConvertSlotNoToModuleIndex supplies
                // the bound.
                string m = this.listOfConfiguredModules[row][k].FC6AExpansionModuleType;
                // The offsets add up the adjusted counts of every earlier module. For example, if
                // the modules before this slot adjust to 8 and 16 inputs, startCount is 24 and
                // this module's first input row follows those 24.
                startCount += ExpansionModuleEditor.AdjustDeviceCount(m, ExpansionModuleEditor.GetNumberOfInputs(m));
                // Inputs and outputs accumulate in the same pass. Both counts go through
                // AdjustDeviceCount, so the offsets follow the adjusted figures rather than the
                // raw counts from GetNumberOfInputs and GetNumberOfOutputs.
                output_end_count += ExpansionModuleEditor.AdjustDeviceCount(m, ExpansionModuleEditor.GetNumberOfOutputs(m));
            }

            // Despite its name, this holds the input count of ModuleTypeNo, not an index. It is
            // passed as the number of rows to generate, and startCount supplies the offset.
            inputStartIndex = ExpansionModuleEditor.GetNumberOfInputs(ModuleTypeNo);
            // The raw output count of the module being printed. Unlike the offsets, it is not
            // passed through AdjustDeviceCount.
            end_count = ExpansionModuleEditor.GetNumberOfOutputs(ModuleTypeNo);

           

            // Entry 0 is the header row. The drawing loop below starts at 1, so nothing other than
            // the header may be inserted before the device rows.
            List<DevicePrintItem> printlist = new List<DevicePrintItem>();
            // The header is a DevicePrintItem like the data rows, so the drawing code handles
            // every row with the same four fields.
            DevicePrintItem printitem = new DevicePrintItem();
            // Each header cell is fetched with a resource key plus a second English text argument,
            // giving four localized column titles.
            printitem.deviceaddress = xmlResourceManager.GetMLString("ALLOCATION_NO_0", "Device Address");
            printitem.tagName = xmlResourceManager.GetMLString("TAG_NAME_0", "Tag Name");
            printitem.comment = xmlResourceManager.GetMLString("COMMENT_0", "Comment");
            printitem.used = xmlResourceManager.GetMLString("USED_0", "Used");
            printlist.Add(printitem);

            // Inputs are added before outputs, so the table always lists every "I" row first and
            // then every "Q" row. A module with no inputs or no outputs adds no rows for that
            // prefix.
            SetPrintDeviceData(printlist, inputStartIndex, "I", startCount, ModuleTypeNo);
            // Each call pairs a count with its own offset: inputs use inputStartIndex with
            // startCount, outputs use end_count with output_end_count. Continuing the earlier
            // example, with 24 preceding inputs this module's input rows begin after those 24.
            SetPrintDeviceData(printlist, end_count, "Q", output_end_count, ModuleTypeNo);

            // Row height scales with the printable height. If the result would be below FONT_SIZE,
            // it is replaced with InputTypeCWRE526.
            int cellheight =  (int)((float)printHeight / FONT_COEFFICIENT);
            // The division is done in floating point and then truncated toward zero, so fractional
            // heights round down before the FONT_SIZE comparison.
            if (cellheight < FONT_SIZE)
            {
                cellheight = InputTypeCWRE526;
            }
            // The divisors split one_printwidth into four columns that together fill about 96% of
            // it. With one_printwidth = 1000 the widths truncate to 208, 227, 384 and 142, which
            // is 961 in total. Changing one divisor changes the x position of every column to its
            // right.
            int deviceaddresswidth = (int)(one_printwidth / 4.8);
            // Every divisor is a double, so each division is done in floating point and truncated
            // toward zero by the int cast.
            int tagnamewidth = (int)(one_printwidth / 4.4);
            int commentwidth = (int)(one_printwidth / 2.6);
            // The d suffix makes this a double division like the other three, rather than integer
            // division.
            int usedwidth = (int)(one_printwidth / 7d);


            // The table begins one one_printwidth to the right of PrintLeft, shifted by
            // string_space_X. Every column's x position is this value plus the widths of the
            // columns before it.
            int drawX = PrintLeft + one_printwidth + string_space_X;

            // All rows share this origin. Row m sits exactly m cell heights below it, with the
            // header at m = 0.
            int drawY = PrintTop + string_space_Y;

            // The header is drawn with the flag argument set to true, while the data rows below
            // pass false in the same position. The last two arguments match between them.
            drawRectString(g, printlist[0].deviceaddress, drawX, drawY, deviceaddresswidth, cellheight, 0, true, true);
            // Each column's x position adds the widths of the columns to its left. With
            // one_printwidth = 1000 the four cells start at drawX, drawX + 208, drawX + 435 and
            // drawX + 819.
            drawRectString(g, printlist[0].tagName, drawX + deviceaddresswidth, drawY, tagnamewidth, cellheight, 0, true, true);
            // The comment column starts after both the device address and tag name widths.
            drawRectString(g, printlist[0].comment, drawX + deviceaddresswidth + tagnamewidth, drawY, commentwidth, cellheight, 0, true, true);
            // The last column ends at drawX + 961 in the 1000-wide example, leaving about 4% of
            // one_printwidth unused.
            drawRectString(g, printlist[0].used, drawX + deviceaddresswidth + tagnamewidth + commentwidth, drawY, usedwidth, cellheight, 0, true, true);

            // Rows stack with no page-break check, so row m is drawn at drawY + m * cellheight,
            // however many device rows the module produces.
            for (int m = 1; m < printlist.Count; m++)
            {
                // Each data row repeats the header's x positions and widths, so the columns stay
                // aligned. Only the y position changes with m.
                drawRectString(g, printlist[m].deviceaddress, drawX, drawY + m * cellheight, deviceaddresswidth, cellheight, 0, false, true);
                // The tag name cell of row m uses the same x offset as the tag name header.
                drawRectString(g, printlist[m].tagName, drawX + deviceaddresswidth, drawY + m * cellheight, tagnamewidth, cellheight, 0, false, true);
                // The comment cell of row m is offset by the device address and tag name widths,
                // as in the header.
                drawRectString(g, printlist[m].comment, drawX + deviceaddresswidth + tagnamewidth, drawY + m * cellheight, commentwidth, cellheight, 0, false, true);
                // The used cell closes the row. Its x offset is the sum of the three widths before
                // it, exactly as in the header row.
                drawRectString(g, printlist[m].used, drawX + deviceaddresswidth + tagnamewidth + commentwidth, drawY + m * cellheight, usedwidth, cellheight, 0, false, true);
            }

        }
    }
}
