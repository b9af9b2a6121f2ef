/*
 * Fills the main weather screen and handles its buttons and menu items. __main_showcurrent draws
 * the current-conditions picture and builds the temperature, detail, sun and moon labels from the
 * var__main_d table; it also computes a Julian day in var__main_jd and calls __main_sunlongitude
 * and then __main_moonlongitude. __main_moonlongitude turns that day into the moon's age in
 * var__main_mage, which drives the phase picture and the next new/full countdowns. Flags such as
 * var__main_english and var__main_backlight are kept as the strings "true"/"false" and compared in
 * lower case. Every method returns "" and passes any exception to ShowError with its own name.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Win32;


namespace Telnorel {
public partial class b4p
{
/// <summary>
/// Draws the string var__main_m as a row of glyph bitmaps on the target form, starting at
/// var__main_x, var__main_y. Each character picks an image from __main_ilfont, and var__main_t adds
/// up the widths drawn so far so that each glyph sits right of the one before. An empty var__main_m
/// draws nothing, because the loop's upper bound is -1.
/// </summary>
private string __main_printdigital(string var__main_x, string var__main_y, 
				string var__main_m, string var__main_coloff, string var__main_target)
{
string var__main_t = "";
string var__main_p = "";
string var__main_i = "";

try {
var__main_i = "0";
for (double var__main_i_ForVar = Double.Parse(var__main_i, cul); 
				var__main_i_ForVar <= (var__main_m.Length - 1d); 
				var__main_i = (++var__main_i_ForVar).ToString(cul)) {
{
// The glyph index is the character's code minus '+' plus var__main_coloff; for example '0' gives
// 48 - 43 = 5, and with coloff "10" the index is 15.
var__main_p = ((Other.SubString(var__main_m,
						(int)((var__main_i).Length > 0 ? Double.Parse(var__main_i, 
							cul) : 0), 1)[0] - '+') + ((var__main_coloff).Length > 0 ? Double.Parse(var__main_coloff, cul) : 0)).
					ToString(cul);
// When the target form's ForeLayer is true the glyph goes onto foreGraphics, otherwise onto
// graphics; both branches use the same bitmap and position.
if ((((Telnorel.EnhancedControls.CEnhancedForm)(htControls[("_" + 
					Other.FixRuntimeControlName(var__main_target, "main").ToLower(cul))])).ForeLayer).ToString(cul).ToLower(cul) == "true") {
((Telnorel.EnhancedControls.CEnhancedForm)(htControls[("_" + 
						Other.FixRuntimeControlName(var__main_target, "main").ToLower(cul))])).drawImage(((Telnorel.EnhancedControls.CEnhancedForm)(
							htControls[("_" + 
						Other.FixRuntimeControlName(var__main_target, "main").ToLower(cul))])).foreGraphics, 

					Other.GetBitmapFromString(__main_ilfont[(int)((var__main_p).Length > 0 ? 
							Double.Parse(var__main_p, cul) : 0)]), 

					(int)((var__main_x.Length > 0 ? Double.Parse(var__main_x, cul) : 0) + 
						(var__main_t.Length > 0 ? Double.Parse(var__main_t, cul) : 0)), 

					(int)((var__main_y).Length > 0 ? Double.Parse(var__main_y, cul) : 

						0));
} else {
((Telnorel.EnhancedControls.CEnhancedForm)(htControls[("_" + 
						Other.FixRuntimeControlName(var__main_target, "main").ToLower(cul))])).drawImage(((Telnorel.EnhancedControls.CEnhancedForm)(
							htControls[("_" + 
						Other.FixRuntimeControlName(var__main_target, "main").ToLower(cul))])).graphics, 

					Other.GetBitmapFromString(__main_ilfont[(int)((var__main_p).Length > 0 ? 
							Double.Parse(var__main_p, cul) : 0)]), 

					(int)((var__main_x.Length > 0 ? Double.Parse(var__main_x, cul) : 0) + 
						(var__main_t.Length > 0 ? Double.Parse(var__main_t, cul) : 0)), 

					(int)((var__main_y).Length > 0 ? Double.Parse(var__main_y, cul) : 

						0));
}
// Moves the pen right by the width of the glyph just drawn.
var__main_t = ((var__main_t.Length > 0 ? Double.Parse(var__main_t, cul) : 0) + ((System.Drawing.Bitmap)(
						__main_ilfont[(int)((var__main_p).Length > 0 ? 
								Double.Parse(var__main_p, cul) : 
								0)])).Width).ToString(cul);
}
}
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_printdigital");
return "";}
}

/// <summary>
/// When the lightning form closes while its timer is still enabled, the stop button's handler runs
/// so the timer is stopped the same way as by hand.
/// </summary>
private string __main_frmlightning_close()
{
try {
if ((__main_timerlightning.Enabled).ToString(cul).ToLower(cul) == "true") {
__main_buttlightstop_click();
}
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_frmlightning_close");
return "";}
}
/// <summary>
/// Redraws the world map for the current var__main_hemi before the form is shown.
/// </summary>
private string __main_imgbuttworld_click()
{
try {
__main_drawworldmap(var__main_hemi);
__main_frmworld.show();
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_imgbuttworld_click");
return "";}
}
/// <summary>
/// Shows the location and code boxes with their labels and enables the Done button;
/// __main_buttweadone_click hides them again.
/// </summary>
private string __main_buttweaadd_click()
{
try {
__main_txtaddloc.Visible = bool.Parse( "true".ToLower(cul));
__main_txtaddcode.Visible = bool.Parse( "true".ToLower(cul));
__main_labloc.Visible = bool.Parse( "true".ToLower(cul));
__main_labcode.Visible = bool.Parse( "true".ToLower(cul));
__main_buttweadone.Enabled = bool.Parse( "true".ToLower(cul));
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_buttweaadd_click");
return "";}
}
/// <summary>
/// In var__main_d, column 0 holds a caption and column 1 its value, read by fixed row number; a
/// null cell prints as an empty string. Rows 1/5/8/10/13 are used for English units and rows
/// 2/6/9/11/14 for metric, while rows 7, 12 and 16 are shared by both.
/// </summary>
private string __main_showcurrent()
{
string var__main_ak = "";
string var__main_ac = "";
string var__main_ab = "";

try {
__main_frmmain.drawImage(__main_frmmain.graphics, 

				Other.GetBitmapFromString(var__main_img_current), 11, 30, 60, 81);
__main_imgbutthead.Text = var__main_d[0, 1] ?? "";
if (var__main_english.ToLower(cul) == "true") {
var__main_ak = var__main_ak + (var__main_d[1, 1] ?? "") +
"°" + "F\r\n";
} else {
var__main_ak = var__main_ak + (var__main_d[2, 1] ?? "") +
"°" + "C\r\n";
}
// A row-3 text shorter than 23 characters gets its own line above the humidity; a longer one is
// joined to it with a comma.
if (((var__main_d[3, 1] ?? "")).Length < 23) {
var__main_ak = var__main_ak + (var__main_d[3, 1] ?? "") +
"\r\n";
var__main_ak = var__main_ak + (var__main_d[4, 1] ?? "") +
" %RH";
} else {
var__main_ak = var__main_ak + (var__main_d[3, 1] ?? "") +
", ";
var__main_ak = var__main_ak + (var__main_d[4, 1] ?? "") +
" %RH";
}
__main_labtop.Text = var__main_ak;
if (var__main_english.ToLower(cul) == "true") {
var__main_ak = (var__main_d[5, 0] ?? "") + ": " +
(var__main_d[5, 1] ?? "") + "°" + "F\r\n";
var__main_ak = var__main_ak + (var__main_d[8, 0] ?? "") + ": " +
(var__main_d[7, 1] ?? "") + " " +
(var__main_d[8, 1] ?? "") + " mph\r\n";
var__main_ak = var__main_ak + (var__main_d[10, 0] ?? "") + ": " +
(var__main_d[10, 1] ?? "") + " in " +
(var__main_d[12, 1] ?? "") + "\r\n";
var__main_ak = var__main_ak + (var__main_d[13, 0] ?? "") + ": " +
(var__main_d[13, 1] ?? "") + " mi\r\n";
} else {
var__main_ak = (var__main_d[6, 0] ?? "") + ": " +
(var__main_d[6, 1] ?? "") + "°" + "C\r\n";
var__main_ak = var__main_ak + (var__main_d[9, 0] ?? "") + ": " +
(var__main_d[7, 1] ?? "") + " " +
(var__main_d[9, 1] ?? "") + " km/h\r\n";
var__main_ak = var__main_ak + (var__main_d[11, 0] ?? "") + ": " +
(var__main_d[11, 1] ?? "") + " hPa " +
(var__main_d[12, 1] ?? "") + "\r\n";
var__main_ak = var__main_ak + (var__main_d[14, 0] ?? "") + ": " +
(var__main_d[14, 1] ?? "") + " km\r\n";
}
var__main_ak = var__main_ak + (var__main_d[16, 0] ?? "") + ": " +
(var__main_d[16, 1] ?? "") + "/" + "16";
__main_labdetail.Text = var__main_ak;
// DateTime ticks are 100 ns, so dividing by 8.64e11 gives days since 1 January of year 1, and
// 1721425.5 is that date's Julian day. Dividing the zone offset in __main_txtzt by -24 subtracts
// it in days, so local time becomes UT; a non-numeric box makes Double.Parse throw.
var__main_jd = ((DateTime.Now.Ticks / 8.64e+011 + 1721425.5 + 
					(Double.Parse(__main_txtzt.Text, 
													cul) / -24))).ToString(cul);

// The order matters: var__main_jd must be set before both calls, and __main_moonlongitude reads
// var__main_l_sun, which it does not set itself.
__main_sunlongitude();
__main_moonlongitude();
// The phase picture is chosen by the whole number of days in the moon's age.
__main_frmmain.drawImage(__main_frmmain.graphics, 

				Other.GetBitmapFromString(__main_ilphase[(int)(Math.Floor(
							(var__main_mage.Length > 0 ? Double.Parse(var__main_mage, cul) : 0)))]), 165, 
				85, 230, 150);
var__main_ak = "Sun (el " + ((var__main_l_sun.Length > 0 ? (Double.Parse(var__main_l_sun, cul)) : 0)).ToString("N2".ToLower(cul), cul) + "°" + ")\r\n";
var__main_ak = var__main_ak + "Rise: " + (var__main_d[17, 1] ?? "") + 
			"\r\n";
var__main_ak = var__main_ak + "Set: " + (var__main_d[18, 1] ?? "") + 
			"\r\n";
__main_labsun.Text = var__main_ak;
var__main_ak = "Moon (" + ((var__main_mage.Length > 0 ? (Double.Parse(var__main_mage, cul)) : 0)).ToString("N2".ToLower(cul), cul) + 
			" days)\r\n";
var__main_ak = var__main_ak + "Rise: " + (var__main_d[19, 1] ?? "") + 
			"\r\n";
var__main_ak = var__main_ak + "Set: " + (var__main_d[20, 1] ?? "") + 
			"\r\n";
// 44.29588327965 is 1.5 times the 29.5305888531-day cycle. For an age of 5 days this gives 39.30,
// which is more than one cycle, so it drops to 9.77 days until full; for an age of 20 it stays at
// 24.30.
var__main_ac = (44.29588327965 - (var__main_mage.Length > 0 ? Double.Parse(var__main_mage, cul) : 0)).ToString(cul);
if ((var__main_ac.Length > 0 ? Double.Parse(var__main_ac, cul) : 0) > 29.5305888531) {
var__main_ac = ((var__main_ac.Length > 0 ? Double.Parse(var__main_ac, cul) : 0) - 29.5305888531).ToString(cul);
}
var__main_ab = (29.5305888531 - (var__main_mage.Length > 0 ? Double.Parse(var__main_mage, cul) : 0)).ToString(cul);
// Before half a cycle the full moon comes next, so it is listed first; after that the new moon is
// listed first.
if ((var__main_mage.Length > 0 ? Double.Parse(var__main_mage, cul) : 0) < 14.76529442655) {
var__main_ak = var__main_ak + "Next Full: " + ((var__main_ac.Length > 0 ? 
											Double.Parse(var__main_ac, cul) : 0)).ToString("N2".ToLower(cul), 
												cul) + 
			" days\r\nNext New: " + ((var__main_ab.Length > 0 ? Double.Parse(var__main_ab, 
											cul) : 0)).ToString("N2".ToLower(cul), cul) + 
			" days";
} else {
var__main_ak = var__main_ak + "Next New: " + ((var__main_ab.Length > 0 ? 
											Double.Parse(var__main_ab, cul) : 0)).ToString("N2".ToLower(cul), 
												cul) + 
			" days\r\nNext Full: " + ((var__main_ac.Length > 0 ? 
											Double.Parse(var__main_ac, cul) : 0)).ToString("N2".ToLower(cul), 
												cul) + 
			" days";
}
__main_labmoon.Text = var__main_ak;
__main_labdate.Text = " as of " + (var__main_d[23, 
					1] ?? "");
// Copies the stored coordinates back into the latitude and longitude boxes.
__main_txtlat.Text = var__main_lat;
__main_txtlon.Text = var__main_lon;
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_showcurrent");
return "";}
}
/// <summary>
/// A row is added and the weather combo reloaded only when both boxes hold text; the boxes are
/// cleared, hidden and the button disabled in every case.
/// </summary>
private string __main_buttweadone_click()
{
try {
if (__main_txtaddloc.Text != "" && 
		__main_txtaddcode.Text != "") {
__main_tblwea.AddRow(__main_txtaddloc.Text, 
		__main_txtaddcode.Text);
__main_reloadweathercombo();
}
__main_txtaddloc.Text = "";
__main_txtaddcode.Text = "";
__main_txtaddloc.Visible = bool.Parse( "false".ToLower(cul));
__main_txtaddcode.Visible = bool.Parse( "false".ToLower(cul));
__main_labloc.Visible = bool.Parse( "false".ToLower(cul));
__main_labcode.Visible = bool.Parse( "false".ToLower(cul));
__main_buttweadone.Enabled = bool.Parse( "false".ToLower(cul));
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_buttweadone_click");
return "";}
}
/// <summary>
/// Estimates the moon's longitude and then its age in days, storing both in fields. The angle terms
/// are in degrees and are divided by var__main_rad before Math.Cos, and var__main_rad is also the
/// divisor of the final longitude.
/// </summary>
private string __main_moonlongitude()
{
string var__main_jde = "";

try {
// Julian centuries since the epoch day 2451545; the 0.00074074 days added equal 64 seconds.
var__main_jde = (((var__main_jd.Length > 0 ? Double.Parse(var__main_jd, cul) : 0) - 2451545 + 0.00074074) / 36525).ToString(cul);
// Mean longitude as a quadratic in centuries; the lines after it add periodic cosine terms with
// fixed amplitudes.
var__main_l_moon = (218.3166 + (481267.8811 * (var__main_jde.Length > 0 ? Double.Parse(var__main_jde, cul) : 0) - 
				(0.0015 * ((var__main_jde.Length > 0 ? Double.Parse(var__main_jde, cul) : 0) * (var__main_jde.Length > 0 ? Double.Parse(var__main_jde, cul) : 0))))).ToString(cul);
var__main_l_moon = (((var__main_l_moon.Length > 0 ? Double.Parse(var__main_l_moon, cul) : 0) + (6.2888 * 
				Math.Cos(
					(((477198.868 * (var__main_jde.Length > 0 ? Double.Parse(var__main_jde, cul) : 0) + 44.963) / (var__main_rad.Length > 0 ? Double.Parse(var__main_rad, cul) : 0))))))).ToString(cul);
var__main_l_moon = (((var__main_l_moon.Length > 0 ? Double.Parse(var__main_l_moon, cul) : 0) + (1.274 * 
				Math.Cos(
					(((413335.35 * (var__main_jde.Length > 0 ? Double.Parse(var__main_jde, cul) : 0) + 10.74) / (var__main_rad.Length > 0 ? Double.Parse(var__main_rad, cul) : 0))))))).ToString(cul);
var__main_l_moon = (((var__main_l_moon.Length > 0 ? Double.Parse(var__main_l_moon, cul) : 0) + (0.6583 * 
				Math.Cos(
					(((890534.22 * (var__main_jde.Length > 0 ? Double.Parse(var__main_jde, cul) : 0) + 145.7) / (var__main_rad.Length > 0 ? Double.Parse(var__main_rad, cul) : 0))))))).ToString(cul);
var__main_l_moon = (((var__main_l_moon.Length > 0 ? Double.Parse(var__main_l_moon, cul) : 0) + (0.2136 * 
				Math.Cos(
					(((954397.74 * (var__main_jde.Length > 0 ? Double.Parse(var__main_jde, cul) : 0) + 179.93) / (var__main_rad.Length > 0 ? Double.Parse(var__main_rad, cul) : 0))))))).ToString(cul);
var__main_l_moon = (((var__main_l_moon.Length > 0 ? Double.Parse(var__main_l_moon, cul) : 0) + (0.1851 * 
				Math.Cos(
					(((35999.05 * (var__main_jde.Length > 0 ? Double.Parse(var__main_jde, cul) : 0) + 87.53) / (var__main_rad.Length > 0 ? Double.Parse(var__main_rad, cul) : 0))))))).ToString(cul);
var__main_l_moon = (((var__main_l_moon.Length > 0 ? Double.Parse(var__main_l_moon, cul) : 0) + (0.1144 * 
				Math.Cos(
					(((966404 * (var__main_jde.Length > 0 ? Double.Parse(var__main_jde, cul) : 0) + 276.5) / (var__main_rad.Length > 0 ? Double.Parse(var__main_rad, cul) : 0))))))).ToString(cul);
var__main_l_moon = (((var__main_l_moon.Length > 0 ? Double.Parse(var__main_l_moon, cul) : 0) + (0.0588 * 
				Math.Cos(
					(((63863.5 * (var__main_jde.Length > 0 ? Double.Parse(var__main_jde, cul) : 0) + 124.2) / (var__main_rad.Length > 0 ? Double.Parse(var__main_rad, cul) : 0))))))).ToString(cul);
var__main_l_moon = (((var__main_l_moon.Length > 0 ? Double.Parse(var__main_l_moon, cul) : 0) + (0.0571 * 
				Math.Cos(
					(((377336.3 * (var__main_jde.Length > 0 ? Double.Parse(var__main_jde, cul) : 0) + 13.2) / (var__main_rad.Length > 0 ? Double.Parse(var__main_rad, cul) : 0))))))).ToString(cul);

var__main_l_moon = __main_pai(((var__main_l_moon.Length > 0 ? Double.Parse(var__main_l_moon, cul) : 0) / (var__main_rad.Length > 0 ? Double.Parse(var__main_rad, 
										cul) : 0)).ToString(cul));

// The age comes from the moon's longitude minus the sun's, passed through __main_pai.
var__main_mage = __main_pai(((var__main_l_moon.Length > 0 ? Double.Parse(var__main_l_moon, cul) : 0) - (var__main_l_sun.Length > 0 ? Double.Parse(var__main_l_sun, 
										cul) : 0)).ToString(cul));
// 0.21276871038558 equals 2π divided by 29.5305888531, so this turns an angle in radians into days
// of that cycle.
var__main_mage = ((var__main_mage.Length > 0 ? Double.Parse(var__main_mage, cul) : 0) / 0.21276871038558).ToString(cul);
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_moonlongitude");
return "";}
}
/// <summary>
/// Switches to English units and redraws all labels at once.
/// </summary>
private string __main_imgbutteng_click()
{
try {
var__main_english = "true";
__main_showcurrent();
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_imgbutteng_click");
return "";}
}
/// <summary>
/// Removes the first var__main_t1 and the next var__main_t2 after it, with everything between them.
/// If var__main_t1 is missing the input comes back unchanged; if var__main_t2 is missing the result
/// is "". For example, "a&lt;b&gt;c" with "&lt;" and "&gt;" gives r1 = 1 and r2 = 3, so 3 - 1 + 1 =
/// 3 characters go and "ac" is left. The positions are kept in the fields var__main_r1 and
/// var__main_r2.
/// </summary>
private string __main_removestring(string var__main_x, string var__main_t1, 
				string var__main_t2)
{
try {
var__main_r1 = var__main_x.IndexOf(var__main_t1, 0).ToString(cul);
if ((var__main_r1.Length > 0 ? Double.Parse(var__main_r1, cul) : 0) > -1) {
// The search for var__main_t2 starts one character after var__main_t1, so a closing text equal to
// the opening one is not matched at the same place.
var__main_r2 = var__main_x.IndexOf(var__main_t2, (int)((var__main_r1.Length > 0 ? 
										Double.Parse(var__main_r1, cul) : 0) + 1)).ToString(cul);
if ((var__main_r2.Length > 0 ? Double.Parse(var__main_r2, cul) : 0) > 0) {
return var__main_x.Remove((int)((var__main_r1).Length > 0 ? 
						Double.Parse(var__main_r1, cul) : 0), (int)(((var__main_r2.Length > 0 ? Double.Parse(var__main_r2, 
					cul) : 0) - (var__main_r1.Length > 0 ? Double.Parse(var__main_r1, cul) : 0) + var__main_t2.Length)));
} else {
return "";
}
} else {
return var__main_x;
}
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_removestring");
return "";}
}
/// <summary>
/// The message lists the units for whichever setting var__main_english holds now.
/// </summary>
private string __main_imgbuttunits_click()
{
string var__main_x = "";

try {
if (var__main_english.ToLower(cul) == "true") {
var__main_x = "Temperature in " + "°" + "F\r\n";
var__main_x = (var__main_x + "Wind in mph\r\n");
var__main_x = (var__main_x + "Humidity in %RH\r\n");
var__main_x = (var__main_x + "Pressure in inches\r\n");
} else {
var__main_x = "Temperature in " + "°" + "C\r\n";
var__main_x = (var__main_x + "Wind in km/h\r\n");
var__main_x = (var__main_x + "Humidity in %RH\r\n");
var__main_x = (var__main_x + "Pressure in hPa\r\n");
}
MessageBox.Show(var__main_x, " Units", 
				MessageBoxButtons.OK, 
				MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_imgbuttunits_click");
return "";}
}
/// <summary>
/// Puts the stored coordinates into the boxes and shows the find panel at 35, 35.
/// </summary>
private string __main_mnufind_click()
{
try {
__main_txtlat.Text = var__main_lat;
__main_txtlon.Text = var__main_lon;
__main_panfind.Left = 35;
__main_panfind.Top = 35;
__main_panfind.Visible = bool.Parse( "true".ToLower(cul));
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_mnufind_click");
return "";}
}
/// <summary>
/// Flips the backlight flag, switches the hardware to match, and keeps the menu check mark in step
/// with the flag.
/// </summary>
private string __main_mnubacklight_click()
{
try {
var__main_backlight = (!((var__main_backlight.ToLower(cul) == "true")))
		.ToString(cul).ToLower(cul);
if (var__main_backlight.ToLower(cul) == "true") {
__main_hard.BackLightOn();
} else {
__main_hard.BackLightNormal();
}
__main_mnubacklight.Checked = bool.Parse( var__main_backlight.ToLower(cul));
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_mnubacklight_click");
return "";}
}
/// <summary>
/// Runs the temperature timer's tick handler at once instead of waiting for the timer.
/// </summary>
private string __main_imgbuttupdate_click()
{
try {
__main_timertemp_tick();
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_imgbuttupdate_click");
return "";}
}
/// <summary>
/// The satellite picture is loaded and shown only if satellite.gif exists in b4pdir; otherwise
/// nothing changes.
/// </summary>
private string __main_imgbuttsatellite_click()
{
try {
if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "satellite.gif"))
		.ToString(cul).ToLower(cul) == "true") {
__main_imgsatellite.MyBitmap = Other.GetBitmapFromString("satellite.gif");
__main_imgsatellite.Visible = 
																		bool.Parse( "true".ToLower(cul));
}
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_imgbuttsatellite_click");
return "";}
}
/// <summary>
/// Passes a player executable path and a remote media address to Other.Shell.
/// </summary>
private string __main_imgnasamedia_click()
{
try {
Other.Shell("\\windows\\wmplayer.exe", "http://www.nasa.gov/145590main_Digital_Media.asx");
return "";
} catch (Exception __catchVar0) {
ShowError(__catchVar0, "__main_imgnasamedia_click");
return "";}
}
}

}
