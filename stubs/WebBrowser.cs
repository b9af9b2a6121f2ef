// Stand-in for the handheld's WebBrowser control (a renderer, not rebuilt): a text box on the form
// that shows the text of the file a url names; it renders nothing, and writes one line to standard
// output for each navigation.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WebBrowser
{
	public class WebBrowser
	{
		TextBox box = new TextBox();
		public WebBrowser(object form, int left, int top, int width, int height)
		{
			box.Multiline = true;
			box.ReadOnly = true;
			box.ScrollBars = ScrollBars.Vertical;
			box.Bounds = Rectangle.Intersect(new Rectangle(left, top, width, height), ((Control)form).ClientRectangle);
			((Control)form).Controls.Add(box);
		}
		public void Navigate(string url)
		{
			Console.WriteLine("WebBrowser: " + url);
			box.Text = File.ReadAllText(url.Replace("file://", "").Replace('\\', '/'));
		}
	}
}
