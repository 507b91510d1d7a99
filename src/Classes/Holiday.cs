/*
 * Holds a named holiday as a start and end DateTime pair behind plain get/set properties, with no
 * validation, so an end set before its start is accepted.
 */
using System;

namespace Rennefen.Classes
{
    public class Holiday
    {
        DateTime _HolidayStart;
        DateTime _HolidayEnd;
        string _HolidayName;

        public DateTime HolidayStart
        {
            get { return _HolidayStart; }
            set { _HolidayStart = value; }
        }
        public DateTime HolidayEnd
        {
            get { return _HolidayEnd; }
            set { _HolidayEnd = value; }
        }
        public string HolidayName
        {
            get { return _HolidayName; }
            set { _HolidayName = value; }
        }
    }
}
