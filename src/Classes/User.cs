#pragma warning disable

using System;
using System.Data;

namespace Rennefen.Classes
{
    /// <summary>
    /// Represent user object that will be used in the application in reports etc
    /// </summary>
    public class User
    {
        /// <summary>
        /// The id of the user
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The name of the user
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The idno of the user
        /// </summary>
        public string IDNO { get; set; }
        /// <summary>
        /// The title as it will be shown in the report heading
        /// </summary>
        public String Title { get; set; }

        /// <summary>
        /// In what place it will be printed ordered by ReportOrder
        /// </summary>
        public int ReportOrder { get; set; }

        /// <summary>
        /// The id of the zkecm/bioclock machine
        /// </summary>
        public string IDOnDevice { get; set; }

        /// <summary>
        /// Name of the user that will be shown on zkecm/bioclock machine
        /// </summary>
        public string NameOnDevice { get; set; }

        /// <summary>
        /// The salary of that user per month
        /// </summary>
        public decimal Salary { get; set; }

        /// <summary>
        /// the salary of that user per hour
        /// </summary>
        public decimal SalaryPerHour { get; set; }

        /// <summary>
        /// Create a new instance of User
        /// </summary>
        /// <param name="UserId">the id of user that will be initialized with</param>
        public User(string UserId)
        {
            // Id is set before the lookup and stays set even when no record is found, so callers
            // can still tell which worker was asked for.
            Id = UserId;
            DataTable dt = CommonFunctions.GetWorkerInfo(Id);
            // A null table leaves every other property at its default: strings null, ReportOrder
            // and both salaries zero.
            if (dt == null)
            {
                return;
            }
            // Only the first row is read; any further rows for the same id are ignored.
            if (dt.Rows.Count != 0)
            {
                Name = dt.Rows[0]["NAME"].ToString();
                IDNO = dt.Rows[0]["IDNO"].ToString();
                Title = dt.Rows[0]["TITLE"].ToString();
                // int.Parse and decimal.Parse throw on an empty or non-numeric column, and a
                // DBNull value becomes an empty string here, so these columns must always hold a
                // number.
                ReportOrder = int.Parse(dt.Rows[0]["REPORT_ORDER"].ToString());
                IDOnDevice = dt.Rows[0]["IDONDEVICE"].ToString();
                NameOnDevice = dt.Rows[0]["NAMEONDEVICE"].ToString();
                Salary = decimal.Parse(dt.Rows[0]["SALARY"].ToString());
                SalaryPerHour = decimal.Parse(dt.Rows[0]["SALARYPERHOUR"].ToString());
            }
        }
    }
}
