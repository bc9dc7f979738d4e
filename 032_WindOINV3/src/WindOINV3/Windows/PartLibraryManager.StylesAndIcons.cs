/*
 * Builds and paints the part library panel: the standard library is an owner-drawn list view and
 * the custom, user and sample libraries are a DrawingPanel hosting a DrawScreen. Each list item
 * index matches a key in imagePathDictionary, so the bitmaps loaded for index i are drawn on list
 * item i. The shared viewBrowserCDC is repointed at different entity types to read their
 * appearance and picture style codes, and those codes are turned into localized style strings and
 * icon image names. InitializeData must run first, because it creates imagePathDictionary and
 * viewBrowserCDC, which the other methods use.
 */
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.Drawing;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.ProjectDB;
using static WindLDR.Globals.ResourceManagement.XMLResourceManager;
using WindLDR;
using WindOINV3.RepManager;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects.Screen;

namespace WindOINV3.Windows
{
	internal partial class PartLibraryManager : IDisposable
	{
		/// <summary>
		/// Owner-draws one list item. When isNeedToRedrawListview is set, it paints the background
		/// and then the item's cached bitmap, if one exists for e.ItemIndex. It then always hands
		/// off to PictureManagerDlgHandler.pictureList_DrawItem. Exceptions are logged and
		/// swallowed, so a bad image stops painting of that item only.
		/// </summary>
		private void StandardLibScreenListView_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
            try
            {
                if (isNeedToRedrawListview)
                {
                    if (e.Item.Selected)
                    {
                        // The selection colour is read only when the control's renderer is an
                        // Office2007Renderer. Otherwise colors is null and a selected item gets no
                        // background fill here.
                        ListViewColorTable colors = (sender as ListViewEx).GetRenderer() is Office2007Renderer ? ((Office2007Renderer)((Office2007Renderer)((ListViewEx)sender).GetRenderer())).ColorTable.ListViewEx : null;
                        if ((colors != null) && (!colors.SelectionBackground.IsEmpty))
                        {
                            using (Brush b = new SolidBrush(colors.SelectionBackground.Start))
                                e.Graphics.FillRectangle(b, e.Bounds);
                        }
                    }
                    else
                    {
                        using (Brush b = new SolidBrush(e.Item.BackColor))
                            e.Graphics.FillRectangle(b, e.Bounds);
                    }
                    if (imagePathDictionary != null && imagePathDictionary.Count > 0)
                    {			
                        // Label bounds are taken so the image can be centred in the space above
                        // the item's text.
                        Rectangle rect1 = e.Item.GetBounds(ItemBoundsPortion.Label);
                        if (imagePathDictionary.ContainsKey(e.ItemIndex))
                        {
                            Bitmap bmpSource = (Bitmap)imagePathDictionary[e.ItemIndex];
                            // The cast and the indexer read the same dictionary entry, so this
                            // recolours the cached bitmap itself. The purple key colour becomes
                            // transparent for this draw and for every later one.
                            bmpSource.MakeTransparent(PictureManagerConstants.BitmapPurpleColor);
                            Image currentimage = imagePathDictionary[e.ItemIndex];
                            // Centres the image horizontally and, vertically, in the bounds minus
                            // the label height. Example with integer division: bounds 100x120,
                            // label height 20, image 48x48 gives x = X+26 and y = Y+(120-20-48)/2
                            // = Y+26.
                            Rectangle rect = new Rectangle(e.Bounds.X + (e.Bounds.Width - currentimage.Width) / 2, e.Bounds.Y + (e.Bounds.Height - rect1.Height - currentimage.Height) / 2, currentimage.Width, currentimage.Height);
                            e.Graphics.DrawImage(currentimage, rect);
                        }
                    }
                }
                // Runs whether or not the custom painting above happened.
                PictureManagerDlgHandler.pictureList_DrawItem(sender, e);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
		}

