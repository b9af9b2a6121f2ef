// Replacement for the runtime classes of namespace Telnorel that the generated program links (not
// in this repository): Other, the streams kept in htStreams, DDouble, CCompareNumbers and the sub
// delegates, written from the calls in src/. Other.Shell and Other.Sound are stand-ins: the
// browser, media player and speaker they reach are not on this host, so each writes one line to
// standard output.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace Telnorel
{
	public delegate string del0();
	public delegate string del1(string a);
	public delegate string del2(string a, string b);
	public delegate string del3(string a, string b, string c);

	public class Other
	{
		b4p program;
		public Other(b4p program) { this.program = program; }
		// An image stays as it is, "" is no image, other text names an image file in b4pdir.
		public Image GetBitmapFromString(object image)
		{
			if (!(image is string)) return (Image)image;
			if ((string)image == "") return null;
			return new Bitmap(new MemoryStream(File.ReadAllBytes(Path.Combine(program.b4pdir, ((string)image).Replace('\\', '/')))));
		}
		public Image GetBitmapFromResource(string name)
		{
			return new Bitmap(typeof(b4p).Assembly.GetManifestResourceStream(name));
		}
		public string FixRuntimeControlName(string name, string module)
		{
			return "_" + module + "_" + name;
		}
		public string IsNumber(string text)
		{
			double number;
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? "true" : "false";
		}
		public string SubString(string text, int start, int length)
		{
			return text.Substring(start, length);
		}
		public void Shell(string file, string arguments)
		{
			Console.WriteLine("Shell: " + file + " " + arguments);
		}
		public void Sound(string file)
		{
			Console.WriteLine("Sound: " + file);
		}
	}

	public interface IStream
	{
		void Close();
	}

	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) { }
	}

	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path, Encoding encoding) : base(path, encoding) { }
	}

	public class CStreamRandom : FileStream, IStream
	{
		public CStreamRandom(string path, FileMode mode, FileAccess access) : base(path, mode, access) { }
	}

	// x * new DDouble(n) is x to the power n.
	public class DDouble
	{
		double power;
		public DDouble(double power) { this.power = power; }
		public static double operator *(double x, DDouble power) { return Math.Pow(x, power.power); }
	}

	public class CCompareNumbers
	{
	}
}
