/*
 * Carries one shift assignment for a user: the shift's ids, name and type, its in and out times
 * with the windows around them, late and early limits, working days and the date range it covers.
 * Every member is a field behind a plain get/set property, with no checks between them.
 */
using System;

namespace Rennefen.Classes
{
    public class UserShift
    {
        /// <summary>
        /// shiftId, usershiftId and UserId are separate ids, and each reads 0 until set.
        /// </summary>
        int _shiftId;
        int _usershiftId;
        string _ShiftName;
        int _ShiftType;
        /// <summary>
        /// The times and the four window bounds are raw strings, and nothing here parses them or
        /// checks that a start comes before its end.
        /// </summary>
        string _InTime;
        string _OutTime;
        string _StartIn;
        string _EndIn;
        string _StartOut;
        string _EndOut;
        /// <summary>
        /// Both limits are plain ints with no unit or sign enforced, and they default to 0.
        /// </summary>
        int _InLateLimit;
        int _OutEarlyLimit;
        string _WorkingDays;
        /// <summary>
        /// StartsOn and EndsOn default to DateTime.MinValue, and nothing checks that EndsOn falls
        /// after StartsOn.
        /// </summary>
        DateTime _StartsOn;
        DateTime _EndsOn;
        int _UserId;

        public int shiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }
        public int usershiftId
        {
            get { return _usershiftId; }
            set { _usershiftId = value; }
        }
        public string ShiftName
        {
            get { return _ShiftName; }
            set { _ShiftName = value; }
        }
        public int ShiftType
        {
            get { return _ShiftType; }
            set { _ShiftType = value; }
        }
        public string InTime
        {
            get { return _InTime; }
            set { _InTime = value; }
        }
        public string OutTime
        {
            get { return _OutTime; }
            set { _OutTime = value; }
        }
        
        public string StartIn
        {
            get { return _StartIn; }
            set { _StartIn = value; }
        }
        public string EndIn
        {
            get { return _EndIn; }
            set { _EndIn = value; }
        }
        public string StartOut
        {
            get { return _StartOut; }
            set { _StartOut = value; }
        }
        public string EndOut
        {
            get { return _EndOut; }
            set { _EndOut = value; }
        }
        
        public int InLateLimit
        {
            get { return _InLateLimit; }
            set { _InLateLimit = value; }
        }
        public int OutEarlyLimit
        {
            get { return _OutEarlyLimit; }
            set { _OutEarlyLimit = value; }
        }
        public string WorkingDays
        {
            get { return _WorkingDays; }
            set { _WorkingDays = value; }
        }
        public DateTime StartsOn
        {
            get { return _StartsOn; }
            set { _StartsOn = value; }
        }
        public DateTime EndsOn
        {
            get { return _EndsOn; }
            set { _EndsOn = value; }
        }
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
    }
}