        /// <summary>
        /// Returns the localized name of a style code, or an empty string for STANDARD. The code is
        /// looked up in ShapeNamesMap, and the name found there is passed to GetMLString.
        /// </summary>
        private string GetStyleString(int appearenceStyle)
        {
            string styleString = String.Empty;

            //PictureManagerImageType - STANDARD(5) is appearance.
            //Here we just need to add picture appearance.

            if (appearenceStyle != (int)PictureManagerImageType.STANDARD)
            {
                string appearance = string.Empty;
                RepresentationManager.Default.ShapeNamesMap.TryGetValue(appearenceStyle, out appearance);
                styleString = XMLResourceManager.Default.GetMLString(appearance);
            }
            return styleString;
        }

        /// <summary>
        /// Rebuilds standardStyle with one list of localized style strings per supported entity
        /// type. Picture styles are added first, then appearance styles with STANDARD skipped. The
        /// picture list is not filtered, so a STANDARD code there adds an empty string.
        /// </summary>
        private void InitAllStyleforAllObject()
        {
            standardStyle = new Dictionary<eEntityType, List<string>>();

            foreach (KeyValuePair<eEntityType, string> pair in supporttedPartDic)
            {
                // Overwrites the shared viewBrowserCDC, which after the loop still holds the last
                // entity type and its style lists.
                viewBrowserCDC.EntityType = pair.Key;    
                RepresentationManager.Default.GetImagesNamesAndAppearanceStyleForPartName(viewBrowserCDC, eModel.ALL);

                List<string> stylelist = new List<string>();
                if (viewBrowserCDC.PictureAppearnceStyleList.Count > 0)
                {
                    foreach (int item in viewBrowserCDC.PictureAppearnceStyleList)
                    {
                        string styleString = GetStyleString(item);
                        stylelist.Add(styleString);
                    }
                }

                if (viewBrowserCDC.AppearnceStyleList.Count > 0)
                {
                    foreach (int item in viewBrowserCDC.AppearnceStyleList)
                    {
                        //PictureManagerImageType - STANDARD(5) is appearance.
                        //Here we just need to add picture appearance.
                        if (item != (int)PictureManagerImageType.STANDARD)
                        {
                            string styleString = GetStyleString(item);
                            stylelist.Add(styleString);
                        }
                    }
                }
                standardStyle.Add(pair.Key, stylelist);
            }
        }

		#region Staindard Parts Screen

		/// <summary>
		/// Creates the standard library list view on a black background, docks it to fill
		/// panelScreen with single selection, and then subscribes its events.
		/// </summary>
		private void InitStandardLibraryScreen()
		{
			standardLibraryScreen = new ListViewExScrollable();

			standardLibraryScreen.BackColor = Color.Black;
			mainForm.wnvPartLibrary1.panelScreen.Controls.Add(standardLibraryScreen);
			standardLibraryScreen.Dock = DockStyle.Fill;	
			standardLibraryScreen.MultiSelect = false;		
			standardLibraryScreen.Update();    
            SubscribeStandardScreenEvents();
		}

        #endregion Standard Parts Screen

		#region Custom Library

