/*
 * Builds the Part Library navigation tree and opens the library that a node stands for.
 * SetSupporttedPartDic fills the part-type captions and InitImageList registers the icons, so both
 * run before InitNavigationList, which walks supporttedPartDic and passes icon names matching the
 * keys that InitImageList registers. InitNavigationList builds the Standard, Sample and Custom
 * roots and their children, records each node in libTreeNodeList and wires double-click handlers.
 * Standard opens set currentType and currentStyleName, then RefreshImagesInListCtrl fills the list
 * view with ON or OFF images. Custom and sample opens load a screen and fall back to the standard
 * library when loading fails, and every successful open writes the library name to the preferences
 * ini file.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using DevComponents.AdvTree;

using System.Windows.Forms;
using System.Diagnostics;
using WindLDR.Globals.ResourceManagement;
using ExceptionManager = TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.RepManager;
using WindLDR.Globals.Enums;
using WindOINV3.Serialization;

#endregion

namespace WindOINV3.Windows
{
    partial class PartLibraryManager : IDisposable
    {
        #region Init Navigation list

        /// <summary>
        /// Generate all navigation nodes of Part Library.
        /// </summary>
        public void InitNavigationList()
        {
            // The lookup list is rebuilt together with clearing the tree, so the two stay in step;
            // node lookups in SelectStandardLibraryNode and OpenCustomLibrary search this list,
            // not the tree.
            libTreeNodeList = new List<LibTreeNodeCollection>();
            mainForm.wnvPartLibrary1.treeNavigation.Nodes.Clear();

            //Add standard node with all sub-nodes.
            Node standardLibNode = InitialNode(PartLibraryConstants.PART_LIB_STANDARD, IMAGE_LIB_STANDARD, true, true);
            // Root folder entries carry eEntityType.Blank because they stand for no part type.
            libTreeNodeList.Add(new LibTreeNodeCollection(standardLibNode, PartLibraryConstants.PART_LIB_STANDARD,
                PartLibraryConstants.PART_LIB_STANDARD, LibNodeType.StandardLibFolder, eEntityType.Blank));
            standardLibNode.Style.TextColor = Color.Black;
            mainForm.wnvPartLibrary1.treeNavigation.Nodes.Add(standardLibNode);
            // One child node per supporttedPartDic entry: the key is the entity type and the value
            // is the localized caption shown as node text.
            foreach (var eType in supporttedPartDic)
            {
                var imageName = GetIconImageIndex(eType.Key);
                var subStdNode = InitialNode(eType.Value, imageName, true, true);
                subStdNode.Style.TextColor = Color.Black;
                standardLibNode.Nodes.Add(subStdNode);
                var availableStyles = new List<string>();
                // standardStyle maps an entity type to its style names, and the number of styles
                // decides whether the type node is a folder or a leaf.
                standardStyle.TryGetValue(eType.Key, out availableStyles);
                // With several styles the type node is recorded as a folder, and each style
                // becomes a leaf whose double-click opens that style, using the style name as the
                // caption.
                if (availableStyles.Count > 1)
                {
                    libTreeNodeList.Add(new LibTreeNodeCollection(subStdNode, eType.Value, eType.Value,
                        LibNodeType.StandardLibFolder, eType.Key));
                    foreach (var style in availableStyles)
                    {
                        var styleNumber = GetStyleNumber(eType.Key, style);
                        string nameIcon =
                            GetIconImageIndexByName(
                                RepresentationManager.Default.ShapeNamesMap[styleNumber], eType.Key);
                        Node subStdSubNode = InitialNode(style, nameIcon, true, true);
                        libTreeNodeList.Add(new LibTreeNodeCollection(subStdSubNode, style, style,
                            LibNodeType.StandardLibNode, eType.Key));
                        subStdNode.Nodes.Add(subStdSubNode);
                        // Since C# 5, each foreach iteration has its own eType and style
                        // variables, so each handler keeps the values of its own iteration.
                        subStdSubNode.NodeDoubleClick += delegate(object sender, EventArgs e)
                            {
                                this.StandardLibNode_DoubleClick(eType.Key, style, style);
                            };
                    }
                }
                else if (availableStyles.Count == 1)
                {
                    // With exactly one style, the type node itself is the leaf: its entry stores
                    // that single style as nodeTypeName, and a double-click opens it with the type
                    // caption as the label. With zero styles the node is shown but gets no entry
                    // and no handler.
                    libTreeNodeList.Add(new LibTreeNodeCollection(subStdNode, eType.Value, availableStyles[0],
                        LibNodeType.StandardLibNode, eType.Key));
                    subStdNode.NodeDoubleClick += delegate(object sender, EventArgs e)
                        {
                            this.StandardLibNode_DoubleClick(eType.Key, availableStyles[0], eType.Value);
                        };
                }
                // Type nodes start collapsed, while the Standard root is expanded below, so only
                // the part types are visible at first.
                subStdNode.Collapse();
            }
            standardLibNode.Expand();
            //Add Sample Library to Tree view
            Node sampleLibNode = InitialNode(PartLibraryConstants.PART_LIB_SAMPLE, IMAGE_LIB_SAMPLE, true, true);
            libTreeNodeList.Add(new LibTreeNodeCollection(sampleLibNode, PartLibraryConstants.PART_LIB_SAMPLE,
                PartLibraryConstants.PART_LIB_SAMPLE, LibNodeType.SampleLibFolder, eEntityType.Blank));
            sampleLibNode.Style.TextColor = Color.Black;
            mainForm.wnvPartLibrary1.treeNavigation.Nodes.Add(sampleLibNode);
            if (sampleLibNameList.Count > 0)
            {
                foreach (string sampleLibName in sampleLibNameList)
                {
                    string imageName = string.Empty;
                    // Only the three known sample names get a specific icon; any other sample
                    // keeps an empty image name.
                    if (sampleLibName == PartLibraryConstants.PART_LIB_SAMPLE_SELECTOR_SWITCH)
                        imageName = IMAGE_SELECTORSWITCH;
                    else if (sampleLibName == PartLibraryConstants.PART_LIB_SAMPLE_SLIDER_SWITCH)
                        imageName = IMAGE_POTENTIOMETER;
                    else if (sampleLibName == PartLibraryConstants.PART_LIB_SAMPLE_QRCODE_DISPLAY)
                        imageName = IMAGE_QRCODE_DISPLAY;
                    var sampleLibSubNode = InitialNode(sampleLibName, imageName, true, true);
                    // Sample entries store the sample name as nodeName, which is the field
                    // OpenCustomLibrary matches together with LibNodeType.SampleLibNode to
                    // reselect the node.
                    libTreeNodeList.Add(new LibTreeNodeCollection(sampleLibSubNode, sampleLibName,
                        PartLibraryConstants.PART_LIB_SAMPLE, LibNodeType.SampleLibNode, eEntityType.Blank));
                    sampleLibSubNode.Style.TextColor = Color.Black;
                    // sampleLibSubNode is declared inside the loop, so each handler passes its own
                    // node.
                    sampleLibSubNode.NodeDoubleClick += delegate(object sender, EventArgs e)
                        {
                            this.SampleLibNode_DoubleClick(sampleLibSubNode);
                        };
                    sampleLibNode.Nodes.Add(sampleLibSubNode);
                }
            }
            sampleLibNode.ExpandAll();

            //Add Custom Library to Tree view
            Node customLibNode = InitialNode(PartLibraryConstants.PART_LIB_CUSTOM, IMAGE_LIB_CUSTOM, true, true);
            libTreeNodeList.Add(new LibTreeNodeCollection(customLibNode, PartLibraryConstants.PART_LIB_CUSTOM,
                PartLibraryConstants.PART_LIB_CUSTOM, LibNodeType.CustomLibFolder,eEntityType.Blank));
            customLibNode.Style.TextColor = Color.Black;
            mainForm.wnvPartLibrary1.treeNavigation.Nodes.Add(customLibNode);
            if (customLibNameList.Count > 0)
            {
                foreach (string customLibName in customLibNameList)
                {
                    var customLibSubNode = InitialNode(customLibName, IMAGE_LIB_FILE, true, true);
                    // Custom entries mirror sample entries, with the Custom root constant as
                    // nodeTypeName and LibNodeType.CustommLibNode as the type.
                    libTreeNodeList.Add(new LibTreeNodeCollection(customLibSubNode, customLibName,
                        PartLibraryConstants.PART_LIB_CUSTOM, LibNodeType.CustommLibNode,eEntityType.Blank));
                    customLibSubNode.Style.TextColor = Color.Black;
                    customLibNode.Nodes.Add(customLibSubNode);
                    customLibSubNode.NodeDoubleClick += delegate(object sender, EventArgs e)
                        {
                            this.CustomLibNode_DoubelClick(customLibSubNode);
                        };
                }
            }
            customLibNode.ExpandAll();
            // Takes the nodeTypeName of the first StandardLibNode entry in creation order. For
            // example, if the first type has one style, this is that style's name; if it has
            // several, it is the first style listed. The fallback opens elsewhere pass this name
            // with E_BITBUTTON.
            defaultStandardLibName =
                libTreeNodeList.Find(s => s.nodeType == LibNodeType.StandardLibNode).nodeTypeName;
        }

        #endregion

        #region Refresh Image in Library Screen.
        /// <summary>
        /// Refresh listview after Estimated Size Is Changed.
        /// </summary>
        public void RefreshImagesInListCtrl()
        {
            // The appearance style comes from the current type and style before entityType may be
            // replaced below, so the image lookup keeps the style of the selected node.
            var appearanceStyle = GetStyleNumber(currentType, currentStyleName);
            var isSupportOnOff = IsSuportONOFFObject(currentType);
            // Runs before isPictureRepSelected is read at the branch below.
            this.CheckForPictureRepresentation(currentType, currentStyleName);
            
            var objectCDC = new PartLabelCDC();
            var entityType = currentType;
            // An empty style name makes the entity data be fetched as a bit button, while
            // appearanceStyle keeps the value computed above.
            if (string.IsNullOrEmpty(currentStyleName))
            {
                entityType = eEntityType.E_BITBUTTON;
            }
            this.GetObjectOfSelectedEntity(entityType, ref objectCDC);
            // The selector-switch or potentiometer flag is raised just before
            // GetLastSelectedProperties, which receives the same entity type.
            if (entityType == eEntityType.E_SELECTORSWITCH)
            {
                WNVScreenEntityManager.Default.IsGetSelectorSwitchPropForPartList = true;
            }
            else if (entityType == eEntityType.E_POTENTIOMETER)
            {
                WNVScreenEntityManager.Default.IsGetPotentiometerPropForPartList = true;
            }
            WNVScreenEntityManager.Default.GetLastSelectedProperties(entityType, objectCDC); //12026828_006: PBI12660 item no.48
            this.viewBrowserCDC = new ViewBrowserCDC(objectCDC);
            // Part objects shown in the list always have a switch count of 1.
            this.viewBrowserCDC.NumberOfSwitches = 1; // GENIE-3320 : PartObject of Switch.
            this.viewBrowserCDC.EntityType = entityType;            
            // Fills the style-to-image dictionaries that both branches below read from.
            RepresentationManager.Default.GetImagesNamesAndAppearanceStyleForPartName(this.viewBrowserCDC);//fill all dictionary of style and ImagesName and ImagePath
            // The appearance-style branch reads AppearenceStyleToImageData by appearanceStyle, and
            // the picture branch reads PictureAppearnceStyleToPictureData by
            // CurrentAppearanceStyle cast to int. If neither has an entry, the list view is left
            // as it was.
            if (!this.isPictureRepSelected)
            {
                this.viewBrowserCDC.CurrentAppearanceStyleVB = appearanceStyle;
                RepresentationManager.Default.GetImagesListOnAppearanceStyle(this.viewBrowserCDC);
                PartObjectOnOffImageData partObjectOnOffImageData;
                if (this.viewBrowserCDC.AppearenceStyleToImageData.TryGetValue(appearanceStyle, out partObjectOnOffImageData))
                {
                    // OFF images are used unless the state is ON and the type supports ON/OFF. For
                    // example, a meter with isStateON true still shows its OFF images, because
                    // IsSuportONOFFObject returns false for it.
                    if (!this.isStateON || !isSupportOnOff)
                    {
                        this.standardLibraryScreen.LargeImageList = partObjectOnOffImageData.m_ImageListOfOffState;
                    }
                    else
                    {
                        this.standardLibraryScreen.LargeImageList = partObjectOnOffImageData.m_ImageListOfOnState;																  
                    }
                    // Appearance images need no forced redraw. The picture branch below sets the
                    // flag to true and stores image paths through SetImagePathDictionary before
                    // the items are inserted.
                    this.isNeedToRedrawListview = false;
                    this.SetLVItemAndInsert(partObjectOnOffImageData);
                }
            }
            else
            {
                RepresentationManager.Default.SetPartCurrentNameForPictureRepresentation(this.viewBrowserCDC.EntityType);
                this.viewBrowserCDC.CurrentAppearanceStyle = appearanceStyle;
                RepresentationManager.Default.GetPictureListOnAppearanceStyle(ref this.viewBrowserCDC);
                PartObjectOnOffImageData partObjectOnOffImageData;
                if (this.viewBrowserCDC.PictureAppearnceStyleToPictureData.TryGetValue((int)this.viewBrowserCDC.CurrentAppearanceStyle, out partObjectOnOffImageData))
                {
                    if (!this.isStateON || !isSupportOnOff)
                    {
                        this.standardLibraryScreen.LargeImageList = partObjectOnOffImageData.m_ImageListOfOffState;
                    }
                    else
                    {
                        this.standardLibraryScreen.LargeImageList = partObjectOnOffImageData.m_ImageListOfOnState;
                    }
                    this.isNeedToRedrawListview = true;
                    this.SetImagePathDictionary(partObjectOnOffImageData);
						this.SetLVItemAndInsert(partObjectOnOffImageData);
                }
            }           
        }
        #endregion

        #region Refresh Library Screen (AC4UFDEV-17311).
        /// <summary>
        /// Refresh library screen
        /// </summary>
        public void RefreshLibScreenRect()
        {
            // pos becomes the top-left corner of panelScreen in screen coordinates.
            Point pos;
            pos = new Point(0, 0);
            pos = mainForm.wnvPartLibrary1.panelScreen.PointToScreen(pos);

            // The point Location plus Width and Height of wnvPartLibrary1 is converted through its
            // own PointToScreen and used as the far limit for each axis.
            var cursor = new Point(mainForm.wnvPartLibrary1.Location.X + mainForm.wnvPartLibrary1.Width,
                mainForm.wnvPartLibrary1.Location.Y + mainForm.wnvPartLibrary1.Height);
            cursor = mainForm.wnvPartLibrary1.PointToScreen(cursor);
            
            // compare position point of Part library with panelScreen
            int posX = pos.X > cursor.X ? 0 : mainForm.wnvPartLibrary1.panelScreen.ClientSize.Width;
            // Each axis is handled on its own: if the panel origin lies beyond the limit on that
            // axis, the size is 0, otherwise it is the panel's full client size. For example,
            // pos.X 500 and cursor.X 800 give the full ClientSize.Width.
            int posY = pos.Y > cursor.Y ? 0 : mainForm.wnvPartLibrary1.panelScreen.ClientSize.Height;
            libScreenRect = new System.Drawing.Rectangle(pos.X, pos.Y, posX, posY);
        }
        #endregion
        /// <summary>
        /// Returns false for each of the 18 listed types and true for every other type;
        /// RefreshImagesInListCtrl shows OFF images for any type that returns false.
        /// </summary>
        private bool IsSuportONOFFObject(eEntityType eType)
        {
            bool isSupport = true;
            switch (eType)
            {
                case eEntityType.E_MESSAGEDISPLAY:
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                case eEntityType.E_VIDEODISPLAY:
                case eEntityType.E_BARCHART:
                case eEntityType.E_LINECHART:
                case eEntityType.E_PIE:
                case eEntityType.E_NUMERICALDISPLAY:
                case eEntityType.E_METER:
                case eEntityType.E_DATALOGDISPLAY:
                case eEntityType.E_ALARMLOGDISPLAY:
                case eEntityType.E_ALARMLISTDISPLAY:
                case eEntityType.E_CALENDAR:
                case eEntityType.E_NUMERICINPUT:
                case eEntityType.E_CHARACTERINPUT:
                case eEntityType.E_MULTISTATE_LAMP:
                case eEntityType.E_SELECTORSWITCH:
                case eEntityType.E_KEYPAD:
                case eEntityType.E_POTENTIOMETER:
                    isSupport = false;
                    break;
                default:
                    break;
            }
            return isSupport;
        }
        //	3195
        private void InitImageList()
        {
            // A fresh 16x16 ImageList replaces any earlier one, and each icon is added under its
            // resource name as the key.
            this.mainForm.wnvPartLibrary1.treeNavigation.ImageList = new ImageList();
            this.mainForm.wnvPartLibrary1.treeNavigation.ImageList.ImageSize = new Size(16, 16);
            AddIconToImageList(IMAGE_LIB_STANDARD);
            AddIconToImageList(IMAGE_LIB_CUSTOM);
            AddIconToImageList(IMAGE_LIB_SAMPLE);
            AddIconToImageList(IMAGE_LIB_FILE);
            AddIconToImageList(IMAGE_RECTANGLE_PICTURE);
            AddIconToImageList(IMAGE_RECTANGLE_DISPLAY_PICTURE);
            AddIconToImageList(IMAGE_CIRCLE_PICTURE);
            AddIconToImageList(IMAGE_90DEGREE_PICTURE);
            AddIconToImageList(IMAGE_180DEGREE_PICTURE);
            AddIconToImageList(IMAGE_270DEGREE_PICTURE);
            AddIconToImageList(IMAGE_BIT_BUTTON);
            AddIconToImageList(IMAGE_WORD_BUTTON);
            AddIconToImageList(IMAGE_GOTOSCREEN_BUTTON);
            AddIconToImageList(IMAGE_PRINT_BUTTON);
            AddIconToImageList(IMAGE_KEY_BUTTON);
            AddIconToImageList(IMAGE_MULTI_BUTTON);
            AddIconToImageList(IMAGE_KEYPAD);
            AddIconToImageList(IMAGE_SELECTORSWITCH);
            AddIconToImageList(IMAGE_POTENTIOMETER);
            AddIconToImageList(IMAGE_PILOT_LAMP);
            AddIconToImageList(IMAGE_MULTI_LAMP);
            AddIconToImageList(IMAGE_NUMERICAL_INPUT);
            AddIconToImageList(IMAGE_CHARACTER_INPUT);
            AddIconToImageList(IMAGE_MESSAGE_DISPLAY);
            AddIconToImageList(IMAGE_MESSAGESWITCH_DISPLAY);
            AddIconToImageList(IMAGE_ALARMLIST_DISPLAY);
            AddIconToImageList(IMAGE_ALARMLOG_DISPLAY);
            AddIconToImageList(IMAGE_DATALOG_DISPLAY);
            AddIconToImageList(IMAGE_NUMERICAL_DISPLAY);
            AddIconToImageList(IMAGE_CALENDAR);
            AddIconToImageList(IMAGE_BARCHART);
            AddIconToImageList(IMAGE_LINECHART);
            AddIconToImageList(IMAGE_PIECHART);
            AddIconToImageList(IMAGE_METER);
            AddIconToImageList(IMAGE_VIDEO_DISPLAY);
            AddIconToImageList(IMAGE_RECTANGLE_STANDARD);
            AddIconToImageList(IMAGE_CIRCLE_STANDARD);
            AddIconToImageList(IMAGE_SPECIAL_STANDARD);

            AddIconToImageList(IMAGE_ALPHABET_PICTURE);
            AddIconToImageList(IMAGE_KANA_PICTURE);
            AddIconToImageList(IMAGE_NUMERICAL_PICTURE);
            AddIconToImageList(IMAGE_HORIZONTAL);
            AddIconToImageList(IMAGE_VERTICAL);
            AddIconToImageList(IMAGE_STANDARD_DISPLAY);
            AddIconToImageList(IMAGE_STANDARD_METER);
            AddIconToImageList(IMAGE_STANDARD_NUMERICALDISPLAY);
            AddIconToImageList(IMAGE_STANDARD_NUMERICALINPUT);
            AddIconToImageList(IMAGE_QRCODE_DISPLAY);
        }

        private void AddIconToImageList(string iconName)
        {
            // The resource may be an Icon or an Image, and the matching Images.Add overload is
            // chosen by that runtime type.
            var miscimage = resourceManager.GetObject(iconName);
            if (miscimage is Icon)
                this.mainForm.wnvPartLibrary1.treeNavigation.ImageList.Images.Add(iconName,miscimage as Icon);
            else
                this.mainForm.wnvPartLibrary1.treeNavigation.ImageList.Images.Add(iconName, miscimage as Image);
        }

        public void SetSupporttedPartDic()
        {
            // Resets picture representation and rebuilds the type map; Dictionary.Add throws on a
            // duplicate key, so each type can be added only once.
            isPictureRepSelected = false;
            supporttedPartDic = new Dictionary<eEntityType, string>();
            supporttedPartDic.Add(eEntityType.E_BITBUTTON, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_BITBUTTON"));
            supporttedPartDic.Add(eEntityType.E_WORDBUTTON, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_WORDBUTTON"));
            supporttedPartDic.Add(eEntityType.E_GOTOSCREENBUTTON, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_GOTOSCREENBUTTON"));

            supporttedPartDic.Add(eEntityType.E_PRINTBUTTON, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_PRINTBUTTON"));
            supporttedPartDic.Add(eEntityType.E_KEYBUTTON, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_KEYBUTTON"));
            supporttedPartDic.Add(eEntityType.E_MULTIFUNCTION_BUTTON, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_MULTIBUTTON"));
            supporttedPartDic.Add(eEntityType.E_KEYPAD, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_KEYPAD"));
            
            /*
             * AC4UFDEV-24575, AC4UFDEV-24576 - L20 does not support Selector Switch and Potentiometer
             */
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                // Selector switch and potentiometer are added only when the current OI type is not
                // Linux series, and video display only when multimedia is enabled, so the
                // navigation tree leaves these types out otherwise.
                supporttedPartDic.Add(eEntityType.E_SELECTORSWITCH, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_SELECTORSWITCH"));
                supporttedPartDic.Add(eEntityType.E_POTENTIOMETER, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_POTENTIOMETER"));
            }

            supporttedPartDic.Add(eEntityType.E_PILOTLAMP, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_PILOTLAMP"));
            supporttedPartDic.Add(eEntityType.E_MULTISTATE_LAMP, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_MULTISTATE_LAMP"));

            supporttedPartDic.Add(eEntityType.E_NUMERICINPUT, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_NUMERICINPUT"));
            supporttedPartDic.Add(eEntityType.E_CHARACTERINPUT, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_CHARACTER_INPUT"));
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
                supporttedPartDic.Add(eEntityType.E_VIDEODISPLAY, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_VIDEODISPLAY"));
            supporttedPartDic.Add(eEntityType.E_MESSAGEDISPLAY, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_MESSAGEDISPLAY"));
            supporttedPartDic.Add(eEntityType.E_MESSAGESWITCHINGDISPLAY, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_MESSAGESWITCHINGDISPLAY"));
            supporttedPartDic.Add(eEntityType.E_ALARMLISTDISPLAY, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_ALARMLISTDISPLAY"));
            supporttedPartDic.Add(eEntityType.E_ALARMLOGDISPLAY, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_ALARMLOGDISPLAY"));
            supporttedPartDic.Add(eEntityType.E_DATALOGDISPLAY, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_DATALOGDISPLAY"));
            supporttedPartDic.Add(eEntityType.E_NUMERICALDISPLAY, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_NUMERICALDISPLAY"));
            supporttedPartDic.Add(eEntityType.E_CALENDAR, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_CALENDAR"));
            supporttedPartDic.Add(eEntityType.E_BARCHART, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_BARCHART"));
            supporttedPartDic.Add(eEntityType.E_LINECHART, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_LINECHART"));
            supporttedPartDic.Add(eEntityType.E_PIE, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_PIECHART"));
            supporttedPartDic.Add(eEntityType.E_METER, XMLResourceManager.Default.GetMLString("WNV_PART_LIST_METER"));

            Convert.ToInt32(ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ShowImageName", "0"));
        }
        #region Support Function

        /// <summary>
        /// currentStyleName and currentType are set first because RefreshImagesInListCtrl reads
        /// them.
        /// </summary>
        private void DisplayStandardLibraryLV(eEntityType objectType, string style)
        {
            currentStyleName = style;
            currentType = objectType;
            RefreshImagesInListCtrl();
            SelectStandardLibraryNode(objectType, style);
        }
        private void SelectStandardLibraryNode(eEntityType objectType, string style)
        {
            // Matches both type and style name; for a single-style type the entry's nodeTypeName
            // is that style, so the type node itself is selected. eTreeAction.Code marks the
            // selection as made by code.
            Node needToSelectNode = libTreeNodeList.Find(s => s.standardObjType == objectType
                && s.nodeTypeName == style).navNode;
            if (needToSelectNode != null)
            {
                mainForm.wnvPartLibrary1.treeNavigation.SelectNode(needToSelectNode, DevComponents.AdvTree.eTreeAction.Code);
            }
        }
        /// <summary>
        /// Clears and refreshes the list view before it is filled, hides the zoom box, which is
        /// used only for custom and sample screens, and writes string.Empty to the ini file.
        /// </summary>
        private void OpenStandardLibrary(eEntityType objectType, string style, string nodeName)
        {
            // Show library screen
            ShowLibraryScreen(PartLibState.STANDARD);
            this.mainForm.wnvPartLibrary1.cbxZoom.Visible = false;
            standardLibraryScreen.Clear();
            standardLibraryScreen.Update();
            this.mainForm.wnvPartLibrary1.labelItem2.Text = nodeName;
            // Show all objects
            DisplayStandardLibraryLV(objectType, style);
            currentLibName = style;
            SetDefaultLibToINI(string.Empty);
        }
        /// <summary>
        /// Open custom library after right click in treeview navigation
        /// </summary>
        /// <param name="libName"></param>
        public bool OpenCustomLibraryWhenContextMenu(string libName)
        {
            bool isSuccess = false;
            try
            {
                isSuccess = LoadCustomLibScreen(libName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_DATA_CORRUPTED"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);				 
                ExceptionManager.ErrorLogHandler.Instance.AddErrorLog(new ExceptionManager.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            return isSuccess;
        }
        /// <summary>
        /// Open standard \ sample \ custom library screen
        /// </summary>
        /// <param name="libName"></param>
        private void OpenCustomLibrary(string libName, bool isNeedShowError = false, bool isAfterLoadProject = false)
        {
            // Before a new library is loaded, trigger conditions of the shown components are
            // unregistered: each component is cloned and the clone is passed on. This step is
            // skipped right after a project load.
            if (!isAfterLoadProject && customLibraryScreen.DrawObject.Components.Count > 0)
            {
                foreach (var item in customLibraryScreen.DrawObject.Components.List)
                {
                    var cloneObject = (IComponent)((ICloneable)item.GetComponent()).Clone();
                    WNVScreenEntityManager.Default.UnRegisterTrigerCondition(cloneObject);
                }
            }
			//296979_12177584_009
            bool flagSuccess = false;
            try
            {
                // CUSTOM state loads a custom library; any other state loads a sample library.
                if (CurrentLibState == PartLibState.CUSTOM)
                {
                    flagSuccess = LoadCustomLibScreen(libName);
                }
                else
                {
                    flagSuccess = LoadSampleLibScreen(libName);
                }
            }
            catch (Exception ex)																			
            {
                // On failure the exception is always logged. The user sees a message box or is
                // moved to the default standard library, and flagSuccess stays false, so nothing
                // below runs.
                if (isNeedShowError)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_DATA_CORRUPTED"),"WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.OpenStandardLibrary(eEntityType.E_BITBUTTON, defaultStandardLibName, defaultStandardLibName);
                }
                ExceptionManager.ErrorLogHandler.Instance.AddErrorLog(new ExceptionManager.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }            
			//296979_12177584_009
            if (flagSuccess)
            {
                // Because of short-circuit evaluation, CheckWinowsFontAndReplace is called only in
                // CUSTOM state. A sample load continues without the font check.
                if ((CurrentLibState == PartLibState.CUSTOM && CheckWinowsFontAndReplace()) ||
                    (CurrentLibState == PartLibState.SAMPLE))
                {
                     
                    if (CurrentLibState == PartLibState.CUSTOM)
                    {
                        mainForm.wnvPartLibrary1.treeNavigation.SelectNode(libTreeNodeList.Find(s => s.nodeName ==
                            libName && s.nodeType == LibNodeType.CustommLibNode).navNode, DevComponents.AdvTree.eTreeAction.Code);
                    }
                    else
                    {
                        mainForm.wnvPartLibrary1.treeNavigation.SelectNode(libTreeNodeList.Find(s => s.nodeName ==
                            libName && s.nodeType == LibNodeType.SampleLibNode).navNode, DevComponents.AdvTree.eTreeAction.Code);
                    }
                    WindOINV3.CDC.Helper.CurrentPartLibMessageBrowserCDC = partLibMessageBrowser;
                    this.mainForm.wnvPartLibrary1.cbxZoom.Visible = true;
                    this.mainForm.wnvPartLibrary1.toolsBar.Refresh();
                    this.mainForm.wnvPartLibrary1.toolsBar.Focus();
                    ResetZoomOfPartLibScreen();
                    ShowLibraryScreen(currentLibState);
                    currentLibName = libName;
                    this.mainForm.wnvPartLibrary1.labelItem2.Text = libName;
                    RefreshCustomLibScreenWithOnOffState();
                    WNVScreenEntityManager.Default.PartLib_UpdateComponentTextForTextId();

                    //AC4UFDEV-17311: fix screen not Draw after open custom library
                    CustomLibScreen.AutoScroll = false;
                    // Scroll positions are zeroed while AutoScroll is off, so the screen is shown
                    // from its top-left corner once AutoScroll is turned back on.
                    CustomLibScreen.VerticalScroll.Value = 0;
                    CustomLibScreen.HorizontalScroll.Value = 0;
                    CustomLibScreen.AutoScroll = true;
                    customLibraryScreen.FillBrush.Color = backColor;
                    // Object names are drawn white on dark backgrounds. For example, a background
                    // of brightness 0.25 gives white names, and one of 0.8 gives WindowText.
                    if (backColor.GetBrightness() < 0.5)
                    {
                        customLibraryScreen.ObjNameTextColor = Color.White;
                    }
                    else
                    {
                        customLibraryScreen.ObjNameTextColor = Color.FromKnownColor(KnownColor.WindowText);
                    }
                    customLibraryScreen.ReDrawActiveScreen(true,false);
                    // The ini file records the custom library name, while a sample open writes
                    // string.Empty.
                    if(currentLibState == PartLibState.CUSTOM)
                        SetDefaultLibToINI(libName);
                    else if(currentLibState == PartLibState.SAMPLE)
                        SetDefaultLibToINI(string.Empty);
                }
                else
                {
                    // Reached when the custom font check returns false or the state is neither
                    // CUSTOM nor SAMPLE. If the last state was custom or sample and another
                    // library was requested, the previous library is reopened; otherwise the
                    // default standard library is opened.
                    if (lastSelectedLibState == PartLibState.CUSTOM ||
                         lastSelectedLibState == PartLibState.SAMPLE)
                    {                       
                        if (libName != currentLibName)
                        {
                            currentLibState = lastSelectedLibState;
                            // This recursive call uses the default arguments, so a failure inside
                            // it falls back to the standard library instead of showing a message
                            // box.
                            this.OpenCustomLibrary(currentLibName);
                        }
                        else
                        {
                            this.OpenStandardLibrary(eEntityType.E_BITBUTTON, defaultStandardLibName, defaultStandardLibName);
                        }
                    }
                    else
                    {
                        this.OpenStandardLibrary(eEntityType.E_BITBUTTON, defaultStandardLibName, defaultStandardLibName);
                    }
                }
            }
        }
        #endregion

        #region Set default library to Ini file.
        /// <summary>
        /// Write library name to the NV4 preferences ini file
        /// </summary>
        private void SetDefaultLibToINI(string libName = "")
        {
            // Writes ShowPartLibraryName under the PartLibrary section and saves the profile at
            // once. Standard and sample opens pass string.Empty, and custom opens pass the library
            // name.
            ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "PartLibrary", "ShowPartLibraryName", libName);
            ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
        }

        /// <summary>
        /// Reopens currentLibName only in custom or sample state, through the same path as a normal
        /// open, so trigger conditions are unregistered first and a load failure falls back to the
        /// standard library.
        /// </summary>
        public void ReLoadCurrentCustomLibrary()
        {
            if (CurrentLibState == PartLibState.CUSTOM || CurrentLibState == PartLibState.SAMPLE)
            {
                this.OpenCustomLibrary(currentLibName);
            }
        }
        #endregion
    }
}
