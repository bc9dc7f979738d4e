using System;
using System.Text;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class RealTimeClock
    {
        /// <summary>Date enumeration</summary>
        private enum EnumDate
        {
            E_DATE_YEAR = 0,
            E_DATE_MONTH,
            E_DATE_DAY,
            E_DATE_DAY_OF_WEEK,
            E_DATE_HOUR,
            E_DATE_MINUTE,
            E_DATE_SECOND
        }

        /// <summary>
        /// Date and time last set by ChangeCalender or ChangeClock, without the time that has
        /// passed since then.
        /// </summary>
        DateTime m_CurrentDataTime; //current date & time after change
        /// <summary>
        /// Wall-clock moment used as the reference; the current simulated time is m_CurrentDataTime
        /// + (Now - m_IniDateTime).
        /// </summary>
        DateTime m_IniDateTime;//when change special relay

        /// <summary>
        /// Constructor
        /// </summary>
        public RealTimeClock()
        {
            m_CurrentDataTime = m_IniDateTime = DateTime.Now;
        }

        /// <summary>
        /// API for sys I/F month day year and day of week 
        /// </summary>
        /// <param name="D8015"></param>
        /// <param name="D8016"></param>
        /// <param name="D8017"></param>
        /// <param name="D8018">Day of week </param>
        public void ChangeCalender(ushort D8015, ushort D8016, ushort D8017, ushort D8018)
        {
            // Values that pass the range checks but form an invalid date, such as 02/31, make
            // ToDateTime throw; the catch leaves the clock unchanged.
            try
            {
                // Current simulated time; only its time of day is carried over into the new date.
                DateTime a = AddDateTime(m_CurrentDataTime, SubstracDateTime(DateTime.Now, m_IniDateTime));
                string m_year, m_day, m_year1;
                if ((D8015 >= 0) && (D8015 <= 99))       //year 00 to 99
                {
                    if ((1 <= D8016) && (D8016 <= 12))       //month 01 to 12
                    {
                        if ((1 <= D8017) && (D8017 <= 31))  // day
                        {
                            if (D8018 <= 6)                   // day of week
                            {
                                string m_time = a.ToLongTimeString();
                                // A two-digit year is resolved by trying 19xx first; the day of
                                // week picks between the 19xx and 20xx candidates.
                                m_year = "19" + D8015.ToString("00") + "/" + D8016.ToString("00") + "/" + D8017.ToString("00");
                                m_year1 = "20" + D8015.ToString("00") + "/" + D8016.ToString("00") + "/" + D8017.ToString("00");

                                // This parse depends on the current culture's date order and on
                                // the ToLongTimeString format.
                                DateTime atemp = System.Convert.ToDateTime(m_year + " " + m_time);
                                // If neither century matches D8018, the 20xx date is used, so a
                                // wrong day of week is not rejected.
                                if (((ushort)atemp.DayOfWeek) == D8018)
                                {
                                    m_day = m_year;
                                }
                                else
                                {
                                    m_day = m_year1;
                                }
                                // m_IniDateTime is reset here, so elapsed time counts from this new date.
                                m_CurrentDataTime = System.Convert.ToDateTime(m_day + " " + m_time);
                                m_IniDateTime = DateTime.Now;
                            }
                        }
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// API for sys I/F hour minute and second 
        /// </summary>
        /// <param name="D8019"></param>
        /// <param name="D8020"></param>
        /// <param name="D8021"></param>
        public void ChangeClock(ushort D8019, ushort D8020, ushort D8021)
        {
            try
            {
                // The current simulated date is used, so a date rollover since the last set is kept.
                DateTime a = AddDateTime(m_CurrentDataTime, SubstracDateTime(DateTime.Now, m_IniDateTime));
                if ((D8019 <= 23))      //hour 
                {
                    if ((D8020 <= 59))    // minute
                    {
                        if (D8021 <= 59)  // second
                        {
                            // A culture-specific short date string is parsed back by ToDateTime in
                            // the same culture.
                            string m_day = a.ToShortDateString();        // get date
                            string m_time = D8019.ToString("00") + ":" + D8020.ToString("00") + ":" + D8021.ToString("00"); // configure time
                            // configure date and time            
                            m_CurrentDataTime = System.Convert.ToDateTime(m_day + " " + m_time);
                            // The reference point is reset so elapsed time counts from this new
                            // hour, minute and second.
                            m_IniDateTime = DateTime.Now;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// API for Ascii to get date
        /// </summary>
        /// <param name="byte_address"></param>
        public ushort GetData(int byte_address)
        {
            // Simulated time is rebuilt on every call, so consecutive reads can straddle a second
            // or date boundary.
            DateTime tempCurrentDateTime = AddDateTime(m_CurrentDataTime, SubstracDateTime(DateTime.Now, m_IniDateTime));

            ushort dayOfWeek = (ushort)tempCurrentDateTime.DayOfWeek;
            ushort year = (ushort)tempCurrentDateTime.Year;
            ushort month = (ushort)tempCurrentDateTime.Month;
            ushort day = (ushort)tempCurrentDateTime.Day;
            ushort hour = (ushort)tempCurrentDateTime.Hour;
            ushort minute = (ushort)tempCurrentDateTime.Minute;
            ushort second = (ushort)tempCurrentDateTime.Second;
            ushort GetData = 0;

            // byte_address 0 to 6 maps to year through second; any other value returns 0.
            switch ((EnumDate)byte_address)
            {
                case EnumDate.E_DATE_YEAR: /* year 0 to 99 */
                    // Only the last two digits of the year are returned, so 2024 gives 24.
                    GetData = (ushort)(year % 100);
                    break;
                case EnumDate.E_DATE_MONTH:          /* month 1 to 12*/
                    GetData = month;
                    break;
                case EnumDate.E_DATE_DAY:      /* day 1 to 31*/
                    GetData = day;
                    break;
                case EnumDate.E_DATE_DAY_OF_WEEK:      /* day of week 0 to 6*/
                    // DayOfWeek numbering has Sunday as 0 and Saturday as 6, the same range
                    // ChangeCalender accepts.
                    GetData = (ushort)dayOfWeek;
                    break;
                case EnumDate.E_DATE_HOUR:      /* hour 0 to 23*/
                    GetData = hour;
                    break;
                case EnumDate.E_DATE_MINUTE:      /* minute 0 to 59*/
                    GetData = minute;
                    break;
                case EnumDate.E_DATE_SECOND:     /* second 0 to 59*/
                    GetData = second;
                    break;
            }
            return GetData;
        }

        /// <summary>
        /// This methods writes the RTC data. The arguments sent in are the HMI
        /// written values.
        /// </summary>
        /// <param name="data"></param>
        public void WriteRTCData(Byte[] data)
        {
            ushort iYear = Makeuint(data[1], data[0]);
            ushort iMonth = Makeuint(data[3], data[2]);
            ushort iDate = Makeuint(data[5], data[4]);
            ushort iDayOfWeek = Makeuint(data[7], data[6]);

            // The calendar is set before the clock because ChangeClock takes the current date and
            // resets the elapsed-time reference.
            this.ChangeCalender(iYear, iMonth, iDate, iDayOfWeek);

            ushort iHour = Makeuint(data[9], data[8]);
            ushort iMinute = Makeuint(data[11], data[10]);
            ushort iSec = Makeuint(data[13], data[12]);
            ChangeClock(iHour, iMinute, iSec);
            return;
        }


        /// <summary>
        /// A utility method
        /// </summary>
        /// <param name="baseDateTime"></param>
        /// <param name="span"></param>
        /// <returns></returns>
        DateTime AddDateTime(DateTime baseDateTime, TimeSpan span)
        {
            return baseDateTime + span;
        }

        /// <summary>
        /// A utility method
        /// </summary>
        /// <param name="a_DateTime"></param>
        /// <param name="b_DateTime"></param>
        /// <returns></returns>
        TimeSpan SubstracDateTime(DateTime a_DateTime, DateTime b_DateTime)
        {
            return a_DateTime - b_DateTime;
        }


        ushort Makeuint(Byte LOWBYTE, Byte HiByte)
        {
            // The first argument is the low byte. For example, bytes 0x34 and 0x12 give 0x1234.
            ushort i = (ushort)(LOWBYTE | (HiByte << 8));
            return i;
        }

        /// <summary>
        /// Returns the current date time.
        /// </summary>
        /// <returns></returns>
        public DateTime GetCurrentDateTime()
        {
            // This excludes elapsed time; GetData returns the running simulated time.
            return this.m_CurrentDataTime;
        }

        /// <summary>
        /// returns the initialized date time.
        /// </summary>
        /// <returns></returns>
        public DateTime InitiateDateTime()
        {
            return this.m_IniDateTime;
        }

    }


}