		/// <summary>
		/// Creates the custom library panel and its DrawScreen and routes the screen's text, font,
		/// cursor, save, rename and selection callbacks back to this manager. The panel is added to
		/// panelScreen before the screen component is labelled and before RefreshLibScreenRect
		/// sizes it.
		/// </summary>
		private void InitCustomLibraryScreen()
		{
			customLibraryScreen = new DrawingPanel();
            customLibraryScreen.IsPartLibScreenPanel = true;

            WindOINV3.Drawing.DrawScreen drawScreen = new DrawScreen();
            // Copied before InitLibScreen runs, so the flag is already set during that call.
            drawScreen.IsReadOnlyMode = IsReadOnlyMode;
            customLibraryScreen.DrawObject = drawScreen;
            drawScreen.InitLibScreen(customLibraryScreen);
            drawScreen.getTextColorCDC+=new DrawScreen.GetTextColorCDC(LibScreen_GetTextColorCDC);
            drawScreen.OnTextIdGetText += new DrawScreen.GetTextFromTextManager(LibScreen_GetText);
            drawScreen.OnCursorChange_LibScreen += new DrawScreen.ChangeCursor_LibScreen(PartLib_PartLibToNV);
            drawScreen.OnGetLongestLengthFromTextManager += new DrawScreen.GetLongestLengthFromTextManager(LibScreen_GetLongestLengthFromTextManager);
            drawScreen.getShowFocusOrderState += new DrawScreen.GetShowFocusOrderState(PartLib_GetShowFocusOrderState);
            drawScreen.OnMouseUp_FromPartLibIntoEditScreen += new DrawScreen.MouseUpIntoScreen(OnMouse_IntoNVScreen);
            drawScreen.SaveCurrentPartLibrary += new DrawScreen.SavePartLibDelegate(SaveCurrentCustomPartLib);
            drawScreen.OnDrawPartObjectGetFont += new DrawScreen.GetFontFromTextManager(GetFont);
            drawScreen.ToSetPartLibUIWhenComponentSelected += new DrawScreen.SetPartLibUIWhenComponentSelected(SetUIStateWhenInCustomLib);
            drawScreen.ToGetPartLibTextIDIsOutLineFont += drawScreen_ToGetPartLibTextIDIsOutLineFont;
            drawScreen.ToReleaseLibComponentRenameTextBox += new DrawScreen.ReleaseLibComponentRenameTextBox(ReleaseComponentRenameTextBox);
            
			mainForm.wnvPartLibrary1.panelScreen.Controls.Add(customLibraryScreen);            
            (drawScreen.GetComponent() as ScreenPropertyComponent).Type = "Base Screen";
            (drawScreen.GetComponent() as ScreenPropertyComponent).Title = "Library";
			SubscribeCustomScreenEvents();

            RefreshLibScreenRect();
        }

        /// <summary>
        /// Tells the DrawScreen whether a text ID uses an outline font. It looks up the message
        /// keyed by the current display text group index and id - 1, so id is treated as 1-based.
        /// The dictionary indexer throws if that pair is absent.
        /// </summary>
        private bool drawScreen_ToGetPartLibTextIDIsOutLineFont(int id)
        {
            var msg = PartLibMessageBrowser.
                MessageRefDic[new Tuple<int, int>(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex
                , id - 1)];

            return Helper.IsOutLineFont(msg.FontType);
        }

        /// <summary>
        /// Creates either screen on first use and remembers the previous state in
        /// lastSelectedLibState. It shows the drawing panel for user or sample libraries and the
        /// list view for the standard library; any other state hides both.
        /// </summary>
        private void ShowLibraryScreen(PartLibState state)
		{
            if (standardLibraryScreen == null)
            {
                InitStandardLibraryScreen();
            }
            if (customLibraryScreen == null)
            {
				InitCustomLibraryScreen();
            }
            this.lastSelectedLibState = currentLibState;
            this.currentLibState = state;
			customLibraryScreen.Visible = (state == PartLibState.UserLibrary || state == PartLibState.SampleLibrary);
            standardLibraryScreen.Visible = (state == PartLibState.StandardLibrary);
        }

		/// <summary>
		/// Reverse of GetStyleString: reloads the style lists for objectType and returns the first
		/// code whose localized string equals appearenceStyle. Appearance codes are searched before
		/// picture codes, and 0 is returned when nothing matches. An empty string matches STANDARD
		/// when it is in the appearance list, because GetStyleString maps STANDARD to "". This also
		/// leaves viewBrowserCDC pointing at objectType.
		/// </summary>
		private int GetStyleNumber(eEntityType objectType, string appearenceStyle)
		{
			viewBrowserCDC.EntityType = objectType;
			RepresentationManager.Default.GetImagesNamesAndAppearanceStyleForPartName(viewBrowserCDC, eModel.ALL);

			foreach (int appearance in viewBrowserCDC.AppearnceStyleList)
			{
				if (string.Equals(GetStyleString(appearance), appearenceStyle))
					return appearance;
			}

			foreach (int picture in viewBrowserCDC.PictureAppearnceStyleList)
			{
				if (string.Equals(GetStyleString(picture), appearenceStyle))
					return picture;
			}

			return 0;
		}

