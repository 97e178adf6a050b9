// Test helper: a window of another program, as Windows Explorer's is, that takes any file drop as
// Copy and prints each dropped path. Its arguments are the window's screen place.
using System;
using System.Drawing;
using System.Windows.Forms;

static class DropWindow
{
	[STAThread]
	static void Main(string[] args)
	{
		Form form = new Form { Text = "Drop Window", AllowDrop = true, StartPosition = FormStartPosition.Manual };
		form.Bounds = new Rectangle(int.Parse(args[0]), int.Parse(args[1]), 200, 200);
		DragEventHandler over = (s, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		form.DragEnter += over;
		form.DragOver += over;
		form.DragDrop += (s, e) => Console.WriteLine(string.Join(Environment.NewLine, (string[])e.Data.GetData(DataFormats.FileDrop)));
		form.Shown += (s, e) => Console.WriteLine("ready");
		Application.Run(form);
	}
}
