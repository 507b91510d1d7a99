/*
 * Fills setting codes and flags in place from the map returned by
 * CommonFunctions.GetSettingValues, and sets the shared Program.IsRTL flag.
 */
using System.Collections.Generic;

namespace Rennefen
{
    /// <summary>
    /// As a struct, LoadSettings fills only the instance it is called on, not any copy of it.
    /// </summary>
    public struct GlobalSettings
    {
        public string InOutMode;
        public string RegInCode;
        public string RegOutCode;
        public string OTInCode;
        public string OTOutCode;
        public string AutoInOutCode;
        public string FPCode;
        public string PassCode;
        public string FaceCode;
        public string BusinessType;
        public string HolidayCode;
        public int InUseMachineNo;
        public bool AutoCheckout;
        public double otthreshold;

        /// <summary>
        /// Load all common settings
        /// </summary>
        public void LoadSettings()
        {
            Dictionary<string, string> settings = CommonFunctions.GetSettingValues();

            // Indexer reads throw KeyNotFoundException if a key is absent.
            InOutMode = settings["InOutMode"];
            RegInCode = settings["RegInCode"];
            RegOutCode = settings["RegOutCode"];
            OTInCode = settings["OTInCode"];
            OTOutCode = settings["OTOutCode"];
            AutoInOutCode = settings["AutoInOutCode"];
            FPCode = settings["FPCode"];
            PassCode = settings["PassCode"];

            FaceCode = settings["FaceCode"];
            BusinessType = settings["BusinessType"];
            HolidayCode = settings["HolidayCode"];

            // A missing key gives false; any value except "0" gives true.
            AutoCheckout = settings.ContainsKey("AutoCheckout") && settings["AutoCheckout"] != "0";
            // Throws on a missing key or non-numeric text; parsing uses the current culture.
            otthreshold = double.Parse(settings["otthreshold"]);

            // A missing key defaults to true; otherwise only "1" gives true.
            if (!settings.ContainsKey("IsRTL"))
                Program.IsRTL = true;
            else
                Program.IsRTL = (settings["IsRTL"] == "1");

            InUseMachineNo = 0;
        }
    }
}