		/// <summary>
		/// Maps a style name to an icon image name; unknown names give an empty string.
		/// STYLE_STANDARD depends on the entity type: character input reuses the numeric input
		/// image, and message, message switching and calendar share IMAGE_STANDARD_DISPLAY. Any
		/// other type with STYLE_STANDARD gives an empty string.
		/// </summary>
		private string GetIconImageIndexByName(string objectName, eEntityType patternType)
		{
			string imageName = string.Empty;
			switch (objectName)
			{
				#region Picture
				case STYLE_RECTANGLE_PICTURE:
					imageName = IMAGE_RECTANGLE_PICTURE;
					break;
				case STYLE_CIRCLE_PICTURE:
					imageName = IMAGE_CIRCLE_PICTURE;
					break;
				case STYLE_RECTANGLE_DISPLAY_PICTURE:
					imageName = IMAGE_RECTANGLE_DISPLAY_PICTURE;
					break;
				case STYLE_90DEGREE_PICTURE:
					imageName = IMAGE_90DEGREE_PICTURE;
					break;
				case STYLE_180DEGREE_PICTURE:
					imageName = IMAGE_180DEGREE_PICTURE;
					break;
				case STYLE_270DEGREE_PICTURE:
					imageName = IMAGE_270DEGREE_PICTURE;
					break;
				#endregion Picture
				#region	Standard
				case STYLE_RECTANGLE_STANDARD:
					imageName = IMAGE_RECTANGLE_STANDARD;
					break;
				case STYLE_CIRCLE_STANDARD:
					imageName = IMAGE_CIRCLE_STANDARD;
					break;
				case STYLE_SPECIAL_STANDARD:
					imageName = IMAGE_SPECIAL_STANDARD;
					break;
				#endregion Standard
				#region Numerical, Alphabet, Kana
				case STYLE_NUMERICAL_PICTURE:
					imageName = IMAGE_NUMERICAL_PICTURE;
					break;
				case STYLE_ALPHABET_PICTURE:
					imageName = IMAGE_ALPHABET_PICTURE;
					break;
				case STYLE_KANA_PICTURE:
					imageName = IMAGE_KANA_PICTURE;
					break;
				#endregion Numerical, Alphabet, Kana
                #region Horizontal, Vertical
                case STYLE_HORIZONTAL:
                    imageName = IMAGE_HORIZONTAL;
                    break;
                case STYLE_VERTICAL:
                    imageName = IMAGE_VERTICAL;
                    break;
                #endregion Horizontal, Vertical
                #region Standard
				case STYLE_STANDARD:
					if (patternType == eEntityType.E_NUMERICALDISPLAY)		
						imageName = IMAGE_STANDARD_NUMERICALDISPLAY;
					else if (patternType == eEntityType.E_NUMERICINPUT)
						imageName = IMAGE_STANDARD_NUMERICALINPUT;
					else if (patternType == eEntityType.E_CHARACTERINPUT)
						imageName =IMAGE_STANDARD_NUMERICALINPUT;
					else if (patternType == eEntityType.E_METER)
						imageName =IMAGE_STANDARD_METER;
					else if (patternType == eEntityType.E_MESSAGEDISPLAY)
						imageName =IMAGE_STANDARD_DISPLAY;
					else if (patternType == eEntityType.E_MESSAGESWITCHINGDISPLAY)
						imageName =IMAGE_STANDARD_DISPLAY;
					else if (patternType == eEntityType.E_CALENDAR)
						imageName =IMAGE_STANDARD_DISPLAY;

					break;
				#endregion Standard
				default:
					imageName = string.Empty;
					break;
			}
			return imageName;
		}

