/*
 * Replaces a user's shift assignment over an inclusive date range in the USER_SHIFT_TIMELINE table
 * and reshapes any existing periods that overlap it. The overlapping rows are read into a
 * DataTable, and a series of view filters tags each one with an action and new bounds. Those tags
 * are then turned into batched DELETE, UPDATE and INSERT statements that run inside one
 * transaction on the shared conn connection.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace Rennefen
{

    public static partial class CommonFunctions
    {
        /// <summary>
        /// Returns true once the transaction commits and false if any write throws. Errors while
        /// reading the overlapping rows are not caught here and propagate to the caller.
        /// Neighbouring periods are cut to the day before sd and the day after ed.
        /// </summary>
        private static bool UpdateUserShiftTimeline(object wid, object shiftid, object sd, object ed)
        {
            DataTable dt1;
            DataColumn dc1;
            DataColumn dc2;
            SQLiteTransaction myTransaction;
            SQLiteCommand cmd;

            dt1 = new DataTable();

            // Selects each period of the user that shares at least one day with the range: it
            // starts no later than ed and ends no earlier than sd.
            cmd = new SQLiteCommand("SELECT ID, USER_ID, SHIFT_ID, FROMDATE, ENDDATE FROM USER_SHIFT_TIMELINE WHERE USER_ID = @wid AND FROMDATE <= @ed AND ENDDATE >= @sd", conn);
            cmd.Parameters.AddWithValue("@wid", wid);
            cmd.Parameters.AddWithValue("@sd", Convert.ToString(sd));
            cmd.Parameters.AddWithValue("@ed", Convert.ToString(ed));

            try
            {
                cmd.CommandType = CommandType.Text;
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                da.Fill(dt1);
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }

            // NEW_FROMDATE and NEW_ENDDATE hold recomputed bounds, ACTION names the write to
            // perform, and IS_MODIFIED marks a row that an earlier filter pass has already tagged.
            dc1 = dt1.Columns.Add("NEW_FROMDATE");
            dc2 = dt1.Columns.Add("NEW_ENDDATE");
            dt1.Columns.Add("ACTION");
            dt1.Columns.Add("IS_MODIFIED");
            dc1.DefaultValue = "";
            dc2.DefaultValue = "";

            // periods lying completely inside the new range are removed
            dt1.DefaultView.RowFilter = String.Format("FROMDATE >= '{0}' AND ENDDATE <= '{1}'", sd, ed);
            foreach (DataRowView row in dt1.DefaultView)
            {
                row["ACTION"] = "DELETE";
                row["IS_MODIFIED"] = "Y";
            }

            // periods starting before the new range end the day before it
            dt1.DefaultView.RowFilter = String.Format("FROMDATE < '{0}' AND ENDDATE <= '{1}'", sd, ed);
            foreach (DataRowView dayRow in dt1.DefaultView)
            {
                // Skips rows that an earlier pass already tagged.
                if (dayRow["IS_MODIFIED"].ToString() == "Y")
                    continue;

                dayRow["NEW_FROMDATE"] = Convert.ToDateTime(dayRow["FROMDATE"].ToString()).ToString("yyyy-MM-dd");
                // Example: with a new range from day 10 to day 20, a period from day 5 to day 15
                // becomes day 5 to day 9.
                dayRow["NEW_ENDDATE"] = Convert.ToDateTime(sd).AddDays(-1).ToString("yyyy-MM-dd");
                dayRow["ACTION"] = "UPDATE";
                dayRow["IS_MODIFIED"] = "Y";
            }

            // periods ending after the new range start the day after it
            dt1.DefaultView.RowFilter = String.Format("FROMDATE >= '{0}' AND ENDDATE > '{1}'", sd, ed);
            foreach (DataRowView dayRow in dt1.DefaultView)
            {
                if (dayRow["IS_MODIFIED"].ToString() == "Y")
                    continue;

                // Example: with the range day 10 to day 20, a period from day 15 to day 25 becomes
                // day 21 to day 25.
                dayRow["NEW_FROMDATE"] = Convert.ToDateTime(ed).AddDays(1).ToString("yyyy-MM-dd");
                dayRow["NEW_ENDDATE"] = Convert.ToDateTime(dayRow["ENDDATE"].ToString()).ToString("yyyy-MM-dd");
                dayRow["ACTION"] = "UPDATE";
                dayRow["IS_MODIFIED"] = "Y";
            }

            // periods spanning the whole new range are split in two
            dt1.DefaultView.RowFilter = String.Format("FROMDATE < '{0}' AND ENDDATE > '{1}'", sd, ed);
            foreach (DataRowView row in dt1.DefaultView)
            {
                if (row["IS_MODIFIED"].ToString() == "Y")
                    continue;

                // NEW_FROMDATE is the start of the later piece and NEW_ENDDATE the end of the
                // earlier one. The row itself is not updated; it is deleted and re-inserted as two
                // rows below.
                row["NEW_FROMDATE"] = Convert.ToDateTime(ed).AddDays(1).ToString("yyyy-MM-dd");
                row["NEW_ENDDATE"] = Convert.ToDateTime(sd).AddDays(-1).ToString("yyyy-MM-dd");
                row["ACTION"] = "SPLIT";
                row["IS_MODIFIED"] = "Y";
            }

            // This is the row for the new range itself. It has no ID, and its values come from
            // command parameters at insert time rather than from this row.
            DataRow newRow = dt1.Rows.Add();
            newRow["USER_ID"] = wid;
            newRow["FROMDATE"] = sd;
            newRow["ENDDATE"] = ed;
            newRow["ACTION"] = "INSERT";
            newRow["IS_MODIFIED"] = "Y";

            // Every write from here on shares one transaction, so the deletes, updates and inserts
            // either all commit or all roll back.
            myTransaction = conn.BeginTransaction();

            #region AddResultToDB

            try
            {
                string strInsert = "INSERT INTO USER_SHIFT_TIMELINE (USER_ID, SHIFT_ID, FROMDATE, ENDDATE) VALUES ";
                string strUpdate = "";
                string strDeleteIds = "";
                string action;

                foreach (DataRow rowobj in dt1.Rows)
                {
                    // Fetched rows that no filter tagged have an empty IS_MODIFIED and are left
                    // untouched.
                    if ("" == rowobj["IS_MODIFIED"].ToString())
                        continue;

                    action = rowobj["ACTION"].ToString();

                    if (action == "INSERT")
                    {
                        strInsert += "(@wid, @shiftid, @sd, @ed),";
                    }
                    else if (action == "UPDATE")
                    {
                        // Updates are concatenated into one multi-statement command text, each
                        // statement keyed by row ID.
                        strUpdate += String.Format("UPDATE USER_SHIFT_TIMELINE SET FROMDATE = '{0}', ENDDATE = '{1}' WHERE ID = '{2}';", rowobj["NEW_FROMDATE"].ToString(), rowobj["NEW_ENDDATE"].ToString(), rowobj["ID"].ToString());
                    }
                    else if (action == "DELETE")
                    {
                        strDeleteIds += rowobj["ID"].ToString() + ",";
                    }
                    else if (action == "SPLIT")
                    {
                        strDeleteIds += rowobj["ID"].ToString() + ",";
                        // Example: a period from day 1 to day 31 split by the range day 10 to day
                        // 20 yields day 1 to day 9 and day 21 to day 31. Both pieces keep the old
                        // row's SHIFT_ID.
                        strInsert += String.Format("(@wid, '{0}', '{1}', '{2}'),(@wid, '{0}', '{3}', '{4}'),",
                            rowobj["SHIFT_ID"].ToString(),
                            Convert.ToDateTime(rowobj["FROMDATE"].ToString()).ToString("yyyy-MM-dd"),
                            rowobj["NEW_ENDDATE"].ToString(),
                            rowobj["NEW_FROMDATE"].ToString(),
                            Convert.ToDateTime(rowobj["ENDDATE"].ToString()).ToString("yyyy-MM-dd"));
                    }
                }

                // The statements run in this order: delete, then update, then insert.
                if ("" != strDeleteIds)
                {
                    strDeleteIds = strDeleteIds.TrimEnd(',');
                    cmd = new SQLiteCommand("DELETE FROM USER_SHIFT_TIMELINE WHERE ID IN (" + strDeleteIds + ")", conn, myTransaction);
                    using (cmd)
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.ExecuteNonQuery();
                    }
                }

                if (strUpdate != "")
                {
                    cmd = new SQLiteCommand(strUpdate, conn, myTransaction);
                    using (cmd)
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.ExecuteNonQuery();
                    }
                }

                // The insert runs only if at least one values tuple was appended; otherwise the
                // text still ends with the bare VALUES keyword.
                if (!strInsert.EndsWith(" VALUES "))
                {
                    strInsert = strInsert.TrimEnd(',');
                    cmd = new SQLiteCommand(strInsert, conn, myTransaction);
                    cmd.Parameters.AddWithValue("@wid", wid);
                    cmd.Parameters.AddWithValue("@shiftid", shiftid);
                    cmd.Parameters.AddWithValue("@sd", Convert.ToString(sd));
                    cmd.Parameters.AddWithValue("@ed", Convert.ToString(ed));
                    using (cmd)
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.ExecuteNonQuery();
                    }
                }

                myTransaction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // The message is logged before the rollback, and the method reports failure
                // instead of rethrowing.
                Logger.LogError(ex.Message);
                myTransaction.Rollback();
                return false;
            }

            #endregion
        }
    }
}
