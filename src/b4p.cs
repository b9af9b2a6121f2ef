/*
 * Starts a generated forms application and holds its shared runtime state. Main builds b4p, whose
 * constructor resolves the program directory and then calls initialize, _globals and
 * __main_app_start in that order. If a form was set by then, it runs the message loop on it.
 * Globals are kept as strings and controls are registered by name in htControls, which ShowError
 * and CloseProgram both walk: ShowError pauses running timers while it asks whether to continue,
 * and CloseProgram closes streams, forms and timers and disposes everything the tables hold.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.IO;
using System.Drawing;
using Telnorel.EnhancedControls;
using HTTP;
using Telnorel;
namespace Telnorel {
	public partial class b4p {
		//builtin runtime vars
		//vars
		public string sender ="";
		/// <summary>
		/// ShowError closes this form when the user declines to continue, and CloseProgram skips it
		/// when it closes the other forms.
		/// </summary>
		public Telnorel.EnhancedControls.CEnhancedForm mainForm ;
		/// <summary>
		/// The constructor passes this form to Application.Run; if it is still null after startup,
		/// no message loop runs and the program ends when the constructor returns.
		/// </summary>
		public Telnorel.EnhancedControls.CEnhancedForm shownForm;
		/// <summary>
		/// Keyed by control name, with values of mixed types (forms, timers and other objects), so
		/// every loop over it tests each value's type before casting.
		/// </summary>
		public Hashtable htControls = new Hashtable();
		public Hashtable htSubs =  new Hashtable();
		public System.Drawing.Color transColor = System.Drawing.Color.Violet;
		public System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush( System.Drawing.Color.Violet);

		public Telnorel.EnhancedControls.CEnhancedObject CEnhancedObject;
		public CaseInsensitiveComparer caseNotCompare;
		public System.Collections.Comparer caseCompare;
		public Telnorel.CCompareNumbers numbersCompare;
		/// <summary>
		/// Numeric globals are converted with this culture so the decimal separator is always a
		/// dot, e.g. 0.75 becomes "0.75" even on a locale that would write "0,75".
		/// </summary>
		public System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;

		public ASCIIEncoding ae = new ASCIIEncoding();
		/// <summary>
		/// Set when the user stops after an error or when CloseProgram runs; from then on ShowError
		/// returns true at once without showing any message.
		/// </summary>
		public bool quitFlag = false;
		Other Other;
		/// <summary>
		/// CloseProgram casts every value to IStream to close it, so anything stored here must
		/// implement that interface.
		/// </summary>
		public Hashtable htStreams= new Hashtable();
		private Random rnd = new Random();
		string[] localVars;

		public string dateFormat;
		public string timeFormat;
		public string b4pdir;
		/// <summary>
		/// Holds "true" or "false" as a string, the same way the globals store their booleans.
		/// </summary>
		string cPPC;
		/// <summary>
		/// Captures the thread that runs the constructor, which is also the thread that later runs
		/// Application.Run.
		/// </summary>
		public System.Threading.Thread tdRunning;
		public Exception lastError;
		string[] var__main_args;

		#region Globals 
		/// <summary>
		/// Every global is a string, even the numbers and flags, e.g. "0" or "false"; _globals
		/// gives them their starting values.
		/// </summary>
		private string var__main_r2 = "";
		private string var__main_rad = "";
		private string var__main_lightning = "";
		private string var__main_online = "";
		private string var__main_clock = "";
		private string var__main_lat = "";
		private string var__main_l_sun = "";
		private string var__main_sos = "";
		private string var__main_lon = "";
		private string var__main_pi = "";
		private string var__main_r1 = "";
		private string var__main_satellite = "";
		private string var__main_ip = "";
		private string var__main_pointer = "";
		private string var__main_ver = "";
		private string var__main_mage = "";
		private string var__main_prev_url = "";
		private string var__main_img_current = "";
		private string var__main_observed = "";
		private string var__main_space = "";
		private string var__main_scale = "";
		private string var__main_dummy = "";
		private string var__main_ht = "";
		private string var__main_inverse = "";
		private string var__main_hemi = "";
		private string var__main_jd = "";
		private string var__main_browser = "";
		private string var__main_l_moon = "";
		private string var__main_pi2 = "";
		private string var__main_df = "";
		private string var__main_current = "";
		private string var__main_english = "";
		private string var__main_url = "";
		private string var__main_backlight = "";
		#endregion

		//Form object declaration
		private CEnhancedForm __main_frmworld;
		private CEnhancedImageButton __main_imgbuttlon;
		private CEnhancedImageButton __main_imgbuttlat;
		private CEnhancedImageButton __main_imgbuttworldok;
		private CEnhancedImageButton __main_imgbuttcenter;
		private CEnhancedImageButton __main_imgbuttworldcancel;
		private CEnhancedImageButton __main_buttlon;
		private CEnhancedImageButton __main_buttlat;
		private CEnhancedImageButton __main_imgbuttwest;
		private CEnhancedImageButton __main_imgbutteast;
		private CEnhancedForm __main_frmlightning;
		private CEnhancedImageButton __main_imgbutttime;
		private CEnhancedTimer __main_timerlightning;
		private CEnhancedImageButton __main_buttlightstop;
		private CEnhancedImageButton __main_buttlightstart;
		private CEnhancedImageButton __main_imagebutton115;
		private CEnhancedImageButton __main_imgbuttdist;
		private CEnhancedImageButton __main_imgbuttres;
		private CEnhancedForm __main_frmabout;
		private CEnhancedLabel __main_lababout;
		private CEnhancedForm __main_frmspace;
		private CEnhancedImageButton __main_imgbuttspace;
		private CEnhancedImageButton __main_imgbuttnext;
		private CEnhancedImageButton __main_imgbuttrenew;
		private CEnhancedImageButton __main_imgbuttprev;
		private CEnhancedForm __main_frmnasatv;
		private CEnhancedImageButton __main_imgnasaeducation;
		private CEnhancedImageButton __main_imgnasamedia;
		private CEnhancedImageButton __main_imgnasapublic;
		private CEnhancedForm __main_frmweathertv;
		private CEnhancedImageButton __main_imagebutton150;
		private CEnhancedListBox __main_lsttv;
		private CEnhancedForm __main_frmscales;
		private ArrayList __main_ilmeter;
		private CEnhancedImageButton __main_imgbuttpm;
		private CEnhancedImageButton __main_imgbuttupdate;
		private CEnhancedImageButton __main_imgbuttclock;
		private CEnhancedTimer __main_timerclock;
		private CEnhancedTimer __main_timertemp;
		private CEnhancedImageButton __main_imgbuttstation;
		private CEnhancedImageButton __main_imgbuttunits;
		private CEnhancedImageButton __main_imgbuttme;
		private CEnhancedForm __main_frmforecast;
		private CEnhancedImageButton __main_imagebutton164;
		private CEnhancedForm __main_frmmain;
		private CEnhancedTimer __main_timerobs;
		private CEnhancedImage __main_imgsatellite;
		private CEnhancedTimer __main_timerticker;
		private CEnhancedImageButton __main_imgbutthead;
		private CEnhancedPanel __main_panfind;
		private CEnhancedPanel __main_panwealoc;
		private CEnhancedButton __main_buttrandom;
		private CEnhancedCheckBox __main_chkvga;
		private CEnhancedTextBox __main_txtzt;
		private CEnhancedLabel __main_label176;
		private CEnhancedLabel __main_labdetail;
		private CEnhancedImageButton __main_imgbuttmet;
		private CEnhancedImageButton __main_imgbutteng;
		private CEnhancedImageButton __main_imgbuttconnect;
		private ArrayList __main_ilfont;
		private CEnhancedImageButton __main_imgbuttworld;
		private CEnhancedLabel __main_label166;
		private CEnhancedLabel __main_label167;
		private CEnhancedImageButton __main_imgbuttfindcancel;
		private CEnhancedImageButton __main_imgbuttfindok;
		private CEnhancedTextBox __main_txtlon;
		private CEnhancedTextBox __main_txtlat;
		private CEnhancedLabel __main_label165;
		private CEnhancedLabel __main_label164;
		private CEnhancedImageButton __main_imagebutton121;
		private CEnhancedButton __main_buttcodeselect;
		private CEnhancedImageButton __main_imgbuttforecast;
		private CEnhancedTable __main_tblwea;
		private CEnhancedImageButton __main_imgbuttsatellite;
		private CEnhancedImageButton __main_imgbuttcurrent;
		private CEnhancedButton __main_buttweadelete;
		private CEnhancedButton __main_buttweaadd;
		private CEnhancedTextBox __main_txtaddloc;
		private CEnhancedTextBox __main_txtaddcode;
		private CEnhancedButton __main_buttweadone;
		private CEnhancedCombo __main_cmbweather;
		private CEnhancedButton __main_buttweawunderground;
		private CEnhancedTextBox __main_txthowto;
		private CEnhancedTextBox __main_txtwealocation;
		private CEnhancedLabel __main_label128;
		private CEnhancedLabel __main_labcode;
		private CEnhancedLabel __main_labloc;
		private CEnhancedLabel __main_labdate;
		private CEnhancedLabel __main_labsun;
		private CEnhancedLabel __main_labmoon;
		private ArrayList __main_ilphase;
		private CEnhancedLabel __main_label177;
		private CEnhancedLabel __main_labtop;
		private CEnhancedMenu __main_mnufile;
		private CEnhancedMenu __main_mnuabout;
		private CEnhancedMenu __main_mnuupdate;
		private CEnhancedMenu __main_mnusep2;
		private CEnhancedMenu __main_mnuchange;
		private CEnhancedMenu __main_mnusep1;
		private CEnhancedMenu __main_mnubacklight;
		private CEnhancedMenu __main_mnuminimize;
		private CEnhancedMenu __main_mnuexit;
		private CEnhancedMenu __main_mnudata;
		private CEnhancedMenu __main_mnugoogle;
		private CEnhancedMenu __main_mnulightning;
		private CEnhancedMenu __main_mnuscales;
		private CEnhancedMenu __main_mnuspace;
		private CEnhancedMenu __main_mnusep3;
		private CEnhancedMenu __main_mnunasa;
		private CEnhancedMenu __main_mnuweathertv;
		private CEnhancedMenu __main_mnusep4;
		private CEnhancedMenu __main_mnufind;
		//Global object declaration
		private WebBrowser.WebBrowser __main_web;
		private HTTP.WebResponse __main_response;
		private dzHW.dzHW __main_dz;
		private ControlsExDevice.Notification __main_notifier;
		private BinaryFile.BinaryFile __main_bin;
		private NotifyIconNS.NotifyIcon __main_ni;
		private WebBrowser.WebBrowser __main_web1;
		private BinaryFile.BinaryFile __main_writer;
		private System.Hardware __main_hard;
		private BinaryFile.BinaryFile __main_reader;
		private ControlsExDevice.IconList __main_iconlist;
		private HTTP.WebRequest __main_request;
		private Registry.Registry __main_reg;
		//Runtime Vars
		private object var__main_zti;
		private object var__main_digfont;
		private string[] var__main_digcolor;
		private string[,] var__main_d;
		private object var__main_buffer;
		//runtime error object
		private int err__main_parseforecast;
		private int err__main_loadinifile;
		private int err__main_getimage;
		private int err__main_onlineip;
		private int err__main_parsedata;

		[MTAThread()]
		static void Main(string[] args) {
			// The constructor does all the work, including the message loop, so Main returns only
			// once the program has ended.
			new b4p(args);
		}
		public b4p(string[] args) {
			 
			try {
				 
				CEnhancedObject = new Telnorel.EnhancedControls.CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				tdRunning = System.Threading.Thread.CurrentThread;
				b4pdir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
				cPPC = "true";
				// A CodeBase that starts with "file:\" (Windows) or "file:/" (Mono) has the "file:"
				// scheme removed so b4pdir is a plain path. cPPC stays "true" when the prefix is
				// absent, and it becomes "false" only when the prefix is present and the platform
				// is not Windows CE.
				if (b4pdir.StartsWith("file:")) {
					// Example: "file:\C:\App" loses 6 characters and becomes "C:\App", while
					// "file:/home/app" loses 5 and becomes "/home/app".
					b4pdir = b4pdir.Remove(0, b4pdir.StartsWith("file:\\") ? 6 : 5);
					if (System.Environment.OSVersion.Platform != PlatformID.WinCE) {
						cPPC = "false";
					}
				}
				// The arguments are stored before any startup sub runs so that the startup code
				// can read them.
				var__main_args = args;
				initialize();
				// Defaults are set after initialize and before __main_app_start, so the start sub
				// sees them and can override them.
				_globals();
				__main_app_start();
				if (shownForm != null) Application.Run(shownForm);
			} catch (Exception ex) {
				// Any exception thrown during startup, or one that escapes Application.Run, ends
				// up here, and the program ends once the box is dismissed.
				MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}	
		}
		/// <summary>
		/// Sets the starting value of each global and returns "" like the other subs. Where a
		/// variable is assigned twice, as var__main_rad and var__main_current are, the later
		/// assignment is the value kept.
		/// </summary>
		string _globals() {
			var__main_ver = "0.91 23-Jan-2009";
			var__main_rad = 57.29577951308238.ToString(cul);
			var__main_browser = "";
			var__main_backlight = "false";
			var__main_current = "true";
			var__main_clock = "false";
			var__main_ht = "";
			var__main_url = "";
			var__main_ip = "";
			var__main_prev_url = "";
			var__main_hemi = (-120d).ToString(cul);
			var__main_scale = 0.75.ToString(cul);
			var__main_english = "true";
			var__main_current = "true";
			var__main_inverse = "false";
			var__main_observed = "false";
			var__main_pointer = "0";
			var__main_space = "0";
			var__main_online = "false";
			var__main_rad = "57.2957795130824";
			var__main_pi = "3.14159265358979";
			var__main_pi2 = "6.28318530717958";
			var__main_zti = new byte[] {};
			var__main_digfont = new string[4];
			// New string arrays hold null elements, not "", until something fills them;
			// var__main_d holds 27 rows of 2 columns.
			var__main_digcolor = new string[9];
			var__main_d = new string[27,2];
			var__main_buffer = new byte[] {};
			return "";
		}

		/// <summary>
		/// Whatever ShowError answers, this handler returns "", so the caller cannot tell from the
		/// result whether an error happened.
		/// </summary>
		string __main_imgbutteast_click() {
			try {
				 
				__main_drawworldmap((-240d).ToString(cul));
				return "";
 
			} catch ( Exception ex ) {
				ShowError(ex, "__main_imgbutteast_click");
				return "";
			} finally {
			}
		}

		/// <summary>
		/// A control implementing IEnhancedControl registers the event itself; otherwise
		/// CEnhancedObject handles it, given the object and its name. An unknown name yields null,
		/// which fails the type test and takes the else branch.
		/// </summary>
		void AddRuntimeEvent(string name, string eventName, string subName) {
			if (htControls[name] is IEnhancedControl) {
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			} else {
				CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
			}
		}
		//compare equal with space-zero convert from dialog
		public bool CompareEqual(string lSide, string rSide) {
			// Treats "" and "0" as equal in either order: ("", "0") and ("0", "") are both true.
			// Every other pair uses ordinary string equality, so (" ", "0") is false.
			if(lSide == "" && rSide=="0" || lSide=="0" && rSide==""){
				return true;
			}else{
				return lSide == rSide;
			}
		}
		//compare equal with space-zero convert from dialog left side only
		public bool LCompareEqual(string lSide, string rSide) {
			// The mapping works in one direction only: ("", "0") is true but ("0", "") is false.
			if(lSide == "" && rSide=="0"){
				return true;
			}else{
				return lSide == rSide;
			}
		}
		//compare equal with space-zero convert from dialog right side only
		public bool RCompareEqual(string lSide, string rSide) {
			// The mirror of LCompareEqual: ("0", "") is true but ("", "0") is false.
			if(lSide=="0" && rSide==""){
				return true;
			}else{
				return lSide == rSide;
			}
		}
	 

		
		//pop up an error message
		public bool ShowError(Exception ex, string subName) {
			// The cursor is reset first so that a wait cursor does not stay on screen during the
			// error dialog.
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			// Once the program is quitting, further errors are suppressed; returning true tells
			// the caller to stop.
			if (quitFlag == true) return true;

			ArrayList disabledTimers = new ArrayList();
			//disable running timers
			foreach (DictionaryEntry de in htControls) {
				object obj = de.Value;
				// Only System.Windows.Forms.Timer instances that are currently enabled are paused
				// and recorded, so timers that were already off stay off afterward.
				if (obj is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)obj).Enabled == true) {
					((System.Windows.Forms.Timer)obj).Enabled = false;
					disabledTimers.Add(obj);
				}
			}

			// Answering No sets quitFlag and closes mainForm, and the method returns true; Yes
			// falls through to restart the timers and return false.
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No) {
				quitFlag = true;
				if (mainForm != null) {
					mainForm.Close();
				}
				//nothing is running after close
				return true;
			}

			//enable previously disabled timers
			foreach (System.Windows.Forms.Timer t in disabledTimers) {
				t.Enabled = true;
			}
			return false;
		}

		//end the app
		public void CloseProgram() {
			// quitFlag is set first so that any error raised during teardown is silenced by
			// ShowError.
			quitFlag = true;
			shownForm = null;
			// htShemotAzamim is cleared only when it exists.
			if (CEnhancedObject.htShemotAzamim != null) CEnhancedObject.htShemotAzamim.Clear();
			// Streams are closed and the stream table is emptied before any controls are touched.
			foreach (DictionaryEntry de in htStreams) {
				((IStream)de.Value).Close();
			}
			htStreams.Clear();
			foreach (DictionaryEntry de in htControls) {
				object obj = de.Value;
				// Every form other than mainForm is closed, and timers are disabled before they
				// are disposed.
				if (obj is Telnorel.EnhancedControls.CEnhancedForm && obj != mainForm) {
					((Telnorel.EnhancedControls.CEnhancedForm)obj).Close();
				} else if (obj is System.Windows.Forms.Timer) {
					((System.Windows.Forms.Timer)obj).Enabled = false;
				}
				// Each entry implementing IDisposable is disposed, mainForm included; a failing
				// Dispose is swallowed so the remaining entries are still handled.
				try {
					if (obj != null && obj is IDisposable) ((IDisposable)obj).Dispose();
				} catch {
				}
			}
			// Once the table is cleared, names no longer resolve to controls; the collection is
			// then forced rather than left to the runtime.
			htControls.Clear();
			System.GC.Collect();
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			
		}

	}
}
