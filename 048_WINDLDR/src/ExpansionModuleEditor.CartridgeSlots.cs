/*
 * Builds the three cartridge slot panels of the module configuration editor, places them over the
 * module pictures and keeps their highlight and context menu in step with the selection. Each
 * AddCartridgeSlot method looks up the given module type number in FC6AExpansionModuleList to get
 * a display name and a cartridge kind. It then creates a CartridgeSlotPanel, attaches the shared
 * drag, drop and mouse handlers, and positions the panel using one of the Get…Area methods. Those
 * methods scale fixed offsets by the editor zoom factor and add the row panel's location and the
 * scroll position, giving coordinates inside panelEx4. SelectCartridgeSlot reads selectedSlot, the
 * error flags and listOfConfiguredCartriges to draw borders and attach a menu. It dereferences all
 * three slot panel fields, so each must hold a panel when it runs.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid.Style;

using Microsoft.Win32;

using CommonClasses;
using WindLDR.CommonExceptions;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.UserControls;
using WindLDR.MessageHandler;
using WindLDR.ConfigurationManagement;
using WindOINV4.WCFNetNamedPipeService;

using System.Xml.Serialization;
using WindLDR.CommonInterfaces;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

#endregion

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : LDRDocument
    {
        /// <summary>
        /// Creates the slot 1 panel for cartridgeType and adds it to panelEx4, placing it on the
        /// cartridge base when one exists and otherwise on the CPU. An empty type still gives a
        /// panel: it has no text, no drag and an UnDefined kind.
        /// </summary>
        protected void AddCartridgeSlot1(string cartridgeType, bool isSlotSelected)
        {
            // Finds the module row whose ModuleTypeNo matches cartridgeType; null counts as empty,
            // and single quotes are doubled so the value stays inside the filter's string literal.
            // LIKE also treats * and % as wildcards, and only the first matching row is used.
            DataRow[] rows = FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + (cartridgeType ?? string.Empty).Replace("'", "''") + "'");
            string cartridgeName = string.Empty;
            CartridgeSlotPanel.CartridgeTypeEnum cartridgeTypeEnum = CartridgeSlotPanel.CartridgeTypeEnum.UnDefined;
            // An unmatched type, including an empty one, leaves cartridgeName empty, which later
            // turns dragging off.
            if (rows.Length > 0)
            {
                cartridgeName = ((FC6AExpansionModuleList.ModuleRow)rows[0]).ModuleType;
            }
            // Only the four known module types get a localized name and a specific enum value. Any
            // other matched type keeps its raw ModuleType text and stays UnDefined, but it still
            // turns dragging on.
            if (cartridgeName == AnalogCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_ANALOG_CARTRIDGE_0", AnalogCartridge);
                cartridgeTypeEnum = CartridgeSlotPanel.CartridgeTypeEnum.AnalogCartridge;
            }
            else if (cartridgeName == CommunicationCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_COMM_CARTRIDGE_0", CommunicationCartridge);
                cartridgeTypeEnum = CartridgeSlotPanel.CartridgeTypeEnum.CommunicationCartridge;
            }
            else if (cartridgeName == DigitalCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_IO_CARTRIDGE_0", DigitalCartridge);
                cartridgeTypeEnum = CartridgeSlotPanel.CartridgeTypeEnum.DigitalCartridge;
            }
            else if (cartridgeName == BluetoothCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_BLUETOOTH_CARTRIDGE_0", BluetoothCartridge);
                cartridgeTypeEnum = CartridgeSlotPanel.CartridgeTypeEnum.BluetoothCartridge;
            }
            // 1. CartridgeSlot panel's instance is generated.
            cartridgeSlot1Panel = new CartridgeSlotPanel();
            cartridgeSlot1Panel.CartridgeSlotNo = CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo1;
            cartridgeSlot1Panel.AllowDrop = true;
            // A type number T whose resolved name is N is shown as "T (N)"; an empty type shows no
            // text at all.
            cartridgeSlot1Panel.Text = (cartridgeType != string.Empty) ? string.Format("{0} ({1})", cartridgeType, cartridgeName) : string.Empty;
            // Dragging is allowed exactly when the lookup found a row, whatever the cartridge
            // kind.
            if (cartridgeName == string.Empty)
            {
                cartridgeSlot1Panel.IsEnableDrag = false;
            }
            else
            {
                cartridgeSlot1Panel.IsEnableDrag = true;
            }
            cartridgeSlot1Panel.CartridgeType = cartridgeTypeEnum;

            // The same handler set is attached to every slot panel, not only analog ones.
            // CartridgeSlotNo, set above, is what tells the panels apart.
            RegisterAnalogCartridgeSlotEvents(cartridgeSlot1Panel);

            // When the CartridgeBaseModule exists the position of the cartridge slot displayed in the ModuleConfigurationPanel is different from that of the cartridge slot Slot1.
            Rectangle slot1Size = (fc6aExpansionModulesInfo.IsExistCartridgeBaseModule()) ? GetCartridgeSlot1AreaOnCartridgeBase() : GetCartridgeSlot1AreaOnCPU();

            // Only the position is taken from the slot rectangle here. The size is applied below,
            // and only when an image exists.
            cartridgeSlot1Panel.Location = new Point(slot1Size.X, slot1Size.Y);
            Image panelImage = ExpansionModuleResources.GetCartridgeImageToDisplay(cartridgeType);
            // When no image is returned for the type, for example an empty slot, the panel keeps
            // the size it was constructed with.
            if (panelImage != null)
            {
                Size size = new Size(slot1Size.Width, slot1Size.Height);
                // Bitmap(Image, Size) scales the picture to the zoomed slot area, and the panel
                // takes that size. At zoom 1.0 that is 71 by 85.
                Image resizedPanelImage = new Bitmap(panelImage, size);
                cartridgeSlot1Panel.Size = new Size(resizedPanelImage.Width, resizedPanelImage.Height);
                cartridgeSlot1Panel.Style.BackgroundImage = resizedPanelImage;
            }
            this.panelEx4.Controls.Add(cartridgeSlot1Panel);
            // Moves the panel to the top of panelEx4's z-order so it is drawn over the module
            // picture beneath it.
            cartridgeSlot1Panel.BringToFront();
            if (isSlotSelected == true)
            {
                // SelectCartridgeSlot also touches cartridgeSlot2Panel and cartridgeSlot3Panel, so
                // those fields must already hold panels when this runs.
                this.SelectCartridgeSlot();
            }
        }

        /// <summary>
        /// Same flow as AddCartridgeSlot1 for slot 2. Its area lies 100 unscaled units below slot 1
        /// on the cartridge base, or 79 units to the right of it on the CPU.
        /// </summary>
        protected void AddCartridgeSlot2(string cartridgeType, bool isSlotSelected)
        {
            DataRow[] rows = FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + (cartridgeType ?? string.Empty).Replace("'", "''") + "'");
            string cartridgeName = string.Empty;
            CartridgeSlotPanel.CartridgeTypeEnum cartridgeTypeEnum = CartridgeSlotPanel.CartridgeTypeEnum.UnDefined;
            if (rows.Length > 0)
            {
                cartridgeName = ((FC6AExpansionModuleList.ModuleRow)rows[0]).ModuleType;
            }
            if (cartridgeName == AnalogCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_ANALOG_CARTRIDGE_0", AnalogCartridge);
                cartridgeTypeEnum = CartridgeSlotPanel.CartridgeTypeEnum.AnalogCartridge;
            }
            else if (cartridgeName == CommunicationCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_COMM_CARTRIDGE_0", CommunicationCartridge);
                cartridgeTypeEnum = CartridgeSlotPanel.CartridgeTypeEnum.CommunicationCartridge;
            }
            else if (cartridgeName == DigitalCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_IO_CARTRIDGE_0", DigitalCartridge);
                cartridgeTypeEnum = CartridgeSlotPanel.CartridgeTypeEnum.DigitalCartridge;
            }
            else if (cartridgeName == BluetoothCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_BLUETOOTH_CARTRIDGE_0", BluetoothCartridge);
                cartridgeTypeEnum = CartridgeSlotPanel.CartridgeTypeEnum.BluetoothCartridge;
            }

            cartridgeSlot2Panel = new CartridgeSlotPanel();
            cartridgeSlot2Panel.CartridgeSlotNo = CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo2;
            cartridgeSlot2Panel.Text = (cartridgeType != string.Empty) ? string.Format("{0} ({1})", cartridgeType, cartridgeName) : string.Empty;
            cartridgeSlot2Panel.AllowDrop = true;
            if (cartridgeName == string.Empty)
            {
                cartridgeSlot2Panel.IsEnableDrag = false;
            }
            else
            {
                cartridgeSlot2Panel.IsEnableDrag = true;
            }
            cartridgeSlot2Panel.CartridgeType = cartridgeTypeEnum;

            RegisterAnalogCartridgeSlotEvents(cartridgeSlot2Panel);
            // When the CartridgeBaseModule exists the position of the cartridge slot displayed in the ModuleConfigurationPanel is different from that of the cartridge slot Slot2.
            Rectangle slot2Size = (fc6aExpansionModulesInfo.IsExistCartridgeBaseModule()) ? GetCartridgeSlot2AreaOnCartridgeBase() : GetCartridgeSlot2AreaOnCPU();
            cartridgeSlot2Panel.Location = new Point(slot2Size.X, slot2Size.Y);
            Image panelImage = ExpansionModuleResources.GetCartridgeImageToDisplay(cartridgeType);
            if (panelImage != null)
            {
                Size size = new Size(slot2Size.Width, slot2Size.Height);
                Image resizedPanelImage = new Bitmap(panelImage, size);
                cartridgeSlot2Panel.Size = new Size(resizedPanelImage.Width, resizedPanelImage.Height);
                cartridgeSlot2Panel.Style.BackgroundImage = resizedPanelImage;
            }
            this.panelEx4.Controls.Add(cartridgeSlot2Panel);
            cartridgeSlot2Panel.BringToFront();
            if (isSlotSelected == true)
            {
                this.SelectCartridgeSlot();
            }
        }

        /// <summary>
        /// Slot 3 sits on the HMI module and uses the same name lookup. Its kind is not taken from
        /// the name, and its position never depends on the cartridge base.
        /// </summary>
        private void AddCartridgeSlot3(string cartridgeType, bool isSlotSelected)
        {
            DataRow[] rows = FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + (cartridgeType ?? string.Empty).Replace("'", "''") + "'");
            string cartridgeName = string.Empty;
            if (rows.Length > 0)
            {
                cartridgeName = ((FC6AExpansionModuleList.ModuleRow)rows[0]).ModuleType;
            }
            if (cartridgeName == AnalogCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_ANALOG_CARTRIDGE_0", AnalogCartridge);
            }
            else if (cartridgeName == CommunicationCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_COMM_CARTRIDGE_0", CommunicationCartridge);
            }
            else if (cartridgeName == BluetoothCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_BLUETOOTH_CARTRIDGE_0", BluetoothCartridge);
            }
            else if (cartridgeName == DigitalCartridge)
            {
                cartridgeName = resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_IO_CARTRIDGE_0", DigitalCartridge);
            }

            cartridgeSlot3Panel = new CartridgeSlotPanel();
            cartridgeSlot3Panel.CartridgeSlotNo = CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3;
            cartridgeSlot3Panel.Text = (cartridgeType != string.Empty) ? string.Format("{0} ({1})", cartridgeType, cartridgeName) : string.Empty;
            cartridgeSlot3Panel.AllowDrop = true;
            // Any matched type, digital or communication included, is tagged AnalogCartridge. Only
            // an unmatched type stays UnDefined with drag off.
            if (cartridgeName == string.Empty)
            {
                cartridgeSlot3Panel.IsEnableDrag = false;
                cartridgeSlot3Panel.CartridgeType = CartridgeSlotPanel.CartridgeTypeEnum.UnDefined;
            }
            else
            {
                cartridgeSlot3Panel.IsEnableDrag = true;
                // Don't distinguish between cartridges.
                cartridgeSlot3Panel.CartridgeType = CartridgeSlotPanel.CartridgeTypeEnum.AnalogCartridge;
            }

            RegisterAnalogCartridgeSlotEvents(cartridgeSlot3Panel);
            // The HMI area is measured from module index 0 of the CPU row.
            Rectangle HMI_size = GetCartridgeSlot3AreaOnHMI();
            cartridgeSlot3Panel.Location = new Point(HMI_size.X, HMI_size.Y);
            Image panelImage = ExpansionModuleResources.GetCartridgeImageToDisplay(cartridgeType);
            if (panelImage != null)
            {
                Size size = new Size(HMI_size.Width, HMI_size.Height);
                Image resizedPanelImage = new Bitmap(panelImage, size);
                cartridgeSlot3Panel.Size = new Size(resizedPanelImage.Width, resizedPanelImage.Height);
                cartridgeSlot3Panel.Style.BackgroundImage = resizedPanelImage;
            }
            this.panelEx4.Controls.Add(cartridgeSlot3Panel);
            cartridgeSlot3Panel.BringToFront();
            if (isSlotSelected == true)
            {
                this.SelectCartridgeSlot();
            }
        }

        /// <summary>
        /// Subscribes with +=, so calling this twice on one panel would run each handler twice per
        /// event. Each AddCartridgeSlot method passes a newly created panel, which gets one
        /// subscription.
        /// </summary>
        private void RegisterAnalogCartridgeSlotEvents(CartridgeSlotPanel slotPanel)
        {
            slotPanel.OnCartridgeDrop += new CartridgeSlotPanel.DelegateOnCartridgeDrop(cartridgeSlotPanel_CartridgeDrop);
            slotPanel.OnCartridgeDragStart += new CartridgeSlotPanel.DelegateOnCartridgeDragStart(cartridgeSlotPanel_CartridgeDragStart);
            slotPanel.OnCartridgeDragNow += new CartridgeSlotPanel.DelegateOnCartridgeDragNow(cartridgeSlotPanel_CartridgeDragNow);
            slotPanel.DragEnter += new DragEventHandler(this.cartridgeSlotPanel_DragEnter);
            slotPanel.DragDrop += new DragEventHandler(this.cartridgeSlotPanel_DragDrop);
            slotPanel.DragOver += new DragEventHandler(this.cartridgeSlotPanel_DragOver);
            slotPanel.DragLeave += new EventHandler(this.cartridgeSlotPanel_DragLeave);
            slotPanel.MouseDown += new MouseEventHandler(this.cartridgeSlotPanel_MouseDown);
            slotPanel.MouseDoubleClick += new MouseEventHandler(this.cartridgeSlotPanel_MouseDoubleClick);
        }

        /// <summary>
        /// This function is used to get the location of the cartridge slot 1 on the UI.
        /// </summary>
        /// <returns>Struct which include an X-coordinate, a Y-coordinate,width,height.</returns>
        private Rectangle GetCartridgeSlot1AreaOnCartridgeBase()
        {
            // Converts the CPU row constant into the configurationPanel index that holds the CPU
            // and its attached modules.
            int rowIndex = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);

            // Get the position of the CartridgeBaseModule displayed in the ModuleConfigurationPanel.
            Point cartridgeBasePanelLocation = configurationPanel[rowIndex].GetLocationRelative(GetCartridgeBasePanelIndex());
            // GetLocationRelative gives the module's position inside its row panel. Adding the row
            // panel's Location and panelEx4's AutoScrollPosition, which is zero or negative when
            // scrolled, gives coordinates in panelEx4, where the slot panel is added.
            cartridgeBasePanelLocation.X += configurationPanel[rowIndex].Location.X;
            cartridgeBasePanelLocation.Y += configurationPanel[rowIndex].Location.Y;
            cartridgeBasePanelLocation.X += panelEx4.AutoScrollPosition.X;
            cartridgeBasePanelLocation.Y += panelEx4.AutoScrollPosition.Y;

            // Offsets are scaled and then truncated by the int cast. At zoom 1.5 this gives x 27,
            // y 19 (19.5), width 106 (106.5) and height 127 (127.5).
            int x = (int)(18 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int y = (int)(13 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int width = (int)(71 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int height = (int)(85 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);

            return new Rectangle(cartridgeBasePanelLocation.X + x, cartridgeBasePanelLocation.Y + y, width, height);
        }

        /// <summary>
        /// Same as the slot 1 cartridge base area except for the vertical offset.
        /// </summary>
        private Rectangle GetCartridgeSlot2AreaOnCartridgeBase()
        {
            // 1. Get the row number of the panel displayed in ModuleConfigurationPanel.
            int rowIndex = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);

            // Get the position of the CartridgeBaseModule displayed in the ModuleConfigurationPanel.
            Point cartridgeBasePanelLocation = configurationPanel[rowIndex].GetLocationRelative(GetCartridgeBasePanelIndex());
            cartridgeBasePanelLocation.X += configurationPanel[rowIndex].Location.X;
            cartridgeBasePanelLocation.Y += configurationPanel[rowIndex].Location.Y;
            cartridgeBasePanelLocation.X += panelEx4.AutoScrollPosition.X;
            cartridgeBasePanelLocation.Y += panelEx4.AutoScrollPosition.Y;

            int x = (int)(18 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            // 113 against slot 1's 13: at zoom 1.0 slot 2 starts 100 pixels lower, and at zoom 1.5
            // its offset is 169.
            int y = (int)(113 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int width = (int)(71 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int height = (int)(85 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);

            return new Rectangle(cartridgeBasePanelLocation.X + x, cartridgeBasePanelLocation.Y + y, width, height);
        }

        /// <summary>
        /// This function is used to get the location of a cartridge slot on the CPU on the UI.
        /// </summary>
        /// <returns>Struct which include an X-coordinate, a Y-coordinate,width,height.</returns>
        protected virtual Rectangle GetCartridgeSlotNAreaOnCPU(int x, int y, int width, int height)
        {
            int rowIndex = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);

            // Get the position of the CPUModule displayed in the ModuleConfigurationPanel.
            Point cpuPanelLocation = configurationPanel[rowIndex].GetLocationRelative(GetCPUPanelIndex());
            cpuPanelLocation.X += configurationPanel[rowIndex].Location.X;
            cpuPanelLocation.Y += configurationPanel[rowIndex].Location.Y;
            cpuPanelLocation.X += panelEx4.AutoScrollPosition.X;
            cpuPanelLocation.Y += panelEx4.AutoScrollPosition.Y;

            // Each value is multiplied by the zoom factor and truncated. At zoom 2.0, 87 becomes
            // 174.
            int resizedX = (int)(x * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int resizedY = (int)(y * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int resizedWidth = (int)(width * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int resizedHeight = (int)(height * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);

            return new Rectangle(cpuPanelLocation.X + resizedX, cpuPanelLocation.Y + resizedY, resizedWidth, resizedHeight);
        }

        /// <summary>
        /// Virtual, so a derived editor can move slot 1 for a CPU with a different layout.
        /// </summary>
        protected virtual Rectangle GetCartridgeSlot1AreaOnCPU()
        {
            int rowIndex = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);

            // Get the position of the CPUModule displayed in the ModuleConfigurationPanel.
            Point cpuPanelLocation = configurationPanel[rowIndex].GetLocationRelative(GetCPUPanelIndex());
            cpuPanelLocation.X += configurationPanel[rowIndex].Location.X;
            cpuPanelLocation.Y += configurationPanel[rowIndex].Location.Y;
            cpuPanelLocation.X += panelEx4.AutoScrollPosition.X;
            cpuPanelLocation.Y += panelEx4.AutoScrollPosition.Y;

            // At zoom 2.0 the slot is 174, 130 from the CPU panel's corner and 142 by 170 in size.
            int x = (int)(87 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int y = (int)(65 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int width = (int)(71 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int height = (int)(85 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);

            return new Rectangle(cpuPanelLocation.X + x, cpuPanelLocation.Y + y, width, height);
        }

        protected virtual Rectangle GetCartridgeSlot2AreaOnCPU()
        {
            int rowIndex = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);

            // Get the position of the CPUModule displayed in the ModuleConfigurationPanel.
            Point cpuPanelLocation = configurationPanel[rowIndex].GetLocationRelative(GetCPUPanelIndex());
            cpuPanelLocation.X += configurationPanel[rowIndex].Location.X;
            cpuPanelLocation.Y += configurationPanel[rowIndex].Location.Y;
            cpuPanelLocation.X += panelEx4.AutoScrollPosition.X;
            cpuPanelLocation.Y += panelEx4.AutoScrollPosition.Y;

            // 166 minus slot 1's 87 is 79 units; with a width of 71 that leaves an 8-unit gap
            // between the two CPU slots.
            int x = (int)(166 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int y = (int)(65 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int width = (int)(71 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int height = (int)(85 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);

            return new Rectangle(cpuPanelLocation.X + x, cpuPanelLocation.Y + y, width, height);
        }

        private Rectangle GetCartridgeSlot3AreaOnHMI()
        {
            int rowIndex = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);

            // Get the position of the HMI module displayed in the ModuleConfigurationPanel.
            Point hmiPanelLocation = configurationPanel[rowIndex].GetLocationRelative(0);
            hmiPanelLocation.X += configurationPanel[rowIndex].Location.X;
            hmiPanelLocation.Y += configurationPanel[rowIndex].Location.Y;
            hmiPanelLocation.X += panelEx4.AutoScrollPosition.X;
            hmiPanelLocation.Y += panelEx4.AutoScrollPosition.Y;

            int x = (int)(12 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int y = (int)(112 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int width = (int)(71 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int height = (int)(85 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);

            return new Rectangle(hmiPanelLocation.X + x, hmiPanelLocation.Y + y, width, height);
        }

        /// <summary>
        /// Finds the first cartridge base module in the CPU row and returns a rectangle with the
        /// same offsets as the HMI slot 3 area. Unlike the other area methods, it adds no
        /// AutoScrollPosition term.
        /// </summary>
        private Rectangle GetCartridgeSlotAreaOnCartridgeBase()
        {
            int rowIndex = ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW);
            int panelIndex = -1;

            // Stops at the first module whose tag name IsCartridgeBaseModule accepts. If none
            // matches, panelIndex stays -1.
            for (int i = 0; i < configurationPanel[rowIndex].GetModuleNum(); ++i)
            {
                if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCartridgeBaseModule(configurationPanel[rowIndex].GetTagName(i)))
                {
                    panelIndex = i;
                    break;
                }
            }
            // A panelIndex of -1 is passed to GetLocationRelative unchanged when the row has no
            // cartridge base.
            Point cartridgeBasePanelLocation = configurationPanel[rowIndex].GetLocationRelative(panelIndex);
            cartridgeBasePanelLocation.X += configurationPanel[rowIndex].Location.X;
            cartridgeBasePanelLocation.Y += configurationPanel[rowIndex].Location.Y;

            int x = (int)(12 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int y = (int)(112 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int width = (int)(71 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            int height = (int)(85 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);

            return new Rectangle(cartridgeBasePanelLocation.X + x, cartridgeBasePanelLocation.Y + y, width, height);
        }

        /// <summary>
        /// Repaints the borders of all three slots and rebuilds the context menu for the slot in
        /// selectedSlot, which counts from 1. Entry selectedSlot-1 of listOfConfiguredCartriges
        /// decides between the empty-slot menu and the configured one.
        /// </summary>
        protected void SelectCartridgeSlot()
        {
            // The border width follows the zoom but never drops below 1. At zoom 0.5 the cast
            // gives 0, which is raised to 1.
            int borderWidth = (int)(1 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            if (borderWidth < 1)
            {
                borderWidth = 1;
            }

            // Every slot is first reset to no border and no menu. Only the selected one then gets
            // a highlight and a menu.
            this.cartridgeSlot1Panel.Style.BorderWidth = borderWidth;
            this.cartridgeSlot2Panel.Style.BorderWidth = borderWidth;
            this.cartridgeSlot3Panel.Style.BorderWidth = borderWidth;
            this.cartridgeSlot1Panel.Style.Border = DevComponents.DotNetBar.eBorderType.None;
            this.cartridgeSlot2Panel.Style.Border = DevComponents.DotNetBar.eBorderType.None;
            this.cartridgeSlot3Panel.Style.Border = DevComponents.DotNetBar.eBorderType.None;
            this.cartridgeSlot1Panel.ContextMenu = null;
            this.cartridgeSlot2Panel.ContextMenu = null;
            this.cartridgeSlot3Panel.ContextMenu = null;


            // A new menu is built on every call. Item 3 starts hidden and is shown below only for
            // a Bluetooth cartridge.
            ContextMenu contextMenu = this.InitializeModuleContextMenu();
            contextMenu.MenuItems[3].Visible = false;

            // Highlight width is three times the zoom. At zoom 0.25, 0.75 truncates to 0 and is
            // raised to 1; at 1.0 it is 3.
            int highLightedBorderWidth = (int)(3 * WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
            if (highLightedBorderWidth < 1)
            {
                highLightedBorderWidth = 1;
            }

            // Values other than 1, 2 and 3 highlight nothing and leave every slot without a
            // context menu.
            if (this.selectedSlot == 1)
            {
                this.cartridgeSlot1Panel.Style.BorderWidth = highLightedBorderWidth;
                this.cartridgeSlot1Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.cartridgeSlot1Panel.Style.BorderColor.Color = Color.Aqua;

                // No cartridge is configured in slot 1, so only items 5 and 6 remain visible.
                if (listOfConfiguredCartriges[0] == null)
                {
                    contextMenu.MenuItems[0].Visible = false;
                    contextMenu.MenuItems[1].Visible = false;
                    contextMenu.MenuItems[2].Visible = false;
                    contextMenu.MenuItems[3].Visible = false;
                    contextMenu.MenuItems[4].Visible = false;
                    contextMenu.MenuItems[5].Visible = true;
                    contextMenu.MenuItems[6].Visible = true;
                }
                else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsBluetoothCartridge(listOfConfiguredCartriges[0].FC6AExpansionModuleType))
                {
                    contextMenu.MenuItems[3].Visible = true;
                }

                // The same menu object is attached before the error and editor-mode steps below,
                // so their later visibility changes still show in this panel's menu.
                this.cartridgeSlot1Panel.ContextMenu = contextMenu;

                this.cartridgeSlot2Panel.Style.BorderWidth = borderWidth;
                this.cartridgeSlot2Panel.Style.Border = DevComponents.DotNetBar.eBorderType.None;

                this.cartridgeSlot3Panel.Style.BorderWidth = borderWidth;
                this.cartridgeSlot3Panel.Style.Border = DevComponents.DotNetBar.eBorderType.None;
            }
            else if (this.selectedSlot == 2)
            {
                this.cartridgeSlot2Panel.Style.BorderWidth = highLightedBorderWidth;
                this.cartridgeSlot2Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.cartridgeSlot2Panel.Style.BorderColor.Color = Color.Aqua;

                // Slot 2 reads index 1 of listOfConfiguredCartriges; the empty case again leaves
                // only items 5 and 6.
                if (listOfConfiguredCartriges[1] == null)
                {
                    contextMenu.MenuItems[0].Visible = false;
                    contextMenu.MenuItems[1].Visible = false;
                    contextMenu.MenuItems[2].Visible = false;
                    contextMenu.MenuItems[3].Visible = false;
                    contextMenu.MenuItems[4].Visible = false;
                    contextMenu.MenuItems[5].Visible = true;
                    contextMenu.MenuItems[6].Visible = true;
                }
                else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsBluetoothCartridge(listOfConfiguredCartriges[1].FC6AExpansionModuleType))
                {
                    contextMenu.MenuItems[3].Visible = true;
                }

                this.cartridgeSlot2Panel.ContextMenu = contextMenu;

                this.cartridgeSlot1Panel.Style.BorderWidth = borderWidth;
                this.cartridgeSlot1Panel.Style.Border = DevComponents.DotNetBar.eBorderType.None;

                this.cartridgeSlot3Panel.Style.BorderWidth = borderWidth;
                this.cartridgeSlot3Panel.Style.Border = DevComponents.DotNetBar.eBorderType.None;
            }
            else if (this.selectedSlot == 3)
            {
                this.cartridgeSlot3Panel.Style.BorderWidth = highLightedBorderWidth;
                this.cartridgeSlot3Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.cartridgeSlot3Panel.Style.BorderColor.Color = Color.Aqua;

                // Slot 3 reads index 2; the empty case matches the other slots.
                if (listOfConfiguredCartriges[2] == null)
                {
                    contextMenu.MenuItems[0].Visible = false;
                    contextMenu.MenuItems[1].Visible = false;
                    contextMenu.MenuItems[2].Visible = false;
                    contextMenu.MenuItems[3].Visible = false;
                    contextMenu.MenuItems[4].Visible = false;
                    contextMenu.MenuItems[5].Visible = true;
                    contextMenu.MenuItems[6].Visible = true;
                }
                else
                {
                    if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsBluetoothCartridge(listOfConfiguredCartriges[2].FC6AExpansionModuleType))
                    {
                        contextMenu.MenuItems[3].Visible = true;
                    }
                    // For a configured slot 3, the third child of menu item 2 is narrowed further.
                    var addCartridge = contextMenu.MenuItems[2];
                    // If the HMI cartridge slot cannot take communication cartridges, that child
                    // entry is hidden entirely.
                    if (!PLCTypeDependentFunctionality.Instance.
                        SupportsCommunicationCartridge(EnumCartridgeSlotType.HardwareHMICartridgeSlot))
                    {
                        addCartridge.MenuItems[2].Visible = false;
                    }
                    else
                    {
                        // Otherwise only its entries whose text names a Bluetooth cartridge stay
                        // visible.
                        for (var i = 0; i < addCartridge.MenuItems[2].MenuItems.Count; i++)
                        {
                            if (!WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsBluetoothCartridge(addCartridge.MenuItems[2].MenuItems[i].Text))
                            {
                                addCartridge.MenuItems[2].MenuItems[i].Visible = false;
                            }
                        }
                    }
                }

                this.cartridgeSlot3Panel.ContextMenu = contextMenu;

                this.cartridgeSlot1Panel.Style.BorderWidth = borderWidth;
                this.cartridgeSlot1Panel.Style.Border = DevComponents.DotNetBar.eBorderType.None;

                this.cartridgeSlot2Panel.Style.BorderWidth = borderWidth;
                this.cartridgeSlot2Panel.Style.Border = DevComponents.DotNetBar.eBorderType.None;
            }

            // Error flags are applied after the selection, so red replaces aqua on a selected slot
            // that has an error. A slot with an error is outlined even when it is not selected.
            if (this.isCartridge1HasError == true)
            {
                this.cartridgeSlot1Panel.Style.BorderWidth = highLightedBorderWidth;
                this.cartridgeSlot1Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.cartridgeSlot1Panel.Style.BorderColor.Color = Color.Red;
            }
            if (this.isCartridge2HasError == true)
            {
                this.cartridgeSlot2Panel.Style.BorderWidth = highLightedBorderWidth;
                this.cartridgeSlot2Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.cartridgeSlot2Panel.Style.BorderColor.Color = Color.Red;
            }
            if (this.isCartridge3HasError == true)
            {
                this.cartridgeSlot3Panel.Style.BorderWidth = highLightedBorderWidth;
                this.cartridgeSlot3Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.cartridgeSlot3Panel.Style.BorderColor.Color = Color.Red;
            }

            // Outside Edit mode items 0 to 5 are hidden and item 6 keeps the visibility set above.
            // When no slot was selected, this menu is attached to no panel.
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                contextMenu.MenuItems[0].Visible = false;
                contextMenu.MenuItems[1].Visible = false;
                contextMenu.MenuItems[2].Visible = false;
                contextMenu.MenuItems[3].Visible = false;
                contextMenu.MenuItems[4].Visible = false;
                contextMenu.MenuItems[5].Visible = false;
            }
        }
    }
}
