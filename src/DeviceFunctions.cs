/*
 * Wraps one shared zkemkeeper CZKEMClass handle to a networked attendance terminal. ConnectDevice
 * sets bConnected, and most other methods return false or null early unless it is set. The two
 * read methods disable the terminal, load records with one SDK call, fetch them one by one into a
 * new DataTable, and re-enable the terminal in a finally block. After connecting, every SDK call
 * addresses the terminal by CommonFunctions.gs.InUseMachineNo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace Rennefen
{
    public static class DeviceFunctions
    {
        /// <summary>
        /// Returns true only when the network connection succeeds and IsTFTMachine reports true. If
        /// the connection succeeds but that check fails, it disconnects, which resets bConnected. A
        /// non-numeric strPort makes Convert.ToInt32 throw before any connection attempt.
        /// </summary>
        internal static bool ConnectDevice(int machineno, string strIPAddress, string strPort)
        {
            // Connect the device
            bConnected = ax.Connect_Net(strIPAddress, Convert.ToInt32(strPort));
            if (bConnected == false)
            {
                MessageBox.Show("Fail to Connect device");
                return false;
            }
            else if (ax.IsTFTMachine(CommonFunctions.gs.InUseMachineNo))
            {
                return true;
            }
            else
            {
                MessageBox.Show("Fail to Connect device");
                DisconnectDevice(machineno);
                return false;
            }
        }
        public static void DisconnectDevice(int machineno)
        {
            // Disconnect the device
            ax.Disconnect();
            bConnected = false;
        }
        /// <summary>
        /// Shared connection flag set by ConnectDevice and cleared by DisconnectDevice and by a
        /// successful RestartDevice.
        /// </summary>
        public static bool bConnected = false;
        /// <summary>
        /// A single SDK instance for the process, used by every method here.
        /// </summary>
        public static zkemkeeper.CZKEMClass ax = new zkemkeeper.CZKEMClass();

        /// <summary>
        /// Returns null when not connected or when anything throws, and an empty table when
        /// ReadGeneralLogData returns false. Columns are added without a type, so they hold text.
        /// </summary>
        internal static DataTable RetrieveAttRecsFromDevice()
        {
            DataTable dt = null;
            if (!bConnected)
            {
                return null;
            }
            dt = new DataTable();
            dt.Columns.Add("MachineNo");
            dt.Columns.Add("ACNo");
            dt.Columns.Add("VerifyMode");
            dt.Columns.Add("InOutMode");
            dt.Columns.Add("EnrollTime");
            dt.Columns.Add("WorkCode");
            string str = "";
            int idwWorkCode = 0;
            try
            {
                // The finally block re-enables the terminal on every path, including after an
                // exception.
                ax.EnableDevice(CommonFunctions.gs.InUseMachineNo, false);
                if (ax.ReadGeneralLogData(CommonFunctions.gs.InUseMachineNo))
                {
                    int iVerifyMethod = 0, iInOutMode = 0, iYear = 0, iMonth = 0, iDay = 0, iHour = 0, iMinute = 0, iSecond = 0;
                    // Each call yields one record, and the loop ends when the call returns false.
                    while (ax.SSR_GetGeneralLogData(CommonFunctions.gs.InUseMachineNo, out str, out iVerifyMethod, out iInOutMode, out iYear, out iMonth, out iDay, out iHour, out iMinute, out iSecond, ref idwWorkCode))
                    {
                        DataRow row = dt.NewRow();
                        row["MachineNo"] = CommonFunctions.gs.InUseMachineNo;
                        row["ACNo"] = str;
                        row["VerifyMode"] = iVerifyMethod;
                        row["InOutMode"] = iInOutMode;
                        // An out-of-range date part, such as month 0, makes this constructor
                        // throw. The catch then discards the whole table and returns null.
                        DateTime dtTime = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
                        row["EnrollTime"] = dtTime;
                        row["WorkCode"] = idwWorkCode;
                        dt.Rows.Add(row);
                    }
                }
                return dt;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return null;
            }
            finally
            {
                ax.EnableDevice(CommonFunctions.gs.InUseMachineNo, true);
            }
        }

        /// <summary>
        /// Follows the same disable, read, fetch and re-enable pattern as
        /// RetrieveAttRecsFromDevice, but over the user records loaded by ReadAllUserID.
        /// </summary>
        internal static DataTable RetrieveWorkersFromDevice()
        {
            DataTable dt = null;
            if (!bConnected)
            {
                return null;
            }
            dt = new DataTable();
            dt.Columns.Add("MachineNo");
            dt.Columns.Add("CardNumber");
            dt.Columns.Add("Name");
            dt.Columns.Add("Password");
            dt.Columns.Add("Privilege");
            dt.Columns.Add("Admin");
            string sName = "";
            string sPwd = "";
            string sCardNo = "";
            int idwPrivilege = 0;
            bool bEnabled = false;
            try
            {
                ax.EnableDevice(CommonFunctions.gs.InUseMachineNo, false);
                if (ax.ReadAllUserID(CommonFunctions.gs.InUseMachineNo))
                {
                    while (ax.SSR_GetAllUserInfo(CommonFunctions.gs.InUseMachineNo, out sCardNo, out sName, out sPwd, out idwPrivilege, out bEnabled))
                    {
                        DataRow row = dt.NewRow();
                        row["MachineNo"] = CommonFunctions.gs.InUseMachineNo;
                        row["CardNumber"] = sCardNo;
                        row["Name"] = TransFromDeviceToPC(sName);
                        row["Password"] = sPwd;
                        row["Privilege"] = idwPrivilege;
                        // The enabled flag is stored as 1 or 0 in the Admin column.
                        row["Admin"] = (bEnabled ? 1 : 0);
                        dt.Rows.Add(row);
                    }
                }
                return dt;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return null;
            }
            finally
            {
                ax.EnableDevice(CommonFunctions.gs.InUseMachineNo, true);
            }
        }

        /// <summary>
        /// Keeps the low byte of each UTF-16 code unit and decodes those bytes with code page 1256.
        /// For example, "AB" gives the bytes 41 00 42 00, the loop keeps 41 42, and the result is
        /// "AB" again. Any high bytes are dropped.
        /// </summary>
        public static string TransFromDeviceToPC(string str)
        {
            /*Encoding编码为Unicode*/ byte[] utf16; byte[] b; int i;
            utf16 = Encoding.Unicode.GetBytes(str);
            b = new byte[utf16.Length / 2];
            for (i = 0; i < utf16.Length; i += 2)
                b[i / 2] = utf16[i];
            byte[] converted = Encoding.Convert(Encoding.GetEncoding(1256), Encoding.Unicode, b);
            return Encoding.Unicode.GetString(converted);
        }

        /// <summary>
        /// Each row needs IDOnDevice and EmployeeNameOnDevice columns, or the indexer throws. After
        /// the first failed write, bSuccess stays false and later rows are skipped. An empty table
        /// returns true.
        /// </summary>
        internal static bool SaveWorkersToDevice(DataTable dtWorkers)
        {
            bool bSuccess = false;
            if (bConnected == false)
            {
                return false;
            }
            bSuccess = true;
            foreach (DataRow row in dtWorkers.Rows)
            {
                if (bSuccess == true)
                {
                    // The workers query holds no device password or privilege, so each worker
                    // goes to the terminal as a plain user (privilege 0) without a password.
                    bSuccess = ax.SSR_SetUserInfo(CommonFunctions.gs.InUseMachineNo, row["IDOnDevice"].ToString(), row["EmployeeNameOnDevice"].ToString(), "", 0, true);
                }
                else
                {
                    bSuccess = false;
                }
            }
            return bSuccess;

        }
        internal static bool RestartDevice()
        {
            if (!bConnected)
            {
                return false;
            }
            // Answering No returns false without contacting the terminal.
            if (MessageBox.Show("Are you sure to restart device?", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }
            if (!ax.RestartDevice(CommonFunctions.gs.InUseMachineNo))
            {
                return false;
            }
            // After a restart, ConnectDevice must be called again before other calls.
            bConnected = false;
            return true;
        }

        internal static bool SetDeviceTime(DateTime dt)
        {
            if (!bConnected) { return false; }
            // Milliseconds are dropped, so the time is set to whole seconds.
            return ax.SetDeviceTime2(CommonFunctions.gs.InUseMachineNo, dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
        }
        internal static bool ClearDeviceAttData()
        {
            return ax.ClearGLog(CommonFunctions.gs.InUseMachineNo);

        }
        internal static bool ClearDeviceWorkerData()
        {
            return ax.ClearData(CommonFunctions.gs.InUseMachineNo, 5);
        }
        internal static bool UnlockDevice()
        {
            if (!bConnected) { return false; }
            return ax.ClearAdministrators(CommonFunctions.gs.InUseMachineNo);

        }
    }
}
