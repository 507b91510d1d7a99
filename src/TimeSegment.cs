/*
 * Holds a segment's start, end and flag string, and getDuration returns its length in minutes.
 */
using System;

namespace Rennefen
{
    public struct TimeSegment
    {
        public DateTime Start;
        public DateTime End;
        public string isabsent;

        public double getDuration()
        {
            return End.Subtract(Start).TotalMinutes;
        }
    }
}
