using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Rennefen
{
    internal static class DBMethods
    {
        /// <summary>
        /// Writes the time off rows of the Holidays screen to EmpTOs, the table GetEmpsTO reads, in
        /// one transaction: a row marked "M" (deleted in the grid) is deleted, a row without an id
        /// ("" or "0") is added, and a row marked "1" (changed) is updated; other rows are left as
        /// they are. On any failure the error is shown, everything is rolled back, and false is
        /// returned.
        /// </summary>
        internal static bool SaveTripOrders(DataTable dt)
        {
            string sql;
            SQLiteTransaction transaction = CommonFunctions.conn.BeginTransaction();
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    string id = row["idTrip"].ToString();
                    if (row["TOStatus"].ToString() == "M")
                        sql = "DELETE FROM EmpTOs WHERE Id=@Id";
                    else if (id == "" || id == "0")
                        sql = "INSERT INTO EmpTOs (wid,TOStart,TOEnd,Reason,IsAbsent,TOType) VALUES (@wid,@TOStart,@TOEnd,@Reason,@IsAbsent,@TOType)";
                    else if (row["TOStatus"].ToString() == "1")
                        sql = "UPDATE EmpTOs SET TOStart=@TOStart,TOEnd=@TOEnd,Reason=@Reason,IsAbsent=@IsAbsent,TOType=@TOType WHERE Id=@Id";
                    else
                        continue;
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, CommonFunctions.conn, transaction))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@wid", row["Employee"]);
                        cmd.Parameters.AddWithValue("@TOStart", row["StartDate"]);
                        cmd.Parameters.AddWithValue("@TOEnd", row["EndDate"]);
                        cmd.Parameters.AddWithValue("@Reason", row["Reason"]);
                        cmd.Parameters.AddWithValue("@IsAbsent", row["Absent"]);
                        cmd.Parameters.AddWithValue("@TOType", row["TripType"]);
                        cmd.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                transaction.Rollback();
                return false;
            }
        }
    }
}
