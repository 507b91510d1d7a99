using System;
using System.Data.SqlClient;
using TimePeriod = Itenso.TimePeriod;

namespace Rennefen.Classes
{
    public class TimeOff
    {
        /// <summary>
        /// Time Off Type:
        /// -1= Must Absent
        /// 0 = Regular Special requests
        /// 1 = Overtime: 10AM to 3PM
        /// 2 = Overtime: 12AM to 5PM
        /// 3 = Overtime: 3PM to 8PM
        /// 4 = Overtime: 5PM to 4AM
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Sequential number
        /// </summary>
        public int Id { get; set; }

        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Worker's ID number
        /// </summary>
        public int wid { get; set; }

        public string Reason { get; set; }

        /// <summary>
        /// start date/time of time off
        /// </summary>
        public DateTime TOStart { get; set; }

        /// <summary>
        /// end date/time of time off
        /// </summary>
        public DateTime TOEnd { get; set; }

        /// <summary>
        /// "HH:MM AM/PM"; Used only for overtime
        /// </summary>
        public string DBStartTime { get; set; }
        /// <summary>
        /// "HH:MM AM/PM"; Used only for overtime
        /// </summary>
        public string DBEndTime { get; set; }

        /// <summary>
        /// Used only for overtime; use only properties DBStartHour, DBStartMinute
        /// </summary>
        public string TOType { get; set; }

        public bool IsAbsent { get; set; }
        public string Symbol { get; set; }


        /// <summary>
        /// Calculate time off duration per day
        /// </summary>
        public TimeSpan GetTODuration(DateTime day)
        {
            // Duration comes from the same range used for scheduling, so overnight overtime counts
            // its hours past midnight.
            TimePeriod.TimeRange t_o = GetTOStartEndDates(day);
            return t_o.Duration;
        }

        public int DBStartHour { get; set; }
        public int DBStartMinute { get; set; }
        public int DBEndHour { get; set; }
        public int DBEndMinute { get; set; }


        /// <summary>
        /// For overtime types the period is built from the clock times on the given day's date.
        /// </summary>
        public RennefenTimeRange GetTOStartEndDates(DateTime day)
        {
           
            // Type 0 requests use their stored start and end as they are, whatever day is passed
            // in.
            if (Type == 0)
            {
                RennefenTimeRange range = new RennefenTimeRange();
                range.Start = TOStart;
                range.End = TOEnd;
                // IsAbsent on the range is the inverse of this request's IsAbsent.
                range.IsAbsent = IsAbsent ? "" : "Absent";
                return range;
            }

            DateTime[] timeOverTime = new DateTime[2];

            // The DB hour and minute fields must hold a valid 24-hour clock time, or this
            // constructor throws.
            timeOverTime[0] = new DateTime(day.Year, day.Month, day.Day, DBStartHour, DBStartMinute, 0);
            timeOverTime[1] = new DateTime(day.Year, day.Month, day.Day, DBEndHour, DBEndMinute, 0);

            
            // When the end clock time is earlier than the start, the period runs past midnight, so
            // the end moves to the next day. Example: 5:00 PM to 4:00 AM on the 3rd gives the 3rd
            // 17:00 to the 4th 04:00, eleven hours. Equal times give a zero-length period.
            if (timeOverTime[1].CompareTo(timeOverTime[0]) < 0)
            {
                timeOverTime[1] = timeOverTime[1].AddDays(1);
            }

            RennefenTimeRange classRange = new RennefenTimeRange();
            classRange.Start = timeOverTime[0];
            classRange.End = timeOverTime[1];
            classRange.IsAbsent = IsAbsent ? "" : "Absent";
            
            return classRange;
        }
    }
}
