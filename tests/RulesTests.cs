/*
 * Pins the rules beneath the screens. These cover a damaged ini file at start-up, an error that
 * asks whether to continue, a download that fails offline and a condition too long for its own
 * line. They also cover the text helpers when a marker is missing and the sun and moon longitude
 * series. Each case drives the program through Run and checks fields, control text or the messages
 * shown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The rules and error paths the features rest on.
public class RulesTests
{
	[Fact]
	public void DamagedIniFileTellsToDeleteItAndEndsTheProgram()
	{
		Run.Clean();
		// One line of junk replaces the ini file that Clean removed, so start-up reads only this
		// damaged content.
		File.WriteAllText(Path.Combine(Run.Dir, "tenki.ini"), "x\n");
		Run run = Run.Start(r => { }, false);
		Assert.Equal(new[] { "Initialization failed. Please delete 'tenki.ini' from the application directory and try again." }, run.Messages);
		// A null shownForm shows that no form was shown after the message.
		Assert.Null(run.Program.shownForm);
	}

	[Fact]
	public void ErrorAsksToContinueYesKeepsTimersAndNoEndsTheProgram()
	{
		Run.Start(r =>
		{
			r.Select("London");
			// The "x" makes a number conversion in __main_showcurrent fail, and the exception's
			// own message is quoted in the Continue? prompt.
			r.Get<Control>("txtzt").Text = "x";
			r.Click("imgbuttmet");
			Assert.Equal("An error occurred on sub __main_showcurrent.\r\n\r\nInput string was not in a correct format.\r\nContinue?", r.Messages.Single());
			Assert.True(r.Get<System.Windows.Forms.Timer>("timerobs").Enabled);
			// txtzt still holds "x", so the next click fails again; answering No this time sets
			// quitFlag and empties htControls.
			r.Answer = DialogResult.No;
			r.Click("imgbutteng");
			Assert.True(r.Program.quitFlag);
			Assert.Empty(r.Program.htControls);
		});
	}

	[Fact]
	public void FailedImageDownloadSaysDataUnavailable()
	{
		Run.Offline();
		try
		{
			Run run = Run.Start(r =>
			{
				r.Click("mnuspace");
				Assert.Equal("Solar Wind", r.Get<Control>("imgbuttspace").Text);
			});
			Assert.Equal(new[] { "Data unavailable or Error or Device is offline." }, run.Messages);
		}
		finally { Run.Online(); }
	}

	[Fact]
	public void LongConditionSharesHumidityLineAndHumidityIsClamped()
	{
		Run.Start(r =>
		{
			r.Click("mnufind");
			r.Get<Control>("txtlat").Text = "64";
			r.Get<Control>("txtlon").Text = "-22";
			r.Click("imgbuttfindok");
			// A condition this long puts humidity after a comma on the second line instead of a
			// third line (compare Sydney's three lines), and humidity shows as 99.
			Assert.Equal("28°F\r\nLight Freezing Drizzle and Mist, 99 %RH", r.Get<Control>("labtop").Text);
			r.Click("imgbuttmet");
			// After switching to metric, 28°F gives (28 − 32) × 5 / 9 = −2.22, shown as −2.
			Assert.StartsWith("-2°C\r\n", r.Get<Control>("labtop").Text);
			r.NoErrors();
		});
	}

	[Fact]
	public void ParsingHelpersFindTextBetweenMarkers()
	{
		Run.Start(r =>
		{
			// A missing closing marker gives an empty result from getsection and from
			// removestring. parsexml also gives empty when the tag starts the text, and this line
			// holds that in place.
			Assert.Equal("xy", r.Sub("getsection", "ab[xy]c", "[", "]"));
			Assert.Equal("", r.Sub("getsection", "ab[xy", "[", "]"));
			Assert.Equal("5", r.Sub("parsexml", "<a><t>5</t>", "<t>"));
			Assert.Equal("", r.Sub("parsexml", "<t>5</t>", "<t>"));
			Assert.Equal("ac", r.Sub("removestring", "a<b>c", "<", ">"));
			Assert.Equal("abc", r.Sub("removestring", "abc", "<", ">"));
			Assert.Equal("", r.Sub("removestring", "a<bc", "<", ">"));
			// WNW is the 14th of 16 points, 13 × 22.5 = 292.5, while a name outside the list, like
			// "W", gives −999. pai adds 2π to a negative angle: 6.28318530717958 − 1.
			Assert.Equal("292.5", r.Sub("getwinddirdeg", "WNW"));
			Assert.Equal("-999", r.Sub("getwinddirdeg", "W"));
			Assert.Equal("5.28318530717958", r.Sub("pai", "-1"));
			r.NoErrors();
		});
	}

	[Fact]
	public void SunLongitudeUsesSquaredAndCubedCenturyTerms()
	{
		Run.Start(r =>
		{
			r.Set("var__main_jd", "2816795");
			r.Sub("sunlongitude");
			// t counts centuries of 36525 days from day 2451545 (J2000.0), and rad is degrees per
			// radian.
			double t = (2816795 - 2451545 + 0.00074074) / 36525, rad = 57.2957795130824;
			double mean = (280.46645 + 36000.76983 * t + 0.0003032 * t * t) / rad;
			double anomaly = (357.5291 + 35999.0503 * t - 0.0001559 * t * t - 0.00000048 * t * t * t) / rad;
			double center = ((1.9146 - 0.004817 * t - 0.000014 * t * t) * Math.Sin(anomaly) + (0.019993 - 0.000101 * t) * Math.Sin(2 * anomaly) + 0.00029 * Math.Sin(3 * anomaly)) / rad;
			// With t about 10, the mean term alone is about 360,288 degrees, so equality to 8
			// places requires the program to keep the raw sum in radians, not folded into one
			// turn.
			Assert.Equal(mean + center, double.Parse((string)r.Field("var__main_l_sun"), CultureInfo.InvariantCulture), 8);
			r.Sub("moonlongitude");
			double age = double.Parse((string)r.Field("var__main_mage"), CultureInfo.InvariantCulture);
			// The moon's age must fall within one synodic month in days.
			Assert.InRange(age, 0, 29.5305888531);
		});
	}
}
