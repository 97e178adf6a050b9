// Stand-in for Infragistics.Win.IGControls (not served by any registry): the context menu and menu
// items are the WinForms ContextMenu and MenuItem; the menu style and image list only change looks.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
	public enum MenuStyle { Default, Office2007, VS2005, WindowsVista }

	public class IGContextMenu : ContextMenu
	{
		public MenuStyle Style { get; set; }
		public ImageList ImageList { get; set; }
	}

	public class IGMenuItem : MenuItem
	{
		public IGMenuItem() { }
		public IGMenuItem(string text) : base(text) { }
		public IGMenuItem(string text, EventHandler onClick) : base(text, onClick) { }
	}
}
