using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class ScreenTests
{
	const string Browser = "Shell: c:\\program files\\internet explorer\\iexplore.exe ";
	const string Player = "Shell: \\windows\\wmplayer.exe ";
	static string Text(Run r, string name) { return r.Get<Control>(name).Text; }

	[Fact]
	public void FindNearestStationDownloadsStationNearTypedCoordinates()
	{
		Run.Start(r =>
		{
			r.Select("Tokyo");
			r.Click("mnufind");
			Assert.True(r.Get<Control>("panfind").Visible);
			// The search panel opens filled with the selected station's coordinates, Tokyo's here.
			Assert.Equal("35.68", Text(r, "txtlat"));
			Assert.Equal("139.77", Text(r, "txtlon"));
			r.Get<Control>("txtlat").Text = "-30";
			r.Get<Control>("txtlon").Text = "150";
			r.Click("imgbuttfindok");
			Assert.False(r.Get<Control>("panfind").Visible);
			Assert.Equal("http://i.wund.com/cgi-bin/findweather/getForecast?query=-30%2C150", r.Field("var__main_url"));
			Assert.Equal("Sydney, Australia", Text(r, "imgbutthead"));
			Assert.Equal("77°F\r\nMostly Sunny\r\n60 %RH", Text(r, "labtop"));
			r.Click("mnufind");
			r.Click("imgbuttfindcancel");
			Assert.False(r.Get<Control>("panfind").Visible);
			r.NoErrors();
		});
	}

	[Fact]
	public void WorldMapTapGivesCoordinatesForEachOffsetAndOkCopiesThem()
	{
		Run.Start(r =>
		{
			r.Click("mnufind");
			r.Click("imgbuttworld");
			Assert.True(r.Get<Form>("frmworld").Visible);
			// A tap at x 200 reads 60 by default and −30 after West. After East, a tap at x 200
			// reads 150, and y 200 reads −60.
			r.Tap("frmworld", 200, 40);
			Assert.Equal("60", Text(r, "imgbuttlon"));
			Assert.Equal("60", Text(r, "imgbuttlat"));
			r.Click("imgbuttwest");
			r.Tap("frmworld", 200, 40);
			Assert.Equal("-30", Text(r, "imgbuttlon"));
			r.Click("imgbutteast");
			r.Tap("frmworld", 200, 200);
			Assert.Equal("150", Text(r, "imgbuttlon"));
			Assert.Equal("-60", Text(r, "imgbuttlat"));
			r.Click("imgbuttcenter");
			Assert.Equal("-120", r.Field("var__main_hemi"));
			// OK copies the last tapped latitude and longitude into the search panel's text boxes.
			r.Click("imgbuttworldok");
			Assert.False(r.Get<Form>("frmworld").Visible);
			Assert.Equal("-60", Text(r, "txtlat"));
			Assert.Equal("150", Text(r, "txtlon"));
			r.Click("imgbuttworld");
			r.Click("imgbuttworldcancel");
			Assert.False(r.Get<Form>("frmworld").Visible);
			r.NoErrors();
		});
	}

	[Fact]
	public void GoogleMapsAndFindHandTheBrowserTheirAddresses()
	{
		Run run = Run.Start(r =>
		{
			r.Select("San Francisco");
			r.Click("mnugoogle");
			r.Click("buttweawunderground");
		});
		// The map query carries the selected station's latitude and longitude, with the comma
		// escaped as %2C.
		Assert.Contains(Browser + "http://maps.google.com/?q=37.62%2C-122.37&iwloc=addr&ie=UTF8&om=&z=14\n", run.Output);
		Assert.Contains(Browser + "http://mobile.wunderground.com\n", run.Output);
	}

	[Fact]
	public void ThunderAndLightningCountsDistanceAndClosingStopsIt()
	{
		Run run = Run.Start(r =>
		{
			r.Click("mnulightning");
			Assert.True(r.Get<Form>("frmlightning").Visible);
			Control header = r.Get<Control>("imagebutton115");
			int shown = Run.Ink(header, header.ClientRectangle);
			// With the ampersand the header draws more ink than without it, so the ampersand
			// leaves a mark on screen instead of vanishing as a mnemonic.
			header.Text = header.Text.Replace("&", "");
			Assert.True(shown > Run.Ink(header, header.ClientRectangle));
			r.Click("buttlightstart");
			Assert.True(r.Get<System.Windows.Forms.Timer>("timerlightning").Enabled);
			// The 300 ms wait makes the time counted by the first tick long enough for the
			// distance to reach 99.
			Thread.Sleep(300);
			r.Tick("timerlightning");
			Assert.True(int.Parse(Text(r, "imgbuttdist")) >= 99);
			r.Click("buttlightstop");
			Assert.False(r.Get<System.Windows.Forms.Timer>("timerlightning").Enabled);
			Assert.Matches(@"^\d+(\.\d+)? sec$", Text(r, "imgbutttime"));
			Assert.Matches(@"^Distance: \d+ meters, \d+ feet$", Text(r, "imgbuttres"));
			r.Click("buttlightstart");
			// Closing while running must stop the timer and enable Start again; Pump lets the
			// close messages run before the checks.
			r.Get<Form>("frmlightning").Close();
			Run.Pump();
			Assert.False(r.Get<System.Windows.Forms.Timer>("timerlightning").Enabled);
			Assert.False(r.Get<Form>("frmlightning").Visible);
			Assert.True(r.Get<Control>("buttlightstart").Enabled);
			r.NoErrors();
		});
		// Two thunder.wav sounds are expected, matching the two Start clicks in count.
		Assert.Equal(2, run.Output.Split('\n').Count(l => l.StartsWith("Sound: ") && l.EndsWith("thunder.wav")));
	}

	[Fact]
	public void WeatherStationNeedsLocationThenShowsScalesAndSwitches()
	{
		Run.Start(r =>
		{
			r.Click("mnuscales");
			// Without a location, the scales menu only shows a message and the settings panel.
			Assert.Equal(new[] { "No location selected." }, r.Messages);
			Assert.True(r.Get<Control>("panwealoc").Visible);
			Assert.False(r.Get<Form>("frmscales").Visible);
			r.Select("New York");
			r.Click("mnuscales");
			Assert.True(r.Get<Form>("frmscales").Visible);
			// The image lists must hold exactly these numbers of images once the screen opens.
			Assert.Equal(144, r.Get<ArrayList>("ilfont").Count);
			Assert.Equal(17, r.Get<ArrayList>("ilmeter").Count);
			Assert.Equal(30, r.Get<ArrayList>("ilphase").Count);
			Assert.Equal("New York, New York", Text(r, "imgbuttstation"));
			Assert.True(Run.Ink(r.Get<Form>("frmscales"), new Rectangle(20, 152, 32, 24)) > 0);
			Assert.True(Run.Ink(r.Get<Form>("frmscales"), new Rectangle(65, 213, 34, 17)) > 0);
			// The update button shows labdate from its eighth character on.
			Assert.Equal(Text(r, "labdate").Substring(7), Text(r, "imgbuttupdate"));
			Assert.True(r.Get<System.Windows.Forms.Timer>("timertemp").Enabled);
			// The tap at (100, 50) switches to metric units, and each tap at (40, 50) switches the
			// clock on, then off.
			r.Tap("frmscales", 100, 50);
			Assert.Equal("false", r.Field("var__main_english"));
			Assert.Equal("e", Text(r, "imgbuttme"));
			r.Click("imgbuttunits");
			Assert.Equal("Temperature in °C\r\nWind in km/h\r\nHumidity in %RH\r\nPressure in hPa\r\n", r.Messages.Last());
			r.Tap("frmscales", 40, 50);
			Assert.Equal("true", r.Field("var__main_clock"));
			Assert.Matches(@"^\w{3}, \w+ \d\d, \d{4}  \d\d:\d\d:\d\d$", Text(r, "imgbuttclock"));
			r.Tap("frmscales", 40, 50);
			Assert.Equal("false", r.Field("var__main_clock"));
			File.Delete(Path.Combine(Run.Dir, "current.gif"));
			// With current.gif deleted, its presence after Update shows that Update downloads it
			// again.
			r.Click("imgbuttupdate");
			Assert.True(File.Exists(Path.Combine(Run.Dir, "current.gif")));
			r.Get<Form>("frmscales").Close();
			Run.Pump();
			Assert.False(r.Get<System.Windows.Forms.Timer>("timertemp").Enabled);
			// Only the no-location message and the units message may appear during the whole test.
			Assert.Equal(2, r.Messages.Count);
		});
	}

	[Fact]
	public void SpaceWeatherStepsThroughFiveImagesWithoutWrapping()
	{
		Run.Start(r =>
		{
			string solarWind = Path.Combine(Run.Dir, "solarwind.gif"), auroraSouth = Path.Combine(Run.Dir, "aurora-s.gif");
			// The file starts as 50000 zero bytes, so a smaller file after opening shows that the
			// screen downloaded over it.
			File.WriteAllBytes(solarWind, new byte[50000]);
			r.Click("mnuspace");
			Assert.True(r.Get<Form>("frmspace").Visible);
			Assert.True(new FileInfo(solarWind).Length < 50000);
			Assert.Equal("Solar Wind", Text(r, "imgbuttspace"));
			Rectangle image = new Rectangle(70, 70, 90, 90);
			Assert.True(Run.Ink(r.Get<Form>("frmspace"), image) > 0);
			r.Click("imgbuttnext");
			Assert.Equal(0, Run.Ink(r.Get<Form>("frmspace"), image));
			r.Click("imgbuttprev");
			// The fifth Next stays on the last image, so its caption repeats and the index stops
			// at 4.
			string[] captions = { "Sun Spots", "Sun Photosphere (UV)", "Auroral Activity NH", "Auroral Activity SH", "Auroral Activity SH" };
			foreach (string caption in captions)
			{
				r.Click("imgbuttnext");
				Assert.Equal(caption, Text(r, "imgbuttspace"));
			}
			Assert.Equal("4", r.Field("var__main_space"));
			r.Click("imgbuttrenew");
			Assert.True(File.Exists(auroraSouth));
			// Five Prev clicks from index 4 stop at 0 without wrapping.
			for (int i = 0; i < 5; i++) r.Click("imgbuttprev");
			Assert.Equal("0", r.Field("var__main_space"));
			Assert.Equal("Solar Wind", Text(r, "imgbuttspace"));
			r.NoErrors();
			// An image that a full disk refuses leaves nothing in the way of the next download.
			File.Delete(solarWind);
			// The link to /dev/full makes writing the image fail for lack of space; this needs ln
			// and /dev/full on the machine.
			System.Diagnostics.Process.Start("ln", "-s /dev/full " + solarWind).WaitForExit();
			r.Sub("getimage", "http://www.swpc.noaa.gov/SWN/sw_dials.gif", "solarwind.gif");
			File.Delete(solarWind);
			r.Click("imgbuttrenew");
			Assert.Equal(File.ReadAllBytes(auroraSouth), File.ReadAllBytes(solarWind));
		});
	}

	[Fact]
	public void NasaAndWeatherTvHandTheirStreamsToThePlayer()
	{
		Run run = Run.Start(r =>
		{
			r.Click("mnunasa");
			Assert.True(r.Get<Form>("frmnasatv").Visible);
			r.Click("imgnasapublic");
			r.Click("imgnasaeducation");
			r.Click("imgnasamedia");
			r.Click("mnuweathertv");
			// Each change of selection hands one stream to the player, giving the last two of the
			// five player lines checked below.
			r.Get<ListBox>("lsttv").SelectedIndex = 3;
			r.Get<ListBox>("lsttv").SelectedIndex = 8;
		});
		Assert.Contains(Player + "http://playlist.yahoo.com/makeplaylist.dll?id=1369080&segment=149773\n", run.Output);
		Assert.Contains(Player + "http://www.nasa.gov/145588main_Digital_Edu.asx\n", run.Output);
		Assert.Contains(Player + "http://www.nasa.gov/145590main_Digital_Media.asx\n", run.Output);
		Assert.Contains(Player + "http://images.tvnz.co.nz/tvnz_video/windows/weather/flyby1_128k.asx\n", run.Output);
		Assert.Contains(Player + "http://wwitv.com/a1/8253.asx\n", run.Output);
	}

	[Fact]
	public void SettingsOpensPanelAndUpdateMenuOpensDownload()
	{
		Run run = Run.Start(r =>
		{
			r.Get<Control>("panwealoc").Visible = false;
			r.Click("mnuchange");
			Assert.True(r.Get<Control>("panwealoc").Visible);
			// Menu order, separators and mnemonics are pinned exactly.
			Assert.Equal(new[] { "&About", "Check for &Update", "-", "&Settings", "-", "Force &Backlight ON", "&Minimize", "E&xit" },
				r.Get<MenuItem>("mnufile").MenuItems.Cast<MenuItem>().Select(m => m.Text));
			r.Click("mnuupdate");
		});
		Assert.Contains(Browser + "http://www.author-site.example/tenki/tenki.cab\n", run.Output);
	}
}
