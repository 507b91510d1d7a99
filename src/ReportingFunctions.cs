/*
 * Builds attendance and pay report tables from worker shifts, attendance log punches, holidays and
 * per-worker day records. GetRangeRecords gathers the holidays in the range and joins each listed
 * worker's day records into one table, which BuildSchoolAttendanceReport and GetMonthlyWagesReport
 * then sum up per worker. The manual and auto mode builders work in passes: they expand each shift
 * row into one row per scheduled day, match the punches in dtRaw against that day's sign-in and
 * sign-out windows, then derive late, early and worked figures. BuildDailyWorkingHoursReport reads
 * punches straight from the database through GetRawRecordsFromDB and pairs sign-ins with sign-outs
 * into minutes per day. Several methods set DefaultView.RowFilter on a table inside a loop and
 * read DefaultView[0] right after, so each lookup depends on the filter set just before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using Rennefen.Classes;

namespace Rennefen
{
    /// <summary>
    /// Holds only static methods. None of them keeps state between calls, apart from the filters
    /// and sorts they leave on the DefaultView of tables passed in or fetched through
    /// CommonFunctions.
    /// </summary>
    public static class ReportingFunctions
    {
        /// <summary>
        /// wids is a comma-separated list of worker ids. Every worker gets its day records for
        /// sd..ed, built against the same holiday list. The result is the first non-empty table,
        /// with each later worker's table merged into it. For example, if worker A yields no rows
        /// and worker B yields three, then dt is still empty when B's table comes back, so it takes
        /// B's table as it is.
        /// </summary>
        public static DataTable GetRangeRecords(string wids, DateTime sd, DateTime ed)
        {
            // dayRecords holds each worker's day records so that the first result can become the
            // table and later ones can be merged into it.
            DataTable dt = new DataTable(), dayRecords = default;
            // The split does no trimming. "1, 2" yields "1" and " 2", and both are passed on
            // unchanged.
            string[] workers = wids.Split(',');
            List<Holiday> lstHolidays = new List<Holiday>();
            // Each holiday covers one calendar day. It starts at HolidayDate and ends one second before
            // the next midnight, so a holiday at 00:00 ends at 23:59:59.
            foreach (DataRow dr in CommonFunctions.GetHolidays(sd, ed).Rows)
            {
                Holiday holiday = new Holiday();
                // DateTime.Parse reads the HolidayDate text in the current culture's rules. The
                // same text is parsed again on the next line to get the end of the day.
                holiday.HolidayStart = DateTime.Parse(dr["HolidayDate"].ToString());
                holiday.HolidayEnd = DateTime.Parse(dr["HolidayDate"].ToString()).AddDays(1).AddSeconds(-1);
                holiday.HolidayName = dr["HolidayType"].ToString();
                lstHolidays.Add(holiday);
            }
            foreach (string wid in workers)
            {
                dayRecords = new UserDayRecords(wid, sd, ed, lstHolidays).getDayRecords();
                // Before any worker has rows, dt is replaced instead of merged into. This also
                // throws away an empty table from an earlier worker.
                if (dt.Rows.Count != 0)
                    dt.Merge(dayRecords);
                else
                    dt = dayRecords;
            }
            return dt;
        }

        /// <summary>
        /// Works on a copy, so the table passed in is left as it was. Each row's wid and tsday are
        /// looked up in dtTOs through GetDateSymbol. Both arguments are cast to DataTable, so any
        /// other type throws InvalidCastException.
        /// </summary>
        internal static DataTable MarkTimeOff(object dt, object dtTOs)
        {
            var ret = ((DataTable)dt).Copy();
            // Copy keeps the schema, ReadOnly flags included. Without this line, writing tssd
            // below would throw if the source column was read-only.
            ret.Columns["tssd"].ReadOnly = false;
            foreach (DataRow d in ret.Rows)
            {
                DayStatus ds = CommonFunctions.GetDateSymbol(d["wid"].ToString(), dtTOs, d["tsday"].ToString());
                // tsstatus gets the symbol even when IsSet is false. Only tsremark and ts1dif are
                // left alone for such rows.
                d["tsstatus"] = ds.Symbol;
                d["tssd"] = ds.IsSet ? "Yes" : "No";
                if (!ds.IsSet)
                    continue;
                d["tsremark"] = "Time off";
                d["ts1dif"] = 0;
            }
            return ret;
        }

        /// <summary>
        /// Works in three passes over the result table d. The first turns each shift row into one
        /// row per scheduled day, with absolute shift times and window timestamps. The second picks
        /// that day's punches out of dtRaw and works out sign-in, sign-out, presence, worked time,
        /// late and early. The third compares worked time with the expected time and fills either
        /// overtime or shortfall.
        /// </summary>
        public static DataTable GetRangeRecords_ManualMode(DataTable dtRaw, DataTable dtShifts, DateTime sd, DateTime ed)
        {
            DataTable dEmployee = CommonFunctions.GetWorkers(true);
            DataTable d = new DataTable();
            d.Columns.Add("wid");
            d.Columns.Add("wname");
            d.Columns.Add("wtitle");
            d.Columns.Add("wdept");
            // wsalary is typed decimal, and the four *whm minute columns are double so they can be
            // summed. Every other column holds text.
            d.Columns.Add("wsalary", Type.GetType("System.Decimal"));
            d.Columns.Add("widno");
            d.Columns.Add("schdtyp");
            d.Columns.Add("tsday");
            d.Columns.Add("tsstatus");
            d.Columns.Add("tsovt");
            d.Columns.Add("tsremark");
            d.Columns.Add("dwh");
            d.Columns.Add("nwh");
            d.Columns.Add("twhm", typeof(double));
            d.Columns.Add("dwhm", typeof(double));
            d.Columns.Add("nwhm", typeof(double));
            d.Columns.Add("awhm", typeof(double));
            d.Columns.Add("tsshort");
            d.Columns.Add("ssi");
            d.Columns.Add("sso");
            d.Columns.Add("insd");
            d.Columns.Add("ined");
            d.Columns.Add("outsd");
            d.Columns.Add("outed");
            d.Columns.Add("lgrace");
            d.Columns.Add("egrace");
            d.Columns.Add("tsi");
            d.Columns.Add("tso");
            d.Columns.Add("tsisrc");
            d.Columns.Add("tsistatus");
            d.Columns.Add("tsosrc");
            d.Columns.Add("tsostatus");
            d.Columns.Add("tslate");
            d.Columns.Add("tsearly");
            d.Columns.Add("tpr");
            d.Columns.Add("twh");
            foreach (DataRow dr in dtShifts.Rows)
            {
                // sdate and edate limit the dates on which this shift row applies. The loop below
                // runs only over the part of sd..ed that falls between them.
                DateTime startDate = DateTime.Parse(dr["sdate"].ToString());
                DateTime endDate = DateTime.Parse(dr["edate"].ToString());
                DateTime timeIn = DateTime.Parse(dr["stin"].ToString());
                DateTime timeOut = DateTime.Parse(dr["stout"].ToString());
                // Both clock times are put on today's date only so they can be compared. If the
                // end comes before the start, the shift runs past midnight. For example, stin
                // 22:00 and stout 06:00 give overnight = true. Equal times give false and a
                // zero-length shift.
                DateTime now = DateTime.Now;
                DateTime todayIn = new DateTime(now.Year, now.Month, now.Day, timeIn.Hour, timeIn.Minute, 0);
                DateTime todayOut = new DateTime(now.Year, now.Month, now.Day, timeOut.Hour, timeOut.Minute, 0);
                bool overnight = todayOut.CompareTo(todayIn) < 0;
                // The day loop runs from the later of sd and sdate to the earlier of ed and edate,
                // with both ends included. For example, a range of 1–30 June with a shift valid
                // from 10 June yields 10–30 June. The comparisons keep whatever time of day sd or
                // sdate carries.
                DateTime last = ed.CompareTo(endDate) >= 0 ? endDate : ed;
                for (DateTime day = sd.CompareTo(startDate) >= 0 ? sd : startDate; last.CompareTo(day) >= 0; day = day.AddDays(1))
                {
                    // sdays is text that lists English weekday names. A day is scheduled when its
                    // DayOfWeek name appears anywhere in that text, so "Monday,Friday" yields rows
                    // only on Mondays and Fridays.
                    if (dr["sdays"].ToString().IndexOf(day.DayOfWeek.ToString()) < 0)
                        continue;
                    DataRow dataRow = d.NewRow();
                    dataRow["wid"] = dr["wid"];
                    // Every wid in dtShifts has to exist in the worker table. If none matches,
                    // DefaultView[0] throws. The filter stays set on dEmployee after the loop.
                    dEmployee.DefaultView.RowFilter = "wid=" + dr["wid"].ToString();
                    DataRowView employee = dEmployee.DefaultView[0];
                    dataRow["wname"] = employee["wname"];
                    dataRow["wtitle"] = employee["wtitle"];
                    dataRow["wdept"] = employee["wdept"];
                    dataRow["wsalary"] = employee["wsalary"];
                    dataRow["widno"] = employee["widno"];
                    dataRow["schdtyp"] = employee["schdtyp"];
                    dataRow["tsday"] = day.Date.ToString("yyyy-MM-dd");
                    dataRow["tsstatus"] = dataRow["tsremark"] = "Pending";
                    dataRow["twhm"] = 0;

                    // The shift start and end are rebuilt on the row's own day. An overnight shift
                    // moves its end to the next day, so 22:00–06:00 on 5 June becomes 5 June 22:00
                    // to 6 June 06:00.
                    DateTime time = DateTime.Parse(dr["stin"].ToString());
                    DateTime shiftStart = new DateTime(day.Year, day.Month, day.Day, time.Hour, time.Minute, 0);
                    time = DateTime.Parse(dr["stout"].ToString());
                    DateTime shiftEnd = new DateTime(day.Year, day.Month, day.Day, time.Hour, time.Minute, 0);
                    if (overnight)
                        shiftEnd = shiftEnd.AddDays(1);
                    time = DateTime.Parse(dr["inwsd"].ToString());
                    DateTime inStart = new DateTime(day.Year, day.Month, day.Day, time.Hour, time.Minute, 0);
                    // The sign-in window start may not be later than the shift start. If it is, it
                    // moves back a day. Example: a shift at 00:30 with inwsd 23:30 gives an
                    // inStart of 23:30 on the previous day.
                    inStart = shiftStart.CompareTo(inStart) >= 0 ? inStart : inStart.AddDays(-1);
                    time = DateTime.Parse(dr["inwed"].ToString());
                    DateTime inEnd = new DateTime(day.Year, day.Month, day.Day, time.Hour, time.Minute, 0);
                    // The sign-in window end may not be earlier than the shift start. Example: a
                    // shift at 23:00 with inwed 01:00 gives an inEnd of 01:00 the next day.
                    inEnd = shiftStart.CompareTo(inEnd) <= 0 ? inEnd : inEnd.AddDays(1);
                    time = DateTime.Parse(dr["outwsd"].ToString());
                    DateTime outStart = new DateTime(day.Year, day.Month, day.Day, time.Hour, time.Minute, 0);
                    // The sign-out window has to open after the sign-in window closes. For a
                    // 22:00–06:00 shift with ined at 23:00 and outwsd at 05:00, the 05:00 same-day
                    // time is before inEnd, so outStart becomes 05:00 the next day.
                    outStart = inEnd.CompareTo(outStart) < 0 ? outStart : outStart.AddDays(1);
                    time = DateTime.Parse(dr["outwed"].ToString());
                    DateTime outEnd = new DateTime(day.Year, day.Month, day.Day, time.Hour, time.Minute, 0);
                    // The sign-out window end is placed on or after the shift end, moving by one
                    // day at most. For the same overnight shift, outwed 08:00 on 5 June is before
                    // 6 June 06:00, so outEnd becomes 6 June 08:00.
                    outEnd = shiftEnd.CompareTo(outEnd) <= 0 ? outEnd : outEnd.AddDays(1);

                    // The hh format shows only the hours part of the span, 0–23, so any whole days
                    // are dropped. dwh and nwh both start as the nominal shift length, and dwhm
                    // and nwhm hold the same length in minutes.
                    dataRow["dwh"] = dataRow["nwh"] = shiftEnd.Subtract(shiftStart).ToString(@"hh\:mm");
                    dataRow["dwhm"] = dataRow["nwhm"] = shiftEnd.Subtract(shiftStart).TotalMinutes;
                    // The windows and shift times are stored as "yyyy-MM-dd HH:mm:ss" text. The
                    // second pass uses these strings in its Select filters and parses them back.
                    dataRow["insd"] = inStart.ToString("yyyy-MM-dd HH:mm:ss");
                    dataRow["ined"] = inEnd.ToString("yyyy-MM-dd HH:mm:ss");
                    dataRow["outsd"] = outStart.ToString("yyyy-MM-dd HH:mm:ss");
                    dataRow["outed"] = outEnd.ToString("yyyy-MM-dd HH:mm:ss");
                    dataRow["ssi"] = shiftStart.ToString("yyyy-MM-dd HH:mm:ss");
                    dataRow["sso"] = shiftEnd.ToString("yyyy-MM-dd HH:mm:ss");
                    dataRow["lgrace"] = dr["lgrace"];
                    dataRow["egrace"] = dr["egrace"];
                    d.Rows.Add(dataRow);
                }
            }
            foreach (DataRow dr in d.Rows)
            {
                DateTime outStart = DateTime.Parse(dr["outsd"].ToString());
                DateTime outEnd = DateTime.Parse(dr["outed"].ToString());
                // The sign-out window end is checked again here. If it still comes before its
                // start, it moves a further day, so the search range below is never reversed.
                if (outStart.CompareTo(outEnd) > 0)
                    outEnd = outEnd.AddDays(1);
                // Sign-ins are searched from the start of the sign-in window to the end of the
                // sign-out window, in ascending order. wid is put into the filter without quotes,
                // so it is compared as a number.
                DataRow[] signIns = dtRaw.Select(string.Format("wid={0} and logdatetime >= '{1}' and logdatetime <= '{2}'",
                    dr["wid"], dr["insd"], outEnd.ToString("yyyy-MM-dd HH:mm:ss")), "logdatetime ASC");
                // Sign-outs come only from the sign-out window, in descending order, so the latest
                // punch comes first.
                DataRow[] signOuts = dtRaw.Select(string.Format("wid={0} and logdatetime >= '{1}' and logdatetime <= '{2}'",
                    dr["wid"], dr["outsd"], outEnd.ToString("yyyy-MM-dd HH:mm:ss")), "logdatetime DESC");
                dr["tsi"] = signIns.Length != 0 ? signIns[0]["logdatetime"] : null;
                // signOuts is in descending order, so its last element is the earliest punch in
                // the sign-out window.
                dr["tso"] = signOuts.Length != 0 ? signOuts[signOuts.Length - 1]["logdatetime"] : null;
                DateTime signIn, signOut;
                // An empty column turns into empty text, and parsing that fails. hasIn and hasOut
                // are therefore true only when a punch was found.
                bool hasIn = DateTime.TryParse(dr["tsi"].ToString(), out signIn);
                bool hasOut = DateTime.TryParse(dr["tso"].ToString(), out signOut);
                DateTime shiftStart = DateTime.Parse(dr["ssi"].ToString());
                DateTime shiftEnd = DateTime.Parse(dr["sso"].ToString());
                if (hasIn & hasOut)
                {
                    TimeSpan presence = default(TimeSpan);
                    TimeSpan worked = default(TimeSpan);
                    DateTime lastOut = DateTime.MinValue;
                    // Each sign-in is paired with the first later entry in signOuts order. A
                    // sign-in before the end of the last pair is skipped, so no span is counted
                    // twice. Presence adds up the raw spans. Worked time adds up only the part
                    // inside shiftStart..shiftEnd.
                    for (int i = 0; i < signIns.Length; i++)
                    {
                        DateTime inTime = DateTime.Parse(signIns[i]["logdatetime"].ToString());
                        if (inTime.CompareTo(lastOut) < 0)
                            continue;
                        for (int j = 0; j < signOuts.Length; j++)
                        {
                            DateTime outTime = DateTime.Parse(signOuts[j]["logdatetime"].ToString());
                            if (outTime.CompareTo(inTime) <= 0)
                                continue;
                            presence = presence + outTime.Subtract(inTime);
                            // Each pair's worked part is clipped to the shift. For a shift of
                            // 08:00–16:00 with a sign-in at 07:45 and a sign-out at 16:20,
                            // presence grows by 8:35 and worked time by 8:00.
                            DateTime from = shiftStart.CompareTo(inTime) > 0 ? shiftStart : inTime;
                            DateTime to = shiftEnd.CompareTo(outTime) < 0 ? shiftEnd : outTime;
                            worked = worked + to.Subtract(from);
                            lastOut = outTime;
                            break;
                        }
                    }
                    // tpr and twh show hh:mm with the days part dropped. twhm keeps the full
                    // worked minutes as a double.
                    dr["tpr"] = presence.ToString(@"hh\:mm");
                    dr["twh"] = worked.ToString(@"hh\:mm");
                    dr["twhm"] = worked.TotalMinutes;
                }
                if (hasIn)
                {
                    dr["tsisrc"] = signIns[0]["logsrc"];
                    // A first sign-in whose logtype is MAN is never counted late.
                    if (signIns[0]["logtype"].ToString() == "MAN")
                    {
                        dr["tslate"] = 0;
                    }
                    else
                    {
                        // Lateness is the number of minutes after the shift start, plus one, cut
                        // down to a whole number. With a shift at 08:00, a sign-in at 08:10:30
                        // gives 11.5, which becomes 11. That is late when lgrace is 10. A sign-in
                        // at 07:50 gives -9, which is recorded as 0. A sign-in at exactly 08:00
                        // gives 1, so it counts as late when lgrace is 0.
                        int late = (int)(signIn.Subtract(shiftStart).TotalMinutes + 1);
                        dr["tslate"] = late > int.Parse(dr["lgrace"].ToString()) ? late : 0;
                    }
                    dr["tsistatus"] = signIns[0]["logstatus"];
                }
                else
                {
                    // With no sign-in, tslate is assigned null instead of a minute count.
                    dr["tslate"] = null;
                }
                if (hasOut)
                {
                    dr["tsosrc"] = signOuts[signOuts.Length - 1]["logsrc"];
                    // A MAN sign-out is never counted as early.
                    if (signOuts[signOuts.Length - 1]["logtype"].ToString() == "MAN")
                    {
                        dr["tsearly"] = 0;
                    }
                    else
                    {
                        // Leaving early is measured the same way, in minutes before the shift end
                        // plus one. With an end at 16:00, a sign-out at 15:45 gives 16, which
                        // counts when egrace is below 16.
                        int early = (int)(shiftEnd.Subtract(signOut).TotalMinutes + 1);
                        dr["tsearly"] = early > int.Parse(dr["egrace"].ToString()) ? early : 0;
                    }
                    dr["tsostatus"] = signOuts[signOuts.Length - 1]["logstatus"];
                }
                else
                {
                    dr["tsearly"] = null;
                }
            }
            foreach (DataRow dr in d.Rows)
            {
                // dwh holds hh:mm text, so "08:00" parses as eight hours. twh is empty when there
                // was no pair. TryParse then fails and leaves worked at zero, so the whole
                // expected time counts as shortfall.
                TimeSpan expected = TimeSpan.Parse(dr["dwh"].ToString());
                TimeSpan worked;
                TimeSpan.TryParse(dr["twh"].ToString(), out worked);
                dr["dwhm"] = expected.TotalMinutes;
                dr["awhm"] = worked.TotalMinutes;
                // Only one of the two columns is filled. With 08:00 expected, 08:30 worked sets
                // tsovt to 30, while 07:15 worked sets tsshort to -45. When the two are equal,
                // tsshort is set to a zero shortfall.
                if (worked.CompareTo(expected) > 0)
                    dr["tsovt"] = worked.Subtract(expected).TotalMinutes;
                else
                    dr["tsshort"] = -1d * expected.Subtract(worked).TotalMinutes;
            }
            return d;
        }

        /// <summary>
        /// Works like the manual mode but keeps the shift and window times as clock-time text.
        /// Punches are matched by logdate and logtime, and worked time comes from a single span
        /// running from the earliest sign-in in the sign-in window to the latest sign-out in the
        /// sign-out window. There is no MAN exception for late or early here.
        /// </summary>
        public static DataTable GetRangeRecords_AutoMode(DataTable dtRaw, DataTable dtShifts, DateTime sd, DateTime ed)
        {
            DataTable dEmployee = CommonFunctions.GetWorkers(true);
            DataTable d = new DataTable();
            d.Columns.Add("wid");
            d.Columns.Add("wname");
            d.Columns.Add("wtitle");
            d.Columns.Add("wdept");
            d.Columns.Add("wsalary", Type.GetType("System.Decimal"));
            d.Columns.Add("widno");
            d.Columns.Add("tsday");
            d.Columns.Add("tsstatus");
            d.Columns.Add("ssi");
            d.Columns.Add("sso");
            d.Columns.Add("insd");
            d.Columns.Add("ined");
            d.Columns.Add("outsd");
            d.Columns.Add("outed");
            d.Columns.Add("lgrace");
            d.Columns.Add("egrace");
            d.Columns.Add("tsi");
            d.Columns.Add("tso");
            d.Columns.Add("tsisrc");
            d.Columns.Add("tsosrc");
            d.Columns.Add("twh");
            d.Columns.Add("tslate");
            d.Columns.Add("tsearly");
            foreach (DataRow dr in dtShifts.Rows)
            {
                DateTime startDate = DateTime.Parse(dr["sdate"].ToString());
                DateTime endDate = DateTime.Parse(dr["edate"].ToString());
                // The day range is clipped to sdate..edate and includes both ends, as in the
                // manual mode.
                DateTime day = sd.CompareTo(startDate) >= 0 ? sd : startDate;
                DateTime last = ed.CompareTo(endDate) >= 0 ? endDate : ed;
                for (; last.CompareTo(day) >= 0; day = day.AddDays(1))
                {
                    if (dr["sdays"].ToString().IndexOf(day.DayOfWeek.ToString()) < 0)
                        continue;
                    DataRow dataRow = d.NewRow();
                    dataRow["wid"] = dr["wid"];
                    dEmployee.DefaultView.RowFilter = "wid=" + dr["wid"].ToString();
                    DataRowView employee = dEmployee.DefaultView[0];
                    dataRow["wname"] = employee["wname"];
                    dataRow["wtitle"] = employee["wtitle"];
                    dataRow["wdept"] = employee["wdept"];
                    dataRow["wsalary"] = employee["wsalary"];
                    dataRow["widno"] = employee["widno"];
                    dataRow["tsday"] = day.Date.ToString("yyyy-MM-dd");
                    dataRow["tsstatus"] = "Pending";
                    // ToShortTimeString follows the current culture. These strings go into the
                    // logtime filters and are parsed back into the shift start and end further
                    // down.
                    dataRow["ssi"] = DateTime.Parse(dr["stin"].ToString()).ToShortTimeString();
                    dataRow["sso"] = DateTime.Parse(dr["stout"].ToString()).ToShortTimeString();
                    dataRow["insd"] = DateTime.Parse(dr["inwsd"].ToString()).ToShortTimeString();
                    dataRow["ined"] = DateTime.Parse(dr["inwed"].ToString()).ToShortTimeString();
                    dataRow["outsd"] = DateTime.Parse(dr["outwsd"].ToString()).ToShortTimeString();
                    dataRow["outed"] = DateTime.Parse(dr["outwed"].ToString()).ToShortTimeString();
                    dataRow["lgrace"] = dr["lgrace"];
                    dataRow["egrace"] = dr["egrace"];
                    d.Rows.Add(dataRow);
                }
            }
            foreach (DataRow dr in d.Rows)
            {
                // A shift whose end clock time is before its start runs past midnight, so its
                // sign-outs and its end are on the next day.
                string outDay = CommonFunctions.IsShiftOverlappingNextDay(dr["ssi"], dr["sso"]) ? DateTime.Parse(dr["tsday"].ToString()).AddDays(1).ToString("yyyy-MM-dd") : dr["tsday"].ToString();
                // Sign-ins are searched only on tsday itself, between insd and ined, with the
                // earliest first. A sign-in window that crosses midnight therefore finds nothing
                // after midnight.
                DataRow[] signIns = dtRaw.Select("wid = " + dr["wid"]?.ToString() + " and logdate = '" + dr["tsday"]?.ToString() + "' and logtime >= '" + dr["insd"]?.ToString() + "' and logtime <= '" + dr["ined"]?.ToString() + "'", "logtime ASC");
                // Sign-outs are searched on outDay, with the latest first, so signOuts[0] is the
                // last punch in the sign-out window.
                DataRow[] signOuts = dtRaw.Select("wid = " + dr["wid"]?.ToString() + " and logdate = '" + outDay + "' and logtime >= '" + dr["outsd"]?.ToString() + "' and logtime <= '" + dr["outed"]?.ToString() + "'", "logtime DESC");
                dr["tsi"] = signIns.Length != 0 ? signIns[0]["logdatetime"] : null;
                dr["tso"] = signOuts.Length != 0 ? signOuts[0]["logdatetime"] : null;
                DateTime signIn, signOut;
                bool hasIn = DateTime.TryParse(dr["tsi"].ToString(), out signIn);
                bool hasOut = DateTime.TryParse(dr["tso"].ToString(), out signOut);
                // The shift start is rebuilt on the row's own day, and its end on outDay.
                DateTime shiftStart = DateTime.Parse(dr["tsday"].ToString() + " " + dr["ssi"].ToString());
                DateTime shiftEnd = DateTime.Parse(outDay + " " + dr["sso"].ToString());
                if (hasIn & hasOut)
                {
                    // Worked time is the overlap of the sign-in to sign-out span with the shift.
                    // For a shift of 08:00–16:00 with a sign-in at 07:50 and a sign-out at 16:30,
                    // it comes to 08:00. Only the Hours and Minutes parts are written.
                    DateTime from = shiftStart.CompareTo(signIn) > 0 ? shiftStart : signIn;
                    DateTime to = shiftEnd.CompareTo(signOut) < 0 ? shiftEnd : signOut;
                    TimeSpan worked = to.Subtract(from);
                    dr["twh"] = worked.Hours.ToString("00") + ":" + worked.Minutes.ToString("00");
                }
                if (hasIn)
                {
                    dr["tsisrc"] = signIns[0]["logsrc"];
                    // The lateness formula is the same as in the manual mode: minutes after the
                    // shift start plus one, cut down and compared with lgrace.
                    int late = (int)(signIn.Subtract(shiftStart).TotalMinutes + 1);
                    dr["tslate"] = late > int.Parse(dr["lgrace"].ToString()) ? late : 0;
                }
                else
                {
                    dr["tslate"] = null;
                }
                if (hasOut)
                {
                    dr["tsosrc"] = signOuts[0]["logsrc"];
                    // Leaving early is measured as minutes before the shift end plus one, compared
                    // with egrace.
                    int early = (int)(shiftEnd.Subtract(signOut).TotalMinutes + 1);
                    dr["tsearly"] = early > int.Parse(dr["egrace"].ToString()) ? early : 0;
                }
                else
                {
                    dr["tsearly"] = null;
                }
            }
            return d;
        }

        /// <summary>
        /// Reads one worker's punches with a parameterized query, ordered by logdatetime. sd and ed
        /// are bound as text, and BETWEEN includes both ends. Any exception is shown in a message
        /// box and the method returns null instead of a table.
        /// </summary>
        public static DataTable GetRawRecordsFromDB(string wid, string sd, string ed)
        {
            DataTable records = null;
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteCommand cmdFetchLogs = new SQLiteCommand(
                        @"SELECT * FROM tblAttendanceLog WHERE wid = @wid and logdatetime BETWEEN @sd AND @ed ORDER BY logdatetime ASC;", CommonFunctions.conn))
                {
                    cmdFetchLogs.CommandType = CommandType.Text;
                    cmdFetchLogs.Parameters.AddWithValue("@wid", wid);
                    cmdFetchLogs.Parameters.AddWithValue("@sd", sd);
                    cmdFetchLogs.Parameters.AddWithValue("@ed", ed);
                    // The adapter fills dt through the shared connection CommonFunctions.conn.
                    new SQLiteDataAdapter(cmdFetchLogs).Fill(dt);
                    records = dt;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                records = null;
            }
            return records;
        }

        /// <summary>
        /// Produces one row per worker, with totals and a grid cell for each day of the month. Each
        /// cell holds "H" for a holiday, a time-off symbol, "P" for present, or "W" for a weekend
        /// day from the shlGrcsCfg setting. The day columns are keyed only by day of month, so a
        /// range longer than a month reuses them. For 1 June–2 July, d1 serves both 1 June and 1
        /// July. The sorted copy is returned.
        /// </summary>
        internal static DataTable BuildSchoolAttendanceReport(object wids, DateTime sd, DateTime ed, object Mode)
        {
            DataTable dHolidays = CommonFunctions.GetHolidays(sd, ed);
            DataTable d = GetRangeRecords((string)wids, sd, ed);
            // s is text that holds weekend day names. A day whose English DayOfWeek name appears
            // in it gets "W" further down.
            string s = CommonFunctions.GetSettingValue("shlGrcsCfg");
            DataTable report = new DataTable();
            report.Columns.Add("wid");
            report.Columns.Add("wname", Type.GetType("System.String"));
            report.Columns.Add("wtitle");
            report.Columns.Add("wdept");
            report.Columns.Add("widno");
            report.Columns.Add("attendance");
            report.Columns.Add("tstardies");
            report.Columns.Add("absents");
            report.Columns.Add("excuse");
            report.Columns.Add("anualLeave");
            report.Columns.Add("sickLeave");
            report.Columns.Add("trip");
            report.Columns.Add("communitBasedLearning");
            report.Columns.Add("leaveOutside");
            report.Columns.Add("onLeavingInsideSchool");
            // Day columns are named by day of month, one for each day of the range: 1 to 30 June
            // gives d1..d30 and the 10th to the 20th gives d10..d20.
            for (DateTime day = sd.Date; day.CompareTo(ed) <= 0; day = day.AddDays(1))
                if (!report.Columns.Contains("d" + day.Day.ToString()))
                    report.Columns.Add("d" + day.Day.ToString()).DefaultValue = "";
            DataTable dtTOs = CommonFunctions.GetTOTypes();
            // Each flag is true only when its setting is exactly "True". A column whose flag is
            // off is left empty.
            bool showAttendance = "True" == CommonFunctions.GetSettingValue("shlShowAttnd");
            bool showTardies = "True" == CommonFunctions.GetSettingValue("shlShowTardy");
            bool showExcuse = "True" == CommonFunctions.GetSettingValue("shlShowExcuse");
            string[] w = ((string)wids).Split(',');
            foreach (string wid in w)
            {
                int attendance = 0, tardies = 0, absents = 0, excuse = 0, anualLeave = 0, sickLeave = 0,
                    trip = 0, communitBasedLearning = 0, leaveOutside = 0, onLeavingInsideSchool = 0;
                DataRow dataRow = report.NewRow();
                // Workers without any day records get no row in the report.
                d.DefaultView.RowFilter = "Id=" + wid;
                if (d.DefaultView.Count == 0)
                    continue;
                d.DefaultView.Sort = "strDate ASC";
                dataRow["wid"] = d.DefaultView[0]["Id"];
                dataRow["wname"] = d.DefaultView[0]["Name"];
                dataRow["wtitle"] = d.DefaultView[0]["Title"];
                dataRow["widno"] = d.DefaultView[0]["IDNO"];
                d.DefaultView.RowFilter = "Id=" + wid;
                d.DefaultView.Sort = "strDate ASC";
                foreach (DataRowView dr in d.DefaultView)
                {
                    DateTime tsday = DateTime.Parse(dr["strDate"].ToString());
                    // A holiday is marked "H" and not counted.
                    if (dr["IsHoliday"].ToString() == "1")
                    {
                        dataRow["d" + tsday.Day.ToString()] = "H";
                        continue;
                    }
                    if (dr["Symbol"].ToString() != "")
                    {
                        // The symbol is written to the grid only when its ShowOnReport flag is 1.
                        // It is counted either way.
                        dtTOs.DefaultView.RowFilter = "Symbol='" + dr["Symbol"].ToString() + "'";
                        // Every symbol in the day records has to exist in the time-off types
                        // table, or DefaultView[0] throws.
                        if (dtTOs.DefaultView[0]["ShowOnReport"].ToString() == "1")
                            dataRow["d" + tsday.Day.ToString()] = dr["Symbol"].ToString();
                        // Symbols not listed here can still appear in the grid, but no counter
                        // counts them.
                        switch (dr["Symbol"].ToString())
                        {
                            case "EXCUSE":
                                excuse++;
                                break;
                            case "ANNUALLEAVE":
                                anualLeave++;
                                break;
                            case "SICKLEAVE":
                                sickLeave++;
                                break;
                            case "TRIP":
                                trip++;
                                break;
                            case "COMP":
                                communitBasedLearning++;
                                break;
                            case "ABSENT":
                                absents++;
                                break;
                            case "LEAVEOUT":
                                leaveOutside++;
                                break;
                            case "DELING":
                                onLeavingInsideSchool++;
                                break;
                        }
                    }
                    else if (dr["IsMarked"].ToString() == "Absent" || (dr["InTime"].ToString() == "" && dr["OutTime"].ToString() == ""))
                    {
                        // An absent day adds to absents but leaves its cell blank, so the later
                        // pass may still put "H" or "W" there.
                        absents++;
                    }
                    else
                    {
                        dataRow["d" + tsday.Day.ToString()] = "P";
                        attendance++;
                        // A present day counts as a tardy when either Late or Early is
                        // anything other than "0", and that includes empty.
                        if (dr["Late"].ToString() != "0" | dr["Early"].ToString() != "0")
                            tardies++;
                    }
                }
                // This second pass goes over the whole range. "H" fills only cells that are still
                // empty, so a symbol or "P" stays. "W" overwrites whatever is there, "P" included,
                // after the counts have already been made.
                for (DateTime i = sd; i.CompareTo(ed) <= 0; i = i.AddDays(1))
                {
                    // Holidays are matched by comparing HolidayDate with "yyyy-MM-dd" text.
                    dHolidays.DefaultView.RowFilter = string.Format("HolidayDate = '{0}'", i.ToString("yyyy-MM-dd"));
                    if (dHolidays.DefaultView.Count != 0 && dataRow["d" + i.Day.ToString()].ToString() == "")
                        dataRow["d" + i.Day.ToString()] = "H";
                    if (s.Contains(i.DayOfWeek.ToString()))
                        dataRow["d" + i.Day.ToString()] = "W";
                }
                if (showAttendance)
                    dataRow["attendance"] = attendance;
                if (showTardies)
                    dataRow["tstardies"] = tardies;
                dataRow["sickLeave"] = sickLeave;
                dataRow["anualLeave"] = anualLeave;
                if (showExcuse)
                    dataRow["excuse"] = excuse;
                dataRow["communitBasedLearning"] = communitBasedLearning;
                dataRow["leaveOutside"] = leaveOutside;
                dataRow["absents"] = absents;
                dataRow["trip"] = trip;
                dataRow["onLeavingInsideSchool"] = onLeavingInsideSchool;
                report.Rows.Add(dataRow);
            }
            // ToTable copies the rows in the view's order, so the returned table is sorted by
            // name.
            report.DefaultView.Sort = "wname ASC";
            return report.DefaultView.ToTable();
        }

        /// <summary>
        /// Pairs each sign-in punch with the next sign-out and adds up the minutes on one report
        /// row per worker per day. It then compares the total with the shift's expected minutes to
        /// produce tsdiff and hh:mm text.
        /// </summary>
        internal static DataTable BuildDailyWorkingHoursReport(object wids, DateTime sd, DateTime ed)
        {
            // The end bound is the day after ed, so punches on ed itself fall within the text
            // BETWEEN. The punches are fetched worker by worker, each in time order.
            string s = sd.ToString("yyyy-MM-dd"), t = ed.AddDays(1).ToString("yyyy-MM-dd");
            var e = new DataTable();
            foreach (string wid in ((string)wids).Split(','))
                e.Merge(GetRawRecordsFromDB(wid, s, t));
            DataTable report = new DataTable();
            report.Columns.Add("wid");
            report.Columns.Add("wname");
            report.Columns.Add("tsday");
            report.Columns.Add("tsdiff");
            report.Columns.Add("twhm");
            report.Columns.Add("shift");
            report.Columns.Add("dwhm");
            report.Columns.Add("dwh");
            report.Columns.Add("twh");
            // Worked time must be more than this many minutes over the expected time before
            // overtime is reported.
            double otThreshold = CommonFunctions.gs.otthreshold;
            // punches[0] holds the pending sign-in and punches[1] the latest sign-out. The array
            // is kept across rows and across workers.
            DateTime[] punches = new DateTime[2];
            // lastWid starts as empty text, so the first punch always opens a report row.
            string lastWid = "";
            double minutes = 0d;
            DateTime rowDate = default(DateTime);
            foreach (DataRow r in e.Rows) //day records
            {
                bool overnight = CommonFunctions.IsShiftOverlappingNextDay(r["ssi"].ToString(), r["sso"].ToString());
                // A new report row starts when the worker changes, and when the log date changes.
                // For overnight shifts a new date starts a row only at an IN punch, so the
                // sign-out after midnight stays on the row its sign-in started.
                if (lastWid != r["wid"].ToString() ||
                    ((!overnight || r["logtype"].ToString() == "IN") && rowDate.Date.CompareTo(DateTime.Parse(r["logdatetime"].ToString()).Date) != 0))
                {
                    lastWid = r["wid"].ToString();
                    DataRow rr = report.NewRow();
                    rr["wid"] = r["wid"];
                    rr["wname"] = r["wname"];
                    rowDate = DateTime.Parse(r["logdatetime"].ToString());
                    rr["tsday"] = rowDate.ToString("yyyy-MM-dd");
                    rr["tsdiff"] = "0";
                    rr["twhm"] = "0";
                    rr["shift"] = r["sname"];
                    // The expected minutes come from the punch's shift start and end, as they are
                    // when the row is opened.
                    rr["dwhm"] = CommonFunctions.GetExpectedWorkMinutes(r["ssi"].ToString(), r["sso"].ToString());
                    minutes = 0d;
                    report.Rows.Add(rr);
                }
                // IN and OTI punches are both sign-ins. A new one replaces any pending one, so the
                // punches IN 08:00, IN 08:05, OUT 12:00 count only 08:05–12:00.
                if (r["logtype"].ToString() == "IN" || r["logtype"].ToString() == "OTI")
                {
                    punches[0] = DateTime.Parse(r["logdatetime"].ToString());
                    continue;
                }
                // Punches of any other type are skipped and change nothing.
                if (r["logtype"].ToString() != "OUT" && r["logtype"].ToString() != "OTO")
                    continue;
                punches[1] = DateTime.Parse(r["logdatetime"].ToString());
                // A pair counts when both punches fall on the row's date. For an overnight shift
                // it also counts when the sign-out date is later than the sign-in date. For
                // example, IN at 22:00 on the 5th and OUT at 06:00 on the 6th count on the 5th's
                // row.
                if ((rowDate.Date.CompareTo(punches[0].Date) == 0 && rowDate.Date.CompareTo(punches[1].Date) == 0) ||
                    (overnight && punches[1].Date.CompareTo(punches[0].Date) == 1))
                {
                    if (punches[0] != DateTime.MinValue && punches[1].CompareTo(punches[0]) > 0)
                    {
                        minutes += punches[1].Subtract(punches[0]).TotalMinutes;
                        // The sign-in is cleared after use, so a second OUT without a new IN does
                        // not count the same span again, nor does an OUT before any IN.
                        punches[0] = DateTime.MinValue;
                        // The running total is written to the latest report row, which is the one
                        // this pair belongs to.
                        report.Rows[report.Rows.Count - 1]["twhm"] = minutes;
                    }
                }
            }
            foreach (DataRow rr in report.Rows)
            {
                double worked = double.Parse(rr["twhm"].ToString());
                double expected = double.Parse(rr["dwhm"].ToString());
                // tsdiff stays "0" while worked time is inside expected + threshold. With 480
                // expected minutes and a threshold of 15, 490 worked gives "0", 500 gives "20.00",
                // and 450 gives "-30.00". Overtime is worked minus expected, not minus the
                // threshold.
                if (expected + otThreshold < worked)
                    rr["tsdiff"] = (worked - expected).ToString("0.00");
                else if (worked < expected)
                    rr["tsdiff"] = (worked - expected).ToString("0.00");
                // hh:mm drops whole days from both values.
                rr["dwh"] = TimeSpan.FromMinutes(expected).ToString(@"hh\:mm");
                rr["twh"] = TimeSpan.FromMinutes(worked).ToString(@"hh\:mm");
            }
            return report;
        }

        /// <summary>
        /// Pay is based on a per-minute rate equal to salary divided by the worker's expected
        /// minutes for the period. Minutes over the normal total are paid at otRate times that
        /// rate. Any exception, including those from empty sums or a zero monthMinutes, discards
        /// the whole report: a message box is shown and null is returned.
        /// </summary>
        internal static DataTable GetMonthlyWagesReport(object wids, DateTime sd, DateTime ed)
        {
            DataTable records = GetRangeRecords((string)wids, sd, ed);
            DataTable report = new DataTable();
            report.Columns.Add("wid");
            report.Columns.Add("wname");
            report.Columns.Add("wtitle");
            report.Columns.Add("widno");
            report.Columns.Add("wrate");
            report.Columns.Add("dwh");
            report.Columns.Add("awh");
            report.Columns.Add("twh");
            report.Columns.Add("xamt");
            report.Columns.Add("xamthr");
            report.Columns.Add("wsalary", typeof(decimal));
            report.Columns.Add("ovtm", typeof(decimal));
            DataTable dExpected = CommonFunctions.GetWorkerMonthlyExpectedMinutes(wids, sd, ed);
            // otRate is parsed before the try block, so a setting that is not a number throws
            // straight to the caller.
            decimal otRate = decimal.Parse(CommonFunctions.GetSettingValue("otRate"));
            DataTable ret = null;
            try
            {
                string[] employeeIDs = ((string)wids).Split(',');
                foreach (string employeeID in employeeIDs)
                {
                    // Empty entries, as in "1,,2" or a trailing comma, are skipped. So are workers
                    // without an expected-minutes row.
                    if (employeeID == "")
                        continue;
                    dExpected.DefaultView.RowFilter = "wid = " + employeeID;
                    if (dExpected.DefaultView.Count == 0)
                        continue;
                    decimal monthMinutes = decimal.Parse(dExpected.DefaultView[0]["expmin"].ToString());
                    // Compute sums over all of the worker's day records. With no matching rows the
                    // sum is empty, and decimal.Parse throws.
                    decimal normalMin = decimal.Parse(records.Compute("Sum(ActualExpectedDurationMinutes)", "Id = " + employeeID).ToString());
                    decimal attendedMin = decimal.Parse(records.Compute("Sum(DurationMinutes)", "Id = " + employeeID).ToString());
                    decimal actualMin = decimal.Parse(records.Compute("Sum(AcceptableDurationMinutes)", "Id = " + employeeID).ToString());
                    records.DefaultView.RowFilter = "Id = " + employeeID;
                    User user = new User(employeeID);
                    decimal rateE = user.Salary / monthMinutes;
                    // InOutMode "A" pays on the acceptable minutes. Any other mode pays on the
                    // attended minutes.
                    decimal workedMin = CommonFunctions.gs.InOutMode == "A" ? actualMin : attendedMin;
                    decimal over = workedMin - normalMin;
                    decimal amount;
                    // Example: salary 4800 over 9600 expected minutes gives a rateE of 0.5. With
                    // 9600 normal minutes, 9720 worked and an otRate of 1.5, the pay is 120 × 1.5
                    // × 0.5 + 0.5 × 9600 = 4890. With 9000 worked it is 4500.
                    if (over > 0)
                        amount = over * otRate * rateE + rateE * normalMin;
                    else
                        amount = rateE * workedMin;
                    DataRow dtRecord = report.NewRow();
                    dtRecord["wid"] = user.Id;
                    dtRecord["wname"] = user.Name;
                    dtRecord["wtitle"] = user.Title;
                    dtRecord["widno"] = user.IDNO;
                    dtRecord["wsalary"] = user.Salary;
                    // wrate is the hourly form of rateE, so 0.5 per minute shows as 30.00.
                    dtRecord["wrate"] = (60 * rateE).ToString("0.00");
                    TimeSpan normal = TimeSpan.FromMinutes((double)normalMin);
                    // Hours are counted as Days × 24 + Hours so totals over a day stay whole. 9600
                    // minutes shows as 160:00.
                    dtRecord["dwh"] = string.Format("{0:00}:{1:00}", normal.Days * 24 + normal.Hours, normal.Minutes);
                    TimeSpan attended = TimeSpan.FromMinutes((double)attendedMin);
                    TimeSpan actual = TimeSpan.FromMinutes((double)actualMin);
                    dtRecord["awh"] = string.Format("{0:00}:{1:00}", actual.Days * 24 + actual.Hours, actual.Minutes);
                    dtRecord["twh"] = string.Format("{0:00}:{1:00}", attended.Days * 24 + attended.Hours, attended.Minutes);
                    dtRecord["ovtm"] = over > 0 ? over : 0m;
                    dtRecord["xamt"] = amount.ToString("0.00");
                    // xamthr pays all worked minutes at the user's hourly rate, with no overtime
                    // premium.
                    dtRecord["xamthr"] = (user.SalaryPerHour * workedMin / 60).ToString("0.00");
                    report.Rows.Add(dtRecord);
                }
                ret = report;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                ret = null;
            }
            return ret;
        }
    }
}
