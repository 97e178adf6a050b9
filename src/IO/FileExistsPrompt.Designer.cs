using System;
using System.Windows.Forms;

namespace Garvito.FTP.IO
{
    public class FileExistsPrompt : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this._lblExistingFile = new Infragistics.Win.Misc.UltraLabel();
            this._lblNewFile = new Infragistics.Win.Misc.UltraLabel();
            this._btnOk = new Infragistics.Win.Misc.UltraButton();
            this._chkApplyAlways = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this._optAction = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._optAction)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox1.Controls.Add(this._lblExistingFile);
            this.ultraGroupBox1.Controls.Add(this._lblNewFile);
            this.ultraGroupBox1.Controls.Add(this._btnOk);
            this.ultraGroupBox1.Controls.Add(this._chkApplyAlways);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(363, 190);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // _lblExistingFile
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this._lblExistingFile.Appearance = appearance1;
            this._lblExistingFile.Location = new System.Drawing.Point(12, 100);
            this._lblExistingFile.Name = "_lblExistingFile";
            this._lblExistingFile.Size = new System.Drawing.Size(182, 24);
            this._lblExistingFile.TabIndex = 9;
            // 
            // _lblNewFile
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this._lblNewFile.Appearance = appearance2;
            this._lblNewFile.Location = new System.Drawing.Point(12, 39);
            this._lblNewFile.Name = "_lblNewFile";
            this._lblNewFile.Size = new System.Drawing.Size(182, 24);
            this._lblNewFile.TabIndex = 8;
            // 
            // _btnOk
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnOk.Appearance = appearance3;
            this._btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance4.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnOk.HotTrackAppearance = appearance4;
            this._btnOk.Location = new System.Drawing.Point(132, 152);
            this._btnOk.Name = "_btnOk";
            appearance5.BackColor = System.Drawing.Color.Gainsboro;
            this._btnOk.PressedAppearance = appearance5;
            this._btnOk.ShowFocusRect = false;
            this._btnOk.ShowOutline = false;
            this._btnOk.Size = new System.Drawing.Size(79, 24);
            this._btnOk.TabIndex = 7;
            this._btnOk.Text = "Ok";
            this._btnOk.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // _chkApplyAlways
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this._chkApplyAlways.Appearance = appearance6;
            this._chkApplyAlways.BackColor = System.Drawing.Color.Transparent;
            this._chkApplyAlways.BackColorInternal = System.Drawing.Color.Transparent;
            this._chkApplyAlways.Location = new System.Drawing.Point(200, 94);
            this._chkApplyAlways.Name = "_chkApplyAlways";
            this._chkApplyAlways.Size = new System.Drawing.Size(149, 52);
            this._chkApplyAlways.TabIndex = 3;
            this._chkApplyAlways.Text = "Always use this action when a file already exists.";
            this._chkApplyAlways.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel2
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance7;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 74);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(114, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "with the following file?";
            // 
            // ultraGroupBox2
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox2.Appearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Black;
            this.ultraGroupBox2.ContentAreaAppearance = appearance9;
            this.ultraGroupBox2.Controls.Add(this._optAction);
            this.ultraGroupBox2.Location = new System.Drawing.Point(200, 12);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(150, 76);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Please select an action";
            // 
            // _optAction
            // 
            this._optAction.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedThin;
            this._optAction.CheckedIndex = 0;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Overwrite";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Do Not Overwrite";
            this._optAction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._optAction.ItemSpacingVertical = 10;
            this._optAction.Location = new System.Drawing.Point(11, 21);
            this._optAction.Name = "_optAction";
            this._optAction.Size = new System.Drawing.Size(133, 48);
            this._optAction.TabIndex = 0;
            this._optAction.Text = "Overwrite";
            this._optAction.MouseUp += new System.Windows.Forms.MouseEventHandler(this._optAction_MouseUp);
            // 
            // ultraLabel1
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance10;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(167, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Would you like to replace the file";
            // 
            // FileExistsPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 190);
            this.ControlBox = false;
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileExistsPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Already Exists";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._optAction)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _chkApplyAlways;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _optAction;
        private Infragistics.Win.Misc.UltraButton _btnOk;
        private Infragistics.Win.Misc.UltraLabel _lblExistingFile;
        private Infragistics.Win.Misc.UltraLabel _lblNewFile;

        private FileExistsOptions _option = FileExistsOptions.Overwrite;
        public FileExistsPrompt()
        {
            InitializeComponent();
        }

        public FileExistsPrompt(string newFile, string existingFile) : this()
        {
            this._lblNewFile.Text = newFile;
            this._lblExistingFile.Text = existingFile;
            
        }

        public FileExistsOptions SelectedOption
        {
            get
            {
                return _option; 
            }
        }

        public bool ApplySelectedAction
        {
            get
            {
                return this._chkApplyAlways.Checked;
            }
        }


        private void _btnOk_Click(object sender, EventArgs e)
        {
            _optAction_MouseUp(this._optAction, null);
            this.Close();
        }

        private void _optAction_MouseUp(object sender, MouseEventArgs e)
        {
            if (this._optAction.CheckedItem.DisplayText == "Overwrite")
            {
                _option = FileExistsOptions.Overwrite;
            }
            else
                if(this._optAction.CheckedItem.DisplayText == "Do Not Overwrite") 
           {
                _option = FileExistsOptions.Skip;
            }
        }
    }
}
