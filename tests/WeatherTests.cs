/*
 * Drives the weather screens through Run: picking a station, refreshing, switching units and
 * views, editing the station list, and saving on exit. Each test selects or clicks controls by
 * name inside the Run.Start callback, then reads control text, program fields, files in Run.Dir
 * and the messages shown. Offline tests wrap Run.Offline in try/finally so that Run.Online always
 * restores the connection for later tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

public class WeatherTests
{
	static string Text(Run r, string name) { return r.Get<Control>(name).Text; }
	/// <summary>
	/// The helper is itself named File, so its body must spell out System.IO.File to reach the
	/// library class; names are taken relative to Run.Dir.
	/// </summary>
	static string File(string name) { return System.IO.File.ReadAllText(Path.Combine(Run.Dir, name)); }
	static bool Exists(string name) { return System.IO.File.Exists(Path.Combine(Run.Dir, name)); }

	[Fact]
	public void SelectingUsStationShowsItsConditionsAndSavesImagesAndForecast()
	{
		Run.Start(r =>
		{
			r.Select("San Francisco");
			// Selecting closes the settings panel and fills every label from the downloaded page,
			// writing the images and forecast page beside the program.
			Assert.Equal("http://i.wund.com/US/CA/San_Francisco.html", r.Field("var__main_url"));
			Assert.False(r.Get<Control>("panwealoc").Visible);
			Assert.Equal("San Francisco, California", Text(r, "imgbutthead"));
			Assert.Equal("59°F\r\nClear\r\n65 %RH", Text(r, "labtop"));
			Assert.Equal("Dew Point: 47°F\r\nWind: WNW 9 mph\r\nPressure: 30.05 in Rising\r\nVisibility: 10.0 mi\r\nUV: 3/16", Text(r, "labdetail"));
			// Sun elevation and moon age change with the clock, so only their shape is matched.
			Assert.Matches(@"^Sun \(el \d+\.\d\d°\)\r\nRise: 7:18 AM PST\r\nSet: 4:52 PM PST\r\n$", Text(r, "labsun"));
			Assert.Matches(@"^Moon \(\d+\.\d\d days\)\r\nRise: 11:02 AM PST\r\nSet: 9:47 PM PST\r\nNext (Full|New): ", Text(r, "labmoon"));
			Assert.Matches(@"^ as of \d+:\d\d [AP]M PST on \w+ \d+, \d{4}$", Text(r, "labdate"));
			Assert.Equal("current.gif", r.Field("var__main_img_current"));
			Assert.True(Exists("current.gif") && Exists("satellite.gif"));
			Assert.Contains("Monday</b><br />Sunny. <br />High: 61 F.", File("forecast.htm"));
			Assert.True(r.Get<Control>("imgbuttconnect").Visible);
			r.NoErrors();
		});
	}

	[Fact]
	public void NumericCodeGoesToGlobalStations()
	{
		Run.Start(r =>
		{
			r.Select("Tokyo");
			Assert.Equal("http://i.wund.com/global/stations/47662.html", r.Field("var__main_url"));
			Assert.Equal("Tokyo, Japan", Text(r, "imgbutthead"));
			Assert.Equal("48°F\r\nPartly Cloudy\r\n41 %RH", Text(r, "labtop"));
		});
	}

	[Fact]
	public void RandomPicksAStationAndItsCode()
	{
		Run.Start(r =>
		{
			r.Click("buttrandom");
			ComboBox combo = r.Get<ComboBox>("cmbweather");
			// Finds the weather.csv row whose first column is the chosen name; the code box must
			// show that row's second column.
			string[] row = File("weather.csv").Split('\n').Select(l => l.Trim().Split(',')).First(l => l[0] == combo.Text);
			Assert.Equal(row[1], Text(r, "txtwealocation"));
		});
	}

	[Fact]
	public void CurrentDownloadsAgainAndRedraws()
	{
		Run.Start(r =>
		{
			r.Select("London");
			// Deleting the image and blanking the label first shows that the refresh really
			// downloads and redraws, rather than leaving old state in place.
			System.IO.File.Delete(Path.Combine(Run.Dir, "current.gif"));
			r.Get<Control>("labtop").Text = "";
			r.Click("imgbuttcurrent");
			Assert.True(Exists("current.gif"));
			Assert.Equal("46°F\r\nLight Rain\r\n87 %RH", Text(r, "labtop"));
			r.NoErrors();
		});
	}

	[Fact]
	public void ForecastTabShowsForecastPageAndVgaWritesSmallScreenVariant()
	{
		Run.Start(r =>
		{
			r.Select("London");
			r.Click("imgbuttforecast");
			Form forecast = r.Get<Form>("frmforecast");
			Assert.True(forecast.Visible);
			TextBox browser = forecast.Controls.OfType<TextBox>().Single();
			Assert.Equal(File("forecast.htm"), browser.Text);
			Assert.Contains("font-size:9pt", browser.Text);
			Assert.Contains("cellpadding=\"5\"", browser.Text);
			// Ticking the VGA box and refreshing rewrites forecast.htm with smaller fonts, icons
			// and padding, and the open forecast view follows it.
			r.Get<CheckBox>("chkvga").Checked = true;
			r.Click("imgbuttcurrent");
			Assert.Contains("font-size:2pt", browser.Text);
			Assert.Contains("width=\"25\" height=\"25\"", browser.Text);
			Assert.Contains("cellpadding=\"3\"", browser.Text);
			// A forecast that a full disk refuses leaves nothing in the way of the next download.
			System.IO.File.Delete(Path.Combine(Run.Dir, "forecast.htm"));
			// A link to /dev/full makes every write to forecast.htm fail, so parsing has to report
			// the error as a message instead of throwing.
			System.Diagnostics.Process.Start("ln", "-s /dev/full " + Path.Combine(Run.Dir, "forecast.htm")).WaitForExit();
			r.Sub("parsedata");
			Assert.Equal("Could not retrieve forecast data.", r.Messages.Last());
			System.IO.File.Delete(Path.Combine(Run.Dir, "forecast.htm"));
			r.Click("imgbuttcurrent");
			Assert.NotEqual(0, new FileInfo(Path.Combine(Run.Dir, "current.gif")).Length);
		});
	}

	[Fact]
	public void SatelliteShowsOverMainAndClosingMainFirstHidesIt()
	{
		Run.Start(r =>
		{
			r.Select("Sydney");
			r.Click("imgbuttsatellite");
			PictureBox satellite = r.Get<PictureBox>("imgsatellite");
			Assert.True(satellite.Visible);
			Assert.Equal(new System.Drawing.Size(240, 250), satellite.Image.Size);
			// Closing the main window while the satellite image is up only hides the image; the
			// window stays and no question is asked.
			r.Get<Form>("frmmain").Close();
			Run.Pump();
			Assert.False(satellite.Visible);
			Assert.True(r.Get<Form>("frmmain").Visible);
			Assert.Empty(r.Messages);
		});
	}

	[Fact]
	public void MetricAndEnglishFlagsRedrawInTheirUnits()
	{
		Run.Start(r =>
		{
			r.Select("San Francisco");
			r.Click("imgbuttmet");
			// Metric values come from the same page, e.g. 59°F shows as 15°C and 9 mph as 14 km/h.
			Assert.Equal("15°C\r\nClear\r\n65 %RH", Text(r, "labtop"));
			Assert.Equal("Dew Point: 8°C\r\nWind: WNW 14 km/h\r\nPressure: 1018 hPa Rising\r\nVisibility: 16.1 km\r\nUV: 3/16", Text(r, "labdetail"));
			r.Click("imgbutteng");
			Assert.StartsWith("59°F", Text(r, "labtop"));
		});
	}

	[Fact]
	public void DateLineAlternatesBetweenObservedAndAsOf()
	{
		Run.Start(r =>
		{
			r.Select("New York");
			// Each tick of timerobs swaps the date line between the observation time and the as-of
			// time.
			r.Tick("timerobs");
			Assert.Matches(@"^ observed at \d+:56 [AP]M EST$", Text(r, "labdate"));
			r.Tick("timerobs");
			Assert.StartsWith(" as of ", Text(r, "labdate"));
		});
	}

	[Fact]
	public void StationListAddsSortedSavesAndDeletes()
	{
		Run.Start(r =>
		{
			ComboBox combo = r.Get<ComboBox>("cmbweather");
			r.Click("buttweaadd");
			Assert.True(r.Get<Control>("txtaddloc").Visible && r.Get<Control>("txtaddcode").Visible && r.Get<Control>("buttweadone").Enabled);
			r.Get<Control>("txtaddloc").Text = "Berlin";
			// A name without a code is not added: the list keeps its five stations and the add
			// fields close.
			r.Click("buttweadone");
			Assert.Equal(5, combo.Items.Count);
			Assert.False(r.Get<Control>("txtaddloc").Visible);
			r.Click("buttweaadd");
			r.Get<Control>("txtaddloc").Text = "Berlin";
			r.Get<Control>("txtaddcode").Text = "10384";
			r.Click("buttweadone");
			Assert.Equal(new[] { "Berlin", "London", "New York", "San Francisco", "Sydney", "Tokyo" }, combo.Items.Cast<string>());
			Assert.Contains("Berlin,10384", File("weather.csv"));
			// Index 3 is San Francisco in the sorted list; deleting it asks a question and then
			// removes it from both the list and weather.csv.
			combo.SelectedIndex = 3;
			r.Click("buttweadelete");
			Assert.Equal("Sure to delete San Francisco?", r.Messages.Last());
			Assert.DoesNotContain("San Francisco", combo.Items.Cast<string>());
			Assert.DoesNotContain("San Francisco", File("weather.csv"));
			r.Answer = DialogResult.No;
			r.Click("buttweadelete");
			Assert.Equal(5, combo.Items.Count);
			r.Answer = DialogResult.Yes;
			while (combo.Items.Count > 1) r.Click("buttweadelete");
			r.Click("buttweadelete");
			Assert.Equal("The last record cannot be deleted.", r.Messages.Last());
			Assert.Single(combo.Items);
			r.NoErrors();
		});
	}

	[Fact]
	public void ExitSavesAndNextStartShowsSavedDataWithoutDownload()
	{
		Run.Start(r =>
		{
			r.Select("Sydney");
			r.Click("imgbuttmet");
			r.Click("mnuexit");
			Assert.Equal(new[] { "Sure to close Tenki?" }, r.Messages);
			Assert.False(r.Get<Form>("frmmain") != null && r.Get<Form>("frmmain").Visible);
		});
		Assert.Equal("3", File("tenki.ini").Split('\n')[0].Trim());
		Assert.Contains("Sydney, Australia", File("lastdata.txt"));
		// The second run is offline, so the station, labels and forecast it shows can only come
		// from the files the exit saved.
		Run.Offline();
		try
		{
			Run.Start(r =>
			{
				Assert.Equal("Sydney", r.Get<ComboBox>("cmbweather").Text);
				Assert.Equal("Sydney, Australia", Text(r, "imgbutthead"));
				Assert.Equal("25°C\r\nMostly Sunny\r\n60 %RH", Text(r, "labtop"));
				Assert.False(r.Get<Control>("panwealoc").Visible);
				Assert.Contains("Low: 66 F.", r.Get<Form>("frmforecast").Controls.OfType<TextBox>().Single().Text);
				Assert.Empty(r.Messages);
			}, false);
		}
		finally { Run.Online(); }
	}

	[Fact]
	public void TimeZoneBoxLetsOnlyItsCharactersThrough()
	{
		Run.Start(r =>
		{
			// Going by these checks, false means the key reaches the box: digits, minus, semicolon
			// and backspace pass, while letters, plus and less-than are stopped.
			Assert.False(r.Key("txtzt", '5'));
			Assert.False(r.Key("txtzt", '-'));
			Assert.False(r.Key("txtzt", ';'));
			Assert.False(r.Key("txtzt", '\b'));
			Assert.True(r.Key("txtzt", 'a'));
			Assert.True(r.Key("txtzt", '+'));
			Assert.True(r.Key("txtzt", '<'));
		});
	}

	[Fact]
	public void OfflineSaysDeviceIsOffline()
	{
		Run.Offline();
		try
		{
			Run run = Run.Start(r => r.Select("London"));
			Assert.Equal(new[] { "Device is offline." }, run.Messages);
		}
		finally { Run.Online(); }
	}

	[Fact]
	public void UnknownStationSaysUnavailableAndPreviousStationStays()
	{
		Run.Start(r =>
		{
			r.Select("London");
			// Reopens the panel and enters a code with no data; the failed lookup must leave the
			// previous station's URL and heading in place.
			r.Get<Control>("panwealoc").Visible = true;
			r.Get<Control>("txtwealocation").Text = "99999";
			r.Click("buttcodeselect");
			Assert.Equal(new[] { "Weather data unavailable." }, r.Messages);
			Assert.Equal("http://i.wund.com/global/stations/03772.html", r.Field("var__main_url"));
			Assert.Equal("London, United Kingdom", Text(r, "imgbutthead"));
		});
	}
}
