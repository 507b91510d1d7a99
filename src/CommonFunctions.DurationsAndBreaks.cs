/*
 * Works out, for one worker and one workday, the minute and h:mm totals of breaks and time
 * segments against a shift span, and reads worker and recurring-break rows from SQLite through the
 * class's shared connection conn. GetDurationsMinutes merges the worker's dated time-off entries
 * with their weekday recurring breaks from GetDailyBreaks into one event table. It then picks a
 * calculation by whether any events exist and whether the segment table has its time-of-day fields
 * filled, and returns every result as a string under a fixed key. GetDailyBreaks turns a date
 * range into weekday codes in SQL, its overload narrows that to one worker, and GetWorkerInfo
 * fetches one worker row.
 */
#pragma warning disable CS0472

using Itenso.TimePeriod;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows.Forms;
using zkemkeeper;
using Font = System.Drawing.Font;


namespace Rennefen
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// All arguments arrive as object and are cast or parsed. wid, wday and the four time
        /// values must be strings that DateTime.Parse accepts, and dtTimeSegments and dtTimeOff
        /// must be DataTables; a wrong type or format throws. dtTimeSegments needs at least one
        /// row, since every branch test reads Rows[0]. Every branch adds the same eight keys, and
        /// only their values differ.
        /// </summary>
        internal static Dictionary<string, string> GetDurationsMinutes(object wid, object wday, object dtTimeSegments, object dtTimeOff,
                                                      object ShiftStart, object ShiftEnd, object StartIn, object Endout)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();

            var dtTimesegment = (DataTable)dtTimeSegments;

            var wDay = DateTime.Parse((string)wday);

            // DefaultView is the table's own shared view, so this filter and sort stay on the
            // caller's dtTimeOff after the call. wid is pasted into the filter text as it is, so
            // it must form a valid comparison, e.g. "42".
            var dvTimeOff = ((DataTable)dtTimeOff).DefaultView;
            dvTimeOff.RowFilter =
                "WorkerId=" + (string)wid;

            dvTimeOff.Sort = "dateBreakStart";

            // sd and ed bound the span whose length is reported as the shift and to which totals
            // are clipped. sdIn and edOut bound the span that time-off entries must overlap.
            var sd = DateTime.Parse((string)ShiftStart);
            var ed = DateTime.Parse((string)ShiftEnd);

            var sdIn = DateTime.Parse((string)StartIn);
            var edOut = DateTime.Parse((string)Endout);

            // The columns are untyped, so every cell holds a string. Time-off entries go in first,
            // in dateBreakStart order, and daily breaks follow them. The loops below read this
            // view unsorted, so they see rows in that insertion order.
            DataTable eventsAll = new DataTable();
            eventsAll.Columns.Add("workerStart");
            eventsAll.Columns.Add("workerEnd");
            eventsAll.Columns.Add("workerBreakName");
            eventsAll.Columns.Add("workerId");

            foreach (DataRowView dr in dvTimeOff)
            {
                var bStart = DateTime.Parse(dr["dateBreakStart"].ToString());
                var bEnd = DateTime.Parse(dr["dateBreakEnd"].ToString());

                // The overlap test includes its ends. A break from 12:00 to 12:30 with check-out
                // at 12:00 is still kept, because edOut equals bStart.
                if (sdIn.CompareTo(bEnd) <= 0 && edOut.CompareTo(bStart) >= 0)
                {
                    DataRow row = eventsAll.NewRow();
                    row["workerStart"] = dr["dateBreakStart"];
                    row["workerEnd"] = dr["dateBreakEnd"];
                    row["workerBreakName"] = dr["breakName"];
                    row["workerId"] = DBNull.Value;

                    eventsAll.Rows.Add(row);
                }
            }

            // Daily breaks are fetched for every calendar day from the check-in date through the
            // check-out date and then narrowed to this worker. Unlike time-off entries, they are
            // not tested for overlap with the check-in span.
            DataTable dtDailyBreaks = GetDailyBreaks(sdIn.ToString("yyyy-MM-dd"), edOut.ToString("yyyy-MM-dd"));
            dtDailyBreaks.DefaultView.RowFilter =
                "workerId=" + (string)wid;

            foreach (DataRowView dr in dtDailyBreaks.DefaultView)
            {
                DataRow row = eventsAll.NewRow();
                // Each break's stored time of day is anchored to the workday passed in wday, not
                // to the date of sdIn.
                DateTime start = DateTime.Parse(wday + " " + dr["timeStart"].ToString());
                DateTime end = DateTime.Parse(wday + " " + dr["timeEnd"].ToString());

                // A daily break stored as time of day has its start and its end each moved to the
                // next day when they fall before check-in, so overnight shifts line up with the
                // right calendar day.
                row["workerStart"] = sdIn.CompareTo(start) > 0 ?
                    start.AddDays(1).ToString("yyyy-MM-ddTHH:mm:ss") :
                    start.ToString("yyyy-MM-ddTHH:mm:ss");

                // Example: with check-in at 22:00, a break from 23:30 to 00:15 keeps its start on
                // wday, but its end moves to the next day, giving 45 minutes. A break from 02:00
                // to 02:30 moves whole.
                row["workerEnd"] = sdIn.CompareTo(end) > 0 ?
                    end.AddDays(1).ToString("yyyy-MM-ddTHH:mm:ss") :
                    end.ToString("yyyy-MM-ddTHH:mm:ss");

                row["workerBreakName"] = dr["breakName"];
                row["workerId"] = DBNull.Value;

                eventsAll.Rows.Add(row);
            }


            // Example: 08:00 to 16:30 gives "510" and "8:30". The int cast drops any fraction of a
            // minute. The h\:mm format shows only the hours-of-day part, so a 25-hour span would
            // read "1:00".
            var minutesShift = ed.Subtract(sd);

            string strMinutesShift = ((int)minutesShift.TotalMinutes).ToString();
            string strHoursShift = minutesShift.ToString(@"h\:mm");

            // First branch: no events, and either the first segment has no start time or the last
            // segment has no end time. Only the shift totals are filled; the break and segment
            // totals are empty strings, and StateEnd carries a fixed label.
            if (eventsAll.DefaultView.Count == 0 &&
                (dtTimesegment.Rows[0]["timeStart"].ToString() == "" ||
                dtTimesegment.Rows[dtTimesegment.Rows.Count - 1]["timeEnd"].ToString() == ""))
            {
                dict.Add("WorkBreaksMinutes", "");
                dict.Add("WorkBreaksHours", "");
                dict.Add("TimesegmentsMinutes", "");
                dict.Add("TimesegmentsHours", "");

                dict.Add("ShiftMinutes", strMinutesShift);
                dict.Add("ShiftHours", strHoursShift);

                dict.Add("StateStart", "");
                dict.Add("StateEnd", "Лекар");
            }
            else if (eventsAll.DefaultView.Count == 0 && dtTimesegment.Rows[0]["timeStart"].ToString() != "" && dtTimesegment.Rows[0]["timeEnd"].ToString() != "")
            {
                // Second branch: no events, and the first segment has both times. WorkBreaks sums
                // the full length of every segment, while Timesegments sums only the part of each
                // segment inside the shift. Example: with a shift from 08:00 to 16:00, a segment
                // from 07:00 to 09:00 adds 120 to the first total and 60 to the second.
                double minutesInSegments = 0;
                double minutesInWork = 0;

                foreach (DataRow dr in dtTimesegment.Rows)
                {
                    DateTime s = DateTime.Parse(dr["dateStart"].ToString());
                    DateTime e = DateTime.Parse(dr["dateEnd"].ToString());

                    minutesInSegments += (e.Subtract(s).TotalMinutes);

                    // A segment that only touches a shift edge passes this test but clips to zero
                    // minutes.
                    if (e.CompareTo(sd) >= 0 && s.CompareTo(ed) <= 0)
                    {
                        DateTime ss = s.CompareTo(sd) < 0 ? sd : s;
                        DateTime ee = e.CompareTo(ed) > 0 ? ed : e;

                        minutesInWork += (ee.Subtract(ss).TotalMinutes);
                    }
                }

                dict.Add("WorkBreaksMinutes", ((int)minutesInSegments).ToString());
                dict.Add("WorkBreaksHours", TimeSpan.FromMinutes(minutesInSegments).ToString(@"h\:mm"));
                dict.Add("TimesegmentsMinutes", ((int)minutesInWork).ToString());
                dict.Add("TimesegmentsHours", TimeSpan.FromMinutes(minutesInWork).ToString(@"h\:mm"));

                dict.Add("ShiftMinutes", strMinutesShift);
                dict.Add("ShiftHours", strHoursShift);

                dict.Add("StateStart", "");
                dict.Add("StateEnd", "");
            }
            else
            {
                if (eventsAll.DefaultView.Count != 0 &&
                    (dtTimesegment.Rows[0]["timeStart"].ToString() == "" ||
                    dtTimesegment.Rows[0]["timeEnd"].ToString() == ""))
                {
                    // Third branch: events exist, but the first segment lacks a start or an end
                    // time. Only events whose name equals the label tested below and whose end is
                    // filled are counted. For events whose start precedes their end, both sums add
                    // the same clipped span, so the two totals match.
                    double minutesInSegments = 0;
                    double minutesInWork = 0;

                    string stateStart = "";
                    string stateEnd = "";

                    foreach (DataRowView dr in eventsAll.DefaultView)
                    {
                        if (dr["workerBreakName"].ToString() == "Отработено lunch" &&
                            dr["workerEnd"].ToString() != "")
                        {
                            DateTime s = DateTime.Parse(dr["workerStart"].ToString());
                            DateTime e = DateTime.Parse(dr["workerEnd"].ToString());

                            DateTime ss = s.CompareTo(sd) < 0 ? sd : s;
                            DateTime ee = e.CompareTo(ed) > 0 ? ed : e;

                            // The clipped length is added only when the event reaches into the
                            // shift; an event wholly outside it would clip to a negative span.
                            if (ee.CompareTo(ss) > 0)
                                minutesInSegments += ee.Subtract(ss).TotalMinutes;

                            if (e.CompareTo(sd) >= 0 && s.CompareTo(ed) <= 0)
                            {
                                ss = s.CompareTo(sd) < 0 ? sd : s;
                                ee = e.CompareTo(ed) > 0 ? ed : e;

                                minutesInWork += ee.Subtract(ss).TotalMinutes;
                            }
                        }
                    }

                    // The second pass looks for a "state" event that covers the whole check-in to
                    // check-out span, ends included. The first match in insertion order wins, and
                    // its raw strings become StateStart and StateEnd; these stay empty when no
                    // event covers the span.
                    foreach (DataRowView dr in eventsAll.DefaultView)
                    {
                        DateTime s = DateTime.Parse(dr["workerStart"].ToString());
                        DateTime e = DateTime.Parse(dr["workerEnd"].ToString());

                        if (dr["workerBreakName"].ToString() == "state" &&
                            s.CompareTo(sdIn) <= 0 &&
                            e.CompareTo(edOut) >= 0)
                        {
                            stateStart = dr["workerStart"].ToString();
                            stateEnd = dr["workerEnd"].ToString();

                            break;
                        }
                    }

                    dict.Add("WorkBreaksMinutes", ((int)minutesInSegments).ToString());
                    dict.Add("WorkBreaksHours", TimeSpan.FromMinutes(minutesInSegments).ToString(@"h\:mm"));
                    dict.Add("TimesegmentsMinutes", ((int)minutesInWork).ToString());
                    dict.Add("TimesegmentsHours", TimeSpan.FromMinutes(minutesInWork).ToString(@"h\:mm"));

                    dict.Add("ShiftMinutes", strMinutesShift);
                    dict.Add("ShiftHours", strHoursShift);

                    dict.Add("StateStart", stateStart);
                    dict.Add("StateEnd", stateEnd);
                }
                else if (eventsAll.DefaultView.Count != 0 &&
                        dtTimesegment.Rows[0]["timeStart"].ToString() != "" &&
                        dtTimesegment.Rows[0]["timeEnd"].ToString() != "")
                {
                    // Fourth branch: events exist and the first segment has both times. This is
                    // the only path that puts named events and schedule segments into one
                    // calculation.
                    double minutesInSegments = 0;
                    double minutesInWork = 0;

                    var pd = new PeriodDuration();

                    foreach (DataRowView dr in eventsAll.DefaultView)
                    {
                        pd.AddTimeSegment(
                            DateTime.Parse(dr["workerStart"].ToString()),
                            DateTime.Parse(dr["workerEnd"].ToString()),
                            dr["workerBreakName"].ToString());
                    }
                    foreach (DataRow dr in dtTimesegment.Rows)
                    {
                        pd.AddTimeSegment(
                            DateTime.Parse(dr["dateStart"].ToString()),
                            DateTime.Parse(dr["dateEnd"].ToString()),
                            "");
                    }


                    // Breaks and segments go into one PeriodDuration; as in the branches above, the
                    // shift-bounded total goes to Timesegments, and that total plus what falls
                    // between check-in/out but outside the shift goes to WorkBreaks.
                    minutesInWork = pd.GetDurationIncludedInPeriod(sd, ed);
                    minutesInSegments = minutesInWork + pd.GetDurationExcludedInPeriod(sdIn, sd, ed, edOut);

                    dict.Add("WorkBreaksMinutes", ((int)minutesInSegments).ToString());
                    dict.Add("WorkBreaksHours", TimeSpan.FromMinutes(minutesInSegments).ToString(@"h\:mm"));
                    dict.Add("TimesegmentsMinutes", ((int)minutesInWork).ToString());
                    dict.Add("TimesegmentsHours", TimeSpan.FromMinutes(minutesInWork).ToString(@"h\:mm"));

                    dict.Add("ShiftMinutes", strMinutesShift);
                    dict.Add("ShiftHours", strHoursShift);

                    dict.Add("StateStart", "");
                    dict.Add("StateEnd", "");
                }
                else
                {
                    // This is reached only when there are no events and the first segment has a
                    // start time but no end time, while the last segment has an end time. With a
                    // single segment row it cannot happen. The dialog blocks until it is
                    // dismissed, and all totals, the shift included, come back as zero.
                    MessageBox.Show("Невозможно рассчитать ТОЧНУЮ смену и перерывы, на данный момент отображаются приблизительные значения");

                    dict.Add("WorkBreaksMinutes", "0");
                    dict.Add("WorkBreaksHours", "0:00");
                    dict.Add("TimesegmentsMinutes", "0");
                    dict.Add("TimesegmentsHours", "0:00");

                    dict.Add("ShiftMinutes", "0");
                    dict.Add("ShiftHours", "0:00");

                    dict.Add("StateStart", "");
                    dict.Add("StateEnd", "");
                }
            }
            return dict;
        }

        /// <summary>
        /// Returns every column of the Workers row whose Id equals wid, read through the shared
        /// conn. An unknown id gives a table with no rows.
        /// </summary>
        internal static DataTable GetWorkerInfo(object wid)
        {
            DataTable dt;

            using (var cmd = new SQLiteCommand("SELECT * FROM Workers WHERE Id=@wid", conn))
            {
                cmd.CommandType = CommandType.Text;
                // wid is bound as a parameter, so its value never becomes part of the SQL text.
                cmd.Parameters.AddWithValue("@wid", wid);

                dt = new DataTable();
                (new SQLiteDataAdapter(cmd)).Fill(dt);
            }

            return dt;
        }

        /// <summary>
        /// Serves all workers at once. Callers filter by workerId afterwards, as
        /// GetDurationsMinutes and the overload below do.
        /// </summary>
        internal static DataTable GetDailyBreaks(object sd, object ed)
        {
            DataTable dt = new DataTable();

            // sd and ed may be strings or DateTime values that Convert.ToDateTime accepts. Any
            // time of day on sd is dropped, so the range begins at midnight.
            DateTime dtSd = Convert.ToDateTime(sd).Date;
            string _sd = dtSd.ToString("yyyy-MM-dd");

            // The end is pushed to 23:59:59 of the last day and sent so to the query; the day list
            // takes its date part.
            DateTime dtEd = Convert.ToDateTime(ed).Date.AddDays(1).AddSeconds(-1);
            // Example: for a range from a Friday to the following Sunday, the limit is the
            // julianday difference of 2 plus 1, so the CTE lists three days. Those days yield
            // codes 1105, 1106 and 1107; strftime %w counts Sunday as 0, which is why Sunday maps
            // to 1107.
            string _ed = dtEd.ToString("yyyy-MM-dd HH:mm:ss");

            // A recursive CTE lists every day from start to end; each weekday maps to a code
            // 1101–1107. The join then takes the breaks whose workerTimesegementsId is the code of
            // a weekday in the range, each once.
            using (var cmd = new SQLiteCommand(@"
                    SELECT 
                        CASE 
                            WHEN (tClone.tb < t.wts)
                            THEN datetime(tClone.tb, '+1 Days')
                            ELSE tClone.tb 
                        END as dbreakTimeStart,

                        CASE 
                            WHEN (tClone.te < t.wts)
                            THEN datetime(tClone.te, '+1 Days')
                            ELSE tClone.te 
                        END as dbreakTimeEnd,
					
                        t.workerId,
                        t.breakType,
                        t.breakName,
                        t.timeStart,
                        t.timeEnd
					
                    FROM WorkerDailyBreaks t JOIN 
                    (SELECT DISTINCT wts
                    FROM 
                    (
                    with Dates  as (
                        select listOfDays.day as allWorkDays
		                        from (with recursive 
                                        AllWeeks(start) AS 
                                        ( values(@dtStart)
                                        union all
                                        select date(start,'+1 Days') from AllWeeks
                                        limit julianday(date(@dtEnd))-julianday(@dtStart)+1)

                                    SELECT start as day FROM AllWeeks) as listOfDays)

                                    SELECT 
                                    CASE 
                                    WHEN (strftime('%w', d.allWorkDays) = '1') THEN '1101'
                                    WHEN (strftime('%w', d.allWorkDays) = '2') THEN '1102'
                                    WHEN (strftime('%w', d.allWorkDays) = '3') THEN '1103'
                                    WHEN (strftime('%w', d.allWorkDays) = '4') THEN '1104'
                                    WHEN (strftime('%w', d.allWorkDays) = '5') THEN '1105'
                                    WHEN (strftime('%w', d.allWorkDays) = '6') THEN '1106'
                                    WHEN (strftime('%w', d.allWorkDays) = '0') THEN '1107'
                                    END as wts
                                    FROM Dates as d
                                    )) tabWts

                        ON tabWts.wts = t.workerTimesegementsId

                    JOIN
                             (SELECT 
                                datetime(timeStart) AS tb,
                                datetime(timeEnd) AS te
                                FROM WorkerDailyBreaks
                                WHERE breakName = 'state') as tClone 
                                    ON (t.timeStart != tClone.tb) AND (t.timeEnd != tClone.te)
								    AND t.timeStart != t.timeEnd
                                    WHERE dbreakTimeStart <= datetime(@dtEnd)
                                    AND dbreakTimeEnd >= datetime(@dtStart)
	                                    ORDER BY 
                                        t.workerId, tClone.tb ASC", conn))
            {
                // Dates are passed as yyyy-MM-dd (the end with its time) so SQLite's date functions
                // and text comparisons order them correctly.
                cmd.Parameters.AddWithValue("@dtStart", _sd);
                cmd.Parameters.AddWithValue("@dtEnd", _ed);

                (new SQLiteDataAdapter(cmd)).Fill(dt);
            }

            // Each result row pairs one break with one "state" row of the same table, from any
            // worker, whose start and end both differ from the break's. Breaks with equal start
            // and end are left out. A row is kept only when its adjusted start is at or before the
            // range end and its adjusted end at or after the range start. Rows are ordered by
            // workerId, then by the state row's start.
            return dt;
        }

        /// <summary>
        /// Runs the range query for all workers, then keeps the rows whose workerId equals wid.
        /// ToTable copies the filtered view, in its current order, into a new table, so the caller
        /// gets only that worker's rows with no view filter left on them.
        /// </summary>
        internal static DataTable GetDailyBreaks(int wid, object sd, object ed)
        {
            DataTable dt = GetDailyBreaks(sd, ed);

            dt.DefaultView.RowFilter = "workerId=" + wid.ToString();

            return dt.DefaultView.ToTable();
        }
    }
}
