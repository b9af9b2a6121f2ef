/*
 * Event handlers and helper subs of one partial class for a weather application. They load saved
 * settings and the last fetched data from files in b4pdir, download images over HTTP into local
 * files, show forms and panels, start a browser or media player through Other.Shell, and compute a
 * solar longitude and a lightning distance. State is shared through string fields such as
 * var__main_url, var__main_d and var__main_space, with numbers kept as culture-formatted strings
 * and an empty string read as zero. Most subs return an empty string and report exceptions through
 * ShowError with their own name. __main_loadinifile and __main_getimage first try a staged retry:
 * they save their locals in localVars, set their err__ field to the stage reached and call
 * themselves, so the re-entered call jumps straight to cleanup. Both use the htStreams key
 * _main_c1 and remove it again when done.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dzHW;
using HTTP;
using BinaryFile;
using System.IO;
using Telnorel.EnhancedControls;
namespace Telnorel
{
	public partial class b4p
	{
		#region Subs from Main
		/// <summary>
		/// Computes the sun's true longitude into the shared field var__main_l_sun from the day
		/// number in var__main_jd; the empty return value carries nothing. Centuries, anomaly and
		/// center are kept as culture-formatted strings and parsed again at every use, with an
		/// empty string read as 0.
		/// </summary>
		string __main_sunlongitude()
		{
			string __main_centuries = "";
			string __main_anomaly = "";
			string __main_center = "";
			try
			{
			#region __main_sunlongitude
			// Subtracts 2451545 and the small offset from the day number and divides by 36525. For
			// var__main_jd = "2451545" this gives about 2.03e-8; an empty var__main_jd is read as
			// 0 and gives about -67.12.
			__main_centuries = ((Convert.ToDouble(var__main_jd == "" ? "0" : var__main_jd, cul) - 2451545 + 0.00074074) / 36525).ToString(cul);
			// Mean longitude of the sun, divided by var__main_rad. The result is stored in
			// var__main_l_sun and then corrected at the end of this sub.
			var__main_l_sun = ((280.46645 + 36000.76983 * Convert.ToDouble(__main_centuries == "" ? "0" : __main_centuries, cul) + 0.0003032 * (Convert.ToDouble(__main_centuries == "" ? "0" : __main_centuries, cul) * new DDouble(2))) / Convert.ToDouble(var__main_rad == "" ? "0" : var__main_rad, cul)).ToString(cul);
			// Mean anomaly, scaled by var__main_rad like the longitude so that Math.Sin in the
			// equation of center receives it in the same unit.
			__main_anomaly = ((357.5291 + 35999.0503 * Convert.ToDouble(__main_centuries == "" ? "0" : __main_centuries, cul) - 0.0001559 * (Convert.ToDouble(__main_centuries == "" ? "0" : __main_centuries, cul) * new DDouble(2)) - 0.00000048 * (Convert.ToDouble(__main_centuries == "" ? "0" : __main_centuries, cul) * new DDouble(3))) / Convert.ToDouble(var__main_rad == "" ? "0" : var__main_rad, cul)).ToString(cul);
			// Equation of center: sine terms of once, twice and three times the anomaly, the first
			// two with coefficients that change with the century value, all divided by
			// var__main_rad like the other terms.
			__main_center = (((1.9146 - 0.004817 * Convert.ToDouble(__main_centuries == "" ? "0" : __main_centuries, cul) - 0.000014 * (Convert.ToDouble(__main_centuries == "" ? "0" : __main_centuries, cul) * new DDouble(2))) * Math.Sin(Convert.ToDouble(__main_anomaly == "" ? "0" : __main_anomaly, cul)) + (0.019993 - 0.000101 * Convert.ToDouble(__main_centuries == "" ? "0" : __main_centuries, cul)) * Math.Sin(2 * Convert.ToDouble(__main_anomaly == "" ? "0" : __main_anomaly, cul)) + 0.00029 * Math.Sin(3 * Convert.ToDouble(__main_anomaly == "" ? "0" : __main_anomaly, cul))) / Convert.ToDouble(var__main_rad == "" ? "0" : var__main_rad, cul)).ToString(cul);
			// True longitude is the mean longitude plus the equation of center. This only holds
			// once both have been computed above.
			var__main_l_sun = (Convert.ToDouble(var__main_l_sun == "" ? "0" : var__main_l_sun, cul) + Convert.ToDouble(__main_center == "" ? "0" : __main_center, cul)).ToString(cul);
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			// If a step fails after the mean longitude is stored, var__main_l_sun keeps only that
			// uncorrected value, because the correction is the last step.
			ShowError(__main_ex, "__main_sunlongitude");
			return "";
			}
		}

		/// <summary>
		/// Stops the temperature timer that __main_mnuscales_click started, so it does not keep
		/// ticking after the scales form closes.
		/// </summary>
		string __main_frmscales_close()
		{
			try
			{
			#region __main_frmscales_close
			// Parsing the literal always yields false; the same pattern with "true" or "false"
			// sets the Enabled and Visible flags throughout these subs.
			__main_timertemp.Enabled = Convert.ToBoolean("false".ToLower(cul), cul);
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_frmscales_close");
			return "";
			}
		}

		/// <summary>
		/// Shows the scales form for the selected location, or sends the user to the location panel
		/// when none is set.
		/// </summary>
		string __main_mnuscales_click()
		{
			try
			{
			#region __main_mnuscales_click
			// An empty var__main_url means no location has been chosen yet; the sub returns here,
			// so no timer is started and the form is not shown.
			if (var__main_url.ToLower(cul) == "")
			{
				MessageBox.Show("No location selected.", " Tenki", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				__main_panwealoc.Visible = Convert.ToBoolean("true".ToLower(cul), cul);
				return "";
			}
			// Draws the background bitmap into the form's graphics at 0,125, sized 240 by 248,
			// before the station data and clock are filled in.
			__main_frmscales.drawImage(__main_frmscales.graphics, Other.GetBitmapFromString("images/screen.bmp"), 0, 125, 240, 248);
			__main_timertemp.Enabled = Convert.ToBoolean("true".ToLower(cul), cul);
			__main_showstationdata();
			// The clock timer is enabled and its tick handler is also called at once, so the clock
			// shows a value before the first timer interval passes.
			__main_timerclock.Enabled = Convert.ToBoolean("true".ToLower(cul), cul);
			__main_timerclock_tick();
			__main_frmscales.show();
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_mnuscales_click");
			return "";
			}
		}

		/// <summary>
		/// Alternates the date label on every tick between the observation time and the as-of time
		/// that __main_loadinifile read into var__main_d.
		/// </summary>
		string __main_timerobs_tick()
		{
			try
			{
			#region __main_timerobs_tick
			// Flips the flag: "true" becomes "false", and any other value, including an empty one,
			// becomes "true". Starting from "false", the first tick shows row 24.
			var__main_observed = (!(var__main_observed.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
			if (var__main_observed.ToLower(cul) == "true")
			{
				__main_labdate.Text = " observed at " + var__main_d[24, 1];
			}
			else
			{
				__main_labdate.Text = " as of " + var__main_d[23, 1];
			}
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_timerobs_tick");
			return "";
			}
		}

		/// <summary>
		/// Shows the location panel so a new location can be chosen; __main_mnuscales_click opens
		/// the same panel when no location is set.
		/// </summary>
		string __main_mnuchange_click()
		{
			try
			{
			#region __main_mnuchange_click
			__main_panwealoc.Visible = Convert.ToBoolean("true".ToLower(cul), cul);
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_mnuchange_click");
			return "";
			}
		}

		/// <summary>
		/// Opens a map for var__main_lat and var__main_lon in the browser named by
		/// var__main_browser.
		/// </summary>
		string __main_mnugoogle_click()
		{
			try
			{
			#region __main_mnugoogle_click
			// cPPC selects between two query forms. Both escape each coordinate and join them with
			// an encoded comma, and a null coordinate is sent as an empty string.
			if (cPPC == "true")
			{
				Other.Shell(var__main_browser, "http://maps.google.com/maps?f=q&source=s_q&output=html&q=" + Uri.EscapeDataString(var__main_lat ?? "") + "%2C" + Uri.EscapeDataString(var__main_lon ?? "") + "&zoom=5");
			}
			else
			{
				Other.Shell(var__main_browser, "http://maps.google.com/?q=" + Uri.EscapeDataString(var__main_lat ?? "") + "%2C" + Uri.EscapeDataString(var__main_lon ?? "") + "&iwloc=addr&ie=UTF8&om=&z=14");
			}
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_mnugoogle_click");
			return "";
			}
		}

		/// <summary>
		/// Restores settings from tenki.ini and the last downloaded data from lastdata.txt in
		/// b4pdir, then picks the images to show. Any exception after stage 1 saves the locals,
		/// sets err__main_loadinifile to 1 and calls the sub again. That call restores the locals,
		/// clears the flag and jumps to the error label, which closes tenki.ini, asks the user to
		/// delete it and closes the program. A missing tenki.ini is not an error: the zone box is
		/// filled from __main_gettimezone instead.
		/// </summary>
		string __main_loadinifile()
		{
			string __main_lonline = "";
			string __main_urlline = "";
			string __main_englishline = "";
			string __main_clockline = "";
			string __main_zoneline = "";
			string __main_vgaline = "";
			string __main_valueline = "";
			string __main_keyline = "";
			string __main_row = "";
			string __main_latline = "";

			#region Declarations for __main_loadinifile
			int __main_stage = 0;
			double __main_last;
			double __main_counter;
			#endregion
			try
			{
			#region __main_loadinifile
			// True only on the re-entered call made from the catch block. localVars holds the
			// locals in the order the catch block saved them, so the two lists must stay in step.
			if (err__main_loadinifile > 0)
			{
				__main_lonline = localVars[0];
				__main_urlline = localVars[1];
				__main_englishline = localVars[2];
				__main_clockline = localVars[3];
				__main_zoneline = localVars[4];
				__main_vgaline = localVars[5];
				__main_valueline = localVars[6];
				__main_keyline = localVars[7];
				__main_row = localVars[8];
				__main_latline = localVars[9];
				if (err__main_loadinifile == 1)
				{
					err__main_loadinifile = 0;
					goto errorlabel__main_loadinifile1;
				}
			}
			// From here on every exception goes through the retry path instead of ShowError.
			__main_stage = 1;
			if (File.Exists(Path.Combine(b4pdir, "tenki.ini")).ToString(cul).ToLower(cul) == "true")
			{
				htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, "tenki.ini"), System.Text.Encoding.UTF8));
				// tenki.ini is read in fixed order: combo index, url, latitude, longitude, english
				// flag, clock flag, time zone text and VGA flag. The first line is parsed as a
				// number and truncated, so "2.0" selects index 2. A missing line gives null, which
				// makes double.Parse throw and leads to the error label.
				__main_cmbweather.SelectedIndex = (int)double.Parse(((StreamReader)htStreams["_main_c1"]).ReadLine(), cul);
				// A missing line is stored as the "@eof@" marker rather than null, so a short file
				// does not fail on these fields.
				var__main_url = (__main_urlline = ((StreamReader)htStreams["_main_c1"]).ReadLine()) ?? "@eof@";
				var__main_lat = (__main_latline = ((StreamReader)htStreams["_main_c1"]).ReadLine()) ?? "@eof@";
				var__main_lon = (__main_lonline = ((StreamReader)htStreams["_main_c1"]).ReadLine()) ?? "@eof@";
				var__main_english = (__main_englishline = ((StreamReader)htStreams["_main_c1"]).ReadLine()) ?? "@eof@";
				var__main_clock = (__main_clockline = ((StreamReader)htStreams["_main_c1"]).ReadLine()) ?? "@eof@";
				__main_txtzt.Text = (__main_zoneline = ((StreamReader)htStreams["_main_c1"]).ReadLine()) ?? "@eof@";
				// Convert.ToBoolean accepts only true or false text, so a missing line ("@eof@")
				// or a value such as "0" throws and sends the sub to the error label.
				__main_chkvga.Checked = Convert.ToBoolean(((__main_vgaline = ((StreamReader)htStreams["_main_c1"]).ReadLine()) ?? "@eof@").ToLower(cul), cul);
				// Flags stored as "0" become "false", so later checks against "true" see a plain
				// value. var__main_inverse is normalized here even though it is not read from the
				// file.
				if (var__main_inverse.ToLower(cul) == "0")
				{
					var__main_inverse = "false";
				}
				if (var__main_clock.ToLower(cul) == "0")
				{
					var__main_clock = "false";
				}
				if (var__main_english.ToLower(cul) == "0")
				{
					var__main_english = "false";
				}
				// Only the exact text "true" sets the button label; any other value leaves the
				// label as it was.
				if (var__main_english.ToLower(cul) == "true")
				{
					__main_imgbuttme.Text = "m";
				}
				if (htStreams.Contains("_main_c1"))
				{
				((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");GC.Collect();
				}
			}
			else
			{
				// Without tenki.ini the zone box gets the current UTC offset, and the other
				// settings keep the values they already had.
				__main_txtzt.Text = (__main_gettimezone());
			}
			if (File.Exists(Path.Combine(b4pdir, "lastdata.txt")).ToString(cul).ToLower(cul) == "true")
			{
				htStreams.Add("_main_c2", new CStreamReader(Path.Combine(b4pdir, "lastdata.txt"), System.Text.Encoding.UTF8));
				// lastdata.txt holds 27 key/value pairs, each on two lines, filling rows 0 to 26
				// of var__main_d. timerobs_tick reads rows 24 and 23 of this table.
				__main_row = "0";
				// The loop runs while the counter is at most 26. __main_row carries the same value
				// as a string and is parsed again for the array index.
				__main_last = 26;
				__main_counter = Convert.ToDouble(__main_row == "" ? "0" : __main_row, cul);
				while (__main_counter <= __main_last)
				{
					// Keys go to column 0 and values to column 1. Past the end of the file both
					// columns get "@eof@", and the loop still runs all 27 rows.
					var__main_d[(int)Convert.ToDouble(__main_row == "" ? "0" : __main_row, cul), 0] = (__main_keyline = ((StreamReader)htStreams["_main_c2"]).ReadLine()) ?? "@eof@";
					var__main_d[(int)Convert.ToDouble(__main_row == "" ? "0" : __main_row, cul), 1] = (__main_valueline = ((StreamReader)htStreams["_main_c2"]).ReadLine()) ?? "@eof@";
					__main_row = (__main_counter = (__main_counter + 1)).ToString(cul);
				}
				if (htStreams.Contains("_main_c2"))
				{
				((IStream)htStreams["_main_c2"]).Close();htStreams.Remove("_main_c2");GC.Collect();
				}
			}
			// Defaults to the bundled placeholder path; only an existing current.gif in b4pdir
			// replaces it.
			var__main_img_current = "images\\noimage.gif";
			if (File.Exists(Path.Combine(b4pdir, "current.gif")).ToString(cul).ToLower(cul) == "true")
			{
				var__main_img_current = "current.gif";
			}
			// Without satellite.gif the image control keeps whatever bitmap it already had.
			if (File.Exists(Path.Combine(b4pdir, "satellite.gif")).ToString(cul).ToLower(cul) == "true")
			{
				__main_imgsatellite.MyBitmap = (Other.GetBitmapFromString("satellite.gif"));
			}
			return "";
			#endregion
			// Reached only by the goto on the re-entered call, never by falling through, because
			// the normal path returns just above.
			errorlabel__main_loadinifile1:
			#region Errorlabel for __main_loadinifile
			if (htStreams.Contains("_main_c1"))
			{
			((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");GC.Collect();
			}
			MessageBox.Show("Initialization failed. Please delete 'tenki.ini' from the application directory and try again.", " Tenki - tenki.ini file", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			if(mainForm != null){mainForm.Close();}else{CloseProgram();}
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			if (__main_stage > 0)
			{
				lastError = __main_ex;
				err__main_loadinifile = __main_stage;
				// The order must match the restore at the top of the sub. The recursive call's
				// result is returned as this call's result.
				localVars = new string[] { __main_lonline, __main_urlline, __main_englishline, __main_clockline, __main_zoneline, __main_vgaline, __main_valueline, __main_keyline, __main_row, __main_latline };
				return __main_loadinifile();
			}
			ShowError(__main_ex, "__main_loadinifile");
			return "";
			}
		}

		/// <summary>
		/// Returns the local UTC offset with a dot instead of a colon, such as "+09.00" or
		/// "-05.00"; on failure it returns an empty string.
		/// </summary>
		string __main_gettimezone()
		{
			string __main_zone = "";
			try
			{
			#region __main_gettimezone
			// timeFormat is shared state. It is switched to "zzz" only for this call and restored
			// to "HH:mm:ss" below, so other users of the field keep the clock format.
			timeFormat = "zzz".Replace("M", "m").Replace("S", "s").Replace("T", "t");
			// A DateTime built from the current ticks has no kind, so "zzz" formats the local
			// offset, for example "+09:00", which becomes "+09.00".
			__main_zone = new DateTime(DateTime.Now.Ticks).ToString(timeFormat, cul).Replace(":", ".");
			// The Replace chain leaves both literals unchanged, because neither contains an
			// uppercase M, S or T.
			timeFormat = "HH:mm:ss".Replace("M", "m").Replace("S", "s").Replace("T", "t");
			return __main_zone;
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_gettimezone");
			return "";
			}
		}

		/// <summary>
		/// Starts the media player with one stream chosen by the list index "0" to "8"; other
		/// indexes start nothing.
		/// </summary>
		string __main_lsttv_selectionchanged(string var__main_index, string var__main_value)
		{
			#region Declarations for __main_lsttv_selectionchanged
			bool __main_found = false;
			#endregion
			try
			{
			#region __main_lsttv_selectionchanged
			// The loop runs at most twice. If no branch matched and the index is empty, it is set
			// to "0" and the first stream starts; any other unmatched index, such as "9", leaves
			// at once.
			while (true)
			{
				if (var__main_index == "0")
				{
					Other.Shell("\\windows\\wmplayer.exe", "http://media.meteo.it/TGEuBL.asx");
					__main_found = true;
				}
				else if (var__main_index == "1")
				{
					Other.Shell("\\windows\\wmplayer.exe", "http://wwitv.com/a1/8206.asx");
					__main_found = true;
				}
				else if (var__main_index == "2")
				{
					Other.Shell("\\windows\\wmplayer.exe", "mms://a962.l2152922961.c21529.g.lm.akamaistream.net/D/962/21529/v0001/reflector:22961");
					__main_found = true;
				}
				else if (var__main_index == "3")
				{
					Other.Shell("\\windows\\wmplayer.exe", "http://images.tvnz.co.nz/tvnz_video/windows/weather/flyby1_128k.asx");
					__main_found = true;
				}
				else if (var__main_index == "4")
				{
					Other.Shell("\\windows\\wmplayer.exe", "http://wwitv.com/a1/b1527.asx");
					__main_found = true;
				}
				else if (var__main_index == "5")
				{
					Other.Shell("\\windows\\wmplayer.exe", "http://wwitv.com/a1/b1909.asx");
					__main_found = true;
				}
				else if (var__main_index == "6")
				{
					Other.Shell("\\windows\\wmplayer.exe", "rtsp://twc.wmod.llnwd.net/a189/e1/multimedia/video/limelight/topstory_bb.asf");
					__main_found = true;
				}
				else if (var__main_index == "7")
				{
					Other.Shell("\\windows\\wmplayer.exe", "http://www.tv1.de/tv1/cms/_vm300/59334/asx.asx?bgColor=%23EEEEEE&bst=127x1x215x0");
					__main_found = true;
				}
				else if (var__main_index == "8")
				{
					Other.Shell("\\windows\\wmplayer.exe", "http://wwitv.com/a1/8253.asx");
					__main_found = true;
				}
				if (__main_found || !(var__main_index == ""))
				{
					break;
				}
				var__main_index = "0";
			}
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_lsttv_selectionchanged");
			return "";
			}
		}

		/// <summary>
		/// Ends a lightning measurement: it stops the timer, shows the final time and distance,
		/// plays the thunder sound and swaps which button is enabled.
		/// </summary>
		string __main_buttlightstop_click()
		{
			try
			{
			#region __main_buttlightstop_click
			__main_timerlightning.Enabled = Convert.ToBoolean("false".ToLower(cul), cul);
			// The time is var__main_df divided by var__main_sos and then by 1000. With
			// var__main_df = "1029" and var__main_sos = "0.343" this shows "3 sec"; if both are
			// empty, 0/0 gives NaN.
			__main_imgbutttime.Text = Math.Round((Convert.ToDouble(var__main_df == "" ? "0" : var__main_df, cul) / (Convert.ToDouble(var__main_sos == "" ? "0" : var__main_sos, cul))) / 1000, 2).ToString(cul) + " sec";
			// The distance is shown rounded in meters and in feet by the factor 3.281: 1029 meters
			// gives 3376.149, shown as 3376 feet.
			__main_imgbuttres.Text = "Distance: " + Math.Round((Convert.ToDouble(var__main_df == "" ? "0" : var__main_df, cul)), 0).ToString(cul) + " meters, " + Math.Round((Convert.ToDouble(var__main_df == "" ? "0" : var__main_df, cul) * 3.281), 0).ToString(cul) + " feet";
			Other.Sound(Path.Combine(b4pdir, b4pdir + "\\images\\thunder.wav"));
			// Start is enabled again and stop disabled, so only one of the two can be pressed at a
			// time.
			__main_buttlightstart.Enabled = Convert.ToBoolean("true".ToLower(cul), cul);
			__main_buttlightstop.Enabled = Convert.ToBoolean("false".ToLower(cul), cul);
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_buttlightstop_click");
			return "";
			}
		}

		/// <summary>
		/// Downloads var__main_u into the file var__main_f under b4pdir. Stage 1 covers building
		/// the request and reading the response; stage 2 starts once the local file is opened. A
		/// stage 1 failure re-enters with err__main_getimage = 1, which hides the connect button,
		/// resets the cursor and shows a message. A stage 2 failure re-enters with 2, which closes
		/// the response and the file and returns without a message. Exceptions during that cleanup
		/// occur at stage 0 and go to ShowError.
		/// </summary>
		string __main_getimage(string var__main_u, string var__main_f)
		{
			string __main_count = "";

			#region Declarations for __main_getimage
			int __main_stage = 0;
			#endregion
			try
			{
			#region __main_getimage
			if (err__main_getimage > 0)
			{
				__main_count = localVars[0];
				if (err__main_getimage == 1)
				{
					err__main_getimage = 0;
					goto errorlabel__main_getimage1;
				}
				if (err__main_getimage == 2)
				{
					err__main_getimage = 0;
					__main_response.Close();
					// The key is freed before Close, which can fail again on a full disk.
					IStream __main_c1 = (IStream)htStreams["_main_c1"];
					htStreams.Remove("_main_c1");
					if (__main_c1 != null) __main_c1.Close();
					goto errorlabel__main_getimage3;
				}
			}
			__main_stage = 1;
			// Each helper object is removed from htControls before its replacement is added under
			// the same key. It is added to htShemotAzamim with its name only if it is not already
			// there.
			htControls.Remove("__main_response");
			__main_response = new HTTP.WebResponse();
			htControls.Add("__main_response", __main_response);
			if (!(CEnhancedObject.htShemotAzamim.Contains(__main_response)))
			{
				CEnhancedObject.htShemotAzamim.Add(__main_response, "__main_response");
			}
			htControls.Remove("__main_request");
			__main_request = new HTTP.WebRequest(var__main_u);
			htControls.Add("__main_request", __main_request);
			if (!(CEnhancedObject.htShemotAzamim.Contains(__main_request)))
			{
				CEnhancedObject.htShemotAzamim.Add(__main_request, "__main_request");
			}
			__main_request.TimeOut = 240000;
			__main_response.Value = (__main_request.GetResponse());
			htControls.Remove("__main_reader");
			__main_reader = new BinaryFile.BinaryFile(__main_response.GetStream(), Convert.ToBoolean("true".ToLower(cul), cul));
			htControls.Add("__main_reader", __main_reader);
			if (!(CEnhancedObject.htShemotAzamim.Contains(__main_reader)))
			{
				CEnhancedObject.htShemotAzamim.Add(__main_reader, "__main_reader");
			}
			__main_stage = 2;
			// FileMode.Create empties an existing file of the same name before the download is
			// written into it.
			htStreams.Add("_main_c1", new CStreamRandom(Path.Combine(b4pdir, var__main_f), FileMode.Create, FileAccess.ReadWrite));
			htControls.Remove("__main_writer");
			__main_writer = new BinaryFile.BinaryFile((System.IO.Stream)htStreams["_main_c1"], Convert.ToBoolean("false".ToLower(cul), cul));
			htControls.Add("__main_writer", __main_writer);
			if (!(CEnhancedObject.htShemotAzamim.Contains(__main_writer)))
			{
				CEnhancedObject.htShemotAzamim.Add(__main_writer, "__main_writer");
			}
			var__main_buffer = new byte[4096];
			// Copies in chunks of up to 4096 bytes until a read returns 0, writing only the count
			// each read returned. If the reads give 4096, 4096 and 1808 bytes, exactly 10000 bytes
			// are written.
			__main_count = (__main_reader.ReadBytes(((byte[])var__main_buffer), 4096)).ToString(cul);
			while (Convert.ToDouble(__main_count == "" ? "0" : __main_count, cul) > 0)
			{
				__main_writer.WriteBytes(((byte[])var__main_buffer), 0, (int)Convert.ToDouble(__main_count == "" ? "0" : __main_count, cul));
				__main_count = (__main_reader.ReadBytes(((byte[])var__main_buffer), 4096)).ToString(cul);
			}
			if (htStreams.Contains("_main_c1"))
			{
			((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");GC.Collect();
			}
			__main_response.Close();
			return "";
			#endregion
			errorlabel__main_getimage1:
			#region Errorlabel for __main_getimage
			__main_imgbuttconnect.Visible = Convert.ToBoolean("false".ToLower(cul), cul);
			// The condition is the constant false, so this always sets the default cursor.
			System.Windows.Forms.Cursor.Current = Convert.ToBoolean("false".ToLower(cul), cul) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
			MessageBox.Show("Data unavailable or Error or Device is offline.", " Tenki", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			// The stage 2 cleanup jumps here and returns without a message.
			errorlabel__main_getimage3:
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			// Only __main_count is saved. The recursive call's cleanup result is returned as this
			// call's result.
			if (__main_stage > 0)
			{
				lastError = __main_ex;
				err__main_getimage = __main_stage;
				localVars = new string[] { __main_count };
				return __main_getimage(var__main_u, var__main_f);
			}
			ShowError(__main_ex, "__main_getimage");
			return "";
			}
		}

		string __main_imgbuttforecast_click()
		{
			try
			{
			#region __main_imgbuttforecast_click
			var__main_current = "false";
			__main_frmforecast.show();
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_imgbuttforecast_click");
			return "";
			}
		}

		string __main_mnuspace_click()
		{
			try
			{
			#region __main_mnuspace_click
			var__main_space = "0";
			__main_imgbuttrenew_click();
			__main_frmspace.show();
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_mnuspace_click");
			return "";
			}
		}

		string __main_imgbuttnext_click()
		{
			try
			{
			#region __main_imgbuttnext_click
			// Moves to the next saved image and clamps at 4: "3" becomes "4", while "4" becomes
			// "5" and is set back to "4". There is no lower bound here; __main_mnuspace_click sets
			// "0".
			var__main_space = (Convert.ToDouble(var__main_space == "" ? "0" : var__main_space, cul) + 1).ToString(cul);
			if (Convert.ToDouble(var__main_space == "" ? "0" : var__main_space, cul) > 4)
			{
				var__main_space = "4";
			}
			__main_showsaved();
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_imgbuttnext_click");
			return "";
			}
		}

		/// <summary>
		/// Builds the about text line by line with CRLF breaks. It picks the platform line from
		/// cPPC, adds var__main_ver and the .NET version from __main_hard, then draws the icon and
		/// shows the form.
		/// </summary>
		string __main_mnuabout_click()
		{
			string __main_text = "";
			try
			{
			#region __main_mnuabout_click
			if (cPPC == "true")
			{
				__main_text = "Tenki for the Pocket PC\r\n";
			}
			else
			{
				__main_text = "Tenki for Windows\r\n";
			}
			__main_text = __main_text + "Beta " + var__main_ver + "\r\n(provided as-is)\r\n";
			__main_text = __main_text + "Sample Author\r\n";
			__main_text = __main_text + "www.author-site.example/pocket/\r\n";
			__main_text = __main_text + "author@author-site.example\r\n\r\n";
			__main_text = __main_text + "Basic4PPC Ver 6.50\r\n";
			__main_text = __main_text + ".NET Ver " + __main_hard.NetVersion + "\r\n\r\n";
			__main_text = __main_text + "Weather data courtesy\r\n";
			__main_text = __main_text + "www.wunderground.com\r\n\r\n";
			__main_text = __main_text + "Tenki icon: NOAA\r\n";
			__main_text = __main_text + "Space Weather: SOHO/NASA\r\n\r\n";
			__main_frmabout.drawImage(__main_frmabout.graphics, Other.GetBitmapFromString("images\\tenki.gif"), 20, 20, 52, 52);
			__main_lababout.Text = __main_text;
			__main_frmabout.show();
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_mnuabout_click");
			return "";
			}
		}

		/// <summary>
		/// Draws the saved space-weather image chosen by var__main_space onto the space form and
		/// sets the caption; a missing image file only skips the drawing.
		/// </summary>
		string __main_showsaved()
		{
			#region Declarations for __main_showsaved
			bool __main_found = false;
			string __main_selected = "";
			#endregion
			#region __main_showsaved
			try
			{
				__main_frmspace.BackColor = (Color.FromArgb(__main_frmspace.BackColor.ToArgb()));
				__main_found = false;
				__main_selected = var__main_space;
				// Uses the same fallback as __main_lsttv_selectionchanged: an empty selection is
				// treated as "0", while values outside "0" to "4" draw nothing and leave the
				// caption unchanged.
				while (true)
				{
					if (__main_selected == "0")
					{
						if (File.Exists(Path.Combine(b4pdir, "solarwind.gif")).ToString(cul).ToLower(cul) == "true")
						{
							__main_frmspace.drawImage(__main_frmspace.graphics, Other.GetBitmapFromString("solarwind.gif"), -75, 20);
						}
						__main_frmspace.line(__main_frmspace.graphics, 0, 0, 60, 60, Color.FromArgb(-16777216), true, true);
						__main_imgbuttspace.Text = "Solar Wind";
						__main_found = true;
					}
					else if (__main_selected == "1")
					{
						if (File.Exists(Path.Combine(b4pdir, "sunspots.gif")).ToString(cul).ToLower(cul) == "true")
						{
							__main_frmspace.drawImage(__main_frmspace.graphics, Other.GetBitmapFromString("sunspots.gif"), 10, 20, 230, 240);
						}
						__main_imgbuttspace.Text = "Sun Spots";
						__main_found = true;
					}
					else if (__main_selected == "2")
					{
						if (File.Exists(Path.Combine(b4pdir, "photosphere.gif")).ToString(cul).ToLower(cul) == "true")
						{
							__main_frmspace.drawImage(__main_frmspace.graphics, Other.GetBitmapFromString("photosphere.gif"), 0, 0, 240, 240);
						}
						__main_imgbuttspace.Text = "Sun Photosphere (UV)";
						__main_found = true;
					}
					else if (__main_selected == "3")
					{
						if (File.Exists(Path.Combine(b4pdir, "aurora-n.gif")).ToString(cul).ToLower(cul) == "true")
						{
							__main_frmspace.drawImage(__main_frmspace.graphics, Other.GetBitmapFromString("aurora-n.gif"), 10, 20);
						}
						__main_imgbuttspace.Text = "Auroral Activity NH";
						__main_found = true;
					}
					else if (__main_selected == "4")
					{
						if (File.Exists(Path.Combine(b4pdir, "aurora-s.gif")).ToString(cul).ToLower(cul) == "true")
						{
							__main_frmspace.drawImage(__main_frmspace.graphics, Other.GetBitmapFromString("aurora-s.gif"), 10, 20);
						}
						__main_imgbuttspace.Text = "Auroral Activity SH";
						__main_found = true;
					}
					if (__main_found || !(__main_selected == ""))
					{
						break;
					}
					__main_selected = "0";
				}
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_showsaved");
			}
			return "";
			#endregion
		}

		/// <summary>
		/// var__main_english is set to "false" before __main_showcurrent runs, so the redraw sees
		/// the new setting.
		/// </summary>
		string __main_imgbuttmet_click()
		{
			try
			{
			#region __main_imgbuttmet_click
			var__main_english = "false";
			__main_showcurrent();
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_imgbuttmet_click");
			return "";
			}
		}

		string __main_buttweawunderground_click()
		{
			try
			{
			#region __main_buttweawunderground_click
			Other.Shell(var__main_browser, "http://mobile.wunderground.com");
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_buttweawunderground_click");
			return "";
			}
		}

		/// <summary>
		/// Runs on every timer tick while a measurement is active. var__main_df is the ticks since
		/// var__main_lightning multiplied by var__main_sos, and the time shown is that product
		/// divided back by var__main_sos and by 1000. With 3000 elapsed ticks and var__main_sos =
		/// "0.343", df is 1029 and the time is 3 sec.
		/// </summary>
		string __main_timerlightning_tick()
		{
			try
			{
			#region __main_timerlightning_tick
			var__main_df = ((__main_dz.GetTickCount() - Convert.ToDouble(var__main_lightning == "" ? "0" : var__main_lightning, cul)) * Convert.ToDouble(var__main_sos == "" ? "0" : var__main_sos, cul)).ToString(cul);
			__main_imgbuttdist.Text = Math.Round((Convert.ToDouble(var__main_df == "" ? "0" : var__main_df, cul)), 0).ToString(cul);
			__main_imgbutttime.Text = Math.Round(((Convert.ToDouble(var__main_df == "" ? "0" : var__main_df, cul) / (Convert.ToDouble(var__main_sos == "" ? "0" : var__main_sos, cul))) / 1000), 2).ToString(cul) + " sec";
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_timerlightning_tick");
			return "";
			}
		}

		/// <summary>
		/// Builds the forecast query from the two text boxes and keeps the old address in
		/// var__main_prev_url. It then hides the find panel and fetches through
		/// __main_imgbuttcurrent_click.
		/// </summary>
		string __main_imgbuttfindok_click()
		{
			try
			{
			#region __main_imgbuttfindok_click
			var__main_lat = __main_txtlat.Text;
			var__main_lon = __main_txtlon.Text;
			var__main_prev_url = var__main_url;
			var__main_url = "http://i.wund.com/cgi-bin/findweather/getForecast?query=" + var__main_lat + "%2C" + var__main_lon;
			__main_panfind.Visible = Convert.ToBoolean("false".ToLower(cul), cul);
			// Processes pending messages so the hidden panel is repainted away before the fetch
			// runs on the same thread.
			Application.DoEvents();
			var__main_current = "false";
			__main_imgbuttcurrent_click();
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_imgbuttfindok_click");
			return "";
			}
		}

		/// <summary>
		/// Opens the update download address in the browser named by var__main_browser.
		/// </summary>
		string __main_mnuupdate_click()
		{
			try
			{
			#region __main_mnuupdate_click
			Other.Shell(var__main_browser, "http://www.author-site.example/tenki/tenki.cab");
			return "";
			#endregion
			}
			catch (Exception __main_ex)
			{
			ShowError(__main_ex, "__main_mnuupdate_click");
			return "";
			}
		}

		#endregion
	}
}
