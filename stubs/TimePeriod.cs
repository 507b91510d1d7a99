// Stand-in for TimePeriodLibrary.NET (Itenso.TimePeriod), not to be had on these machines:
// only the members that src/Classes/*.cs calls, written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Itenso.TimePeriod
{
    /// <summary>A period between Start and End. DateTime.MinValue / MaxValue mean "open".</summary>
    public interface ITimePeriod
    {
        DateTime Start { get; }
        DateTime End { get; }
        bool HasStart { get; }
        bool HasEnd { get; }
        TimeSpan Duration { get; }
    }

    /// <summary>A period whose bounds can be set.</summary>
    public interface ITimeRange : ITimePeriod
    {
        new DateTime Start { get; set; }
        new DateTime End { get; set; }
    }

    public interface ITimePeriodCollection : IList<ITimePeriod>
    {
    }

    public class TimeRange : ITimeRange
    {
        private readonly bool isReadOnly;
        private DateTime start = DateTime.MinValue;
        private DateTime end = DateTime.MaxValue;

        /// <summary>An open range: no start, no end.</summary>
        public TimeRange()
        {
        }

        public TimeRange(DateTime start, DateTime end) : this(start, end, false)
        {
        }

        public TimeRange(DateTime start, DateTime end, bool isReadOnly)
        {
            this.start = start;
            this.end = end;
            this.isReadOnly = isReadOnly;
        }

        public DateTime Start
        {
            get { return start; }
            set { CheckModification(); start = value; }
        }

        public DateTime End
        {
            get { return end; }
            set { CheckModification(); end = value; }
        }

        public bool HasStart { get { return start != DateTime.MinValue; } }

        public bool HasEnd { get { return end != DateTime.MaxValue; } }

        public TimeSpan Duration { get { return end - start; } }

        /// <summary>Makes the range open again.</summary>
        public void Reset()
        {
            CheckModification();
            start = DateTime.MinValue;
            end = DateTime.MaxValue;
        }

        /// <summary>A plain, modifiable TimeRange with the same bounds.</summary>
        public TimeRange Copy()
        {
            return new TimeRange(start, end);
        }

        /// <summary>True when the two periods share more than a single moment (touching is not overlap).</summary>
        public bool OverlapsWith(ITimePeriod other)
        {
            return start < other.End && other.Start < end;
        }

        /// <summary>True when the two periods share at least one moment (touching counts).</summary>
        public bool IntersectsWith(ITimePeriod other)
        {
            return start <= other.End && other.Start <= end;
        }

        /// <summary>True when other lies wholly inside this range, bounds included.</summary>
        public bool HasInside(ITimePeriod other)
        {
            return start <= other.Start && other.End <= end;
        }

        /// <summary>The common part of the two periods, or null when they do not intersect.</summary>
        public ITimeRange GetIntersection(ITimePeriod other)
        {
            if (!IntersectsWith(other))
                return null;
            DateTime s = start > other.Start ? start : other.Start;
            DateTime e = end < other.End ? end : other.End;
            return new TimeRange(s, e);
        }

        public override string ToString()
        {
            return start.ToString("s") + " - " + end.ToString("s");
        }

        private void CheckModification()
        {
            if (isReadOnly)
                throw new InvalidOperationException("TimeRange is read-only");
        }
    }

    public class TimePeriodCollection : Collection<ITimePeriod>, ITimePeriodCollection
    {
        public TimePeriodCollection()
        {
        }

        public TimePeriodCollection(IEnumerable<ITimePeriod> periods)
        {
            AddAll(periods);
        }

        public void AddAll(IEnumerable<ITimePeriod> periods)
        {
            foreach (ITimePeriod period in periods)
                Add(period);
        }
    }

    /// <summary>
    /// Periods kept one after the other without gaps: an added period keeps its duration but is
    /// moved so that it starts where the chain ends (the first one stays where it is).
    /// </summary>
    public class TimePeriodChain : IEnumerable<ITimePeriod>
    {
        private readonly List<ITimePeriod> periods = new List<ITimePeriod>();

        public void Add(ITimePeriod period)
        {
            if (period == null)
                throw new ArgumentNullException("period");
            if (periods.Count > 0)
            {
                ITimeRange range = period as ITimeRange;
                if (range == null)
                    throw new ArgumentException("only a TimeRange can be moved into a chain", "period");
                TimeSpan duration = range.Duration;
                DateTime chainEnd = periods[periods.Count - 1].End;
                if (range.Start != chainEnd)
                {
                    // Set in an order that never leaves End before Start.
                    if (chainEnd < range.Start)
                    {
                        range.Start = chainEnd;
                        range.End = chainEnd + duration;
                    }
                    else
                    {
                        range.End = chainEnd + duration;
                        range.Start = chainEnd;
                    }
                }
            }
            periods.Add(period);
        }

        public IEnumerator<ITimePeriod> GetEnumerator()
        {
            return periods.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Union of periods: overlapping and touching periods merge into one.</summary>
    public class TimePeriodCombiner<T> where T : ITimeRange, new()
    {
        public ITimePeriodCollection CombinePeriods(ITimePeriodCollection periods)
        {
            TimePeriodCollection result = new TimePeriodCollection();
            foreach (Span span in Union(periods))
                result.Add(span.ToPeriod<T>());
            return result;
        }

        internal static List<Span> Union(IEnumerable<ITimePeriod> periods)
        {
            List<Span> merged = new List<Span>();
            IEnumerable<ITimePeriod> sorted = periods
                .Where(p => p != null && p.Start <= p.End)
                .OrderBy(p => p.Start)
                .ThenBy(p => p.End);
            foreach (ITimePeriod p in sorted)
            {
                if (merged.Count > 0 && p.Start <= merged[merged.Count - 1].End)
                {
                    Span last = merged[merged.Count - 1];
                    if (p.End > last.End)
                        last.End = p.End;
                }
                else
                {
                    merged.Add(new Span { Start = p.Start, End = p.End });
                }
            }
            return merged;
        }
    }

    /// <summary>Parts of the source periods that none of the subtracting periods covers.</summary>
    public class TimePeriodSubtractor<T> where T : ITimeRange, new()
    {
        /// <param name="combinePeriods">true: the source periods are first merged into their union;
        /// false: each source period is cut on its own.</param>
        public ITimePeriodCollection SubtractPeriods(ITimePeriodCollection sourcePeriods, ITimePeriodCollection subtractingPeriods, bool combinePeriods)
        {
            List<Span> sources = combinePeriods
                ? TimePeriodCombiner<T>.Union(sourcePeriods)
                : sourcePeriods
                    .Where(p => p != null && p.Start <= p.End)
                    .OrderBy(p => p.Start)
                    .ThenBy(p => p.End)
                    .Select(p => new Span { Start = p.Start, End = p.End })
                    .ToList();
            List<Span> cuts = TimePeriodCombiner<T>.Union(subtractingPeriods);

            TimePeriodCollection result = new TimePeriodCollection();
            foreach (Span source in sources)
            {
                DateTime cursor = source.Start;
                foreach (Span cut in cuts)
                {
                    if (cut.End <= cursor || cut.Start == cut.End)
                        continue;
                    if (cut.Start >= source.End)
                        break;
                    if (cut.Start > cursor)
                        result.Add(new Span { Start = cursor, End = cut.Start }.ToPeriod<T>());
                    cursor = cut.End;
                    if (cursor >= source.End)
                        break;
                }
                if (cursor < source.End)
                    result.Add(new Span { Start = cursor, End = source.End }.ToPeriod<T>());
            }
            return result;
        }
    }

    internal sealed class Span
    {
        public DateTime Start;
        public DateTime End;

        public T ToPeriod<T>() where T : ITimeRange, new()
        {
            T period = new T();
            // A new T is open (MinValue..MaxValue), so setting Start first keeps Start <= End.
            period.Start = Start;
            period.End = End;
            return period;
        }
    }
}
