/*
 * Keeps a list of time segments and measures them against a period. Segments are added, or removed
 * by an exact start and end match. Both queries first sort the list by start, and the later logic
 * relies on that order. GetDurationIncludedInPeriod sums in minutes each flagged segment's overlap
 * with a period, and GetDurationExcludedInPeriod adds two such sums. GetGapTimeSegments builds a
 * DataTable of the stretches inside a period that no segment covers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace Rennefen
{
    class PeriodDuration
    {
        private List<TimeSegment> m_ts;

        internal PeriodDuration()
        {
            m_ts = new List<TimeSegment>();
        }

        internal void AddTimeSegment(DateTime Start, DateTime End, string IsAbsent)
        {
            TimeSegment ts = new TimeSegment {Start = Start, End = End, isabsent=IsAbsent};
            m_ts.Add(ts);
        }

        internal void RemoveTimeSegment(DateTime Start, DateTime End)
        {
            foreach (TimeSegment ts in m_ts)
            {
                DateTime tstStart;
                DateTime tstEnd;
                tstStart = ts.Start;
                tstEnd = ts.End;
                if (tstStart.CompareTo(Start) == 0 && tstEnd.CompareTo(End) == 0)
                {
                    // Returning right after Remove stops the foreach before it reads the changed
                    // list, so only the first matching segment is removed.
                    m_ts.Remove(ts);
                    return;
                }

            }
        }

        internal double GetDurationIncludedInPeriod(DateTime PeriodStart, DateTime PeriodEnd)
        {
            double duration = 0;
            List<TimeSegment> l_tstmp;
            SortByStartDate();

            l_tstmp = new List<TimeSegment>();
            foreach (TimeSegment tsp in m_ts)
            {
                // Segments whose flag is the empty string are not counted, but a segment with a
                // null flag still is.
                if (tsp.isabsent == "")
                    continue;

                if (tsp.Start.CompareTo(PeriodEnd) >= 0 ||
                    tsp.End.CompareTo(PeriodStart) <= 0)
                    continue;

                DateTime ovlBDY;
                DateTime ovlEDY;

                // The overlap is the segment clipped to the period: a period of 08:00–12:00 and a
                // segment of 07:00–09:00 give 08:00–09:00, which is 60 minutes.
                if (tsp.Start.CompareTo(PeriodStart) <= 0)
                    ovlBDY = PeriodStart;
                else
                    ovlBDY = tsp.Start;

                if (tsp.End.CompareTo(PeriodEnd) <= 0)
                    ovlEDY = tsp.End;
                else
                    ovlEDY = PeriodEnd;

                bool b_ignore = false;
                // Each overlap is checked against the segments already counted, and the first case
                // that matches decides the result and stops the scan.
                for (int i = 0; i < l_tstmp.Count; i++)
                {
                    TimeSegment tst = l_tstmp[i];
                    DateTime tstStart;
                    DateTime tstEnd;
                    tstStart = tst.Start;
                    tstEnd = tst.End;
                    // An overlap lying wholly inside a counted segment adds nothing.
                    if (tstStart.CompareTo(ovlBDY) <= 0 && tstEnd.CompareTo(ovlEDY) >= 0)
                    {
                        b_ignore = true;
                        break;
                    }

                    // If a counted segment starts inside the overlap and reaches past its end, the
                    // minutes from this segment's start to that segment's start are added, and its
                    // start moves back.
                    if (tstStart.CompareTo(ovlBDY) > 0 && tstEnd.CompareTo(ovlEDY) > 0 && tstStart.CompareTo(ovlEDY) < 0)
                    {
                        duration += tstStart.Subtract(tsp.Start).TotalMinutes;
                        tst.Start = tsp.Start;
                        // TimeSegment is a struct, so tst is a copy, and writing it back stores
                        // the change in the list.
                        l_tstmp[i] = tst;

                        b_ignore = true;
                        break;
                    }

                    // If a counted segment ends inside the overlap, the minutes from its end to
                    // the overlap's end are added, and its end moves to this segment's end.
                    if (tstStart.CompareTo(ovlBDY) <= 0 && tstEnd.CompareTo(ovlEDY) <= 0 && tstEnd.CompareTo(ovlBDY) >= 0)
                    {
                        duration += ovlEDY.Subtract(tstEnd).TotalMinutes;
                        tst.End = tsp.End;
                        l_tstmp[i] = tst;

                        b_ignore = true;
                        break;
                    }

                    // An overlap that reaches past both ends of a counted segment adds the parts
                    // before and after it.
                    if (ovlEDY.CompareTo(tstEnd) > 0 && tstStart.CompareTo(ovlBDY) > 0)
                    {
                        duration += ovlEDY.Subtract(tstEnd).TotalMinutes;
                        duration += tstStart.Subtract(ovlBDY).TotalMinutes;
                        b_ignore = true;
                        break;
                    }
                }

                if (b_ignore)
                    continue;

                // With no match, the whole segment joins the counted list and its full overlap is
                // added.
                l_tstmp.Add(tsp);
                duration += ovlEDY.Subtract(ovlBDY).TotalMinutes;
            }

            return duration;
        }

        internal double GetDurationExcludedInPeriod(DateTime LowerPeriodStart, DateTime LowerPeriodEnd, DateTime UpperPeriodStart, DateTime UpperPeriodEnd)
        {
            return GetDurationIncludedInPeriod(LowerPeriodStart, LowerPeriodEnd) + GetDurationIncludedInPeriod(UpperPeriodStart, UpperPeriodEnd);
        }



        internal DataTable GetGapTimeSegments(DateTime PeriodStart, DateTime PeriodEnd)
        {
            SortByStartDate();

            DataTable dt = new DataTable();
            DateTime LastEndDateTime = PeriodStart;

            dt.Columns.Add("Start");
            dt.Columns.Add("End");
            dt.Columns.Add("Duration");
            dt.Columns.Add("DurationText");
            dt.Columns.Add("Remarks");



            for (int i = 0; i < m_ts.Count; i++)
            {

                DataRow dr;
                TimeSegment ts = m_ts[i];

                // Segments are sorted by start, so the first one starting after PeriodEnd ends
                // the gaps inside the period.
                if (ts.Start.CompareTo(PeriodEnd) > 0)
                    break;

                // A segment starting at or before the last end leaves no gap; LastEndDateTime
                // moves on to its end when that is later.
                if (ts.Start.CompareTo(LastEndDateTime) <= 0)
                {
                    if (ts.End.CompareTo(LastEndDateTime) > 0)
                        LastEndDateTime = ts.End;
                    continue;
                }

                dr = dt.NewRow();

                // Gap bounds sit one second inside the covered ends. For example, a period of
                // 08:00–12:00 with segments 09:00–10:00 and 09:30–11:00 gives a row from 08:00:01
                // to 08:59:59, and then a tail row from 11:00:01 to 12:00.
                dr["Start"] = LastEndDateTime.AddSeconds(1).ToString("yyy-MM-dd HH:mm:ss");
                dr["End"] = ts.Start.AddSeconds(-1).ToString("yyy-MM-dd HH:mm:ss");
                // The duration runs from the last end to one second before the next start, stored
                // as TotalMinutes and as "c" text.
                TimeSpan tspt = ts.Start.AddSeconds(-1).Subtract(LastEndDateTime);



                dr["Duration"] = tspt.TotalMinutes;
                dr["DurationText"] = tspt.ToString("c");



                dt.Rows.Add(dr);
                // This segment starts after the last end, so its end is the new last end.
                LastEndDateTime = m_ts[i].End;



            }

            // If covered time reaches or passes PeriodEnd, no tail gap row is added.
            if (PeriodEnd.CompareTo(LastEndDateTime) <= 0)
                return dt;

            DataRow dr_end = dt.NewRow();

            dr_end["Start"] = LastEndDateTime.AddSeconds(1).ToString("yyy-MM-dd HH:mm:ss");
            dr_end["End"] = PeriodEnd.ToString("yyy-MM-dd HH:mm:ss");
            TimeSpan ts1 = PeriodEnd.Subtract(LastEndDateTime);
            dr_end["Duration"] = ts1.TotalMinutes;
            dr_end["DurationText"] = ts1.ToString("c");

            dt.Rows.Add(dr_end);


            return dt;

        }


        private void SortByStartDate()
        {
            m_ts = m_ts.OrderBy(o => o.Start).ToList();
        }
    }
}
