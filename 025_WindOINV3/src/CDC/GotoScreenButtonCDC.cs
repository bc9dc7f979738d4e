namespace WindOINV3.CDC
{
    using System;
    using System.Collections.Generic;
    using WindLDR.Globals.ResourceManagement;
    using GartaVan.NV4Device;

    /// <summary>
    /// To maintain the GOTO Screens properties
    /// </summary>
    [Serializable]
    public class GotoScreenButtonCDC : PartLabelCDC
    {
        /// <summary>
        /// for screen command
        /// </summary>
        private eScreenCommand screenCommand;

        /// <summary>
        /// Target screen no.
        /// </summary>
        private short screenNo;

        /// <summary>
        /// Coordinate x
        /// </summary>
        private short coordX;

        /// <summary>
        /// Coordinate y
        /// </summary>
        private short coordY;

        /// <summary>
        /// UseRefDevice
        /// </summary>
        private string strUseRefDeviceID;

        /// <summary>
        /// To change the PLC device area
        /// </summary>
        private eCheckState checkUseRefDevice;

        /// <summary>
        /// To change the PLC device area for x coordinate
        /// </summary>
        private eCheckState checkUseRefDeviceX;

        /// <summary>
        /// UseRefDevice For x coordinate
        /// </summary>
        private string strUseRefDeviceXID;

        /// <summary>
        /// UseRefDevice For y coordinate
        /// </summary>
        private string struseRefDeviceYID;

        /// <summary>
        /// IsOverLay
        /// </summary>
        private bool isOverLay;

        /// <summary>
        /// Popupscreen width
        /// </summary>
        private int popUpScreenWidth;

        /// <summary>
        /// popupscreen height
        /// </summary>
        private int popUpScreenHeight;

        /// <summary>
        /// IsPopupScreenExist controls whether the popup screen is an existing or newly created.
        /// </summary>
        private bool isPopupScreenExist;

        /// <summary>
        /// Gets or sets the screen command.
        /// </summary>
        public eScreenCommand ScreenCommand
        {
            get { return this.screenCommand; }
            set { this.screenCommand = value; }
        }

        /// <summary>
        /// Gets or sets Screen No.
        /// </summary>
        public short ScreenNo
        {
            get { return this.screenNo; }
            set { this.screenNo = value; }
        }

        /// <summary>
        /// Gets or sets x-coordinate.
        /// </summary>
        public short CoordX
        {
            get { return this.coordX; }
            set { this.coordX = value; }
        }

        /// <summary>
        /// Gets or sets y-coordinate.
        /// </summary>
        public short CoordY
        {
            get { return this.coordY; }
            set { this.coordY = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether CheckUseRefDevice.
        /// </summary>
        public eCheckState CheckUseRefDevice
        {
            get { return this.checkUseRefDevice; }
            set { this.checkUseRefDevice = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether CheckUseRefDeviceX.
        /// </summary>
        public eCheckState CheckUseRefDeviceX
        {
            get { return this.checkUseRefDeviceX; }
            set { this.checkUseRefDeviceX = value; }
        }

        /// <summary>
        /// Gets or sets SUseRefDevice ID
        /// </summary>
        [WNVDevice("Support Device")]
        public string SUseRefDevice
        {
            get { return this.strUseRefDeviceID; }
            set { this.strUseRefDeviceID = value; }
        }

        /// <summary>
        /// Gets or sets SUseRefDevice ID
        /// </summary>
        [WNVDevice("Support Device")]
        public string SUseRefDeviceX
        {
            get { return this.strUseRefDeviceXID; }
            set { this.strUseRefDeviceXID = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether SUseRefDeviceY
        /// </summary>
        [WNVDevice("Support Device")]
        public string SUseRefDeviceY
        {
            get { return this.struseRefDeviceYID; }
            set { this.struseRefDeviceYID = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsOverLay
        /// </summary>
        public bool IsOverLay
        {
            get { return this.isOverLay; }
            set { this.isOverLay = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether PopUpScreenWidth
        /// </summary>
        public int PopUpScreenWidth
        {
            get { return this.popUpScreenWidth; }
            set { this.popUpScreenWidth = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether PopUpScreenHeight.
        /// </summary>
        public int PopUpScreenHeight
        {
            get { return this.popUpScreenHeight; }
            set { this.popUpScreenHeight = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsPopupScreenExist.
        /// </summary>
        public bool IsPopupScreenExist
        {
            get { return this.isPopupScreenExist; }
            set { this.isPopupScreenExist = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GotoScreenButtonCDC"/> class.
        /// </summary>
        /// <param name="screenWidth">current screen width</param>
        /// <param name="screenHeight">current sreen height</param>
        public GotoScreenButtonCDC(int screenWidth, int screenHeight)
        {
            // This constructor builds the button part. It takes the button part name and entity
            // type, and sizes the popup to the current screen, so a new popup starts at full
            // screen size. CoordX and CoordY keep their default of 0.
            this.PartName = XMLResourceManager.Default.GetMLString("WNV_GOTOSCREEN_BUTTON_DEFAULT_PART_NAME_50");
            this.EntityType = eEntityType.E_GOTOSCREENBUTTON;
            this.ActionMode = eActionMode.E_SET;
            this.ViewMode = eViewMode.E_BUTTON;
            this.ScreenCommand = eScreenCommand.E_SWITCH_BASE_SCREEN;
            this.SUseRefDevice = string.Empty;
            this.SUseRefDeviceX = string.Empty;
            this.SUseRefDeviceY = string.Empty;
            this.screenNo = 1;
            this.checkUseRefDevice = eCheckState.E_UNCHECKED;
            this.checkUseRefDeviceX = eCheckState.E_UNCHECKED;
            this.popUpScreenWidth = screenWidth;
            this.popUpScreenHeight = screenHeight;
            this.IsPopupScreenExist = false;
            this.IsOverLay = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GotoScreenButtonCDC"/> class.
        /// </summary>
        public GotoScreenButtonCDC()
        {
            // Without screen sizes this builds the command part, not the button. Nothing here sets
            // the popup width or height, so both stay 0.
            this.PartName = XMLResourceManager.Default.GetMLString("WNV_GOTOSCREEN_COMMAND_DEFAULT_PART_NAME_50");
            this.EntityType = eEntityType.E_GOTOSCREENCOMMAND;
            this.ActionMode = eActionMode.E_SET;
            this.ViewMode = eViewMode.E_BUTTON;
            this.ScreenCommand = eScreenCommand.E_SWITCH_BASE_SCREEN;
            this.SUseRefDevice = string.Empty;
            this.SUseRefDeviceX = string.Empty;
            this.SUseRefDeviceY = string.Empty;
            this.screenNo = 1;
            this.checkUseRefDevice = eCheckState.E_UNCHECKED;
            this.checkUseRefDeviceX = eCheckState.E_UNCHECKED;
            this.IsPopupScreenExist = false;
            this.IsOverLay = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GotoScreenButtonCDC"/> class.
        /// </summary>
        /// <param name="isCommand">true for commad</param>
        /// <param name="entityID">Entity ID</param>
        public GotoScreenButtonCDC(bool isCommand, int entityID)
            : base(entityID)
        {
            // Uses the same defaults as the parameterless constructor, but the entity ID goes to
            // the base. The popup width and height stay 0 here too.
            this.PartName = XMLResourceManager.Default.GetMLString("WNV_GOTOSCREEN_COMMAND_DEFAULT_PART_NAME_50");
            this.EntityType = eEntityType.E_GOTOSCREENCOMMAND;
            this.ActionMode = eActionMode.E_SET;
            this.ViewMode = eViewMode.E_BUTTON;
            this.ScreenCommand = eScreenCommand.E_SWITCH_BASE_SCREEN;
            this.SUseRefDevice = string.Empty;
            this.SUseRefDeviceX = string.Empty;
            this.SUseRefDeviceY = string.Empty;
            this.screenNo = 1;
            this.checkUseRefDevice = eCheckState.E_UNCHECKED;
            this.checkUseRefDeviceX = eCheckState.E_UNCHECKED;
            // Only this constructor sets the trigger type; the other two keep whatever the base
            // sets.
            this.TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_RISING_EDGE;
            this.IsOverLay = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GotoScreenButtonCDC"/> class.
        /// </summary>
        /// <param name="objGotoScreenButtonCDC">Object of GotoScreenButtonCDC</param>
        public GotoScreenButtonCDC(GotoScreenButtonCDC objGotoScreenButtonCDC)
            : base(objGotoScreenButtonCDC)
        {
            // The base copy runs first, and these lines copy the fields this class adds. Strings
            // are immutable, so sharing the device ID strings does not link the two objects.
            this.PartName = objGotoScreenButtonCDC.PartName;
            this.EntityType = objGotoScreenButtonCDC.EntityType;
            this.ScreenCommand = objGotoScreenButtonCDC.ScreenCommand;
            this.SUseRefDevice = objGotoScreenButtonCDC.SUseRefDevice;
            this.SUseRefDeviceX = objGotoScreenButtonCDC.SUseRefDeviceX;
            this.SUseRefDeviceY = objGotoScreenButtonCDC.SUseRefDeviceY;
            this.screenNo = objGotoScreenButtonCDC.screenNo;
            this.coordX = objGotoScreenButtonCDC.coordX;
            this.coordY = objGotoScreenButtonCDC.coordY;
            this.popUpScreenHeight = objGotoScreenButtonCDC.popUpScreenHeight;
            this.popUpScreenWidth = objGotoScreenButtonCDC.popUpScreenWidth;
            this.checkUseRefDevice = objGotoScreenButtonCDC.checkUseRefDevice;
            this.checkUseRefDeviceX = objGotoScreenButtonCDC.checkUseRefDeviceX;
            this.IsPopupScreenExist = objGotoScreenButtonCDC.IsPopupScreenExist;
            this.IsOverLay = objGotoScreenButtonCDC.IsOverLay;
        }

        /// <summary>
        /// Creates a copy of Part Label CDC object
        /// </summary>
        /// <param name="gotoScreenButtonCDCObj">gotoScreenButtonCDCObj object of Part Label CDC object</param>
        public void CopyDataToGOTOScreenButtonCDCObj(ref GotoScreenButtonCDC gotoScreenButtonCDCObj)
        {
            // Fills an existing object in place instead of creating one. Unlike the copy
            // constructor it does not copy PartName. Of the base members it copies only
            // EntityType, ActionMode, ViewMode and CurrentMode. The target must not be null.
            gotoScreenButtonCDCObj.EntityType = this.EntityType;
            gotoScreenButtonCDCObj.ActionMode = this.ActionMode;
            gotoScreenButtonCDCObj.ViewMode = this.ViewMode;
            gotoScreenButtonCDCObj.ScreenCommand = this.ScreenCommand;
            gotoScreenButtonCDCObj.CurrentMode = this.CurrentMode;
            gotoScreenButtonCDCObj.SUseRefDevice = this.SUseRefDevice;
            gotoScreenButtonCDCObj.SUseRefDeviceX = this.SUseRefDeviceX;
            gotoScreenButtonCDCObj.SUseRefDeviceY = this.SUseRefDeviceY;
            gotoScreenButtonCDCObj.screenNo = this.screenNo;
            gotoScreenButtonCDCObj.coordX = this.coordX;
            gotoScreenButtonCDCObj.coordY = this.coordY;
            gotoScreenButtonCDCObj.popUpScreenHeight = this.popUpScreenHeight;
            gotoScreenButtonCDCObj.popUpScreenWidth = this.popUpScreenWidth;
            gotoScreenButtonCDCObj.checkUseRefDevice = this.checkUseRefDevice;
            gotoScreenButtonCDCObj.checkUseRefDeviceX = this.checkUseRefDeviceX;
            gotoScreenButtonCDCObj.IsPopupScreenExist = this.IsPopupScreenExist;
            gotoScreenButtonCDCObj.IsOverLay = this.IsOverLay;
        }

        /// <summary>
        /// Returns a String array which contains DeviceAddress CDC controlled TO items
        /// </summary>
        /// <returns>List in which DevicesUsed will be found, including
        /// SUseRefDevice, SUseRefDeviceX and SUseRefDeviceY.</returns>
        public override List<string> GetCrossReferenceInformation()
        {
            // The list from the base is extended in place and returned.
            List<string> CompName = base.GetCrossReferenceInformation();

            // The device IDs are added even when empty or null, so callers get such entries for
            // devices that are not set.
            CompName.Add(this.SUseRefDevice);
            CompName.Add(this.SUseRefDeviceX);
            CompName.Add(this.SUseRefDeviceY);
            CompName.Add(this.SReferenceOrTriggerDevice);

            return CompName;
        }

        /// <summary>
        /// Modify the device and validate the device if there missing device found
        /// </summary>
        /// <param name="validateInfo">device information</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The base checks its own devices first. The three reference devices are checked as
            // WORD_R_RW, and the trigger device as BIT_R_RW.
            base.ValidateDeviceAddress(validateInfo);
            // The fields are passed by ref so the helper can rewrite or clear them directly; a
            // property cannot be passed by ref.
            Helper.CheckAndRemoveDeviceAddress(ref this.strUseRefDeviceID, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.strUseRefDeviceXID, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.struseRefDeviceYID, "WORD_R_RW", validateInfo, false);
            // SReferenceOrTriggerDevice is a property, so it goes through a local and is written
            // back after the check. Without the write-back any change the helper makes would be
            // lost.
            string strReferenceOrTriggerDevice = this.SReferenceOrTriggerDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strReferenceOrTriggerDevice, "BIT_R_RW", validateInfo, false);
            this.SReferenceOrTriggerDevice = strReferenceOrTriggerDevice;
        }

        /// <summary>
        /// This method for clone this object.
        /// </summary>
        /// <returns>Returns the CDC object of GotoScreenButtonCDC</returns>
        public override object Clone()
        {
            // Goes through the copy constructor, so any field added to this class must also be
            // copied there or Clone will drop it.
            return new GotoScreenButtonCDC(this);
        }
    }
}