		/// <summary>
		/// Maps an entity type to its part icon image name, or an empty string for types not
		/// listed.
		/// </summary>
		private string GetIconImageIndex(eEntityType objectType)
		{
			string imageName = string.Empty;
			switch (objectType)
			{
				case eEntityType.E_BITBUTTON:
					imageName = IMAGE_BIT_BUTTON;
					break;
				case eEntityType.E_WORDBUTTON:
					imageName = IMAGE_WORD_BUTTON;
					break;
				case eEntityType.E_GOTOSCREENBUTTON:
					imageName = IMAGE_GOTOSCREEN_BUTTON;
					break;
				case eEntityType.E_PRINTBUTTON:
					imageName = IMAGE_PRINT_BUTTON;
					break;
				case eEntityType.E_KEYBUTTON:
					imageName = IMAGE_KEY_BUTTON;
					break;
				case eEntityType.E_MULTIFUNCTION_BUTTON:
					imageName = IMAGE_MULTI_BUTTON;
					break;

				case eEntityType.E_KEYPAD:
					imageName = IMAGE_KEYPAD;
					break;

				case eEntityType.E_SELECTORSWITCH:
					imageName = IMAGE_SELECTORSWITCH;
					break;
				case eEntityType.E_POTENTIOMETER:
					imageName = IMAGE_POTENTIOMETER;
					break;


				case eEntityType.E_PILOTLAMP:
					imageName = IMAGE_PILOT_LAMP;
					break;
				case eEntityType.E_MULTISTATE_LAMP:
					imageName = IMAGE_MULTI_LAMP;
					break;

				case eEntityType.E_NUMERICINPUT:
					imageName = IMAGE_NUMERICAL_INPUT;
					break;
				case eEntityType.E_CHARACTERINPUT:
					imageName = IMAGE_CHARACTER_INPUT;
					break;

				case eEntityType.E_MESSAGEDISPLAY:
					imageName = IMAGE_MESSAGE_DISPLAY;
					break;
				case eEntityType.E_MESSAGESWITCHINGDISPLAY:
					imageName = IMAGE_MESSAGESWITCH_DISPLAY;
					break;
				case eEntityType.E_ALARMLISTDISPLAY:
					imageName = IMAGE_ALARMLIST_DISPLAY;
					break;
				case eEntityType.E_ALARMLOGDISPLAY:
					imageName = IMAGE_ALARMLOG_DISPLAY;
					break;
				case eEntityType.E_DATALOGDISPLAY:
					imageName = IMAGE_DATALOG_DISPLAY;
					break;
				case eEntityType.E_NUMERICALDISPLAY:
					imageName = IMAGE_NUMERICAL_DISPLAY;
					break;
				case eEntityType.E_CALENDAR:
					imageName = IMAGE_CALENDAR;
					break;

				case eEntityType.E_BARCHART:
					imageName = IMAGE_BARCHART;
					break;
				case eEntityType.E_LINECHART:
					imageName = IMAGE_LINECHART;
					break;
				case eEntityType.E_PIECHART:
					imageName = IMAGE_PIECHART;
					break;
				case eEntityType.E_METER:
					imageName = IMAGE_METER;
					break;
                case eEntityType.VIDEOCAMERADISPLAY:
                    imageName = IMAGE_VIDEO_DISPLAY;
                    break;

				default:
					imageName = string.Empty;
					break;
			}

			return imageName;
		}

		/// <summary>
		/// Sets isPictureRepSelected when the matched style code is 32000 or more. An unmatched
		/// style returns 0 from GetStyleNumber, so the flag is cleared.
		/// </summary>
		private void CheckForPictureRepresentation(eEntityType objectType, string appearenceStyle)
		{
			if (this.GetStyleNumber(objectType, appearenceStyle) >= 32000)
				this.isPictureRepSelected = true;
			else
				this.isPictureRepSelected = false;
		}

