/*
 * Shows a small dialog that collects a registered name and a license key and checks them with
 * LicenseChecker.Licensed. Valid pairs are encrypted with Crypto.EncryptString and saved through
 * the application settings before the form closes. The Submit button and the Enter key both route
 * to the same click handler, and Escape closes the form without saving. A link opens the product
 * purchase page through FileSystemSupport.Open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvito.FTP.Client
{
    #region Main License Form class

    public class License : System.Windows.Forms.Form
	{
        /// <summary>
        /// Logger for the declaring type; it is written to only when storing the license data
        /// fails, and only if error logging is enabled.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Holds the encrypted key and name; its Save call writes them to the settings store.
		/// </summary>
		private Garvito.FTP.Client.Properties.Settings appSettings = new Garvito.FTP.Client.Properties.Settings();

		#region Private form variables

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraGroupBox _groupBG;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor CompanyNameTxtbx;
		private Infragistics.Win.Misc.UltraButton _btnSubmit;
		private System.Windows.Forms.LinkLabel GetKeyLink;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor LicenseKeyTxtbx;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="License"/> class.
		/// </summary>
		public License()
		{
			InitializeComponent();
			// KeyPreview lets the form's KeyDown handler see Enter and Escape before the focused
			// text box does, so the shortcuts work whichever field has focus.
			this.KeyPreview = true;
        }

		#endregion

		#region Control event handlers

		/// <summary>
		/// Handles the Click event of the _btnNew control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _btnNew_Click(object sender, System.EventArgs e)
		{
			// The checks run from the broadest case to the narrowest, so each message names every
			// missing field. Both fields empty gives the combined prompt; otherwise the one empty
			// field is named. Only a length of 0 counts as empty, so whitespace-only input reaches
			// LicenseChecker.
			if(CompanyNameTxtbx.Text.Length == 0 && LicenseKeyTxtbx.Text.Length == 0)
			{
				System.Windows.Forms.MessageBox.Show("Please enter a registered company or user name and a license key.", "Missing Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}
			if(CompanyNameTxtbx.Text.Length == 0)
			{
				System.Windows.Forms.MessageBox.Show("Please enter a registered company or user name.", "Missing Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}
			if(LicenseKeyTxtbx.Text.Length == 0)
			{
				System.Windows.Forms.MessageBox.Show("Please enter a registered license key.", "Missing Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}
			// Arguments go key first, then name.
			if(LicenseChecker.Licensed(LicenseKeyTxtbx.Text, CompanyNameTxtbx.Text))
			{
				try
				{
					// Encrypt key and username.
					appSettings.LicenseKey = Crypto.EncryptString(LicenseKeyTxtbx.Text);
					// Both values are encrypted before they are assigned, so the settings never
					// receive plain text. Save is reached only after both encryptions succeed; any
					// exception from them or from Save goes to the catch.
					appSettings.CompanyName = Crypto.EncryptString(CompanyNameTxtbx.Text);
					// Save license information.
					appSettings.Save();
					
					// Notify of successful validation.
					System.Windows.Forms.MessageBox.Show("User and license key were accepted. Thank you!", "Valid License", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
				catch(Exception exc)
				{
					// Failed to encrypt and store license information.
					System.Windows.Forms.MessageBox.Show("An error occurred storing the user and license key. Please contact customer support.", "Error Encountered", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					if(_log.IsErrorEnabled)
						_log.Error(string.Format("An error occurred encrypting and storing the license and user data. Error: {0}", exc.Message), exc);
				}

				// The form closes after a valid key whether storing succeeded or not. An invalid
				// key skips this and leaves the form open for another try.
				this.Close();
			}
			else
				System.Windows.Forms.MessageBox.Show("The license key you entered is invalid. Please enter a valid key.", "Invalid Key", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Handles the LinkClicked event of the GetKeyLink control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
		private void GetKeyLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Any failure to open the page is caught and shown only as a generic message; nothing
			// is logged.
			try
			{
				// Try to open the basic products and purchasing web page.
				Garvito.FTP.IO.FileSystemSupport.Open("http://www.vendor.example/products.cfm");
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Unable to open link.");
			}
		}

		/// <summary>
		/// Handles the KeyDown event of the License control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		private void License_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Listen for key presses.
			if(e.KeyCode == Keys.Return) // Enter or Return key.
				this._btnSubmit.PerformClick();
			else if(e.KeyCode == Keys.Escape) // Escape key.
				this.Close();
		}

		#endregion

		#region Dispose unmanaged resources used

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the call came from Dispose(), so the designer components are
			// released. When it is false, these managed objects are skipped.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base form always runs its own cleanup, whichever path was taken above.
			base.Dispose( disposing );
        }

		#endregion

		#region Form designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            this._groupBG = new Infragistics.Win.Misc.UltraGroupBox();
            this.GetKeyLink = new System.Windows.Forms.LinkLabel();
            this.LicenseKeyTxtbx = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._btnSubmit = new Infragistics.Win.Misc.UltraButton();
            this.CompanyNameTxtbx = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._groupBG)).BeginInit();
            this._groupBG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LicenseKeyTxtbx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyNameTxtbx)).BeginInit();
            this.SuspendLayout();
            // 
            // _groupBG
            // 
            this._groupBG.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this._groupBG.Controls.Add(this.GetKeyLink);
            this._groupBG.Controls.Add(this.LicenseKeyTxtbx);
            this._groupBG.Controls.Add(this.ultraLabel2);
            this._groupBG.Controls.Add(this._btnSubmit);
            this._groupBG.Controls.Add(this.CompanyNameTxtbx);
            this._groupBG.Controls.Add(this.ultraLabel1);
            this._groupBG.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupBG.Location = new System.Drawing.Point(0, 0);
            this._groupBG.Name = "_groupBG";
            this._groupBG.Size = new System.Drawing.Size(374, 150);
            this._groupBG.TabIndex = 0;
            this._groupBG.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // GetKeyLink
            // 
            this.GetKeyLink.AutoSize = true;
            this.GetKeyLink.BackColor = System.Drawing.Color.Transparent;
            this.GetKeyLink.Location = new System.Drawing.Point(15, 121);
            this.GetKeyLink.Name = "GetKeyLink";
            this.GetKeyLink.Size = new System.Drawing.Size(45, 13);
            this.GetKeyLink.TabIndex = 11;
            this.GetKeyLink.TabStop = true;
            this.GetKeyLink.Text = "Get Key";
            this.GetKeyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.GetKeyLink_LinkClicked);
            // 
            // LicenseKeyTxtbx
            // 
            this.LicenseKeyTxtbx.Location = new System.Drawing.Point(12, 85);
            this.LicenseKeyTxtbx.Name = "LicenseKeyTxtbx";
            this.LicenseKeyTxtbx.Size = new System.Drawing.Size(348, 21);
            this.LicenseKeyTxtbx.TabIndex = 2;
            this.LicenseKeyTxtbx.Text = "Paste key here";
            // 
            // ultraLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(12, 62);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(32, 17);
            this.ultraLabel2.TabIndex = 9;
            this.ultraLabel2.Text = "Key:";
            // 
            // _btnSubmit
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnSubmit.Appearance = appearance1;
            this._btnSubmit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance24.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnSubmit.HotTrackAppearance = appearance24;
            this._btnSubmit.Location = new System.Drawing.Point(281, 117);
            this._btnSubmit.Name = "_btnSubmit";
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            this._btnSubmit.PressedAppearance = appearance3;
            this._btnSubmit.ShowFocusRect = false;
            this._btnSubmit.ShowOutline = false;
            this._btnSubmit.Size = new System.Drawing.Size(79, 24);
            this._btnSubmit.TabIndex = 4;
            this._btnSubmit.Text = "Submit";
            this._btnSubmit.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnSubmit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnSubmit.Click += new System.EventHandler(this._btnNew_Click);
            // 
            // CompanyNameTxtbx
            // 
            this.CompanyNameTxtbx.Location = new System.Drawing.Point(12, 35);
            this.CompanyNameTxtbx.Name = "CompanyNameTxtbx";
            this.CompanyNameTxtbx.Size = new System.Drawing.Size(348, 21);
            this.CompanyNameTxtbx.TabIndex = 1;
            this.CompanyNameTxtbx.Text = "Enter company or user name here";
            // 
            // ultraLabel1
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance31;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(95, 17);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Registered To:";
            // 
            // License
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 150);
            this.Controls.Add(this._groupBG);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "License";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.License_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this._groupBG)).EndInit();
            this._groupBG.ResumeLayout(false);
            this._groupBG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LicenseKeyTxtbx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyNameTxtbx)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

    #endregion
}
