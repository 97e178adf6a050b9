using System;
using Infragistics.Win.UltraWinListView;

namespace Garvito.FTP.IO
{
	/// <summary>
	/// Carries the list item a drop added; its Tag is the dragged item's Tag.
	/// </summary>
	public class ItemDroppedEventArgs : EventArgs
	{
		private UltraListViewItem _item;

		public ItemDroppedEventArgs(UltraListViewItem item)
		{
			_item = item;
		}

		public UltraListViewItem Item
		{
			get { return _item; }
		}
	}
}
