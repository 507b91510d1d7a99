// Stand-in for zkemkeeper (the COM SDK of fingerprint attendance devices, not available here): one
// in-memory device, shared by all CZKEMClass instances, reachable only at loopback addresses. It
// keeps a clock (an offset from this computer's time), users and attendance logs. Every call but
// Connect_Net and Disconnect returns false unless this instance is connected.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace zkemkeeper
{
    public class CZKEMClass
    {
        private sealed class User
        {
            public User(string enrollNumber, string name, string password, int privilege, bool enabled)
            {
                EnrollNumber = enrollNumber; Name = name; Password = password; Privilege = privilege; Enabled = enabled;
            }
            public string EnrollNumber { get; }
            public string Name { get; }
            public string Password { get; }
            public int Privilege { get; }
            public bool Enabled { get; }
        }

        private sealed class LogRecord
        {
            public string EnrollNumber; public DateTime Time;
        }

        // The one device.
        private static readonly object Sync = new object();
        private static readonly List<User> DeviceUsers = new List<User>();
        private static readonly List<LogRecord> DeviceLogs = new List<LogRecord>();
        private static TimeSpan clockOffset = TimeSpan.Zero;
        private static int boot; // bumped by a restart, which drops every connection

        // This connection.
        private bool connected;
        private int connectedBoot;
        private Queue<LogRecord> logsRead;
        private Queue<User> usersRead;

        /// <summary>The device's own terminal: a punch made at the device now, stamped with the device's clock.</summary>
        public static void AddLogRecord(string enrollNumber)
        {
            lock (Sync) DeviceLogs.Add(new LogRecord { EnrollNumber = enrollNumber, Time = DateTime.Now + clockOffset });
        }

        private bool Ready
        {
            get { lock (Sync) return connected && connectedBoot == boot; }
        }

        public bool Connect_Net(string IPAdd, int Port)
        {
            string host = (IPAdd ?? "").Trim();
            bool loopback = string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || (IPAddress.TryParse(host, out IPAddress address) && IPAddress.IsLoopback(address));
            if (!loopback || Port < 1 || Port > 65535) return false;
            lock (Sync) { connected = true; connectedBoot = boot; }
            return true;
        }

        public void Disconnect()
        {
            connected = false;
            logsRead = null;
            usersRead = null;
        }

        /// <summary>
        /// True for any live connection, whatever the device model; the real SDK reports whether
        /// the device has a TFT screen.
        /// </summary>
        public bool IsTFTMachine(int dwMachineNumber) => Ready;

        /// <summary>
        /// bFlag is ignored: the stub's device is never locked or unlocked, while the real SDK
        /// disables the terminal's keypad and fingerprint reader on false.
        /// </summary>
        public bool EnableDevice(int dwMachineNumber, bool bFlag) => Ready;

        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            lock (Sync)
            {
                if (!Ready) return false;
                logsRead = new Queue<LogRecord>(DeviceLogs);
                return true;
            }
        }

        public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode,
            out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
        {
            dwEnrollNumber = ""; dwVerifyMode = dwInOutMode = dwYear = dwMonth = dwDay = dwHour = dwMinute = dwSecond = 0;
            if (!Ready || logsRead == null || logsRead.Count == 0) return false;
            LogRecord r = logsRead.Dequeue();
            // Every record comes back with verify mode 1 and in/out mode 0, and dwWorkCode keeps
            // the value passed in, whereas a real device reports each punch's own modes and work
            // code.
            dwEnrollNumber = r.EnrollNumber; dwVerifyMode = 1; // a fingerprint
            dwYear = r.Time.Year; dwMonth = r.Time.Month; dwDay = r.Time.Day;
            dwHour = r.Time.Hour; dwMinute = r.Time.Minute; dwSecond = r.Time.Second;
            return true;
        }

        public bool ReadAllUserID(int dwMachineNumber)
        {
            lock (Sync)
            {
                if (!Ready) return false;
                usersRead = new Queue<User>(DeviceUsers);
                return true;
            }
        }

        // The name comes back as the device holds it: code page 1256 bytes, one byte per char
        // (the form the program's TransFromDeviceToPC decodes).
        public bool SSR_GetAllUserInfo(int dwMachineNumber, out string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled)
        {
            dwEnrollNumber = ""; Name = ""; Password = ""; Privilege = 0; Enabled = false;
            if (!Ready || usersRead == null || usersRead.Count == 0) return false;
            User u = usersRead.Dequeue();
            dwEnrollNumber = u.EnrollNumber;
            Name = new string(Encoding.GetEncoding(1256).GetBytes(u.Name ?? "").Select(b => (char)b).ToArray());
            Password = u.Password; Privilege = u.Privilege; Enabled = u.Enabled;
            return true;
        }

        public bool SSR_SetUserInfo(int dwMachineNumber, string dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled)
        {
            lock (Sync)
            {
                if (!Ready || string.IsNullOrEmpty(dwEnrollNumber)) return false;
                var user = new User(dwEnrollNumber, Name, Password, Privilege, Enabled);
                int i = DeviceUsers.FindIndex(u => u.EnrollNumber == dwEnrollNumber);
                if (i >= 0) DeviceUsers[i] = user; else DeviceUsers.Add(user);
                return true;
            }
        }

        public bool RestartDevice(int dwMachineNumber)
        {
            lock (Sync)
            {
                if (!Ready) return false;
                boot++;
                return true;
            }
        }

        public bool SetDeviceTime2(int dwMachineNumber, int dwYear, int dwMonth, int dwDay, int dwHour, int dwMinute, int dwSecond)
        {
            lock (Sync)
            {
                if (!Ready) return false;
                DateTime time;
                try { time = new DateTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond); }
                catch (ArgumentOutOfRangeException) { return false; }
                clockOffset = time - DateTime.Now;
                return true;
            }
        }

        public bool ClearGLog(int dwMachineNumber)
        {
            lock (Sync)
            {
                if (!Ready) return false;
                DeviceLogs.Clear();
                return true;
            }
        }

        // Only flag 5 (the program's "clear worker data") is known: it removes all users.
        public bool ClearData(int dwMachineNumber, int DataFlag)
        {
            lock (Sync)
            {
                if (!Ready || DataFlag != 5) return false;
                DeviceUsers.Clear();
                return true;
            }
        }

        public bool ClearAdministrators(int dwMachineNumber)
        {
            lock (Sync)
            {
                if (!Ready) return false;
                for (int i = 0; i < DeviceUsers.Count; i++)
                {
                    User u = DeviceUsers[i];
                    DeviceUsers[i] = new User(u.EnrollNumber, u.Name, u.Password, 0, u.Enabled);
                }
                return true;
            }
        }
    }
}
