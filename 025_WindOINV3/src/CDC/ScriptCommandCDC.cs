/*
 * Sets up a label part record that carries a script ID and a trigger condition. Each non-copy
 * constructor gives it the set action, the button view, script ID 0 and a rising-edge trigger. The
 * overloads differ only in name and entity type: either a localized default name with
 * E_SCRIPTCOMMAND, or the fixed name ScriptButton with E_SCRIPTBUTTON. Clone goes through the copy
 * constructor, and the cross-reference output is the base list plus the trigger device.
 */
namespace WindOINV3.CDC
{
    using System;
    using System.Collections.Generic;
    using GartaVan.NV4Device;
    using WindLDR.Globals.ResourceManagement;
    /// <summary>
    /// Command Button/Block Word/Block Layout CDC
    /// </summary>
    [Serializable]
    public class ScriptCommandCDC : PartLabelCDC
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ScriptCommandCDC( ) : base()
        {
            // The part name comes from the localized string table, so it follows the current UI
            // language instead of a fixed literal.
            this.PartName = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_COMMAND_DEFAULT_PART_NAME_50");
            this.EntityType = eEntityType.E_SCRIPTCOMMAND;
            this.ActionMode = eActionMode.E_SET;
            this.ViewMode = eViewMode.E_BUTTON;
            this.ScriptID = 0;
            // These assignments run after base(), so they replace any values the base constructor
            // set for these members.
            this.TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_RISING_EDGE;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isScriptButton"></param>
        public ScriptCommandCDC( bool isScriptButton ) : base()
        {
            // Only the choice of overload matters here. The bool argument is never read, so
            // passing false still makes a script button with the fixed, non-localized name
            // ScriptButton.
            this.PartName = "ScriptButton";
            this.EntityType = eEntityType.E_SCRIPTBUTTON;
            this.ActionMode = eActionMode.E_SET;
            this.ViewMode = eViewMode.E_BUTTON;
            this.ScriptID = 0;
            this.TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_RISING_EDGE;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="entityID">DevcieID</param>
        public ScriptCommandCDC( int entityID )
            : base( entityID )
        {
            // Same defaults as the parameterless constructor, but base(entityID) receives the ID
            // first.
            this.PartName = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_COMMAND_DEFAULT_PART_NAME_50");
            this.EntityType = eEntityType.E_SCRIPTCOMMAND;
            this.ActionMode = eActionMode.E_SET;
            this.ViewMode = eViewMode.E_BUTTON;
            this.ScriptID = 0;
            this.TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_RISING_EDGE;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="entityID">DevcieID</param>
        /// <param name="isScriptButton"></param>
        public ScriptCommandCDC( int entityID, bool isScriptButton )
            : base( entityID )
        {
            // Script-button counterpart of the entity-ID constructor; again the bool's value is
            // not read.
            this.PartName = "ScriptButton";
            this.EntityType = eEntityType.E_SCRIPTBUTTON;
            this.ActionMode = eActionMode.E_SET;
            this.ViewMode = eViewMode.E_BUTTON;
            this.ScriptID = 0;
            this.TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_RISING_EDGE;
        }

        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="objScriptCommandCDC"></param>
        public ScriptCommandCDC( ScriptCommandCDC objScriptCommandCDC ) : base( objScriptCommandCDC )
        {
            // Only name, entity type, view mode and script ID are copied here. ActionMode and the
            // trigger condition carry over only through what base(objScriptCommandCDC) copies.
            this.PartName = objScriptCommandCDC.PartName;
            this.EntityType = objScriptCommandCDC.EntityType;
            this.ViewMode = objScriptCommandCDC.ViewMode;
            this.ScriptID = objScriptCommandCDC.ScriptID;
        }

        /// <summary>
        /// Get Cross reference Information.
        /// </summary>
        /// <returns>Cross reference Information</returns>
        public override List<string> GetCrossReferenceInformation( )
        {
            List<String> sDestinationDeviceList = new List<string>();
            List<string> sCrossReferenceInformationList = base.GetCrossReferenceInformation();
            // The trigger device is appended after the base entries, so it is always the last item
            // in the returned list.
            sCrossReferenceInformationList.Add( SReferenceOrTriggerDevice );
            return sCrossReferenceInformationList;
        }


        #region ICloneable Members

        /// <summary>
        /// Clone function.
        /// </summary>
        /// <returns>cloned object</returns>
        public override object Clone( )
        {
            // Cloning delegates to the copy constructor above, so any field added to this class
            // must be copied there as well.
            return new ScriptCommandCDC( this );
        }

        #endregion
    }
}
