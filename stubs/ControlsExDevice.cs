// Replacement for the handheld's ControlsExDevice library (not in this repository). IconList holds
// icons read from streams. Notification is a stand-in for the handheld shell's notification
// bubble: it keeps what it is given and writes one line to standard output when it is shown or
// hidden.
using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace ControlsExDevice
{
	public class IconList
	{
		ArrayList icons = new ArrayList();
		public void Add(Stream stream) { icons.Add(new Icon(stream)); }
		public Icon Item(int index) { return (Icon)icons[index]; }
	}

	public class Notification
	{
		bool visible;
		public string Caption, Text;
		public int InitialDuration;
		public Icon Icon;
		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				Console.WriteLine(value ? "Notification shown: " + Caption + ": " + Text : "Notification hidden");
			}
		}
	}
}
