namespace Garvito.FTP.Client
{
    partial class LicenseNotification
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraGroupBox _background;
        private Infragistics.Win.Misc.UltraGroupBox _textArea;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _picInfo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        protected Infragistics.Win.Misc.UltraButton _btnViewFeatures;
        protected Infragistics.Win.Misc.UltraButton _btnUpgradeNow;
        protected Infragistics.Win.Misc.UltraButton _btnClose;
        private Infragistics.Win.Misc.UltraLabel _lblInformation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel _lblMessage;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseNotification));
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this._background = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this._lblInformation = new Infragistics.Win.Misc.UltraLabel();
            this._btnViewFeatures = new Infragistics.Win.Misc.UltraButton();
            this._btnUpgradeNow = new Infragistics.Win.Misc.UltraButton();
            this._btnClose = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._textArea = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._picInfo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._lblMessage = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this._background)).BeginInit();
            this._background.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textArea)).BeginInit();
            this._textArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // _background
            // 
            this._background.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this._background.Controls.Add(this.ultraGroupBox2);
            this._background.Controls.Add(this.ultraGroupBox1);
            this._background.Dock = System.Windows.Forms.DockStyle.Fill;
            this._background.Location = new System.Drawing.Point(0, 0);
            this._background.Name = "_background";
            this._background.Size = new System.Drawing.Size(593, 264);
            this._background.TabIndex = 0;
            this._background.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBox2.Controls.Add(this._lblInformation);
            this.ultraGroupBox2.Controls.Add(this._btnViewFeatures);
            this.ultraGroupBox2.Controls.Add(this._btnUpgradeNow);
            this.ultraGroupBox2.Controls.Add(this._btnClose);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox2.Location = new System.Drawing.Point(1, 179);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(591, 45);
            this.ultraGroupBox2.TabIndex = 1;
            // 
            // _lblInformation
            // 
            appearance1.ForeColor = System.Drawing.Color.DarkBlue;
            this._lblInformation.Appearance = appearance1;
            this._lblInformation.AutoSize = true;
            this._lblInformation.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lblInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._lblInformation.Location = new System.Drawing.Point(58, 14);
            this._lblInformation.Name = "_lblInformation";
            this._lblInformation.Size = new System.Drawing.Size(98, 16);
            this._lblInformation.TabIndex = 14;
            this._lblInformation.Text = "More Information";
            this._lblInformation.Click += new System.EventHandler(this._lblInformation_Click);
            // 
            // _btnViewFeatures
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnViewFeatures.Appearance = appearance5;
            this._btnViewFeatures.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance6.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnViewFeatures.HotTrackAppearance = appearance6;
            this._btnViewFeatures.Location = new System.Drawing.Point(245, 11);
            this._btnViewFeatures.Name = "_btnViewFeatures";
            appearance7.BackColor = System.Drawing.Color.Gainsboro;
            this._btnViewFeatures.PressedAppearance = appearance7;
            this._btnViewFeatures.ShowFocusRect = false;
            this._btnViewFeatures.ShowOutline = false;
            this._btnViewFeatures.Size = new System.Drawing.Size(142, 24);
            this._btnViewFeatures.TabIndex = 12;
            this._btnViewFeatures.Text = "View Deluxe Features";
            this._btnViewFeatures.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnViewFeatures.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnViewFeatures.Click += new System.EventHandler(this._btnViewFeatures_Click);
            // 
            // _btnUpgradeNow
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnUpgradeNow.Appearance = appearance8;
            this._btnUpgradeNow.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance9.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnUpgradeNow.HotTrackAppearance = appearance9;
            this._btnUpgradeNow.Location = new System.Drawing.Point(393, 11);
            this._btnUpgradeNow.Name = "_btnUpgradeNow";
            appearance10.BackColor = System.Drawing.Color.Gainsboro;
            this._btnUpgradeNow.PressedAppearance = appearance10;
            this._btnUpgradeNow.ShowFocusRect = false;
            this._btnUpgradeNow.ShowOutline = false;
            this._btnUpgradeNow.Size = new System.Drawing.Size(97, 24);
            this._btnUpgradeNow.TabIndex = 11;
            this._btnUpgradeNow.Text = "Upgrade Now";
            this._btnUpgradeNow.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnUpgradeNow.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnUpgradeNow.Click += new System.EventHandler(this._btnUpgradeNow_Click);
            // 
            // _btnClose
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnClose.Appearance = appearance11;
            this._btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance12.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnClose.HotTrackAppearance = appearance12;
            this._btnClose.Location = new System.Drawing.Point(496, 11);
            this._btnClose.Name = "_btnClose";
            appearance13.BackColor = System.Drawing.Color.Gainsboro;
            this._btnClose.PressedAppearance = appearance13;
            this._btnClose.ShowFocusRect = false;
            this._btnClose.ShowOutline = false;
            this._btnClose.Size = new System.Drawing.Size(79, 24);
            this._btnClose.TabIndex = 10;
            this._btnClose.Text = "Close";
            this._btnClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // ultraGroupBox1
            // 
            appearance14.BorderColor = System.Drawing.Color.White;
            appearance14.BorderColor2 = System.Drawing.Color.White;
            appearance14.BorderColor3DBase = System.Drawing.Color.White;
            this.ultraGroupBox1.Appearance = appearance14;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular3D;
            appearance15.BorderColor = System.Drawing.Color.White;
            this.ultraGroupBox1.ContentAreaAppearance = appearance15;
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraPictureBox1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(1, 224);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(591, 39);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // ultraLabel5
            // 
            appearance16.ForeColor = System.Drawing.Color.DarkBlue;
            this.ultraLabel5.Appearance = appearance16;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ultraLabel5.Location = new System.Drawing.Point(58, 12);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(462, 16);
            this.ultraLabel5.TabIndex = 2;
            this.ultraLabel5.Text = "Upgrade to FTP Client Deluxe Today! Your key is provided instantly upon purchase." +
                "";
            this.ultraLabel5.Click += new System.EventHandler(this.ultraLabel5_Click);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ultraPictureBox1.Location = new System.Drawing.Point(11, 10);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(24, 23);
            this.ultraPictureBox1.TabIndex = 0;
            // 
            // _textArea
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this._textArea.Appearance = appearance17;
            this._textArea.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this._textArea.Controls.Add(this.ultraGroupBox4);
            this._textArea.Controls.Add(this.ultraGroupBox3);
            this._textArea.Controls.Add(this.ultraLabel1);
            this._textArea.Controls.Add(this._picInfo);
            this._textArea.Dock = System.Windows.Forms.DockStyle.Top;
            this._textArea.Location = new System.Drawing.Point(0, 0);
            this._textArea.Name = "_textArea";
            this._textArea.Size = new System.Drawing.Size(593, 179);
            this._textArea.TabIndex = 1;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ultraLabel6.Location = new System.Drawing.Point(4, 95);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(531, 61);
            this.ultraLabel6.TabIndex = 5;
            this.ultraLabel6.Text = resources.GetString("ultraLabel6.Text");
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ultraLabel4.Location = new System.Drawing.Point(4, 73);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(242, 16);
            this.ultraLabel4.TabIndex = 4;
            this.ultraLabel4.Text = "This is one of those features you would get.";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ultraLabel3.Location = new System.Drawing.Point(4, 51);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(497, 16);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Many additional features become available if you choose to upgrade to the Delux" +
                "e Edition.";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ultraLabel2.Location = new System.Drawing.Point(4, 12);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(531, 33);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Yes, this program is free for both personal and commercial use. You are welcome " +
                "to use it in its free version for as long as you like.";
            // 
            // ultraLabel1
            // 
            appearance18.ForeColor = System.Drawing.Color.DarkBlue;
            this.ultraLabel1.Appearance = appearance18;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(59, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(338, 19);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "This feature is only available in the Deluxe Edition";
            // 
            // _picInfo
            // 
            this._picInfo.BorderShadowColor = System.Drawing.Color.Empty;
            this._picInfo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._picInfo.Image = ((object)(resources.GetObject("_picInfo.Image")));
            this._picInfo.Location = new System.Drawing.Point(12, 12);
            this._picInfo.Name = "_picInfo";
            this._picInfo.Size = new System.Drawing.Size(41, 38);
            this._picInfo.TabIndex = 0;
            // 
            // _lblMessage
            // 
            this._lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._lblMessage.Location = new System.Drawing.Point(6, 12);
            this._lblMessage.Name = "_lblMessage";
            this._lblMessage.Size = new System.Drawing.Size(505, 21);
            this._lblMessage.TabIndex = 6;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox3.Controls.Add(this._lblMessage);
            this.ultraGroupBox3.Location = new System.Drawing.Point(59, 41);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(525, 36);
            this.ultraGroupBox3.TabIndex = 7;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox4.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox4.Location = new System.Drawing.Point(59, 81);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(525, 160);
            this.ultraGroupBox4.TabIndex = 8;
            // 
            // LicenseNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 264);
            this.Controls.Add(this._textArea);
            this.Controls.Add(this._background);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseNotification";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Feature Not Available";
            ((System.ComponentModel.ISupportInitialize)(this._background)).EndInit();
            this._background.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textArea)).EndInit();
            this._textArea.ResumeLayout(false);
            this._textArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
