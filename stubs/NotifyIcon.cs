// Stand-in for the handheld shell's tray icon library NotifyIconNS (not rebuilt): it keeps the
// Click handler it is given and writes one line to standard output when it is added.
using System;

namespace NotifyIconNS
{
	public class NotifyIcon
	{
		public event EventHandler Click;
		public void Add() { Console.WriteLine("NotifyIcon added"); }
	}
}
