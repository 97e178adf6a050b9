using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;

namespace Garvito.FTP.Jobs
{
	/// <summary>
	/// Summary description for CopyJob.
	/// </summary>
	public class CopyJob : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DialogResult _result = DialogResult.Cancel;
		private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _textJob;
        private Infragistics.Win.Misc.UltraLabel _labelName;
        protected Infragistics.Win.Misc.UltraButton _btnOk;
        protected Infragistics.Win.Misc.UltraButton _btnCancel;
        private Infragistics.Win.Misc.UltraGroupBox _background;
        private Infragistics.Win.Misc.UltraLabel ultraLabel34;
        private Infragistics.Win.Misc.UltraLabel ultraLabel33;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtUserName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtPassword;
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this._textJob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._labelName = new Infragistics.Win.Misc.UltraLabel();
            this._btnOk = new Infragistics.Win.Misc.UltraButton();
            this._btnCancel = new Infragistics.Win.Misc.UltraButton();
            this._background = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this._txtUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._txtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._background)).BeginInit();
            this._background.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._txtPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Black;
            this.ultraGroupBox1.Appearance = appearance1;
            appearance39.BorderColor = System.Drawing.Color.Black;
            this.ultraGroupBox1.ContentAreaAppearance = appearance39;
            this.ultraGroupBox1.Controls.Add(this.ultraLabel34);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel33);
            this.ultraGroupBox1.Controls.Add(this._txtUserName);
            this.ultraGroupBox1.Controls.Add(this._txtPassword);
            this.ultraGroupBox1.Controls.Add(this._textJob);
            this.ultraGroupBox1.Controls.Add(this._labelName);
            this.ultraGroupBox1.Location = new System.Drawing.Point(5, 6);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(305, 112);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "New Job";
            // 
            // _textJob
            // 
            appearance40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._textJob.Appearance = appearance40;
            this._textJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._textJob.Location = new System.Drawing.Point(84, 19);
            this._textJob.Name = "_textJob";
            this._textJob.Size = new System.Drawing.Size(205, 21);
            this._textJob.TabIndex = 1;
            // 
            // _labelName
            // 
            this._labelName.AutoSize = true;
            this._labelName.Location = new System.Drawing.Point(13, 26);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new System.Drawing.Size(38, 14);
            this._labelName.TabIndex = 0;
            this._labelName.Text = "Name:";
            // 
            // _btnOk
            // 
            appearance47.BackColor = System.Drawing.Color.Transparent;
            appearance47.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnOk.Appearance = appearance47;
            this._btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance48.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnOk.HotTrackAppearance = appearance48;
            this._btnOk.Location = new System.Drawing.Point(146, 124);
            this._btnOk.Name = "_btnOk";
            appearance49.BackColor = System.Drawing.Color.Gainsboro;
            this._btnOk.PressedAppearance = appearance49;
            this._btnOk.ShowFocusRect = false;
            this._btnOk.ShowOutline = false;
            this._btnOk.Size = new System.Drawing.Size(79, 24);
            this._btnOk.TabIndex = 9;
            this._btnOk.Text = "OK";
            this._btnOk.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // _btnCancel
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnCancel.Appearance = appearance7;
            this._btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance8.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnCancel.HotTrackAppearance = appearance8;
            this._btnCancel.Location = new System.Drawing.Point(231, 124);
            this._btnCancel.Name = "_btnCancel";
            appearance9.BackColor = System.Drawing.Color.Gainsboro;
            this._btnCancel.PressedAppearance = appearance9;
            this._btnCancel.ShowFocusRect = false;
            this._btnCancel.ShowOutline = false;
            this._btnCancel.Size = new System.Drawing.Size(79, 24);
            this._btnCancel.TabIndex = 10;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _background
            // 
            this._background.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangled;
            this._background.Controls.Add(this.ultraGroupBox1);
            this._background.Controls.Add(this._btnOk);
            this._background.Controls.Add(this._btnCancel);
            this._background.Dock = System.Windows.Forms.DockStyle.Fill;
            this._background.Location = new System.Drawing.Point(0, 0);
            this._background.Name = "_background";
            this._background.Size = new System.Drawing.Size(315, 154);
            this._background.TabIndex = 11;
            this._background.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraLabel34
            // 
            appearance51.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel34.Appearance = appearance51;
            this.ultraLabel34.AutoSize = true;
            this.ultraLabel34.Location = new System.Drawing.Point(13, 53);
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.Size = new System.Drawing.Size(64, 14);
            this.ultraLabel34.TabIndex = 18;
            this.ultraLabel34.Text = "User Name:";
            // 
            // ultraLabel33
            // 
            appearance52.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel33.Appearance = appearance52;
            this.ultraLabel33.AutoSize = true;
            this.ultraLabel33.Location = new System.Drawing.Point(13, 80);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel33.TabIndex = 17;
            this.ultraLabel33.Text = "Password:";
            // 
            // _txtUserName
            // 
            appearance53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._txtUserName.Appearance = appearance53;
            this._txtUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._txtUserName.Location = new System.Drawing.Point(84, 46);
            this._txtUserName.Name = "_txtUserName";
            this._txtUserName.Size = new System.Drawing.Size(205, 21);
            this._txtUserName.TabIndex = 15;
            // 
            // _txtPassword
            // 
            this._txtPassword.Location = new System.Drawing.Point(84, 73);
            this._txtPassword.Name = "_txtPassword";
            this._txtPassword.PasswordChar = '*';
            this._txtPassword.Size = new System.Drawing.Size(206, 21);
            this._txtPassword.TabIndex = 16;
            // 
            // CopyJob
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 154);
            this.ControlBox = false;
            this.Controls.Add(this._background);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CopyJob";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copy Job";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._background)).EndInit();
            this._background.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._txtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._txtPassword)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		//--------------------------------------------------------------------------
		//--------------------------------------------------------------------------
		public CopyJob()
		{
			InitializeComponent();
		}

		//--------------------------------------------------------------------------
		//--------------------------------------------------------------------------
		public DialogResult Result
		{
			get
			{
				return _result;
			}
		}

		//--------------------------------------------------------------------------
		//--------------------------------------------------------------------------
		public string JobName
		{
			get
			{
                return _textJob.Text;
			}
		}

		public string UserName
		{
			get
			{
				return _txtUserName.Text;
			}
		}

		public string Password
		{
			get
			{
				return _txtPassword.Text;
			}
		}
	
		//--------------------------------------------------------------------------
		//--------------------------------------------------------------------------
		private void _btnCancel_Click(object sender,EventArgs e)
		{
			_result = DialogResult.Cancel;
			this.Close();
		}

		//--------------------------------------------------------------------------
		//--------------------------------------------------------------------------
		private void _btnOk_Click(object sender,EventArgs e)
		{
			if(ValidateData())
			{
				_result = DialogResult.OK;
				this.Close();
			}
		}

		//--------------------------------------------------------------------------
		//--------------------------------------------------------------------------
		private bool ValidateData()
		{
			bool validData = true;

            TaskScheduler.ScheduledTasks tasks = new TaskScheduler.ScheduledTasks();
            TaskScheduler.Task task = null;

            //validate that the task can be scheduled
            try
            {
                task = tasks.OpenTask(_textJob.Text);
            }
            catch
            {
                MessageBox.Show("This task name already exists in the system, please enter a different name.", "Existing Task", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                validData = false;
            }

            if (task != null)
            {
                //discard the object from memory
                task.Close();

                //display the exists message and allow the user to change the job name
                MessageBox.Show("This task name already exists in the system, please enter a different name.", "Existing Task", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                validData = false;
            }

            if ( _txtUserName.Text.Length == 0 )
            {
                MessageBox.Show ( "You must enter a windows user account name the task will use when ran.", "Missing User Name",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning );

                validData = false;
            }

			return validData;
		}


	}
}
