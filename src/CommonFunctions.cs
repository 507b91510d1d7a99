/*
 * Static helpers that read and write the attendance tables through one shared SQLite connection.
 * ConnectDB must succeed first, because every other method uses the static conn and none of them
 * opens it. Shift definitions go to and from Shifts, worker-to-shift assignments to and from
 * UserShifts, and transaction types come from TOTypes. Writes run inside one transaction on conn
 * and roll back on error. Failures either show a message box and return false or null, or, in
 * GetShifts, GetTOTypes and the one-argument GetUserShifts, reach the caller as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Text.Json;

namespace Rennefen
{
    public static partial class CommonFunctions
    {
        internal static GlobalSettings gs;
        /// <summary>
        /// ConnectDB replaces this connection on each call, and every query and transaction below
        /// runs on it.
        /// </summary>
        internal static SQLiteConnection conn;

        #region SQLite

        ///<summary>
        ///Function to load the global settings
        ///</summary> 
        public static void LoadGlobalSettings()
        {
            // Fills the shared static gs in place: a field, not a copy, so the settings stay in it.
            gs.LoadSettings();
        }

        /// <summary>
        /// Function to connect to the database
        /// </summary>
        internal static bool ConnectDB()
        {
            try
            {
                // Only the exact string "True" selects the password branch, so "true" or any other
                // value opens the file without a Password key.
                if (Program.Encrypted == "True")
                {
                    // Same settings as the plain branch, with Global.Database_Password added as
                    // the key the database is opened with. Pooling is on, with a limit of 10000
                    // connections.
                    conn = new SQLiteConnection("DataSource ='" + Global.AppDatabasePath + "';Version=3;Pooling=True;Max Pool Size=10000;Password=" + Global.Database_Password);
                }
                else
                {
                    conn = new SQLiteConnection("DataSource ='" + Global.AppDatabasePath + "';Version=3;Pooling=True;Max Pool Size=10000;");
                }
                // conn was just created, so it is still closed and Open runs here. Both branches
                // end by returning true.
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or a wrong password, is shown to the user
                // and reported as false. conn may still point at the object that failed to open.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        #endregion

        #region Shift Usage
        /// <summary>
        /// Function to check if a shift is in use
        /// </summary>
        /// <param name="shiftid">Shift Identity</param>
        internal static bool IsShiftUsed(object shiftid)
        {
            try
            {
                // Counts how many assignment rows in UserShifts refer to this shift.
                using (SQLiteCommand com = new SQLiteCommand("select count(*) from UserShifts where SID=@SID", conn))
                {
                    com.CommandType = CommandType.Text;
                    com.Parameters.AddWithValue("@SID", Convert.ToString(shiftid));
                    // A count of zero means the shift is free. Any positive count means it is in
                    // use.
                    if (0 == Convert.ToInt32(com.ExecuteScalar()))
                        return false;
                    else
                        return true;
                }
            }
            catch
            {
                // If the query fails, the shift is reported as in use rather than free.
                return true;
            }
        }
        #endregion

        #region Update User Shift
        /// <summary>
        /// Expects a DataTable with WID, SID, AppliedDate and Used columns. Any other object fails
        /// the cast before the transaction starts, and that exception reaches the caller. The
        /// method only inserts; it never updates or deletes existing rows.
        /// </summary>
        internal static bool UpdateUserShifts(object dtUserShifts)
        {

            List<DataRow> insrows = new List<DataRow>();
            foreach (DataRow dr in ((DataTable)dtUserShifts).Rows)
            {
                string wid = dr["WID"].ToString();
                // A blank WID, or a DBNull one (its ToString is empty), skips the row. For
                // example, three rows with one blank WID produce two inserts.
                if (wid != "")
                {
                    insrows.Add(dr);
                }
            }
            // Started outside the try, so if it throws, the error goes to the caller instead of
            // the message box.
            var mtran = conn.BeginTransaction();

            try
            {
                foreach (DataRow dr in insrows)
                {
                    using (SQLiteCommand com = new SQLiteCommand("Insert into UserShifts (WID,SID,AppliedDate,Used) Values (@WID,@SID,@AppliedDate,@Used);", conn, mtran))
                    {
                        com.CommandType = CommandType.Text;
                        com.Parameters.AddWithValue("@WID", dr["WID"].ToString());
                        com.Parameters.AddWithValue("@SID", dr["SID"].ToString());
                        com.Parameters.AddWithValue("@AppliedDate", dr["AppliedDate"].ToString());
                        com.Parameters.AddWithValue("@Used", dr["Used"].ToString());
                        // Every value is bound as its string form, whatever type the column has in
                        // the DataTable.
                        com.ExecuteNonQuery();
                    }
                }
                mtran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Undoes the inserts already made in this call, so either all kept rows are
                // written or none are.
                mtran.Rollback();
                return false;
            }
        }
        #endregion

        #region Get Shift User

        /// <summary>
        /// To Get Worker User Shift
        /// </summary>
        /// <returns>Datatable</returns>
        internal static DataTable GetUserShifts(object workerid)
        {
            DataTable dt = new DataTable();
            // From and To look up the assigned shift's start and end times by SID. An SID that
            // matches no shift yields null in both columns.
            using (SQLiteCommand com = new SQLiteCommand("SELECT WID,SID," +
            "(SELECT StartTime from shifts WHERE ID=SID) as [From]," +
            "(SELECT EndTime from shifts WHERE ID=SID) as [To],AppliedDate FROM UserShifts where WID=@WID;", conn))
            {
                com.CommandType = CommandType.Text;
                com.Parameters.AddWithValue("@WID", Convert.ToString(workerid));
                // There is no try here, so a query error reaches the caller.
                new SQLiteDataAdapter(com).Fill(dt);
                return dt;
            }
        }
        #endregion

        #region Save and Get Shifts
        /// <summary>
        /// To Save Shifts Added in settings
        /// </summary>
        /// <returns>True/False</returns>
        internal static bool SaveShifts(object dt)
        {
            try
            {
                // Each name is used both as the DataRow column and as the parameter name with "@"
                // in front. A column missing from the table makes dr[col] throw, which the inner
                // catch turns into a rollback.
                string[] shiftcols = { "Name", "StartTime", "EndTime", "StartInMinutes", "EndInMinutes", "Status", "MarkLateAfter", "LunchTime", "RestNextDay", "OverTime" };
                List<DataRow> insrows = new List<DataRow>(), uprows = new List<DataRow>();
                foreach (DataRow dr in ((DataTable)dt).Rows)
                {
                    var id = dr["ID"].ToString();
                    // An empty or DBNull ID marks a new shift to insert. Any other value updates
                    // the row with that ID.
                    if (id == "")
                    {
                        insrows.Add(dr);
                    }
                    else
                    {
                        uprows.Add(dr);
                    }
                }
                // Errors before this point, such as a failed cast or a missing ID column, are
                // handled by the outer catch, where no transaction exists yet.
                var mtran = conn.BeginTransaction();
                try
                {
                    foreach (DataRow dr in insrows)
                    {
                        using (SQLiteCommand com = new SQLiteCommand("Insert into Shifts (Name,StartTime,EndTime,StartInMinutes,EndInMinutes,Status,MarkLateAfter,LunchTime,RestNextDay,OverTime) "
                                    + "Values (@Name,@StartTime,@EndTime,@StartInMinutes,@EndInMinutes,@Status,@MarkLateAfter,@LunchTime,@RestNextDay,@OverTime);", conn, mtran))
                        {
                            com.CommandType = CommandType.Text;
                            foreach (string col in shiftcols)
                                com.Parameters.AddWithValue("@" + col, dr[col].ToString());
                            com.ExecuteNonQuery();
                        }
                        // The new row id is written back into the caller's DataRow, so the final
                        // pass can find the row by ID. This write-back stays in the DataTable even
                        // if the transaction later rolls back.
                        dr["ID"] = conn.LastInsertRowId;
                    }
                    foreach (DataRow dr in uprows)
                    {
                        using (SQLiteCommand com = new SQLiteCommand("Update Shifts Set Name=@Name,StartTime=@StartTime,EndTime=@EndTime,StartInMinutes=@StartInMinutes,EndInMinutes=@EndInMinutes,Status=@Status,MarkLateAfter=@MarkLateAfter,LunchTime=@LunchTime,RestNextDay=@RestNextDay,OverTime=@OverTime WHERE ID=@ID;", conn, mtran))
                        {
                            com.CommandType = CommandType.Text;
                            foreach (string col in shiftcols)
                                com.Parameters.AddWithValue("@" + col, dr[col].ToString());
                            com.Parameters.AddWithValue("@ID", dr["ID"].ToString());
                            com.ExecuteNonQuery();
                        }
                    }
                    // The statements above leave out the sign-out window, early limit and week
                    // days; they are written here to the same rows, new ones by the ID just given.
                    foreach (DataRow dr in ((DataTable)dt).Rows)
                    {
                        // The table's WeekDays column is stored in the database column
                        // WorkingDays.
                        using (SQLiteCommand com = new SQLiteCommand("UPDATE Shifts SET StartOut=@StartOut,EndOut=@EndOut,OutEarlyLimit=@OutEarlyLimit,WorkingDays=@WeekDays WHERE ID=@ID;", conn, mtran))
                        {
                            com.CommandType = CommandType.Text;
                            foreach (string col in new[] { "StartOut", "EndOut", "OutEarlyLimit", "WeekDays", "ID" })
                                com.Parameters.AddWithValue("@" + col, dr[col].ToString());
                            com.ExecuteNonQuery();
                        }
                    }
                    // Commits only after the insert, update and extra-column passes have all
                    // succeeded.
                    mtran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    mtran.Rollback();
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// To Get All Shifts added to the Shifts Table in the General Settings
        /// </summary>
        /// <returns>Shifts</returns>
        internal static DataTable GetShifts()
        {
            DataTable dt = new DataTable();
            // SNo repeats ID. Each St… text column becomes a flag by comparing it with 'True':
            // 'True' gives 1, any other text gives 0, and NULL stays NULL. Rows come back in ID
            // order.
            using (SQLiteCommand com = new SQLiteCommand("SELECT ID AS SNo,*,(StEmailStatus='True') as EmailStatus," +
                "(StMarkLateAfter='True') as MarkLateAfter,(StOverTime='True') as OverTime,(StLunchTime='True') as LunchTime,(StRestNextDay='True') as RestNextDay from Shifts ORDER BY ID", conn))
            {
                com.CommandType = CommandType.Text;
                new SQLiteDataAdapter(com).Fill(dt);
                return dt;
            }
        }

        ///<summary>
        ///To Get User Shifts
        ///</summary>
        ///<param name="wid">WorkerID</param>
        ///<param name="sd">StartDate</param>
        ///<param name="ed">End Date</param>
        ///<returns>UserShifts</returns>
        internal static DataTable GetUserShifts(object wid, object sd, object ed)
        {
            DataTable dt = new DataTable();
            try
            {
                // Both ends of the date range are inclusive. AppliedDate is compared with the
                // string forms of sd and ed.
                using (SQLiteCommand com = new SQLiteCommand("select * from UserShifts where WID=@WID and AppliedDate >= @StartDate and AppliedDate <= @EndDate", conn))
                {
                    com.CommandType = CommandType.Text;
                    com.Parameters.AddWithValue("@WID", Convert.ToString(wid));
                    com.Parameters.AddWithValue("@StartDate", Convert.ToString(sd));
                    com.Parameters.AddWithValue("@EndDate", Convert.ToString(ed));
                    new SQLiteDataAdapter(com).Fill(dt);
                    return dt;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Returns null rather than an empty table, so callers must check for null before
                // using the result.
                return null;
            }

        }
        #endregion

        #region Get Transaction Types
        /// <summary>
        /// To Get All Transaction Types
        /// </summary>
        internal static DataTable GetTOTypes()
        {
            DataTable dt = new DataTable();
            // Returns every column and row of TOTypes in no set order. Errors reach the caller.
            using (SQLiteCommand com = new SQLiteCommand("SELECT * FROM [TOTypes]", conn))
            {
                com.CommandType = CommandType.Text;
                new SQLiteDataAdapter(com).Fill(dt);
                return dt;
            }
        }
        #endregion

    }
}
