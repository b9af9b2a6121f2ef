/*
 * Runs start-up, shutdown and saving for a weather display form, along with the click handlers and
 * small text helpers it uses. __main_app_start creates the helper objects and fills the station
 * list from weather.csv. It then loads settings and bitmap sets, and shows either the saved
 * readings or the location panel. __main_exitprogram asks for confirmation, then writes settings
 * and the last readings through __main_saveinifile. Streams and helper objects sit in the shared
 * htStreams and htControls tables under fixed keys that are removed after use so the same key can
 * be added again. Every method catches its exceptions and passes them to ShowError, and
 * __main_onlineip first retries once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// Translates a string representation of wind direction into
        /// an azimuth value (0-360 degrees)
        /// </summary>
        /// <param name="var__main_x">
        /// Direction (e.g. SSW)
        /// </param>
        /// <returns>
        /// Azimuth in degrees (e.g. 202.5)
        /// </returns>
        private string __main_getwinddirdeg(string var__main_x)
        {
            try
            {
                // Matching is exact and case-sensitive: the four cardinal points must be spelled
                // out ("North", not "N") and the others abbreviated. Any other text, such as
                // "north" or "N", falls through to -999. The sixteen points are 22.5 degrees
                // apart, so WNW, the fourteenth, gives 13 × 22.5 = 292.5.
                switch (var__main_x)
                {
                    case "North":
                        return "0";
                    case "NNE":
                        return "22.5";
                    case "NE":
                        return "45";
                    case "ENE":
                        return "67.5";
                    case "East":
                        return "90";
                    case "ESE":
                        return "112.5";
                    case "SE":
                        return "135";
                    case "SSE":
                        return "157.5";
                    case "South":
                        return "180";
                    case "SSW":
                        return "202.5";
                    case "SW":
                        return "225";
                    case "WSW":
                        return "247.5";
                    case "West":
                        return "270";
                    case "WNW":
                        return "292.5";
                    case "NW":
                        return "315";
                    case "NNW":
                        return "337.5";
                }
                // -999 marks an unknown direction, while the catch below returns an empty string,
                // so callers can tell the two apart.
                return (-999).ToString(cul);
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_getwinddirdeg");
                // An empty string signals that the lookup itself threw, not that the direction was
                // unrecognised.
                return "";
            }
        }
        private string __main_saveinifile()
        {
            // var__main_t keeps a string copy of each loop counter, in the same counting style as
            // the other loops in this class.
            string var__main_t = "";
            double var__main_i, var__main_f, var__main_j, var__main_l;
            try
            {
                // The settings file is opened with append set to false, so each save rewrites
                // tenki.ini completely. Values are written one per line with no names, so a
                // setting is identified only by its position.
                htStreams.Add("_main_x1", new Telnorel.CStreamWriter(System.IO.Path.Combine(b4pdir, "tenki.ini"), false, System.Text.Encoding.UTF8));
                ((System.IO.StreamWriter)htStreams["_main_x1"]).WriteLine(__main_cmbweather.SelectedIndex.ToString(cul));
                ((System.IO.StreamWriter)htStreams["_main_x1"]).WriteLine(var__main_url);
                ((System.IO.StreamWriter)htStreams["_main_x1"]).WriteLine(var__main_lat);
                ((System.IO.StreamWriter)htStreams["_main_x1"]).WriteLine(var__main_lon);
                ((System.IO.StreamWriter)htStreams["_main_x1"]).WriteLine(var__main_english);
                ((System.IO.StreamWriter)htStreams["_main_x1"]).WriteLine(var__main_clock);
                ((System.IO.StreamWriter)htStreams["_main_x1"]).WriteLine(__main_txtzt.Text);
                ((System.IO.StreamWriter)htStreams["_main_x1"]).WriteLine(__main_chkvga.Checked.ToString(cul).ToLower(cul));
                ((System.IO.StreamWriter)htStreams["_main_x1"]).WriteLine(var__main_satellite);
                // The counter runs from 1 to 20, which writes twenty "0" lines after the nine real
                // settings.
                var__main_t = "1";
                var__main_j = 20;
                var__main_i = double.Parse(var__main_t, cul);
                while (var__main_i <= var__main_j)
                {
                    ((System.IO.StreamWriter)htStreams["_main_x1"]).WriteLine("0");
                    var__main_t = (var__main_i = var__main_i + 1).ToString(cul);
                }
                // The stream is closed and then removed from htStreams, so the next save can add
                // "_main_x1" again.
                if (htStreams.Contains("_main_x1"))
                {
                    ((Telnorel.IStream)htStreams["_main_x1"]).Close();
                    htStreams.Remove("_main_x1");
                    System.GC.Collect();
                }
                // Rows 0 to 26 of var__main_d are written with both columns of each row on
                // separate lines, 54 lines in all, and a null cell is written as an empty line.
                htStreams.Add("_main_x2", new Telnorel.CStreamWriter(System.IO.Path.Combine(b4pdir, "lastdata.txt"), false, System.Text.Encoding.UTF8));
                var__main_t = "0";
                // The upper bound is inclusive, so 26 here means 27 rows.
                var__main_l = 26;
                var__main_f = double.Parse(var__main_t, cul);
                while (var__main_f <= var__main_l)
                {
                    ((System.IO.StreamWriter)htStreams["_main_x2"]).WriteLine(var__main_d[(int)(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)), 0] ?? "");
                    ((System.IO.StreamWriter)htStreams["_main_x2"]).WriteLine(var__main_d[(int)(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)), 1] ?? "");
                    var__main_t = (var__main_f = var__main_f + 1).ToString(cul);
                }
                // The "_main_x2" key is freed the same way as "_main_x1" above, so the next save
                // can reuse it.
                if (htStreams.Contains("_main_x2"))
                {
                    ((Telnorel.IStream)htStreams["_main_x2"]).Close();
                    htStreams.Remove("_main_x2");
                    System.GC.Collect();
                }
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_saveinifile");
                return "";
            }
        }
        private string __main_imgbuttcurrent_click()
        {
            try
            {
                // var__main_current is set before parsing, so the parse and display routines see
                // that current conditions were requested.
                var__main_current = "true";
                __main_parsedata();
                __main_showcurrent();
                // DoEvents lets the current conditions paint before the forecast is built, so the
                // screen updates in two steps.
                System.Windows.Forms.Application.DoEvents();
                __main_showforecast();
                // Focus goes back to the main form after the display calls.
                __main_frmmain.Focus();
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_imgbuttcurrent_click");
                return "";
            }
        }
        private string __main_buttcodeselect_click()
        {
            string var__main_u = "";
            string var__main_l = "";
            try
            {
                // The location box accepts either a numeric station code or a place name, and the
                // check below picks the url path.
                var__main_l = __main_txtwealocation.Text;
                // this.Other.IsNumber returns the text "true" or "false", so the result is
                // compared as a string.
                if (this.Other.IsNumber(var__main_l) == "true")
                {
                    var__main_u = "/global/stations/";
                }
                else
                {
                    // Spaces become underscores in place names: "New York" becomes "New_York"
                    // before it is placed in the url.
                    var__main_l = var__main_l.Replace(" ", "_");
                    var__main_u = "/US/";
                }
                // The previous url is kept, as in __main_imgbuttfindok_click, so that a station
                // that is not found leaves the last one current.
                var__main_prev_url = var__main_url;
                // The url is the fixed host, then the chosen path, then the code or name, then
                // ".html".
                var__main_url = "http://i.wund.com" + var__main_u + var__main_l + ".html";
                // The location panel is hidden and repainted before the fetch starts, so it does
                // not stay on screen during the request.
                __main_panwealoc.Visible = bool.Parse("false".ToLower(cul));
                System.Windows.Forms.Application.DoEvents();
                __main_imgbuttcurrent_click();
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_buttcodeselect_click");
                return "";
            }
        }
        private string __main_imgbuttworldok_click()
        {
            try
            {
                // The map form keeps the picked coordinates in the captions of its buttons, and
                // this copies them into the editable fields.
                __main_txtlat.Text = __main_imgbuttlat.Text;
                __main_txtlon.Text = __main_imgbuttlon.Text;
                // The world form is closed only after both values are copied.
                __main_frmworld.close();
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_imgbuttworldok_click");
                return "";
            }
        }
        private string __main_exitprogram()
        {
            string var__main_f = "";
            try
            {
                // The dialog result is cast to its integer value. DialogResult.No is 7, which the
                // next line tests.
                var__main_f = ((int)System.Windows.Forms.MessageBox.Show("Sure to close Tenki?", " Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                if (LCompareEqual(var__main_f, "7"))
                {
                    // Setting cancelClose on No keeps the form open and skips saving.
                    __main_frmmain.cancelClose = true;
                    return "";
                }
                // bool.Parse("true") picks the wait cursor, and the matching "false" call at the
                // end restores the default cursor.
                System.Windows.Forms.Cursor.Current = bool.Parse("true".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                // Settings and the last readings are saved before any device cleanup.
                __main_saveinifile();
                // The backlight reset, registry write and GCCollect run only when cPPC is "true".
                if (cPPC == "true")
                {
                    __main_hard.BackLightNormal();
                    __main_registerpath();
                    __main_hard.GCCollect();
                }
                System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_exitprogram");
                return "";
            }
        }
        private string __main_app_start()
        {
            // var__main_i holds a string copy of the row counter, and var__main_l holds the same
            // counter as a number.
            string var__main_i = "";
            double var__main_j, var__main_l;
            try
            {
                // Each helper object follows the same pattern. It removes any old entry, creates a
                // new object, stores it in htControls under its field name, and adds a name entry
                // to htShemotAzamim if the object is not already there. Removing first means
                // calling this again does not collide on the key.
                htControls.Remove("__main_reg");
                __main_reg = new Telnorel.Registry.Registry();
                htControls.Add("__main_reg", __main_reg);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_reg))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_reg, "__main_reg");
                }
                // The root key is set before any other registry use, and __main_registerpath sets
                // it again before writing.
                __main_reg.RootKey(2147483649u);
                System.Windows.Forms.Cursor.Current = bool.Parse("true".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                htControls.Remove("__main_hard");
                __main_hard = new System.Hardware();
                htControls.Add("__main_hard", __main_hard);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_hard))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_hard, "__main_hard");
                }
                htControls.Remove("__main_dz");
                __main_dz = new dzHW.dzHW();
                htControls.Add("__main_dz", __main_dz);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_dz))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_dz, "__main_dz");
                }
                htControls.Remove("__main_web");
                // The browser starts 20 pixels from the top and spans the full screen width. Its
                // height is the screen height minus 72: 52 plus the 20-pixel top offset.
                __main_web = new WebBrowser.WebBrowser(CEnhancedObject.GetControlStringOrRef("main", "frmForecast"), 0, 20, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52 - 20);
                htControls.Add("__main_web", __main_web);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_web))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_web, "__main_web");
                }
                // The notification icon, notifier and icon list exist only in this branch, so code
                // that uses them, such as __main_mnuminimize_click, depends on cPPC being "true".
                if (cPPC == "true")
                {
                    __main_hard.GCCollect();
                    htControls.Remove("__main_ni");
                    __main_ni = new NotifyIconNS.NotifyIcon();
                    htControls.Add("__main_ni", __main_ni);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_ni))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_ni, "__main_ni");
                    }
                    // The icon's click is routed to the shared CEnhancedObject.MetapelEruim
                    // handler, not to a method here.
                    __main_ni.Click += new System.EventHandler(CEnhancedObject.MetapelEruim);
                    __main_ni.Add();
                    var__main_browser = "\\windows\\iexplore.exe";
                    htControls.Remove("__main_notifier");
                    __main_notifier = new ControlsExDevice.Notification();
                    htControls.Add("__main_notifier", __main_notifier);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_notifier))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_notifier, "__main_notifier");
                    }
                    htControls.Remove("__main_iconlist");
                    __main_iconlist = new ControlsExDevice.IconList();
                    htControls.Add("__main_iconlist", __main_iconlist);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_iconlist))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_iconlist, "__main_iconlist");
                    }
                    // The icon file is read into the icon list while the stream is open, and the
                    // stream is then closed and its key freed.
                    htStreams.Add("_main_stream", new Telnorel.CStreamRandom(System.IO.Path.Combine(b4pdir, b4pdir + "\\atmark.ico"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite));
                    __main_iconlist.Add((System.IO.Stream)htStreams["_main_stream"]);
                    if (htStreams.Contains("_main_stream"))
                    {
                        ((Telnorel.IStream)htStreams["_main_stream"]).Close();
                        htStreams.Remove("_main_stream");
                        System.GC.Collect();
                    }
                    // The notifier takes the first icon in the list, which is the one just loaded.
                    __main_notifier.Icon = __main_iconlist.Item(0);
                }
                else
                {
                    // The backlight and minimise menu items are disabled when cPPC is not "true",
                    // because they rely on the objects created only in the branch above.
                    __main_mnubacklight.Enabled = bool.Parse("false".ToLower(cul));
                    __main_mnuminimize.Enabled = bool.Parse("false".ToLower(cul));
                    var__main_browser = "c:\\program files\\internet explorer\\iexplore.exe";
                }
                // weather.csv is loaded with a comma as separator. The first character of "," is
                // used because the parameter takes a single char.
                __main_tblwea.LoadCSV("weather.csv", ","[0], bool.Parse("false".ToLower(cul)), bool.Parse("true".ToLower(cul)));
                // The default view is sorted ascending on the first column, so the combo lists
                // stations in that order.
                __main_tblwea.dataTable.DefaultView.Sort = __main_tblwea.TableStyles[0].GridColumnStyles[0].MappingName + " ASC";
                var__main_i = "0";
                // The loop runs from 0 to Count - 1 inclusive, adding one combo item for each row
                // of the sorted view.
                var__main_j = __main_tblwea.dataTable.DefaultView.Count - 1;
                var__main_l = double.Parse(var__main_i, cul);
                while (var__main_l <= var__main_j)
                {
                    // GetCell is called with true, reading from the sorted view so that the item
                    // order matches the sort.
                    __main_cmbweather.Items.Add((string)__main_tblwea.GetCell(__main_tblwea.TableStyles[0].GridColumnStyles[0].MappingName, (int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul)), true));
                    var__main_i = (var__main_l = var__main_l + 1).ToString(cul);
                }
                // Settings are loaded after the combo is filled, so a saved selected index can
                // refer to an existing item.
                __main_loadinifile();
                // The bitmap sets must be loaded before the form shows any readings that draw with
                // them.
                __main_loaddigitalfont();
                __main_frmmain.show();
                __main_panwealoc.Left = 0;
                __main_panwealoc.Top = 20;
                __main_imgsatellite.Left = 0;
                __main_imgsatellite.Top = 20;
                System.Windows.Forms.Application.DoEvents();
                // File.Exists gives a bool, which is turned into lower-case text and compared with
                // "true".
                if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "lastdata.txt")).ToString(cul).ToLower(cul) == "true")
                {
                    // When saved readings exist they are shown at once, without a network request.
                    __main_showcurrent();
                    __main_showforecast();
                }
                else
                {
                    // On a first run with no saved readings, the first station is preselected and
                    // the location panel opens so one can be chosen.
                    __main_cmbweather.SelectedIndex = 0;
                    __main_panwealoc.Visible = bool.Parse("true".ToLower(cul));
                }
                transColor = System.Drawing.Color.FromArgb(-16777216);
                foreBrush.Color = transColor;
                __main_frmworld.ForeLayer = bool.Parse("true".ToLower(cul));
                __main_frmscales.ForeLayer = bool.Parse("true".ToLower(cul));
                // The lower-cased pattern has only lower-case m, and each becomes M, giving "ddd,
                // MMMM dd, yyyy". The time pattern has no upper-case M, S or T, so it stays
                // "HH:mm:ss".
                dateFormat = "ddd, mmmm dd, yyyy".ToLower(cul).Replace("m", "M");
                timeFormat = "HH:mm:ss".Replace("M", "m").Replace("S", "s").Replace("T", "t");
                System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                // The observation timer starts only after the form and data are ready.
                __main_timerobs.Enabled = bool.Parse("true".ToLower(cul));
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_app_start");
                return "";
            }
        }
        private string __main_imgbuttcenter_click()
        {
            try
            {
                // The offset is passed as a string because __main_drawworldmap takes a string
                // argument.
                __main_drawworldmap((-120).ToString(cul));
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_imgbuttcenter_click");
                return "";
            }
        }
        private string __main_imgbuttrenew_click()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = bool.Parse("true".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                // An empty var__main_space is handled like "0". Any value outside "0" to "4"
                // downloads nothing but still redisplays the saved image.
                switch (var__main_space)
                {
                    case "":
                    case "0":
                        // Each case saves the download under a fixed local file name, which
                        // __main_showsaved then displays.
                        __main_getimage("http://www.swpc.noaa.gov/SWN/sw_dials.gif", "solarwind.gif");
                        break;
                    case "1":
                        __main_getimage("http://sohowww.nascom.nasa.gov/data/realtime/mdi_igr/512/latest.jpg", "sunspots.gif");
                        break;
                    case "2":
                        __main_getimage("http://sohowww.nascom.nasa.gov/data/realtime/eit_304/256/latest.gif", "photosphere.gif");
                        break;
                    case "3":
                        __main_getimage("http://www.swpc.noaa.gov/pmap/gif/pmapNst.gif", "aurora-n.gif");
                        break;
                    case "4":
                        __main_getimage("http://www.sec.noaa.gov/pmap/gif/pmapSst.gif", "aurora-s.gif");
                        break;
                }
                // The saved image is shown even if none of the cases matched.
                __main_showsaved();
                System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_imgbuttrenew_click");
                return "";
            }
        }
        private string __main_parsexml(string var__main_xml, string var__main_x)
        {
            try
            {
                // The positions are stored as text in the shared fields var__main_r1 and
                // var__main_r2, which __main_getsection also writes, and are parsed back to
                // numbers at each use.
                var__main_r1 = var__main_xml.IndexOf(var__main_x, 0).ToString(cul);
                // The test is greater than 0, so a tag at position 0 is handled the same as a
                // missing tag (-1), and both return an empty string.
                if ((var__main_r1 == "" ? 0 : double.Parse(var__main_r1, cul)) > 0)
                {
                    // The search for "</" starts right after the opening tag, so it finds the
                    // first closing tag after the content, whatever its name.
                    var__main_r2 = var__main_xml.IndexOf("</", (int)((var__main_r1 == "" ? 0 : double.Parse(var__main_r1, cul)) + var__main_x.Length)).ToString(cul);
                    if ((var__main_r2 == "" ? 0 : double.Parse(var__main_r2, cul)) > (var__main_r1 == "" ? 0 : double.Parse(var__main_r1, cul)))
                    {
                        return this.Other.SubString(var__main_xml, (int)((var__main_r1 == "" ? 0 : double.Parse(var__main_r1, cul)) + var__main_x.Length), (int)((var__main_r2 == "" ? 0 : double.Parse(var__main_r2, cul)) - (var__main_r1 == "" ? 0 : double.Parse(var__main_r1, cul)) - var__main_x.Length));
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_parsexml");
                return "";
            }
        }
        private string __main_imgbuttwest_click()
        {
            try
            {
                // This passes "0" to __main_drawworldmap, where the center button passes "-120".
                __main_drawworldmap("0");
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_imgbuttwest_click");
                return "";
            }
        }
        private string __main_mnuminimize_click()
        {
            // The HTML is built up in this local variable piece by piece and then handed to the
            // notifier.
            string var__main_html = "";
            try
            {
                var__main_html = var__main_html + "<html><body>";
                // A two-cell table puts the bold headline in the left 40% and the sun and moon
                // times in the right cell.
                var__main_html = var__main_html + "<table width='100%'><tr valign='top'><td width='40%'>";
                var__main_html = var__main_html + "<b>" + __main_labtop.Text.Replace("\r\n", "<br />") + "</b></td>";
                // Rows 17 to 20 of var__main_d, column 1, hold the sunrise, sunset, moon rise and
                // moon set values, and a null cell prints as empty.
                var__main_html = var__main_html + "<td><font size='-1'>Sunrise: " + (var__main_d[17, 1] ?? "") + "<br />Sunset: " + (var__main_d[18, 1] ?? "") + "<br />Moon rise: " + (var__main_d[19, 1] ?? "") + "<br>Moon set: " + (var__main_d[20, 1] ?? "") + "</font></td></table><hr noshade='noshade' size='1' /><font size='-1'>";
                var__main_html = var__main_html + __main_labdetail.Text.Replace("\r\n", "<br />");
                // After line breaks become <br />, the UV and Wind lines are joined onto the line
                // before them with a comma, which shortens the notification.
                var__main_html = var__main_html.Replace("<br />UV", ", UV");
                var__main_html = var__main_html.Replace("<br />Wind:", ", Wind:");
                var__main_html = var__main_html + "</font></body></html>";
                // The caption is taken from row 0, column 1 of var__main_d.
                __main_notifier.Caption = var__main_d[0, 1] ?? "";
                __main_notifier.Text = var__main_html;
                __main_notifier.InitialDuration = 60;
                __main_notifier.Visible = bool.Parse("true".ToLower(cul));
                // After the notifier is shown the today screen is brought up, and the ticker timer
                // is started on the next line.
                __main_hard.ShowTodayScreen();
                __main_timerticker.Enabled = bool.Parse("true".ToLower(cul));
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_mnuminimize_click");
                return "";
            }
        }
        private string __main_registerpath()
        {
            string var__main_subkey = "";
            try
            {
                // The root key is set again, so this write does not depend on any registry calls
                // made after start-up.
                __main_reg.RootKey(2147483649u);
                // The subkey name is the local var__main_subkey, and the same name is used for the
                // create and for the value written next.
                __main_reg.CreateSubKey("", var__main_subkey);
                // The Path value stores the program directory joined with "\tenki.exe".
                __main_reg.SetStringValue(var__main_subkey, "Path", b4pdir + "\\tenki.exe");
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_registerpath");
                return "";
            }
        }
        private string __main_loaddigitalfont()
        {
            string var__main_t = "";
            string var__main_t1 = "";
            double var__main_i, var__main_f, var__main_j, var__main_l, var__main_g, var__main_h;
            try
            {
                // The nine entries go from 0 to 128 in steps of 16.
                var__main_digcolor[0] = "0";
                var__main_digcolor[1] = "16";
                var__main_digcolor[2] = "32";
                var__main_digcolor[3] = "48";
                var__main_digcolor[4] = "64";
                var__main_digcolor[5] = "80";
                var__main_digcolor[6] = "96";
                var__main_digcolor[7] = "112";
                var__main_digcolor[8] = "128";
                // The three bitmap files are read one after another under the same "_main_p1" key.
                // Each is closed and its key removed before the next is opened, and __main_bin is
                // rebuilt for each file.
                htStreams.Add("_main_p1", new Telnorel.CStreamRandom(System.IO.Path.Combine(b4pdir, "digital.fnt"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite));
                htControls.Remove("__main_bin");
                __main_bin = new BinaryFile.BinaryFile((System.IO.Stream)htStreams["_main_p1"], bool.Parse("true".ToLower(cul)));
                htControls.Add("__main_bin", __main_bin);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_bin))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_bin, "__main_bin");
                }
                ((string[])var__main_digfont)[0] = __main_bin.ReadInt32().ToString(cul);
                ((string[])var__main_digfont)[1] = __main_bin.ReadInt32().ToString(cul);
                ((string[])var__main_digfont)[2] = __main_bin.ReadInt32().ToString(cul);
                ((string[])var__main_digfont)[3] = __main_bin.ReadInt32().ToString(cul);
                var__main_t = "1";
                var__main_t1 = ((string[])var__main_digfont)[0];
                // The first header value is the image count, and null or empty counts as 0. With a
                // count of 12 the loop runs from 1 to 12 and adds 12 images, and with 0 it adds
                // none.
                var__main_i = var__main_t1 == null ? 0 : double.Parse(var__main_t1 == "" ? "0" : var__main_t1, cul);
                var__main_f = double.Parse(var__main_t, cul);
                while (var__main_f <= var__main_i)
                {
                    __main_ilfont.Add(this.Other.GetBitmapFromString(__main_bin.RetrieveImage()));
                    var__main_t = (var__main_f = var__main_f + 1).ToString(cul);
                }
                if (htStreams.Contains("_main_p1"))
                {
                    ((Telnorel.IStream)htStreams["_main_p1"]).Close();
                    htStreams.Remove("_main_p1");
                    System.GC.Collect();
                }
                htStreams.Add("_main_p1", new Telnorel.CStreamRandom(System.IO.Path.Combine(b4pdir, "meter.fnt"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite));
                htControls.Remove("__main_bin");
                __main_bin = new BinaryFile.BinaryFile((System.IO.Stream)htStreams["_main_p1"], bool.Parse("true".ToLower(cul)));
                htControls.Add("__main_bin", __main_bin);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_bin))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_bin, "__main_bin");
                }
                // meter.fnt also starts with four Int32 values. They are read only to move past
                // them and are then discarded.
                var__main_dummy = __main_bin.ReadInt32().ToString(cul);
                var__main_dummy = __main_bin.ReadInt32().ToString(cul);
                var__main_dummy = __main_bin.ReadInt32().ToString(cul);
                var__main_dummy = __main_bin.ReadInt32().ToString(cul);
                var__main_t = "0";
                // The loop runs from 0 to 16 inclusive, so exactly 17 meter images are read, not a
                // count taken from the header.
                var__main_j = 16;
                var__main_g = double.Parse(var__main_t, cul);
                while (var__main_g <= var__main_j)
                {
                    __main_ilmeter.Add(this.Other.GetBitmapFromString(__main_bin.RetrieveImage()));
                    var__main_t = (var__main_g = var__main_g + 1).ToString(cul);
                }
                if (htStreams.Contains("_main_p1"))
                {
                    ((Telnorel.IStream)htStreams["_main_p1"]).Close();
                    htStreams.Remove("_main_p1");
                    System.GC.Collect();
                }
                // moonslarge.dat has no header: 30 images (0 to 29) are read straight from the
                // start.
                htStreams.Add("_main_p1", new Telnorel.CStreamRandom(System.IO.Path.Combine(b4pdir, "images\\moonslarge.dat"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite));
                htControls.Remove("__main_bin");
                __main_bin = new BinaryFile.BinaryFile((System.IO.Stream)htStreams["_main_p1"], bool.Parse("true".ToLower(cul)));
                htControls.Add("__main_bin", __main_bin);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_bin))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_bin, "__main_bin");
                }
                var__main_t = "0";
                var__main_l = 29;
                var__main_h = double.Parse(var__main_t, cul);
                while (var__main_h <= var__main_l)
                {
                    __main_ilphase.Add(this.Other.GetBitmapFromString(__main_bin.RetrieveImage()));
                    var__main_t = (var__main_h = var__main_h + 1).ToString(cul);
                }
                if (htStreams.Contains("_main_p1"))
                {
                    ((Telnorel.IStream)htStreams["_main_p1"]).Close();
                    htStreams.Remove("_main_p1");
                    System.GC.Collect();
                }
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_loaddigitalfont");
                return "";
            }
        }
        private string __main_imgbuttfindcancel_click()
        {
            try
            {
                __main_panfind.Visible = bool.Parse("false".ToLower(cul));
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_imgbuttfindcancel_click");
                return "";
            }
        }
        private string __main_onlineip()
        {
            // __main_stage marks how far the method got, which the catch block uses to decide
            // between retrying and reporting.
            int __main_stage = 0;
            try
            {
                // The first test adds nothing to the second, so this branch runs only when
                // err__main_onlineip is 1, which the catch block sets before it retries.
                if (err__main_onlineip > 0 && err__main_onlineip == 1)
                {
                    // The flag is cleared and the method then drops to the offline result below.
                    err__main_onlineip = 0;
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = bool.Parse("true".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                    System.Windows.Forms.Application.DoEvents();
                    __main_stage = 1;
                    htControls.Remove("__main_response");
                    __main_response = new HTTP.WebResponse();
                    htControls.Add("__main_response", __main_response);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_response))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_response, "__main_response");
                    }
                    htControls.Remove("__main_request");
                    // The request is built with a fixed address and the reply is read as one
                    // string into var__main_ip.
                    __main_request = new HTTP.WebRequest("http://ip-address.domaintools.com/myip.xml");
                    htControls.Add("__main_request", __main_request);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_request))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_request, "__main_request");
                    }
                    __main_response.Value = __main_request.GetResponse();
                    var__main_ip = __main_response.GetString();
                    __main_response.Close();
                    // var__main_online is set to "true" only after the reply has been read and
                    // closed.
                    var__main_online = "true";
                    System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                    return "";
                }
                System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                var__main_online = "false";
                return "";
            }
            catch (Exception ex)
            {
                // __main_stage is only nonzero once the request objects are being built. Earlier
                // failures go to ShowError, and later ones retry through a single recursive call
                // that ends in the offline branch.
                if (__main_stage > 0)
                {
                    // The failure is stored in lastError, and localVars is cleared before the
                    // retry.
                    lastError = ex;
                    err__main_onlineip = __main_stage;
                    localVars = new string[] { };
                    return __main_onlineip();
                }
                ShowError(ex, "__main_onlineip");
                return "";
            }
        }
        private string __main_mnuexit_click()
        {
            try
            {
                // When mainForm is set it is closed, and when it is null the program is ended
                // directly through CloseProgram.
                if (mainForm != null)
                {
                    mainForm.Close();
                }
                else
                {
                    CloseProgram();
                }
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_mnuexit_click");
                return "";
            }
        }
        private string __main_getsection(string var__main_p, string var__main_t1, string var__main_t2)
        {
            string var__main_t = "";
            try
            {
                // The length of t1 is kept so the result can start right after the marker.
                var__main_t = var__main_t1.Length.ToString(cul);
                var__main_r1 = var__main_p.IndexOf(var__main_t1, 0).ToString(cul);
                // The test is greater than -1, so a t1 at position 0 is accepted here, unlike in
                // __main_parsexml.
                if ((var__main_r1 == "" ? 0 : double.Parse(var__main_r1, cul)) > -1)
                {
                    // t2 is searched from one character after the start of t1, not from the end of
                    // t1.
                    var__main_r2 = var__main_p.IndexOf(var__main_t2, (int)((var__main_r1 == "" ? 0 : double.Parse(var__main_r1, cul)) + 1)).ToString(cul);
                    if ((var__main_r2 == "" ? 0 : double.Parse(var__main_r2, cul)) > 0)
                    {
                        // For p "temp=21;rest", t1 "temp=" and t2 ";": r1 is 0, r2 is 7, the
                        // result starts at 0 + 5 = 5 with length 7 − 0 − 5 = 2, giving "21".
                        return this.Other.SubString(var__main_p, (int)((var__main_r1 == "" ? 0 : double.Parse(var__main_r1, cul)) + (var__main_t == "" ? 0 : double.Parse(var__main_t, cul))), (int)((var__main_r2 == "" ? 0 : double.Parse(var__main_r2, cul)) - (var__main_r1 == "" ? 0 : double.Parse(var__main_r1, cul)) - (var__main_t == "" ? 0 : double.Parse(var__main_t, cul))));
                    }
                }
                // An empty string is returned when t1 is missing or no t2 follows it.
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_getsection");
                return "";
            }
        }
    }
}