        /// <summary>
        /// Refills the list view with one item per image name, giving item i ImageIndex i. That is
        /// the same index SetImagePathDictionary uses as a key, so DrawItem pairs them. Icon
        /// spacing is the off-state image size plus 44 pixels each way; for example, 64x64 images
        /// give 108x108 spacing.
        /// </summary>
        private void SetLVItemAndInsert(PartObjectOnOffImageData OnOffImageData)
        {
        	standardLibraryScreen.Clear();

			ListView_SetSpacing(standardLibraryScreen, (short)(OnOffImageData.m_ImageListOfOffState.ImageSize.Width + 4 + 40), (short)(OnOffImageData.m_ImageListOfOffState.ImageSize.Height + 4 + 40));

        	for(int i = 0; i < OnOffImageData.m_StrListImageNames.Count; i++)
        	{
        		ListViewItem newItem = new ListViewItem("");

				// GetBrightness is the HSL lightness from 0 to 1. A black background gives 0, so
				// the text is white; a white background gives 1, so the text uses WindowText.
				if (standardLibraryScreen.BackColor.GetBrightness() < 0.5)
				{
					newItem.ForeColor = Color.White;
				}
				else
				{
					newItem.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
				}


        		newItem.Text = OnOffImageData.m_StrListImageNames[i];
        		newItem.ImageKey = OnOffImageData.m_StrListImageNames[i];
        		newItem.ImageIndex = i;				
				standardLibraryScreen.Items.Add(newItem);					
        	}			
		}

		/// <summary>
		/// Disposes the bitmaps loaded before and then reloads one per path, keyed 0, 1, 2 in list
		/// order. Off-state images are used unless isStateON is set and the current type supports
		/// ON/OFF. A missing file makes the Bitmap constructor throw and leaves the dictionary
		/// partly filled.
		/// </summary>
		private void SetImagePathDictionary(PartObjectOnOffImageData OnOffImageData)
		{
			foreach (Image loadedImage in imagePathDictionary.Values)
				loadedImage.Dispose();
			imagePathDictionary.Clear();
			int index = 0;
			bool IsSupportONOFF = false;
			IsSupportONOFF = IsSuportONOFFObject(currentType);
			if (!isStateON || !IsSupportONOFF)
			{
				foreach (string image in OnOffImageData.m_StrListOffImagePaths)
				{
					// Every "..\" is removed from the relative path before it is appended to the
					// configuration data path, so "..\Images\a.bmp" becomes the configuration path
					// followed by "Images\a.bmp".
					imagePathDictionary.Add(index, new Bitmap(WindOINV3.CDC.Helper.GetConfigurationDataPath() + image.Replace("..\\", string.Empty)));
					index++;
				}
			}
			else
			{
				foreach (string image in OnOffImageData.m_StrListOnImagePaths)
				{
					imagePathDictionary.Add(index, new Bitmap(WindOINV3.CDC.Helper.GetConfigurationDataPath() + image.Replace("..\\", string.Empty)));
					index++;
				}
			}
		}

		/// <summary>
		/// Packs two 16-bit values into one int, lowPart in the low word and highPart in the high
		/// word. The ushort cast keeps a negative lowPart from filling the high word: x=108, y=108
		/// gives 0x006C006C, and x=-1, y=0 gives 0x0000FFFF.
		/// </summary>
		public int MakeLong(short lowPart, short highPart)
		{
			return (int)(((ushort)lowPart) | (uint)(highPart << 16));
		}

		/// <summary>
		/// Sets icon spacing by sending LVM_SETICONSPACING, with x in the low word and y in the
		/// high word of lParam. Reading Handle creates the control's window if it does not exist
		/// yet.
		/// </summary>
		public void ListView_SetSpacing(ListView listview, short x, short y)
		{
			const int LVM_SETICONSPACING = 0x1035;
			SendMessage(listview.Handle, LVM_SETICONSPACING, IntPtr.Zero, (IntPtr)MakeLong(x, y));
		}



        #endregion Custom Library

        #region PartLibrarayManager Handling Methods

