/*
 * Checks the paths that only open on a handheld. Each test drives menus and buttons, then checks
 * the notification control, the timers and the menu check marks. It also checks the lines the
 * program writes to its output, and the registry value and ini file left after exit. Output checks
 * run after Run.Start returns, against everything written during the run.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ControlsExDevice;
using Xunit;

// The handheld-only features: cPPC is set to "true" and __main_app_start runs again, as its comments allow.
public class HandheldTests
{
	/// <summary>
	/// Code a test runs before this call, such as selecting a station, stays in effect; only the
	/// steps after it run with the handheld flag on.
	/// </summary>
	static void Handheld(Run r)
	{
		r.Set("cPPC", "true");
		r.Sub("app_start");
	}

	[Fact]
	public void MinimizeShowsNotificationSummaryAndTodayScreen()
	{
		Run run = Run.Start(r =>
		{
			r.Select("San Francisco");
			Handheld(r);
			r.Click("mnuminimize");
			Notification notifier = (Notification)r.Program.htControls["__main_notifier"];
			Assert.True(notifier.Visible);
			Assert.Equal("San Francisco, California", notifier.Caption);
			Assert.Equal("<html><body><table width='100%'><tr valign='top'><td width='40%'><b>59°F<br />Clear<br />65 %RH</b></td>"
				+ "<td><font size='-1'>Sunrise: 7:18 AM PST<br />Sunset: 4:52 PM PST<br />Moon rise: 11:02 AM PST<br>Moon set: 9:47 PM PST</font></td></table>"
				+ "<hr noshade='noshade' size='1' /><font size='-1'>Dew Point: 47°F, Wind: WNW 9 mph<br />Pressure: 30.05 in Rising<br />Visibility: 10.0 mi, UV: 3/16</font></body></html>", notifier.Text);
			Assert.Equal(60, notifier.InitialDuration);
			Assert.NotNull(notifier.Icon);
			Assert.True(r.Get<Timer>("timerticker").Enabled);
			r.NoErrors();
		});
		Assert.Contains("NotifyIcon added\n", run.Output);
		Assert.Contains("Hardware: Today screen shown\n", run.Output);
	}

	[Fact]
	public void TrayIconClickHidesNotificationAndShowsMainForm()
	{
		Run.Start(r =>
		{
			Handheld(r);
			r.Click("mnuminimize");
			// The main form is hidden first, so the Visible check after the click shows that the
			// click brought it back.
			r.Get<Form>("frmmain").Hide();
			object icon = r.Program.htControls["__main_ni"];
			// The icon's Click handler is read from its private instance field named Click and
			// called directly. If that field is renamed, GetValue fails on a null FieldInfo, and a
			// null handler fails at the call.
			EventHandler click = (EventHandler)icon.GetType().GetField("Click", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(icon);
			click(icon, EventArgs.Empty);
			Assert.False(((Notification)r.Program.htControls["__main_notifier"]).Visible);
			Assert.True(r.Get<Form>("frmmain").Visible);
		});
	}

	[Fact]
	public void BacklightTogglesAndCheckMarkFollows()
	{
		Run run = Run.Start(r =>
		{
			Handheld(r);
			r.Click("mnubacklight");
			Assert.True(r.Get<MenuItem>("mnubacklight").Checked);
			r.Click("mnubacklight");
			Assert.False(r.Get<MenuItem>("mnubacklight").Checked);
		});
		// Both lines are matched as one string, so the forced-on line must be directly followed by
		// the normal one.
		Assert.Contains("Hardware: backlight forced on\nHardware: backlight normal\n", run.Output);
	}

	[Fact]
	public void ConnectionInfoShowsCallerOnHandheldAndSecondClickHides()
	{
		Run.Start(r =>
		{
			Handheld(r);
			r.Click("imgbuttconnect");
			Assert.Equal("true", r.Field("var__main_online"));
			Notification notifier = (Notification)r.Program.htControls["__main_notifier"];
			Assert.True(notifier.Visible);
			Assert.Equal("Loopback, Reserved", notifier.Caption);
			Assert.Matches("^<b>IP Address: 127.0.0.1</b><br /><hr noshade='noshade' size='1' />Hostname: [^<]+<br />Remote port: \\d+<br />Protocol: HTTP/1.1$", notifier.Text);
			r.Click("imgbuttconnect");
			Assert.False(notifier.Visible);
		});
	}

	[Fact]
	public void ConnectionLookupOnDesktopAndOffline()
	{
		Run.Start(r =>
		{
			r.Click("imgbuttconnect");
			Assert.Equal("true", r.Field("var__main_online"));
			Assert.Contains("<ip_address>127.0.0.1</ip_address>", (string)r.Field("var__main_ip"));
		});
		// Online is restored in finally, so a failing assertion does not leave the tests that
		// follow offline.
		Run.Offline();
		try
		{
			Run run = Run.Start(r =>
			{
				r.Click("imgbuttconnect");
				Assert.Equal("false", r.Field("var__main_online"));
			});
			run.NoErrors();
		}
		finally { Run.Online(); }
	}

	[Fact]
	public void ExitOnHandheldRestoresBacklightAndRegistersPath()
	{
		// Passing false means no exception when the value is absent; clearing it first shows that
		// the exit below is what writes Path.
		Microsoft.Win32.Registry.CurrentUser.DeleteValue("Path", false);
		Run run = Run.Start(r =>
		{
			Handheld(r);
			r.Click("mnubacklight");
			r.Get<Control>("panwealoc").Visible = false;
			r.Click("mnuexit");
		});
		// EndsWith requires restoring the backlight to be the last thing written, after the
		// forced-on from the earlier click.
		Assert.EndsWith("Hardware: backlight normal\n", run.Output);
		Assert.Equal(Run.Dir + "\\tenki.exe", Microsoft.Win32.Registry.CurrentUser.GetValue("Path"));
		Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Run.Dir, "tenki.ini")));
	}
}
