/*
 * Draws the weather station dashboard on the scales form and handles the main form's buttons,
 * menus and timers. Station readings arrive as strings in column 1 of var__main_d. Settings and
 * shared positions are kept as string fields that are turned into numbers through ParseOrZero with
 * the culture cul. The temperature timer runs __main_parsedata and then __main_showstationdata,
 * and the unit toggle redraws through the same method. Each handler catches its own exceptions,
 * passes them to ShowError and returns an empty string.
 */
using System;
using System.Drawing;
using System.Text;

using System.IO;
using System.Windows.Forms;

using Telnorel;
using Telnorel.EnhancedControls;

namespace Telnorel
{
public partial class b4p
	{
		private string __main_showstationdata()
		{
			string angle = "";
			string windDir = "";
			string windDeg = "";
			string value = "";
			try
			{
				// Paints the band from y 125 to 248 on the foreground layer in transColor before
				// the digital readouts below are printed at y 152 and 207.
				__main_frmscales.line(__main_frmscales.foreGraphics, 0, 125, 240, 248, transColor, true, true);
				__main_imgbuttstation.Text = var__main_d[0,1] ?? "";
				if (var__main_clock.ToLower(cul) == "true")
				{
					__main_frmscales.drawImage(__main_frmscales.graphics, Other.GetBitmapFromString("images/clock.bmp"), 0, 20, 80, 100);
					__main_timerclock_tick();
				}
				else
				{
					__main_frmscales.drawImage(__main_frmscales.graphics, Other.GetBitmapFromString("images/compass.bmp"), 0, 20, 80, 100);
				}
				if (var__main_english.ToLower(cul) == "true")
				{
					__main_frmscales.drawImage(__main_frmscales.graphics, Other.GetBitmapFromString("images/thermof.bmp"), 80, 20, 160, 100);
				}
				else
				{
					__main_frmscales.drawImage(__main_frmscales.graphics, Other.GetBitmapFromString("images/thermoc.bmp"), 80, 20, 160, 100);
				}
				__main_frmscales.drawImage(__main_frmscales.graphics, Other.GetBitmapFromString("images/hygro.bmp"), 160, 20, 240, 100);
				if (var__main_english.ToLower(cul) == "true")
				{
					// Sets the thermometer needle angle. The English branch scales d[1,1] by about
					// 1.5167 and the metric branch scales d[2,1] by 3, and both divide by
					// var__main_rad. For example, a metric reading of 20 gives 60 / rad.
					angle = (((1.51666666666666663) * ParseOrZero(var__main_d[1,1])) / (ParseOrZero(var__main_rad))).ToString(cul);
				}
				else
				{
					angle = (((3) * ParseOrZero(var__main_d[2,1])) / (ParseOrZero(var__main_rad))).ToString(cul);
				}
				__main_imgbuttpm.Text = "";
				// The sign is shown only on this button, because the temperature digits below are
				// printed from Math.Abs.
				if (ParseOrZero(angle) < 0) {
					__main_imgbuttpm.Text = "-";
				}
				windDir = var__main_d[7,1];
				windDeg = __main_getwinddirdeg(windDir ?? "");
				// The wind needle is drawn only when the compass face is shown, because the clock
				// face takes the same 0–80 area. A direction that __main_getwinddirdeg returns as
				// -999 gets no needle.
				if (((!(var__main_clock.ToLower(cul) == "true"))).ToString(cul).ToLower(cul) == "true")
				{
					if (!LCompareEqual(windDeg, (-999).ToString(cul)))
					{
						// The needle is 29 pixels long and starts at (40,60). x gains sin·29 and y
						// loses cos·29, so an angle of 0 points straight up to (40,31) and larger
						// angles turn it clockwise.
						__main_frmscales.line(__main_frmscales.graphics, 40, 60, (int)(40 + Math.Sin(ParseOrZero(windDeg) / (ParseOrZero(var__main_rad))) * 29), (int)(60 - Math.Cos(ParseOrZero(windDeg) / (ParseOrZero(var__main_rad))) * 29), Color.FromArgb(-1), false, false);
					}
				}
				// Uses the same needle geometry centred at (120,60), with the angle from the
				// temperature branch above.
				__main_frmscales.line(__main_frmscales.graphics, 120, 60, (int)(120 + Math.Sin(ParseOrZero(angle)) * 29), (int)(60 - Math.Cos(ParseOrZero(angle)) * 29), Color.FromArgb(-1), false, false);
				value = var__main_d[4,1];
				// Hygrometer angle: (3·value + 31 − 180) / rad. A value of 50 gives 1 / rad, so
				// the needle is almost upright, and a value of 0 gives −149 / rad.
				angle = (((3 * ParseOrZero(value) + 31 - 180)) / (ParseOrZero(var__main_rad))).ToString(cul);
				__main_frmscales.line(__main_frmscales.graphics, 200, 60, (int)(200 + Math.Sin(ParseOrZero(angle)) * 29), (int)(60 - Math.Cos(ParseOrZero(angle)) * 29), Color.FromArgb(-1), false, false);
				value = var__main_d[4,1];
				if (Other.IsNumber(value ?? "").ToLower(cul) == "true")
				{
					// The int cast truncates and "d2" pads the result, so 7.9 prints as "07".
					__main_printdigital("160", "152", ((int)ParseOrZero(var__main_d[4,1])).ToString("d2", cul), var__main_digcolor[8] ?? "", "FrmScales");
				}
				value = var__main_d[16,1];
				if (Other.IsNumber(value ?? "").ToLower(cul) == "true")
				{
					__main_printdigital("22", "207", ((int)ParseOrZero(var__main_d[16,1])).ToString("d2", cul), var__main_digcolor[7] ?? "", "FrmScales");
				}
				value = var__main_d[16,1];
				if (Other.IsNumber(value ?? "").ToLower(cul) == "true")
				{
					// The truncated reading selects an entry of __main_ilmeter. A value outside
					// that array throws, and ShowError is called before the remaining readouts are
					// drawn.
					__main_frmscales.drawImage(__main_frmscales.foreGraphics, Other.GetBitmapFromString(__main_ilmeter[(int)(ParseOrZero(value))]), 65, 213, 99, 230);
				}
				if (var__main_english.ToLower(cul) == "true")
				{
					value = var__main_d[1,1];
					if (Other.IsNumber(value ?? "").ToLower(cul) == "true")
					{
						// Math.Round rounds halves to even, so 2.5 shows as "02". The sign is
						// carried by __main_imgbuttpm.
						__main_printdigital("20", "152", ((int)Math.Round(Math.Abs(ParseOrZero(var__main_d[1,1])), 0)).ToString("d2", cul), var__main_digcolor[8] ?? "", "FrmScales");
					}
					value = var__main_d[8,1];
					if (Other.IsNumber(value ?? "").ToLower(cul) == "true")
					{
						__main_printdigital("91", "152", ((int)Math.Round(ParseOrZero(var__main_d[8,1]), 0)).ToString("d2", cul), var__main_digcolor[8] ?? "", "FrmScales");
					}
					value = var__main_d[10,1];
					if (Other.IsNumber(value ?? "").ToLower(cul) == "true")
					{
						// The English third readout keeps two decimals ("f2"). The metric one,
						// below, is a rounded integer padded to four digits, so 998 prints as
						// "0998".
						__main_printdigital("130", "207", Math.Round(ParseOrZero(var__main_d[10,1]), 2).ToString("f2", cul), var__main_digcolor[7] ?? "", "FrmScales");
					}
				}
				else
				{
					value = var__main_d[2,1];
					if (Other.IsNumber(value ?? "").ToLower(cul) == "true")
					{
						__main_printdigital("20", "152", ((int)Math.Round(Math.Abs(ParseOrZero(var__main_d[2,1])), 0)).ToString("d2", cul), var__main_digcolor[8] ?? "", "FrmScales");
					}
					value = var__main_d[9,1];
					if (Other.IsNumber(value ?? "").ToLower(cul) == "true")
					{
						__main_printdigital("91", "152", ((int)Math.Round(ParseOrZero(var__main_d[9,1]), 0)).ToString("d2", cul), var__main_digcolor[8] ?? "", "FrmScales");
					}
					value = var__main_d[11,1];
					if (Other.IsNumber(value ?? "").ToLower(cul) == "true")
					{
						__main_printdigital("140", "207", ((int)Math.Round(ParseOrZero(var__main_d[11,1]), 0)).ToString("d4", cul), var__main_digcolor[7] ?? "", "FrmScales");
					}
				}
				__main_imgbuttupdate.Text = var__main_d[23,1] ?? "";
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_showstationdata");
				return "";
			}
		}
		private string __main_imgbuttprev_click()
		{
			try
			{
				// Steps the saved-record position back by one and clamps it at 0, so "0" stays
				// "0", before __main_showsaved redraws.
				var__main_space = ((ParseOrZero(var__main_space)) - 1).ToString(cul);
				if (ParseOrZero(var__main_space) < 0) {
					var__main_space = "0";
				}
				__main_showsaved();
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_imgbuttprev_click");
				return "";
			}
		}
		private string __main_cmbweather_selectionchanged(string var__main_index, string var__main_value)
		{
			try
			{
				// Copies column 1 of the table row at the selected index. This works because
				// __main_reloadweathercombo fills the combo box in the sorted view order that
				// GetCell reads.
				__main_txtwealocation.Text = (string)__main_tblwea.GetCell(__main_tblwea.TableStyles[0].GridColumnStyles[1].MappingName,(int)(ParseOrZero(var__main_index)),true);
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_cmbweather_selectionchanged");
				return "";
			}
		}
		private string __main_mnulightning_click()
		{
			try
			{
				// -16777216 is opaque black in ARGB. transColor is shared, so later clears on the
				// scales and world forms also paint with this colour.
				transColor = Color.FromArgb(-16777216);
				foreBrush.Color = transColor;
				__main_frmlightning.ForeLayer = Boolean.Parse("true".ToLower(cul));
				__main_frmlightning.drawImage(__main_frmlightning.graphics, Other.GetBitmapFromString("images\\lightning.jpg"), 0, 20, 240, 225);
				__main_frmlightning.show();
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_mnulightning_click");
				return "";
			}
		}
		private string __main_pai(string var__main_x)
		{
			try
			{
				// Reduces x into the range [0, pi2) using floor. For x = −1 and pi2 = 6.28,
				// floor(−0.159) is −1, so the result is −1 + 6.28 = 5.28.
				return ((ParseOrZero(var__main_x)) - (Math.Floor((ParseOrZero(var__main_x)) / (ParseOrZero(var__main_pi2)))) * (ParseOrZero(var__main_pi2))).ToString(cul);
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_pai");
				return "";
			}
		}
		private string __main_timertemp_tick()
		{
			try
			{
				// Parsing has to run before drawing so that the dashboard reads the fresh values
				// in var__main_d.
				__main_parsedata();
				__main_showstationdata();
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_timertemp_tick");
				return "";
			}
		}
		private string __main_imgbuttme_click()
		{
			try
			{
				// Flips the "true"/"false" unit string and redraws. The button then shows the
				// letter of the unit a further click would switch to.
				var__main_english = (!(var__main_english.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
				__main_showstationdata();
				if (var__main_english.ToLower(cul) == "true")
				{
					__main_imgbuttme.Text = "m";
				}
				else
				{
					__main_imgbuttme.Text = "e";
				}
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_imgbuttme_click");
				return "";
			}
		}
		/// <summary>
		/// Returns the text between the next t1 and the following t2, searching from
		/// var__main_pointer, and moves the pointer just past t2 so that repeated calls walk
		/// through p. For example, with p "&lt;a&gt;x&lt;/a&gt;&lt;a&gt;y&lt;/a&gt;", t1
		/// "&lt;a&gt;", t2 "&lt;/a&gt;" and pointer 0: r1 is 0, r2 is 4, the pointer becomes 5, and
		/// SubString gets start 3 and length 1 ("x"). The next call gives "y" with the pointer at
		/// 13. If no match is found, it returns "" and leaves the pointer unchanged.
		/// </summary>
		private string __main_getdetail(string var__main_p, string var__main_t1, string var__main_t2)
		{
			string tagLength = "";
			try
			{
				tagLength = var__main_t1.Length.ToString(cul);
				var__main_r1 = var__main_p.IndexOf(var__main_t1,(int)(ParseOrZero(var__main_pointer))).ToString(cul);
				if (ParseOrZero(var__main_r1) > -1) {
					var__main_r2 = var__main_p.IndexOf(var__main_t2,(int)((ParseOrZero(var__main_r1)) + 1)).ToString(cul);
					if (ParseOrZero(var__main_r2) > 0) {
						var__main_pointer = ((ParseOrZero(var__main_r2)) + 1).ToString(cul);
						return Other.SubString(var__main_p,(int)((ParseOrZero(var__main_r1)) + (ParseOrZero(tagLength))),(int)((ParseOrZero(var__main_r2)) - (ParseOrZero(var__main_r1)) - (ParseOrZero(tagLength))));
					}
				}
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"__main_getdetail");
				return "";
			}
		}
		private string __main_parseforecast(string var__main_p)
		{
				string html =""; int __main_stage = 0;
			try
			{
				// This branch runs only on the retry made from the catch block. It restores the
				// saved html, releases the stream and reports the failure.
				if (err__main_parseforecast > 0 )
				{
					html = localVars[0];
					if (err__main_parseforecast == 1)
					{
						err__main_parseforecast = 0;
						// The key is freed before Close, which can fail again on a full disk.
						IStream c1 = (IStream)htStreams["_main_c1"];
						htStreams.Remove("_main_c1");
						if (c1 != null) c1.Close();
						MessageBox.Show("Could not retrieve forecast data.", " Tenki", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						return "";
					}
				}
				// From this point any exception sets the stage to 1. The catch block then calls
				// this method again, which takes the message branch. Failures inside that branch
				// happen at stage 0 and go to ShowError, so the recursion stops after one retry.
				__main_stage = 1;
				// Rewrites the fetched markup: spans of class "b" become bold, rows align to the
				// top, and High and Low each start on a new line.
				var__main_p = var__main_p.Replace("<span class=" + ('\"').ToString(cul) + "b" + ('\"').ToString(cul) + ">","<b>");
				var__main_p=var__main_p.Replace("</span>","</b>");
				var__main_p=var__main_p.Replace("<tr ","<tr valign='top' ");
				var__main_p=var__main_p.Replace("High:","<br />High:");
				var__main_p=var__main_p.Replace("Low:","<br />Low:");
				html = "<html><head><title>Forecast</title></head><body style='margin-top:0px;margin-left:5px;' bgcolor='#000000' text='#ffffff'>\r\n";
				// The VGA setting halves 50-pixel images and uses a cellpadding of 3; otherwise
				// the cellpadding is 5. In both cases html ends inside the opening table tag, so
				// the start of p becomes part of that tag.
				if (__main_chkvga.Checked.ToString(cul).ToLower(cul) == "true")
				{
					var__main_p = var__main_p.Replace("width="+('\"').ToString(cul)+"50"+('\"').ToString(cul),"width="+('\"').ToString(cul)+"25"+('\"').ToString(cul));
					var__main_p = var__main_p.Replace("height="+('\"').ToString(cul)+"50"+('\"').ToString(cul),"height="+('\"').ToString(cul)+"25"+('\"').ToString(cul));
					var__main_p = var__main_p.Replace("cellpadding="+('\"').ToString(cul)+"10"+('\"').ToString(cul),"cellpadding="+('\"').ToString(cul)+"3"+('\"').ToString(cul));
					html = html + "<a name='top'></a><table style='width:215px;font-size:2pt; font-family:tahoma'";
					html = html + var__main_p + "</table><br /><center><a style='font-size:2pt; font-family:tahoma' href='#top'>back to top</a></center><br /></body></html>";
				}
				else
				{
					var__main_p = var__main_p.Replace("cellpadding="+('\"').ToString(cul)+"10"+('\"').ToString(cul),"cellpadding="+('\"').ToString(cul)+"5"+('\"').ToString(cul));
					html = html + "<a name='top'></a><table style='width:205px;font-size:9pt; font-family:tahoma'";
					html = html + var__main_p + "</table><br /><center><a style='font-size:8pt; font-family:tahoma' href='#top'>back to top</a></center><br /></body></html>";
				}
				// Overwrites forecast.htm in b4pdir as UTF-8. The stream is registered under
				// "_main_c1" so that the retry path can find and close it.
				htStreams.Add("_main_c1", new CStreamWriter(Path.Combine(b4pdir,"forecast.htm"),false,Encoding.UTF8));
				((StreamWriter)htStreams["_main_c1"]).WriteLine(html);
				if (htStreams.Contains("_main_c1"))
				{
					((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1"); System.GC.Collect();
				}
				return "";
			}
			catch(Exception ex)
			{
				if (__main_stage > 0)
				{
					lastError = ex;
					err__main_parseforecast = __main_stage;
					localVars = new string[] { html };
					return __main_parseforecast(var__main_p);
				}
				ShowError(ex,"__main_parseforecast");
				return "";
			}
		}
		private string __main_mnunasa_click()
		{
			try
			{
				__main_frmnasatv.drawImage(__main_frmnasatv.graphics, Other.GetBitmapFromString("images\\nasatv.gif"), 0, 0, 240, 250);
				__main_frmnasatv.show();
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_mnunasa_click");
				return "";
			}
		}
		/// <summary>
		/// Disables Start and enables Stop, clears the time and result fields, starts the lightning
		/// timer and saves the current tick count as a string in var__main_lightning.
		/// </summary>
		private string __main_buttlightstart_click()
		{
			try
			{
				// Stores the speed of sound in metres per millisecond for the lightning timer and
				// records the start time in ticks.
				var__main_sos = "0.33074";
				__main_buttlightstart.Enabled = Boolean.Parse("false".ToLower(cul));
				__main_buttlightstop.Enabled = Boolean.Parse("true".ToLower(cul));
				__main_imgbutttime.Text = "";
				__main_imgbuttres.Text = "";
				__main_timerlightning.Enabled = Boolean.Parse("true".ToLower(cul));
				var__main_lightning = __main_dz.GetTickCount().ToString(cul);
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_buttlightstart_click");
				return "";
			}
		}
		private string __main_ni_click()
		{
			try
			{
				// Hides the notification icon and brings the main form back.
				__main_notifier.Visible = Boolean.Parse("false".ToLower(cul));
				__main_frmmain.show();
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_ni_click");
				return "";
			}
		}
		private string __main_drawworldmap(string var__main_h)
		{
			try
			{
				// The horizontal offset is stored in var__main_hemi, and __main_frmworld_mousedown
				// uses it to choose the longitude origin.
				var__main_hemi = var__main_h;
				__main_frmworld.drawImage(__main_frmworld.graphics, Other.GetBitmapFromString("images\\physical.gif"), (int)(ParseOrZero(var__main_hemi)), 0);
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_drawworldmap");
				return "";
			}
		}
		private string __main_frmworld_mousedown(string var__main_x, string var__main_y)
		{
			try
			{
				// Clears the previous marker and draws a 20-pixel cross at the tap point.
				__main_frmworld.line(__main_frmworld.foreGraphics, 0, 0, 240, 240, transColor, true, true);
				__main_frmworld.line(__main_frmworld.foreGraphics, (int)(ParseOrZero(var__main_x)), (int)((ParseOrZero(var__main_y)) - 10), (int)(ParseOrZero(var__main_x)), (int)((ParseOrZero(var__main_y)) + 10), Color.FromArgb(-1), false, false);
				__main_frmworld.line(__main_frmworld.foreGraphics, (int)((ParseOrZero(var__main_x)) - 10), (int)(ParseOrZero(var__main_y)), (int)((ParseOrZero(var__main_x)) + 10), (int)(ParseOrZero(var__main_y)), Color.FromArgb(-1), false, false);
				bool found1 = false;
				string val1 = var__main_hemi;
				// Acts as a switch on var__main_hemi. Offset 0 maps x to x·scale − 180, −120 maps
				// it to x·scale − 90, and −240 maps it to x·scale. An empty value is retried as
				// "0", and any other value leaves the longitude text unchanged.
				while (!found1)
				{
					if (val1 == "0")
					{
						__main_imgbuttlon.Text = (Math.Round((ParseOrZero(var__main_x)) * (ParseOrZero(var__main_scale)) - 180, 1)).ToString(cul);
						found1 = true;
					}
					else if (val1 == (-120).ToString(cul))
					{
						__main_imgbuttlon.Text = (Math.Round((ParseOrZero(var__main_x)) * (ParseOrZero(var__main_scale)) - 90, 1)).ToString(cul);
						found1 = true;
					}
					else if (val1 == (-240).ToString(cul))
					{
						__main_imgbuttlon.Text = (Math.Round((ParseOrZero(var__main_x)) * (ParseOrZero(var__main_scale)), 1)).ToString(cul);
						found1 = true;
					}
					if (found1 || !(  val1 == ""))
					{
						break;
					}
					val1 = "0";
				}
				// Latitude falls linearly from 90 at y = 0, with var__main_scale degrees per
				// pixel.
				__main_imgbuttlat.Text = (Math.Round(90 - (ParseOrZero(var__main_y)) * (ParseOrZero(var__main_scale)), 1)).ToString(cul);
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_frmworld_mousedown");
				return "";
			}
		}
		private string __main_reloadweathercombo()
		{
			string index = "";
			double last, counter;
			try
			{
				// Sorts the view ascending on column 0 so that combo index i matches view row i.
				__main_tblwea.dataTable.DefaultView.Sort = __main_tblwea.TableStyles[0].GridColumnStyles[0].MappingName + " ASC";
				__main_cmbweather.Items.Clear();
				index = "0";
				// With an empty table, last is −1 and the loop adds nothing. Setting SelectedIndex
				// to 0 then throws, so ShowError runs and the CSV is not saved.
				last = (__main_tblwea.dataTable.DefaultView.Count) - 1;
				counter = Double.Parse(index,cul);
				while (counter <= last)
				{
					__main_cmbweather.Items.Add((string)__main_tblwea.GetCell(__main_tblwea.TableStyles[0].GridColumnStyles[0].MappingName,(int)(ParseOrZero(index)),true));
					counter = counter + 1;
					index = counter.ToString(cul);
				}
				__main_cmbweather.SelectedIndex = 0;
				__main_tblwea.SaveCSV("weather.csv",',',Boolean.Parse("false".ToLower(cul)));
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"__main_reloadweathercombo");
				return "";
			}
		}
		private string __main_buttrandom_click()
		{
			try
			{
				// Random.Next excludes its upper bound, so the result is always a valid item index
				// when the list has items.
				__main_cmbweather.SelectedIndex = rnd.Next(0,__main_cmbweather.Items.Count);
				return "";
			}
			catch(Exception ex) 
			{
				ShowError(ex,"__main_buttrandom_click");
				return "";
			}
		}
		/// <summary>
		/// Treats null or empty text as 0. Any other text is parsed with cul, and a non-numeric
		/// value throws into the caller's catch block.
		/// </summary>
		private double ParseOrZero(string text)
		{
			if (text == null || text == "")
			{
				return 0;
			}
			return Double.Parse(text, cul);
		}
}
}
