/*
 * Runs a login window against a SQLite database. On load it attaches the focus and key handlers,
 * then fills the username box from the Windows account name. Each Enter in the username box, or
 * each click of the login button, goes through CheckLogin. While IDValid is false, that call only
 * checks the typed name and password. Once a check has succeeded, the next call hides this form
 * and opens MainForm. The fields IDValid, securityLevel and employeeID carry the result of the
 * check to later steps, and focus handlers swap gray placeholder text in and out of the three
 * boxes.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SolneTro
{
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
            // The name is upper-cased so ValidateInput can compare it with the upper-cased stored
            // username without regard to case; for example "abc" and "Abc" both become "ABC".
            currentUser = System.Environment.UserName.ToUpper();
        }

        //globally stored current user
        public int employeeID { get; set; }
        public string currentUser { get; set; }
        string securityLevel = "";
        /// <summary>
        /// Only ValidateInput sets this to true, and nothing here sets it back, so after one
        /// successful check every later CheckLogin goes straight to LoginUser.
        /// </summary>
        bool IDValid = false;

        /// <summary>
        /// Logging in takes two calls: the call whose check succeeds does not open MainForm. The
        /// next Enter or click does that.
        /// </summary>
        private void CheckLogin()
        {
            if (IDValid == false)
            {
                ValidateInput();
                UsernameCB.Focus();
            }
            else
            {
                LoginUser();
                operationTE.Focus();
                // Setting Text here raises TextChanged if the box held text, so
                // operationTE_TextChanged runs its query once more.
                operationTE.Text = "";
            }
        }

        private void ValidateInput()
        {
            DataTable data = new DataTable();
            try
            {
                string password = PasswordTB.Text;

                // An account matches either by the employee's name, compared without case, or by
                // an EmpID equal to the typed text, so the box accepts either a name or an ID.
                string query = "SELECT * FROM Accounts left join Employees on Accounts.EmpID = Employees.EmpID where (Accounts.EmpID = (Select EmpID from Employees where Employees.Name = @name COLLATE NOCASE) or Accounts.EmpID = @name)";

                DataSet dataset = new DataSet();
                SQLiteConnection cnn = new SQLiteConnection(Properties.Settings.Default.attdb_conString);

                SQLiteDataAdapter ad = new SQLiteDataAdapter(query, cnn);
                ad.SelectCommand.Parameters.AddWithValue("@name", UsernameCB.Text);

                // Fill opens the closed connection itself and closes it again afterwards.
                ad.Fill(dataset);
                data = dataset.Tables[0];

                // Only the first returned row is looked at, because every branch ends in a break.
                // If no row matches, the loop body never runs, so no message appears and IDValid
                // stays false.
                foreach (DataRow row in data.Rows)
                {
                    // Success needs an exact, case-sensitive password match, and the row's
                    // username must match the Windows account name without regard to case.
                    if (row["Password"].ToString() == password && row["username"].ToString().ToUpper() == currentUser)
                    {
                        securityLevel = row["AccessLevel"].ToString();
                        // The level is stored on the shared settings object so other forms can
                        // read it; nothing here calls Save.
                        Properties.Settings.Default.userSecurityLvl = securityLevel;
                        employeeID = (int)row["EmpID"];

                        IDValid = true;
                        break;
                    }
                    else if (row["Password"].ToString() != password && !String.IsNullOrWhiteSpace(row["Password"].ToString()))
                        MessageBox.Show("Incorrect Password, Try Again", "Authentication Error");
                    else if (row["username"].ToString().ToUpper() != currentUser)
                        MessageBox.Show("Windows Login username and System username does not match.", "Authentication Error");
                    else
                        MessageBox.Show("No Data Match", "Authentication Error");
                    break;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a query or cast error, is only shown to the user; IDValid
                // is left as it was.
                MessageBox.Show(ex.Message);
            }
        }

        //Enter press login
        private void VerifyPassword(object sender, KeyEventArgs e)
        {
            // This handler is attached to the username box's KeyDown in Login_Load, and only the
            // Enter key starts the login.
            if (e.KeyCode == Keys.Enter)
            {
                CheckLogin();
            }
        }

        private void LogInBTN_Click(object sender, EventArgs e)
        {
            CheckLogin();
        }

        private void LoginUser()
        {
            MainForm mainForm = new MainForm();
            // The login form is hidden rather than closed, so it stays alive while MainForm is
            // open.
            this.Hide();
            mainForm.Show();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            RegisterProperties.KillPhotoViewers();

            this.BackColor = Color.FromArgb(68, 114, 196);
            // The handlers are attached here, so the placeholder behaviour only starts once the
            // form has loaded.
            this.operationTE.LostFocus += new EventHandler(operationTE_LostFocus);
            this.operationTE.GotFocus += new EventHandler(operationTE_GotFocus);

            // Attach LostFocus event handler to the TextBox
            this.UsernameCB.LostFocus += new EventHandler(UsernameCB_LostFocus);
            this.UsernameCB.GotFocus += new EventHandler(UsernameCB_GotFocus);

            this.PasswordTB.LostFocus += new EventHandler(PasswordTB_LostFocus);
            this.PasswordTB.GotFocus += new EventHandler(PasswordTB_GotFocus);

            // Attach KeyDown event handler to the TextBox
            this.UsernameCB.KeyDown += new KeyEventHandler(VerifyPassword);

            // The username is filled in last, after the handlers are attached.
            populateUsers();
        }
        #region Auto Clear
        /// ////////////// This part is for the Automatic Clearing of TextBox///////////////
        private void UsernameCB_LostFocus(object sender, EventArgs e)
        {
            // An empty box gets the gray "Username" placeholder. Any other text except the
            // placeholder is checked against Accounts.
            if (string.IsNullOrWhiteSpace(UsernameCB.Text))
            {
                this.UsernameCB.Text = "Username";
                this.UsernameCB.ForeColor = SystemColors.GrayText;
            }
            else if (UsernameCB.Text != "Username")
            {
                ValidateUsername(UsernameCB.Text);
            }
        }
        private void UsernameCB_GotFocus(object sender, EventArgs e)
        {
            // Only the exact placeholder text is cleared, so real input is kept when the box
            // regains focus.
            if (UsernameCB.Text == "Username")
            {
                this.UsernameCB.Text = "";
                this.UsernameCB.ForeColor = SystemColors.ControlText;
            }
        }
        private void PasswordTB_LostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(PasswordTB.Text))
            {
                this.PasswordTB.Text = "Password";
                this.PasswordTB.ForeColor = SystemColors.GrayText;
                // Masking is turned off so the "Password" placeholder can be read.
                this.PasswordTB.PasswordChar = '\0';
            }
            else if (PasswordTB.Text == "Password")
            {
                this.PasswordTB.ForeColor = SystemColors.GrayText;
                this.PasswordTB.Text = "Password";
            }
            else
            {
                // Real input is masked again when focus leaves the box.
                PasswordTB.PasswordChar = '●';
            }
        }
        private void PasswordTB_GotFocus(object sender, EventArgs e)
        {
            if (PasswordTB.Text == "Password")
            {
                this.PasswordTB.Text = "";
                this.PasswordTB.ForeColor = SystemColors.ControlText;
                this.PasswordTB.PasswordChar = '●';
            }
        }
        private void operationTE_LostFocus(object sender, EventArgs e)
        {
            if (operationTE.Text.Length <= 0)
            {
                // This works like the password placeholder: the prompt is shown unmasked in gray
                // whenever the box is empty.
                this.operationTE.Text = "Enter code..";
                this.operationTE.ForeColor = System.Drawing.SystemColors.GrayText;
                this.operationTE.PasswordChar = '\0';
            }
        }
        private void operationTE_GotFocus(object sender, EventArgs e)
        {
            if (operationTE.Text == "Enter code..")
            {
                this.operationTE.Text = "";
                this.operationTE.ForeColor = System.Drawing.SystemColors.ControlText;
                this.operationTE.PasswordChar = '●';
            }
        }
        #endregion
        private void picBox_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over the picture shows the password. Leaving it masks the text again,
            // including the placeholder if that is showing.
            this.PasswordTB.PasswordChar = '\0';
        }
        private void picBox_MouseLeave(object sender, EventArgs e)
        {
            this.PasswordTB.PasswordChar = '●';
        }

        private void picOperation_MouseEnter(object sender, EventArgs e)
        {
            this.operationTE.PasswordChar = '\0';
        }

        private void picOperation_MouseLeave(object sender, EventArgs e)
        {
            this.operationTE.PasswordChar = '●';
        }
        private void operationTE_TextChanged(object sender, EventArgs e)
        {
            // This runs on every change of the text, including placeholder swaps, and opens a new
            // connection each time.
            using (SQLiteConnection conn = new SQLiteConnection(Properties.Settings.Default.attdb_conString))
            {
                conn.Open();

                using (SQLiteCommand usernameFetchCmnd = new SQLiteCommand())
                {
                    usernameFetchCmnd.Connection = conn;
                    // The typed text is encrypted and then compared as a string with each stored
                    // "Operation Code" value. So it matches only if Encrypt gives the same text as
                    // the value that was stored.
                    string ps = StringCipher.Encrypt(operationTE.Text, "CIPHER_KEY_PLACEHOLDER");

                    usernameFetchCmnd.CommandText = "Select * from Options where OptionName = 'Operation Code'";
                    var codes = usernameFetchCmnd.ExecuteReader();

                    while (codes.Read())
                    {
                        if (ps == codes["Status"].ToString())
                        {
                            // One message is shown for each matching row; nothing else happens on
                            // a match.
                            MessageBox.Show("Operation code correct");
                        }
                    }
                }
            }
        }
        #region usernamespace
        //Populating and auto select based on saved windows username
        private void populateUsers()
        {
            // Get the current user's username
            string currentDeviceUsername = System.Environment.UserName;

            RegisterProperties.CheckPrefixedDeviceUsername(currentDeviceUsername);

            using (SQLiteConnection conn = new SQLiteConnection(Properties.Settings.Default.attdb_conString))
            {
                conn.Open();
                using (SQLiteCommand usernameFetchCmnd = new SQLiteCommand())
                {
                    usernameFetchCmnd.Connection = conn;
                    usernameFetchCmnd.CommandText = "Select username, current_device from Accounts where username is not null and username <> ''";
                    var userList = usernameFetchCmnd.ExecuteReader();
                    while (userList.Read())
                    {
                        string username = userList["username"].ToString();
                        if (username != null)
                        {
                            // This comparison is case-sensitive and uses the raw Windows name,
                            // unlike the upper-cased match in ValidateInput.
                            if (username == System.Environment.UserName)
                            {
                                UsernameCB.Text = username;
                                string current_device = userList["current_device"].ToString();
                                if (current_device != null )
                                {
                                    // The Windows name is removed and backslashes are trimmed from
                                    // both ends. For example, "PC01\abc" for user "abc" becomes
                                    // "PC01\" and then "PC01", which is passed on as the CPU
                                    // value.
                                    string cpu = current_device.Replace(System.Environment.UserName, "").Trim('\\');
                                    Register register = new Register();
                                    register.UpdateCPU(cpu);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void UsernameCB_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke runs a database query through ValidateUsername.
            ValidateUsername(UsernameCB.Text);
        }

        bool UsernameExist = false;
        /// <summary>
        /// ValidateUsername sets UsernameExist to true when any account name matches without regard
        /// to case, and to false otherwise; this method is the only place that writes it.
        /// </summary>
        private void ValidateUsername(string username)
        {
            bool usernameChecker = false;
            using (SQLiteConnection conn = new SQLiteConnection(Properties.Settings.Default.attdb_conString))
            {
                conn.Open();

                using (SQLiteCommand usernameFetchCmnd = new SQLiteCommand())
                {
                    usernameFetchCmnd.Connection = conn;
                    usernameFetchCmnd.CommandText = "Select username from Accounts where lower(username) = lower(@username) COLLATE NOCASE and username is not null";
                    usernameFetchCmnd.Parameters.AddWithValue("@username", username);
                    var userList = usernameFetchCmnd.ExecuteReader();
                    while (userList.Read())
                    {
                        string uname = userList["username"].ToString();
                        if (uname != null)
                        {
                            usernameChecker = true;
                            UsernameExist = true;
                        }
                    }
                    if (!usernameChecker)
                    {
                        usernameChecker = false;
                        UsernameExist = false;
                    }
                }
            }
        }
        #endregion

        #region Mouse Controls
        /// Mouse controls
        Point MDpos;
        private void Mouse_Down(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The grab point is kept in the form's client coordinates.
                this.MDpos = new Point(e.X, e.Y);
            }
        }

        private void Mouse_Move(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The form moves by the distance between the cursor and the grab point, so the
                // point under the cursor stays fixed. For example, grabbing at (10,5) and moving
                // to (14,5) adds 4 to Left.
                this.Left += e.X - this.MDpos.X;
                this.Top += e.Y - this.MDpos.Y;
            }
        }
        #endregion
    }
}
