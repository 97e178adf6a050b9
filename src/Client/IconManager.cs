/*
 * Loads icons embedded as resources beside a form's type and hands them out as bitmaps. Each icon
 * is converted once and the bitmap is cached by the icon's enum value. Disposing the manager
 * disposes every cached bitmap, so callers share these instances and should not dispose them.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Infragistics.Win;

namespace Garvito.FTP.Client
{
	public class IconManager : IDisposable
	{
		public IconManager(Form form)
		{
			owningForm = form;
		}

		/// <summary>
		/// Loads the named .ICO file, embedded as a manifest resource in the
		/// assembly of the owning form, from the icon folder.
		/// </summary>
		private Icon GetIcon(IconName iconName)
		{
			Icon icon = null;

			try
			{
			
			// The name is scoped by the namespace of the owning form's type. For a form in
			// Garvito.FTP.Client and icon name X, the resource looked up is
			// Garvito.FTP.Client.Icons.X.ICO; a missing resource gives null.
			string name = String.Format("{0}.{1}.ICO", iconFolderName, iconName.ToString());			

			Type owningType = owningForm.GetType();

			Stream iconStream = owningType.Module.Assembly.GetManifestResourceStream(owningType, name);

			if(iconStream != null)
			{
				icon = new Icon(iconStream);

				iconStream.Close();			
			}
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error (string.Format("An error occurred getting icon with name: {0}. Error message: {1}", iconName.ToString(), ex.Message), ex);
				}

				return null;
			}
			return icon;						
		}

		public Bitmap GetBitmap(IconName iconName)
		{
			// The enum's numeric value indexes the 11-slot cache, so a value of 11 or more throws,
			// is logged and returns null.
			int index = (int)iconName;

			try
			{
				if(bitmaps[index] == null)
				{
					Icon icon = this.GetIcon(iconName);

					if(icon != null)
					{
						bitmaps[index] = DrawUtility.IconToBitmap(icon);

						icon.Dispose();
					}
				}
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error occurred getting the bitmap for icon: {0}. Error message: {1}", iconName.ToString(), ex.Message), ex);
				}
				return null;
			}

			return bitmaps[index];
		}

		#region IDisposable Members

		void IDisposable.Dispose()
		{
			// Slots are reset to null, so a later GetBitmap would load and convert the icon again.
			for(int i = 0; i < iconCount; i++)
			{
				if(bitmaps[i] != null)
				{
					bitmaps[i].Dispose();

					bitmaps[i] = null;
				}
			}
		}

		#endregion

		#region Data and such
	
		private static readonly int iconCount = 11;

		private Form owningForm;

		private Bitmap[] bitmaps = new Bitmap[iconCount];

		private static readonly string iconFolderName = "Icons";

		#endregion Data and such

		#region logger

		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		#endregion logger
	}
}
