/*
 * Dialog that lets the licensed user choose an alias kept in a MySQL users table, where rows are
 * matched by registration name and email. The constructor looks up the alias stored for
 * Program.licenseName and Program.licenseEmail, and an empty result marks the dialog as new. Each
 * edit of the alias disables OK, and the availability check enables it again only when no row
 * holds that alias. OK then either inserts a new row and publishes its id and alias to
 * uploadTrack, or updates the alias on the matching rows. DialogResult stays Cancel unless a save
 * succeeds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValteLor;
using MySql.Data.MySqlClient;

namespace velmelix
{
    public class editAlias : Form
    {
        #region Declarations

        /// <summary>
        /// True when no alias was found for the license name and email, which makes OK insert a row
        /// instead of updating one.
        /// </summary>
        bool isNew;
        string userAlias = "";
        /// <summary>
        /// Static, so all instances share it; both the constructor and getUserAlias assign a new
        /// connection to it.
        /// </summary>
        public static MySqlConnection connAlias;
        /// <summary>
        /// Evaluated once, when the class is first used, from fixed slices of MainForm.jtoken (16
        /// characters from offset 40, lower-cased, and 24 from offset 74), so jtoken must be at
        /// least 98 characters long or type initialization throws.
        /// </summary>
        public static string connStr = string.Format("server={0};port={1};uid={2};password={3};database={4}",
                                            "mysql.example", "3306",
                                            MainForm.jtoken.Substring(40, 16).ToLower(),
                                            MainForm.jtoken.Substring(74, 24),
                                            "trackdb");

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txbEmail;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblAvailable;
        private System.Windows.Forms.MaskedTextBox txbAlias;
        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.Label lblExplanation;
        private QuaneLio.RoButton btnAvailable1;
        private QuaneLio.RoButton btnOk;
        private QuaneLio.RoButton btnCancel;

        #endregion

        public editAlias()
        {
            InitializeComponent();

            Icon = System.Drawing.Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);

            connAlias = new MySqlConnection(connStr);

            // getUserAlias opens connAlias outside its try block, so a failed open propagates out
            // of the constructor. A missing alias comes back as an empty string.
            userAlias = getUserAlias();
            if (userAlias == null || userAlias == String.Empty)
            {
                userAlias = "";
                isNew = true;
            }

            // Preset so that any close that doesn't reach a successful save reports Cancel to the
            // caller.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            txbName.Text = Program.licenseName;
            txbEmail.Text = Program.licenseEmail;
            txbAlias.Text = userAlias;
            txbAlias.Select(0, 0);
            txbAlias.Focus();
        }

        #region Buttons

        void BtnCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Both branches end by closing the form. The result becomes OK only when the insert
        /// returns a positive id or the update completes without throwing. Any exception is shown
        /// through infoBox with its own code, and the form still closes.
        /// </summary>
        void BtnOkClick(object sender, EventArgs e)
        {
            if (isNew)
            {
                try
                {
                    string sqlAlias = "INSERT INTO users (us_alias, us_regname, us_regemail) " +
                                      "VALUES (@alias, @regname, @regemail);";

                    MySqlCommand cmdAlias = new MySqlCommand(sqlAlias, connAlias);
                    cmdAlias.Parameters.AddWithValue("@alias", txbAlias.Text);
                    cmdAlias.Parameters.AddWithValue("@regname", Program.licenseName);
                    cmdAlias.Parameters.AddWithValue("@regemail", Program.licenseEmail);
                    if (connAlias.State != System.Data.ConnectionState.Open)
                    {
                        connAlias.Open();
                    }
                    cmdAlias.ExecuteNonQuery();

                    // LastInsertedId is the auto-increment key produced by this INSERT. Only a
                    // positive id is passed on to uploadTrack.
                    int newUserId = Convert.ToInt32(cmdAlias.LastInsertedId);
                    if (newUserId > 0)
                    {
                        uploadTrack.userId = newUserId;
                        uploadTrack.userAlias = txbAlias.Text;
                        this.DialogResult = DialogResult.OK;
                    }

                    if (connAlias.State != ConnectionState.Closed)
                    {
                        connAlias.Close();
                    }

                }
                catch (Exception exx)
                {
                    infoBox.Display("Error ed56: " + exx.Message);
                }

            }
            else
            {
                try
                {
                    if (connAlias.State != System.Data.ConnectionState.Open)
                    {
                        connAlias.Open();
                    }
                    // Rows are matched on the read-only name and email boxes, which the
                    // constructor fills from the license values.
                    string sqlAlias2 = "UPDATE users SET us_alias = @alias " +
                                       "WHERE us_regname LIKE @regname AND " +
                                       "us_regemail LIKE @regemail;";
                    MySqlCommand cmdAlias2 = new MySqlCommand(sqlAlias2, connAlias);
                    cmdAlias2.Parameters.AddWithValue("@alias", txbAlias.Text);
                    cmdAlias2.Parameters.AddWithValue("@regname", txbName.Text);
                    cmdAlias2.Parameters.AddWithValue("@regemail", txbEmail.Text);
                    cmdAlias2.ExecuteNonQuery();

                    this.DialogResult = DialogResult.OK;
                }
                catch (Exception exx)
                {
                    infoBox.Display("Error ed76: " + exx.Message);
                }
                // Placed after the catch so the connection is closed whether or not the update
                // failed.
                if (connAlias.State != ConnectionState.Closed)
                {
                    connAlias.Close();
                }
            }

            this.Close();
        }

        #endregion

        #region Database methods

        /// <summary>
        /// Assigns a fresh connection to connAlias, then reads the alias for the license name and
        /// email. ExecuteScalar gives null when no row matches, and a NULL column arrives as
        /// DBNull, whose ToString is empty. Either case, or a query error, returns "".
        /// </summary>
        public string getUserAlias()
        {
            string returnAlias = "";

            string sql = "SELECT us_alias FROM users WHERE us_regname LIKE @regname AND " +
                         "us_regemail LIKE @regemail;";

            connAlias = new MySqlConnection(connStr);
            MySqlCommand cmd = new MySqlCommand(sql, connAlias);
            cmd.Parameters.AddWithValue("@regname", Program.licenseName);
            cmd.Parameters.AddWithValue("@regemail", Program.licenseEmail);
            if (connAlias.State != System.Data.ConnectionState.Open)
            {
                connAlias.Open();
            }
            if (connAlias.State != System.Data.ConnectionState.Open)
            {
                infoBox.Display("Cannot open database (ea117)");
            }
            try
            {
                object obj = cmd.ExecuteScalar();
                if (obj != null)
                {
                    returnAlias = obj.ToString();
                }
            }
            catch (Exception exx)
            {
                infoBox.Display("Error edal 136: " + exx.Message);
                return returnAlias;
            }

            return returnAlias;
        }


        /// <summary>
        /// Returns the highest us_id in the whole table through connAlias, so that connection must
        /// already be open. On an empty table MAX yields NULL, the conversion throws, and -1 is
        /// returned, as it is for any other failure.
        /// </summary>
        public int getUserId()
        {
            int returnId = -1;

            string sql = "SELECT MAX(us_id) FROM users;";

            MySqlCommand cmd = new MySqlCommand(sql, connAlias);
            try
            {
                returnId = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception exx)
            {
                infoBox.Display("Error ed 77: " + exx.Message);
            }

            return returnId;
        }

        #endregion

        void BtnAvailableClick(object sender, EventArgs e)
        {
            // The trimmed length must be 4 to 20 inclusive; for example "abc" (3) is rejected. The
            // 20-position mask already caps typed input at 20.
            if (txbAlias.Text.Trim().Length < 4 || txbAlias.Text.Trim().Length > 20)
            {
                infoBox.Display("Alias length should be 4 -20 characters");
                txbAlias.Focus();
                txbAlias.Select(0, 0);
                return;
            }

            // Runs on its own short-lived connection, which is closed and disposed before the UI
            // is updated, so the shared connAlias is left alone.
            string sql = "SELECT us_alias FROM users WHERE us_alias LIKE @alias;";

            try
            {
                string resultAlias = "";
                MySqlConnection connAss = new MySqlConnection(connStr);
                MySqlCommand command = new MySqlCommand(sql, connAss);
                command.Parameters.AddWithValue("@alias", txbAlias.Text.Trim());
                if (connAss.State != System.Data.ConnectionState.Open)
                {
                    connAss.Open();
                }

                object result = command.ExecuteScalar();
                if (result == null)
                {
                    resultAlias = "";
                }
                else
                {
                    resultAlias = result.ToString();
                }
                connAss.Close();
                connAss.Dispose();
                command.Dispose();
                // Any returned alias means the name is taken, so OK stays disabled until a
                // different alias passes the check.
                if (resultAlias == null || resultAlias == string.Empty)
                {
                    lblAvailable.Text = "Available";
                    lblAvailable.Visible = true;
                    btnOk.Enabled = true;
                }
                else
                {
                    lblAvailable.Text = "Already in use";
                    lblAvailable.Visible = true;
                    btnOk.Enabled = false;
                    txbAlias.Focus();
                }
            }
            catch (MySqlException myEx)
            {
                infoBox.Display("ed101: " + myEx.Message);
            }
            catch (Exception ex)
            {
                infoBox.Display("ed105: " + ex.Message);
            }
        }

        void TxbAliasTextChanged(object sender, EventArgs e)
        {
            // Any change voids an earlier availability result, so OK must wait for a new check.
            // stringNameOk warns about forbidden characters as the user types.
            btnOk.Enabled = false;
            stringNameOk(txbAlias.Text);
        }

        /// <summary>
        /// Tests whether a string can be used as an Alias string
        /// </summary>
        /// <param name="p_checkString">The string to test</param>
        /// <returns>True if it is allowed</returns>
        public static bool stringNameOk(string p_checkString)
        {
            bool returnValue = true;
            char[] notAllowed = { '<', '>', '\'', '!', '?', '/', '\\', ',' };
            string strFound = "";

            // Scans the forbidden characters in array order and stops at the first one present, so
            // only one is reported. For "a/b,c", '/' comes before ',' in the array and is the one
            // shown.
            for (int i = 0; i < notAllowed.Length; i++)
            {
                if (p_checkString.Contains(notAllowed[i].ToString()))
                {
                    strFound = notAllowed[i].ToString();
                    break;
                }
            }

            if (strFound.Length > 0)
            {
                infoBox.Display("The character '" + strFound + "' is not allowed in alias names");
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// With a space prompt character, a click can place the caret past the typed text.
        /// BeginInvoke defers the move to the end until the click's own caret handling has
        /// finished, so that handling can't override it.
        /// </summary>
        void TxbAliasClick(object sender, EventArgs e)
        {
            int cursorPos = txbAlias.SelectionStart;
            if (cursorPos > txbAlias.Text.Length)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    txbAlias.Select(txbAlias.Text.Length, 0);
                });
            }
        }

        /// <summary>
        /// Releases designer-created components only when disposing explicitly, then lets the base
        /// form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal minimum and maximum sizes fix the dialog's dimensions. The mask of twenty 'a'
        /// positions allows up to 20 optional letters or digits. The Cancel button also carries
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editAlias));
            this.lblExplanation = new System.Windows.Forms.Label();
            this.lblAlias = new System.Windows.Forms.Label();
            this.lblAvailable = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.txbEmail = new System.Windows.Forms.TextBox();
            this.txbAlias = new System.Windows.Forms.MaskedTextBox();
            this.btnAvailable1 = new QuaneLio.RoButton();
            this.btnOk = new QuaneLio.RoButton();
            this.btnCancel = new QuaneLio.RoButton();
            this.SuspendLayout();
            // 
            // lblExplanation
            // 
            this.lblExplanation.AutoSize = true;
            this.lblExplanation.Location = new System.Drawing.Point(12, 9);
            this.lblExplanation.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(300, 104);
            this.lblExplanation.TabIndex = 0;
            this.lblExplanation.Text = resources.GetString("lblExplanation.Text");
            // 
            // lblAlias
            // 
            this.lblAlias.AutoSize = true;
            this.lblAlias.Location = new System.Drawing.Point(14, 209);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(61, 13);
            this.lblAlias.TabIndex = 2;
            this.lblAlias.Text = "Alias name:";
            // 
            // lblAvailable
            // 
            this.lblAvailable.AutoSize = true;
            this.lblAvailable.Location = new System.Drawing.Point(207, 247);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Size = new System.Drawing.Size(19, 13);
            this.lblAvailable.TabIndex = 7;
            this.lblAvailable.Text = "??";
            this.lblAvailable.Visible = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(37, 141);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 8;
            this.lblName.Text = "Name:";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(40, 165);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(35, 13);
            this.lblEmail.TabIndex = 9;
            this.lblEmail.Text = "Email:";
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(81, 138);
            this.txbName.Name = "txbName";
            this.txbName.ReadOnly = true;
            this.txbName.Size = new System.Drawing.Size(236, 20);
            this.txbName.TabIndex = 10;
            // 
            // txbEmail
            // 
            this.txbEmail.Location = new System.Drawing.Point(81, 162);
            this.txbEmail.Name = "txbEmail";
            this.txbEmail.ReadOnly = true;
            this.txbEmail.Size = new System.Drawing.Size(236, 20);
            this.txbEmail.TabIndex = 11;
            // 
            // txbAlias
            // 
            this.txbAlias.Culture = new System.Globalization.CultureInfo("");
            this.txbAlias.Location = new System.Drawing.Point(81, 206);
            this.txbAlias.Mask = "aaaaaaaaaaaaaaaaaaaa";
            this.txbAlias.Name = "txbAlias";
            this.txbAlias.PromptChar = ' ';
            this.txbAlias.Size = new System.Drawing.Size(181, 20);
            this.txbAlias.TabIndex = 12;
            this.txbAlias.Click += new System.EventHandler(this.TxbAliasClick);
            this.txbAlias.TextChanged += new System.EventHandler(this.TxbAliasTextChanged);
            // 
            // btnAvailable1
            // 
            this.btnAvailable1.AutoSizeFont = false;
            this.btnAvailable1.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnAvailable1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAvailable1.BackImageScale = 100F;
            this.btnAvailable1.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnAvailable1.BorderWidth = 2;
            this.btnAvailable1.CornerRadius = 8;
            this.btnAvailable1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnAvailable1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAvailable1.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnAvailable1.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnAvailable1.FocussedBorderWidth = 2;
            this.btnAvailable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAvailable1.ForeColor = System.Drawing.Color.White;
            this.btnAvailable1.Location = new System.Drawing.Point(82, 242);
            this.btnAvailable1.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnAvailable1.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnAvailable1.MouseOverBorderWidth = 2;
            this.btnAvailable1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnAvailable1.Name = "btnAvailable1";
            this.btnAvailable1.Size = new System.Drawing.Size(110, 23);
            this.btnAvailable1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnAvailable1.TabIndex = 17;
            this.btnAvailable1.TemplateButton = null;
            this.btnAvailable1.Text = "Check availability";
            this.btnAvailable1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnAvailable1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnAvailable1.Transparency = 255;
            this.btnAvailable1.UseVisualStyleBackColor = false;
            this.btnAvailable1.Click += new System.EventHandler(this.BtnAvailableClick);
            // 
            // btnOk
            // 
            this.btnOk.AutoSizeFont = false;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOk.BackImageScale = 100F;
            this.btnOk.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnOk.BorderWidth = 2;
            this.btnOk.CornerRadius = 8;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnOk.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnOk.FocussedBorderWidth = 2;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(82, 282);
            this.btnOk.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnOk.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnOk.MouseOverBorderWidth = 2;
            this.btnOk.MouseOverForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(76, 23);
            this.btnOk.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnOk.TabIndex = 18;
            this.btnOk.TemplateButton = null;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnOk.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnOk.Transparency = 255;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSizeFont = false;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancel.BackImageScale = 100F;
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnCancel.BorderWidth = 2;
            this.btnCancel.CornerRadius = 8;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnCancel.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnCancel.FocussedBorderWidth = 2;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(175, 282);
            this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnCancel.MouseOverBorderWidth = 2;
            this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnCancel.TabIndex = 19;
            this.btnCancel.TemplateButton = null;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnCancel.Transparency = 255;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // editAlias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 317);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAvailable1);
            this.Controls.Add(this.txbAlias);
            this.Controls.Add(this.txbEmail);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblAvailable);
            this.Controls.Add(this.lblAlias);
            this.Controls.Add(this.lblExplanation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(345, 356);
            this.MinimumSize = new System.Drawing.Size(345, 356);
            this.Name = "editAlias";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit your identity";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
