/*
 * Starts the Windows Forms application by registering the Syncfusion license, loading native SQL
 * Server types, checking a machine-bound license file, setting the thread culture and taking a
 * named mutex for single-instance use. It then connects to the database, loads settings, picks a
 * resource set by IsRTL, shows a splash dialog and runs MainForm. CheckValidLicense must fill the
 * three machine-identifier fields before IsLicenseValid reads them. A failed license only shows a
 * message: startup continues, and MainForm is told whether the license was valid.
 */
using Rennefen.Classes;
using Syncfusion.Licensing;
using System;
using System.Globalization;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace Rennefen
{
    static class Program
    {
        /// <summary>
        /// Read after LoadGlobalSettings to choose the resource name; if nothing sets it, the
        /// left-to-right set is used.
        /// </summary>
        public static bool IsRTL { get; set; } = false;
        public static SYVARAResourceManager ResourceManager { get; set; }
        // "True" opens the database with Global.Database_Password.
        public static string Encrypted = "False";

        /// <summary>
        /// These fields hold "" until CheckValidLicense fills them. IsLicenseValid compares them,
        /// lowercased, with the decoded license.
        /// </summary>
        static object DriveSN = "";
        static object MACAddress = "";
        static object UUID = "";
        [STAThread]
        static void Main()
        {
            SyncfusionLicenseProvider.RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");
            try
            {
                SqlServerTypes.Utilities.LoadNativeAssemblies(AppDomain.CurrentDomain.BaseDirectory);
                // A license result with a nonzero Id does not end startup; it only produces a
                // message box and a false flag passed to MainForm.
                LicenseValidationResult License = CheckValidLicense();
                if (License.Id != 0)
                {
                    MessageBox.Show(License.Message);
                }

                // If the culture name is unknown, the default culture stays in place.
                try { Thread.CurrentThread.CurrentCulture = new CultureInfo("<culture-name>"); } catch (CultureNotFoundException) { }
                bool CreatedNew;
                // CreatedNew is false when another process already holds this name; the check is
                // deferred until the resource manager exists.
                Mutex AppMutex = new Mutex(true, "<single-instance-mutex-name>", out CreatedNew);

                // Returns before any window is shown, so no settings or resources are loaded
                // without a connection.
                if (!CommonFunctions.ConnectDB())
                {
                    MessageBox.Show("<database-connection-error-message>");
                    return;
                }
                CommonFunctions.LoadGlobalSettings();

                string ResourceName;
                if (IsRTL)
                {
                    ResourceName = "<rtl-resource-name>";
                }
                else
                {
                    ResourceName = "<ltr-resource-name>";
                }
                ResourceManager = new SYVARAResourceManager(ResourceName);

                // Checked here rather than right after creating the mutex so that the message can
                // come from the localized resources.
                if (!CreatedNew)
                {
                    MessageBox.Show(ResourceManager.GetString("<already-running-key>"));
                    return;
                }

                // Keeps the mutex object reachable so it cannot be collected while the application
                // runs.
                GC.KeepAlive(AppMutex);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // ShowDialog blocks until the splash closes, so MainForm only starts afterwards.
                SplashScreen Splash = new SplashScreen(false);
                Splash.Timer.Enabled = true;
                Splash.ShowDialog();

                Application.Run(new MainForm(License.Id == 0));
                // Reached only when Application.Run returns normally.
                AppMutex.ReleaseMutex();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Returns Id 0 for a valid file, 1 when it is missing, 2 when it is empty and 3 when the
        /// content fails validation. The relative path resolves against the current directory.
        /// </summary>
        private static LicenseValidationResult CheckValidLicense()
        {
            LicenseValidationResult verifiedLicense = new LicenseValidationResult();

            // Must run before IsLicenseValid, which reads these fields.
            DriveSN = GetHardDiskDSerialNumber();
            MACAddress = GetMacAddress();
            UUID = CommonFunctions.GetSystemUUID();

            string path = @"1.OGH";
            if (File.Exists(path))
            {
                string encoded = File.ReadAllText(path);
                if (encoded.Length != 0)
                {
                    if (IsLicenseValid(encoded))
                    {
                        var InputValues = new LicenseValidationResult()
                        {
                            Id = 0,
                        };
                        verifiedLicense = InputValues;
                        verifiedLicense.Message = "";
                    }
                    else
                    {
                        var InputValues = new LicenseValidationResult()
                        {
                            Id = 3,
                        };
                        verifiedLicense = InputValues;
                        verifiedLicense.Message = "<invalid-license-message>";
                    }
                }
                else
                {
                    var InputValues = new LicenseValidationResult()
                    {
                        Id = 2,
                    };
                    verifiedLicense = InputValues;
                    verifiedLicense.Message = "<empty-license-message>";
                }
            }
            else
            {
                var InputValues = new LicenseValidationResult()
                {
                    Id = 1,
                };
                verifiedLicense = InputValues;
                verifiedLicense.Message = "<missing-license-message>";
            }
            return verifiedLicense;
        }
        /// <summary>
        /// Decrypts the text and splits it on '#', requiring exactly three parts. Part 1 is an
        /// expiry date, and part 2 must match, ignoring case, the drive serial, the MAC address or
        /// the UUID. The first part is not read. A wrong part count returns false; a decryption
        /// exception is shown and also returns false.
        /// </summary>
        private static bool IsLicenseValid(object encoded)
        {
            DateTime licenseExpDate;
            bool isTrue = false;
            bool isTrueUUID;
            bool isTrueMAC;

            try
            {
                var decoded = new MD5CryptoLibrary.MD5Crypto("YOUR-LICENSE-PASSPHRASE").Decrypt((string)encoded).Split('#');
                if (decoded.Length == 3)
                {
                    if (decoded[2].ToLower() == DriveSN.ToString().ToLower())
                    {
                        if (DateTime.TryParse(decoded[1], out licenseExpDate))
                        {
                            var ExpDate = licenseExpDate.Date;
                            // Only dates are compared, so a license that expires today is still
                            // valid: an expiry date equal to today gives CompareTo 0, which
                            // passes.
                            isTrue = ExpDate.CompareTo(DateTime.Now.Date) >= 0;
                        }
                        else
                        {
                            isTrue = false;
                        }
                    }
                    else
                    {
                        isTrue = false;
                    }
                    // Applies the same expiry rule to a MAC match; the UUID check below does the
                    // same, and any one match is enough.
                    isTrueMAC = (decoded[2].ToLower() == MACAddress.ToString().ToLower() && DateTime.TryParse(decoded[1], out DateTime ExpDateMAC)) ? ((Func<bool>)(() => { var ExpDate = ExpDateMAC.Date; return ExpDate.CompareTo(DateTime.Now.Date) >= 0; }))() : false;

                    isTrueUUID = (decoded[2].ToLower() == UUID.ToString().ToLower() && DateTime.TryParse(decoded[1], out DateTime ExpDateUUID1)) ? ((Func<bool>)(() => { var ExpDate = ExpDateUUID1.Date; return ExpDate.CompareTo(DateTime.Now.Date) >= 0; }))() : false;

                    return isTrue || isTrueMAC || isTrueUUID;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }

            return false;
        }
        /// <summary>
        /// Returns the MAC of the first IP-enabled adapter in WMI enumeration order, or "" when
        /// there is none.
        /// </summary>
        private static string GetMacAddress()
        {
            ManagementObjectSearcher MOS = new ManagementObjectSearcher(new ObjectQuery("Select * From Win32_NetworkAdapterConfiguration Where IPEnabled = 'True'"));
            ManagementObjectCollection MOC = MOS.Get();

            if (MOC.Count > 0)
            {
                foreach (ManagementObject MO in MOC)
                {
                    return MO["MacAddress"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Uses the first character of the current directory as the drive letter. For example,
        /// "C:\App" gives "C", which queries win32_logicaldisk.deviceid="C:" and returns its volume
        /// serial as text.
        /// </summary>
        private static string GetHardDiskDSerialNumber()
        {
            string HDID = Directory.GetCurrentDirectory().Substring(0, 1);

            if (string.IsNullOrEmpty(HDID))
            {
                HDID = "D";
            }

            ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + HDID + @":""");
            disk.Get();
            return disk["VolumeSerialNumber"].ToString();
        }

        /// <summary>
        /// Base64-decodes the input, then decrypts it with AES in ECB mode, which ignores the IV.
        /// The key bytes are the UTF-16 encoding of the key string, two bytes per character, so 16
        /// characters give a 256-bit key.
        /// </summary>
        private static string DecryptString(string key, string cipherText)
        {
            byte[] iv = new byte[16];
            byte[] buffer = Convert.FromBase64String(cipherText);

            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.Unicode.GetBytes(key);
                aes.IV = iv;
                aes.Padding = PaddingMode.Zeros;
                aes.Mode = CipherMode.ECB;
                aes.BlockSize = 128;
                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using (MemoryStream memoryStream = new MemoryStream(buffer))
                {
                    using (CryptoStream cryptoStream = new CryptoStream((Stream)memoryStream, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader streamReader = new StreamReader((Stream)cryptoStream))
                            return streamReader.ReadToEnd().TrimEnd(new char[1]);
                    }
                }
            }
        }
    }
}