        /// <summary>
        /// Resets the panel and opens a library. It creates a fresh image dictionary, clears the
        /// redraw flag, and builds viewBrowserCDC from a bit button CDC with the last selected
        /// properties. It then creates the screens if needed and builds the styles, image list and
        /// navigation list, in that order, because InitAllStyleforAllObject needs viewBrowserCDC.
        /// </summary>
        public void InitializeData(bool isAfterLoadProject=false)
        {
			imagePathDictionary = new Dictionary<int, Image>();
            isNeedToRedrawListview = false;
            PartLabelCDC partLabelCDC = new PartLabelCDC();
            mainForm.wnvPartLibrary1.Show();
			eEntityType aType = eEntityType.E_BITBUTTON;
            // The ref argument is replaced by a new CDC of the requested type, so the PartLabelCDC
            // created above is discarded.
            this.GetObjectOfSelectedEntity(aType, ref partLabelCDC);
            ((ScreenEntityCDC)partLabelCDC).EntityType = eEntityType.E_BITBUTTON;
            WNVScreenEntityManager.Default.GetLastSelectedProperties(aType, partLabelCDC);
			this.viewBrowserCDC = new ViewBrowserCDC(partLabelCDC);            			
			this.viewBrowserCDC.EntityType = aType;
            
			RepresentationManager.Default.GetImagesNamesAndAppearanceStyleForPartName(viewBrowserCDC, eModel.ALL);
			this.resourceManager = new ResourceManager("WINDLDR.Properties.Resources", typeof(WINDLDR.Properties.Resources).Assembly);

            InitCustomPartLibName();
            InitSamplePartLibName();

            if (standardLibraryScreen == null)
            {
                InitStandardLibraryScreen();
            }           
			if (customLibraryScreen == null)
			{
				InitCustomLibraryScreen();
			}
            
			this.InitAllStyleforAllObject();
			this.InitImageList();
            InitNavigationList();
            // Reads the last shown library from NV4PREFERENCES.INI. An empty or invalid value
            // falls back to the standard library with bit buttons.
            string lastusedLibraryPath = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "PartLibrary", "ShowPartLibraryName", string.Empty);
            this.customLibraryScreen.Visible = false;
            this.standardLibraryScreen.Visible = false;
            if (lastusedLibraryPath != string.Empty && IsSpecifiedLibValid(lastusedLibraryPath))
            {
                this.currentLibState = PartLibState.UserLibrary;
                this.OpenCustomLibrary(lastusedLibraryPath,false,isAfterLoadProject);
            }
            else
            {
                this.currentLibState = PartLibState.StandardLibrary;
                this.OpenStandardLibrary(eEntityType.E_BITBUTTON, this.defaultStandardLibName, this.defaultStandardLibName);
            }            
			// Only when an active screen exists is the list view background matched to that
			// screen's background colour; otherwise it keeps its current colour.
			if(WNVManager.Default.ActiveScreen != null)
				this.standardLibraryScreen.BackColor = WNVManager.Default.ActiveScreen.GetComponent().BackColor;

        }

		/// <summary>
		/// Drops viewBrowserCDC, hides the panel and deletes the temporary folders. Methods that
		/// read viewBrowserCDC, such as GetStyleNumber, need InitializeData to run again after
		/// this.
		/// </summary>
		public void Deinitialize()
		{
            this.viewBrowserCDC = null;
            mainForm.wnvPartLibrary1.Hide();
			DeleteAllTemporaryFolder();		
		}

