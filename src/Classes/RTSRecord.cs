/*
 * Carries one record of four strings and an integer flag, each a field behind a plain get/set
 * property; nothing here parses or checks the strings, so their format is whatever the code
 * filling the object puts in.
 */
namespace Rennefen.Classes
{
    public class RTSRecord
    {
        string _TS;
        string _Day;
        string _WName;
        string _InOutMode;
        /// <summary>
        /// Flag reads 0 until set, since int fields start at zero, while the string fields start as
        /// null.
        /// </summary>
        int _Flag;

        public string TS
        {
            get
            {
                return _TS;
            }
            set { _TS = value; }
        }
        public string Day
        {
            get
            {
                return _Day;
            }
            set { this._Day = value; }
        }
        public string WName
        {
            get
            {
                return _WName;
            }
            set { _WName = value; }
        }
        public string InOutMode
        {
            get
            {
                return _InOutMode;
            }
            set { _InOutMode = value; }
        }
        public int Flag
        {
            get
            {
                return _Flag;
            }
            set { _Flag = value; }
        }
    }
}
