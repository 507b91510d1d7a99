using System.Data;

namespace Rennefen
{
    // PLACEHOLDER (issue "Holidays and time off screen" writes it).
    internal static class DBMethods
    {
        internal static bool SaveTripOrders(DataTable dt) => throw new System.NotImplementedException();
    }
}
