using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win;
using System.IO;
using Garvito.FTP.Client.Properties;
using Infragistics.Win.UltraWinEditors;

namespace Garvito.FTP.Client
{
	/// <summary>
	/// Summary description for LogViewer.
	/// </summary>
	public class LogViewer : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Properties.Settings appSettings = new Properties.Settings();

		#region Constructor & Destructor

		public LogViewer()
		{
			InitializeComponent();
			KeyPreview = true;
		}

		public LogViewer(string fileName) : this()
		{
			_fileName = fileName;
		}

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

		#endregion

		#region Events

		//------------------------------------------------------------------------------------------
		//------------------------------------------------------------------------------------------
		private void CloseBtn_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		//------------------------------------------------------------------------------------------
		//------------------------------------------------------------------------------------------
		private void RefreshBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(_fileName != null && File.Exists(appSettings.LogFileDir + _fileName))
				{
					StreamReader reader = new StreamReader(File.Open(appSettings.LogFileDir + _fileName, FileMode.Open, FileAccess.Read));
					_logTxt.Text = reader.ReadToEnd();
					reader.Close();
				}
			}
			catch(Exception ex)
			{
                //display a friendly message to the user
                MessageBox.Show(string.Format("An error occurred viewing the file: {0}. Please try again or " +
                    "restart the Log Viewer form.", _fileName));

                if (_log.IsErrorEnabled)
                    _log.Error(string.Format("Error opening file {0} in LogViewer form. Error caught: {1}.",
                        _fileName, ex.Message), ex);
			}
		}

		//------------------------------------------------------------------------------------------
		//------------------------------------------------------------------------------------------
		private void LogViewer_Load(object sender, System.EventArgs e)
		{
			RefreshBtn.PerformClick();
			CloseBtn.Focus();
		}

		//------------------------------------------------------------------------------------------
		//------------------------------------------------------------------------------------------
		private void LogViewer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape)
				this.Close();
		}

		#endregion

		#region Windows Form Designer generated code

		//------------------------------------------------------------------------------------------
		///<summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._logTxt = new UltraTextEditor();
			this.RefreshBtn = new UltraButton();
			this.CloseBtn = new UltraButton();
			this.ultraGroupBox1 = new UltraGroupBox();
			((System.ComponentModel.ISupportInitialize) (this._logTxt)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _logTxt
			// 
			this._logTxt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._logTxt.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this._logTxt.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this._logTxt.Location = new System.Drawing.Point(8, 12);
			this._logTxt.MaxLength = 0;
			this._logTxt.Multiline = true;
			this._logTxt.Name = "_logTxt";
			this._logTxt.ReadOnly = true;
			this._logTxt.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this._logTxt.Size = new System.Drawing.Size(889, 394);
			this._logTxt.TabIndex = 0;
			this._logTxt.WordWrap = false;
			// 
			// RefreshBtn
			// 
			this.RefreshBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.RefreshBtn.Location = new System.Drawing.Point(8, 412);
			this.RefreshBtn.Name = "RefreshBtn";
			this.RefreshBtn.Size = new System.Drawing.Size(107, 23);
			this.RefreshBtn.TabIndex = 1;
			this.RefreshBtn.Text = "Refresh";
			this.RefreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
			// 
			// CloseBtn
			// 
			this.CloseBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.CloseBtn.Location = new System.Drawing.Point(790, 412);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Size = new System.Drawing.Size(107, 23);
			this.CloseBtn.TabIndex = 2;
			this.CloseBtn.Text = "Close";
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangled;
			this.ultraGroupBox1.Controls.Add(this.RefreshBtn);
			this.ultraGroupBox1.Controls.Add(this.CloseBtn);
			this.ultraGroupBox1.Controls.Add(this._logTxt);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(907, 445);
			this.ultraGroupBox1.TabIndex = 3;
			this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
			// 
			// LogViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(907, 445);
			this.ControlBox = false;
			this.Controls.Add(this.ultraGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "LogViewer";
			this.Text = "Log Viewer";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LogViewer_KeyDown);
			this.Load += new System.EventHandler(this.LogViewer_Load);
			((System.ComponentModel.ISupportInitialize) (this._logTxt)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


		private UltraTextEditor _logTxt;
		private UltraButton RefreshBtn;
		private string _fileName;
		private UltraButton CloseBtn;
		private UltraGroupBox ultraGroupBox1;

		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
	}
}
