/*
 * Drives a clock-and-weather display. The central routine fetches a page over HTTP, cuts labelled
 * rows out of its markup into the two-column array var__main_d (column 0 holds a label, column 1
 * holds the value), downloads the current-condition and satellite images, and passes the forecast
 * table to a separate parser. The other handlers react to taps on the scales form, which switch
 * between an analog clock and station data. They also delete weather locations from a table shown
 * in a combo box, filter key presses, and show connection details in a notifier. Each handler
 * catches its own exceptions, sends them to ShowError, and returns an empty string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.Data;
using System.IO;
using System.Net;

namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Runs on each tick. When var__main_clock is "true" it redraws the clock bitmap, then
		/// draws three hands from the centre point (41,60) with lengths 29, 22 and 15. Each angle
		/// in degrees is divided by var__main_rad before it reaches Sin/Cos. Sin moves the tip
		/// right and Cos is subtracted from y, so an angle of 0 points straight up. For example, at
		/// 3:30 the hour angle is (3 + 30/60) * 30 = 105 degrees. The angles are kept as strings
		/// and parsed again with cul.
		/// </summary>
		private string __main_timerclock_tick() 
		{
			string hourAngle = "";
			string minuteAngle = "";
			string secondAngle = "";
			try
			{
				if (var__main_clock.ToLower(cul) == "true")
				{
					__main_frmscales.drawImage(__main_frmscales.graphics, Other.GetBitmapFromString("images/clock.bmp"), 0, 20, 80, 100);
					secondAngle = (DateTime.Now.Second * 6.0 / (var__main_rad == "" ? 0.0 : Double.Parse(var__main_rad, cul))).ToString(cul);
					minuteAngle = (DateTime.Now.Minute * 6.0 / (var__main_rad == "" ? 0.0 : Double.Parse(var__main_rad, cul))).ToString(cul);
					hourAngle = ((DateTime.Now.Hour + DateTime.Now.Minute / 60.0) * 30.0 / (var__main_rad == "" ? 0.0 : Double.Parse(var__main_rad, cul))).ToString(cul);
					__main_frmscales.line(__main_frmscales.graphics, 41, 60, (int)(41.0 + System.Math.Sin(secondAngle == "" ? 0.0 : Double.Parse(secondAngle, cul)) * 29.0), (int)(60.0 - System.Math.Cos(secondAngle == "" ? 0.0 : Double.Parse(secondAngle, cul)) * 29.0), Color.FromArgb(-1), false, false);
					__main_frmscales.line(__main_frmscales.graphics, 41, 60, (int)(41.0 + System.Math.Sin(minuteAngle == "" ? 0.0 : Double.Parse(minuteAngle, cul)) * 22.0), (int)(60.0 - System.Math.Cos(minuteAngle == "" ? 0.0 : Double.Parse(minuteAngle, cul)) * 22.0), Color.FromArgb(-1), false, false);
					__main_frmscales.line(__main_frmscales.graphics, 41, 60, (int)(41.0 + System.Math.Sin(hourAngle == "" ? 0.0 : Double.Parse(hourAngle, cul)) * 15.0), (int)(60.0 - System.Math.Cos(hourAngle == "" ? 0.0 : Double.Parse(hourAngle, cul)) * 15.0), Color.FromArgb(-1), false, false);
				}
				// The date/time label is refreshed on every tick, whether or not the clock face is
				// drawn.
				__main_imgbuttclock.Text = (new DateTime(DateTime.Now.Ticks).ToString(dateFormat, cul)) + "  " + (new DateTime(DateTime.Now.Ticks).ToString(timeFormat, cul));
				return "";
			}
			catch (Exception error)
			{
				ShowError(error, "__main_timerclock_tick");
				return "";
			}
		}
		
			
		/// <summary>
		/// Starts an external media player with a fixed playlist address as its argument.
		/// </summary>
		private string __main_imgnasaeducation_click() 
		{
			try
			{
				Other.Shell("\\windows\\wmplayer.exe", "http://www.nasa.gov/145588main_Digital_Edu.asx");
				return "";
			}
			catch (Exception error)
			{
				ShowError(error, "__main_imgnasaeducation_click");
				return "";
			}
		}
		
			
		/// <summary>
		/// Splits the top band (y below 105) into two tap regions. When x is strictly between 80
		/// and 160, the tap acts as the imgbuttme button and returns at once. When x is strictly
		/// between 0 and 80, the tap toggles the clock. A tap at exactly x = 80, or with empty
		/// coordinates (read as 0), does nothing.
		/// </summary>
		private string __main_frmscales_mousedown(string var__main_x, string var__main_y) 
		{
			try
			{
				if ((var__main_x == "" ? 0.0 : Double.Parse(var__main_x, cul)) > 80.0)
				{
					if ((var__main_x == "" ? 0.0 : Double.Parse(var__main_x, cul)) < 160.0)
					{
						if ((var__main_y == "" ? 0.0 : Double.Parse(var__main_y, cul)) < 105.0)
						{
							__main_imgbuttme_click();
							return "";
						}

					}

				}

				if ((var__main_x == "" ? 0.0 : Double.Parse(var__main_x, cul)) > 0.0)
				{
					if ((var__main_x == "" ? 0.0 : Double.Parse(var__main_x, cul)) < 80.0)
					{
						if ((var__main_y == "" ? 0.0 : Double.Parse(var__main_y, cul)) < 105.0)
						{
							// The flag is a string. bool.ToString gives "True"/"False", so the
							// result is lowercased to match the "true" comparisons used elsewhere.
							var__main_clock = (!(var__main_clock.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
							// Turning the clock on draws it at once instead of waiting for the
							// next tick; turning it off redraws the station data over the clock
							// face.
							if (var__main_clock.ToLower(cul) == "true")
							{
								__main_timerclock_tick();
							}
							else
							{
								__main_showstationdata();
							}

						}

					}

				}

				return "";
			}
			catch (Exception error)
			{
				ShowError(error, "__main_frmscales_mousedown");
				return "";
			}
		}
		
			
		private string __main_buttweadelete_click() 
		{
			try
			{
				// At least one location must always remain, so deletion is refused when the combo
				// box holds a single item.
				if ((__main_cmbweather.Items.Count).ToString(cul) == "1")
				{
					MessageBox.Show("The last record cannot be deleted.", " Weather Locations", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return "";
				}

				// The confirmation names the selected row by its first grid column. Answering No
				// leaves the table unchanged.
				if (MessageBox.Show("Sure to delete " + (string)__main_tblwea.GetCell(__main_tblwea.TableStyles[0].GridColumnStyles[0].MappingName, __main_cmbweather.SelectedIndex, true) + "?", " Weather Locations", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
				{
					return "";
				}

				// The combo's SelectedIndex is used as an index into the table's DefaultView, so
				// the combo order must match the view order. AcceptChanges commits the delete so
				// the row leaves the table instead of staying marked as deleted, and the reload
				// then brings the combo box back in step.
				__main_tblwea.dataTable.DefaultView[__main_cmbweather.SelectedIndex].Delete();
				__main_tblwea.dataTable.AcceptChanges();
				__main_reloadweathercombo();
				return "";
			}
			catch (Exception error)
			{
				ShowError(error, "__main_buttweadelete_click");
				return "";
			}
		}
		
			
		private string __main_imgbuttworldcancel_click() 
		{
			try
			{
				__main_frmworld.close();
				return "";
			}
			catch (Exception error)
			{
				ShowError(error, "__main_imgbuttworldcancel_click");
				return "";
			}
		}
		
			
		private string __main_txtzt_keypress(string var__main_key) 
		{
			try
			{
				// Accepts only character codes 44 to 59, which are the comma, minus, period,
				// slash, digits 0–9, colon and semicolon, plus backspace (8). Any other key is
				// marked handled and dropped. An empty key string makes the indexer throw, and the
				// catch block reports it.
				if (var__main_key[0] < 44.0 || var__main_key[0] > 59.0)
				{
					if (((int)var__main_key[0]).ToString(cul) != "8")
					{
						__main_txtzt.handled = true;
					}

				}

				return "";
			}
			catch (Exception error)
			{
				ShowError(error, "__main_txtzt_keypress");
				return "";
			}
		}
		
			
		/// <summary>
		/// Starts the same external player with another fixed playlist address.
		/// </summary>
		private string __main_imgnasapublic_click() 
		{
			try
			{
				Other.Shell("\\windows\\wmplayer.exe", "http://playlist.yahoo.com/makeplaylist.dll?id=1369080&segment=149773");
				return "";
			}
			catch (Exception error)
			{
				ShowError(error, "__main_imgnasapublic_click");
				return "";
			}
		}
		
			
		private string __main_showforecast() 
		{
			try
			{
				// Navigates only when forecast.htm exists in b4pdir; otherwise the browser keeps
				// whatever it was showing.
				if ((File.Exists(Path.Combine(b4pdir, "forecast.htm"))).ToString(cul).ToLower(cul) == "true")
				{
					__main_web.Navigate("file://" + b4pdir + "\\forecast.htm");
				}

				return "";
			}
			catch (Exception error)
			{
				ShowError(error, "__main_showforecast");
				return "";
			}
		}
		
			
		/// <summary>
		/// Downloads the page at var__main_url and fills rows 0–26 of var__main_d. Most values are
		/// read by first cutting a section between a row label and the next "&lt;/tr&gt;", then
		/// taking text between tags. var__main_pointer is reset to "0" before each section is read,
		/// and it is set to the forecast heading's position before the forecast table is read, so
		/// these reads depend on that shared search position.
		/// </summary>
		private string __main_parsedata() 
		{
			string latitude = "";
			string uvIndex = "";
			string longitude = "";
			string section = "";
			string forecastTable = "";
			string humidityLow = "";
			string humidityHigh = "";
			// Becomes 1 once the request is built. The catch block uses it to choose between the
			// offline path and ShowError.
			int __main_stage = 0;
			try
			{
				// Re-entry from the catch block. The local values are restored in the order they
				// were saved. Stage 1 is the only stage ever set, so this branch clears the flag,
				// hides the connect button, restores the normal cursor, reports the device as
				// offline and stops.
				if (err__main_parsedata > 0)
				{
					humidityHigh = localVars[6];
					humidityLow = localVars[5];
					forecastTable = localVars[4];
					section = localVars[3];
					longitude = localVars[2];
					uvIndex = localVars[1];
					latitude = localVars[0];
					if (err__main_parsedata == 1)
					{
						err__main_parsedata = 0;
						__main_imgbuttconnect.Visible = Boolean.Parse("false".ToLower(cul));
						System.Windows.Forms.Cursor.Current = Boolean.Parse("false".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
						MessageBox.Show("Device is offline.", " Tenki", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						return "";
					}

				}

				__main_stage = 1;
				// The Remove before each Add is needed because Hashtable.Add throws on a duplicate
				// key, and this routine runs on every refresh. The name table is keyed by the
				// object itself, so it is guarded with Contains instead.
				htControls.Remove("__main_request");
				__main_request = new HTTP.WebRequest(var__main_url);
				htControls.Add("__main_request", __main_request);
				if (!CEnhancedObject.htShemotAzamim.Contains(__main_request))
				{
					CEnhancedObject.htShemotAzamim.Add(__main_request, "__main_request");
				}

				htControls.Remove("__main_response");
				__main_response = new HTTP.WebResponse();
				htControls.Add("__main_response", __main_response);
				if (!CEnhancedObject.htShemotAzamim.Contains(__main_response))
				{
					CEnhancedObject.htShemotAzamim.Add(__main_response, "__main_response");
				}

				System.Windows.Forms.Cursor.Current = Boolean.Parse("true".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
				// DoEvents lets the wait cursor show before GetResponse blocks the UI thread.
				Application.DoEvents();
				__main_response.Value = __main_request.GetResponse();
				var__main_ht = __main_response.GetString();
				__main_response.Close();
				Application.DoEvents();
				// When the page is empty or contains "not found", var__main_url goes back to the
				// previous address so the next refresh uses the last location that worked.
				// var__main_d is left unchanged.
				if (LCompareEqual(var__main_ht, "") || var__main_ht.IndexOf("not found", 0) > -1.0)
				{
					MessageBox.Show("Weather data unavailable.", " Tenki", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					var__main_url = var__main_prev_url;
					System.Windows.Forms.Cursor.Current = Boolean.Parse("false".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
					return "";
				}

				__main_imgbuttconnect.Visible = Boolean.Parse("true".ToLower(cul));
				var__main_pointer = "0";
				var__main_d[0, 0] = "Location";
				var__main_d[0, 1] = __main_getdetail(var__main_ht, "<h2>", "</h2>");
				section = __main_getsection(var__main_ht, "</h2>", "</tr>");
				var__main_pointer = "0";
				// Takes the first image source in the current-conditions section. A .gif is
				// downloaded to current.gif and the field then holds that local name; anything
				// else shows the bundled placeholder image.
				var__main_img_current = __main_getdetail(section, "<img src=" + ('"').ToString(cul), ('"').ToString(cul) + " width");
				if (var__main_img_current.IndexOf(".gif", 0) > -1.0)
				{
					__main_getimage(var__main_img_current, "current.gif");
					var__main_img_current = "current.gif";
				}
				else
				{
					var__main_img_current = "images\\noimage.gif";
				}

				var__main_d[1, 0] = "Temperature";
				// The same label appears on two consecutive rows (here rows 1 and 2), and both
				// read the same tag pair from one section. Dew point, wind, pressure and
				// visibility repeat this pattern.
				var__main_d[1, 1] = __main_getdetail(section, "<b>", "</b>");
				var__main_d[2, 0] = "Temperature";
				var__main_d[2, 1] = __main_getdetail(section, "<b>", "</b>");
				var__main_d[3, 0] = "Condition";
				var__main_d[3, 1] = __main_getdetail(section, "<div>", "</div>");
				section = __main_getsection(var__main_ht, "Humidity:", "</tr>");
				var__main_pointer = "0";
				var__main_d[4, 0] = "Humidity";
				// The percent sign is stripped and the value is clamped to 0–99. For example,
				// "100%" becomes "100" and is stored as "99". An empty value only counts as 0 for
				// the comparison and is stored empty. Non-numeric text throws, which leads to the
				// offline message.
				var__main_d[4, 1] = __main_getdetail(section, "<td>", "</td>").Replace("%", "");
				humidityHigh = var__main_d[4, 1];
				if ((humidityHigh == null ? 0.0 : Double.Parse((humidityHigh == "" ? "0" : humidityHigh), cul)) > 99.0)
				{
					var__main_d[4, 1] = "99";
				}

				humidityLow = var__main_d[4, 1];
				if ((humidityLow == null ? 0.0 : Double.Parse((humidityLow == "" ? "0" : humidityLow), cul)) < 0.0)
				{
					var__main_d[4, 1] = "0";
				}

				section = __main_getsection(var__main_ht, "Dew Point:", "</tr>");
				var__main_pointer = "0";
				var__main_d[5, 0] = "Dew Point";
				var__main_d[5, 1] = __main_getdetail(section, "<b>", "</b>");
				var__main_d[6, 0] = "Dew Point";
				var__main_d[6, 1] = __main_getdetail(section, "<b>", "</b>");
				section = __main_getsection(var__main_ht, "Wind:", "</tr>");
				var__main_pointer = "0";
				var__main_d[7, 0] = "Wind Direction";
				var__main_d[7, 1] = __main_getdetail(section, "<b>", "</b>");
				var__main_d[8, 0] = "Wind";
				var__main_d[8, 1] = __main_getdetail(section, "<b>", "</b>");
				var__main_d[9, 0] = "Wind";
				var__main_d[9, 1] = __main_getdetail(section, "<b>", "</b>");
				section = __main_getsection(var__main_ht, "Pressure:", "</tr>");
				var__main_pointer = "0";
				var__main_d[10, 0] = "Pressure";
				var__main_d[10, 1] = __main_getdetail(section, "<b>", "</b>");
				var__main_d[11, 0] = "Pressure";
				var__main_d[11, 1] = __main_getdetail(section, "<b>", "</b>");
				var__main_d[12, 0] = "Tendency";
				var__main_d[12, 1] = __main_getdetail(section, "<b>(", ")</b>");
				section = __main_getsection(var__main_ht, "Visibility:", "</tr>");
				var__main_pointer = "0";
				var__main_d[13, 0] = "Visibility";
				var__main_d[13, 1] = __main_getdetail(section, "<b>", "</b>");
				var__main_d[14, 0] = "Visibility";
				var__main_d[14, 1] = __main_getdetail(section, "<b>", "</b>");
				section = __main_getsection(var__main_ht, "Clouds:", "</tr>");
				var__main_pointer = "0";
				var__main_d[15, 0] = "Clouds";
				var__main_d[15, 1] = __main_getdetail(section, "<b>", "</b>");
				section = __main_getsection(var__main_ht, "UV:", "</tr>");
				var__main_pointer = "0";
				var__main_d[16, 0] = "UV";
				// Removes the " out of 16" suffix and clamps negative readings to "0".
				var__main_d[16, 1] = __main_getdetail(section, "<td>", "</td>").Replace(" out of 16", "");
				uvIndex = var__main_d[16, 1];
				if ((uvIndex == null ? 0.0 : Double.Parse((uvIndex == "" ? "0" : uvIndex), cul)) < 0.0)
				{
					var__main_d[16, 1] = "0";
				}

				section = __main_getsection(var__main_ht, "Sunrise:", "</tr>");
				var__main_pointer = "0";
				var__main_d[17, 0] = "Sunrise";
				var__main_d[17, 1] = __main_getdetail(section, "<b>", "</b>");
				section = __main_getsection(var__main_ht, "Sunset:", "</tr>");
				var__main_pointer = "0";
				var__main_d[18, 0] = "Sunset";
				var__main_d[18, 1] = __main_getdetail(section, "<b>", "</b>");
				section = __main_getsection(var__main_ht, "Moon Rise:", "</tr>");
				var__main_pointer = "0";
				var__main_d[19, 0] = "Moon Rise";
				var__main_d[19, 1] = __main_getdetail(section, "<b>", "</b>");
				section = __main_getsection(var__main_ht, "Moon Set:", "</tr>");
				var__main_pointer = "0";
				var__main_d[20, 0] = "Moon Set";
				var__main_d[20, 1] = __main_getdetail(section, "<b>", "</b>");
				section = __main_getsection(var__main_ht, "Moon Phase", "</tr>");
				var__main_pointer = "0";
				var__main_d[21, 0] = "Moon Age";
				var__main_d[21, 1] = __main_getdetail(section, "<td>", "</td>");
				var__main_pointer = "0";
				var__main_d[22, 0] = "METAR";
				// These reads search the whole page rather than a section.
				var__main_d[22, 1] = __main_getdetail(var__main_ht, ">METAR ", "</td></tr>");
				var__main_d[23, 0] = "Update";
				var__main_d[23, 1] = __main_getdetail(var__main_ht, "As of: ", "<br />");
				var__main_d[24, 0] = "Observed at";
				var__main_d[24, 1] = __main_getdetail(var__main_ht, "Observed at: ", "<br />");
				var__main_d[25, 0] = "Latitude";
				// Latitude and longitude are read from a query string, between "lat="/"lon=" and
				// the next "&". A null result is stored as "" in var__main_lat/var__main_lon.
				var__main_d[25, 1] = __main_getdetail(var__main_ht, "lat=", "&");
				latitude = var__main_d[25, 1];
				var__main_lat = latitude == null ? "" : latitude;
				var__main_d[26, 0] = "Longitude";
				var__main_d[26, 1] = __main_getdetail(var__main_ht, "lon=", "&");
				longitude = var__main_d[26, 1];
				var__main_lon = longitude == null ? "" : longitude;
				// The old satellite image is cleared and its file deleted before the new download,
				// so an image from an earlier location is not shown if the fetch fails.
				// File.Delete does not throw when the file is absent.
				__main_imgsatellite.MyBitmap = Other.GetBitmapFromString("");
				File.Delete(Path.Combine(b4pdir, "satellite.gif"));
				// The satellite address is taken up to its theme parameter, then resized to
				// 240x250, given a time label and zoomed to 4. The theme parameter is added back
				// because the end marker cut it off.
				var__main_satellite = __main_getdetail(var__main_ht, "<img src=" + ('"').ToString(cul), "&theme=WUNIDS");
				var__main_satellite = var__main_satellite.Replace("width=278", "width=240");
				var__main_satellite = var__main_satellite.Replace("height=278", "height=250");
				var__main_satellite = var__main_satellite.Replace("timelabel=0", "timelabel=1") + "&theme=WUNIDS";
				var__main_satellite = var__main_satellite.Replace("zoom=3", "zoom=4");
				__main_getimage(var__main_satellite, "satellite.gif");
				// Moves the shared search position to the forecast heading so the following
				// "<table" match finds the forecast table rather than an earlier one.
				var__main_pointer = (var__main_ht.IndexOf("<h2>Forecast</h2>", 0)).ToString(cul);
				forecastTable = __main_getdetail(var__main_ht, "<table", "</table>");
				__main_parseforecast(forecastTable);
				System.Windows.Forms.Cursor.Current = Boolean.Parse("false".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
				return "";
			}
			catch (Exception error)
			{
				// Once the request stage is reached, every exception is stored in lastError, the
				// locals are saved to localVars, and the routine calls itself once. The re-entry
				// branch then shows the offline message and returns without recursing again.
				if ((__main_stage > 0))
				{
					lastError = error;
					err__main_parsedata = __main_stage;
					localVars = new string[] {latitude, uvIndex, longitude, section, forecastTable, humidityLow, humidityHigh};
					return __main_parsedata();
				}

				ShowError(error, "__main_parsedata");
				return "";
			}
		}
		
			
		private string __main_mnuweathertv_click() 
		{
			try
			{
				__main_frmweathertv.show();
				return "";
			}
			catch (Exception error)
			{
				ShowError(error, "__main_mnuweathertv_click");
				return "";
			}
		}
		
			
		private string __main_imgbuttconnect_click() 
		{
			string details = "";
			try
			{
				// Fetches connection details first when the online flag is "false".
				if (LCompareEqual(var__main_online, "false"))
				{
					__main_onlineip();
				}

				// Returns early unless cPPC is "true". The double negation reduces to exactly that
				// test.
				if ((!(cPPC.ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "true")
				{
					return "";
				}

				// The caption and the HTML body are built from tags in var__main_ip, read through
				// __main_parsexml. Each press toggles the notifier, so a second press hides it.
				__main_notifier.Caption = __main_parsexml(var__main_ip, "<isp>") + ", " + __main_parsexml(var__main_ip, "<country>");
				details = "<b>IP Address: " + __main_parsexml(var__main_ip, "<ip_address>") + "</b><br />";
				details += "<hr noshade='noshade' size='1' />";
				details = details + "Hostname: " + __main_parsexml(var__main_ip, "<hostname>") + "<br />";
				details = details + "Remote port: " + __main_parsexml(var__main_ip, "<remote_port>") + "<br />";
				details = details + "Protocol: " + __main_parsexml(var__main_ip, "<protocol>");
				__main_notifier.Text = details;
				__main_notifier.InitialDuration = 15;
				__main_notifier.Visible = Boolean.Parse((!(__main_notifier.Visible.ToString(cul).ToLower(cul) == "true")).ToString(cul).ToLower(cul));
				return "";
			}
			catch (Exception error)
			{
				ShowError(error, "__main_imgbuttconnect_click");
				return "";
			}
		}
		
			
		private string __main_frmmain_close() 
		{
			try
			{
				// Closing works like a back button. The first close hides the satellite image, the
				// next hides the location panel, and each of these cancels the close. Only when
				// both are hidden does the program exit.
				if (__main_imgsatellite.Visible.ToString(cul).ToLower(cul) == "true")
				{
					__main_imgsatellite.Visible = Boolean.Parse("false".ToLower(cul));
					__main_frmmain.cancelClose = true;
					return "";
				}

				if (__main_panwealoc.Visible.ToString(cul).ToLower(cul) == "true")
				{
					__main_panwealoc.Visible = Boolean.Parse("false".ToLower(cul));
					__main_frmmain.cancelClose = true;
					return "";
				}

				__main_exitprogram();
				return "";
			}
			catch (Exception error)
			{
				ShowError(error, "__main_frmmain_close");
				return "";
			}
		}
	}
}
