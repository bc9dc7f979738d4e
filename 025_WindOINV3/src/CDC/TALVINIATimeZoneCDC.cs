/*
 * Describes one time-zone entry: an ID, a display name, a daylight flag, and the start and end of
 * the daylight period. Each end is given as month, week, day and time strings, plus a display
 * string composed from those four. All strings start empty and the flag starts as NotSupport.
 * SetDisplayTime builds both display strings in an order chosen by the selected language. The
 * setters don't recompute the display strings, so SetDisplayTime must run again after any part
 * changes.
 */
namespace WindOINV3.CDC
{
    public class TALVINIATimeZoneCDC
    {
        #region Class Variables
        int id;
        string timeZoneDisplay;
        TimeZoneDayLight dayLightFlag;
        string startMonth;
        string startWeek;
        string startDay;
        string startTime;
        /// <summary>
        /// Text composed by SetDisplayTime; a value set through StartDisplay is replaced on the
        /// next call.
        /// </summary>
        string startDisplay;
        string endMonth;
        string endWeek;
        string endDay;
        string endTime;
        /// <summary>
        /// Same as startDisplay, for the end of the period.
        /// </summary>
        string endDisplay;
        #endregion

        #region Properties
        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string TimeZoneDisplay
        {
            get
            {
                return timeZoneDisplay;
            }
            set
            {
                timeZoneDisplay = value;
            }
        }

        public TimeZoneDayLight DayLightFlag
        {
            get
            {
                return dayLightFlag;
            }
            set
            {
                dayLightFlag = value;
            }
        }

        public string StartMonth
        {
            get
            {
                return startMonth;
            }
            set
            {
                startMonth = value;
            }
        }

        public string StartWeek
        {
            get
            {
                return startWeek;
            }
            set
            {
                startWeek = value;
            }
        }

        public string StartDay
        {
            get
            {
                return startDay;
            }
            set
            {
                startDay = value;
            }
        }

        public string StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
            }
        }

        public string StartDisplay
        {
            get
            {
                return startDisplay;
            }
            set
            {
                startDisplay = value;
            }
        }

        public string EndMonth
        {
            get
            {
                return endMonth;
            }
            set
            {
                endMonth = value;
            }
        }

        public string EndWeek
        {
            get
            {
                return endWeek;
            }
            set
            {
                endWeek = value;
            }
        }

        public string EndDay
        {
            get
            {
                return endDay;
            }
            set
            {
                endDay = value;
            }
        }

        public string EndTime
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime = value;
            }
        }

        public string EndDisplay
        {
            get
            {
                return endDisplay;
            }
            set
            {
                endDisplay = value;
            }
        }

        #endregion

        #region Constructors

        public TALVINIATimeZoneCDC()
        {
            id = 0;
            timeZoneDisplay = string.Empty;
            dayLightFlag = TimeZoneDayLight.NotSupport;
            startMonth = string.Empty;
            startWeek = string.Empty;
            startDay = string.Empty;
            startTime = string.Empty;
            startDisplay = string.Empty;
            endMonth = string.Empty;
            endWeek = string.Empty;
            endDay = string.Empty;
            endTime = string.Empty;
            endDisplay = string.Empty;
        }

        #endregion

        #region Local Methods

        /// <summary>
        /// Overwrites both display strings from their four parts, joined by single spaces. Empty
        /// parts still leave their spaces, so four empty parts give three spaces.
        /// </summary>
        public void SetDisplayTime()
        {
            // The selected language is compared to the name of the English enum value. A match
            // puts week first, so week "2nd", day "Sun", month "Mar" and time "2:00" give "2nd Sun
            // Mar 2:00". Any other language puts month first and gives "Mar 2nd Sun 2:00".
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == WindLDR.Globals.Enums.Languages.English.ToString())
            {
                startDisplay = string.Format("{0} {1} {2} {3}", this.startWeek, this.startDay, this.startMonth, this.startTime);
                endDisplay = string.Format("{0} {1} {2} {3}", this.endWeek, this.endDay, this.endMonth, this.endTime);
            }
            else
            {
                startDisplay = string.Format("{0} {1} {2} {3}", this.startMonth, this.startWeek, this.startDay, this.startTime);
                endDisplay = string.Format("{0} {1} {2} {3}", this.endMonth, this.endWeek, this.endDay, this.endTime);
            }
        }        

        #endregion
    }
}
