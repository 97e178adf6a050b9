using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Garvito.FTP.Tests
{
	/// <summary>
	/// One UI thread for every test that opens a window, with a message loop. Modal dialogs
	/// (message boxes included) that open while a test runs are recorded and closed, or handed to
	/// OnDialog when a test wants to answer one itself.
	/// </summary>
	internal static class Ui
	{
		static Form _host;
		static readonly object _dialogs = new object();
		static readonly List<string> _recorded = new List<string>();

		/// <summary>Answers a modal dialog; returns false to have it closed as Cancel.</summary>
		public static Func<Form, bool> OnDialog;

		// Started on first use, not in a static constructor: the UI thread reads this class's
		// fields, which would wait for a static constructor still running.
		static Form Host
		{
			get
			{
				lock (_dialogs)
				{
					if (_host == null)
						Start();
				}
				return _host;
			}
		}

		static void Start()
		{
			ManualResetEvent ready = new ManualResetEvent(false);
			Thread thread = new Thread(delegate()
			{
				_host = new Form();
				IntPtr handle = _host.Handle;
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 200;
				timer.Tick += delegate { CloseDialogs(); };
				timer.Start();
				ready.Set();
				Application.Run();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			ready.WaitOne();
		}

		/// <summary>The captions and texts of the dialogs closed since the last call.</summary>
		public static List<string> TakeDialogs()
		{
			lock (_recorded)
			{
				List<string> list = new List<string>(_recorded);
				_recorded.Clear();
				return list;
			}
		}

		static void CloseDialogs()
		{
			foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
			{
				if (!form.Modal || !form.Visible)
					continue;
				lock (_recorded)
					_recorded.Add(form.Text + ": " + AllText(form));
				Func<Form, bool> answer = OnDialog;
				if (answer == null || !answer(form))
				{
					form.DialogResult = DialogResult.Cancel;
					form.Close();
				}
			}
		}

		static IEnumerable<Form> Cast(this FormCollection forms)
		{
			foreach (Form f in forms) yield return f;
		}

		/// <summary>Every text shown in a control and its children.</summary>
		public static string AllText(Control control)
		{
			string text = control is Form ? "" : control.Text + " ";
			// Mono's message box paints its text itself, from this field.
			System.Reflection.FieldInfo message = control.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			if (message != null)
				text += message.GetValue(control) + " ";
			foreach (Control child in control.Controls)
				text += AllText(child);
			return text;
		}

		/// <summary>Runs the action on the UI thread and passes on what it throws.</summary>
		public static void Run(Action action)
		{
			Exception error = null;
			Host.Invoke((MethodInvoker)delegate
			{
				try { action(); }
				catch (Exception e) { error = e; }
			});
			if (error != null)
				throw new Exception("On the UI thread: " + error.Message, error);
		}

		public static T Run<T>(Func<T> func)
		{
			T result = default(T);
			Run(delegate { result = func(); });
			return result;
		}

		/// <summary>Real pointer and key input on the test's display (xdotool), with a pause after each
		/// step for the windows to take it.</summary>
		public static void Xdo(string args)
		{
			// Mono keeps an open popup as the one that takes the process's next click or key; one left by
			// an earlier test's window, since closed and disposed, is let go first.
			Run(() =>
			{
				FieldInfo capture = typeof(Application).GetField("keyboard_capture", BindingFlags.NonPublic | BindingFlags.Static);
				if (capture.GetValue(null) is Control popup && popup.IsDisposed)
					capture.SetValue(null, null);
			});
			using (Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
				p.WaitForExit();
			Thread.Sleep(150);
		}

		/// <summary>A press of the left button at one screen point, moved in steps to another and let go
		/// there, as a user drags; with escape, Esc is pressed halfway, while the pointer (and so, with no
		/// window manager, the keyboard) is still on the source's window.</summary>
		public static void Drag(Point from, Point to, bool escape = false)
		{
			Xdo("mousemove " + from.X + " " + from.Y);
			Xdo("mousedown 1");
			for (int i = 1; i <= 8; i++)
			{
				Xdo("mousemove " + (from.X + (to.X - from.X) * i / 8) + " " + (from.Y + (to.Y - from.Y) * i / 8));
				if (escape && i == 4)
					Xdo("key Escape");
			}
			Xdo("mouseup 1");
		}

		/// <summary>The screen point on a list item's or tree node's text, where a user points at it.</summary>
		public static Point At(object item)
		{
			return Run(() =>
			{
				object inner = item.GetType().GetField(item is Infragistics.Win.UltraWinTree.UltraTreeNode ? "Node" : "Li", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);
				TreeNode node = inner as TreeNode;
				Rectangle r = node != null ? node.Bounds : ((ListViewItem)inner).Bounds;
				Control c = node != null ? (Control)node.TreeView : ((ListViewItem)inner).ListView;
				return c.PointToScreen(new Point(r.X + Math.Min(20, r.Width / 2), r.Y + r.Height / 2));
			});
		}

		/// <summary>Waits, with the UI thread free to work, until the condition (read on the UI thread) holds.</summary>
		public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				if (Run(condition))
					return true;
				Thread.Sleep(100);
			}
			return false;
		}
	}
}
