/*
 * Shows a dialog that runs one job on a background thread and reports its name, start time and
 * status. Loading the form fills the labels and starts the thread. When the job's Run returns, the
 * update is marshalled back to the UI thread, which marks the job finished and enables Close and
 * View Log. Both buttons stay disabled until then.
 */
using System;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.Threading;
using Garvito.FTP.Client;


namespace Garvito.FTP.Jobs
{
	public class RunJob : Form
	{

		#region  Windows Form Designer generated code 
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		
		private UltraGroupBox ultraGroupBox1;
		private UltraLabel _lblJobName;
		private UltraLabel ultraLabel1;
		private UltraLabel _lblStatus;
		private UltraLabel ultraLabel5;
		private UltraLabel _lblStartTime;
		private UltraLabel ultraLabel3;
		private UltraGroupBox _background;
		private Job _job;
		private UltraButton _btnViewLog;
		private UltraButton _btnClose;
		
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this._lblStatus = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this._lblStartTime = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._lblJobName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._background = new Infragistics.Win.Misc.UltraGroupBox();
            this._btnViewLog = new Infragistics.Win.Misc.UltraButton();
            this._btnClose = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._background)).BeginInit();
            this._background.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Appearance = appearance6;
            appearance2.BorderColor = System.Drawing.Color.Black;
            this.ultraGroupBox1.ContentAreaAppearance = appearance2;
            this.ultraGroupBox1.Controls.Add(this._lblStatus);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this._lblStartTime);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this._lblJobName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(5, 6);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(380, 104);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Job Status";
            // 
            // _lblStatus
            // 
            appearance3.TextVAlignAsString = "Middle";
            this._lblStatus.Appearance = appearance3;
            this._lblStatus.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._lblStatus.Location = new System.Drawing.Point(110, 71);
            this._lblStatus.Name = "_lblStatus";
            this._lblStatus.Size = new System.Drawing.Size(255, 21);
            this._lblStatus.TabIndex = 5;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(12, 78);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(39, 14);
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "Status:";
            // 
            // _lblStartTime
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._lblStartTime.Appearance = appearance1;
            this._lblStartTime.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._lblStartTime.Location = new System.Drawing.Point(110, 44);
            this._lblStartTime.Name = "_lblStartTime";
            this._lblStartTime.Size = new System.Drawing.Size(255, 21);
            this._lblStartTime.TabIndex = 3;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(12, 51);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(59, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Start Time:";
            // 
            // _lblJobName
            // 
            appearance4.TextVAlignAsString = "Middle";
            this._lblJobName.Appearance = appearance4;
            this._lblJobName.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._lblJobName.Location = new System.Drawing.Point(110, 17);
            this._lblJobName.Name = "_lblJobName";
            this._lblJobName.Size = new System.Drawing.Size(255, 21);
            this._lblJobName.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 24);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(59, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Job Name:";
            // 
            // _background
            // 
            this._background.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
            this._background.Controls.Add(this._btnViewLog);
            this._background.Controls.Add(this._btnClose);
            this._background.Controls.Add(this.ultraGroupBox1);
            this._background.Dock = System.Windows.Forms.DockStyle.Fill;
            this._background.Location = new System.Drawing.Point(0, 0);
            this._background.Name = "_background";
            this._background.Size = new System.Drawing.Size(390, 148);
            this._background.TabIndex = 1;
            this._background.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // _btnViewLog
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnViewLog.Appearance = appearance5;
            this._btnViewLog.ButtonStyle = Infragistics.Win.UIElementButtonStyle.RoundedOffice2007;
            this._btnViewLog.Enabled = false;
            appearance7.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnViewLog.HotTrackAppearance = appearance7;
            this._btnViewLog.Location = new System.Drawing.Point(221, 116);
            this._btnViewLog.Name = "_btnViewLog";
            appearance8.BackColor = System.Drawing.Color.Gainsboro;
            this._btnViewLog.PressedAppearance = appearance8;
            this._btnViewLog.ShowFocusRect = false;
            this._btnViewLog.ShowOutline = false;
            this._btnViewLog.Size = new System.Drawing.Size(79, 24);
            this._btnViewLog.TabIndex = 9;
            this._btnViewLog.Text = "View Log";
            this._btnViewLog.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnViewLog.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnViewLog.Click += new System.EventHandler(this._btnViewLog_Click);
            // 
            // _btnClose
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnClose.Appearance = appearance9;
            this._btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.RoundedOffice2007;
            this._btnClose.Enabled = false;
            appearance10.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnClose.HotTrackAppearance = appearance10;
            this._btnClose.Location = new System.Drawing.Point(306, 116);
            this._btnClose.Name = "_btnClose";
            appearance11.BackColor = System.Drawing.Color.Gainsboro;
            this._btnClose.PressedAppearance = appearance11;
            this._btnClose.ShowFocusRect = false;
            this._btnClose.ShowOutline = false;
            this._btnClose.Size = new System.Drawing.Size(79, 24);
            this._btnClose.TabIndex = 8;
            this._btnClose.Text = "Close";
            this._btnClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // RunJob
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 148);
            this.ControlBox = false;
            this.Controls.Add(this._background);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "RunJob";
            this.Text = "Run Job";
            this.Load += new System.EventHandler(this.RunJob_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._background)).EndInit();
            this._background.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		public RunJob() : base()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Stores the job that Load and Run use; the parameterless constructor leaves it null.
		/// </summary>
		public RunJob(Job job) : this()
		{
			_job = job;
		}
		
		private void _btnClose_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		private void RunJob_Load(System.Object sender, System.EventArgs e)
		{
			_lblJobName.Text = _job.Name;
			_lblStartTime.Text = DateTime.Now.ToString();
			_lblStatus.Text = "Processing";
			// Runs the job off the UI thread so the form keeps painting while it works.
			System.Threading.Thread thrd = new System.Threading.Thread(new ThreadStart(this.Run));
			thrd.Start();
		}
		
		private void Run()
		{
			if ((_job != null)) {
				_job.Run();
				// Controls may only be touched from the thread that created them, so Invoke runs
				// UpdateOnJobComplete on the UI thread and blocks this worker until it finishes.
				this.Invoke(new SafeJobCompleteDelegate(this.UpdateOnJobComplete));
			}
		}
		
		private void UpdateOnJobComplete()
		{
			_lblStatus.Text = "Finished";
			_btnClose.Enabled = true;
			_btnViewLog.Enabled = true;
		}
		
		private void _btnViewLog_Click(System.Object sender, System.EventArgs e)
		{
			// The using block disposes the viewer once its modal dialog closes.
			using (Garvito.FTP.Client.LogViewer log = new Garvito.FTP.Client.LogViewer(_job.LogFile)) {
				log.ShowDialog();
			}
		}

	}
	
	
}
