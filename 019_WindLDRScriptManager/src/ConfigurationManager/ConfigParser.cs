/*
 * Holds, in one lazily created shared instance, the script-instruction data sets for the WLR and
 * WNV launchers, the script format options and a flag for showing the script function list. It
 * also maps between data-type enum values and the data-type labels shown in combo boxes.
 * FillDataTypeCombo clears a combo and loads the localized labels for a launcher, and
 * SelectDataType then picks the item whose text starts with the label for a given enum value,
 * falling back to the first item. GetDataType goes the other way, turning fixed type codes such as
 * "BIN16(I)" into enum values. Item is a plain pair of id and text.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace WindLDR.ScriptManager.ConfigurationManager
{
    public class ConfigManager
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance creates the
        /// one object that all later reads return.
        /// </summary>
        private static ConfigManager cfgManager = null;
        /// <summary>
        /// Each launcher has its own data set. Both start empty and can be replaced whole through
        /// their properties, so code still holding the old reference keeps the old set after a
        /// replace.
        /// </summary>
        private DataSet scriptInstructionsForWLR = new DataSet();
        private DataSet scriptInstructionsForWNV = new DataSet();
        /// <summary>
        /// Default format options returned by ScriptFormatSetting; ScriptHelper reads the font,
        /// size and colours from here when it formats script text.
        /// </summary>
        private ScriptFormat.ScriptFormatOptions scriptFormatSettings = new WindLDR.ScriptManager.ScriptFormat.ScriptFormatOptions();

        /// <summary>
        /// Starts true, so the list counts as shown until a caller sets ShowScriptFunctionList to
        /// false.
        /// </summary>
        private bool showScriptFunctionList = true;

        /// <summary>
        /// Private so that Instance is the only way to obtain an object.
        /// </summary>
        private ConfigManager()
        {
        }

        /// <summary>
        /// Method Name : Instance
        /// 
        /// Purpose : Implement singleton pattern
        /// 
        /// Params :
        /// </summary>
        public static ConfigManager Instance
        {
            get
            {
                // Created on first use rather than when the type loads, so the data sets and
                // options exist only once something asks for them.
                if (cfgManager == null)
                {
                    cfgManager = new ConfigManager();
                }
                return ConfigManager.cfgManager;
            }
        }

        /// <summary>
        /// Method Name : SelectDataType
        /// 
        /// Purpose : To set the default Datatype option
        /// 
        /// Params :
        /// ComboBox cmbDataType
        /// eDataType dataType
        /// ScriptLauncher launcher
        /// </summary>
        public void SelectDataType(ComboBox cmbDataType, WindLDR.ScriptManager.Enums.eDataType dataType, Enums.ScriptLauncher launcher)
        {
            // An empty combo has no index to select, so it is left as is. This is also the state
            // FillDataTypeCombo leaves for a launcher other than WLR or WNV.
            if (cmbDataType.Items.Count < 1)
            {
                return;
            }
            // Stays empty when no case below matches, for example E_DT_BCD4 under WLR or any
            // launcher other than WLR and WNV.
            string datatypeName = string.Empty;
            switch (launcher)
            {
                case Enums.ScriptLauncher.WLR:
                    {
                        // Looks up the label by the same resource ids that FillDataTypeCombo uses
                        // for the five WLR items.
                        switch (dataType)
                        {
                            
                                case Enums.eDataType.E_DT_WORD:
                                    datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Word");
                                    break;
                                case Enums.eDataType.E_DT_INTEGER:
                                    datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Integer");
                                    break;
                                case Enums.eDataType.E_DT_DOUBLE:
                                    datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Double");
                                    break;
                                case Enums.eDataType.E_DT_LONG:
                                    datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Long");
                                    break;
                                case Enums.eDataType.E_DT_FLOAT:
                                    datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Float");
                                    break;
                            
                        }
                    } break;
                case Enums.ScriptLauncher.WNV:
                    {
                        // WNV also knows the two BCD types, matching the seven items
                        // FillDataTypeCombo loads for WNV.
                        switch (dataType)
                        {
                            
                                case Enums.eDataType.E_DT_WORD:
                                    datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Word");
                                    break;
                                case Enums.eDataType.E_DT_INTEGER:
                                    datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Integer");
                                    break;
                                case Enums.eDataType.E_DT_DOUBLE:
                                    datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Double");
                                    break;
                                case Enums.eDataType.E_DT_LONG:
                                    datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Long");
                                    break;
                                case Enums.eDataType.E_DT_BCD4:
                                    datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_BCD4");
                                    break;
                                case Enums.eDataType.E_DT_BCD8:
                                    datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_BCD8");
                                    break;
                            case Enums.eDataType.E_DT_FLOAT:
                                datatypeName = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Float");
                                break;
                        }
                    } break;
                default:
                    {
                        datatypeName = string.Empty;
                    } break;
            }
            // FindString returns the index of the first item whose text begins with the label,
            // ignoring case, or -1 when none does. For example, E_DT_LONG under WLR picks index 3
            // of Word, Integer, Double, Long, Float.
            cmbDataType.SelectedIndex = cmbDataType.FindString(datatypeName);
            // With no match the first item is chosen, which FillDataTypeCombo always makes the
            // Word label.
            if (cmbDataType.SelectedIndex == -1)
            {
                cmbDataType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Turns a type code such as "BIN32(L)" into its enum value for the given launcher. The
        /// match is exact and case-sensitive. A non-empty code not in the launcher's list,
        /// including "BCD4(B)" under WLR, yields E_DT_WORD, while an empty code or a launcher other
        /// than WLR and WNV yields E_DT_INVALID_DATATYPE.
        /// </summary>
        public Enums.eDataType GetDataType(string dataType, Enums.ScriptLauncher launcher)
        {
            Enums.eDataType result;
            if (!dataType.Equals(""))
            {
                if (launcher == Enums.ScriptLauncher.WLR)
                {
                    switch (dataType)
                    {
                        
                            case "UBIN16(W)":
                                result = Enums.eDataType.E_DT_WORD;
                                break;
                            case "BIN16(I)":
                                result = Enums.eDataType.E_DT_INTEGER;
                                break;
                            case "UBIN32(D)":
                                result = Enums.eDataType.E_DT_DOUBLE;
                                break;
                            case "BIN32(L)":
                                result = Enums.eDataType.E_DT_LONG;
                                break;
                            case "Float32(F)":
                                result = Enums.eDataType.E_DT_FLOAT;
                                break;
                            default:
                                result = Enums.eDataType.E_DT_WORD;
                                break;
                        
                    }
                }
                else if (launcher == Enums.ScriptLauncher.WNV)
                {
                    switch (dataType)
                    {
                        
                            case "UBIN16(W)":
                                result = Enums.eDataType.E_DT_WORD;
                                break;
                            case "BIN16(I)":
                                result = Enums.eDataType.E_DT_INTEGER;
                                break;
                            case "UBIN32(D)":
                                result = Enums.eDataType.E_DT_DOUBLE;
                                break;
                            case "BIN32(L)":
                                result = Enums.eDataType.E_DT_LONG;
                                break;
                            // Only the WNV branch accepts the two BCD codes.
                            case "BCD4(B)":
                                result = Enums.eDataType.E_DT_BCD4;
                                break;
                            case "BCD8(EB)":
                                result = Enums.eDataType.E_DT_BCD8;
                                break;
                            case "Float32(F)":
                                result = Enums.eDataType.E_DT_FLOAT;
                                break;
                            default:
                                result = Enums.eDataType.E_DT_WORD;
                                break;
                        
                    }
                }
                else
                {
                    result = Enums.eDataType.E_DT_INVALID_DATATYPE;
                }
            }
            else
            {
                result = Enums.eDataType.E_DT_INVALID_DATATYPE;
            }
            return result;
        }
        /// <summary>
        /// MethodName : FillDataTypeCombo
        /// 
        /// Params :    ComboBox comobo
        ///             ScriptLauncher launcher
        /// </summary>
        public void FillDataTypeCombo(ComboBox comobo, Enums.ScriptLauncher launcher)
        {
            // Clearing first means repeated calls replace the items instead of adding more. A
            // launcher other than WLR or WNV leaves the combo empty.
            comobo.Items.Clear();
            switch (launcher)
            {
                // The order of the adds fixes the indexes SelectDataType can land on, with Word
                // always at index 0. Each label is looked up by resource id, with an English word
                // passed as the second argument.
                case Enums.ScriptLauncher.WLR:
                    {
                        
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Word","Word"));
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Integer", "Integer"));
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Double", "Double"));
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Long","Long"));
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Float", "Float"));
                        
                    } break;
                // Same order as WLR, with BCD4 and BCD8 placed between Long and Float, which gives
                // seven items.
                case Enums.ScriptLauncher.WNV:
                    {
                        
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Word","Word"));
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Integer","Integer"));
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Double","Double"));
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Long","Long"));
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_BCD4","BCD4"));
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_BCD8","BCD8"));
                            comobo.Items.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Float","Float"));
                        
                    } break;
            }
        }

        /// <summary>
        /// Method Name : WLRScriptInstructions
        /// 
        /// Purpose : Gets or sets the Dataset for WLR Script Instructions
        /// </summary>
        public DataSet WLRScriptInstructions
        {
            get
            {
                return scriptInstructionsForWLR;
            }
            set
            {
                scriptInstructionsForWLR = value;
            }
        }
        /// <summary>
        /// Method Name : WNVScriptInstructions
        /// 
        /// Purpose : Gets or sets the Dataset for WNV Script Instructions
        /// </summary>
        public DataSet WNVScriptInstructions
        {
            get
            {
                return scriptInstructionsForWNV;
            }
            set
            {
                scriptInstructionsForWNV = value;
            }
        }


        /// <summary>
        /// Method Name : ScriptFormatSetting
        /// 
        /// Purpose : Gets or sets the Script Format Options
        /// </summary>
        public ScriptFormat.ScriptFormatOptions ScriptFormatSetting
        {
            get
            {
                return scriptFormatSettings;
            }
            set
            {
                scriptFormatSettings = value;
            }
        }



        /// <summary>
        /// Plain read/write flag with no side effects.
        /// </summary>
        public bool ShowScriptFunctionList
        {
            get
            {
                return showScriptFunctionList;
            }
            set
            {
                showScriptFunctionList = value;
            }

        }
        
    }

    /// <summary>
    /// Pairs an id with a display text; both are set once in the constructor.
    /// </summary>
    public class Item
    {
        private string text = string.Empty;
        private string id = string.Empty;

        public Item(string id, string text)
        {
            this.id = id;
            this.text = text;
        }
    } 
}
