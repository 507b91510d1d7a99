/*
 * Extends the TimePeriod library's TimeRange with a string IsAbsent, starting empty.
 */
using Itenso.TimePeriod;

namespace Rennefen.Classes
{
    public class RennefenTimeRange : TimeRange
    {
        public string IsAbsent;
        public RennefenTimeRange()
        {
            IsAbsent = "";
        }
    }
}
