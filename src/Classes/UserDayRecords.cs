/*
 * Builds one user's per-day attendance results over an inclusive date range and turns them into a
 * DataTable. The constructor trims the dates to midnight, prepares string bounds and the table's
 * columns, then runs the calculation at once, so a new instance already holds its Days. The
 * calculation loads the raw punch records, shift assignments and time-off entries, walks each
 * shift's overlap with the range and has a Day compute each working day. In "OUT" mode it also
 * merges overtime into those days. getDayRecords then copies Days into Records, one row per day.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Rennefen;

namespace Rennefen.Classes
{
    public class UserDayRecords
    {
        public User user;
        public List<UserShift> shifts;
        public List<TimeOff> TOs;
        private readonly DateTime startDate;
        private readonly DateTime endDate;
        /// <summary>
        /// The day after endDate, at midnight. It is kept so the raw-record query can reach past
        /// the last day of the range.
        /// </summary>
        private readonly DateTime dayAfterEndDate;
        public List<Day> Days;
        public List<Holiday> holidays;
        /// <summary>
        /// These strings hold the same bounds in "yyyy-MM-dd" form for the query helpers. They are
        /// set once in the constructor and do not follow any later change to the dates.
        /// </summary>
        string strStartDate;
        string strEndDate;
        string strDayAfterEndDate;
        public DataTable Records;

        public DateTime StartDate
        {
            get { return startDate; }
        }
        public DateTime EndDate
        {
            get { return endDate; }
        }
        public DateTime DayAfterEndDate
        {
            get { return dayAfterEndDate; }
        }
        
        /// <summary>
        /// Any time part of sd and ed is dropped, so the range covers whole days from sd through
        /// ed. The work happens here and may throw if any database row fails to parse.
        /// </summary>
        public UserDayRecords(string wid, DateTime sd, DateTime ed, List<Holiday> hols)
        {
            user = new User(wid);
            holidays = hols;
            shifts = new List<UserShift>();
            TOs = new List<TimeOff>();
            Days = new List<Day>();
            startDate = sd.Date;
            endDate = ed.Date;
            dayAfterEndDate = endDate.AddDays(1);
            strStartDate = startDate.ToString("yyyy-MM-dd");
            strEndDate = endDate.ToString("yyyy-MM-dd");
            // Raw records reach to 23:59:59 of the day after endDate, so they span one more
            // calendar day than the shifts and time off, which stop at strEndDate.
            strDayAfterEndDate = dayAfterEndDate.ToString("yyyy-MM-dd") + " 23:59:59";
            Records = new DataTable();
            // Columns.Add(string) creates string-typed columns. Each name here must match a key
            // written in getDayRecords, or that assignment throws.
            foreach (string c in new[] { "Id", "IDNO", "strDate", "OTDuration", "OTDurationMinutes", "shiftStart", "shiftEnd", "Late", "Early", "StartIn", "EndIn", "StartOut", "EndOut", "InLateLimit", "OutEarlyLimit", "InTime", "OutTime", "Duration", "DurationMinutes", "ActualExpectedDuration", "ExpectedDuration", "AcceptableDuration", "ActualExpectedDurationMinutes", "ExpectedDurationMinutes", "AcceptableDurationMinutes", "InMethod", "OutMethod", "Title", "Name", "Salary", "IDOnDevice", "Symbol", "VerifyModeIn", "VerifyModeOut", "IsHoliday", "IsMarked", "ReportOrder", "ShiftName" })
                Records.Columns.Add(c);
            // Records stays empty until getDayRecords is called.
            CalculateDayRecords();
        }

        /// <summary>
        /// Clearing first means a repeated call replaces the list instead of adding duplicates.
        /// Every field is parsed strictly, so a DBNull or malformed value throws.
        /// </summary>
        private void LoadShifts()
        {
            shifts.Clear();
            foreach (DataRow r in CommonFunctions.GetUserShifts(user.Id, strStartDate, strEndDate).Rows)
            {
                UserShift temp = new UserShift();
                temp.shiftId = int.Parse(r["ShiftId"].ToString());
                temp.usershiftId = int.Parse(r["UserShiftId"].ToString());
                temp.UserId = int.Parse(r["UserId"].ToString());
                temp.ShiftType = int.Parse(r["Type"].ToString());
                temp.ShiftName = r["Name"].ToString();
                
                // Only the time of day survives, as 12-hour text in the current culture. For
                // example, a stored 14:30 becomes "02:30 PM".
                temp.InTime = DateTime.Parse(r["inTime"].ToString()).ToString("hh:mm tt");
                temp.OutTime = DateTime.Parse(r["outTime"].ToString()).ToString("hh:mm tt");
                temp.StartIn = DateTime.Parse(r["startIn"].ToString()).ToString("hh:mm tt");
                temp.EndIn = DateTime.Parse(r["endIn"].ToString()).ToString("hh:mm tt");
                temp.StartOut = DateTime.Parse(r["startOut"].ToString()).ToString("hh:mm tt");
                temp.EndOut = DateTime.Parse(r["endOut"].ToString()).ToString("hh:mm tt");
                
                temp.InLateLimit = int.Parse(r["inlateLimit"].ToString());
                temp.OutEarlyLimit = int.Parse(r["outearlyLimit"].ToString());
                temp.WorkingDays = r["workingDays"].ToString();
                temp.StartsOn = DateTime.Parse(r["StartsOn"].ToString());
                temp.EndsOn= DateTime.Parse(r["EndsOn"].ToString());
                shifts.Add(temp);
            }
        }
        /// <summary>
        /// Both kinds of entry share one list and are told apart by Type: 0 for time off from
        /// GetEmpsTO, 1 for daily breaks.
        /// </summary>
        private void LoadTOs()
        {
            TimeOff t;
            TOs.Clear();
            foreach (DataRow r in CommonFunctions.GetEmpsTO(user.Id, strStartDate, strEndDate).Rows)
            {
                t = new TimeOff();
                t.Type = 0;
                t.Id = int.Parse(r["Id"].ToString());
                t.wid = int.Parse(r["wid"].ToString());
                t.TimeStamp = DateTime.Parse(r["TimeStamp"].ToString());
                t.TOStart = DateTime.Parse(r["TOStart"].ToString());
                t.TOEnd = DateTime.Parse(r["TOEnd"].ToString());
                t.Reason = r["Reason"].ToString();
                // Matches the text produced by a boolean "True". Any other value, DBNull included,
                // gives false.
                t.IsAbsent = r["IsAbsent"].ToString()=="True"?true:false;
                t.TOType = r["TOType"].ToString();
                t.Symbol = r["Symbol"].ToString();
                TOs.Add(t);
            }
            // This helper takes the user id as an int, so user.Id must be numeric here.
            foreach (DataRow r in CommonFunctions.GetDailyBreaks(int.Parse(user.Id), strStartDate, strEndDate).Rows)
            {
                t = new TimeOff();
                t.Type = 1;
                t.Id = int.Parse(r["Id"].ToString());
                t.wid = int.Parse(r["wid"].ToString());
                t.TOStart = DateTime.Parse(r["TOStart"].ToString());
                t.TOEnd = DateTime.Parse(r["TOEnd"].ToString());
                t.DBStartTime = r["DBStartTime"].ToString();
                t.DBEndTime = r["DBEndTime"].ToString();
                t.Reason = r["Reason"].ToString();
                t.IsAbsent = r["IsAbsent"].ToString() == "True" ? true : false;
                // The break times must be "hour:minute" text. "13:45" gives hour 13 and minute 45.
                // Extra parts such as seconds are ignored, and text with no colon throws.
                string[] startParts = t.DBStartTime.Split(':');
                t.DBStartHour = int.Parse(startParts[0]);
                t.DBStartMinute = int.Parse(startParts[1]);
                string[] endParts = t.DBEndTime.Split(':');
                t.DBEndHour = int.Parse(endParts[0]);
                t.DBEndMinute = int.Parse(endParts[1]);
                TOs.Add(t);
            }
        }
        /// <summary>
        /// Records, shifts and time off are all loaded before the loop, because each Day needs them
        /// together.
        /// </summary>
        private void CalculateDayRecords()
        {
            Days.Clear();
            DataTable rData;
            DataView rView;
            DateTime tempDate;
            rData = ReportingFunctions.GetRawRecordsFromDB(user.Id, strStartDate, strDayAfterEndDate);
            LoadShifts();
            LoadTOs();
            rView = rData.DefaultView;
            // The same sorted view is handed to every Day, and the sort applies to the view, not
            // to rData's row order.
            rView.Sort = "RecordDate";
            foreach (UserShift s in shifts)
            {
                // This clamps the shift's validity period to the requested range. A shift that
                // starts on day 5 of a range beginning on day 1 is walked from day 5. One that
                // ends after the range stops at EndDate. The comparisons include any time part of
                // StartsOn and EndsOn.
                DateTime curStart = s.StartsOn.CompareTo(StartDate) > 0 ? s.StartsOn : StartDate;
                DateTime curEnd = s.EndsOn.CompareTo(EndDate) <= 0 ? s.EndsOn : EndDate;
                tempDate = curStart;
                while (tempDate.CompareTo(curEnd) <= 0)
                {
                    // The test checks whether the English day name, such as "Monday", appears as a
                    // substring of WorkingDays. Days not matched get no Day in this pass.
                    if (s.WorkingDays.Contains(tempDate.DayOfWeek.ToString()))
                    {
                        Day tempd = new Day();
                        tempd.dayDate = tempDate;
                        tempd.CalculateUserDayRecord(user, rView, s, TOs, holidays);
                        Days.Add(tempd);
                    }
                    tempDate=tempDate.AddDays(1);
                }
                // The overtime pass visits every date in the clamped range, including non-working
                // days, so work on a day off can still appear.
                if (CommonFunctions.gs.InOutMode == "OUT")
                {
                    tempDate = curStart;
                    while (tempDate.CompareTo(curEnd) <= 0)
                    {
                        Day curd = new Day();
                        curd.dayDate = tempDate;
                        curd.CalculateOTIfApplicable(user, rView, s, holidays);
                        // Only dates with a nonzero worked duration go forward, which keeps empty
                        // days out of the result.
                        if (curd.DurationMinutes != 0)
                        {
                            // FindIndex returns the first Day with that exact date. When two
                            // shifts overlap, overtime merges into whichever was added first.
                            int index = Days.FindIndex(o => o.dayDate.CompareTo(tempDate) == 0);
                            if (index != -1)
                            {
                                // Punch times already set by the regular calculation are kept.
                                // Only missing ones are filled from the overtime result.
                                if (Days[index].InTime == null)
                                    Days[index].InTime = curd.InTime;
                                if (Days[index].OutTime == null)
                                    Days[index].OutTime = curd.OutTime;
                                Days[index].AddOTDurationIfApplicable(curd);
                            }
                            else
                            {
                                // A date with no regular Day becomes an overtime-only day. The
                                // whole duration counts as overtime, and the expected and
                                // acceptable durations are zeroed in all three forms: TimeSpan,
                                // text and minutes.
                                curd.WName = user.Name;
                                curd.IDNO = user.IDNO;
                                curd.Title = user.Title;
                                curd.OTDuration = curd.Duration;
                                curd.tsOTDuration = curd.tsDuration;
                                curd.OTDurationMinutes = curd.DurationMinutes;
                                curd.tsAcceptableDuration = TimeSpan.Zero;
                                curd.tsExpectedDuration = TimeSpan.Zero;
                                curd.tsActualExpectedDuration = TimeSpan.Zero;
                                curd.AcceptableDuration = "0";
                                curd.ExpectedDuration = "0";
                                curd.ActualExpectedDuration = "0";
                                curd.AcceptableDurationMinutes = 0;
                                curd.ExpectedDurationMinutes = 0;
                                curd.ActualExpectedDurationMinutes = 0;
                                Days.Add(curd);
                            }
                        }
                        tempDate = tempDate.AddDays(1);
                    }
                    // Re-sorting is needed because overtime-only days are appended at the end.
                    // Outside "OUT" mode nothing sorts, so Days stays grouped by shift, then by
                    // date.
                    Days = Days.OrderBy(o => o.dayDate).ToList();
                }
            }
        }
        /// <summary>
        /// Each call empties and refills the same Records table and returns it. A reference kept
        /// from an earlier call sees the new rows.
        /// </summary>
        public DataTable getDayRecords()
        {
            Records.Clear();
            foreach (Day d in Days)
            {
                DataRow r = Records.NewRow();
                r["Id"] = user.Id;
                r["IDNO"] = user.IDNO;
                r["strDate"] = d.strDate;
                r["OTDuration"] = d.OTDuration;
                r["OTDurationMinutes"] = d.OTDurationMinutes;
                r["shiftStart"] = d.shiftStart;
                r["shiftEnd"] = d.shiftEnd;
                r["Late"] = d.Late;
                r["Early"] = d.Early;
                r["StartIn"] = d.StartIn;
                r["EndIn"] = d.EndIn;
                r["StartOut"] = d.StartOut;
                r["EndOut"] = d.EndOut;
                // Limits and shift name come from the Day's Shift, so each Day must carry a shift.
                r["InLateLimit"] = d.Shift.InLateLimit;
                r["OutEarlyLimit"] = d.Shift.OutEarlyLimit;
                r["ShiftName"] = d.Shift.ShiftName;
                r["InTime"] = d.InTime;
                r["OutTime"] = d.OutTime;
                r["Duration"] = d.Duration;
                r["DurationMinutes"] = d.DurationMinutes;
                r["ActualExpectedDuration"] = d.ActualExpectedDuration;
                r["ExpectedDuration"] = d.ExpectedDuration;
                r["AcceptableDuration"] = d.AcceptableDuration;
                r["ActualExpectedDurationMinutes"] = d.ActualExpectedDurationMinutes;
                r["ExpectedDurationMinutes"] = d.ExpectedDurationMinutes;
                r["AcceptableDurationMinutes"] = d.AcceptableDurationMinutes;
                r["InMethod"] = d.InMethod;
                r["OutMethod"] = d.OutMethod;
                r["Title"] = user.Title;
                r["Name"] = user.Name;
                r["Salary"] = user.Salary;
                r["IDOnDevice"] = user.IDOnDevice;
                r["Symbol"] = d.Symbol;
                r["VerifyModeIn"] = d.VerifyModeIn;
                r["VerifyModeOut"] = d.VerifyModeOut;
                // The boolean is stored as "1" or "0" text to fit the string column.
                r["IsHoliday"] = d.IsHoliday ? "1" : "0";
                r["IsMarked"] = d.IsMarked;
                r["ReportOrder"] = user.ReportOrder;
                Records.Rows.Add(r);
            }
            return Records;
        }

    }
}
