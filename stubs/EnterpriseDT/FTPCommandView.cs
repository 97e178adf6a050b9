// Stands in for EnterpriseDT's Forms.FTPCommandView: a list box showing one line per protocol
// message, with a context menu (Clear, Copy, Freeze, Select All, Clear Selection).
using System;
using System.Linq;
using System.Windows.Forms;

namespace EnterpriseDT.Net.Ftp.Forms
{
	public class FTPCommandView : ListBox
	{
		FTPConnection _connection;
		bool _frozen;

		public FTPCommandView()
		{
			SelectionMode = SelectionMode.MultiExtended;
			IntegralHeight = false;
			MenuItemUpload = new MenuItem("C&lear", (s, e) => Items.Clear());
			MenuItemDownload = new MenuItem("&Copy", (s, e) => { if (SelectedItems.Count > 0) Clipboard.SetText(string.Join(Environment.NewLine, SelectedItems.Cast<object>())); });
			MenuItemFreeze = new MenuItem("&Freeze", (s, e) => MenuItemFreeze.Checked = _frozen = !_frozen);
			MenuItemSelectAll = new MenuItem("Select &All", (s, e) => { for (int i = 0; i < Items.Count; i++) SetSelected(i, true); });
			MenuItemClearSelection = new MenuItem("Clear &Selection", (s, e) => ClearSelected());
			ContextMenu = new ContextMenu(new[] { MenuItemUpload, MenuItemDownload, MenuItemFreeze, MenuItemSelectAll, MenuItemClearSelection });
		}

		public MenuItem MenuItemUpload { get; }
		public MenuItem MenuItemDownload { get; }
		public MenuItem MenuItemFreeze { get; }
		public MenuItem MenuItemSelectAll { get; }
		public MenuItem MenuItemClearSelection { get; }

		// A connection whose commands and replies this view shows.
		public FTPConnection Connection
		{
			get { return _connection; }
			set
			{
				if (_connection != null) { _connection.CommandSent -= OnCommand; _connection.ReplyReceived -= OnReply; }
				if ((_connection = value) != null) { _connection.CommandSent += OnCommand; _connection.ReplyReceived += OnReply; }
			}
		}

		void OnCommand(object sender, FTPMessageEventArgs e) { Show("Command " + e.Message); }
		void OnReply(object sender, FTPMessageEventArgs e) { Show("Reply: " + e.Message); }
		void Show(string s) { if (InvokeRequired) BeginInvoke(new Action<string>(PrintMessage), s); else PrintMessage(s); }

		// Adds a line; unless frozen, the view scrolls to it.
		public virtual void PrintMessage(string message)
		{
			Items.Add(message);
			if (!_frozen) TopIndex = Items.Count - 1;
		}
	}
}
