/*
 * Punch records are stored and corrected in a SQLite database through the shared connection
 * CommonFunctions.conn, and day statuses are read from a caller's DataTable or from
 * tblRecordmanualmode. UpdateEmpsTOs and AddEvents write batches of punches, RemoveRecFromDB and
 * UpdateRecInDB change single records, and GetDateSymbol and GetRManualMode return a DayStatus
 * whose IsSet tells whether anything was found. UpdateEmpsTOs and UpdateRecInDB catch database
 * exceptions, print the message and return false; the other methods let exceptions reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Rennefen
{
	public static partial class CommonFunctions
	{
		/// <summary>
		/// dt must be a DataTable; rows whose InOutMethodCode is none of the three handled codes
		/// are skipped.
		/// </summary>
		internal static bool UpdateEmpsTOs(object dt)
		{
			string plText = "INSERT INTO NEW_INOUT (Wid, IdOnDevice, RTS, InOutMethodCode, TO_PreShift, TO_PostShift) VALUES (@Wid, @IdOnDevice, @RTS, @InOutMethodCode, @TO_PreShift, @TO_PostShift)";
			string whText = "UPDATE NEW_INOUT SET PL_TO_Punched=1 WHERE Wid=@Wid and IdOnDevice=@IdOnDevice and RTS=@RTS and PL_StartTime=@PL_StartTime and PL_EndTime=@PL_EndTime and day=date(@day)";
			string toText = "Update New_INOUT set TO_PreShift_Punched = 1 where TO = @TO";
			List<DataRow> plRows = new List<DataRow>();
			List<DataRow> whRows = new List<DataRow>();
			List<DataRow> toRows = new List<DataRow>();
			// Sorting first fixes the order of work regardless of row order in the table: every
			// "00-I01" insert runs, then every "00-O01" update, then every "00-T01" update.
			foreach (DataRow dr in ((DataTable)dt).Rows)
			{
				string InOutMethodCode = dr["InOutMethodCode"].ToString();
				if (InOutMethodCode == "00-I01")
				{
					plRows.Add(dr);
				}
				else if (InOutMethodCode == "00-O01")
				{
					whRows.Add(dr);
				}
				else if (InOutMethodCode == "00-T01")
				{
					toRows.Add(dr);
				}
			}
			// All three groups share one transaction, so an exception on any row rolls back the
			// rows already written and the method returns false.
			SQLiteTransaction DbTrans = CommonFunctions.conn.BeginTransaction();
			try
			{
				foreach (DataRow dr in plRows)
				{
					using (SQLiteCommand cmd = new SQLiteCommand(plText, CommonFunctions.conn, DbTrans))
					{
						cmd.CommandType = CommandType.Text;
						cmd.Parameters.AddWithValue("@Wid", dr["Wid"].ToString());
						cmd.Parameters.AddWithValue("@IdOnDevice", dr["IdOnDevice"].ToString());
						cmd.Parameters.AddWithValue("@RTS", dr["RTS"].ToString());
						cmd.Parameters.AddWithValue("@InOutMethodCode", dr["InOutMethodCode"].ToString());
						cmd.Parameters.AddWithValue("@TO_PreShift", dr["TO_PreShift"].ToString());
						cmd.Parameters.AddWithValue("@TO_PostShift", dr["TO_PostShift"].ToString());
						cmd.ExecuteNonQuery();
					}
				}
				foreach (DataRow dr in whRows)
				{
					using (SQLiteCommand cmd2 = new SQLiteCommand(whText, CommonFunctions.conn, DbTrans))
					{
						cmd2.CommandType = CommandType.Text;
						cmd2.Parameters.AddWithValue("@Wid", dr["Wid"].ToString());
						cmd2.Parameters.AddWithValue("@IdOnDevice", dr["IdOnDevice"].ToString());
						cmd2.Parameters.AddWithValue("@RTS", dr["RTS"].ToString());
						cmd2.Parameters.AddWithValue("@PL_StartTime", dr["PL_StartTime"].ToString());
						cmd2.Parameters.AddWithValue("@PL_EndTime", dr["PL_EndTime"].ToString());
						cmd2.Parameters.AddWithValue("@day", dr["day"].ToString());
						cmd2.ExecuteNonQuery();
					}
				}
				foreach (DataRow dr in toRows)
				{
					using (SQLiteCommand cmd3 = new SQLiteCommand(toText, CommonFunctions.conn, DbTrans))
					{
						cmd3.CommandType = CommandType.Text;
						// Unlike the other parameters, TO is bound as the raw cell value rather
						// than its string form.
						cmd3.Parameters.AddWithValue("@TO", dr["TO"]);
						cmd3.ExecuteNonQuery();
					}
				}
				DbTrans.Commit();
				return true;
			}
			catch (Exception ex)
			{
				DbTrans.Rollback();
				Console.WriteLine(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// For a day value d, the filter spans "d 00:00:00" to "d 23:59:59", matching any timestamp
		/// text on that day. Setting RowFilter changes the table's shared DefaultView, which other
		/// users of that view will also see.
		/// </summary>
		internal static DayStatus GetDateSymbol(object wid, object dtTOs, object day)
		{
			string dayStart = string.Concat(day, " 00:00:00");
			string dayEnd = string.Concat(day, " 23:59:59");
			DataView view = ((DataTable)dtTOs).DefaultView;
			view.RowFilter = string.Format("Wid = '{0}' AND day >= '{1}' AND day <= '{2}'", wid, dayStart, dayEnd);
			DayStatus epDay = default(DayStatus);
			if (view.Count <= 0)
			{
				epDay.IsSet = false;
				return epDay;
			}
			// Only the first matching row is used. Any value other than "0", including an empty or
			// null cell, counts as true for the two flags.
			epDay.Symbol = view[0]["Symbol"].ToString();
			epDay.IsAbsent = view[0]["Is_Absent"].ToString() != "0";
			epDay.Unit = view[0]["Unit"].ToString();
			epDay.HideInReport = view[0]["Hide_In_Report"].ToString() != "0";
			epDay.IsSet = true;
			return epDay;
		}

		/// <summary>
		/// Only the first row of tblRecordmanualmode is read, and Unit is left at its default. Here
		/// a flag is true only when it equals 1, so a value of 2 reads as false, unlike the != "0"
		/// test in GetDateSymbol.
		/// </summary>
		internal static DayStatus GetRManualMode()
		{
			DayStatus epDay = default(DayStatus);
			using (SQLiteCommand cmd = new SQLiteCommand("select IsAbsent,Hide_In_Report from tblRecordmanualmode", CommonFunctions.conn))
			{
				cmd.CommandType = CommandType.Text;
				using (SQLiteDataReader rs = cmd.ExecuteReader())
				{
					if (!rs.Read())
					{
						epDay.IsSet = false;
						return epDay;
					}
					epDay.IsAbsent = rs.GetInt32(0) == 1;
					epDay.IsSet = true;
					epDay.HideInReport = rs.GetInt32(1) == 1;
					epDay.Symbol = "R";
					return epDay;
				}
			}
		}

		internal static bool AddEvents(object wids, object type, object dt)
		{
			// An unrecognised type leaves the code empty, and rows are still inserted with that
			// empty code.
			string eventCode = "";
			if (Equals(type, "InOut"))
			{
				eventCode = "00-I01";
			}
			else if (Equals(type, "BlueCardIN"))
			{
				eventCode = "00-B01";
			}
			else if (Equals(type, "BlueCardOUT"))
			{
				eventCode = "00-B02";
			}
			else if (Equals(type, "Shift_Punching"))
			{
				eventCode = "00-S01";
			}
			string strWid = "";
			string strSqlWidList = "INSERT INTO tblINOUT (Wid, InOutMethodCode, RTS, MachineNo) VALUES ";
			using (SQLiteCommand cmdWid = new SQLiteCommand(CommonFunctions.conn))
			{
				// Ids that are not found in TBLWorkers are dropped, so only existing workers get
				// an event.
				cmdWid.CommandText = "SELECT WID FROM TBLWorkers WHERE WID IN(" + AddListParameters(cmdWid, "WID", wids) + ")";
				using (SQLiteDataReader reader = cmdWid.ExecuteReader())
					while (reader.Read())
					{
						// Ids are joined with commas, so workers 4 and 7 give "4,7" after the
						// trailing comma is trimmed.
						strWid = strWid + reader.GetInt32(0).ToString() + ",";
					}
				strWid = strWid.TrimEnd(',');
			}
			// With no matching workers nothing is inserted.
			if (strWid == "")
				return false;
			string[] wid = strWid.Split(',');
			for (int j = 0; j < wid.Length; j++)
			{
				string strWorker = wid[j];
				// With workers 4 and 7 and type "InOut" this appends
				// ('4','00-I01',datetime(@Dt),@MachineNo),('7','00-I01',datetime(@Dt),@MachineNo),
				// so every row shares one timestamp and machine number.
				strSqlWidList = strSqlWidList + string.Format("('{0}','{1}',datetime(@Dt),@MachineNo),", strWorker, eventCode);
			}
			strSqlWidList = strSqlWidList.TrimEnd(',');
			using (SQLiteCommand cmdIns = new SQLiteCommand(strSqlWidList, CommonFunctions.conn))
			{
				cmdIns.Parameters.AddWithValue("@Dt", string.Format("{0}", dt));
				cmdIns.Parameters.AddWithValue("@MachineNo", string.Format("{0}", CommonFunctions.gs.InUseMachineNo));
				// True when at least one row was inserted.
				return cmdIns.ExecuteNonQuery() != 0;
			}
		}

		internal static bool RemoveRecFromDB(object wid, object RTS)
		{
			// RTS is reformatted as "yyyy-MM-dd HH:mm:ss" so it compares equal to stored text in
			// that form. A value that cannot be parsed throws here, outside any catch.
			DateTime rtsTime = Convert.ToDateTime(RTS);
			using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM tblINOUT WHERE Wid=@Wid and RTS=@RTS", CommonFunctions.conn))
			{
				cmd.Parameters.AddWithValue("@Wid", wid);
				cmd.Parameters.AddWithValue("@RTS", rtsTime.ToString("yyyy-MM-dd HH:mm:ss"));
				return cmd.ExecuteNonQuery() != 0;
			}
		}

		internal static bool UpdateRecInDB(object wid, object idondevice, object orgRTS, object RTS, object orginoutmethod, object inoutmethod)
		{
			// Both conversions run before the try block, so an unparsable time reaches the caller
			// as an exception.
			DateTime OrgTime = Convert.ToDateTime(orgRTS);
			DateTime SqlTime = Convert.ToDateTime(RTS);
			string DateFormat = SqlTime.ToString("yyyy-MM-dd");
			string TimeFormat = SqlTime.ToString("HH:mm:ss");
			// The first update matches on the original date only, not its time, so every New_INOUT
			// row with that code, device id and date gets the new timestamp.
			string strSQL = "UPDATE New_INOUT SET RTS = @RTS, DateFormat = @DateFormat, TimeFormat = @TimeFormat WHERE InOutMethodCode = @InOutMethodCode AND IdOnDevice = @IdOnDevice AND DateFormat = @OrgDate";
			bool result;
			try
			{
				using (SQLiteCommand cmdUpd = new SQLiteCommand(strSQL, CommonFunctions.conn))
				{
					// The stored RTS is the caller's text as given, while DateFormat and
					// TimeFormat come from the parsed value; an RTS of "… 08:05:00" yields
					// TimeFormat "08:05:00".
					cmdUpd.Parameters.AddWithValue("@RTS", Convert.ToString(RTS));
					cmdUpd.Parameters.AddWithValue("@DateFormat", DateFormat);
					cmdUpd.Parameters.AddWithValue("@TimeFormat", TimeFormat);
					cmdUpd.Parameters.AddWithValue("@InOutMethodCode", inoutmethod);
					cmdUpd.Parameters.AddWithValue("@IdOnDevice", idondevice);
					cmdUpd.Parameters.AddWithValue("@OrgDate", OrgTime.ToString("yyyy-MM-dd"));
					// When nothing in New_INOUT matches, the record is looked up in tblIN_OUT by
					// the original RTS instead and given the new one.
					if (cmdUpd.ExecuteNonQuery() == 0)
					{
						using (SQLiteCommand cmdAlt = new SQLiteCommand("UPDATE tblIN_OUT SET RTS = @RTS, IdOnDevice = @IdOnDevice, Inout_Method_Code = @InOutMethodCode WHERE RTS = @OrgRTS", CommonFunctions.conn))
						{
							cmdAlt.Parameters.AddWithValue("@IdOnDevice", idondevice);
							cmdAlt.Parameters.AddWithValue("@InOutMethodCode", inoutmethod);
							cmdAlt.Parameters.AddWithValue("@RTS", Convert.ToString(RTS));
							// The original RTS is matched by its string form, so it must equal the
							// stored text exactly.
							cmdAlt.Parameters.AddWithValue("@OrgRTS", Convert.ToString(orgRTS));
							result = cmdAlt.ExecuteNonQuery() != 0;
						}
					}
					else
					{
						result = true;
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				result = false;
			}
			// True when either update changed at least one row.
			return result;
		}
	}
}
