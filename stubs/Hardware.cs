// Stand-in for the handheld's Hardware library (a device, not rebuilt): each device action writes
// one line to standard output.
namespace System
{
	public class Hardware
	{
		public string NetVersion { get { return Environment.Version.ToString(); } }
		public void BackLightOn() { Console.WriteLine("Hardware: backlight forced on"); }
		public void BackLightNormal() { Console.WriteLine("Hardware: backlight normal"); }
		public void ShowTodayScreen() { Console.WriteLine("Hardware: Today screen shown"); }
		public void GCCollect() { GC.Collect(); }
	}
}
