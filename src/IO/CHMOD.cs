/*
 * Dialog that lets the user edit Unix-style read/write/execute flags for one or more FTP files and
 * applies them with a CHMOD site command. The constructor builds the controls.
 * InitializePermissions then reads each file's permission string and ticks the nine check boxes,
 * marking a box indeterminate where the files disagree. The files and connection are kept in
 * fields for the OK handler. That handler turns the boxes back into a numeric mode per file, sends
 * it over the connection and, on success, rewrites that file's stored permission string. Cancel
 * closes the form without touching any file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Garvito.FTP;
using EnterpriseDT.Net.Ftp;

namespace Garvito.FTP.IO
{
	using FTPFile = EnterpriseDT.Net.Ftp.FTPFile;
    /// <summary>
    /// Holds the connection and file selection passed to its constructor; no permission change
    /// happens until Ok is clicked.
    /// </summary>
    public class CHMOD : Form
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox _groupBackground;
        private Label _lblFileName;
        private Label _lblFile;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private CheckBox _chkPublicExecute;
        private CheckBox _chkPublicWrite;
        private CheckBox _chkPublicRead;
        private GroupBox groupBox2;
        private CheckBox _chkGroupExecute;
        private CheckBox _chkGroupWrite;
        private CheckBox _chkGroupRead;
        private CheckBox _chkOwnerExecute;
        private CheckBox _chkOwnerWrite;
        private CheckBox _chkOwnerRead;
        private Infragistics.Win.Misc.UltraButton _btnCancel;
        private Infragistics.Win.Misc.UltraButton _btnOk;
        /// <summary>
        /// Connection that carries the CHMOD commands sent by the OK handler; stored by the
        /// constructor.
        /// </summary>
        private SecureFTPConnection _connection;
        /// <summary>
        /// Files being edited; the OK handler updates each one's Permissions in place after its
        /// command succeeds.
        /// </summary>
        private FTPFile[] _files;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog: three group boxes of Read/Write/Execute check boxes for
        /// owner, group and public, a prompt label, an initially empty file-name label, and
        /// Ok/Cancel buttons wired to their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this._groupBackground = new Infragistics.Win.Misc.UltraGroupBox();
            this._btnCancel = new Infragistics.Win.Misc.UltraButton();
            this._btnOk = new Infragistics.Win.Misc.UltraButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._chkPublicExecute = new System.Windows.Forms.CheckBox();
            this._chkPublicWrite = new System.Windows.Forms.CheckBox();
            this._chkPublicRead = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._chkGroupExecute = new System.Windows.Forms.CheckBox();
            this._chkGroupWrite = new System.Windows.Forms.CheckBox();
            this._chkGroupRead = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._chkOwnerExecute = new System.Windows.Forms.CheckBox();
            this._chkOwnerWrite = new System.Windows.Forms.CheckBox();
            this._chkOwnerRead = new System.Windows.Forms.CheckBox();
            this._lblFileName = new System.Windows.Forms.Label();
            this._lblFile = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._groupBackground)).BeginInit();
            this._groupBackground.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBackground
            // 
            this._groupBackground.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this._groupBackground.Controls.Add(this._btnCancel);
            this._groupBackground.Controls.Add(this._btnOk);
            this._groupBackground.Controls.Add(this.groupBox3);
            this._groupBackground.Controls.Add(this.groupBox2);
            this._groupBackground.Controls.Add(this.groupBox1);
            this._groupBackground.Controls.Add(this._lblFileName);
            this._groupBackground.Controls.Add(this._lblFile);
            this._groupBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupBackground.Location = new System.Drawing.Point(0, 0);
            this._groupBackground.Name = "_groupBackground";
            this._groupBackground.Size = new System.Drawing.Size(352, 274);
            this._groupBackground.TabIndex = 0;
            this._groupBackground.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // _btnCancel
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnCancel.Appearance = appearance8;
            this._btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007CommandButton;
            appearance10.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnCancel.HotTrackAppearance = appearance10;
            this._btnCancel.Location = new System.Drawing.Point(261, 240);
            this._btnCancel.Name = "_btnCancel";
            appearance9.BackColor = System.Drawing.Color.Gainsboro;
            this._btnCancel.PressedAppearance = appearance9;
            this._btnCancel.ShowFocusRect = false;
            this._btnCancel.ShowOutline = false;
            this._btnCancel.Size = new System.Drawing.Size(79, 24);
            this._btnCancel.TabIndex = 9;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnOk
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnOk.Appearance = appearance11;
            this._btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007CommandButton;
            appearance13.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnOk.HotTrackAppearance = appearance13;
            this._btnOk.Location = new System.Drawing.Point(176, 240);
            this._btnOk.Name = "_btnOk";
            appearance12.BackColor = System.Drawing.Color.Gainsboro;
            this._btnOk.PressedAppearance = appearance12;
            this._btnOk.ShowFocusRect = false;
            this._btnOk.ShowOutline = false;
            this._btnOk.Size = new System.Drawing.Size(79, 24);
            this._btnOk.TabIndex = 8;
            this._btnOk.Text = "Ok";
            this._btnOk.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this._chkPublicExecute);
            this.groupBox3.Controls.Add(this._chkPublicWrite);
            this.groupBox3.Controls.Add(this._chkPublicRead);
            this.groupBox3.Location = new System.Drawing.Point(15, 182);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(325, 52);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Public Permissions";
            // 
            // _chkPublicExecute
            // 
            this._chkPublicExecute.AutoSize = true;
            this._chkPublicExecute.Location = new System.Drawing.Point(234, 22);
            this._chkPublicExecute.Name = "_chkPublicExecute";
            this._chkPublicExecute.Size = new System.Drawing.Size(65, 17);
            this._chkPublicExecute.TabIndex = 2;
            this._chkPublicExecute.Text = "Execute";
            this._chkPublicExecute.UseVisualStyleBackColor = true;
            // 
            // _chkPublicWrite
            // 
            this._chkPublicWrite.AutoSize = true;
            this._chkPublicWrite.Location = new System.Drawing.Point(131, 22);
            this._chkPublicWrite.Name = "_chkPublicWrite";
            this._chkPublicWrite.Size = new System.Drawing.Size(51, 17);
            this._chkPublicWrite.TabIndex = 1;
            this._chkPublicWrite.Text = "Write";
            this._chkPublicWrite.UseVisualStyleBackColor = true;
            // 
            // _chkPublicRead
            // 
            this._chkPublicRead.AutoSize = true;
            this._chkPublicRead.Location = new System.Drawing.Point(25, 22);
            this._chkPublicRead.Name = "_chkPublicRead";
            this._chkPublicRead.Size = new System.Drawing.Size(52, 17);
            this._chkPublicRead.TabIndex = 0;
            this._chkPublicRead.Text = "Read";
            this._chkPublicRead.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this._chkGroupExecute);
            this.groupBox2.Controls.Add(this._chkGroupWrite);
            this.groupBox2.Controls.Add(this._chkGroupRead);
            this.groupBox2.Location = new System.Drawing.Point(15, 124);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(325, 52);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Group Permissions";
            // 
            // _chkGroupExecute
            // 
            this._chkGroupExecute.AutoSize = true;
            this._chkGroupExecute.Location = new System.Drawing.Point(234, 22);
            this._chkGroupExecute.Name = "_chkGroupExecute";
            this._chkGroupExecute.Size = new System.Drawing.Size(65, 17);
            this._chkGroupExecute.TabIndex = 2;
            this._chkGroupExecute.Text = "Execute";
            this._chkGroupExecute.UseVisualStyleBackColor = true;
            // 
            // _chkGroupWrite
            // 
            this._chkGroupWrite.AutoSize = true;
            this._chkGroupWrite.Location = new System.Drawing.Point(131, 22);
            this._chkGroupWrite.Name = "_chkGroupWrite";
            this._chkGroupWrite.Size = new System.Drawing.Size(51, 17);
            this._chkGroupWrite.TabIndex = 1;
            this._chkGroupWrite.Text = "Write";
            this._chkGroupWrite.UseVisualStyleBackColor = true;
            // 
            // _chkGroupRead
            // 
            this._chkGroupRead.AutoSize = true;
            this._chkGroupRead.Location = new System.Drawing.Point(25, 22);
            this._chkGroupRead.Name = "_chkGroupRead";
            this._chkGroupRead.Size = new System.Drawing.Size(52, 17);
            this._chkGroupRead.TabIndex = 0;
            this._chkGroupRead.Text = "Read";
            this._chkGroupRead.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this._chkOwnerExecute);
            this.groupBox1.Controls.Add(this._chkOwnerWrite);
            this.groupBox1.Controls.Add(this._chkOwnerRead);
            this.groupBox1.Location = new System.Drawing.Point(15, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(325, 52);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Owner Permissions";
            // 
            // _chkOwnerExecute
            // 
            this._chkOwnerExecute.AutoSize = true;
            this._chkOwnerExecute.Location = new System.Drawing.Point(234, 22);
            this._chkOwnerExecute.Name = "_chkOwnerExecute";
            this._chkOwnerExecute.Size = new System.Drawing.Size(65, 17);
            this._chkOwnerExecute.TabIndex = 2;
            this._chkOwnerExecute.Text = "Execute";
            this._chkOwnerExecute.UseVisualStyleBackColor = true;
            // 
            // _chkOwnerWrite
            // 
            this._chkOwnerWrite.AutoSize = true;
            this._chkOwnerWrite.Location = new System.Drawing.Point(131, 22);
            this._chkOwnerWrite.Name = "_chkOwnerWrite";
            this._chkOwnerWrite.Size = new System.Drawing.Size(51, 17);
            this._chkOwnerWrite.TabIndex = 1;
            this._chkOwnerWrite.Text = "Write";
            this._chkOwnerWrite.UseVisualStyleBackColor = true;
            // 
            // _chkOwnerRead
            // 
            this._chkOwnerRead.AutoSize = true;
            this._chkOwnerRead.Location = new System.Drawing.Point(25, 22);
            this._chkOwnerRead.Name = "_chkOwnerRead";
            this._chkOwnerRead.Size = new System.Drawing.Size(52, 17);
            this._chkOwnerRead.TabIndex = 0;
            this._chkOwnerRead.Text = "Read";
            this._chkOwnerRead.UseVisualStyleBackColor = true;
            // 
            // _lblFileName
            // 
            this._lblFileName.AutoSize = true;
            this._lblFileName.BackColor = System.Drawing.Color.Transparent;
            this._lblFileName.Location = new System.Drawing.Point(19, 40);
            this._lblFileName.Name = "_lblFileName";
            this._lblFileName.Size = new System.Drawing.Size(0, 13);
            this._lblFileName.TabIndex = 1;
            // 
            // _lblFile
            // 
            this._lblFile.AutoSize = true;
            this._lblFile.BackColor = System.Drawing.Color.Transparent;
            this._lblFile.Location = new System.Drawing.Point(12, 18);
            this._lblFile.Name = "_lblFile";
            this._lblFile.Size = new System.Drawing.Size(220, 13);
            this._lblFile.TabIndex = 0;
            this._lblFile.Text = "Please select the new permissions for the file:";
            // 
            // CHMOD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 274);
            this.Controls.Add(this._groupBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CHMOD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Permissions";
            ((System.ComponentModel.ISupportInitialize)(this._groupBackground)).EndInit();
            this._groupBackground.ResumeLayout(false);
            this._groupBackground.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Constructor, initializes the form and permissions for multiple files
        /// </summary>
        /// <param name="files">the FTPFile array of files that are to have their permissions changed</param>
        /// <param name="connection">the SecureFTPConnection that is to preform the actual CHMOD commands</param>
        public CHMOD(FTPFile[] files, SecureFTPConnection connection)
        {
            // Must run first, since InitializePermissions sets check boxes that are only created
            // here.
            InitializeComponent();

            this.InitializePermissions(files);

            // More than one file gets a plural prompt and no name; a single file shows its name
            // under the default prompt. files must hold at least one element, as files[0] is read
            // here and in InitializePermissions.
            if (files.Length > 1)
            {
                _lblFile.Text = "Please select the new permissions for all selected files and folders:";
            }
            else
            {
                _lblFileName.Text = files[0].Name;
            }

            // Kept for the OK handler, which reads both after the user confirms.
            _files = files;
            _connection = connection;
        }
        /// <summary>
        /// Constructor, initializes the form and permissions for a single file
        /// </summary>
        /// <param name="file">the single FTPFile that is to have its permissions changed</param>
        /// <param name="connection"></param>
        public CHMOD(FTPFile file, SecureFTPConnection connection)
            : this(new FTPFile[] { file }, connection)
        {
        }
        /// <summary>
        /// Sets up the permission check boxes and initializes them
        /// </summary>
        /// <param name="files">an array of FTPFiles that will have their permissions changed</param>
        /// <remarks>If the permissions of the selected files are not the same, a third indeterminate state will be available 
        /// for the check boxes.</remarks>
        private void InitializePermissions(FTPFile[] files)
        {
            // Permission strings are read in the ls style, where index 0 is a type character and
            // indices 1 to 9 hold the owner, group and public rwx flags, so each string needs at
            // least ten characters.
            string baseFile = files[0].Permissions;
            string indeterminates = baseFile;

            // this will compare the permissions of all the selected files to see if they are the same.  The differences will be
            // stored in the indeterminates string
            foreach (FTPFile file in files)
            {
                // Every file is compared position by position with the first file, not with the
                // running result, so a position once marked '?' stays marked. For example,
                // '-rw-r--r--' and '-rwxr--r--' differ only at index 3, giving '-rw?r--r--'.
                for (int x = 0; x < baseFile.Length; x++)
                {
                    if (file.Permissions.Substring(x, 1) != baseFile.Substring(x, 1))
                    {
                        // Strings are immutable, so the character is replaced by removing it and
                        // inserting '?' into a new string.
                        indeterminates = indeterminates.Remove(x, 1).Insert(x, "?");
                    }
                }
            }

            // next for the common permissions between selected files, we set the checkboxes that will apply
            switch (indeterminates.Substring(1, 1))
            {
                // A '-' matches no case and leaves the box in its default unchecked, two-state
                // mode. Only a mixed position turns on ThreeState, so the user can return to the
                // indeterminate "leave as is" choice only on boxes where the files differ.
                case "r":
                    this._chkOwnerRead.CheckState = CheckState.Checked;
                    break;
                case "?":
                    this._chkOwnerRead.CheckState = CheckState.Indeterminate;
                    this._chkOwnerRead.ThreeState = true;
                    break;
            }

            // Positions 2 through 9 follow the same pattern, each checking its own letter: w at 2,
            // 5 and 8, x at 3, 6 and 9, r at 4 and 7.
            switch (indeterminates.Substring(2, 1))
            {
                case "w":
                    this._chkOwnerWrite.CheckState = CheckState.Checked;
                    break;
                case "?":
                    this._chkOwnerWrite.CheckState = CheckState.Indeterminate;
                    this._chkOwnerWrite.ThreeState = true;
                    break;
            }

            switch (indeterminates.Substring(3, 1))
            {
                case "x":
                    this._chkOwnerExecute.CheckState = CheckState.Checked;
                    break;
                case "?":
                    this._chkOwnerExecute.CheckState = CheckState.Indeterminate;
                    this._chkOwnerExecute.ThreeState = true;
                    break;
            }

            switch (indeterminates.Substring(4, 1))
            {
                case "r":
                    this._chkGroupRead.CheckState = CheckState.Checked;
                    break;
                case "?":
                    this._chkGroupRead.CheckState = CheckState.Indeterminate;
                    this._chkGroupRead.ThreeState = true;
                    break;
            }

            switch (indeterminates.Substring(5, 1))
            {
                case "w":
                    this._chkGroupWrite.CheckState = CheckState.Checked;
                    break;
                case "?":
                    this._chkGroupWrite.CheckState = CheckState.Indeterminate;
                    this._chkGroupWrite.ThreeState = true;
                    break;
            }

            switch (indeterminates.Substring(6, 1))
            {
                case "x":
                    this._chkGroupExecute.CheckState = CheckState.Checked;
                    break;
                case "?":
                    this._chkGroupExecute.CheckState = CheckState.Indeterminate;
                    this._chkGroupExecute.ThreeState = true;
                    break;
            }

            switch (indeterminates.Substring(7, 1))
            {
                case "r":
                    this._chkPublicRead.CheckState = CheckState.Checked;
                    break;
                case "?":
                    this._chkPublicRead.CheckState = CheckState.Indeterminate;
                    this._chkPublicRead.ThreeState = true;
                    break;
            }

            switch (indeterminates.Substring(8, 1))
            {
                case "w":
                    this._chkPublicWrite.CheckState = CheckState.Checked;
                    break;
                case "?":
                    this._chkPublicWrite.CheckState = CheckState.Indeterminate;
                    this._chkPublicWrite.ThreeState = true;
                    break;
            }

            switch (indeterminates.Substring(9, 1))
            {
                case "x":
                    this._chkPublicExecute.CheckState = CheckState.Checked;
                    break;
                case "?":
                    this._chkPublicExecute.CheckState = CheckState.Indeterminate;
                    this._chkPublicExecute.ThreeState = true;
                    break;
            }
        }
        /// <summary>
        /// Event handler for the cancel button click.
        /// </summary>
        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without sending commands or changing any file's Permissions.
            this.Close();
        }
        /// <summary>
        /// Event handler for the OK button click.
        /// </summary>
        private void _btnOk_Click(object sender, EventArgs e)
        {
            // The mode is built as a decimal int whose digits read as the octal owner, group and
            // public values, so 400+200+40+4 = 644 prints as the usual chmod mode "644".
            int newPermissions;
            string newPermissionText;

            // go through the FTPFile list and set permissions on all the selected files
            foreach (FTPFile file in this._files)
            {
                // Both values are rebuilt for each file: the number from zero and the text from
                // that file's own string. Indeterminate boxes keep each file's existing flag
                // rather than a shared one.
                newPermissions = 0;
                newPermissionText = file.Permissions;

                switch (_chkOwnerRead.CheckState)
                {
                    // Checked sets the flag and its letter, Unchecked clears it to '-', and
                    // Indeterminate adds the value only if this file already has the flag, leaving
                    // its text as it was. The same three cases repeat below for the other eight
                    // positions, with values 200, 100, 40, 20, 10, 4, 2 and 1.
                    case CheckState.Checked:
                        newPermissions += 400;
                        newPermissionText = newPermissionText.Remove(1, 1).Insert(1, "r");
                        break;
                    case CheckState.Unchecked:
                        newPermissionText = newPermissionText.Remove(1, 1).Insert(1, "-");
                        break;
                    // A box can only reach this state if InitializePermissions found the files
                    // differing at that position and enabled ThreeState.
                    case CheckState.Indeterminate:
                        if (file.Permissions.Substring(1, 1) == "r")
                        {
                            newPermissions += 400;
                        }
                        break;
                }

                switch (_chkOwnerWrite.CheckState)
                {
                    case CheckState.Checked:
                        newPermissions += 200;
                        newPermissionText = newPermissionText.Remove(2, 1).Insert(2, "w");
                        break;
                    case CheckState.Unchecked:
                        newPermissionText = newPermissionText.Remove(2, 1).Insert(2, "-");
                        break;
                    case CheckState.Indeterminate:
                        if (file.Permissions.Substring(2, 1) == "w")
                        {
                            newPermissions += 200;
                        }
                        break;
                }

                switch (_chkOwnerExecute.CheckState)
                {
                    case CheckState.Checked:
                        newPermissions += 100;
                        newPermissionText = newPermissionText.Remove(3, 1).Insert(3, "x");
                        break;
                    case CheckState.Unchecked:
                        newPermissionText = newPermissionText.Remove(3, 1).Insert(3, "-");
                        break;
                    case CheckState.Indeterminate:
                        if (file.Permissions.Substring(3, 1) == "x")
                        {
                            newPermissions += 100;
                        }
                        break;
                }

                switch (_chkGroupRead.CheckState)
                {
                    case CheckState.Checked:
                        newPermissions += 40;
                        newPermissionText = newPermissionText.Remove(4, 1).Insert(4, "r");
                        break;
                    case CheckState.Unchecked:
                        newPermissionText = newPermissionText.Remove(4, 1).Insert(4, "-");
                        break;
                    case CheckState.Indeterminate:
                        if (file.Permissions.Substring(4, 1) == "r")
                        {
                            newPermissions += 40;
                        }
                        break;
                }

                switch (_chkGroupWrite.CheckState)
                {
                    case CheckState.Checked:
                        newPermissions += 20;
                        newPermissionText = newPermissionText.Remove(5, 1).Insert(5, "w");
                        break;
                    case CheckState.Unchecked:
                        newPermissionText = newPermissionText.Remove(5, 1).Insert(5, "-");
                        break;
                    case CheckState.Indeterminate:
                        if (file.Permissions.Substring(5, 1) == "w")
                        {
                            newPermissions += 20;
                        }
                        break;
                }

                switch (_chkGroupExecute.CheckState)
                {
                    case CheckState.Checked:
                        newPermissions += 10;
                        newPermissionText = newPermissionText.Remove(6, 1).Insert(6, "x");
                        break;
                    case CheckState.Unchecked:
                        newPermissionText = newPermissionText.Remove(6, 1).Insert(6, "-");
                        break;
                    case CheckState.Indeterminate:
                        if (file.Permissions.Substring(6, 1) == "x")
                        {
                            newPermissions += 10;
                        }
                        break;
                }

                switch (_chkPublicRead.CheckState)
                {
                    case CheckState.Checked:
                        newPermissions += 4;
                        newPermissionText = newPermissionText.Remove(7, 1).Insert(7, "r");
                        break;
                    case CheckState.Unchecked:
                        newPermissionText = newPermissionText.Remove(7, 1).Insert(7, "-");
                        break;
                    case CheckState.Indeterminate:
                        if (file.Permissions.Substring(7, 1) == "r")
                        {
                            newPermissions += 4;
                        }
                        break;
                }

                switch (_chkPublicWrite.CheckState)
                {
                    case CheckState.Checked:
                        newPermissions += 2;
                        newPermissionText = newPermissionText.Remove(8, 1).Insert(8, "w");
                        break;
                    case CheckState.Unchecked:
                        newPermissionText = newPermissionText.Remove(8, 1).Insert(8, "-");
                        break;
                    case CheckState.Indeterminate:
                        if (file.Permissions.Substring(8, 1) == "w")
                        {
                            newPermissions += 2;
                        }
                        break;
                }

                switch (_chkPublicExecute.CheckState)
                {
                    case CheckState.Checked:
                        newPermissions += 1;
                        newPermissionText = newPermissionText.Remove(9, 1).Insert(9, "x");
                        break;
                    case CheckState.Unchecked:
                        newPermissionText = newPermissionText.Remove(9, 1).Insert(9, "-");
                        break;
                    case CheckState.Indeterminate:
                        if (file.Permissions.Substring(9, 1) == "x")
                        {
                            newPermissions += 1;
                        }
                        break;
                }
                // Example: owner read and write checked, group read checked, public read
                // indeterminate and the rest unchecked, on a file with '-rwxr-xr-x', gives 644 and
                // the text '-rw-r--r--'.
                try
                {
                    // The mode and path are passed to InvokeSiteCommand as arguments of the CHMOD
                    // site command. The stored string is updated only after this call returns, so
                    // a failure leaves it at its last known value.
                    _connection.InvokeSiteCommand("CHMOD", new string[] { newPermissions.ToString(), file.Path });
                    file.Permissions = newPermissionText;
                }
                catch (Exception ex)
                {
                    // A failure is reported for that file alone and the loop continues with the
                    // rest.
                    MessageBox.Show(this, "Could not change permissions for " + file.Name + ": " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // The form closes after every file has been tried, whether or not any command failed.
            this.Close();
        }
    }
}
