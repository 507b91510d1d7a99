/*
 * Helpers that read and write worker data over the shared SQLite connection conn, building each
 * statement by filling resource-held SQL templates with string.Format. Reads fill a fresh
 * DataTable through a data adapter, and writes run one command whose text may hold many
 * concatenated statements. UpdateWorkers groups its delete, its combined statement, its per-row
 * statements and its filtered date updates into one transaction, so a failure at any step undoes
 * all of them. Text values go through SqlText before they are placed inside the SQL.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Rennefen.Properties;
using zkemkeeper;

namespace Rennefen
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// Loads rows for the ids in wids that fall between the start of the sd day and the last
        /// second of the ed day.
        /// </summary>
        internal static DataTable GetEmpsTO(object wids, object sd, object ed)
        {
            DataTable result = new DataTable();
            string spd = default, epd = default;
            DateTime dd = default;

            dd = Convert.ToDateTime(sd);
            dd = dd.Date;
            spd = dd.ToString("yyyy-MM-dd");

            dd = Convert.ToDateTime(ed);
            dd = dd.Date;
            // Adding a day and then taking one second away lands on the last second of the same
            // day, so epd keeps the end date itself; the appended 23:59:59 makes the upper bound
            // cover that whole day.
            dd = dd.AddDays(1);
            dd = dd.AddSeconds(-1);
            epd = dd.ToString("yyyy-MM-dd") + " 23:59:59";

            // wids goes into the template exactly as given, while both dates are already formatted
            // as text.
            SQLiteCommand cmd = new SQLiteCommand(string.Format(Resources.qet117, wids, spd, epd), conn);
            try
            {
                cmd.CommandType = CommandType.Text;
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                da.Fill(result);
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Fills a new table with the rows returned by the qet102 query.
        /// </summary>
        internal static DataTable GetGenSyms()
        {
            DataTable result = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand(Resources.qet102, conn);
            try
            {
                cmd.CommandType = CommandType.Text;
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                da.Fill(result);
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            return result;
        }

        internal static void UpdateGenSyms(object dtGenSyms)
        {
            string sql = default;

            sql = "";
            // Builds one updgensyms statement per row and runs them all as a single command.
            foreach (DataRow row in ((DataTable)dtGenSyms).Rows)
            sql += string.Format(Resources.updgensyms, SqlText(row["TypeID"]), SqlText(row["NewName"]));
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);

            try
            {
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Makes the Workers table match the edited table, returning true on commit and false after
        /// a rollback.
        /// </summary>
        internal static bool UpdateWorkers(object dtEmps)
        {
            // The transaction starts before the try so the catch can always roll it back.
            SQLiteTransaction mytrans = conn.BeginTransaction();

            try
            {
                // sql starts as the template header; values for qualifying rows are appended to it
                // so they run as one statement.
                string sql = Resources.updwksqry;
                string rsql = "";
                // Workers left out of the table were deleted on screen.
                using (SQLiteCommand cmdd = new SQLiteCommand("", conn, mytrans))
                {
                    string ids = "";
                    // Every row's id is joined with a trailing comma and handed to
                    // AddListParameters to build the NOT IN list.
                    foreach (DataRow r in ((DataTable)dtEmps).Rows) ids += r[Resources.slbl135] + ",";
                    cmdd.CommandText = "DELETE FROM Workers WHERE Id NOT IN (" + AddListParameters(cmdd, "wid", ids) + ")";
                    cmdd.ExecuteNonQuery();
                }
                foreach (DataRow r in ((DataTable)dtEmps).Rows)
                {
                    // Rows whose EmployeeIDNo equals slbl125 add values to the combined statement;
                    // every other row gets its own updspsqlemps statement keyed by EmployeeIDNo.
                    if (r["EmployeeIDNo"].ToString().Equals(Resources.slbl125))
                    {
                        string workerValues = string.Format(Resources.updsqlemps,
                            SqlText(r["IDOnDevice"]),
                            SqlText(r["EmployeeName"]),
                            SqlText(r["EmployeeNameOnDevice"]),
                            SqlText(r["MonthlySalary"]),
                            SqlText(r["Role"]),
                            SqlText(r["DeptID"]),
                            r["DeviceID"],
                            SqlText(r["HourlySalary"]),
                            r["OrderInReport"]);

                        sql += workerValues;
                    }
                    else
                    {
                        rsql += string.Format(Resources.updspsqlemps,
                                            SqlText(r["IDOnDevice"]),
                                            SqlText(r["EmployeeName"]),
                                            SqlText(r["MonthlySalary"]),
                                            SqlText(r["EmployeeNameOnDevice"]),
                                            SqlText(r["Role"]),
                                            SqlText(r["HourlySalary"]),
                                            SqlText(r["OrderInReport"]),
                                            SqlText(r["DeptID"]),
                                            SqlText(r["DeviceID"]),
                                            SqlText(r["EmployeeIDNo"]));
                    }
                }

                //removing extra comma
                sql = sql.Trim(',');

                // If sql still equals the header after trimming, no row added values, so the
                // combined statement is skipped.
                if (!sql.Equals(Resources.updwksqry))
                {
                    SQLiteCommand cmd = new SQLiteCommand(sql, conn, mytrans);
                    try
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        if (cmd != null)
                            cmd.Dispose();
                    }
                }

                // Runs only when at least one row took the per-row path.
                if (!rsql.Equals(""))
                {
                    SQLiteCommand cmdsp = new SQLiteCommand(rsql, conn, mytrans);
                    try
                    {
                        cmdsp.CommandType = CommandType.Text;
                        cmdsp.ExecuteNonQuery();
                    }
                    finally
                    {
                        if (cmdsp != null)
                            cmdsp.Dispose();
                    }
                }

                ((DataTable)dtEmps).DefaultView.RowFilter = Resources.slbl130;

                // The slbl130 filter picks the rows that need the updrqlemps statement; the filter
                // is cleared afterwards so the caller's view is not left filtered.
                if (((DataTable)dtEmps).DefaultView.Count > 0)
                {
                    string rowsql = "";
                    // The slbl131 value is parsed as a date and reformatted with slbl105; a value
                    // that won't parse throws and rolls back everything.
                    foreach (DataRowView row in ((DataTable)dtEmps).DefaultView)
                        rowsql += string.Format(Resources.updrqlemps, Convert.ToDateTime(
                            row[Resources.slbl131].ToString()).ToString(Resources.slbl105),
                            SqlText(row[Resources.slbl135]));

                    SQLiteCommand cmdr = new SQLiteCommand(rowsql, conn, mytrans);
                    try
                    {
                        cmdr.ExecuteNonQuery();
                    }
                    finally
                    {
                        if (cmdr != null)
                            cmdr.Dispose();
                    }
                }
                ((DataTable)dtEmps).DefaultView.RowFilter = "";

                // Nothing written above is kept until this commit succeeds.
                mytrans.Commit();

                return true;
            }
            catch (Exception Ex)
            {
                // The error is shown before the rollback, and false tells the caller nothing was
                // saved.
                MessageBox.Show(Ex.Message);
                mytrans.Rollback();
                return false;
            }
        }

        /// <summary>
        /// When includeinact is false, slbl124 is placed between the two query parts; on error it
        /// shows the message and returns null instead of an empty table, so callers must check for
        /// null.
        /// </summary>
        internal static DataTable GetWorkers(bool includeinact = true)
        {
            DataTable result = new DataTable();
            string sql;
            sql = string.Concat(Resources.qet119, includeinact ? "" : Resources.slbl124, Resources.qet113);
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                try
                {
                    cmd.CommandType = CommandType.Text;
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    da.Fill(result);
                }
                finally
                {
                    if (cmd != null)
                        cmd.Dispose();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                result = null;
            }
            return result;
        }

        private static string SqlText(object value)
        {
            // Doubles each single quote so a value such as it's becomes it''s inside a quoted SQL
            // literal; null and DBNull become empty text.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
