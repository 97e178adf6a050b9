/*
 * Shows a fixed dialog saying a feature is unavailable, with an optional caller-supplied message,
 * and lets the user expand extra text, open purchase or feature-comparison pages, or close it.
 */
using System;
using System.Windows.Forms;

namespace Garvito.FTP.Client
{
	/// <summary>
	/// This form is shown when a user tries to access a feature that is disabled
	/// by the licensing process.
	/// </summary>
	public partial class LicenseNotification : Form
	{
		public LicenseNotification()
		{
            
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor so the controls exist before the message label
		/// is set.
		/// </summary>
		public LicenseNotification(string message) : this()
		{
			_lblMessage.Text = message;
		}
		
		private void _lblInformation_Click(object sender, EventArgs e)
		{
			// The label's own text holds the toggle state: each click swaps it and switches
			// between collapsed 290/179 and expanded 353/242 form and text-area heights, so
			// changing the label's starting text would break the toggle.
			if (_lblInformation.Text == "More Information")
			{
				this.Height = 353;
				_textArea.Height = 242;
				_lblInformation.Text = "Less Information";
			}
			else
			{
				this.Height = 290;
				_textArea.Height = 179;
				_lblInformation.Text = "More Information";
			}
		}

		private void _btnUpgradeNow_Click(object sender, EventArgs e)
		{
			Garvito.FTP.IO.FileSystemSupport.Open("http://www.vendor.example/products_client_purchase.cfm?refer=prog");
		}

		private void _btnViewFeatures_Click(object sender, EventArgs e)
		{
			Garvito.FTP.IO.FileSystemSupport.Open("http://www.vendor.example/products_client.cfm?#comparison");
		}

		private void _btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

        private void ultraLabel5_Click(object sender, EventArgs e)
        {
            Garvito.FTP.IO.FileSystemSupport.Open("http://www.vendor.example/products_client_purchase.cfm?refer=prog");
        }
	}
}
