using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Telnorel;
using Telnorel.EnhancedControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the program as its Main does, on an STA thread of its own, and drives it from a one-shot
// Application.Idle handler once it waits for the user. Message boxes are answered by a timer and
// their texts kept; standard output (the stand-ins' lines) is kept too.
public class Run
{
	public static readonly string Dir = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
	static readonly string Stations = File.ReadAllText(Path.Combine(Dir, "weather.csv"));
	public static readonly StandIn.Server Server = new StandIn.Server(0).Start();
	static Run() { Online(); }

	// The program reaches the stand-in server as its HTTP proxy.
	public static void Online() { WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Server.Port); }

	// A proxy port on which nothing listens: every download fails as with no network.
	public static void Offline()
	{
		TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
		closed.Start();
		WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)closed.LocalEndpoint).Port);
		closed.Stop();
	}
	public b4p Program;
	public List<string> Messages = new List<string>();
	public DialogResult Answer = DialogResult.Yes;
	StringWriter output = new StringWriter();
	public string Output { get { return output.ToString(); } }

	// Leaves b4pdir as a new install has it.
	public static void Clean()
	{
		foreach (string file in new[] { "tenki.ini", "lastdata.txt", "current.gif", "satellite.gif", "forecast.htm", "solarwind.gif", "sunspots.gif", "photosphere.gif", "aurora-n.gif", "aurora-s.gif" })
			File.Delete(Path.Combine(Dir, file));
		File.WriteAllText(Path.Combine(Dir, "weather.csv"), Stations);
	}

	public static Run Start(Action<Run> job, bool clean = true)
	{
		if (clean) Clean();
		Run run = new Run();
		Exception failure = null;
		Thread thread = new Thread(() =>
		{
			b4p program = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p));
			run.Program = program;
			System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
			answer.Tick += delegate { run.AnswerMessages(); };
			answer.Start();
			EventHandler idle = null;
			idle = delegate
			{
				if (Application.OpenForms.Cast<Form>().Any(f => !(f is CEnhancedForm))) return;
				Application.Idle -= idle;
				try { job(run); } catch (Exception ex) { failure = ex; }
				program.CloseProgram();
				Application.ExitThread();
			};
			Application.Idle += idle;
			typeof(b4p).GetConstructor(new[] { typeof(string[]) }).Invoke(program, new object[] { new string[0] });
			answer.Stop();
			Application.Idle -= idle;
		});
		TextWriter console = Console.Out;
		Console.SetOut(run.output);
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		thread.Join();
		Console.SetOut(console);
		if (failure != null) throw new Exception("job failed", failure);
		return run;
	}

	void AnswerMessages()
	{
		foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
		{
			if (form is CEnhancedForm) continue;
			FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			Messages.Add(text == null ? form.Text : (string)text.GetValue(form));
			form.DialogResult = Answer;
		}
	}

	public T Get<T>(string name) { return (T)Program.htControls["__main_" + name]; }

	public string Sub(string name, params string[] args)
	{
		return (string)((Delegate)Program.htSubs["__main_" + name]).DynamicInvoke(args);
	}

	// Clicks a control or menu item as a user does, through the events AddEvents hooked.
	public void Click(string name)
	{
		object control = Program.htControls["__main_" + name];
		if (control is MenuItem) ((MenuItem)control).PerformClick();
		else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
	}

	// A tap on a form at (x, y).
	public void Tap(string name, int x, int y)
	{
		typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program.htControls["__main_" + name], new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
	}

	public void Tick(string name)
	{
		typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program.htControls["__main_" + name], new object[] { EventArgs.Empty });
	}

	// Types a key into a text box; true when the program dropped it.
	public bool Key(string name, char key)
	{
		KeyPressEventArgs press = new KeyPressEventArgs(key);
		typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program.htControls["__main_" + name], new object[] { press });
		return press.Handled;
	}

	// Chooses a station in the Settings panel and selects it.
	public void Select(string station)
	{
		ComboBox combo = Get<ComboBox>("cmbweather");
		combo.SelectedIndex = combo.Items.IndexOf(station);
		Click("buttcodeselect");
	}

	public void Set(string field, object value)
	{
		typeof(b4p).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Program, value);
	}

	public object Field(string field)
	{
		return typeof(b4p).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program);
	}

	// The lit pixels (a colour component of 64 or more) of an area of what a control shows: a form its
	// two layers, another control itself.
	public static int Ink(Control control, Rectangle area)
	{
		Bitmap shown = new Bitmap(control.ClientSize.Width, control.ClientSize.Height);
		if (control is CEnhancedForm) ((CEnhancedForm)control).PaintLayers(Graphics.FromImage(shown), 0, 0);
		else control.DrawToBitmap(shown, new Rectangle(Point.Empty, shown.Size));
		return Enumerable.Range(area.Left, area.Width).Sum(x => Enumerable.Range(area.Top, area.Height).Count(y =>
		{
			Color c = shown.GetPixel(x, y);
			return Math.Max(c.R, Math.Max(c.G, c.B)) >= 64;
		}));
	}

	// Lets queued messages (paints, closes) run.
	public static void Pump() { Application.DoEvents(); }

	public void NoErrors()
	{
		Assert.DoesNotContain(Messages, m => m.StartsWith("An error occurred"));
	}
}