		/// <summary>
		/// Creates the CDC object of the selected part type.
		/// </summary>
		public void GetObjectOfSelectedEntity(eEntityType entitytype, ref PartLabelCDC partLabelCDC)
		{
			// Unlisted entity types get a plain PartLabelCDC.
			switch (entitytype)
			{
				case eEntityType.E_BITBUTTON:
					partLabelCDC = new BitButtonCDC();
					break;
				case eEntityType.E_WORDBUTTON:
					partLabelCDC = new WordButtonCDC();
					break;
                case eEntityType.E_GOTOSCREENBUTTON:
                    partLabelCDC = new GotoScreenButtonCDC(0, 0);
                    break;
                case eEntityType.E_PRINTBUTTON:
                    partLabelCDC = new PrintButtonCDC();
                    break;
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                    partLabelCDC = new MultiFunctionButtonCDC();
                    break;
				case eEntityType.E_KEYBUTTON:
					partLabelCDC = new KeyButtonCDC();
					break;
				case eEntityType.E_CHARACTERINPUT:
					partLabelCDC = new CharacterInputCDC();
					break;
				case eEntityType.E_NUMERICINPUT:
					partLabelCDC = new NumericalInputCDC();
					break;
				case eEntityType.E_POTENTIOMETER:
					partLabelCDC = new PotentiometerCDC();
					break;
				case eEntityType.E_PILOTLAMP:
					partLabelCDC = new PilotLampCDC();
					break;
				case eEntityType.E_MULTISTATE_LAMP:
					partLabelCDC = new MultiStateLampCDC();
					break;
				case eEntityType.E_MESSAGEDISPLAY:
					partLabelCDC = new MessageDisplayCDC();
					break;
				case eEntityType.E_MESSAGESWITCHINGDISPLAY:
					partLabelCDC = new MessageSwitchingDisplayCDC();
					break;
				case eEntityType.E_ALARMLISTDISPLAY:
					partLabelCDC = new AlarmListDisplayCDC();
					break;
				case eEntityType.E_ALARMLOGDISPLAY:
					partLabelCDC = new AlarmLogDisplayCDC();
					break;
				case eEntityType.E_NUMERICALDISPLAY:
					partLabelCDC = new NumericDisplayCDC();
					break;				
				case eEntityType.E_CALENDAR:
					partLabelCDC = new CalendarCDC();
					break;
                case eEntityType.E_BARCHART:
                    partLabelCDC = new BarChartCDC();
                    break;
                case eEntityType.E_LINECHART:
					partLabelCDC = new LineChartCDC();
					break;
                case eEntityType.E_PIECHART:
                    partLabelCDC = new PieChartCDC();
                    break;
				case eEntityType.E_METER:
					partLabelCDC = new MeterCDC();
					break;

                case eEntityType.E_SELECTORSWITCH:
                    partLabelCDC = new SelectorSwitchCDC();
                    break;
                case eEntityType.VIDEOCAMERADISPLAY:
                    partLabelCDC = new VideoDisplayCDC();
                    break;
				case eEntityType.E_DATALOGDISPLAY:
					partLabelCDC = new DataLogDisplayCDC();
					break;
				case eEntityType.E_KEYPAD:
                    partLabelCDC = new KeypadCDC();
                    break;
				default:
					partLabelCDC = new PartLabelCDC();
					break;
			}

            // Every CDC gets the helper's default font type first. Charts, meters and alarm log
            // displays then get UNKNOWN when the current OI type enables outline fonts. Otherwise
            // charts get stroke fonts, and meters and alarm log displays get standard fonts.
            partLabelCDC.FontType = Helper.GetFontTypeWhenInitObject();

            // The chart test reads the EntityType of the new CDC, while the meter and alarm log
            // tests read the entitytype argument.
            if (partLabelCDC.EntityType == eEntityType.E_BARCHART || partLabelCDC.EntityType == eEntityType.E_LINECHART)
            {
                partLabelCDC.FontType = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? (byte)FontType.UNKNOWN : (byte)FontType.E_STROKE;
            }
            else if (entitytype == eEntityType.E_METER)
            {
                partLabelCDC.FontType = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? (byte)FontType.UNKNOWN : (byte)FontType.E_STANDARD;
            }
            else if (entitytype == eEntityType.E_ALARMLOGDISPLAY)
            {
                (partLabelCDC as AlarmLogDisplayCDC).FontType = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? (byte)FontType.UNKNOWN : (byte)FontType.E_STANDARD;
            }

		}

        #endregion PartLibrarayManager Handling Methods
    }
}
