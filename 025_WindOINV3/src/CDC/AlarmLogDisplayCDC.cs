/*
 * Holds the editable settings of an alarm log display part and of its eight per-level color
 * entries as serializable data behind plain get/set properties. The default constructor fills in
 * defaults and picks color or monochrome colors from the current OI type before it builds the
 * level list, because that list reads the background colors those helpers set. The copy
 * constructor, which Clone uses, copies every setting and rebuilds the item list, the column grid
 * and the level list, so a clone shares no collection with its source. AlarmLogDisplayLevelCDC
 * holds one level's shown flag and its text, background and flash choice for each alarm state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Marked serializable together with ITEMDATA and AlarmLogDisplayLevelCDC, which its fields
    /// hold, so the whole settings graph can be serialized.
    /// </summary>
    [Serializable]
    public class AlarmLogDisplayCDC : PartLabelCDC
    {
        /// <summary>
        /// Grid of strings set by the constructors: four rows are filled, the fifth stays null, and
        /// each row holds a fixed English name, a numeric string and a localized string.
        /// </summary>
        private string[,] ItamDataGridCol = new string[5, 3];
        private short startLineNo;
        private eSortOrder eSortType;
        private eCheckState eDisplayFocusOnTheList;
        private eCheckState eDisplayReferenceScreen;
        private eCheckState eNotRecoveredAndUnconfirmedAlarm;
        private eCheckState eNotRecoveredAndConfirmedAlarm;
        private eCheckState eRecoveredAndUnConfirmedAlarm;
        private eCheckState eRecoveredAndConfirmedAlarm;
        private eCheckState eDisplayFirstAlarmToFirstLine;
        private eCheckState eChangeColorOfFirstAlarm;
        private eCheckState eOperateAlarmOnTheListDirectly;
        /// <summary>
        /// Checkbox state behind ChkLineColor; the color itself is clrLineColor, behind LineColor.
        /// </summary>
        private eCheckState eLineColor;
        private Color clrLineColor;
        private eCheckState eTitle;
        private eCheckState eOccurenceTime;
        /// <summary>
        /// Backs the RecoveryTime property.
        /// </summary>
        private eCheckState eRestoreTime;
        private eCheckState eConfirmationTime;
        private Color clrTitleTextColor;
        private Color clrOccuredTextColor;
        private Color clrRecoveredTextColor;
        private Color clrConfirmedTextColor;
        private Color clrFirstAlarmColor;
        /// <summary>
        /// Backs FlashForOccurredColor.
        /// </summary>
        private eCheckState eBlinkForOccurredColor;
        private eCheckState eFlashForRecoveredColor;
        private eCheckState eFlashForConfirmedColor;
        private eCheckState eFlashForFirstAlarmColor;
        private eCheckState eReverseForOccurredColor;
        private eCheckState eReverseForRecoveredColor;
        private eCheckState eReverseForConfirmedColor;
        private eCheckState eReverseForFirstAlarmColor;
        private byte isGroupElement;
        private byte isFirstTimeEditing;
        private eRefScreenType eRefScreenType;
        private short coordinateX;
        private short coordinateY;
        private byte allOrBlockSetting;
        /// <summary>
        /// 64-bit value exposed as BlockSettings; the default constructor starts it at 0, and
        /// nothing here reads its individual bits.
        /// </summary>
        private UInt64 m_i64BlockSettings;

        /// <summary>
        /// These localized titles are looked up by field initializers, which run before any
        /// constructor body, so the default constructor can use them as the titles of its four item
        /// entries; the copy constructor then overwrites them with the source's strings.
        /// </summary>
        public string stroccrrencetime = (XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_OCCURRENCETIMECOLUMNVALUE_SHOWITEMS_50"));
        public string strMessage = (XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_MESSAGE_SHOWITEMS_50"));
        public string strRecoveryTime = (XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_RECOVERCOLUMNVALUE_SHOWITEMS_50"));
        public string strConfirmationtime = (XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_CONFIRMCOLUMNVALUE_SHOWITEMS_50"));
        /// <summary>
        /// Item entries kept apart from lstItemData; the constructor sets only their title and a
        /// TextID of 0, so their other fields keep default values.
        /// </summary>
        private ITEMDATA cumulativeTime;
        private ITEMDATA occurredNo;
        /// <summary>
        /// Ordered item entries; the default constructor adds four, and the copy constructor copies
        /// them one by one.
        /// </summary>
        private List<ITEMDATA> lstItemData;
        private eLineHeight m_eAdjustHeightManually;
        private short m_nLineHeightOfList;
        /// <summary>
        /// Per-level settings; the default constructor adds eight, and index 5 is paired with
        /// level6Backg, so index i goes with the level i + 1 background field.
        /// </summary>
        private List<AlarmLogDisplayLevelCDC> levelLst;
        private Color firstAlarmBgColor;
        private FocusType focusType;
        /// <summary>
        /// Background seeds set by the color or monochrome helper; only the default constructor
        /// reads them, while it builds levelLst and firstAlarmBgColor.
        /// </summary>
        private Color level6Backg;
        private Color level7Backg;
        private Color level8Backg;

        [Serializable]
        public struct ITEMDATA
        {
            public byte widthOfColumn;
            public eDateType dateType;
            public eTime time;
            public string sTitle;
            public int TextID;
            public bool IsTextIDUpdated;

            /// <summary>
            /// Sets every field and starts IsTextIDUpdated at false; the parameterless form used
            /// for cumulativeTime and occurredNo instead leaves every field at its default,
            /// including a null sTitle.
            /// </summary>
            public ITEMDATA(string title, byte width, eDateType date, eTime timegr, int textId)
            {
                sTitle = title;
                widthOfColumn = width;
                dateType = date;
                time = timegr;
                TextID = textId;
                IsTextIDUpdated = false; 
            }
        }

        /// <summary>
        /// Returns the stored array itself, so a caller that writes into it changes this object's
        /// grid.
        /// </summary>
        public string[,] ItamDataGridColumn
        {
            get { return ItamDataGridCol; }
            set { ItamDataGridCol = value; }
        }


        public short StartLineNo
        {
            get { return startLineNo; }
            set { startLineNo = value; }
        }


        public eSortOrder SortType
        {
            get { return eSortType; }
            set { eSortType = value; }
        }

        public eCheckState DisplayFocusOnTheList
        {
            get { return eDisplayFocusOnTheList; }
            set { eDisplayFocusOnTheList = value; }
        }

        public eCheckState DisplayReferenceScreen
        {
            get { return eDisplayReferenceScreen; }
            set { eDisplayReferenceScreen = value; }
        }

        public eCheckState NotRecoveredAndUnconfirmedAlarm
        {
            get { return eNotRecoveredAndUnconfirmedAlarm; }
            set { eNotRecoveredAndUnconfirmedAlarm = value; }
        }

        public eCheckState NotRecoveredAndConfirmedAlarm
        {
            get { return eNotRecoveredAndConfirmedAlarm; }
            set { eNotRecoveredAndConfirmedAlarm = value; }
        }

        public eCheckState RecoveredAndUnConfirmedAlarm
        {
            get { return eRecoveredAndUnConfirmedAlarm; }
            set { eRecoveredAndUnConfirmedAlarm = value; }
        }

        public eCheckState RecoveredAndConfirmedAlarm
        {
            get { return eRecoveredAndConfirmedAlarm; }
            set { eRecoveredAndConfirmedAlarm = value; }
        }

        public eCheckState DisplayFirstAlarmToFirstLine
        {
            get { return eDisplayFirstAlarmToFirstLine; }
            set { eDisplayFirstAlarmToFirstLine = value; }
        }

        public eCheckState ChangeColorOfFirstAlarm
        {
            get { return eChangeColorOfFirstAlarm; }
            set { eChangeColorOfFirstAlarm = value; }
        }

        public eCheckState OperateAlarmOnTheListDirectly
        {
            get { return eOperateAlarmOnTheListDirectly; }
            set { eOperateAlarmOnTheListDirectly = value; }
        }

        public eCheckState ChkLineColor
        {
            get { return eLineColor; }
            set { eLineColor = value; }
        }


        public Color LineColor
        {
            get { return clrLineColor; }
            set { clrLineColor = value; }
        }
        public eCheckState Title
        {
            get { return eTitle; }
            set { eTitle = value; }
        }

        public eCheckState OccurenceTime
        {
            get { return eOccurenceTime; }
            set { eOccurenceTime = value; }
        }

        public eCheckState RecoveryTime
        {
            get { return eRestoreTime; }
            set { eRestoreTime = value; }
        }

        public eCheckState ConfirmationTime
        {
            get { return eConfirmationTime; }
            set { eConfirmationTime = value; }
        }

        public Color TitleTextColor
        {
            get { return clrTitleTextColor; }
            set { clrTitleTextColor = value; }
        }

       
        public eLineHeight AdjustHeightManually
        {
            get { return m_eAdjustHeightManually; }
            set { m_eAdjustHeightManually = value; }
        }

        public Color OccuredTextColor
        {
            get { return clrOccuredTextColor; }
            set { clrOccuredTextColor = value; }
        }

        public Color RecoveredTextColor
        {
            get { return clrRecoveredTextColor; }
            set { clrRecoveredTextColor = value; }
        }


        public Color ConfirmedTextColor
        {
            get { return clrConfirmedTextColor; }
            set { clrConfirmedTextColor = value; }
        }

        public Color FirstAlarmColor
        {
            get { return clrFirstAlarmColor; }
            set { clrFirstAlarmColor = value; }
        }


        public eCheckState FlashForOccurredColor
        {
            get { return eBlinkForOccurredColor; }
            set { eBlinkForOccurredColor = value; }
        }


        public eCheckState FlashForRecoveredColor
        {
            get { return eFlashForRecoveredColor; }
            set { eFlashForRecoveredColor = value; }
        }

        public eCheckState FlashForConfirmedColor
        {
            get { return eFlashForConfirmedColor; }
            set { eFlashForConfirmedColor = value; }
        }


        public eCheckState FlashForFirstAlarmColor
        {
            get { return eFlashForFirstAlarmColor; }
            set { eFlashForFirstAlarmColor = value; }
        }


        public eCheckState ReverseForOccurredColor
        {
            get { return eReverseForOccurredColor; }
            set { eReverseForOccurredColor = value; }
        }


        public eCheckState ReverseForRecoveredColor
        {
            get { return eReverseForRecoveredColor; }
            set { eReverseForRecoveredColor = value; }
        }

        public eCheckState ReverseForConfirmedColor
        {
            get { return eReverseForConfirmedColor; }
            set { eReverseForConfirmedColor = value; }
        }

        public eCheckState ReverseForFirstAlarmColor
        {
            get { return eReverseForFirstAlarmColor; }
            set { eReverseForFirstAlarmColor = value; }
        }

        public eRefScreenType RefScreenType
        {
            get
            {
                return eRefScreenType;
            }
            set
            {
                eRefScreenType = value;
            }
        }

        public short CoordinateX
        {
            get { return coordinateX; }
            set { coordinateX = value; }
        }

        public short CoordinateY
        {
            get { return coordinateY; }
            set { coordinateY = value; }
        }

        public byte AllOrBlockSetting
        {
            get { return allOrBlockSetting; }
            set { allOrBlockSetting = value; }
        }

        public UInt64 BlockSettings
        {
            get { return m_i64BlockSettings; }
            set { m_i64BlockSettings = value; }
        }

        /// <summary>
        /// Hands out the list itself, not a copy; if it is set to null, the copy constructor starts
        /// the clone with an empty list.
        /// </summary>
        public List<ITEMDATA> ItemDataStruct
        {
            get { return lstItemData; }
            set { lstItemData = value; }
        }

      
        public Int16 LineHeightOfList
        {
            get
            {
                return m_nLineHeightOfList;
            }
            set
            {
                m_nLineHeightOfList = value;
            }
        }

        /// <summary>
        /// ITEMDATA is a struct, so this getter returns a copy; to change one field, read the
        /// value, modify it and assign it back.
        /// </summary>
        public ITEMDATA CumulativeTime
        {
            get
            {
                return cumulativeTime;
            }
            set
            {
                cumulativeTime = value;
            }
        }

        /// <summary>
        /// Same copy semantics as CumulativeTime: editing the returned value does not change the
        /// stored one.
        /// </summary>
        public ITEMDATA OccurredNo
        {
            get
            {
                return occurredNo;
            }
            set
            {
                occurredNo = value;
            }
        }

        /// <summary>
        /// Returns the live list; the copy constructor reads its Count without a null check, so it
        /// must not be null on any object that is cloned.
        /// </summary>
        public List<AlarmLogDisplayLevelCDC> LevelColorLst
        {
            get
            {
                return levelLst;
            }
            set
            {
                levelLst = value;
            }
        }

        public Color FirstAlarmBgColor
        {
            get
            {
                return firstAlarmBgColor;
            }
            set
            {
                firstAlarmBgColor = value;
            }
        }

        public FocusType FocusType
        {
            get
            {
                return focusType;
            }
            set
            {
                focusType = value;
            }
        }


        /// <summary>
        /// constructor to set default properties
        /// </summary>
        public AlarmLogDisplayCDC()
        {
            PartName = "AlarmLogDisplay";
            this.UseTextBrowser = eCheckState.E_UNCHECKED;
            this.StartLineNo = 1;
            this.EntityType = eEntityType.E_ALARMLOGDISPLAY;
            this.SortType = eSortOrder.E_OLD;
            this.DisplayFocusOnTheList = eCheckState.E_UNCHECKED;
            this.DisplayReferenceScreen = eCheckState.E_UNCHECKED;
            // All four combinations of recovered or not and confirmed or not start checked.
            this.NotRecoveredAndUnconfirmedAlarm = eCheckState.E_CHECKED;
            this.NotRecoveredAndConfirmedAlarm = eCheckState.E_CHECKED;
            this.RecoveredAndUnConfirmedAlarm = eCheckState.E_CHECKED;
            this.RecoveredAndConfirmedAlarm = eCheckState.E_CHECKED;
            this.DisplayFirstAlarmToFirstLine = eCheckState.E_UNCHECKED;
            this.ChangeColorOfFirstAlarm = eCheckState.E_UNCHECKED;
            this.OperateAlarmOnTheListDirectly = eCheckState.E_UNCHECKED;
            this.ChkLineColor = eCheckState.E_UNCHECKED;
            this.LineColor = Color.Black;
            this.Title = eCheckState.E_CHECKED;
            this.OccurenceTime = eCheckState.E_CHECKED;
            this.RecoveryTime = eCheckState.E_CHECKED;
            this.ConfirmationTime = eCheckState.E_CHECKED;

            // Colors are chosen only when an OI type with a non-empty model is set. Otherwise
            // neither helper runs, and the text colors and level6Backg to level8Backg stay
            // Color.Empty, which then flows into the levels at index 5 to 7 and into
            // firstAlarmBgColor below.
            if (CurrentOITypeHelper.Instance.CurrentOIType != null && !string.IsNullOrEmpty(CurrentOITypeHelper.Instance.CurrentOIType.CurrentModel))
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                {
                    SetDefaultColorValuesForColorOI();
                }
                else
                {
                    SetDefaultColorValuesForMonochromeOI();
                }
            }

            this.FlashForOccurredColor = eCheckState.E_UNCHECKED;
            this.FlashForRecoveredColor = eCheckState.E_UNCHECKED;
            this.FlashForConfirmedColor = eCheckState.E_UNCHECKED;
            this.FlashForFirstAlarmColor = eCheckState.E_UNCHECKED;
            this.ReverseForOccurredColor = eCheckState.E_UNCHECKED;
            this.ReverseForRecoveredColor = eCheckState.E_UNCHECKED;
            this.ReverseForConfirmedColor = eCheckState.E_UNCHECKED;
            this.ReverseForFirstAlarmColor = eCheckState.E_UNCHECKED;
            // Four default items with widthOfColumn 12, 11, 6 and 5 and TextID 1; only the first
            // uses a date format, E_MMDD, the others use E_NOT_DISPLAYED, and all four use
            // E_TIME_HH_MM.
            lstItemData = new List<ITEMDATA>();
            lstItemData.Add(new ITEMDATA(stroccrrencetime, 12, eDateType.E_MMDD, eTime.E_TIME_HH_MM, 1));
            lstItemData.Add(new ITEMDATA(strMessage, 11, eDateType.E_NOT_DISPLAYED, eTime.E_TIME_HH_MM, 1));
            lstItemData.Add(new ITEMDATA(strRecoveryTime, 6, eDateType.E_NOT_DISPLAYED, eTime.E_TIME_HH_MM, 1));
            lstItemData.Add(new ITEMDATA(strConfirmationtime, 5, eDateType.E_NOT_DISPLAYED, eTime.E_TIME_HH_MM, 1));
            AllOrBlockSetting = 1;
            // The line height is 24 when outline fonts are enabled and 16 otherwise, which is also
            // the result when no OI type is set.
            if (CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                LineHeightOfList = 24;
            }
            else
            {
                LineHeightOfList = 16;
            }
            CoordinateY = 0;
            CoordinateX = 0;
            RefScreenType = eRefScreenType.E_REF_NOT_USE;
            this.m_eAdjustHeightManually = eLineHeight.E_SET_WITH_NO_OF_LINE;
            BlockSettings = 0;
            // Built with the parameterless struct constructor, so widthOfColumn is 0 and
            // IsTextIDUpdated is false; only the title and TextID are set here.
            cumulativeTime = new ITEMDATA();
            cumulativeTime.sTitle = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_DISPLAY_CUMULATIVE_TIME_TITLE");
            cumulativeTime.TextID = 0;
            occurredNo = new ITEMDATA();
            occurredNo.sTitle = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_DISPLAY_OCCURED_NUMBER_TITLE");
            occurredNo.TextID = 0;

            // Replaces the array from the field initializer; rows 0 to 3 are filled below, and
            // every cell of row 4 stays null.
            ItamDataGridColumn = new string[5, 3];
            
            ItamDataGridColumn[0, 0] = "Occurrence Time";
            ItamDataGridColumn[0, 1] = "100";
            ItamDataGridColumn[0, 2] = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_OCCURRENCETIME_SHOWITEMS_50");
            
            ItamDataGridColumn[1, 0] = "Message";
            ItamDataGridColumn[1, 1] = "80";
            ItamDataGridColumn[1, 2] = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_MESSAGE_SHOWITEMS_50");

            ItamDataGridColumn[2, 0] = "Recovery Time";
            ItamDataGridColumn[2, 1] = "100";
            ItamDataGridColumn[2, 2] = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_RECOVERYTIMETIME_SHOWITEMS_50");

            ItamDataGridColumn[3, 0] = "Confirmation Time";
            ItamDataGridColumn[3, 1] = "100";
            ItamDataGridColumn[3, 2] = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_CONFIRMATIONTIME_SHOWITEMS_50");

            // This loop must run after the color helpers, because the levels at index 5, 6 and 7
            // copy level6Backg, level7Backg and level8Backg into all three of their background
            // colors. Indexes 0 to 4 keep the level class defaults. Moved above the helper calls,
            // those three levels would get Color.Empty.
            levelLst = new List<AlarmLogDisplayLevelCDC>();
            for (int i = 0; i < 8; i++)
            {
                levelLst.Add(new AlarmLogDisplayLevelCDC());
                if (i == 5)
                {
                    levelLst[i].OccBackGroundColor = this.level6Backg;
                    levelLst[i].RecBackGroundColor = this.level6Backg;
                    levelLst[i].ConBackGroundColor = this.level6Backg;
                }
                if (i == 6)
                {
                    levelLst[i].OccBackGroundColor = this.level7Backg;
                    levelLst[i].RecBackGroundColor = this.level7Backg;
                    levelLst[i].ConBackGroundColor = this.level7Backg;
                }
                if (i == 7)
                {
                    levelLst[i].OccBackGroundColor = this.level8Backg;
                    levelLst[i].RecBackGroundColor = this.level8Backg;
                    levelLst[i].ConBackGroundColor = this.level8Backg;
                }
            }
            // The first-alarm background starts out equal to the background given to the level at
            // index 5.
            firstAlarmBgColor = level6Backg;
            focusType = FocusType.BORDER;
        }

        /// <summary>
        /// Takes the list returned by the base class and appends SReferenceOrTriggerDevice as one
        /// more entry, without checking it for null or empty.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            List<String> RefList = new List<string>();
            RefList = base.GetCrossReferenceInformation();
            RefList.Add(this.SReferenceOrTriggerDevice);
            return RefList;
        }
        /// <summary>
        /// Copy constructor 
        /// </summary>
        public AlarmLogDisplayCDC(AlarmLogDisplayCDC objAlarmLogDisplayCDC)
            : base(objAlarmLogDisplayCDC)
        {
            // The base copy has already run; from here every setting of this class is copied,
            // value fields by assignment, while the list, array and level objects are rebuilt so
            // the clone can be edited without touching the source.
            this.startLineNo = objAlarmLogDisplayCDC.startLineNo;
            this.SortType = objAlarmLogDisplayCDC.SortType;
            this.DisplayFocusOnTheList = objAlarmLogDisplayCDC.DisplayFocusOnTheList;
            this.DisplayReferenceScreen = objAlarmLogDisplayCDC.DisplayReferenceScreen;
            this.NotRecoveredAndUnconfirmedAlarm = objAlarmLogDisplayCDC.NotRecoveredAndUnconfirmedAlarm;
            this.NotRecoveredAndConfirmedAlarm = objAlarmLogDisplayCDC.NotRecoveredAndConfirmedAlarm;
            this.RecoveredAndUnConfirmedAlarm = objAlarmLogDisplayCDC.RecoveredAndUnConfirmedAlarm;
            this.RecoveredAndConfirmedAlarm = objAlarmLogDisplayCDC.RecoveredAndConfirmedAlarm;
            this.DisplayFirstAlarmToFirstLine = objAlarmLogDisplayCDC.DisplayFirstAlarmToFirstLine;
            this.ChangeColorOfFirstAlarm = objAlarmLogDisplayCDC.ChangeColorOfFirstAlarm;
            this.OperateAlarmOnTheListDirectly = objAlarmLogDisplayCDC.OperateAlarmOnTheListDirectly;
            this.ChkLineColor = objAlarmLogDisplayCDC.ChkLineColor;
            this.LineColor = objAlarmLogDisplayCDC.LineColor;
            this.Title = objAlarmLogDisplayCDC.Title;
            this.OccurenceTime = objAlarmLogDisplayCDC.OccurenceTime;
            this.RecoveryTime = objAlarmLogDisplayCDC.RecoveryTime;
            this.ConfirmationTime = objAlarmLogDisplayCDC.ConfirmationTime;
            this.TitleTextColor = objAlarmLogDisplayCDC.TitleTextColor;
            this.OccuredTextColor = objAlarmLogDisplayCDC.OccuredTextColor;
            this.RecoveredTextColor = objAlarmLogDisplayCDC.RecoveredTextColor;
            this.ConfirmedTextColor = objAlarmLogDisplayCDC.ConfirmedTextColor;
            this.FirstAlarmColor = objAlarmLogDisplayCDC.FirstAlarmColor;
            this.FlashForOccurredColor = objAlarmLogDisplayCDC.FlashForOccurredColor;
            this.FlashForRecoveredColor = objAlarmLogDisplayCDC.FlashForRecoveredColor;
            this.FlashForConfirmedColor = objAlarmLogDisplayCDC.FlashForConfirmedColor;
            this.FlashForFirstAlarmColor = objAlarmLogDisplayCDC.FlashForFirstAlarmColor;
            this.ReverseForOccurredColor = objAlarmLogDisplayCDC.eReverseForOccurredColor;
            this.ReverseForRecoveredColor = objAlarmLogDisplayCDC.ReverseForRecoveredColor;
            this.ReverseForConfirmedColor = objAlarmLogDisplayCDC.ReverseForConfirmedColor;
            this.ReverseForFirstAlarmColor = objAlarmLogDisplayCDC.ReverseForFirstAlarmColor;

            // Starts a new list even when the source's list is null, so a clone always has a
            // usable list; each ITEMDATA added is a struct copy.
            lstItemData = new List<ITEMDATA>();
            if (objAlarmLogDisplayCDC.lstItemData != null)
            {
                foreach (ITEMDATA objItemData in objAlarmLogDisplayCDC.lstItemData)
                {
                    this.lstItemData.Add(objItemData);
                }
            }
            AllOrBlockSetting = objAlarmLogDisplayCDC.AllOrBlockSetting;
            this.LineHeightOfList = objAlarmLogDisplayCDC.LineHeightOfList;
            this.CoordinateX = objAlarmLogDisplayCDC.CoordinateX;
            this.coordinateY = objAlarmLogDisplayCDC.CoordinateY;
            RefScreenType = objAlarmLogDisplayCDC.RefScreenType;
            BlockSettings = objAlarmLogDisplayCDC.BlockSettings;
            // A fresh 5 by 3 array. The flat index maps to row i / 3 and column i % 3; for
            // example, i = 7 gives [2, 1]. This matches the source only if it has three columns,
            // and the source must have at most five rows to fit.
            ItamDataGridColumn = new string[5, 3];
            if (objAlarmLogDisplayCDC.ItamDataGridColumn != null)
            {
                for (int i = 0; i < objAlarmLogDisplayCDC.ItamDataGridColumn.Length; i++)
                {
                    ItamDataGridColumn[i / 3, i % 3] = objAlarmLogDisplayCDC.ItamDataGridColumn[i / 3, i % 3];
                }
            }
            this.m_eAdjustHeightManually = objAlarmLogDisplayCDC.m_eAdjustHeightManually;
            // cumulativeTime and occurredNo are structs, so these assignments copy their values.
            this.CumulativeTime = objAlarmLogDisplayCDC.cumulativeTime;
            this.occurredNo = objAlarmLogDisplayCDC.occurredNo;
            // Overwrites the strings that this instance's field initializers just looked up, so
            // the clone keeps the source's titles.
            this.stroccrrencetime = objAlarmLogDisplayCDC.stroccrrencetime;
            this.strMessage = objAlarmLogDisplayCDC.strMessage;
            this.strRecoveryTime = objAlarmLogDisplayCDC.strRecoveryTime;
            this.strConfirmationtime = objAlarmLogDisplayCDC.strConfirmationtime;
            // Each level is copied through its copy constructor, giving the clone its own level
            // objects in the same order.
            this.levelLst = new List<AlarmLogDisplayLevelCDC>();
            for (int i = 0; i < objAlarmLogDisplayCDC.levelLst.Count; i++)
            {
                this.levelLst.Add(new AlarmLogDisplayLevelCDC(objAlarmLogDisplayCDC.levelLst[i]));
            }
            firstAlarmBgColor = objAlarmLogDisplayCDC.firstAlarmBgColor;
            focusType = objAlarmLogDisplayCDC.focusType;
        }

        /// <summary>
        /// Deep copy through the copy constructor, so the item list, grid and levels are new
        /// objects.
        /// </summary>
        public override object Clone()
        {
            return new AlarmLogDisplayCDC(this);
        }

        /// <summary>
        /// Sets the title, occurred, recovered, confirmed and first-alarm text colors and the three
        /// level background seeds from 8-digit hex ARGB strings. int.Parse with HexNumber reads
        /// each string as a raw 32-bit pattern, so values with the top bit set become negative
        /// ints, which Color.FromArgb accepts; the leading FF byte is full alpha.
        /// </summary>
        private void SetDefaultColorValuesForColorOI()
        {
            TitleTextColor = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            OccuredTextColor = Color.FromArgb(int.Parse("FFFF0000", NumberStyles.HexNumber));
            RecoveredTextColor = Color.FromArgb(int.Parse("FF0000FF", NumberStyles.HexNumber));
            ConfirmedTextColor = Color.FromArgb(int.Parse("FF00FF00", NumberStyles.HexNumber));
            FirstAlarmColor = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            level6Backg = Color.FromArgb(int.Parse("ff99ccff", NumberStyles.HexNumber));
            level7Backg = Color.FromArgb(int.Parse("ffffff99", NumberStyles.HexNumber));
            level8Backg = Color.FromArgb(int.Parse("ffff9999", NumberStyles.HexNumber));
        }

        /// <summary>
        /// Monochrome variant: all five text colors share one value, and the three background seeds
        /// use the same string as the level class's default background, so the levels at index 5 to
        /// 7 get the same background as the other levels.
        /// </summary>
        private void SetDefaultColorValuesForMonochromeOI()
        {
            TitleTextColor = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            OccuredTextColor = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            RecoveredTextColor = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            ConfirmedTextColor = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            FirstAlarmColor = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            level6Backg = Color.FromArgb(int.Parse("FFFFFFFF", NumberStyles.HexNumber));
            level7Backg = Color.FromArgb(int.Parse("FFFFFFFF", NumberStyles.HexNumber));
            level8Backg = Color.FromArgb(int.Parse("FFFFFFFF", NumberStyles.HexNumber));
        }
    }

    /// <summary>
    /// Settings for one alarm level: whether it is shown, plus a text color, a background color and
    /// an AlarmFlash value for each of the occurred, recovered and confirmed states. Its copy
    /// constructor is what gives a cloned AlarmLogDisplayCDC separate level objects.
    /// </summary>
    [Serializable]
    public class AlarmLogDisplayLevelCDC
    {
        private eCheckState showLevel;
        private Color occTextColor;
        private Color occBackGroundColor;
        private AlarmFlash occBlink;
        private Color recTextColor;
        private Color recBackGroundColor;
        private AlarmFlash recBlink;
        private Color conTextColor;
        private Color conBackGroundColor;
        private AlarmFlash conBlink;

        public eCheckState ShowLevel
        {
            get { return showLevel; }
            set { showLevel = value; }
        }

        public Color OccTextColor
        {
            get { return occTextColor; }
            set { occTextColor = value; }
        }

        public Color OccBackGroundColor
        {
            get { return occBackGroundColor; }
            set { occBackGroundColor = value; }
        }

        public AlarmFlash OccBlink
        {
            get { return occBlink; }
            set { occBlink = value; }
        }

        public Color RecTextColor
        {
            get { return recTextColor; }
            set { recTextColor = value; }
        }

        public Color RecBackGroundColor
        {
            get { return recBackGroundColor; }
            set { recBackGroundColor = value; }
        }

        public AlarmFlash RecBlink
        {
            get { return recBlink; }
            set { recBlink = value; }
        }

        public Color ConTextColor
        {
            get { return conTextColor; }
            set { conTextColor = value; }
        }

        public Color ConBackGroundColor
        {
            get { return conBackGroundColor; }
            set { conBackGroundColor = value; }
        }

        public AlarmFlash ConBlink
        {
            get { return conBlink; }
            set { conBlink = value; }
        }

        /// <summary>
        /// Defaults: the level is shown, all three states share the same text color string and the
        /// same background string, and none of them flashes.
        /// </summary>
        public AlarmLogDisplayLevelCDC()
        {
            this.showLevel = eCheckState.E_CHECKED;
            this.occTextColor = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            this.occBackGroundColor = Color.FromArgb(int.Parse("FFFFFFFF", NumberStyles.HexNumber));
            this.occBlink = AlarmFlash.NOT_FLASH;
            this.recTextColor = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            this.recBackGroundColor = Color.FromArgb(int.Parse("FFFFFFFF", NumberStyles.HexNumber));
            this.recBlink = AlarmFlash.NOT_FLASH;
            this.conTextColor = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            this.conBackGroundColor = Color.FromArgb(int.Parse("FFFFFFFF", NumberStyles.HexNumber));
            this.conBlink = AlarmFlash.NOT_FLASH;
        }

        /// <summary>
        /// Copies all ten fields one by one; the argument must not be null.
        /// </summary>
        public AlarmLogDisplayLevelCDC(AlarmLogDisplayLevelCDC levelColorCDC)
        {
            this.showLevel = levelColorCDC.showLevel;
            this.occTextColor = levelColorCDC.occTextColor;
            this.occBackGroundColor = levelColorCDC.occBackGroundColor;
            this.occBlink = levelColorCDC.occBlink;
            this.recTextColor = levelColorCDC.recTextColor;
            this.recBackGroundColor = levelColorCDC.recBackGroundColor;
            this.recBlink = levelColorCDC.recBlink;
            this.conTextColor = levelColorCDC.conTextColor;
            this.conBackGroundColor = levelColorCDC.conBackGroundColor;
            this.conBlink = levelColorCDC.conBlink;
        }
    }
}
