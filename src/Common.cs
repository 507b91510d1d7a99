using System;
using System.Data.SQLite;

namespace Rennefen
{
    internal static partial class Common
    {
        // Assigns the shift to the worker for every day of the range, one UserShifts row a day,
        // so that GetUserShifts(wid, sd, ed) finds the days of any range inside it.
        internal static bool setUserShiftTimelines(object wid, object shiftid, object sd, object ed)
        {
            try
            {
                using (SQLiteTransaction tran = CommonFunctions.conn.BeginTransaction())
                {
                    for (DateTime d = Convert.ToDateTime(sd).Date; d <= Convert.ToDateTime(ed).Date; d = d.AddDays(1))
                    {
                        using (SQLiteCommand com = new SQLiteCommand("Insert into UserShifts (WID,SID,AppliedDate,Used) Values (@WID,@SID,@AppliedDate,@Used);", CommonFunctions.conn, tran))
                        {
                            com.Parameters.AddWithValue("@WID", Convert.ToString(wid));
                            com.Parameters.AddWithValue("@SID", Convert.ToString(shiftid));
                            com.Parameters.AddWithValue("@AppliedDate", d.ToString("yyyy-MM-dd"));
                            com.Parameters.AddWithValue("@Used", "0");
                            com.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.Message);
                return false;
            }
        }
    }
}
