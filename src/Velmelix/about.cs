/*
 * Shows an About dialog listing program version and build time, folders, license state, Windows
 * version, UI culture, decimal separator and length units. All values are read once in the
 * constructor from static settings on Program and MainForm, from the executable file, and from
 * ValteLor.SysTool. The text of an embedded resource is then loaded into the rich text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Data.SQLite;
using GMap.NET;

namespace velmelix
{
	public class about : Form
	{
		public about()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so it replaces the icon the designer loaded from the
			// resources with the executable's own associated icon.
			Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			
			// Overwrites the designer title "      About" with the application name prefix.
			this.Text = MainForm.appName + "  About";
			
			setVersionDate();
			lblPath.Text = "Program folder: " + Program.StartupFolder;
			lblDataPath.Text = "Data folder: " + Program.VelmelixDataFolder;
			
			setLicenseText();
			lblOsInfo.Text =
					this.getWindowsVersionWithBuildNr() + "  (" +
					CultureInfo.InstalledUICulture.ThreeLetterWindowsLanguageName + ")";
			lblCultureInfo.Text =  
					"Region: " + CultureInfo.CurrentUICulture.Name + 
					"    Decimal:";
			// The separator gets its own 16 pt label placed right after lblCultureInfo, whose text
			// ends with "Decimal:".
			lblDecimalSeparator.Text = MainForm.decimalSeparator;
			lblUnits.Text = "Units: " + general.InitialCap(MainForm.LengthUnit);;
			Assembly assembly = Assembly.GetExecutingAssembly();
			string nameSpace = "velmelix.about.txt";	// namespace is used as a folder name
			Stream resourceStream = assembly.GetManifestResourceStream(nameSpace);
			// The labels are already filled at this point. If the resource is missing, rtbAbout
			// keeps the designer text loaded from the form resources.
			if (resourceStream == null) {
				ValteLor.infoBox.Display("no about file found");
				return; }
			StreamReader streamReader = new StreamReader(resourceStream);
			if (streamReader == null) {
				ValteLor.infoBox.Display("error reading about file");
				return; }
			string taFile = streamReader.ReadToEnd();
			rtbAbout.Text = taFile;
		}
		
		public string getWindowsVersionWithBuildNr()
		
		{
			// Builds "Windows version: " followed by the version, a space, the bitness, ", release
			// " and the build number, all taken from SysTool.
			string windowsVersionInfo =
					"Windows version: " +
					ValteLor.SysTool.GetWindowsVersion() + " " +
					ValteLor.SysTool.Get32or64bit() + ", release " +
					ValteLor.SysTool.GetWindowsBuildNr();
			return windowsVersionInfo;
		}
		
		void setLicenseText()
		{
			String dSepString = MainForm.decimalSeparator;
			
			// Cases 1 and 3 both show "Free version". Any other value leaves the designer
			// placeholder "???".
			switch (Program.versionInfo) {
				case 1: 		// full version
					lblLicenseInfo.Text = "Free version";
					break;
				case 2: 		// limited trial version
					lblLicenseInfo.Text = "Trial version (expires " + Program.trialExpireDate.ToShortDateString() + ")";
					break;
				case 3: 		// expired trial version
					lblLicenseInfo.Text = "Free version";
					break;
			}
		}

		
		void setVersionDate() {
			// The time shown is the last write time of velmelix.exe in the startup folder,
			// formatted with the current culture.
			string nameWithPath = Program.StartupFolder + "\\velmelix.exe";
			FileInfo pi = new FileInfo(nameWithPath);
			lblVersionDate.Text =
					"Version " + Program.AppVersion + "    " +
					pi.LastWriteTime.ToShortDateString() + "  " +
					pi.LastWriteTime.ToShortTimeString();
		}
		
		/// <summary>
		/// These empty handlers are subscribed in InitializeComponent, so deleting one also means
		/// removing its Click line there.
		/// </summary>
		void LblLicenseInfoClick(object sender, EventArgs e)
		{
			
		}
		
		void LblPathClick(object sender, EventArgs e)
		{
			
		}
		
		void LblOsInfoClick(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// The button also has DialogResult.Cancel and is the form's CancelButton, so Escape closes
		/// the dialog the same way.
		/// </summary>
		void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();	// = Dispose() for each item in the list
			}
			base.Dispose(disposing);
		}
		
		#region Windows Forms Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(about));
			this.rtbAbout = new System.Windows.Forms.RichTextBox();
			this.lblLicenseInfo = new System.Windows.Forms.Label();
			this.lblPath = new System.Windows.Forms.Label();
			this.lblVersionDate = new System.Windows.Forms.Label();
			this.lblOsInfo = new System.Windows.Forms.Label();
			this.lblDataPath = new System.Windows.Forms.Label();
			this.lblCultureInfo = new System.Windows.Forms.Label();
			this.lblDecimalSeparator = new System.Windows.Forms.Label();
			this.lblUnits = new System.Windows.Forms.Label();
			this.btnCancel = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// rtbAbout
			// 
			this.rtbAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rtbAbout.Location = new System.Drawing.Point(12, 154);
			this.rtbAbout.MinimumSize = new System.Drawing.Size(267, 172);
			this.rtbAbout.Name = "rtbAbout";
			this.rtbAbout.Size = new System.Drawing.Size(536, 278);
			this.rtbAbout.TabIndex = 0;
			this.rtbAbout.Text = resources.GetString("rtbAbout.Text");
			// 
			// lblLicenseInfo
			// 
			this.lblLicenseInfo.Location = new System.Drawing.Point(40, 72);
			this.lblLicenseInfo.Name = "lblLicenseInfo";
			this.lblLicenseInfo.Size = new System.Drawing.Size(430, 16);
			this.lblLicenseInfo.TabIndex = 2;
			this.lblLicenseInfo.Text = "???";
			this.lblLicenseInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLicenseInfo.Click += new System.EventHandler(this.LblLicenseInfoClick);
			// 
			// lblPath
			// 
			this.lblPath.Location = new System.Drawing.Point(40, 28);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(430, 16);
			this.lblPath.TabIndex = 3;
			this.lblPath.Text = "??";
			this.lblPath.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblPath.Click += new System.EventHandler(this.LblPathClick);
			// 
			// lblVersionDate
			// 
			this.lblVersionDate.Location = new System.Drawing.Point(40, 6);
			this.lblVersionDate.Name = "lblVersionDate";
			this.lblVersionDate.Size = new System.Drawing.Size(430, 16);
			this.lblVersionDate.TabIndex = 4;
			this.lblVersionDate.Text = "?";
			this.lblVersionDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblOsInfo
			// 
			this.lblOsInfo.Location = new System.Drawing.Point(32, 94);
			this.lblOsInfo.Name = "lblOsInfo";
			this.lblOsInfo.Size = new System.Drawing.Size(447, 16);
			this.lblOsInfo.TabIndex = 5;
			this.lblOsInfo.Text = "?";
			this.lblOsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblOsInfo.Click += new System.EventHandler(this.LblOsInfoClick);
			// 
			// lblDataPath
			// 
			this.lblDataPath.Location = new System.Drawing.Point(40, 50);
			this.lblDataPath.Name = "lblDataPath";
			this.lblDataPath.Size = new System.Drawing.Size(430, 16);
			this.lblDataPath.TabIndex = 6;
			this.lblDataPath.Text = "??";
			this.lblDataPath.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCultureInfo
			// 
			this.lblCultureInfo.Location = new System.Drawing.Point(100, 122);
			this.lblCultureInfo.Name = "lblCultureInfo";
			this.lblCultureInfo.Size = new System.Drawing.Size(149, 13);
			this.lblCultureInfo.TabIndex = 18;
			this.lblCultureInfo.Text = "Region: EN-US      Decimal";
			this.lblCultureInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDecimalSeparator
			// 
			this.lblDecimalSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDecimalSeparator.Location = new System.Drawing.Point(245, 109);
			this.lblDecimalSeparator.Name = "lblDecimalSeparator";
			this.lblDecimalSeparator.Size = new System.Drawing.Size(18, 25);
			this.lblDecimalSeparator.TabIndex = 19;
			this.lblDecimalSeparator.Text = ",";
			this.lblDecimalSeparator.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(274, 122);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(64, 13);
			this.lblUnits.TabIndex = 20;
			this.lblUnits.Text = "units: Metric";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.AutoSizeFont = false;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCancel.BackImageScale = 100F;
			this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnCancel.BorderWidth = 2;
			this.btnCancel.CornerRadius = 8;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;  
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnCancel.FocussedBorderWidth = 2;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(232, 444);
			this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnCancel.MouseOverBorderWidth = 2;
			this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 23);
			this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCancel.TabIndex = 17;
			this.btnCancel.TemplateButton = null;
			this.btnCancel.Text = "Close";
			this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnCancel.Transparency = 255;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// about
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(553, 474);
			this.Controls.Add(this.lblUnits);
			this.Controls.Add(this.lblCultureInfo);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblDataPath);
			this.Controls.Add(this.lblOsInfo);
			this.Controls.Add(this.lblVersionDate);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.lblLicenseInfo);
			this.Controls.Add(this.rtbAbout);
			this.Controls.Add(this.lblDecimalSeparator);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(569, 513);
			this.Name = "about";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "      About";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// InitializeComponent never assigns this container, so Dispose skips it while it is null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblDataPath;
		private System.Windows.Forms.Label lblOsInfo;
		private System.Windows.Forms.Label lblVersionDate;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Label lblLicenseInfo;
		private System.Windows.Forms.RichTextBox rtbAbout;
		private QuaneLio.RoButton btnCancel;
		private System.Windows.Forms.Label lblCultureInfo;
		private System.Windows.Forms.Label lblDecimalSeparator;
		private System.Windows.Forms.Label lblUnits;
		#endregion
	}
}
