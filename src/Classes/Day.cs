/*
 * Builds one employee's attendance record for one day from raw clock log rows.
 * CalculateUserDayRecord is the main path: it fixes the day's shift frame from the UserShift with
 * ResolveShiftTimes and filters the DataView to that frame. It then pairs in and out rows into
 * worked ranges in mtr, and applies auto checkout, holidays, gaps, time off, late and early
 * minutes and durations in that order. CalculateOTIfApplicable separately collects overtime ranges
 * into mtrOTs from overtime codes, and AddOTDurationIfApplicable adds another Day's overtime
 * ranges to this day's totals. Range merging and subtraction come from Itenso.TimePeriod, and duty
 * codes and thresholds come from CommonFunctions.gs.
 */
using Itenso.TimePeriod;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;



namespace Rennefen.Classes
{
    /// <summary>
    /// Holds both the display strings bound to reports and the DateTime and TimeSpan values they
    /// come from; the InTime and OutTime strings keep the raw log text, while the ts totals are
    /// added to by the calculation methods rather than assigned.
    /// </summary>
    public class Day
    {
        private int _ReportOrder;
        private string _Title;
        private string _IDNO;
        private string _WName;
        private string _Date;
        private string _InTime;
        private string _OutTime;
        /// <summary>
        /// The six frame points, filled by ResolveShiftTimes on dayDate. shiftStartIn and
        /// shiftEndOut bound the window in which log rows count, shiftStart and shiftEnd give late,
        /// early and expected duration, and shiftEndIn and shiftStartOut limit where in and out
        /// rows are accepted by GetTimeRangesAuto.
        /// </summary>
        public DateTime shiftStartIn;
        public DateTime shiftStart;
        public DateTime shiftEndIn;
        public DateTime shiftStartOut;
        public DateTime shiftEnd;
        public DateTime shiftEndOut;
        private string _InMethod;
        private string _OutMethod;
        private string _Salary;
        private string _AcceptableDuration;
        private double _AcceptableDurationMinutes;
        /// <summary>
        /// tsDuration and tsAcceptableDuration are accumulated with Add, so a new Day starts them
        /// at zero and a second calculation on the same instance adds on top of the first.
        /// </summary>
        public TimeSpan tsDuration;
        public TimeSpan tsAcceptableDuration;
        public TimeSpan tsExpectedDuration;
        public TimeSpan tsActualExpectedDuration;
        public TimeSpan tsOTDuration;
        private string _Duration;
        private double _DurationMinutes;
        private string _ExpectedDuration;
        private double _ExpectedDurationMinutes;
        private string _ActualExpectedDuration;
        private double _ActualExpectedDurationMinutes;
        private string _OTDuration;
        private double _OTDurationMinutes;
        private string _VerifyModeIn;
        private string _VerifyModeOut;
        private string _Symbol;
        private bool isTOAbsent;
        private bool isHoliday;
        private double _Late;
        private double _Early;

        /// <summary>
        /// Must be set before ResolveShiftTimes; both public calculation entry points assign it
        /// first.
        /// </summary>
        public UserShift Shift;

        /// <summary>
        /// GetDayGaps and AddTimeOffToSegments enumerate this list; a null list makes
        /// AddTimeOffToSegments throw, since it has no catch.
        /// </summary>
        public List<TimeOff> TOs;

