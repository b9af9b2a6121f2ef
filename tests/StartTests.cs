/*
 * Starts the program through Run and checks what launch and the menus leave on screen: the main
 * window with its settings panel, the about and TV windows, and the two-step exit. Each test's
 * checks run inside the callback passed to Run.Start while the program is live.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartOpensMainWindowWithSettingsOnFirstStation()
	{
		Run run = Run.Start(r =>
		{
			CEnhancedForm main = r.Get<CEnhancedForm>("frmmain");
			Assert.Same(main, r.Program.mainForm);
			Assert.True(main.Visible);
			// The main menu has exactly these two top-level entries, in this order.
			Assert.Equal(new[] { "&Program", "&Data" }, main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
			Assert.True(r.Get<Control>("panwealoc").Visible);
			Assert.Equal("London", r.Get<ComboBox>("cmbweather").Text);
			Assert.Equal("03772", r.Get<Control>("txtwealocation").Text);
			Assert.Equal(Run.Dir, r.Program.b4pdir);
			Assert.Equal("false", r.Field("cPPC"));
		});
		run.NoErrors();
	}

	[Fact]
	public void AboutShowsTextAndRuntimeVersion()
	{
		Run.Start(r =>
		{
			r.Click("mnuabout");
			Assert.True(r.Get<Form>("frmabout").Visible);
			string text = r.Get<Control>("lababout").Text;
			Assert.StartsWith("Tenki for Windows\r\nBeta 0.91", text);
			Assert.Contains(".NET Ver " + Environment.Version, text);
			r.NoErrors();
		});
	}

	[Fact]
	public void WeatherTvListsNineChannels()
	{
		Run.Start(r =>
		{
			r.Click("mnuweathertv");
			Assert.True(r.Get<Form>("frmweathertv").Visible);
			Assert.Equal(9, r.Get<ListBox>("lsttv").Items.Count);
		});
	}

	[Fact]
	public void ExitFirstClosesSettingsThenAsksAndNoKeepsWindow()
	{
		Run.Start(r =>
		{
			// The first exit only hides the settings panel that was open at startup, so no
			// question is asked yet.
			r.Click("mnuexit");
			Run.Pump();
			Assert.False(r.Get<Control>("panwealoc").Visible);
			Assert.Empty(r.Messages);
			// Answer is the reply the next question box gets; with No the window must stay open
			// and no tenki.ini may be written.
			r.Answer = DialogResult.No;
			r.Click("mnuexit");
			Run.Pump();
			Assert.Equal(new[] { "Sure to close Tenki?" }, r.Messages);
			Assert.True(r.Get<Form>("frmmain").Visible);
			Assert.False(File.Exists(Path.Combine(Run.Dir, "tenki.ini")));
		});
	}
}
