/*
 * Two data holders. One is event data pairing an FTP connection with one file. The other is a
 * drag-and-drop payload pairing a connection with either list-view items or tree nodes. Each is
 * filled once in its constructor and exposes read-only properties.
 */
using System;
using EnterpriseDT.Net.Ftp;

namespace Garvito.FTP.IO
{
	public class FileForTransferEventArgs : EventArgs
	{
		#region Private Member Fields
		private SecureFTPConnection _connection;
		private FTPFile _file;
		#endregion

		public FileForTransferEventArgs (SecureFTPConnection connection, FTPFile file)
		{
			this._connection = connection;
			this._file = file;
		}

		/// <summary>
		/// The connection passed in
		/// </summary>
		public SecureFTPConnection Connection
		{
			get
			{
				return _connection;
			}
		}

		/// <summary>
		/// The name of the file passed in
		/// </summary>
		public FTPFile File
		{
			get
			{
				return _file;
			}
		}
	}

	/// <summary>
	/// The constructor that ran decides which array is set; the other of Items and TreeItems stays
	/// null, so readers must check both.
	/// </summary>
	public class DropObject
	{
		private SecureFTPConnection _connection;
		private Infragistics.Win.UltraWinListView.UltraListViewItem[] _items;
		private Infragistics.Win.UltraWinTree.UltraTreeNode[] _treeItems;
		
		public DropObject (SecureFTPConnection connection,
			Infragistics.Win.UltraWinListView.UltraListViewItem[] items)
		{
			_connection = connection;
			_items = items;
		}

		public DropObject (SecureFTPConnection connection,
			Infragistics.Win.UltraWinTree.UltraTreeNode[] items)
		{
			_connection = connection;
			_treeItems = items;
		}

		public SecureFTPConnection Connection
		{
			get
			{
				return _connection;
			}
		}

		public Infragistics.Win.UltraWinListView.UltraListViewItem[] Items
		{
			get
			{
				return _items;
			}
		}

		public Infragistics.Win.UltraWinTree.UltraTreeNode[] TreeItems
		{
			get
			{
				return _treeItems;
			}
		}
	}
}