        /// <summary>
        /// Worked ranges in the order the log rows produced them; after AddTimeOffToSegments it may
        /// instead hold merged worked and time off ranges with absences cut out.
        /// </summary>
        public TimePeriodCollection mtr;
        /// <summary>
        /// Uncovered parts of the shift frame, or null when GetDayGaps caught an exception.
        /// </summary>
        public List<TimeRange> mtrGaps;
        /// <summary>
        /// Filled only by CalculateOTIfApplicable.
        /// </summary>
        public TimePeriodChain mtrOTs;
        /// <summary>
        /// Set to the holiday code by CheckIfHoliday, or to "Absent" when an absence covers the
        /// whole frame; AddTimeOffToSegments runs later, so an absence replaces a holiday code.
        /// </summary>
        public string IsMarked;
        public int ReportOrder
        {
            get
            {
                return this._ReportOrder;
            }
            set
            {
                this._ReportOrder = value;
            }
        }
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this._Title = value;
            }
        }
        public string IDNO
        {
            get
            {
                return this._IDNO;
            }
            set
            {
                this._IDNO = value;
            }
        }
        public string WName
        {
            get
            {
                return this._WName;
            }
            set
            {
                this._WName = value;
            }
        }
        public string Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                this._Date = value;
            }
        }
        public string InTime
        {
            get
            {
                return this._InTime;
            }
            set
            {
                this._InTime = value;
            }
        }
        public string OutTime
        {
            get
            {
                return this._OutTime;
            }
            set
            {
                this._OutTime = value;
            }
        }
        /// <summary>
        /// These display properties use a 12-hour clock with AM/PM, so a shiftEnd of 17:30 reads
        /// "05:30 PM"; they show the time only, not which day the frame point fell on.
        /// </summary>
        public string ShiftInTime
        {
            get
            {
                return this.shiftStart.ToString("hh:mm tt");
            }
        }
        public string ShiftOutTime
        {
            get
            {
                return this.shiftEnd.ToString("hh:mm tt");
            }
        }
        public string StartIn
        {
            get
            {
                return this.shiftStartIn.ToString("hh:mm tt");
            }
        }
        public string EndIn
        {
            get
            {
                return this.shiftEndIn.ToString("hh:mm tt");
            }
        }
        public string StartOut
        {
            get
            {
                return this.shiftStartOut.ToString("hh:mm tt");
            }
        }
        public string EndOut
        {
            get
            {
                return this.shiftEndOut.ToString("hh:mm tt");
            }
        }
        public string InMethod
        {
            get
            {
                return this._InMethod;
            }
            set
            {
                this._InMethod = value;
            }
        }
        public string OutMethod
        {
            get
            {
                return this._OutMethod;
            }
            set
            {
                this._OutMethod = value;
            }
        }

        public string Salary
        {
            get { return _Salary; }
            set { _Salary = value; }
        }

        public string AcceptableDuration
        {
            get { return _AcceptableDuration; }
            set { _AcceptableDuration = value; }
        }

        public double AcceptableDurationMinutes
        {
            get
            {
                return this._AcceptableDurationMinutes;
            }
            set
            {
                this._AcceptableDurationMinutes = value;
            }
        }

        public string Duration
        {
            get { return _Duration; }
            set { _Duration = value; }
        }

        public double DurationMinutes
        {
            get
            {
                return this._DurationMinutes;
            }
            set
            {
                this._DurationMinutes = value;
            }
        }

        public string ExpectedDuration
        {
            get { return _ExpectedDuration; }
            set { _ExpectedDuration = value; }
        }

        public double ExpectedDurationMinutes
        {
            get
            {
                return this._ExpectedDurationMinutes;
            }
            set
            {
                this._ExpectedDurationMinutes = value;
            }
        }

        public string ActualExpectedDuration
        {
            get { return _ActualExpectedDuration; }
            set { _ActualExpectedDuration = value; }
        }

        public double ActualExpectedDurationMinutes
        {
            get
            {
                return this._ActualExpectedDurationMinutes;
            }
            set
            {
                this._ActualExpectedDurationMinutes = value;
            }
        }

        public string OTDuration
        {
            get { return _OTDuration; }
            set { _OTDuration = value; }
        }

        public double OTDurationMinutes
        {
            get
            {
                return this._OTDurationMinutes;
            }
            set
            {
                this._OTDurationMinutes = value;
            }
        }

        public string VerifyModeIn
        {
            get
            {
                return this._VerifyModeIn;
            }
            set
            {
                this._VerifyModeIn = value;
            }
        }
        public string VerifyModeOut
        {
            get
            {
                return this._VerifyModeOut;
            }
            set
            {
                this._VerifyModeOut = value;
            }
        }

        public string Symbol
        {
            get { return _Symbol; }
            set { _Symbol = value; }
        }

        public bool IsTOAbsent
        {
            get { return isTOAbsent; }
            set { isTOAbsent = value; }
        }
        public bool IsHoliday
        {
            get { return isHoliday; }
            set { isHoliday = value; }
        }

        public double Late
        {
            get
            {
                return this._Late;
            }
            set
            {
                this._Late = value;
            }
        }

        public double Early
        {
            get
            {
                return this._Early;
            }
            set
            {
                this._Early = value;
            }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue; callers must set it before either calculation, as every
        /// frame point is built on its year, month and day.
        /// </summary>
        DateTime _dayDate = new DateTime();

        public DateTime dayDate
        {
            get { return _dayDate; }
            set { _dayDate = value; }
        }


        /// <summary>
        /// Gives midnight of dayDate as the lower bound of the overtime row filter.
        /// </summary>
        public string strDate
        {
            get { return dayDate.ToString("yyyy-MM-dd"); }
        }

        //Calculating the shift frame of the day
        public void ResolveShiftTimes()
        {
            // Each shift setting is parsed and reformatted in 24-hour form so hour and minute can
            // be split out; any date part and seconds in the setting are dropped.
            string[] shiftStartIn = DateTime.Parse(Shift.StartIn).ToString("HH:mm").Split(':');
            string[] shiftStart = DateTime.Parse(Shift.InTime).ToString("HH:mm").Split(':');

            string[] shiftEndIn = DateTime.Parse(Shift.EndIn).ToString("HH:mm").Split(':');
            string[] shiftStartOut = DateTime.Parse(Shift.StartOut).ToString("HH:mm").Split(':');

            string[] shiftEnd = DateTime.Parse(Shift.OutTime).ToString("HH:mm").Split(':');
            string[] shiftEndOut = DateTime.Parse(Shift.EndOut).ToString("HH:mm").Split(':');

            // Every point is first placed on dayDate; the checks below then push a point onto the
            // next day when it would fall before the point it must follow.
            this.shiftStartIn = new DateTime(dayDate.Year, dayDate.Month, dayDate.Day, int.Parse(shiftStartIn[0]), int.Parse(shiftStartIn[1]), 0);
            this.shiftStart = new DateTime(dayDate.Year, dayDate.Month, dayDate.Day, int.Parse(shiftStart[0]), int.Parse(shiftStart[1]), 0);

            this.shiftEndIn = new DateTime(dayDate.Year, dayDate.Month, dayDate.Day, int.Parse(shiftEndIn[0]), int.Parse(shiftEndIn[1]), 0);
            this.shiftStartOut = new DateTime(dayDate.Year, dayDate.Month, dayDate.Day, int.Parse(shiftStartOut[0]), int.Parse(shiftStartOut[1]), 0);

            this.shiftEnd = new DateTime(dayDate.Year, dayDate.Month, dayDate.Day, int.Parse(shiftEnd[0]), int.Parse(shiftEnd[1]), 0);
            this.shiftEndOut = new DateTime(dayDate.Year, dayDate.Month, dayDate.Day, int.Parse(shiftEndOut[0]), int.Parse(shiftEndOut[1]), 0);

            // Example night shift on day D with StartIn 21:00, InTime 22:00, EndIn 23:00, StartOut
            // 05:00, OutTime 06:00, EndOut 07:00: shiftEnd moves to D+1 06:00, shiftStartOut to
            // D+1 05:00 and shiftEndOut to D+1 07:00, while the first three stay on D.
            if (this.shiftStart.CompareTo(this.shiftStartIn) < 0)
                this.shiftStart = this.shiftStart.AddDays(1);

            if (this.shiftEnd.CompareTo(this.shiftStart) < 0)
                this.shiftEnd = this.shiftEnd.AddDays(1);

            if (this.shiftEndIn.CompareTo(this.shiftStart) < 0)
                this.shiftEndIn = this.shiftEndIn.AddDays(1);

            if (this.shiftStartOut.CompareTo(this.shiftEndIn) < 0)
                this.shiftStartOut = this.shiftStartOut.AddDays(1);

            // shiftEnd is checked a second time after shiftStartOut is placed, so it also follows
            // shiftStartOut when that point moved to the next day.
            if (this.shiftEnd.CompareTo(this.shiftStartOut) < 0)
                this.shiftEnd = this.shiftEnd.AddDays(1);

            if (this.shiftEndOut.CompareTo(this.shiftEnd) < 0)
                this.shiftEndOut = this.shiftEndOut.AddDays(1);
        }

        /// <summary>
        /// Order matters: the row filter needs the frame from ResolveShiftTimes, GetDayGaps reads
        /// mtr before time off is merged into it, and late, early and durations read mtr after
        /// AddTimeOffToSegments, so paid time off counts as worked time there.
        /// </summary>
        public void CalculateUserDayRecord(User user, DataView dvRaw, UserShift shift, List<TimeOff> userTOs, List<Holiday> holidays)
        {
            this.Shift = shift;
            this.TOs = userTOs;
            this.ResolveShiftTimes();
            // Keeps only this user's rows from shiftStartIn up to but not including shiftEndOut;
            // the filter stays set on the DataView after the call.
            dvRaw.RowFilter = string.Format("UIN = {0} AND (LogDateTime >= '{1}' AND LogDateTime < '{2}')", user.Id, shiftStartIn.ToString("yyyy-MM-dd HH:mm:ss"), shiftEndOut.ToString("yyyy-MM-dd HH:mm:ss"));
            mtr = new TimePeriodCollection();

            // Fills mtr and the InTime, OutTime and mode strings.
            this.GetTimeRanges(dvRaw);

            // Applies only when an in row was found but no out row.
            if (CommonFunctions.gs.AutoCheckout && InTime != null && OutTime == null)
            {
                // The auto checkout shows the shift end clock text, and the range ends at the
                // day's own shift end.
                OutTime = ShiftOutTime;
                VerifyModeOut = "AutoCheckout";
                OutMethod = InMethod == "Manual" ? "Manual (Auto Checkout)" : "Auto (Auto Checkout)";

                RennefenTimeRange range = new RennefenTimeRange();
                // InTime holds the raw log text, so it is parsed back; the range runs from the
                // first in row to shiftEnd.
                range.Start = DateTime.Parse(InTime);
                range.End = shiftEnd;

                if (mtr.Count == 0)
                    mtr.Add(range);
                else
                    foreach (RennefenTimeRange timeRange in mtr)
                        if (!timeRange.HasEnd)
                            timeRange.End = range.End;
            }

            this.CheckIfHoliday(holidays);
            this.mtrGaps = this.GetDayGaps();
            this.AddTimeOffToSegments();
            this.CalculateLateEarlyValues();
            this.CalculateDurations();
        }

        /// <summary>
        /// Intersects the whole frame from shiftStartIn to shiftEndOut, not only the nominal shift,
        /// with each holiday; the first match sets the flags and returns, and an empty list leaves
        /// them unchanged.
        /// </summary>
        private void CheckIfHoliday(List<Holiday> holidays)
        {
            RennefenTimeRange range = new RennefenTimeRange { Start = shiftStartIn, End = shiftEndOut };
            foreach (Holiday h in holidays)
            {
                RennefenTimeRange hrange = new RennefenTimeRange { Start = h.HolidayStart, End = h.HolidayEnd };
                if (range.IntersectsWith(hrange))
                {
                    this.IsHoliday = true;
                    this.IsMarked = CommonFunctions.gs.HolidayCode;
                    return;
                }
            }
        }

        /// <summary>
        /// The setting value "Manual" runs GetTimeRangesAuto, which also accepts the auto in/out
        /// code and takes a single start; any other value runs GetTimeRangesManual, which pairs
        /// separate in and out codes into any number of ranges.
        /// </summary>
        private void GetTimeRanges(DataView dvRaw)
        {
            if (CommonFunctions.gs.InOutMode == "Manual")
                GetTimeRangesAuto(dvRaw);
            else
                GetTimeRangesManual(dvRaw);
        }

        /// <summary>
        /// Pairs in and out codes in the view's row order. InTime keeps the first in row, while
        /// OutTime and its mode fields are overwritten by every out row and so end as the last. An
        /// extra in row before the matching out does not move the open start, and an out row with
        /// no open start only updates OutTime. Example: in 08:00, in 08:05, out 12:00, in 13:00,
        /// out 17:00 gives 08:00–12:00 and 13:00–17:00.
        /// </summary>
        private void GetTimeRangesManual(DataView dvRaw)
        {
            RennefenTimeRange timeRange = new RennefenTimeRange();
            timeRange.IsAbsent = "Absent";

            try
            {
                foreach (DataRowView row in dvRaw)
                {
                    DateTime rawTime = DateTime.Parse(row["LogDateTime"].ToString());
                    // Rows outside the frame are skipped here as well, so the method holds even if
                    // the view's filter is wider.
                    if (rawTime.CompareTo(shiftStartIn) < 0)
                        continue;

                    if (rawTime.CompareTo(shiftEndOut) > 0)
                        continue;

                    if (row["TypeOfDutyCode"].ToString() == CommonFunctions.gs.RegInCode)
                    {
                        if (InTime == null)
                        {
                            InTime = row["LogDateTime"].ToString();
                            VerifyModeIn = row["Split"].ToString();
                            InMethod = row["VerifyMode"].ToString();
                        }

                        if (!timeRange.HasStart)
                            timeRange.Start = rawTime;
                    }

                    if (row["TypeOfDutyCode"].ToString() == CommonFunctions.gs.RegOutCode)
                    {
                        OutTime = row["LogDateTime"].ToString();
                        VerifyModeOut = row["Split"].ToString();
                        OutMethod = row["VerifyMode"].ToString();

                        if (timeRange.HasStart)
                            timeRange.End = rawTime;
                    }

                    //A completed range is stored, then the next movement of the employee starts a new one
                    if (timeRange.HasStart && timeRange.HasEnd)
                    {
                        // A copy is stored because the same working instance is reset and reused
                        // for the next pair.
                        mtr.Add(timeRange.Copy());
                        timeRange.Reset();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an unparseable LogDateTime, is shown and ends the loop;
                // ranges already stored stay in mtr.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only one start is ever taken: the first in or auto row not after shiftEndIn while InTime
        /// is empty, so at most one range is stored. It ends at the first in-window out or auto row
        /// at or after shiftStartOut, while later such rows still overwrite OutTime. Rows between
        /// shiftEndIn and shiftStartOut change nothing. A parse failure here is not caught and
        /// reaches the caller.
        /// </summary>
        private void GetTimeRangesAuto(DataView dvRaw)
        {
            RennefenTimeRange timeRange = new RennefenTimeRange();
            timeRange.IsAbsent = "Absent";

            foreach (DataRowView row in dvRaw)
            {
                DateTime rawTime = DateTime.Parse(row["LogDateTime"].ToString());
                if (rawTime.CompareTo(shiftStartIn) < 0)
                    continue;

                if (rawTime.CompareTo(shiftEndOut) > 0)
                    continue;

                if (InTime == null
                    && (row["TypeOfDutyCode"].ToString() == CommonFunctions.gs.AutoInOutCode || row["TypeOfDutyCode"].ToString() == CommonFunctions.gs.RegInCode)
                    && rawTime.CompareTo(shiftEndIn) <= 0)
                {
                    InTime = row["LogDateTime"].ToString();
                    timeRange.Start = rawTime;
                    VerifyModeIn = row["Split"].ToString();
                    InMethod = row["VerifyMode"].ToString();
                }
                else if (rawTime.CompareTo(shiftStartOut) >= 0
                    && (row["TypeOfDutyCode"].ToString() == CommonFunctions.gs.AutoInOutCode || row["TypeOfDutyCode"].ToString() == CommonFunctions.gs.RegOutCode))
                {
                    timeRange.End = rawTime;
                    OutTime = row["LogDateTime"].ToString();
                    VerifyModeOut = row["Split"].ToString();
                    OutMethod = row["VerifyMode"].ToString();
                }

                //A completed range is stored, then the next movement of the employee starts a new one
                if (timeRange.HasStart && timeRange.HasEnd)
                {
                    mtr.Add(timeRange.Copy());
                    timeRange.Reset();
                }
            }
        }

        /// <summary>
        /// Reads only the first and last ranges of mtr, so breaks between ranges do not affect late
        /// or early minutes; with no ranges both keep their prior values.
        /// </summary>
        private void CalculateLateEarlyValues()
        {
            if (this.mtr.Count == 0)
                return;

            if (this.mtr[0].HasStart)
            {
                // Example: a first start of 08:17:30 against shiftStart 08:00 gives 17.5; with
                // InLateLimit 10 it becomes 17, with 20 it becomes 0. An arrival before shiftStart
                // gives a negative value, which is zeroed unless it exceeds the limit.
                this.Late = this.mtr[0].Start.Subtract(this.shiftStart).TotalMinutes;
                this.Late = this.Late > Shift.InLateLimit ? Math.Floor(this.Late) : 0;
            }

            if (this.mtr[this.mtr.Count - 1].HasEnd)
            {
                // Minutes from the last range end back to shiftEnd, floored or zeroed the same way
                // against OutEarlyLimit.
                this.Early = this.shiftEnd.Subtract(this.mtr[this.mtr.Count - 1].End).TotalMinutes;
                this.Early = this.Early > Shift.OutEarlyLimit ? Math.Floor(this.Early) : 0;
            }
        }

        /// <summary>
        /// Returns the parts of the frame covered neither by worked ranges nor by time off clipped
        /// to the frame.
        /// </summary>
        public List<TimeRange> GetDayGaps()
        {
            try
            {
                TimeRange workingTime = new TimeRange { Start = shiftStartIn, End = shiftEndOut };
                TimePeriodCollection frameTime = new TimePeriodCollection();
                TimePeriodCollection realTime = new TimePeriodCollection();
                foreach (TimeOff to in this.TOs)
                {
                    RennefenTimeRange tr = to.GetTOStartEndDates(dayDate);
                    // Time off outside the frame is ignored; overlapping entries are clipped so no
                    // covered time reaches past the frame.
                    if (workingTime.OverlapsWith(tr))
                    {
                        //code to fix TO start and end times if TO before or after Shift start an end times
                        if (tr.Start.CompareTo(shiftStartIn) < 0) tr.Start = shiftStartIn;
                        if (tr.End.CompareTo(shiftEndOut) > 0) tr.End = shiftEndOut;
                        realTime.Add(tr.Copy());
                    }
                }
                realTime.AddAll(mtr);

                frameTime.Add(workingTime.Copy());
                ITimePeriodCollection coll;

                //Creating a new TimePeriodeCollection with overlapping and least difference of combining
                TimePeriodCombiner<TimeRange> combiner = new TimePeriodCombiner<TimeRange>();
                // With only the frame in the collection, combining returns that single frame
                // period.
                coll = combiner.CombinePeriods(frameTime);

                //Subtract the worked and time off periods from coll
                TimePeriodSubtractor<TimeRange> subtractor = new TimePeriodSubtractor<TimeRange>();
                // Removes every part of the frame covered by any range in realTime. Example: frame
                // 07:00–17:00, work 08:00–12:00 and 13:00–16:00, no time off, gives gaps
                // 07:00–08:00, 12:00–13:00 and 16:00–17:00.
                ITimePeriodCollection gaps = subtractor.SubtractPeriods(coll, realTime, true);

                //Dump the result into an list for easier access
                List<TimeRange> gapList = new List<TimeRange>();
                foreach (TimeRange tr in gaps)
                {
                    gapList.Add(tr);
                }

                return gapList;
            }
            catch (Exception ex)
            {
                // On any failure, including a null TOs list, the error is shown and null is
                // returned, so mtrGaps can be null.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Merges non-absence time off into mtr as covered time and cuts absence time off out of
        /// it, both clipped to the frame.
        /// </summary>
        public void AddTimeOffToSegments()
        {
            RennefenTimeRange availablePeriod = new RennefenTimeRange() { Start = shiftStartIn, End = shiftEndOut };

            TimePeriodCollection ToTimeColl = new TimePeriodCollection();
            TimePeriodCollection AbsentColl = new TimePeriodCollection();

            foreach (TimeOff to in TOs)
            {
                RennefenTimeRange range = to.GetTOStartEndDates(dayDate);
                if (!availablePeriod.OverlapsWith(range))
                    continue;

                //Clip the time off to the shift frame
                if (range.Start.CompareTo(shiftStartIn) < 0)
                    range.Start = shiftStartIn;
                if (range.End.CompareTo(shiftEndOut) > 0)
                    range.End = shiftEndOut;

                // Type 0 time off always applies; type 1 applies only when the day has at least
                // one worked range.
                if (to.Type == 0 || (to.Type == 1 && mtr.Count > 0))
                {
                    if (!to.IsAbsent)
                    {
                        ToTimeColl.Add(range.Copy());
                        continue;
                    }

                    AbsentColl.Add(range.Copy());
                    // The range was clipped to the frame, so the frame lies inside it only when it
                    // spans the whole frame; only then is the day marked absent and given the time
                    // off symbol.
                    if (range.HasInside(availablePeriod))
                    {
                        IsMarked = "Absent";
                        Symbol = to.Symbol;
                    }
                }
            }

            // With nothing to apply, mtr is left as the raw pairs.
            if (ToTimeColl.Count == 0 && AbsentColl.Count == 0)
                return;

            foreach (TimeRange tr in mtr)
            {
                ToTimeColl.Add(tr.Copy());
            }

            TimePeriodCombiner<TimeRange> combiner = new TimePeriodCombiner<TimeRange>();
            // Worked ranges and non-absence time off are merged so overlapping time counts once.
            ITimePeriodCollection combined = combiner.CombinePeriods(ToTimeColl);


            TimePeriodSubtractor<TimeRange> subtractor = new TimePeriodSubtractor<TimeRange>();
            // Example: work 08:00–12:30, time off 12:00–14:00 and an absence 13:00–14:00 give
            // 08:00–13:00.
            ITimePeriodCollection remaining = subtractor.SubtractPeriods(combined, AbsentColl, true);
            // mtr is replaced, so later steps see the merged ranges instead of the raw pairs.
            mtr = new TimePeriodCollection(remaining);
        }

        private void CalculateDurations()
        {
            // Expected is the nominal shift length, independent of what was worked.
            this.tsExpectedDuration = this.shiftEnd.Subtract(this.shiftStart);
            TimeRange shiftTime = new TimeRange(shiftStart, shiftEnd, false);
            foreach (TimeRange tr in mtr)
            {
                this.tsDuration = this.tsDuration.Add(tr.Duration);

                // Only the part inside shiftStart to shiftEnd counts as acceptable; a range wholly
                // outside contributes nothing.
                ITimeRange intesection = shiftTime.GetIntersection(tr);
                if (intesection != null)
                {
                    this.tsAcceptableDuration = this.tsAcceptableDuration.Add(intesection.Duration);
                }
            }
            // The hh format shows only the hours component, so a span of 25h reads 01:00; the
            // minute values keep the full amount.
            this.Duration = this.tsDuration.ToString(@"hh\:mm");
            this.DurationMinutes = this.tsDuration.TotalMinutes;
            this.AcceptableDuration = this.tsAcceptableDuration.ToString(@"hh\:mm");
            this.AcceptableDurationMinutes = this.tsAcceptableDuration.TotalMinutes;

            this.ExpectedDuration = this.tsExpectedDuration.ToString(@"hh\:mm");
            this.ExpectedDurationMinutes = this.tsExpectedDuration.TotalMinutes;

            // Overtime is the whole excess over the expected length, but only once it exceeds
            // expected plus otthreshold. Example: expected 480, threshold 30: worked 515 gives 35
            // minutes, worked 505 gives 0.
            if ((ExpectedDurationMinutes + CommonFunctions.gs.otthreshold) < DurationMinutes)
            { this.tsOTDuration = this.tsDuration.Subtract(this.tsExpectedDuration); }
            else
            { this.tsOTDuration = new TimeSpan(); }

            this.OTDuration = this.tsOTDuration.ToString(@"hh\:mm");
            // Minutes are rounded up, so 35.2 becomes 36.
            this.OTDurationMinutes = this.tsOTDuration.TotalMinutes != 0 ? Math.Ceiling(this.tsOTDuration.TotalMinutes) : 0;
            // A holiday expects no work, so the actual expected span is zero while
            // ExpectedDuration keeps the shift length.
            this.tsActualExpectedDuration = this.IsHoliday ? new TimeSpan() : this.tsExpectedDuration;
            this.ActualExpectedDuration = this.tsActualExpectedDuration.ToString(@"hh\:mm");
            this.ActualExpectedDurationMinutes = this.tsActualExpectedDuration.TotalMinutes;
        }

        /// <summary>
        /// Collects overtime ranges for dayDate and adds their lengths to the worked totals; TOs
        /// are not read on this path.
        /// </summary>
        public void CalculateOTIfApplicable(User user, DataView dvRaw, UserShift shift, List<Holiday> holidays)
        {
            this.Shift = shift;
            this.mtrOTs = new TimePeriodChain();
            // The window runs from midnight of dayDate to the last second of the next day, wider
            // than the shift frame, so overtime crossing midnight is seen.
            dvRaw.RowFilter = string.Format("UIN = {0} AND (LogDateTime >= '{1}' AND LogDateTime < '{2}')", user.Id, this.strDate, this.dayDate.Date.AddDays(2).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));

            // GetTimeRangesOT needs the frame and the holiday flag to skip in-shift rows.
            this.ResolveShiftTimes();

            this.CheckIfHoliday(holidays);
            this.GetTimeRangesOT(dvRaw);
            // Each overtime range adds its length to the running totals; overtime minutes are not
            // computed here.
            foreach (TimeRange tr in this.mtrOTs)
            {
                this.tsDuration += tr.Duration;
                this.Duration = tsDuration.ToString(@"hh\:mm");
                this.DurationMinutes = this.DurationMinutes + tr.Duration.TotalMinutes;
            }
        }

        private void GetTimeRangesOT(DataView dvRaw)
        {
            RennefenTimeRange timeRange = new RennefenTimeRange();
            timeRange.IsAbsent = "Absent";

            try
            {
                foreach (DataRowView row in dvRaw)
                {
                    DateTime rawTime = DateTime.Parse(row["LogDateTime"].ToString());

                    //An overtime entry on another day ends the processing
                    if (rawTime.Date.CompareTo(dayDate) != 0 && row["TypeOfDutyCode"].ToString() == CommonFunctions.gs.OTInCode)
                        break;

                    //On a normal working day, the records inside the shift frame are not overtime
                    if (Shift.WorkingDays.Contains(dayDate.DayOfWeek.ToString())
                        && rawTime.CompareTo(shiftStartIn) >= 0
                        && rawTime.CompareTo(shiftEndOut) <= 0
                        && IsHoliday == false)
                        continue;

                    if (row["TypeOfDutyCode"].ToString() == CommonFunctions.gs.OTInCode)
                    {
                        if (InTime == null)
                        {
                            InTime = row["LogDateTime"].ToString();
                            VerifyModeIn = row["Split"].ToString();
                            InMethod = row["VerifyMode"].ToString();
                        }

                        if (!timeRange.HasStart)
                            timeRange.Start = rawTime;
                    }

                    if (row["TypeOfDutyCode"].ToString() == CommonFunctions.gs.OTOutCode)
                    {
                        OutTime = row["LogDateTime"].ToString();
                        VerifyModeOut = row["Split"].ToString();
                        OutMethod = row["VerifyMode"].ToString();

                        if (timeRange.HasStart)
                            timeRange.End = rawTime;
                    }

                    //A completed range is stored, then the next movement of the employee starts a new one
                    if (timeRange.HasStart && timeRange.HasEnd)
                    {
                        mtrOTs.Add(timeRange.Copy());
                        timeRange.Reset();
                    }
                }
            }
            catch (Exception ex)
            {
                // As in GetTimeRangesManual, an exception ends the loop and keeps the ranges
                // already stored.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds another Day's overtime ranges to this day's worked totals and recomputes overtime
        /// after each range. It compares against tsExpectedDuration and ExpectedDurationMinutes, so
        /// CalculateDurations should have run on this instance first; otherwise they are zero and
        /// all worked time past the threshold counts as overtime.
        /// </summary>
        public void AddOTDurationIfApplicable(Day dayOT)
        {
            foreach (TimeRange tr in dayOT.mtrOTs)
            {
                RennefenTimeRange shiftRange = new RennefenTimeRange() { Start = shiftStartIn, End = shiftEndOut };

                if (shiftRange.OverlapsWith(tr))
                {
                    // A range wholly inside this day's frame adds nothing.
                    if (shiftRange.HasInside(tr))
                        continue;

                    //Only the part outside the shift frame is added
                    TimeSpan ob = new TimeSpan();
                    // The part past the frame end and the part before the frame start are both
                    // added. Example: a frame ending at 18:00 and an overtime range from 17:00 to
                    // 20:00 add 2h.
                    if (tr.End.CompareTo(shiftRange.End) > 0)
                        ob = tr.End.Subtract(shiftRange.End);
                    // Time before the frame start is added too. Example: frame 07:00–18:00 and
                    // overtime 06:00–19:00 add 1h before plus 1h after, 2h.
                    if (tr.Start.CompareTo(shiftRange.Start) < 0)
                        ob = ob.Add(shiftRange.Start.Subtract(tr.Start));

                    this.tsDuration = this.tsDuration.Add(ob);
                    this.Duration = tsDuration.ToString(@"hh\:mm");
                    this.DurationMinutes = this.DurationMinutes + ob.TotalMinutes;
                }
                else
                {
                    // A range with no overlap adds its full length.
                    this.tsDuration = this.tsDuration.Add(tr.Duration);
                    this.Duration = tsDuration.ToString(@"hh\:mm");
                    this.DurationMinutes = this.DurationMinutes + tr.Duration.TotalMinutes;
                }

                // Same threshold rule as CalculateDurations, but OTDurationMinutes here keeps the
                // exact minutes without rounding up.
                if ((ExpectedDurationMinutes + CommonFunctions.gs.otthreshold) < DurationMinutes)
                {
                    this.tsOTDuration = this.tsDuration.Subtract(this.tsExpectedDuration);
                }
                else
                {
                    this.tsOTDuration = new TimeSpan();
                }
                this.OTDuration = tsOTDuration.ToString(@"hh\:mm");
                this.OTDurationMinutes = this.tsOTDuration.TotalMinutes;
            }
        }
    }
}
