// Written by hand: dotnet build does not generate it. Each member reads Resources.resx.
namespace Rennefen.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Rennefen.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static string Get(string name) => ResourceManager.GetString(name, Culture);

        private static Bitmap Image(string name) => (Bitmap)ResourceManager.GetObject(name, Culture);

        internal static Bitmap icons8_people_40px_1 => Image("icons8_people_40px_1");
        internal static Bitmap icons8_traveler_40px => Image("icons8_traveler_40px");
        internal static Bitmap icons8_notification_40px => Image("icons8_notification_40px");
        internal static Bitmap icons8_fingerprint_40px_1 => Image("icons8_fingerprint_40px_1");
        internal static Bitmap icons8_page_setup_40px => Image("icons8_page_setup_40px");
        internal static Bitmap icons8_gears_80px => Image("icons8_gears_80px");

        internal static string Absent => Get("Absent");
        internal static string Date => Get("Date");
        internal static string DeleteSelectedRow => Get("DeleteSelectedRow");
        internal static string EndTime => Get("EndTime");
        internal static string ID => Get("ID");
        internal static string Name => Get("Name");
        internal static string NothingToDelete => Get("NothingToDelete");
        internal static string RowDeleted => Get("RowDeleted");
        internal static string StartTime => Get("StartTime");
        internal static string UID => Get("UID");

        internal static string qet102 => Get("qet102");
        internal static string qet113 => Get("qet113");
        internal static string qet117 => Get("qet117");
        internal static string qet119 => Get("qet119");
        internal static string slbl105 => Get("slbl105");
        internal static string slbl124 => Get("slbl124");
        internal static string slbl125 => Get("slbl125");
        internal static string slbl130 => Get("slbl130");
        internal static string slbl131 => Get("slbl131");
        internal static string slbl135 => Get("slbl135");
        internal static string updgensyms => Get("updgensyms");
        internal static string updrqlemps => Get("updrqlemps");
        internal static string updspsqlemps => Get("updspsqlemps");
        internal static string updsqlemps => Get("updsqlemps");
        internal static string updwksqry => Get("updwksqry");
    }
}
