/*
 * Builds the whole user interface of the weather program in one pass and records every piece in
 * two string-keyed tables. It first fills htSubs with a delegate for each event handler and helper
 * routine. It then creates nine forms and, under each, its buttons, labels, text boxes, lists,
 * panels, timers and helper ArrayLists. Each one gets a name, position, colours, font and, for
 * image buttons, an embedded bitmap, then has AddEvents called, joins its parent's Controls and is
 * stored in htControls under that same name. Parents are always built before their children, and
 * the two top-level menus come after the main form they attach to. The method assumes a fresh
 * instance with both tables empty.
 */
namespace Telnorel
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using Microsoft.Win32;
	
	using Telnorel.EnhancedControls;
	
	public partial class b4p
	{
		/// <summary>
		/// Takes no input and returns nothing; all of its effect lands in htSubs, htControls and
		/// the __main_ fields. If a duplicate key makes Hashtable.Add throw part-way through, the
		/// tables stay partly filled and every field assigned after that point is still null.
		/// </summary>
		private void initialize()
		{
			// Each handler is registered under its lowercase, prefixed name so it can be looked up
			// by string at run time. Hashtable.Add throws on a duplicate key, so every name here
			// must be unique and this method must run only once per instance.
			htSubs.Add("__main_frmmain_close", new del0(__main_frmmain_close));
			
			// A click handler takes no arguments, so it is wrapped in del0. The delegate type must
			// match the handler's parameter list, or the new expression does not compile.
			htSubs.Add("__main_imgbuttconnect_click", new del0(__main_imgbuttconnect_click));
			
			htSubs.Add("__main_mnuweathertv_click", new del0(__main_mnuweathertv_click));
			
			// The order of these entries has no effect on look-ups. A Hashtable does not keep
			// insertion order, so entries can be moved or grouped freely as long as each key stays
			// unique.
			htSubs.Add("__main_parsedata", new del0(__main_parsedata));
			
			htSubs.Add("__main_showforecast", new del0(__main_showforecast));
			
			htSubs.Add("__main_imgnasapublic_click", new del0(__main_imgnasapublic_click));
			
			// The keypress handler takes one argument, so it is registered with del1, not del0
			// like the click handlers.
			htSubs.Add("__main_txtzt_keypress", new del1(__main_txtzt_keypress));
			
			htSubs.Add("__main_imgbuttworldcancel_click", new del0(__main_imgbuttworldcancel_click));
			
			htSubs.Add("__main_buttweadelete_click", new del0(__main_buttweadelete_click));
			
			// Mouse-down handlers on the forms take two arguments, the x and y of the tap, so
			// they are registered with del2.
			htSubs.Add("__main_frmscales_mousedown", new del2(__main_frmscales_mousedown));
			
			htSubs.Add("__main_imgnasaeducation_click", new del0(__main_imgnasaeducation_click));
			
			// A timer's tick handler takes no arguments, like a click. Its key is the timer's name
			// plus _tick; for example, the __main_timerclock timer built further down pairs with
			// the key __main_timerclock_tick.
			htSubs.Add("__main_timerclock_tick", new del0(__main_timerclock_tick));
			
			// This routine is not an event handler. It is registered here so it can also be called
			// by name through htSubs.
			htSubs.Add("__main_getsection", new del3(__main_getsection));
			
			htSubs.Add("__main_mnuexit_click", new del0(__main_mnuexit_click));
			
			htSubs.Add("__main_onlineip", new del0(__main_onlineip));
			
			htSubs.Add("__main_imgbuttfindcancel_click", new del0(__main_imgbuttfindcancel_click));
			
			htSubs.Add("__main_loaddigitalfont", new del0(__main_loaddigitalfont));
			
			htSubs.Add("__main_registerpath", new del0(__main_registerpath));
			
			htSubs.Add("__main_mnuminimize_click", new del0(__main_mnuminimize_click));
			
			htSubs.Add("__main_imgbuttwest_click", new del0(__main_imgbuttwest_click));
			
			// The delegate is chosen only by the parameter list, not by whether the routine
			// handles an event. This parsing routine therefore shares del2 with the mouse-down and
			// selection-changed handlers.
			htSubs.Add("__main_parsexml", new del2(__main_parsexml));
			
			htSubs.Add("__main_imgbuttrenew_click", new del0(__main_imgbuttrenew_click));
			
			htSubs.Add("__main_imgbuttcenter_click", new del0(__main_imgbuttcenter_click));
			
			htSubs.Add("__main_app_start", new del0(__main_app_start));
			
			htSubs.Add("__main_exitprogram", new del0(__main_exitprogram));
			
			htSubs.Add("__main_imgbuttworldok_click", new del0(__main_imgbuttworldok_click));
			
			htSubs.Add("__main_buttcodeselect_click", new del0(__main_buttcodeselect_click));
			
			htSubs.Add("__main_imgbuttcurrent_click", new del0(__main_imgbuttcurrent_click));
			
			htSubs.Add("__main_saveinifile", new del0(__main_saveinifile));
			
			// This routine takes one argument and uses del1, like the keypress handler above.
			htSubs.Add("__main_getwinddirdeg", new del1(__main_getwinddirdeg));
			
			htSubs.Add("__main_imgnasamedia_click", new del0(__main_imgnasamedia_click));
			
			htSubs.Add("__main_imgbuttsatellite_click", new del0(__main_imgbuttsatellite_click));
			
			htSubs.Add("__main_imgbuttupdate_click", new del0(__main_imgbuttupdate_click));
			
			htSubs.Add("__main_mnubacklight_click", new del0(__main_mnubacklight_click));
			
			htSubs.Add("__main_mnufind_click", new del0(__main_mnufind_click));
			
			htSubs.Add("__main_imgbuttunits_click", new del0(__main_imgbuttunits_click));
			
			// Like getsection and getdetail, this routine is registered with del3. These three are
			// the only del3 entries in the table.
			htSubs.Add("__main_removestring", new del3(__main_removestring));
			
			htSubs.Add("__main_imgbutteng_click", new del0(__main_imgbutteng_click));
			
			// The moon and sun routines (sunlongitude is a few entries below) are registered with
			// del0, so through htSubs they are called with no arguments.
			htSubs.Add("__main_moonlongitude", new del0(__main_moonlongitude));
			
			htSubs.Add("__main_buttweadone_click", new del0(__main_buttweadone_click));
			
			htSubs.Add("__main_showcurrent", new del0(__main_showcurrent));
			
			htSubs.Add("__main_buttweaadd_click", new del0(__main_buttweaadd_click));
			
			htSubs.Add("__main_imgbuttworld_click", new del0(__main_imgbuttworld_click));
			
			htSubs.Add("__main_frmlightning_close", new del0(__main_frmlightning_close));
			
			htSubs.Add("__main_mnuupdate_click", new del0(__main_mnuupdate_click));
			
			htSubs.Add("__main_imgbuttfindok_click", new del0(__main_imgbuttfindok_click));
			
			htSubs.Add("__main_timerlightning_tick", new del0(__main_timerlightning_tick));
			
			htSubs.Add("__main_buttweawunderground_click", new del0(__main_buttweawunderground_click));
			
			htSubs.Add("__main_imgbuttmet_click", new del0(__main_imgbuttmet_click));
			
			htSubs.Add("__main_showsaved", new del0(__main_showsaved));
			
			htSubs.Add("__main_mnuabout_click", new del0(__main_mnuabout_click));
			
			htSubs.Add("__main_imgbuttnext_click", new del0(__main_imgbuttnext_click));
			
			htSubs.Add("__main_mnuspace_click", new del0(__main_mnuspace_click));
			
			htSubs.Add("__main_imgbuttforecast_click", new del0(__main_imgbuttforecast_click));
			
			// This routine has two parameters and is wrapped in del2.
			htSubs.Add("__main_getimage", new del2(__main_getimage));
			
			htSubs.Add("__main_buttlightstop_click", new del0(__main_buttlightstop_click));
			
			// Selection-changed handlers for the list and the combo take two arguments and use
			// del2.
			htSubs.Add("__main_lsttv_selectionchanged", new del2(__main_lsttv_selectionchanged));
			
			htSubs.Add("__main_gettimezone", new del0(__main_gettimezone));
			
			htSubs.Add("__main_loadinifile", new del0(__main_loadinifile));
			
			htSubs.Add("__main_mnugoogle_click", new del0(__main_mnugoogle_click));
			
			htSubs.Add("__main_mnuchange_click", new del0(__main_mnuchange_click));
			
			htSubs.Add("__main_timerobs_tick", new del0(__main_timerobs_tick));
			
			htSubs.Add("__main_mnuscales_click", new del0(__main_mnuscales_click));
			
			htSubs.Add("__main_frmscales_close", new del0(__main_frmscales_close));
			
			htSubs.Add("__main_sunlongitude", new del0(__main_sunlongitude));
			
			htSubs.Add("__main_buttrandom_click", new del0(__main_buttrandom_click));
			
			htSubs.Add("__main_reloadweathercombo", new del0(__main_reloadweathercombo));
			
			// The world form's mouse-down handler takes two arguments and uses del2, the same as
			// the scales form's handler above.
			htSubs.Add("__main_frmworld_mousedown", new del2(__main_frmworld_mousedown));
			
			// This routine takes one argument, so its entry uses del1.
			htSubs.Add("__main_drawworldmap", new del1(__main_drawworldmap));
			
			htSubs.Add("__main_ni_click", new del0(__main_ni_click));
			
			htSubs.Add("__main_buttlightstart_click", new del0(__main_buttlightstart_click));
			
			htSubs.Add("__main_mnunasa_click", new del0(__main_mnunasa_click));
			
			// parseforecast takes one argument and uses del1. getdetail, on the next entry, takes
			// three and uses del3.
			htSubs.Add("__main_parseforecast", new del1(__main_parseforecast));
			
			htSubs.Add("__main_getdetail", new del3(__main_getdetail));
			
			htSubs.Add("__main_imgbuttme_click", new del0(__main_imgbuttme_click));
			
			htSubs.Add("__main_timertemp_tick", new del0(__main_timertemp_tick));
			
			htSubs.Add("__main_pai", new del1(__main_pai));
			
			htSubs.Add("__main_mnulightning_click", new del0(__main_mnulightning_click));
			
			// The combo's selection-changed handler uses del2, the same as the TV list's handler
			// registered above.
			htSubs.Add("__main_cmbweather_selectionchanged", new del2(__main_cmbweather_selectionchanged));
			
			htSubs.Add("__main_imgbuttprev_click", new del0(__main_imgbuttprev_click));
			
			htSubs.Add("__main_showstationdata", new del0(__main_showstationdata));
			
			// This is the last htSubs entry. Every key is in place before the first control is
			// created below, so the table is complete before any AddEvents call runs.
			htSubs.Add("__main_imgbutteast_click", new del0(__main_imgbutteast_click));
			
// 
// frmworld: Form
//
			__main_frmworld = new CEnhancedForm(this);
			
			// The name string is also the htControls key used a few lines down and the prefix of
			// the form's handler keys, such as __main_frmworld_mousedown. All three must stay the
			// same text.
			__main_frmworld.name = "__main_frmworld";
			// Every form except frmabout uses this title.
			__main_frmworld.Text = "Tenki";
			// Color.FromArgb(int) reads the value as packed 32-bit ARGB. -16777216 is 0xFF000000:
			// fully opaque, with red, green and blue all zero.
			__main_frmworld.BackColor = Color.FromArgb(-16777216);
			// The form's background is painted into its graphics surface once, right after
			// BackColor is set. If BackColor changes later, this fill has to be repeated, or the
			// old colour stays under anything drawn afterwards.
			__main_frmworld.graphics.FillRectangle(new SolidBrush(__main_frmworld.BackColor), 0, 0, __main_frmworld.Width, __main_frmworld.Height);
			// Events are hooked only after the form is fully set up, so no handler runs against a
			// half-built form.
			__main_frmworld.AddEvents();
			
			// htControls gives name-based lookup of every control. Like htSubs, it throws on a
			// duplicate name, so each name string must be unique across all forms.
			htControls.Add("__main_frmworld", __main_frmworld);
// 
// imgbuttlon: Button
//
			__main_imgbuttlon = new CEnhancedImageButton(this);
			
			// Each image button follows the same order of steps: name, geometry, text, colours,
			// image mode, flags, bitmap, font, AddEvents, add to the parent, and register in
			// htControls.
			__main_imgbuttlon.name = "__main_imgbuttlon";
			// The lat and lon value fields sit in a column at x 89..143. Lat covers y 240..254 and
			// lon covers y 255..268, so together they fill the same 30-pixel band as the OK and
			// Cancel buttons beside them.
			__main_imgbuttlon.Left = 89;
			__main_imgbuttlon.Top = 255;
			// With Left 89 and Width 55, the field spans x 89 to 143. Its left edge shares column
			// 89 with the right edge of the Lon caption, which spans 60 to 89.
			__main_imgbuttlon.Width = 55;
			__main_imgbuttlon.Height = 14;
			// The text starts empty and frmworld_mousedown fills it in after a tap on the map. The field
			// is disabled so it works only as a display.
			__main_imgbuttlon.Text = "";
			// All image buttons in this method share the packed ARGB back colour -2830136, except
			// where a block sets another value. Changing the scheme means editing each block
			// separately.
			__main_imgbuttlon.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttlon.ForeColor = Color.FromArgb(-1);
			// The image mode is passed as plain text, so the compiler does not check it. A
			// misspelt mode string builds without error.
			__main_imgbuttlon.imageMode = "cStretchImage" ;
			__main_imgbuttlon.Transparent = false;
			__main_imgbuttlon.Enabled = false;
			__main_imgbuttlon.Visible = true;
			// All the image buttons stretch the same embedded resource as their face. The resource
			// name must match the manifest name built into the assembly.
			__main_imgbuttlon.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			// The new Font keeps the button's current family and style and changes only the size,
			// here 8 points. Each call creates a separate Font object for that one control.
			__main_imgbuttlon.Font = new Font(__main_imgbuttlon.Font.Name, 8.0f, __main_imgbuttlon.Font.Style);
			// AddEvents runs before the button is added to the form's Controls. Every image button
			// in this method follows this order.
			__main_imgbuttlon.AddEvents();
			
			// A control's Left and Top are measured from its parent's client area, which here is
			// frmworld.
			__main_frmworld.Controls.Add(__main_imgbuttlon);
			
			// Registering the control under its name lets handlers find it by string. A second
			// block that reuses this name would make Hashtable.Add throw.
			htControls.Add("__main_imgbuttlon", __main_imgbuttlon);
// 
// imgbuttlat: Button
//
			__main_imgbuttlat = new CEnhancedImageButton(this);
			
			__main_imgbuttlat.name = "__main_imgbuttlat";
			__main_imgbuttlat.Left = 89;
			// The Lat field is one pixel taller than the Lon field, 15 against 14. Lat spans y 240
			// to 254 and Lon spans 255 to 268.
			__main_imgbuttlat.Top = 240;
			__main_imgbuttlat.Width = 55;
			__main_imgbuttlat.Height = 15;
			__main_imgbuttlat.Text = "";
			__main_imgbuttlat.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttlat.ForeColor = Color.FromArgb(-1);
			__main_imgbuttlat.imageMode = "cStretchImage" ;
			__main_imgbuttlat.Transparent = false;
			// Like the Lon field, this disabled field only displays its text.
			__main_imgbuttlat.Enabled = false;
			__main_imgbuttlat.Visible = true;
			__main_imgbuttlat.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttlat.Font = new Font(__main_imgbuttlat.Font.Name, 8.0f, __main_imgbuttlat.Font.Style);
			__main_imgbuttlat.AddEvents();
			
			__main_frmworld.Controls.Add(__main_imgbuttlat);
			
			htControls.Add("__main_imgbuttlat", __main_imgbuttlat);
// 
// imgbuttworldok: Button
//
			__main_imgbuttworldok = new CEnhancedImageButton(this);
			
			__main_imgbuttworldok.name = "__main_imgbuttworldok";
			// OK covers x 145..188 and Cancel covers x 190..239, so the bottom row ends just
			// inside a width of 240.
			__main_imgbuttworldok.Left = 145;
			// The OK button is 30 pixels tall, covering y 240 to 269, which matches the W, C and E
			// buttons and the combined height of the two caption rows.
			__main_imgbuttworldok.Top = 240;
			__main_imgbuttworldok.Width = 44;
			__main_imgbuttworldok.Height = 30;
			__main_imgbuttworldok.Text = "OK";
			__main_imgbuttworldok.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttworldok.ForeColor = Color.FromArgb(-1);
			__main_imgbuttworldok.imageMode = "cStretchImage" ;
			__main_imgbuttworldok.Transparent = false;
			// OK, Cancel, W, C and E are the only enabled controls in the world form's bottom bar.
			// The captions and value fields in the same bar are disabled.
			__main_imgbuttworldok.Enabled = true;
			__main_imgbuttworldok.Visible = true;
			__main_imgbuttworldok.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttworldok.Font = new Font(__main_imgbuttworldok.Font.Name, 8.0f, __main_imgbuttworldok.Font.Style);
			__main_imgbuttworldok.AddEvents();
			
			__main_frmworld.Controls.Add(__main_imgbuttworldok);
			
			htControls.Add("__main_imgbuttworldok", __main_imgbuttworldok);
// 
// imgbuttcenter: Button
//
			__main_imgbuttcenter = new CEnhancedImageButton(this);
			
			__main_imgbuttcenter.name = "__main_imgbuttcenter";
			// W, C and E are 19 pixels wide each, at x 0, 20 and 40, with a one-pixel gap between
			// them. The Lat and Lon captions start at 60.
			__main_imgbuttcenter.Left = 20;
			__main_imgbuttcenter.Top = 240;
			__main_imgbuttcenter.Width = 19;
			// The three direction buttons are all 19 by 30 pixels. Their handler keys,
			// __main_imgbuttwest_click, __main_imgbuttcenter_click and __main_imgbutteast_click,
			// are all in htSubs above.
			__main_imgbuttcenter.Height = 30;
			__main_imgbuttcenter.Text = "C";
			__main_imgbuttcenter.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttcenter.ForeColor = Color.FromArgb(-1);
			__main_imgbuttcenter.imageMode = "cStretchImage" ;
			__main_imgbuttcenter.Transparent = false;
			__main_imgbuttcenter.Enabled = true;
			__main_imgbuttcenter.Visible = true;
			__main_imgbuttcenter.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttcenter.Font = new Font(__main_imgbuttcenter.Font.Name, 8.0f, __main_imgbuttcenter.Font.Style);
			__main_imgbuttcenter.AddEvents();
			
			__main_frmworld.Controls.Add(__main_imgbuttcenter);
			
			htControls.Add("__main_imgbuttcenter", __main_imgbuttcenter);
// 
// imgbuttworldcancel: Button
//
			__main_imgbuttworldcancel = new CEnhancedImageButton(this);
			
			__main_imgbuttworldcancel.name = "__main_imgbuttworldcancel";
			__main_imgbuttworldcancel.Left = 190;
			__main_imgbuttworldcancel.Top = 240;
			__main_imgbuttworldcancel.Width = 50;
			__main_imgbuttworldcancel.Height = 30;
			// The Cancel button's key, __main_imgbuttworldcancel_click, is registered with del0 in
			// htSubs above.
			__main_imgbuttworldcancel.Text = "Cancel";
			__main_imgbuttworldcancel.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttworldcancel.ForeColor = Color.FromArgb(-1);
			__main_imgbuttworldcancel.imageMode = "cStretchImage" ;
			__main_imgbuttworldcancel.Transparent = false;
			__main_imgbuttworldcancel.Enabled = true;
			__main_imgbuttworldcancel.Visible = true;
			__main_imgbuttworldcancel.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttworldcancel.Font = new Font(__main_imgbuttworldcancel.Font.Name, 8.0f, __main_imgbuttworldcancel.Font.Style);
			__main_imgbuttworldcancel.AddEvents();
			
			__main_frmworld.Controls.Add(__main_imgbuttworldcancel);
			
			htControls.Add("__main_imgbuttworldcancel", __main_imgbuttworldcancel);
// 
// buttlon: Button
//
			__main_buttlon = new CEnhancedImageButton(this);
			
			__main_buttlon.name = "__main_buttlon";
			// This is a disabled caption button reading "Lon". It sits just left of its value
			// field, at x 60..89.
			__main_buttlon.Left = 60;
			__main_buttlon.Top = 255;
			// The Lon caption is 30 by 14 pixels, covering y 255 to 268, the same rows as the Lon
			// value field beside it.
			__main_buttlon.Width = 30;
			__main_buttlon.Height = 14;
			__main_buttlon.Text = "Lon";
			__main_buttlon.BackColor = Color.FromArgb(-2830136);
			__main_buttlon.ForeColor = Color.FromArgb(-1);
			__main_buttlon.imageMode = "cStretchImage" ;
			__main_buttlon.Transparent = false;
			// The captions are disabled, so they show a fixed label and take no taps.
			__main_buttlon.Enabled = false;
			__main_buttlon.Visible = true;
			__main_buttlon.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_buttlon.Font = new Font(__main_buttlon.Font.Name, 8.0f, __main_buttlon.Font.Style);
			__main_buttlon.AddEvents();
			
			__main_frmworld.Controls.Add(__main_buttlon);
			
			htControls.Add("__main_buttlon", __main_buttlon);
// 
// buttlat: Button
//
			__main_buttlat = new CEnhancedImageButton(this);
			
			__main_buttlat.name = "__main_buttlat";
			__main_buttlat.Left = 60;
			__main_buttlat.Top = 240;
			__main_buttlat.Width = 30;
			// The Lat caption's height of 15 matches the Lat value field, so the caption and field
			// line up on y 240 to 254.
			__main_buttlat.Height = 15;
			__main_buttlat.Text = "Lat";
			__main_buttlat.BackColor = Color.FromArgb(-2830136);
			__main_buttlat.ForeColor = Color.FromArgb(-1);
			__main_buttlat.imageMode = "cStretchImage" ;
			__main_buttlat.Transparent = false;
			__main_buttlat.Enabled = false;
			__main_buttlat.Visible = true;
			__main_buttlat.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_buttlat.Font = new Font(__main_buttlat.Font.Name, 8.0f, __main_buttlat.Font.Style);
			__main_buttlat.AddEvents();
			
			__main_frmworld.Controls.Add(__main_buttlat);
			
			htControls.Add("__main_buttlat", __main_buttlat);
// 
// imgbuttwest: Button
//
			__main_imgbuttwest = new CEnhancedImageButton(this);
			
			__main_imgbuttwest.name = "__main_imgbuttwest";
			// W is the leftmost button of the bar, starting at the form's left edge.
			__main_imgbuttwest.Left = 0;
			__main_imgbuttwest.Top = 240;
			__main_imgbuttwest.Width = 19;
			__main_imgbuttwest.Height = 30;
			__main_imgbuttwest.Text = "W";
			__main_imgbuttwest.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttwest.ForeColor = Color.FromArgb(-1);
			__main_imgbuttwest.imageMode = "cStretchImage" ;
			__main_imgbuttwest.Transparent = false;
			__main_imgbuttwest.Enabled = true;
			__main_imgbuttwest.Visible = true;
			__main_imgbuttwest.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttwest.Font = new Font(__main_imgbuttwest.Font.Name, 8.0f, __main_imgbuttwest.Font.Style);
			__main_imgbuttwest.AddEvents();
			
			__main_frmworld.Controls.Add(__main_imgbuttwest);
			
			htControls.Add("__main_imgbuttwest", __main_imgbuttwest);
// 
// imgbutteast: Button
//
			__main_imgbutteast = new CEnhancedImageButton(this);
			
			__main_imgbutteast.name = "__main_imgbutteast";
			__main_imgbutteast.Left = 40;
			__main_imgbutteast.Top = 240;
			__main_imgbutteast.Width = 19;
			__main_imgbutteast.Height = 30;
			__main_imgbutteast.Text = "E";
			__main_imgbutteast.BackColor = Color.FromArgb(-2830136);
			__main_imgbutteast.ForeColor = Color.FromArgb(-1);
			__main_imgbutteast.imageMode = "cStretchImage" ;
			__main_imgbutteast.Transparent = false;
			__main_imgbutteast.Enabled = true;
			__main_imgbutteast.Visible = true;
			// All buttons on frmworld stretch the same resource. A renamed resource would have to
			// be changed in every one of these blocks.
			__main_imgbutteast.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbutteast.Font = new Font(__main_imgbutteast.Font.Name, 8.0f, __main_imgbutteast.Font.Style);
			__main_imgbutteast.AddEvents();
			
			__main_frmworld.Controls.Add(__main_imgbutteast);
			
			htControls.Add("__main_imgbutteast", __main_imgbutteast);
// 
// frmlightning: Form
//
			__main_frmlightning = new CEnhancedForm(this);
			
			__main_frmlightning.name = "__main_frmlightning";
			__main_frmlightning.Text = "Tenki";
			__main_frmlightning.BackColor = Color.FromArgb(-16777216);
			__main_frmlightning.graphics.FillRectangle(new SolidBrush(__main_frmlightning.BackColor), 0, 0, __main_frmlightning.Width, __main_frmlightning.Height);
			// The form's events are hooked before it goes into htControls, and the same order
			// holds for every form here.
			__main_frmlightning.AddEvents();
			
			// Forms are not added to any parent's Controls. They are only registered by name, and
			// their children are added to them afterwards.
			htControls.Add("__main_frmlightning", __main_frmlightning);
// 
// imgbutttime: Button
//
			__main_imgbutttime = new CEnhancedImageButton(this);
			
			__main_imgbutttime.name = "__main_imgbutttime";
			__main_imgbutttime.Left = 0;
			// The time strip covers y 90 to 109, directly under the distance readout, which ends
			// at y 89.
			__main_imgbutttime.Top = 90;
			__main_imgbutttime.Width = 240;
			__main_imgbutttime.Height = 20;
			__main_imgbutttime.Text = "";
			__main_imgbutttime.BackColor = Color.FromArgb(-2830136);
			__main_imgbutttime.ForeColor = Color.FromArgb(-1);
			// This strip uses center mode, but no bitmap is assigned to it in this method. So only
			// its Text shows.
			__main_imgbutttime.imageMode = "cCenterImage" ;
			// This is a transparent, centred text strip with no bitmap. The elapsed time is
			// written into its Text while the timer runs.
			__main_imgbutttime.Transparent = true;
			__main_imgbutttime.Enabled = true;
			__main_imgbutttime.Visible = true;
			// The integer 9 converts to the float size parameter, so this is a 9-point font. The
			// 8.0f used elsewhere is just the same kind of float written out.
			__main_imgbutttime.Font = new Font(__main_imgbutttime.Font.Name, 9, __main_imgbutttime.Font.Style);
			__main_imgbutttime.AddEvents();
			
			__main_frmlightning.Controls.Add(__main_imgbutttime);
			
			htControls.Add("__main_imgbutttime", __main_imgbutttime);
// 
// timerlightning: Timer
//
			__main_timerlightning = new CEnhancedTimer(this);
			
			__main_timerlightning.name = "__main_timerlightning";
			// The timer is off when its Interval is assigned. So setting the interval alone starts
			// nothing; ticks begin only once something sets Enabled to true.
			__main_timerlightning.Enabled = false;
			// At 250 ms the timer fires four times a second, so any count of ticks must be divided
			// by 4 to give seconds. It stays disabled until START is pressed.
			__main_timerlightning.Interval = 250;
			__main_timerlightning.AddEvents();
			
			// htControls also holds objects that are not drawn, such as timers and the ArrayLists
			// further down. Code that reads from it has to cast each value to the type it expects.
			htControls.Add("__main_timerlightning", __main_timerlightning);
// 
// buttlightstop: Button
//
			__main_buttlightstop = new CEnhancedImageButton(this);
			
			__main_buttlightstop.name = "__main_buttlightstop";
			// STOP covers x 120..239 and START covers x 0..118, together splitting the bottom 45
			// pixels of the screen.
			__main_buttlightstop.Left = 120;
			// The STOP button spans y 225 to 269 and x 120 to 239.
			__main_buttlightstop.Top = 225;
			__main_buttlightstop.Width = 120;
			__main_buttlightstop.Height = 45;
			// Its tap goes to __main_buttlightstop_click, which is registered with del0 in htSubs.
			__main_buttlightstop.Text = "STOP";
			__main_buttlightstop.BackColor = Color.FromArgb(-2830136);
			__main_buttlightstop.ForeColor = Color.FromArgb(-1);
			__main_buttlightstop.imageMode = "cStretchImage" ;
			__main_buttlightstop.Transparent = false;
			__main_buttlightstop.Enabled = true;
			__main_buttlightstop.Visible = true;
			__main_buttlightstop.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_buttlightstop.Font = new Font(__main_buttlightstop.Font.Name, 9, __main_buttlightstop.Font.Style);
			__main_buttlightstop.AddEvents();
			
			__main_frmlightning.Controls.Add(__main_buttlightstop);
			
			htControls.Add("__main_buttlightstop", __main_buttlightstop);
// 
// buttlightstart: Button
//
			__main_buttlightstart = new CEnhancedImageButton(this);
			
			__main_buttlightstart.name = "__main_buttlightstart";
			__main_buttlightstart.Left = 0;
			__main_buttlightstart.Top = 225;
			// START is 119 pixels wide, so it covers x 0 to 118 and leaves column 119 empty
			// between it and STOP.
			__main_buttlightstart.Width = 119;
			__main_buttlightstart.Height = 45;
			__main_buttlightstart.Text = "START";
			__main_buttlightstart.BackColor = Color.FromArgb(-2830136);
			__main_buttlightstart.ForeColor = Color.FromArgb(-1);
			__main_buttlightstart.imageMode = "cStretchImage" ;
			__main_buttlightstart.Transparent = false;
			__main_buttlightstart.Enabled = true;
			__main_buttlightstart.Visible = true;
			__main_buttlightstart.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_buttlightstart.Font = new Font(__main_buttlightstart.Font.Name, 9, __main_buttlightstart.Font.Style);
			__main_buttlightstart.AddEvents();
			
			__main_frmlightning.Controls.Add(__main_buttlightstart);
			
			htControls.Add("__main_buttlightstart", __main_buttlightstart);
// 
// imagebutton115: Button
//
			__main_imagebutton115 = new CEnhancedImageButton(this);
			
			// Numbered names such as imagebutton115 mark fixed title strips, and none of them has
			// a handler key in htSubs.
			__main_imagebutton115.name = "__main_imagebutton115";
			__main_imagebutton115.Left = 0;
			__main_imagebutton115.Top = 0;
			__main_imagebutton115.Width = 240;
			__main_imagebutton115.Height = 20;
			__main_imagebutton115.Text = "Thunder & Lightning";
			__main_imagebutton115.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton115.ForeColor = Color.FromArgb(-1);
			__main_imagebutton115.imageMode = "cStretchImage" ;
			__main_imagebutton115.Transparent = false;
			// Disabled header strips like this one serve only as title bars. Being disabled, they
			// never raise their click handler.
			__main_imagebutton115.Enabled = false;
			__main_imagebutton115.Visible = true;
			__main_imagebutton115.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imagebutton115.Font = new Font(__main_imagebutton115.Font.Name, 9, __main_imagebutton115.Font.Style);
			__main_imagebutton115.AddEvents();
			
			__main_frmlightning.Controls.Add(__main_imagebutton115);
			
			htControls.Add("__main_imagebutton115", __main_imagebutton115);
// 
// imgbuttdist: Button
//
			__main_imgbuttdist = new CEnhancedImageButton(this);
			
			__main_imgbuttdist.name = "__main_imgbuttdist";
			__main_imgbuttdist.Left = 0;
			// The distance readout covers y 35 to 89, the largest text area on this form. It
			// starts 15 pixels below the 20-pixel title strip.
			__main_imgbuttdist.Top = 35;
			__main_imgbuttdist.Width = 240;
			__main_imgbuttdist.Height = 55;
			__main_imgbuttdist.Text = "";
			__main_imgbuttdist.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttdist.ForeColor = Color.FromArgb(-1);
			__main_imgbuttdist.imageMode = "cCenterImage" ;
			// The strip is transparent, so the form's black fill shows around the text.
			__main_imgbuttdist.Transparent = true;
			__main_imgbuttdist.Enabled = true;
			__main_imgbuttdist.Visible = true;
			// A 24-point font is used for the large distance readout.
			__main_imgbuttdist.Font = new Font(__main_imgbuttdist.Font.Name, 24, __main_imgbuttdist.Font.Style);
			__main_imgbuttdist.AddEvents();
			
			__main_frmlightning.Controls.Add(__main_imgbuttdist);
			
			htControls.Add("__main_imgbuttdist", __main_imgbuttdist);
// 
// imgbuttres: Button
//
			__main_imgbuttres = new CEnhancedImageButton(this);
			
			__main_imgbuttres.name = "__main_imgbuttres";
			__main_imgbuttres.Left = 0;
			// This result strip covers y 207 to 226, so its last two rows overlap the top of the
			// START and STOP buttons, which begin at y 225.
			__main_imgbuttres.Top = 207;
			__main_imgbuttres.Width = 240;
			__main_imgbuttres.Height = 20;
			__main_imgbuttres.Text = "";
			// Unlike the other strips, this one is solid black and not transparent, so new text
			// fully overwrites the old.
			__main_imgbuttres.BackColor = Color.FromArgb(-16777216);
			__main_imgbuttres.ForeColor = Color.FromArgb(-1);
			__main_imgbuttres.imageMode = "cCenterImage" ;
			// This strip and imgbutttime use center mode with no bitmap. Only the Transparent flag
			// and the back colour tell them apart.
			__main_imgbuttres.Transparent = false;
			__main_imgbuttres.Enabled = true;
			__main_imgbuttres.Visible = true;
			__main_imgbuttres.Font = new Font(__main_imgbuttres.Font.Name, 9, __main_imgbuttres.Font.Style);
			__main_imgbuttres.AddEvents();
			
			__main_frmlightning.Controls.Add(__main_imgbuttres);
			
			htControls.Add("__main_imgbuttres", __main_imgbuttres);
// 
// frmabout: Form
//
			__main_frmabout = new CEnhancedForm(this);
			
			// This form's title differs from the "Tenki" used by every other form.
			__main_frmabout.name = "__main_frmabout";
			__main_frmabout.Text = "Chikyu";
			__main_frmabout.BackColor = Color.FromArgb(-16777216);
			// The fill uses this form's own back colour, set just above, so each form's surface is
			// painted independently.
			__main_frmabout.graphics.FillRectangle(new SolidBrush(__main_frmabout.BackColor), 0, 0, __main_frmabout.Width, __main_frmabout.Height);
			__main_frmabout.AddEvents();
			
			htControls.Add("__main_frmabout", __main_frmabout);
// 
// lababout: Label
//
			__main_lababout = new CEnhancedLabel(this);
			
			__main_lababout.name = "__main_lababout";
			// The label spans x 65 to 234 and y 20 to 274, which leaves a 65-pixel column free on
			// its left.
			__main_lababout.Left = 65;
			__main_lababout.Top = 20;
			__main_lababout.Width = 170;
			__main_lababout.Height = 255;
			// The label starts empty, so the about form shows blank until text is assigned.
			__main_lababout.Text = "";
			__main_lababout.BackColor = Color.FromArgb(-16777216);
			__main_lababout.ForeColor = Color.FromArgb(-1);
			__main_lababout.Enabled = true;
			__main_lababout.Visible = true;
			// No label in this method calls AddEvents. Labels here are only configured, added to
			// their parent and registered, unlike buttons, text boxes and timers.
			__main_lababout.Font = new Font(__main_lababout.Font.Name, 9, __main_lababout.Font.Style);
			__main_frmabout.Controls.Add(__main_lababout);
			
			htControls.Add("__main_lababout", __main_lababout);
// 
// frmspace: Form
//
			__main_frmspace = new CEnhancedForm(this);
			
			// The space-weather form holds a title strip and one navigation row of previous,
			// update and next.
			__main_frmspace.name = "__main_frmspace";
			__main_frmspace.Text = "Tenki";
			__main_frmspace.BackColor = Color.FromArgb(-16777216);
			__main_frmspace.graphics.FillRectangle(new SolidBrush(__main_frmspace.BackColor), 0, 0, __main_frmspace.Width, __main_frmspace.Height);
			__main_frmspace.AddEvents();
			
			htControls.Add("__main_frmspace", __main_frmspace);
// 
// imgbuttspace: Button
//
			__main_imgbuttspace = new CEnhancedImageButton(this);
			
			__main_imgbuttspace.name = "__main_imgbuttspace";
			__main_imgbuttspace.Left = 0;
			__main_imgbuttspace.Top = 0;
			__main_imgbuttspace.Width = 240;
			__main_imgbuttspace.Height = 20;
			// The strip's text is set here, so a new title means changing this literal.
			__main_imgbuttspace.Text = "Solar Wind";
			// White back colour, but the stretched black bitmap covers it.
			__main_imgbuttspace.BackColor = Color.FromArgb(-1);
			__main_imgbuttspace.ForeColor = Color.FromArgb(-1);
			__main_imgbuttspace.imageMode = "cStretchImage" ;
			__main_imgbuttspace.Transparent = false;
			// Unlike the title strips on the other forms, this one is enabled. htSubs has no
			// __main_imgbuttspace_click key.
			__main_imgbuttspace.Enabled = true;
			__main_imgbuttspace.Visible = true;
			__main_imgbuttspace.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttspace.Font = new Font(__main_imgbuttspace.Font.Name, 9, __main_imgbuttspace.Font.Style);
			__main_imgbuttspace.AddEvents();
			
			__main_frmspace.Controls.Add(__main_imgbuttspace);
			
			htControls.Add("__main_imgbuttspace", __main_imgbuttspace);
// 
// imgbuttnext: Button
//
			__main_imgbuttnext = new CEnhancedImageButton(this);
			
			__main_imgbuttnext.name = "__main_imgbuttnext";
			// The Prev arrow, the Update bar and the Next arrow share the row y 248..267. Prev
			// covers x 0..19, Update x 20..219 and Next x 218..237, so Next overlaps the right
			// edge of Update by two pixels.
			__main_imgbuttnext.Left = 218;
			__main_imgbuttnext.Top = 248;
			__main_imgbuttnext.Width = 20;
			__main_imgbuttnext.Height = 20;
			// The Next button has no text; it shows only its own arrow resource, b4p.next.gif,
			// stretched to 20 by 20 pixels.
			__main_imgbuttnext.Text = "";
			__main_imgbuttnext.BackColor = Color.FromArgb(-1);
			__main_imgbuttnext.ForeColor = Color.FromArgb(-1);
			__main_imgbuttnext.imageMode = "cStretchImage" ;
			__main_imgbuttnext.Transparent = false;
			__main_imgbuttnext.Enabled = true;
			__main_imgbuttnext.Visible = true;
			__main_imgbuttnext.MyBitmap = Other.GetBitmapFromResource("b4p.next.gif" );
			// A 7-point font is set even though the Text is empty, so the size shows only if text
			// is later assigned.
			__main_imgbuttnext.Font = new Font(__main_imgbuttnext.Font.Name, 7, __main_imgbuttnext.Font.Style);
			__main_imgbuttnext.AddEvents();
			
			__main_frmspace.Controls.Add(__main_imgbuttnext);
			
			htControls.Add("__main_imgbuttnext", __main_imgbuttnext);
// 
// imgbuttrenew: Button
//
			__main_imgbuttrenew = new CEnhancedImageButton(this);
			
			__main_imgbuttrenew.name = "__main_imgbuttrenew";
			__main_imgbuttrenew.Left = 20;
			__main_imgbuttrenew.Top = 248;
			// The Update bar is 200 wide from x 20, so it ends at 219 and shares columns 218 and
			// 219 with the Next arrow.
			__main_imgbuttrenew.Width = 200;
			__main_imgbuttrenew.Height = 20;
			// Its tap goes to __main_imgbuttrenew_click, registered in htSubs above. The shown
			// text is not part of the key.
			__main_imgbuttrenew.Text = "Update";
			__main_imgbuttrenew.BackColor = Color.FromArgb(-1);
			__main_imgbuttrenew.ForeColor = Color.FromArgb(-1);
			__main_imgbuttrenew.imageMode = "cStretchImage" ;
			__main_imgbuttrenew.Transparent = false;
			__main_imgbuttrenew.Enabled = true;
			__main_imgbuttrenew.Visible = true;
			__main_imgbuttrenew.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttrenew.Font = new Font(__main_imgbuttrenew.Font.Name, 8.0f, __main_imgbuttrenew.Font.Style);
			__main_imgbuttrenew.AddEvents();
			
			__main_frmspace.Controls.Add(__main_imgbuttrenew);
			
			htControls.Add("__main_imgbuttrenew", __main_imgbuttrenew);
// 
// imgbuttprev: Button
//
			__main_imgbuttprev = new CEnhancedImageButton(this);
			
			__main_imgbuttprev.name = "__main_imgbuttprev";
			__main_imgbuttprev.Left = 0;
			__main_imgbuttprev.Top = 248;
			__main_imgbuttprev.Width = 20;
			__main_imgbuttprev.Height = 20;
			__main_imgbuttprev.Text = "";
			__main_imgbuttprev.BackColor = Color.FromArgb(-1);
			__main_imgbuttprev.ForeColor = Color.FromArgb(-1);
			__main_imgbuttprev.imageMode = "cStretchImage" ;
			__main_imgbuttprev.Transparent = false;
			__main_imgbuttprev.Enabled = true;
			__main_imgbuttprev.Visible = true;
			// Prev and Next each load their own arrow resource, while the Update bar between them
			// uses the shared black resource.
			__main_imgbuttprev.MyBitmap = Other.GetBitmapFromResource("b4p.prev.gif" );
			__main_imgbuttprev.Font = new Font(__main_imgbuttprev.Font.Name, 7, __main_imgbuttprev.Font.Style);
			__main_imgbuttprev.AddEvents();
			
			__main_frmspace.Controls.Add(__main_imgbuttprev);
			
			htControls.Add("__main_imgbuttprev", __main_imgbuttprev);
// 
// frmnasatv: Form
//
			__main_frmnasatv = new CEnhancedForm(this);
			
			__main_frmnasatv.name = "__main_frmnasatv";
			__main_frmnasatv.Text = "Tenki";
			__main_frmnasatv.BackColor = Color.FromArgb(-16777216);
			// The NASA TV form has no title strip in this method, only the three buttons along its
			// bottom.
			__main_frmnasatv.graphics.FillRectangle(new SolidBrush(__main_frmnasatv.BackColor), 0, 0, __main_frmnasatv.Width, __main_frmnasatv.Height);
			__main_frmnasatv.AddEvents();
			
			htControls.Add("__main_frmnasatv", __main_frmnasatv);
// 
// imgnasaeducation: Button
//
			__main_imgnasaeducation = new CEnhancedImageButton(this);
			
			__main_imgnasaeducation.name = "__main_imgnasaeducation";
			// Education spans x 160 to 239, ending at the last column of the 240-pixel width.
			__main_imgnasaeducation.Left = 160;
			__main_imgnasaeducation.Top = 248;
			__main_imgnasaeducation.Width = 80;
			__main_imgnasaeducation.Height = 20;
			__main_imgnasaeducation.Text = "Education";
			__main_imgnasaeducation.BackColor = Color.FromArgb(-2830136);
			__main_imgnasaeducation.ForeColor = Color.FromArgb(-1);
			__main_imgnasaeducation.imageMode = "cStretchImage" ;
			__main_imgnasaeducation.Transparent = false;
			__main_imgnasaeducation.Enabled = true;
			__main_imgnasaeducation.Visible = true;
			__main_imgnasaeducation.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgnasaeducation.Font = new Font(__main_imgnasaeducation.Font.Name, 9, __main_imgnasaeducation.Font.Style);
			__main_imgnasaeducation.AddEvents();
			
			__main_frmnasatv.Controls.Add(__main_imgnasaeducation);
			
			htControls.Add("__main_imgnasaeducation", __main_imgnasaeducation);
// 
// imgnasamedia: Button
//
			__main_imgnasamedia = new CEnhancedImageButton(this);
			
			__main_imgnasamedia.name = "__main_imgnasamedia";
			// Media spans x 79 to 158, leaving a one-pixel gap on each side between it and its
			// neighbours.
			__main_imgnasamedia.Left = 79;
			__main_imgnasamedia.Top = 248;
			__main_imgnasamedia.Width = 80;
			__main_imgnasamedia.Height = 20;
			__main_imgnasamedia.Text = "Media";
			__main_imgnasamedia.BackColor = Color.FromArgb(-2830136);
			__main_imgnasamedia.ForeColor = Color.FromArgb(-1);
			__main_imgnasamedia.imageMode = "cStretchImage" ;
			__main_imgnasamedia.Transparent = false;
			__main_imgnasamedia.Enabled = true;
			__main_imgnasamedia.Visible = true;
			__main_imgnasamedia.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgnasamedia.Font = new Font(__main_imgnasamedia.Font.Name, 9, __main_imgnasamedia.Font.Style);
			__main_imgnasamedia.AddEvents();
			
			__main_frmnasatv.Controls.Add(__main_imgnasamedia);
			
			htControls.Add("__main_imgnasamedia", __main_imgnasamedia);
// 
// imgnasapublic: Button
//
			__main_imgnasapublic = new CEnhancedImageButton(this);
			
			__main_imgnasapublic.name = "__main_imgnasapublic";
			// A Left of -2 pushes the first of the three 80-pixel buttons slightly off the left
			// edge, so Public, Media and Education tile at x -2, 79 and 160.
			__main_imgnasapublic.Left = -2;
			__main_imgnasapublic.Top = 248;
			// All three buttons are 80 by 20 and sit on row y 248 to 267. They differ only in
			// position and text.
			__main_imgnasapublic.Width = 80;
			__main_imgnasapublic.Height = 20;
			__main_imgnasapublic.Text = "Public";
			__main_imgnasapublic.BackColor = Color.FromArgb(-2830136);
			__main_imgnasapublic.ForeColor = Color.FromArgb(-1);
			__main_imgnasapublic.imageMode = "cStretchImage" ;
			__main_imgnasapublic.Transparent = false;
			__main_imgnasapublic.Enabled = true;
			__main_imgnasapublic.Visible = true;
			__main_imgnasapublic.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgnasapublic.Font = new Font(__main_imgnasapublic.Font.Name, 9, __main_imgnasapublic.Font.Style);
			__main_imgnasapublic.AddEvents();
			
			__main_frmnasatv.Controls.Add(__main_imgnasapublic);
			
			htControls.Add("__main_imgnasapublic", __main_imgnasapublic);
// 
// frmweathertv: Form
//
			__main_frmweathertv = new CEnhancedForm(this);
			
			__main_frmweathertv.name = "__main_frmweathertv";
			__main_frmweathertv.Text = "Tenki";
			// This form uses the packed colour -2302756, unlike the -16777216 used by most other
			// forms, and the full-form fill on the next line paints with it.
			__main_frmweathertv.BackColor = Color.FromArgb(-2302756);
			__main_frmweathertv.graphics.FillRectangle(new SolidBrush(__main_frmweathertv.BackColor), 0, 0, __main_frmweathertv.Width, __main_frmweathertv.Height);
			__main_frmweathertv.AddEvents();
			
			htControls.Add("__main_frmweathertv", __main_frmweathertv);
// 
// imagebutton150: Button
//
			__main_imagebutton150 = new CEnhancedImageButton(this);
			
			__main_imagebutton150.name = "__main_imagebutton150";
			__main_imagebutton150.Left = 0;
			__main_imagebutton150.Top = 0;
			__main_imagebutton150.Width = 240;
			__main_imagebutton150.Height = 20;
			__main_imagebutton150.Text = "Weather TV";
			__main_imagebutton150.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton150.ForeColor = Color.FromArgb(-1);
			__main_imagebutton150.imageMode = "cStretchImage" ;
			__main_imagebutton150.Transparent = false;
			// The title strip is disabled, so taps on the top 20 rows of this form do nothing.
			__main_imagebutton150.Enabled = false;
			__main_imagebutton150.Visible = true;
			__main_imagebutton150.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imagebutton150.Font = new Font(__main_imagebutton150.Font.Name, 9, __main_imagebutton150.Font.Style);
			__main_imagebutton150.AddEvents();
			
			__main_frmweathertv.Controls.Add(__main_imagebutton150);
			
			htControls.Add("__main_imagebutton150", __main_imagebutton150);
// 
// lsttv: List
//
			__main_lsttv = new CEnhancedListBox(this);
			
			__main_lsttv.name = "__main_lsttv";
			__main_lsttv.Left = 0;
			__main_lsttv.Top = 20;
			// The list spans the full 240-pixel width, directly below the 20-pixel title strip.
			__main_lsttv.Width = 240;
			// With Top 20 and Height 260, the list reaches down to y 279, lower than any other
			// control on these forms.
			__main_lsttv.Height = 260;
			__main_lsttv.Text = "";
			// -12040120 is the same back colour used by both panels on the main form and by their
			// labels.
			__main_lsttv.BackColor = Color.FromArgb(-12040120);
			__main_lsttv.ForeColor = Color.FromArgb(-1);
			__main_lsttv.Enabled = true;
			__main_lsttv.Visible = true;
			__main_lsttv.Font = new Font(__main_lsttv.Font.Name, 9, __main_lsttv.Font.Style);
			// The items are added before AddEvents is called, a few lines below. So filling the
			// list here happens while the selection handler is not yet hooked.
			__main_lsttv.Items.Add ("Meteo Channel, Italy");
			// Items keep the order they are added in. The first is index 0, this one is 1, and so
			// on. Adding a line in between shifts the index of every entry after it.
			__main_lsttv.Items.Add ("Meteo TV, Czech Rep");
			__main_lsttv.Items.Add ("NBC Weatherplus, USA");
			__main_lsttv.Items.Add ("One News, NZ");
			__main_lsttv.Items.Add ("Russia Today, Russian Fed.");
			__main_lsttv.Items.Add ("Toya TV, Poland");
			__main_lsttv.Items.Add ("Weather Channel, USA");
			__main_lsttv.Items.Add ("Wetter, Germany");
			// This is the ninth entry, index 8. The list holds nine items in all.
			__main_lsttv.Items.Add ("Wetter TV, Switzerland");
			// Unlike the image buttons, the list joins its form before it is registered in
			// htControls, and its events are hooked last of all.
			__main_frmweathertv.Controls.Add(__main_lsttv);
			
			htControls.Add("__main_lsttv", __main_lsttv);
			// AddEvents comes after htControls.Add for this list, unlike most controls. Any
			// handler that looks the list up by name will find it once events start.
			__main_lsttv.AddEvents();
// 
// frmscales: Form
//
			__main_frmscales = new CEnhancedForm(this);
			
			__main_frmscales.name = "__main_frmscales";
			__main_frmscales.Text = "Tenki";
			// The scales form has its own back colour, -11906486, used nowhere else in this
			// method.
			__main_frmscales.BackColor = Color.FromArgb(-11906486);
			__main_frmscales.graphics.FillRectangle(new SolidBrush(__main_frmscales.BackColor), 0, 0, __main_frmscales.Width, __main_frmscales.Height);
			__main_frmscales.AddEvents();
			
			htControls.Add("__main_frmscales", __main_frmscales);
// 
// ilmeter: Array
//
			__main_ilmeter = new ArrayList();
			
			// The ArrayList starts empty, and nothing is added to it in this method. It is stored
			// by name so other routines can reach it through htControls.
			htControls.Add("__main_ilmeter", __main_ilmeter);
// 
// imgbuttpm: Button
//
			__main_imgbuttpm = new CEnhancedImageButton(this);
			
			__main_imgbuttpm.name = "__main_imgbuttpm";
			// The button covers x 8 to 22 and y 155 to 174, near the form's left edge.
			__main_imgbuttpm.Left = 8;
			__main_imgbuttpm.Top = 155;
			__main_imgbuttpm.Width = 15;
			__main_imgbuttpm.Height = 20;
			__main_imgbuttpm.Text = "";
			// This button and imgbuttunits share the back colour -4144960 and the fore colour
			// -11513776, which differ from the usual image-button pair.
			__main_imgbuttpm.BackColor = Color.FromArgb(-4144960);
			__main_imgbuttpm.ForeColor = Color.FromArgb(-11513776);
			// The button uses center mode and is transparent, with no bitmap assigned here, so
			// only its text shows.
			__main_imgbuttpm.imageMode = "cCenterImage" ;
			__main_imgbuttpm.Transparent = true;
			__main_imgbuttpm.Enabled = true;
			__main_imgbuttpm.Visible = true;
			// At 10 points, this is the largest font on the scales form.
			__main_imgbuttpm.Font = new Font(__main_imgbuttpm.Font.Name, 10, __main_imgbuttpm.Font.Style);
			__main_imgbuttpm.AddEvents();
			
			__main_frmscales.Controls.Add(__main_imgbuttpm);
			
			htControls.Add("__main_imgbuttpm", __main_imgbuttpm);
// 
// imgbuttupdate: Button
//
			__main_imgbuttupdate = new CEnhancedImageButton(this);
			
			__main_imgbuttupdate.name = "__main_imgbuttupdate";
			__main_imgbuttupdate.Left = 0;
			// The update strip covers the bottom row, y 248 to 267, across the full width. Its
			// text starts empty.
			__main_imgbuttupdate.Top = 248;
			__main_imgbuttupdate.Width = 240;
			__main_imgbuttupdate.Height = 20;
			// The empty text means the strip shows only the black bitmap until a caption is
			// assigned.
			__main_imgbuttupdate.Text = "";
			__main_imgbuttupdate.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttupdate.ForeColor = Color.FromArgb(-1);
			__main_imgbuttupdate.imageMode = "cStretchImage" ;
			__main_imgbuttupdate.Transparent = false;
			__main_imgbuttupdate.Enabled = true;
			__main_imgbuttupdate.Visible = true;
			__main_imgbuttupdate.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttupdate.Font = new Font(__main_imgbuttupdate.Font.Name, 8.0f, __main_imgbuttupdate.Font.Style);
			__main_imgbuttupdate.AddEvents();
			
			__main_frmscales.Controls.Add(__main_imgbuttupdate);
			
			htControls.Add("__main_imgbuttupdate", __main_imgbuttupdate);
// 
// imgbuttclock: Button
//
			__main_imgbuttclock = new CEnhancedImageButton(this);
			
			__main_imgbuttclock.name = "__main_imgbuttclock";
			__main_imgbuttclock.Left = 0;
			// The clock strip covers y 105 to 124 across the full width. It starts disabled and
			// empty.
			__main_imgbuttclock.Top = 105;
			__main_imgbuttclock.Width = 240;
			__main_imgbuttclock.Height = 20;
			__main_imgbuttclock.Text = "";
			__main_imgbuttclock.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttclock.ForeColor = Color.FromArgb(-1);
			__main_imgbuttclock.imageMode = "cStretchImage" ;
			__main_imgbuttclock.Transparent = false;
			__main_imgbuttclock.Enabled = false;
			__main_imgbuttclock.Visible = true;
			__main_imgbuttclock.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttclock.Font = new Font(__main_imgbuttclock.Font.Name, 8.0f, __main_imgbuttclock.Font.Style);
			__main_imgbuttclock.AddEvents();
			
			__main_frmscales.Controls.Add(__main_imgbuttclock);
			
			htControls.Add("__main_imgbuttclock", __main_imgbuttclock);
// 
// timerclock: Timer
//
			__main_timerclock = new CEnhancedTimer(this);
			
			__main_timerclock.name = "__main_timerclock";
			// As with the other timers, this one starts off when the form is built.
			__main_timerclock.Enabled = false;
			// The clock timer ticks once per second.
			__main_timerclock.Interval = 1000;
			// timerclock's tick handler is registered in htSubs as __main_timerclock_tick with
			// del0.
			__main_timerclock.AddEvents();
			
			htControls.Add("__main_timerclock", __main_timerclock);
// 
// timertemp: Timer
//
			__main_timertemp = new CEnhancedTimer(this);
			
			__main_timertemp.name = "__main_timertemp";
			// This timer is also off at start. Nothing in this method turns it on.
			__main_timertemp.Enabled = false;
			// 300000 ms is 5 minutes between temperature refreshes.
			__main_timertemp.Interval = 300000;
			// The tick key __main_timertemp_tick is registered with del0 above.
			__main_timertemp.AddEvents();
			
			htControls.Add("__main_timertemp", __main_timertemp);
// 
// imgbuttstation: Button
//
			__main_imgbuttstation = new CEnhancedImageButton(this);
			
			__main_imgbuttstation.name = "__main_imgbuttstation";
			__main_imgbuttstation.Left = 0;
			// This title strip starts with empty text and disabled, unlike the labelled title
			// strips on other forms.
			__main_imgbuttstation.Top = 0;
			__main_imgbuttstation.Width = 240;
			__main_imgbuttstation.Height = 20;
			__main_imgbuttstation.Text = "";
			__main_imgbuttstation.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttstation.ForeColor = Color.FromArgb(-1);
			__main_imgbuttstation.imageMode = "cStretchImage" ;
			__main_imgbuttstation.Transparent = false;
			__main_imgbuttstation.Enabled = false;
			__main_imgbuttstation.Visible = true;
			__main_imgbuttstation.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttstation.Font = new Font(__main_imgbuttstation.Font.Name, 9, __main_imgbuttstation.Font.Style);
			__main_imgbuttstation.AddEvents();
			
			__main_frmscales.Controls.Add(__main_imgbuttstation);
			
			htControls.Add("__main_imgbuttstation", __main_imgbuttstation);
// 
// imgbuttunits: Button
//
			__main_imgbuttunits = new CEnhancedImageButton(this);
			
			__main_imgbuttunits.name = "__main_imgbuttunits";
			__main_imgbuttunits.Left = 210;
			__main_imgbuttunits.Top = 135;
			// With Left 210 and Width 31, the button covers x 210 to 240, one column past the
			// 0-to-239 span of the full-width strips.
			__main_imgbuttunits.Width = 31;
			__main_imgbuttunits.Height = 20;
			// The one-letter text "i" is what the button shows. Its tap goes to
			// __main_imgbuttunits_click.
			__main_imgbuttunits.Text = "i";
			__main_imgbuttunits.BackColor = Color.FromArgb(-4144960);
			__main_imgbuttunits.ForeColor = Color.FromArgb(-11513776);
			__main_imgbuttunits.imageMode = "cCenterImage" ;
			__main_imgbuttunits.Transparent = true;
			__main_imgbuttunits.Enabled = true;
			__main_imgbuttunits.Visible = true;
			__main_imgbuttunits.Font = new Font(__main_imgbuttunits.Font.Name, 9, __main_imgbuttunits.Font.Style);
			__main_imgbuttunits.AddEvents();
			
			__main_frmscales.Controls.Add(__main_imgbuttunits);
			
			htControls.Add("__main_imgbuttunits", __main_imgbuttunits);
// 
// imgbuttme: Button
//
			__main_imgbuttme = new CEnhancedImageButton(this);
			
			__main_imgbuttme.name = "__main_imgbuttme";
			// The button covers x 5 to 24 and y 135 to 154, on the same rows as imgbuttunits at
			// the right edge.
			__main_imgbuttme.Left = 5;
			__main_imgbuttme.Top = 135;
			__main_imgbuttme.Width = 20;
			__main_imgbuttme.Height = 20;
			__main_imgbuttme.Text = "e";
			// This button uses the common image-button back colour, but the fore colour -11513776
			// shared with pm and units.
			__main_imgbuttme.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttme.ForeColor = Color.FromArgb(-11513776);
			__main_imgbuttme.imageMode = "cCenterImage" ;
			__main_imgbuttme.Transparent = true;
			__main_imgbuttme.Enabled = true;
			__main_imgbuttme.Visible = true;
			// The button uses an 8-point font, one size smaller than imgbuttunits on the same row.
			__main_imgbuttme.Font = new Font(__main_imgbuttme.Font.Name, 8, __main_imgbuttme.Font.Style);
			__main_imgbuttme.AddEvents();
			
			__main_frmscales.Controls.Add(__main_imgbuttme);
			
			htControls.Add("__main_imgbuttme", __main_imgbuttme);
// 
// frmforecast: Form
//
			__main_frmforecast = new CEnhancedForm(this);
			
			__main_frmforecast.name = "__main_frmforecast";
			__main_frmforecast.Text = "Tenki";
			// The forecast form is black like most forms and holds only its title strip in this
			// method.
			__main_frmforecast.BackColor = Color.FromArgb(-16777216);
			__main_frmforecast.graphics.FillRectangle(new SolidBrush(__main_frmforecast.BackColor), 0, 0, __main_frmforecast.Width, __main_frmforecast.Height);
			__main_frmforecast.AddEvents();
			
			htControls.Add("__main_frmforecast", __main_frmforecast);
// 
// imagebutton164: Button
//
			__main_imagebutton164 = new CEnhancedImageButton(this);
			
			__main_imagebutton164.name = "__main_imagebutton164";
			__main_imagebutton164.Left = 0;
			__main_imagebutton164.Top = 0;
			__main_imagebutton164.Width = 240;
			__main_imagebutton164.Height = 20;
			// The strip's text is "Forecast", the same as the tab button on the main form.
			__main_imagebutton164.Text = "Forecast";
			__main_imagebutton164.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton164.ForeColor = Color.FromArgb(-1);
			__main_imagebutton164.imageMode = "cStretchImage" ;
			__main_imagebutton164.Transparent = false;
			// Unlike most title strips, this one is enabled. htSubs has no
			// __main_imagebutton164_click key.
			__main_imagebutton164.Enabled = true;
			__main_imagebutton164.Visible = true;
			__main_imagebutton164.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imagebutton164.Font = new Font(__main_imagebutton164.Font.Name, 9, __main_imagebutton164.Font.Style);
			__main_imagebutton164.AddEvents();
			
			__main_frmforecast.Controls.Add(__main_imagebutton164);
			
			htControls.Add("__main_imagebutton164", __main_imagebutton164);
// 
// frmmain: Form
//
			__main_frmmain = new CEnhancedForm(this);
			
			__main_frmmain.name = "__main_frmmain";
			__main_frmmain.Text = "Tenki";
			__main_frmmain.BackColor = Color.FromArgb(-16777216);
			// The main form is built after the other eight forms. The menus at the end name it as
			// their parent, so it must be registered before they run.
			__main_frmmain.graphics.FillRectangle(new SolidBrush(__main_frmmain.BackColor), 0, 0, __main_frmmain.Width, __main_frmmain.Height);
			__main_frmmain.AddEvents();
			
			// From this point on, AddToObject calls that name __main_frmmain can find the form in
			// htControls.
			htControls.Add("__main_frmmain", __main_frmmain);
// 
// timerobs: Timer
//
			__main_timerobs = new CEnhancedTimer(this);
			
			__main_timerobs.name = "__main_timerobs";
			// The observation timer starts off, like every other timer here.
			__main_timerobs.Enabled = false;
			// 5000 ms means the observation timer fires every 5 seconds once it is enabled.
			__main_timerobs.Interval = 5000;
			__main_timerobs.AddEvents();
			
			// Its tick key, __main_timerobs_tick, is in htSubs with del0.
			htControls.Add("__main_timerobs", __main_timerobs);
// 
// imgsatellite: Image
//
			__main_imgsatellite = new CEnhancedImage(this);
			
			__main_imgsatellite.name = "__main_imgsatellite";
			// The image starts at x 180 and is 240 wide, while the full-width strips span x
			// 0..239. Most of it lies past that width, and it is hidden until it is shown.
			__main_imgsatellite.Left = 180;
			// The image spans y 165 to 414, below the bottom tab row at y 248 to 267 and past it.
			__main_imgsatellite.Top = 165;
			__main_imgsatellite.Width = 240;
			__main_imgsatellite.Height = 250;
			// -657956 is used only for this image's back colour.
			__main_imgsatellite.BackColor = Color.FromArgb(-657956);
			__main_imgsatellite.Enabled = true;
			__main_imgsatellite.Visible = false;
			// The satellite picture is centred rather than stretched, so a larger source is
			// clipped instead of scaled.
			__main_imgsatellite.MyImageMode =  "cCenterImage";
			__main_imgsatellite.AddEvents();
			
			// The hidden image is a direct child of the main form, not of a panel.
			__main_frmmain.Controls.Add(__main_imgsatellite);
			
			htControls.Add("__main_imgsatellite", __main_imgsatellite);
// 
// timerticker: Timer
//
			__main_timerticker = new CEnhancedTimer(this);
			
			__main_timerticker.name = "__main_timerticker";
			// The ticker timer starts off, and nothing in this method turns it on.
			__main_timerticker.Enabled = false;
			// The ticker timer runs at 500 ms, twice a second, and starts disabled.
			__main_timerticker.Interval = 500;
			__main_timerticker.AddEvents();
			
			htControls.Add("__main_timerticker", __main_timerticker);
// 
// imgbutthead: Button
//
			__main_imgbutthead = new CEnhancedImageButton(this);
			
			__main_imgbutthead.name = "__main_imgbutthead";
			__main_imgbutthead.Left = 0;
			__main_imgbutthead.Top = 0;
			__main_imgbutthead.Width = 240;
			__main_imgbutthead.Height = 20;
			// The main form's title strip reads "Local Weather" and covers y 0 to 19.
			__main_imgbutthead.Text = "Local Weather";
			__main_imgbutthead.BackColor = Color.FromArgb(-2830136);
			__main_imgbutthead.ForeColor = Color.FromArgb(-1);
			__main_imgbutthead.imageMode = "cStretchImage" ;
			__main_imgbutthead.Transparent = false;
			// The strip is disabled, so it shows its text and takes no taps.
			__main_imgbutthead.Enabled = false;
			__main_imgbutthead.Visible = true;
			__main_imgbutthead.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbutthead.Font = new Font(__main_imgbutthead.Font.Name, 9, __main_imgbutthead.Font.Style);
			__main_imgbutthead.AddEvents();
			
			__main_frmmain.Controls.Add(__main_imgbutthead);
			
			htControls.Add("__main_imgbutthead", __main_imgbutthead);
// 
// panfind: Panel
//
			__main_panfind = new CEnhancedPanel(this);
			
			__main_panfind.name = "__main_panfind";
			// The panel covers x 50 to 219 and y 45 to 204 on the main form.
			__main_panfind.Left = 50;
			__main_panfind.Top = 45;
			__main_panfind.Width = 170;
			// The panel's children reach x 159 and y 149, which stays inside its 170 by 160 area.
			__main_panfind.Height = 160;
			// This panel and panwealoc share the back colour -12040120 with their labels, so a
			// label's box blends into the panel behind it.
			__main_panfind.BackColor = Color.FromArgb(-12040120);
			__main_panfind.Enabled = true;
			// The decimal-coordinates panel starts hidden and sits over the middle of the main
			// form when shown.
			__main_panfind.Visible = false;
			// The panel gets AddEvents, unlike the labels.
			__main_panfind.AddEvents();
			
			// The panel joins the form before any of its children exist. They are added to it one
			// by one further down.
			__main_frmmain.Controls.Add(__main_panfind);
			
			htControls.Add("__main_panfind", __main_panfind);
// 
// panwealoc: Panel
//
			__main_panwealoc = new CEnhancedPanel(this);
			
			__main_panwealoc.name = "__main_panwealoc";
			// Like the satellite image, the settings panel starts at x 175 with width 240 and is
			// hidden at first.
			__main_panwealoc.Left = 175;
			// The panel spans y 20 to 269, filling the area below the title strip down to the
			// bottom of the tab row.
			__main_panwealoc.Top = 20;
			__main_panwealoc.Width = 240;
			__main_panwealoc.Height = 250;
			__main_panwealoc.BackColor = Color.FromArgb(-12040120);
			__main_panwealoc.Enabled = true;
			// While hidden, the panel and every control placed on it stay out of view.
			__main_panwealoc.Visible = false;
			__main_panwealoc.AddEvents();
			
			// panwealoc joins frmmain before the controls that are added to it later.
			__main_frmmain.Controls.Add(__main_panwealoc);
			
			htControls.Add("__main_panwealoc", __main_panwealoc);
// 
// buttrandom: Button
//
			__main_buttrandom = new CEnhancedButton(this);
			
			__main_buttrandom.name = "__main_buttrandom";
			// The button covers x 71 to 113 and y 25 to 44, measured inside panwealoc.
			__main_buttrandom.Left = 71;
			__main_buttrandom.Top = 25;
			__main_buttrandom.Width = 43;
			__main_buttrandom.Height = 20;
			__main_buttrandom.Text = "Rnd";
			__main_buttrandom.BackColor = Color.FromArgb(-2830136);
			// Plain buttons here use black text, ARGB -16777216, while image buttons use -1, which
			// is 0xFFFFFFFF.
			__main_buttrandom.ForeColor = Color.FromArgb(-16777216);
			__main_buttrandom.Enabled = true;
			__main_buttrandom.Visible = true;
			__main_buttrandom.Font = new Font(__main_buttrandom.Font.Name, 9, __main_buttrandom.Font.Style);
			__main_buttrandom.AddEvents();
			
			// This is the first child added to panwealoc. The panel gets the rest of its controls
			// later in the method.
			__main_panwealoc.Controls.Add(__main_buttrandom);
			
			htControls.Add("__main_buttrandom", __main_buttrandom);
// 
// chkvga: Checkbox
//
			__main_chkvga = new CEnhancedCheckBox(this);
			
			__main_chkvga.name = "__main_chkvga";
			// The checkbox covers x 110 to 159 and y 125 to 144 in the panel, to the right of the
			// time-zone box.
			__main_chkvga.Left = 110;
			__main_chkvga.Top = 125;
			__main_chkvga.Width = 50;
			__main_chkvga.Height = 20;
			__main_chkvga.Text = "VGA";
			__main_chkvga.BackColor = Color.FromArgb(-12040120);
			__main_chkvga.ForeColor = Color.FromArgb(-1);
			__main_chkvga.Enabled = true;
			__main_chkvga.Visible = true;
			// The VGA box starts unchecked every time the form is built.
			__main_chkvga.Checked = false;
			__main_chkvga.Font = new Font(__main_chkvga.Font.Name, 9, __main_chkvga.Font.Style);
			__main_chkvga.AddEvents();
			
			__main_panwealoc.Controls.Add(__main_chkvga);
			
			htControls.Add("__main_chkvga", __main_chkvga);
// 
// txtzt: EditText
//
			__main_txtzt = new CEnhancedTextBox(this);
			
			__main_txtzt.name = "__main_txtzt";
			// The time-zone box covers x 55 to 104 and y 125 to 146, on the same row as the DEVICE
			// label at x 10.
			__main_txtzt.Left = 55;
			__main_txtzt.Top = 125;
			__main_txtzt.Width = 50;
			__main_txtzt.Height = 22;
			// The time-zone box starts at "0". Code reading it as a number sees zero until the
			// user types.
			__main_txtzt.Text = "0";
			__main_txtzt.BackColor = Color.FromArgb(-1);
			__main_txtzt.ForeColor = Color.FromArgb(-16777216);
			__main_txtzt.Enabled = true;
			__main_txtzt.Visible = true;
			__main_txtzt.Font = new Font(__main_txtzt.Font.Name, 9, __main_txtzt.Font.Style);
			// With multiline off, the box holds one line.
			__main_txtzt.multiline = false;
			// The box's keypress handler is the one registered with del1 in htSubs.
			__main_txtzt.AddEvents();
			
			__main_panwealoc.Controls.Add(__main_txtzt);
			
			htControls.Add("__main_txtzt", __main_txtzt);
// 
// Label1: Label
//
			__main_label176 = new CEnhancedLabel(this);
			
			__main_label176.name = "__main_label176";
			// The TZ label sits at y 135, ten rows below the DEVICE label at y 125, and both start
			// at x 10 in the panel.
			__main_label176.Left = 10;
			__main_label176.Top = 135;
			__main_label176.Width = 65;
			__main_label176.Height = 20;
			// The caption "TZ" is all this label shows; its 7-point font matches the other small
			// captions on the panel.
			__main_label176.Text = "TZ";
			__main_label176.BackColor = Color.FromArgb(-12040120);
			__main_label176.ForeColor = Color.FromArgb(-1);
			__main_label176.Enabled = true;
			__main_label176.Visible = true;
			__main_label176.Font = new Font(__main_label176.Font.Name, 7, __main_label176.Font.Style);
			// Like all labels here, this one is added to its parent without AddEvents.
			__main_panwealoc.Controls.Add(__main_label176);
			
			htControls.Add("__main_label176", __main_label176);
// 
// labdetail: Label
//
			__main_labdetail = new CEnhancedLabel(this);
			
			__main_labdetail.name = "__main_labdetail";
			__main_labdetail.Left = 10;
			// The detail label covers y 85 to 149 and x 10 to 154 on the main form.
			__main_labdetail.Top = 85;
			__main_labdetail.Width = 145;
			__main_labdetail.Height = 65;
			__main_labdetail.Text = "";
			__main_labdetail.BackColor = Color.FromArgb(-16777216);
			__main_labdetail.ForeColor = Color.FromArgb(-1);
			__main_labdetail.Enabled = true;
			__main_labdetail.Visible = true;
			__main_labdetail.Font = new Font(__main_labdetail.Font.Name, 8, __main_labdetail.Font.Style);
			// This label goes straight on the main form, not on a panel, so it is visible whenever
			// frmmain is.
			__main_frmmain.Controls.Add(__main_labdetail);
			
			htControls.Add("__main_labdetail", __main_labdetail);
// 
// imgbuttmet: Button
//
			__main_imgbuttmet = new CEnhancedImageButton(this);
			
			__main_imgbuttmet.name = "__main_imgbuttmet";
			// The metric button covers x 42 to 71 and the English button covers x 10 to 39. Both
			// sit on y 222 to 240.
			__main_imgbuttmet.Left = 42;
			__main_imgbuttmet.Top = 222;
			__main_imgbuttmet.Width = 30;
			__main_imgbuttmet.Height = 19;
			__main_imgbuttmet.Text = "";
			__main_imgbuttmet.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttmet.ForeColor = Color.FromArgb(-16777216);
			// The unit buttons use the normal image mode. Their 30x19 size has to match the
			// flag-style bitmaps, because nothing is stretched.
			__main_imgbuttmet.imageMode = "cNormalImage" ;
			__main_imgbuttmet.Transparent = false;
			__main_imgbuttmet.Enabled = true;
			__main_imgbuttmet.Visible = true;
			// The metric button loads its own resource, b4p.metric.gif, instead of the shared
			// black one.
			__main_imgbuttmet.MyBitmap = Other.GetBitmapFromResource("b4p.metric.gif" );
			__main_imgbuttmet.Font = new Font(__main_imgbuttmet.Font.Name, 9, __main_imgbuttmet.Font.Style);
			__main_imgbuttmet.AddEvents();
			
			__main_frmmain.Controls.Add(__main_imgbuttmet);
			
			htControls.Add("__main_imgbuttmet", __main_imgbuttmet);
// 
// imgbutteng: Button
//
			__main_imgbutteng = new CEnhancedImageButton(this);
			
			__main_imgbutteng.name = "__main_imgbutteng";
			// This button's box ends at x 39, leaving a two-pixel gap before the metric button at
			// x 42.
			__main_imgbutteng.Left = 10;
			__main_imgbutteng.Top = 222;
			__main_imgbutteng.Width = 30;
			__main_imgbutteng.Height = 19;
			__main_imgbutteng.Text = "";
			__main_imgbutteng.BackColor = Color.FromArgb(-2830136);
			__main_imgbutteng.ForeColor = Color.FromArgb(-16777216);
			__main_imgbutteng.imageMode = "cNormalImage" ;
			__main_imgbutteng.Transparent = false;
			__main_imgbutteng.Enabled = true;
			__main_imgbutteng.Visible = true;
			// b4p.english.gif is used only by this button.
			__main_imgbutteng.MyBitmap = Other.GetBitmapFromResource("b4p.english.gif" );
			__main_imgbutteng.Font = new Font(__main_imgbutteng.Font.Name, 9, __main_imgbutteng.Font.Style);
			__main_imgbutteng.AddEvents();
			
			__main_frmmain.Controls.Add(__main_imgbutteng);
			
			htControls.Add("__main_imgbutteng", __main_imgbutteng);
// 
// imgbuttconnect: Button
//
			__main_imgbuttconnect = new CEnhancedImageButton(this);
			
			__main_imgbuttconnect.name = "__main_imgbuttconnect";
			// The connect icon covers x 210 to 229 and y 25 to 44, in the top-right corner below
			// the title strip.
			__main_imgbuttconnect.Left = 210;
			__main_imgbuttconnect.Top = 25;
			__main_imgbuttconnect.Width = 20;
			__main_imgbuttconnect.Height = 20;
			__main_imgbuttconnect.Text = "";
			__main_imgbuttconnect.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttconnect.ForeColor = Color.FromArgb(-1);
			// The icon is centred rather than stretched, so a bitmap larger than 20 by 20 is
			// clipped, not scaled.
			__main_imgbuttconnect.imageMode = "cCenterImage" ;
			__main_imgbuttconnect.Transparent = true;
			__main_imgbuttconnect.Enabled = true;
			// The connect icon starts hidden; parsedata shows it once a station page has loaded.
			__main_imgbuttconnect.Visible = false;
			// b4p.connect.gif is loaded here even though the button starts hidden.
			__main_imgbuttconnect.MyBitmap = Other.GetBitmapFromResource("b4p.connect.gif" );
			__main_imgbuttconnect.Font = new Font(__main_imgbuttconnect.Font.Name, 9, __main_imgbuttconnect.Font.Style);
			__main_imgbuttconnect.AddEvents();
			
			__main_frmmain.Controls.Add(__main_imgbuttconnect);
			
			htControls.Add("__main_imgbuttconnect", __main_imgbuttconnect);
// 
// pai: Array
//
			__main_ilfont = new ArrayList();
			
			// This ArrayList starts empty and is stored by name.
			htControls.Add("__main_ilfont", __main_ilfont);
// 
// imgbuttworld: Button
//
			__main_imgbuttworld = new CEnhancedImageButton(this);
			
			__main_imgbuttworld.name = "__main_imgbuttworld";
			// The button covers x 10 to 159 and y 100 to 119 inside panfind, between the longitude
			// row and the OK and Cancel row.
			__main_imgbuttworld.Left = 10;
			__main_imgbuttworld.Top = 100;
			__main_imgbuttworld.Width = 150;
			__main_imgbuttworld.Height = 20;
			__main_imgbuttworld.Text = "World Map";
			// The back colour is -1 here, where most image buttons use -2830136.
			__main_imgbuttworld.BackColor = Color.FromArgb(-1);
			__main_imgbuttworld.ForeColor = Color.FromArgb(-1);
			__main_imgbuttworld.imageMode = "cStretchImage" ;
			__main_imgbuttworld.Transparent = false;
			__main_imgbuttworld.Enabled = true;
			__main_imgbuttworld.Visible = true;
			__main_imgbuttworld.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttworld.Font = new Font(__main_imgbuttworld.Font.Name, 8.0f, __main_imgbuttworld.Font.Style);
			__main_imgbuttworld.AddEvents();
			
			// The world-map button sits inside the coordinates panel, not on the main form.
			__main_panfind.Controls.Add(__main_imgbuttworld);
			
			// The world-map button's click key, __main_imgbuttworld_click, is registered with del0
			// above.
			htControls.Add("__main_imgbuttworld", __main_imgbuttworld);
// 
// Label1: Label
//
			__main_label166 = new CEnhancedLabel(this);
			
			__main_label166.name = "__main_label166";
			// This caption covers y 75 to 90, right under the Longitude row, which starts at y 60.
			__main_label166.Left = 10;
			__main_label166.Top = 75;
			__main_label166.Width = 65;
			__main_label166.Height = 16;
			// This caption and the next state the sign rule for the entered values: west
			// longitudes and south latitudes are negative numbers.
			__main_label166.Text = "negative for W";
			__main_label166.BackColor = Color.FromArgb(-12040120);
			__main_label166.ForeColor = Color.FromArgb(-1);
			__main_label166.Enabled = true;
			__main_label166.Visible = true;
			__main_label166.Font = new Font(__main_label166.Font.Name, 7, __main_label166.Font.Style);
			__main_panfind.Controls.Add(__main_label166);
			
			htControls.Add("__main_label166", __main_label166);
// 
// Label2: Label
//
			__main_label167 = new CEnhancedLabel(this);
			
			__main_label167.name = "__main_label167";
			// This caption covers y 45 to 60, right under the Latitude row, which starts at y 30.
			__main_label167.Left = 10;
			__main_label167.Top = 45;
			__main_label167.Width = 65;
			__main_label167.Height = 16;
			__main_label167.Text = "negative for S";
			__main_label167.BackColor = Color.FromArgb(-12040120);
			__main_label167.ForeColor = Color.FromArgb(-1);
			__main_label167.Enabled = true;
			__main_label167.Visible = true;
			__main_label167.Font = new Font(__main_label167.Font.Name, 7, __main_label167.Font.Style);
			__main_panfind.Controls.Add(__main_label167);
			
			htControls.Add("__main_label167", __main_label167);
// 
// imgbuttfindcancel: Button
//
			__main_imgbuttfindcancel = new CEnhancedImageButton(this);
			
			__main_imgbuttfindcancel.name = "__main_imgbuttfindcancel";
			// Cancel covers x 90 to 159 and OK covers x 10 to 79, both on y 130 to 149 of the
			// panel.
			__main_imgbuttfindcancel.Left = 90;
			__main_imgbuttfindcancel.Top = 130;
			__main_imgbuttfindcancel.Width = 70;
			__main_imgbuttfindcancel.Height = 20;
			__main_imgbuttfindcancel.Text = "Cancel";
			__main_imgbuttfindcancel.BackColor = Color.FromArgb(-1);
			__main_imgbuttfindcancel.ForeColor = Color.FromArgb(-1);
			__main_imgbuttfindcancel.imageMode = "cStretchImage" ;
			__main_imgbuttfindcancel.Transparent = false;
			__main_imgbuttfindcancel.Enabled = true;
			__main_imgbuttfindcancel.Visible = true;
			__main_imgbuttfindcancel.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttfindcancel.Font = new Font(__main_imgbuttfindcancel.Font.Name, 9, __main_imgbuttfindcancel.Font.Style);
			__main_imgbuttfindcancel.AddEvents();
			
			__main_panfind.Controls.Add(__main_imgbuttfindcancel);
			
			htControls.Add("__main_imgbuttfindcancel", __main_imgbuttfindcancel);
// 
// imgbuttfindok: Button
//
			__main_imgbuttfindok = new CEnhancedImageButton(this);
			
			__main_imgbuttfindok.name = "__main_imgbuttfindok";
			// Its tap goes to __main_imgbuttfindok_click in htSubs.
			__main_imgbuttfindok.Left = 10;
			__main_imgbuttfindok.Top = 130;
			__main_imgbuttfindok.Width = 70;
			__main_imgbuttfindok.Height = 20;
			__main_imgbuttfindok.Text = "OK";
			__main_imgbuttfindok.BackColor = Color.FromArgb(-1);
			__main_imgbuttfindok.ForeColor = Color.FromArgb(-1);
			__main_imgbuttfindok.imageMode = "cStretchImage" ;
			__main_imgbuttfindok.Transparent = false;
			__main_imgbuttfindok.Enabled = true;
			__main_imgbuttfindok.Visible = true;
			__main_imgbuttfindok.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttfindok.Font = new Font(__main_imgbuttfindok.Font.Name, 9, __main_imgbuttfindok.Font.Style);
			__main_imgbuttfindok.AddEvents();
			
			__main_panfind.Controls.Add(__main_imgbuttfindok);
			
			htControls.Add("__main_imgbuttfindok", __main_imgbuttfindok);
// 
// txtlon: EditText
//
			__main_txtlon = new CEnhancedTextBox(this);
			
			__main_txtlon.name = "__main_txtlon";
			// The longitude box covers x 80 to 159 and y 60 to 81, right of its label.
			__main_txtlon.Left = 80;
			__main_txtlon.Top = 60;
			__main_txtlon.Width = 80;
			__main_txtlon.Height = 22;
			// The longitude and latitude boxes both start empty.
			__main_txtlon.Text = "";
			__main_txtlon.BackColor = Color.FromArgb(-1);
			__main_txtlon.ForeColor = Color.FromArgb(-16777216);
			__main_txtlon.Enabled = true;
			__main_txtlon.Visible = true;
			__main_txtlon.Font = new Font(__main_txtlon.Font.Name, 9, __main_txtlon.Font.Style);
			__main_txtlon.multiline = false;
			__main_txtlon.AddEvents();
			
			__main_panfind.Controls.Add(__main_txtlon);
			
			htControls.Add("__main_txtlon", __main_txtlon);
// 
// txtlat: EditText
//
			__main_txtlat = new CEnhancedTextBox(this);
			
			__main_txtlat.name = "__main_txtlat";
			__main_txtlat.Left = 80;
			// The latitude box covers y 30 to 51, so its last rows overlap the "negative for S"
			// caption, which starts at y 45.
			__main_txtlat.Top = 30;
			__main_txtlat.Width = 80;
			__main_txtlat.Height = 22;
			__main_txtlat.Text = "";
			__main_txtlat.BackColor = Color.FromArgb(-1);
			__main_txtlat.ForeColor = Color.FromArgb(-16777216);
			__main_txtlat.Enabled = true;
			__main_txtlat.Visible = true;
			__main_txtlat.Font = new Font(__main_txtlat.Font.Name, 9, __main_txtlat.Font.Style);
			__main_txtlat.multiline = false;
			__main_txtlat.AddEvents();
			
			__main_panfind.Controls.Add(__main_txtlat);
			
			htControls.Add("__main_txtlat", __main_txtlat);
// 
// Label1: Label
//
			__main_label165 = new CEnhancedLabel(this);
			
			__main_label165.name = "__main_label165";
			__main_label165.Left = 10;
			__main_label165.Top = 60;
			__main_label165.Width = 65;
			__main_label165.Height = 20;
			// The caption "Longitude" sits at x 10 to 74, and its box starts at x 80.
			__main_label165.Text = "Longitude";
			__main_label165.BackColor = Color.FromArgb(-12040120);
			__main_label165.ForeColor = Color.FromArgb(-1);
			__main_label165.Enabled = true;
			__main_label165.Visible = true;
			__main_label165.Font = new Font(__main_label165.Font.Name, 9, __main_label165.Font.Style);
			__main_panfind.Controls.Add(__main_label165);
			
			htControls.Add("__main_label165", __main_label165);
// 
// Label2: Label
//
			__main_label164 = new CEnhancedLabel(this);
			
			__main_label164.name = "__main_label164";
			__main_label164.Left = 10;
			__main_label164.Top = 30;
			// The Latitude label is 60 wide, five pixels narrower than the other labels in this
			// column.
			__main_label164.Width = 60;
			__main_label164.Height = 20;
			__main_label164.Text = "Latitude";
			__main_label164.BackColor = Color.FromArgb(-12040120);
			__main_label164.ForeColor = Color.FromArgb(-1);
			__main_label164.Enabled = true;
			__main_label164.Visible = true;
			__main_label164.Font = new Font(__main_label164.Font.Name, 9, __main_label164.Font.Style);
			__main_panfind.Controls.Add(__main_label164);
			
			htControls.Add("__main_label164", __main_label164);
// 
// imagebutton121: Button
//
			__main_imagebutton121 = new CEnhancedImageButton(this);
			
			__main_imagebutton121.name = "__main_imagebutton121";
			__main_imagebutton121.Left = 0;
			__main_imagebutton121.Top = 0;
			// This title strip is 170 wide, the panel's full width, and sits at the panel's top
			// edge.
			__main_imagebutton121.Width = 170;
			__main_imagebutton121.Height = 20;
			__main_imagebutton121.Text = "Decimal Coordinates";
			__main_imagebutton121.BackColor = Color.FromArgb(-1);
			__main_imagebutton121.ForeColor = Color.FromArgb(-1);
			__main_imagebutton121.imageMode = "cStretchImage" ;
			__main_imagebutton121.Transparent = false;
			// This is a disabled title strip for the panel. Its width of 170 matches the panel's
			// width.
			__main_imagebutton121.Enabled = false;
			__main_imagebutton121.Visible = true;
			__main_imagebutton121.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imagebutton121.Font = new Font(__main_imagebutton121.Font.Name, 9, __main_imagebutton121.Font.Style);
			__main_imagebutton121.AddEvents();
			
			__main_panfind.Controls.Add(__main_imagebutton121);
			
			htControls.Add("__main_imagebutton121", __main_imagebutton121);
// 
// buttcodeselect: Button
//
			__main_buttcodeselect = new CEnhancedButton(this);
			
			__main_buttcodeselect.name = "__main_buttcodeselect";
			// The Select button covers x 165 to 229 and y 125 to 146 in panwealoc.
			__main_buttcodeselect.Left = 165;
			__main_buttcodeselect.Top = 125;
			__main_buttcodeselect.Width = 65;
			__main_buttcodeselect.Height = 22;
			__main_buttcodeselect.Text = "Select";
			__main_buttcodeselect.BackColor = Color.FromArgb(-2830136);
			__main_buttcodeselect.ForeColor = Color.FromArgb(-16777216);
			__main_buttcodeselect.Enabled = true;
			__main_buttcodeselect.Visible = true;
			__main_buttcodeselect.Font = new Font(__main_buttcodeselect.Font.Name, 9, __main_buttcodeselect.Font.Style);
			__main_buttcodeselect.AddEvents();
			
			__main_panwealoc.Controls.Add(__main_buttcodeselect);
			
			htControls.Add("__main_buttcodeselect", __main_buttcodeselect);
// 
// imgbuttforecast: Button
//
			__main_imgbuttforecast = new CEnhancedImageButton(this);
			
			__main_imgbuttforecast.name = "__main_imgbuttforecast";
			// The Forecast tab is 84 wide, from x 75 to 158, and is the widest of the three tabs.
			__main_imgbuttforecast.Left = 75;
			// The bottom tab row covers y 248..267. Current spans x 0..73, Forecast x 75..158 and
			// Satellite x 160..238.
			__main_imgbuttforecast.Top = 248;
			__main_imgbuttforecast.Width = 84;
			__main_imgbuttforecast.Height = 20;
			__main_imgbuttforecast.Text = "Forecast";
			// Current and Forecast share the back colour -12945950, while Satellite uses
			// -16777216.
			__main_imgbuttforecast.BackColor = Color.FromArgb(-12945950);
			__main_imgbuttforecast.ForeColor = Color.FromArgb(-1);
			__main_imgbuttforecast.imageMode = "cStretchImage" ;
			__main_imgbuttforecast.Transparent = false;
			__main_imgbuttforecast.Enabled = true;
			__main_imgbuttforecast.Visible = true;
			__main_imgbuttforecast.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttforecast.Font = new Font(__main_imgbuttforecast.Font.Name, 9, __main_imgbuttforecast.Font.Style);
			__main_imgbuttforecast.AddEvents();
			
			__main_frmmain.Controls.Add(__main_imgbuttforecast);
			
			htControls.Add("__main_imgbuttforecast", __main_imgbuttforecast);
// 
// tblwea: Table
//
			__main_tblwea = new CEnhancedTable(this, "__main_tblwea");
			
			// The table's name is also passed to its constructor one statement above. Both strings
			// must match the htControls key.
			__main_tblwea.name = "__main_tblwea";
			// The table sits at x 20 to 99 and y 50 to 74 on the main form.
			__main_tblwea.Left = 20;
			__main_tblwea.Top = 50;
			__main_tblwea.Width = 80;
			__main_tblwea.Height = 25;
			__main_tblwea.Text = "";
			// The table takes its colour through propColor, not BackColor like the other controls.
			__main_tblwea.propColor = Color.FromArgb(-657931);
			__main_tblwea.ForeColor = Color.FromArgb(-16777216);
			__main_tblwea.Enabled = true;
			// The table is hidden and only 80x25 in size, so it holds data rather than displaying
			// it.
			__main_tblwea.Visible = false;
			__main_tblwea.Font = new Font(__main_tblwea.Font.Name, 9, __main_tblwea.Font.Style);
			// AddEvents is called even though the table starts hidden.
			__main_tblwea.AddEvents();
			
			__main_frmmain.Controls.Add(__main_tblwea);
			
			htControls.Add("__main_tblwea", __main_tblwea);
// 
// imgbuttsatellite: Button
//
			__main_imgbuttsatellite = new CEnhancedImageButton(this);
			
			__main_imgbuttsatellite.name = "__main_imgbuttsatellite";
			// The Satellite tab covers x 160 to 238, so the bottom tab row leaves column 239
			// uncovered.
			__main_imgbuttsatellite.Left = 160;
			__main_imgbuttsatellite.Top = 248;
			__main_imgbuttsatellite.Width = 79;
			__main_imgbuttsatellite.Height = 20;
			__main_imgbuttsatellite.Text = "Satellite";
			// Of the three tabs, only this one uses -16777216 as its back colour.
			__main_imgbuttsatellite.BackColor = Color.FromArgb(-16777216);
			__main_imgbuttsatellite.ForeColor = Color.FromArgb(-1);
			__main_imgbuttsatellite.imageMode = "cStretchImage" ;
			__main_imgbuttsatellite.Transparent = false;
			__main_imgbuttsatellite.Enabled = true;
			__main_imgbuttsatellite.Visible = true;
			__main_imgbuttsatellite.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttsatellite.Font = new Font(__main_imgbuttsatellite.Font.Name, 9, __main_imgbuttsatellite.Font.Style);
			__main_imgbuttsatellite.AddEvents();
			
			__main_frmmain.Controls.Add(__main_imgbuttsatellite);
			
			htControls.Add("__main_imgbuttsatellite", __main_imgbuttsatellite);
// 
// imgbuttcurrent: Button
//
			__main_imgbuttcurrent = new CEnhancedImageButton(this);
			
			__main_imgbuttcurrent.name = "__main_imgbuttcurrent";
			// The Current tab covers x 0 to 73 and leaves column 74 free before the Forecast tab.
			__main_imgbuttcurrent.Left = 0;
			__main_imgbuttcurrent.Top = 248;
			__main_imgbuttcurrent.Width = 74;
			__main_imgbuttcurrent.Height = 20;
			__main_imgbuttcurrent.Text = "Current";
			__main_imgbuttcurrent.BackColor = Color.FromArgb(-12945950);
			__main_imgbuttcurrent.ForeColor = Color.FromArgb(-1);
			__main_imgbuttcurrent.imageMode = "cStretchImage" ;
			__main_imgbuttcurrent.Transparent = false;
			__main_imgbuttcurrent.Enabled = true;
			__main_imgbuttcurrent.Visible = true;
			__main_imgbuttcurrent.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif" );
			__main_imgbuttcurrent.Font = new Font(__main_imgbuttcurrent.Font.Name, 9, __main_imgbuttcurrent.Font.Style);
			__main_imgbuttcurrent.AddEvents();
			
			__main_frmmain.Controls.Add(__main_imgbuttcurrent);
			
			htControls.Add("__main_imgbuttcurrent", __main_imgbuttcurrent);
// 
// buttweadelete: Button
//
			__main_buttweadelete = new CEnhancedButton(this);
			
			__main_buttweadelete.name = "__main_buttweadelete";
			// The Del button covers x 70 to 114 and y 55 to 76 in panwealoc. It shares column 70
			// with the Find button and overlaps the Add button's first columns.
			__main_buttweadelete.Left = 70;
			__main_buttweadelete.Top = 55;
			__main_buttweadelete.Width = 45;
			__main_buttweadelete.Height = 22;
			__main_buttweadelete.Text = "Del";
			__main_buttweadelete.BackColor = Color.FromArgb(-2830136);
			__main_buttweadelete.ForeColor = Color.FromArgb(-16777216);
			__main_buttweadelete.Enabled = true;
			__main_buttweadelete.Visible = true;
			__main_buttweadelete.Font = new Font(__main_buttweadelete.Font.Name, 9, __main_buttweadelete.Font.Style);
			__main_buttweadelete.AddEvents();
			
			__main_panwealoc.Controls.Add(__main_buttweadelete);
			
			htControls.Add("__main_buttweadelete", __main_buttweadelete);
// 
// buttweaadd: Button
//
			__main_buttweaadd = new CEnhancedButton(this);
			
			__main_buttweaadd.name = "__main_buttweaadd";
			// The Add button covers x 111 to 171 and y 55 to 76. Its click handler is
			// __main_buttweaadd_click.
			__main_buttweaadd.Left = 111;
			__main_buttweaadd.Top = 55;
			__main_buttweaadd.Width = 61;
			__main_buttweaadd.Height = 22;
			__main_buttweaadd.Text = "Add";
			__main_buttweaadd.BackColor = Color.FromArgb(-2830136);
			__main_buttweaadd.ForeColor = Color.FromArgb(-16777216);
			__main_buttweaadd.Enabled = true;
			__main_buttweaadd.Visible = true;
			__main_buttweaadd.Font = new Font(__main_buttweaadd.Font.Name, 9, __main_buttweaadd.Font.Style);
			__main_buttweaadd.AddEvents();
			
			__main_panwealoc.Controls.Add(__main_buttweaadd);
			
			htControls.Add("__main_buttweaadd", __main_buttweaadd);
// 
// txtaddloc: EditText
//
			__main_txtaddloc = new CEnhancedTextBox(this);
			
			__main_txtaddloc.name = "__main_txtaddloc";
			// The location input covers x 11 to 145 and y 95 to 116, under its caption labloc at y
			// 80.
			__main_txtaddloc.Left = 11;
			__main_txtaddloc.Top = 95;
			__main_txtaddloc.Width = 135;
			__main_txtaddloc.Height = 22;
			__main_txtaddloc.Text = "";
			__main_txtaddloc.BackColor = Color.FromArgb(-1);
			__main_txtaddloc.ForeColor = Color.FromArgb(-16777216);
			__main_txtaddloc.Enabled = true;
			// The location and code inputs, with their labels, start hidden. The Add button
			// (buttweaadd_click) shows them.
			__main_txtaddloc.Visible = false;
			__main_txtaddloc.Font = new Font(__main_txtaddloc.Font.Name, 9, __main_txtaddloc.Font.Style);
			__main_txtaddloc.multiline = false;
			__main_txtaddloc.AddEvents();
			
			__main_panwealoc.Controls.Add(__main_txtaddloc);
			
			htControls.Add("__main_txtaddloc", __main_txtaddloc);
// 
// txtaddcode: EditText
//
			__main_txtaddcode = new CEnhancedTextBox(this);
			
			__main_txtaddcode.name = "__main_txtaddcode";
			// The code input covers x 151 to 230 and sits beside the location input on the same
			// rows.
			__main_txtaddcode.Left = 151;
			__main_txtaddcode.Top = 95;
			__main_txtaddcode.Width = 80;
			__main_txtaddcode.Height = 22;
			__main_txtaddcode.Text = "";
			__main_txtaddcode.BackColor = Color.FromArgb(-1);
			__main_txtaddcode.ForeColor = Color.FromArgb(-16777216);
			__main_txtaddcode.Enabled = true;
			// Like txtaddloc, this box starts hidden until the Add step shows it.
			__main_txtaddcode.Visible = false;
			__main_txtaddcode.Font = new Font(__main_txtaddcode.Font.Name, 9, __main_txtaddcode.Font.Style);
			__main_txtaddcode.multiline = false;
			__main_txtaddcode.AddEvents();
			
			__main_panwealoc.Controls.Add(__main_txtaddcode);
			
			htControls.Add("__main_txtaddcode", __main_txtaddcode);
// 
// buttweadone: Button
//
			__main_buttweadone = new CEnhancedButton(this);
			
			__main_buttweadone.name = "__main_buttweadone";
			// The Save button covers x 171 to 230, the rightmost of the four buttons on row y 55.
			__main_buttweadone.Left = 171;
			__main_buttweadone.Top = 55;
			__main_buttweadone.Width = 60;
			__main_buttweadone.Height = 22;
			__main_buttweadone.Text = "Save";
			__main_buttweadone.BackColor = Color.FromArgb(-2830136);
			__main_buttweadone.ForeColor = Color.FromArgb(-16777216);
			// Save starts disabled. It should be enabled only once there is something to save.
			__main_buttweadone.Enabled = false;
			__main_buttweadone.Visible = true;
			__main_buttweadone.Font = new Font(__main_buttweadone.Font.Name, 9, __main_buttweadone.Font.Style);
			__main_buttweadone.AddEvents();
			
			__main_panwealoc.Controls.Add(__main_buttweadone);
			
			htControls.Add("__main_buttweadone", __main_buttweadone);
// 
// cmbweather: Combo
//
			__main_cmbweather = new CEnhancedCombo(this);
			
			__main_cmbweather.name = "__main_cmbweather";
			// The combo covers x 114 to 229 and y 25 to 46, right of the Rnd button.
			__main_cmbweather.Left = 114;
			__main_cmbweather.Top = 25;
			__main_cmbweather.Width = 116;
			__main_cmbweather.Height = 22;
			// No items are added to the combo in this method, so it starts empty with no text.
			__main_cmbweather.Text = "";
			__main_cmbweather.BackColor = Color.FromArgb(-1);
			__main_cmbweather.ForeColor = Color.FromArgb(-16777216);
			__main_cmbweather.Enabled = true;
			__main_cmbweather.Visible = true;
			__main_cmbweather.Font = new Font(__main_cmbweather.Font.Name, 9, __main_cmbweather.Font.Style);
			// The combo joins the panel before it is registered, and AddEvents comes last.
			__main_panwealoc.Controls.Add(__main_cmbweather);
			
			htControls.Add("__main_cmbweather", __main_cmbweather);
			// As with the TV list, the combo's events are hooked only after it is registered. So
			// setting it up does not trigger its selection handler.
			__main_cmbweather.AddEvents();
// 
// buttweawunderground: Button
//
			__main_buttweawunderground = new CEnhancedButton(this);
			
			__main_buttweawunderground.name = "__main_buttweawunderground";
			// The Find button covers x 11 to 70 and y 55 to 76 and is the leftmost button on that
			// row.
			__main_buttweawunderground.Left = 11;
			__main_buttweawunderground.Top = 55;
			__main_buttweawunderground.Width = 60;
			__main_buttweawunderground.Height = 22;
			__main_buttweawunderground.Text = "Find";
			__main_buttweawunderground.BackColor = Color.FromArgb(-2830136);
			__main_buttweawunderground.ForeColor = Color.FromArgb(-16777216);
			__main_buttweawunderground.Enabled = true;
			__main_buttweawunderground.Visible = true;
			__main_buttweawunderground.Font = new Font(__main_buttweawunderground.Font.Name, 9, __main_buttweawunderground.Font.Style);
			__main_buttweawunderground.AddEvents();
			
			__main_panwealoc.Controls.Add(__main_buttweawunderground);
			
			htControls.Add("__main_buttweawunderground", __main_buttweawunderground);
// 
// txthowto: EditText
//
			__main_txthowto = new CEnhancedTextBox(this);
			
			__main_txthowto.name = "__main_txthowto";
			// The help box covers x 10 to 229 and y 155 to 234, the lower part of the panel.
			__main_txthowto.Left = 10;
			__main_txthowto.Top = 155;
			__main_txthowto.Width = 220;
			__main_txthowto.Height = 80;
			// The \r\n pairs break the help text into paragraphs. They show as separate lines only
			// because multiline is set to true below.
			__main_txthowto.Text = "HOW TO FIND YOUR CITY CODE:\r\nIf you are outside the USA, navigate your web browser to http://mobile.wunderground.com/ and select your continent, for instance \'Europe\'. Select your country from the list, say \'Portugal\'. Then select the city closest to you. Let\'s pick \'Monte Real\'. As displayed look up the URL and pick the number before .html. In this example 08540. This your city code.\r\n\r\nIf you are in the USA,  enter your State code in Capitals and City in proper case, such as: \'CA/San Francisco\'.";
			__main_txthowto.BackColor = Color.FromArgb(-12040120);
			__main_txthowto.ForeColor = Color.FromArgb(-1);
			__main_txthowto.Enabled = true;
			__main_txthowto.Visible = true;
			__main_txthowto.Font = new Font(__main_txthowto.Font.Name, 8, __main_txthowto.Font.Style);
			// Multiline must stay true, or the help text collapses into one line.
			__main_txthowto.multiline = true;
			__main_txthowto.AddEvents();
			
			__main_panwealoc.Controls.Add(__main_txthowto);
			
			htControls.Add("__main_txthowto", __main_txthowto);
// 
// txtwealocation: EditText
//
			__main_txtwealocation = new CEnhancedTextBox(this);
			
			__main_txtwealocation.name = "__main_txtwealocation";
			// The code box covers x 10 to 69 and y 25 to 44, left of the Rnd button.
			__main_txtwealocation.Left = 10;
			__main_txtwealocation.Top = 25;
			__main_txtwealocation.Width = 60;
			__main_txtwealocation.Height = 20;
			__main_txtwealocation.Text = "";
			__main_txtwealocation.BackColor = Color.FromArgb(-1);
			__main_txtwealocation.ForeColor = Color.FromArgb(-16777216);
			// The current city code is shown in a disabled box, so it can only be changed through
			// the other controls.
			__main_txtwealocation.Enabled = false;
			__main_txtwealocation.Visible = true;
			// This box uses an 8-point font, smaller than the 9-point inputs.
			__main_txtwealocation.Font = new Font(__main_txtwealocation.Font.Name, 8, __main_txtwealocation.Font.Style);
			__main_txtwealocation.multiline = false;
			__main_txtwealocation.AddEvents();
			
			__main_panwealoc.Controls.Add(__main_txtwealocation);
			
			htControls.Add("__main_txtwealocation", __main_txtwealocation);
// 
// Label21: Label
//
			__main_label128 = new CEnhancedLabel(this);
			
			__main_label128.name = "__main_label128";
			// The CITY CODE caption covers y 10 to 29, above the code box, which starts at y 25.
			__main_label128.Left = 10;
			__main_label128.Top = 10;
			__main_label128.Width = 80;
			__main_label128.Height = 20;
			__main_label128.Text = "CITY CODE";
			__main_label128.BackColor = Color.FromArgb(-12040120);
			__main_label128.ForeColor = Color.FromArgb(-1);
			__main_label128.Enabled = true;
			__main_label128.Visible = true;
			__main_label128.Font = new Font(__main_label128.Font.Name, 7, __main_label128.Font.Style);
			__main_panwealoc.Controls.Add(__main_label128);
			
			htControls.Add("__main_label128", __main_label128);
// 
// labcode: Label
//
			__main_labcode = new CEnhancedLabel(this);
			
			__main_labcode.name = "__main_labcode";
			// This second CITY CODE caption sits above txtaddcode, at x 151 to 215 and y 80 to 99.
			__main_labcode.Left = 151;
			__main_labcode.Top = 80;
			__main_labcode.Width = 65;
			__main_labcode.Height = 20;
			__main_labcode.Text = "CITY CODE";
			__main_labcode.BackColor = Color.FromArgb(-12040120);
			__main_labcode.ForeColor = Color.FromArgb(-1);
			__main_labcode.Enabled = true;
			// It starts hidden, like the input it labels.
			__main_labcode.Visible = false;
			__main_labcode.Font = new Font(__main_labcode.Font.Name, 7, __main_labcode.Font.Style);
			__main_panwealoc.Controls.Add(__main_labcode);
			
			htControls.Add("__main_labcode", __main_labcode);
// 
// labloc: Label
//
			__main_labloc = new CEnhancedLabel(this);
			
			__main_labloc.name = "__main_labloc";
			// The LOCATION NAME caption covers x 11 to 145, the same columns as txtaddloc below
			// it.
			__main_labloc.Left = 11;
			__main_labloc.Top = 80;
			__main_labloc.Width = 135;
			__main_labloc.Height = 20;
			__main_labloc.Text = "LOCATION NAME";
			__main_labloc.BackColor = Color.FromArgb(-12040120);
			__main_labloc.ForeColor = Color.FromArgb(-1);
			__main_labloc.Enabled = true;
			__main_labloc.Visible = false;
			__main_labloc.Font = new Font(__main_labloc.Font.Name, 7, __main_labloc.Font.Style);
			__main_panwealoc.Controls.Add(__main_labloc);
			
			htControls.Add("__main_labloc", __main_labloc);
// 
// labdate: Label
//
			__main_labdate = new CEnhancedLabel(this);
			
			__main_labdate.name = "__main_labdate";
			// The date strip covers x 10 to 229 and y 155 to 169 on the main form.
			__main_labdate.Left = 10;
			__main_labdate.Top = 155;
			__main_labdate.Width = 220;
			__main_labdate.Height = 15;
			__main_labdate.Text = "";
			// -12829636 is used only by this label.
			__main_labdate.BackColor = Color.FromArgb(-12829636);
			__main_labdate.ForeColor = Color.FromArgb(-1);
			__main_labdate.Enabled = true;
			__main_labdate.Visible = true;
			__main_labdate.Font = new Font(__main_labdate.Font.Name, 8, __main_labdate.Font.Style);
			__main_frmmain.Controls.Add(__main_labdate);
			
			htControls.Add("__main_labdate", __main_labdate);
// 
// labsun: Label
//
			__main_labsun = new CEnhancedLabel(this);
			
			__main_labsun.name = "__main_labsun";
			// The sun label covers x 10 to 119 and y 175 to 229, the left half of that band.
			__main_labsun.Left = 10;
			__main_labsun.Top = 175;
			__main_labsun.Width = 110;
			__main_labsun.Height = 55;
			__main_labsun.Text = "";
			__main_labsun.BackColor = Color.FromArgb(-16777216);
			__main_labsun.ForeColor = Color.FromArgb(-1);
			__main_labsun.Enabled = true;
			__main_labsun.Visible = true;
			__main_labsun.Font = new Font(__main_labsun.Font.Name, 8, __main_labsun.Font.Style);
			__main_frmmain.Controls.Add(__main_labsun);
			
			htControls.Add("__main_labsun", __main_labsun);
// 
// labmoon: Label
//
			__main_labmoon = new CEnhancedLabel(this);
			
			__main_labmoon.name = "__main_labmoon";
			// The moon label covers x 120 to 239, the right half of the band.
			__main_labmoon.Left = 120;
			__main_labmoon.Top = 175;
			__main_labmoon.Width = 120;
			// With Height 75, the moon label reaches y 249, so its last two rows overlap the tab
			// row, which starts at y 248.
			__main_labmoon.Height = 75;
			__main_labmoon.Text = "";
			__main_labmoon.BackColor = Color.FromArgb(-16777216);
			__main_labmoon.ForeColor = Color.FromArgb(-1);
			__main_labmoon.Enabled = true;
			__main_labmoon.Visible = true;
			__main_labmoon.Font = new Font(__main_labmoon.Font.Name, 8, __main_labmoon.Font.Style);
			__main_frmmain.Controls.Add(__main_labmoon);
			
			htControls.Add("__main_labmoon", __main_labmoon);
// 
// ilphase: 
//
			__main_ilphase = new ArrayList();
			
			// The ArrayList starts empty here. It is stored by name like ilmeter and ilfont.
			htControls.Add("__main_ilphase", __main_ilphase);
// 
// Label1: Label
//
			__main_label177 = new CEnhancedLabel(this);
			
			__main_label177.name = "__main_label177";
			// The DEVICE caption covers y 125 to 144, on the same row as the VGA checkbox.
			__main_label177.Left = 10;
			__main_label177.Top = 125;
			__main_label177.Width = 65;
			__main_label177.Height = 20;
			__main_label177.Text = "DEVICE";
			__main_label177.BackColor = Color.FromArgb(-12040120);
			__main_label177.ForeColor = Color.FromArgb(-1);
			__main_label177.Enabled = true;
			__main_label177.Visible = true;
			__main_label177.Font = new Font(__main_label177.Font.Name, 7, __main_label177.Font.Style);
			__main_panwealoc.Controls.Add(__main_label177);
			
			htControls.Add("__main_label177", __main_label177);
// 
// labtop: Label
//
			__main_labtop = new CEnhancedLabel(this);
			
			__main_labtop.name = "__main_labtop";
			// The top label covers x 70 to 239 and y 27 to 81, right of the connect icon's column.
			__main_labtop.Left = 70;
			__main_labtop.Top = 27;
			__main_labtop.Width = 170;
			__main_labtop.Height = 55;
			__main_labtop.Text = "";
			__main_labtop.BackColor = Color.FromArgb(-16777216);
			__main_labtop.ForeColor = Color.FromArgb(-1);
			__main_labtop.Enabled = true;
			__main_labtop.Visible = true;
			// At 11 points, this is the largest font on the main form.
			__main_labtop.Font = new Font(__main_labtop.Font.Name, 11, __main_labtop.Font.Style);
			__main_frmmain.Controls.Add(__main_labtop);
			
			htControls.Add("__main_labtop", __main_labtop);
// 
// mnufile: Menu
//
			__main_mnufile = new CEnhancedMenu(this);

			// The Program menu is the first top-level menu, and every item down to Exit hangs
			// under it.
			__main_mnufile.name = "__main_mnufile";
			// The "&" marks the menu mnemonic letter. The parent named in AddToObject must already
			// exist and be registered before any item that names it.
			__main_mnufile.Text = "&Program";
			__main_mnufile.Enabled = true;
			__main_mnufile.Checked = false;
			// The parent is found by its name string, so this name must match the frmmain key
			// registered earlier.
			__main_mnufile.AddToObject("__main_frmmain");
			// AddEvents is called even on top-level menus and separators.
			__main_mnufile.AddEvents();
			
			// The menu is registered after AddToObject. Items that name __main_mnufile as their
			// parent come after this line.
			htControls.Add("__main_mnufile", __main_mnufile);
// 
// About: Menu
//
			__main_mnuabout = new CEnhancedMenu(this);

			__main_mnuabout.name = "__main_mnuabout";
			// About is the first item under Program, and A is its mnemonic letter.
			__main_mnuabout.Text = "&About";
			__main_mnuabout.Enabled = true;
			__main_mnuabout.Checked = false;
			// Every item down to Exit passes __main_mnufile, so all of them attach to the Program
			// menu.
			__main_mnuabout.AddToObject("__main_mnufile");
			__main_mnuabout.AddEvents();
			
			htControls.Add("__main_mnuabout", __main_mnuabout);
// 
// Update: Menu
//
			__main_mnuupdate = new CEnhancedMenu(this);

			__main_mnuupdate.name = "__main_mnuupdate";
			// U is the mnemonic for this item. No other Program item uses it.
			__main_mnuupdate.Text = "Check for &Update";
			__main_mnuupdate.Enabled = true;
			__main_mnuupdate.Checked = false;
			__main_mnuupdate.AddToObject("__main_mnufile");
			__main_mnuupdate.AddEvents();
			
			htControls.Add("__main_mnuupdate", __main_mnuupdate);
// 
// sep2: Menu
//
			__main_mnusep2 = new CEnhancedMenu(this);

			__main_mnusep2.name = "__main_mnusep2";
			// A menu item whose text is "-" is drawn as a separator line. It has no registered
			// handler.
			__main_mnusep2.Text = "-";
			// Separators are enabled and unchecked like the other items, but they have no handler
			// key in htSubs.
			__main_mnusep2.Enabled = true;
			__main_mnusep2.Checked = false;
			// This separator sits between the update item and Settings.
			__main_mnusep2.AddToObject("__main_mnufile");
			__main_mnusep2.AddEvents();
			
			htControls.Add("__main_mnusep2", __main_mnusep2);
// 
// changeloc: Menu
//
			__main_mnuchange = new CEnhancedMenu(this);

			// The Settings item's click key is __main_mnuchange_click, registered with del0.
			__main_mnuchange.name = "__main_mnuchange";
			// The mnemonics under Program are A, U, S, B, M and X, all different, so each item can
			// be picked by one key.
			__main_mnuchange.Text = "&Settings";
			__main_mnuchange.Enabled = true;
			__main_mnuchange.Checked = false;
			__main_mnuchange.AddToObject("__main_mnufile");
			__main_mnuchange.AddEvents();
			
			htControls.Add("__main_mnuchange", __main_mnuchange);
// 
// sep1: Menu
//
			__main_mnusep1 = new CEnhancedMenu(this);

			__main_mnusep1.name = "__main_mnusep1";
			// A second separator comes before the backlight item.
			__main_mnusep1.Text = "-";
			__main_mnusep1.Enabled = true;
			__main_mnusep1.Checked = false;
			__main_mnusep1.AddToObject("__main_mnufile");
			__main_mnusep1.AddEvents();
			
			htControls.Add("__main_mnusep1", __main_mnusep1);
// 
// backlight: Menu
//
			__main_mnubacklight = new CEnhancedMenu(this);

			__main_mnubacklight.name = "__main_mnubacklight";
			// The backlight item starts unchecked, with Checked set to false just below.
			__main_mnubacklight.Text = "Force &Backlight ON";
			__main_mnubacklight.Enabled = true;
			__main_mnubacklight.Checked = false;
			// Items appear under their parent in the order they are added, so moving a block here
			// reorders the menu.
			__main_mnubacklight.AddToObject("__main_mnufile");
			__main_mnubacklight.AddEvents();
			
			htControls.Add("__main_mnubacklight", __main_mnubacklight);
// 
// minimize: Menu
//
			__main_mnuminimize = new CEnhancedMenu(this);

			__main_mnuminimize.name = "__main_mnuminimize";
			// M is the mnemonic for Minimize.
			__main_mnuminimize.Text = "&Minimize";
			__main_mnuminimize.Enabled = true;
			__main_mnuminimize.Checked = false;
			__main_mnuminimize.AddToObject("__main_mnufile");
			__main_mnuminimize.AddEvents();
			
			htControls.Add("__main_mnuminimize", __main_mnuminimize);
// 
// ExitProgram: Menu
//
			__main_mnuexit = new CEnhancedMenu(this);

			__main_mnuexit.name = "__main_mnuexit";
			// The "&" falls on the x, so the mnemonic for Exit is X, not E.
			__main_mnuexit.Text = "E&xit";
			__main_mnuexit.Enabled = true;
			__main_mnuexit.Checked = false;
			// Exit is the last item added under Program, so it appears at the bottom of that menu.
			__main_mnuexit.AddToObject("__main_mnufile");
			__main_mnuexit.AddEvents();
			
			htControls.Add("__main_mnuexit", __main_mnuexit);
// 
// mnudata: Menu
//
			__main_mnudata = new CEnhancedMenu(this);
			
			// The Data menu is the second top-level menu, and its items follow below.
			__main_mnudata.name = "__main_mnudata";
			// D is the Data menu's mnemonic, which differs from the P of Program.
			__main_mnudata.Text = "&Data";
			__main_mnudata.Enabled = true;
			__main_mnudata.Checked = false;
			// The Data menu is a second top-level menu on the main form. The items below attach to
			// it by name.
			__main_mnudata.AddToObject("__main_frmmain");
			__main_mnudata.AddEvents();
			
			htControls.Add("__main_mnudata", __main_mnudata);
// 
// Google: Menu
//
			__main_mnugoogle = new CEnhancedMenu(this);

			// The first Data item's click key is __main_mnugoogle_click.
			__main_mnugoogle.name = "__main_mnugoogle";
			// The mnemonics under Data are G, L, W, P, N, T and F, all different.
			__main_mnugoogle.Text = "View in &Google Maps";
			__main_mnugoogle.Enabled = true;
			__main_mnugoogle.Checked = false;
			__main_mnugoogle.AddToObject("__main_mnudata");
			__main_mnugoogle.AddEvents();
			
			htControls.Add("__main_mnugoogle", __main_mnugoogle);
// 
// Lightning: Menu
//
			__main_mnulightning = new CEnhancedMenu(this);

			__main_mnulightning.name = "__main_mnulightning";
			// "&&" shows a literal ampersand, and the "&" before L makes L the mnemonic.
			__main_mnulightning.Text = "Thunder && &Lightning";
			// The menu's click key is __main_mnulightning_click, registered with del0.
			__main_mnulightning.Enabled = true;
			__main_mnulightning.Checked = false;
			__main_mnulightning.AddToObject("__main_mnudata");
			__main_mnulightning.AddEvents();
			
			htControls.Add("__main_mnulightning", __main_mnulightning);
// 
// WeatherStation: Menu
//
			__main_mnuscales = new CEnhancedMenu(this);

			__main_mnuscales.name = "__main_mnuscales";
			// The Weather Station item opens the scales form through __main_mnuscales_click.
			__main_mnuscales.Text = "&Weather Station";
			__main_mnuscales.Enabled = true;
			__main_mnuscales.Checked = false;
			__main_mnuscales.AddToObject("__main_mnudata");
			__main_mnuscales.AddEvents();
			
			htControls.Add("__main_mnuscales", __main_mnuscales);
// 
// SpaceWeather: Menu
//
			__main_mnuspace = new CEnhancedMenu(this);

			__main_mnuspace.name = "__main_mnuspace";
			// The "&" falls on the p, so the mnemonic is P, because S is already taken by Settings
			// in the other menu.
			__main_mnuspace.Text = "S&pace Weather";
			__main_mnuspace.Enabled = true;
			__main_mnuspace.Checked = false;
			__main_mnuspace.AddToObject("__main_mnudata");
			__main_mnuspace.AddEvents();
			
			htControls.Add("__main_mnuspace", __main_mnuspace);
// 
// sep3: Menu
//
			__main_mnusep3 = new CEnhancedMenu(this);

			__main_mnusep3.name = "__main_mnusep3";
			// This separator divides the Data menu into two groups.
			__main_mnusep3.Text = "-";
			__main_mnusep3.Enabled = true;
			__main_mnusep3.Checked = false;
			__main_mnusep3.AddToObject("__main_mnudata");
			__main_mnusep3.AddEvents();
			
			htControls.Add("__main_mnusep3", __main_mnusep3);
// 
// meteospace: Menu
//
			__main_mnunasa = new CEnhancedMenu(this);

			__main_mnunasa.name = "__main_mnunasa";
			// N is the mnemonic for this item.
			__main_mnunasa.Text = "&NASA TV";
			__main_mnunasa.Enabled = true;
			__main_mnunasa.Checked = false;
			__main_mnunasa.AddToObject("__main_mnudata");
			__main_mnunasa.AddEvents();
			
			htControls.Add("__main_mnunasa", __main_mnunasa);
// 
// WeatherTV: Menu
//
			__main_mnuweathertv = new CEnhancedMenu(this);

			__main_mnuweathertv.name = "__main_mnuweathertv";
			// T is the mnemonic, since W is already used by Weather Station in the same menu.
			__main_mnuweathertv.Text = "Weather &TV";
			__main_mnuweathertv.Enabled = true;
			__main_mnuweathertv.Checked = false;
			__main_mnuweathertv.AddToObject("__main_mnudata");
			__main_mnuweathertv.AddEvents();
			
			htControls.Add("__main_mnuweathertv", __main_mnuweathertv);
// 
// sep4: Menu
//
			__main_mnusep4 = new CEnhancedMenu(this);

			__main_mnusep4.name = "__main_mnusep4";
			// The last separator sets the find item apart from the entries above it.
			__main_mnusep4.Text = "-";
			__main_mnusep4.Enabled = true;
			__main_mnusep4.Checked = false;
			__main_mnusep4.AddToObject("__main_mnudata");
			__main_mnusep4.AddEvents();
			
			htControls.Add("__main_mnusep4", __main_mnusep4);
// 
// FindNearest: Menu
//
			__main_mnufind = new CEnhancedMenu(this);

			__main_mnufind.name = "__main_mnufind";
			// F is the mnemonic for the find item.
			__main_mnufind.Text = "&Find Nearest Station";
			__main_mnufind.Enabled = true;
			__main_mnufind.Checked = false;
			// This is the last item added under Data, so it appears at the bottom of that menu.
			__main_mnufind.AddToObject("__main_mnudata");
			__main_mnufind.AddEvents();
			
			// This registration ends the method. Nothing after it changes htSubs or htControls.
			htControls.Add("__main_mnufind", __main_mnufind);
		}
	}
}
