/*
 * Holds the program's shared state and its start-up path. Main builds the instance, and the
 * constructor publishes thread data, runs initialize, _globals and __main_app_start, then runs the
 * message loop on whatever form shownForm holds. The module-prefixed fields (luzi, main, newsql,
 * ini) keep controls, road-grid arrays, counters and settings that many methods read and write.
 * htControls maps each object's name to the object, and CEnhancedObject.htShemotAzamim maps it
 * back, so events can be routed by name. When the road form is shown, __luzi_main_show reads
 * settings, enables menus by account flag and level, draws the grid, loads results and then calls
 * __luzi_checkupdate, which posts the version to the update endpoint and offers a download when
 * the reply differs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Timer = System.Windows.Forms.Timer;
namespace Telnorel
{
	public partial class b4p
	{
		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);
		/// <summary>
		/// Name-to-object registry; ShowError walks it to pause timers, CloseProgram walks it to
		/// close and dispose everything, and each HTTP helper stores its new objects here by
		/// variable name.
		/// </summary>
		public Hashtable htSubs = new Hashtable();
		public CHtControls htControls = new CHtControls();
		public ASCIIEncoding ae = new ASCIIEncoding();
		public string sender = "";
		/// <summary>
		/// Every value is closed as an IStream by CloseProgram, so only stream objects may be put
		/// here.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		private HTTP.WebRequest __luzi_request;
		private HTTP.WebResponse __luzi_response;
		private Bitwise.Bitwise __luzi_bit;
		private BinaryFile.BinaryFile __luzi_binaryfile;
		private BinaryFile.BinaryFile __luzi_binwriter;
		private Bitwise.Bitwise __main_bit;
		private FormLib.FormLib __main_flb;
		private Door.Object __main_obj1;
		private ProgressBar.ProgressBar __main_progressbar1;
		private BinaryFile.BinaryFile __main_reader;
		private HTTP.WebRequest __main_request;
		private HTTP.WebResponse __main_response;
		private BinaryFile.BinaryFile __main_binwriter;
		private Common.Crypto __main_crypto;
		private BinaryFile.BinaryFile __main_writer;
		private B4PSQL.Command __newsql_command;
		private B4PSQL.Connection __newsql_connection;
		private B4PSQL.DataReader __newsql_data;
		private Random rnd = new Random();
		/// <summary>
		/// Copied into var__luzi_dy and var__luzi_dx each time the road form is shown.
		/// </summary>
		public int screenY = 268;
		public int screenX = 238;
		public string icon = "";
		/// <summary>
		/// String grids sized in _globals: dl has first dimension 101, dyz, xl and jy have 60, and
		/// all have second dimension 7.
		/// </summary>
		private string[ , ] var__luzi_dl;
		private string[ , ] var__luzi_dyz;
		private string[ , ] var__luzi_xl;
		private string[ , ] var__luzi_jy;
		/// <summary>
		/// Coordinate arrays sized in _globals to match the grids: lx and lxyuche 101, lxdayan,
		/// lxxiaolu and lxjiayou 60, the ly arrays 7, and lyyuche 8 to match yc.
		/// </summary>
		private double[] var__luzi_lx;
		private double[] var__luzi_ly;
		private double[] var__luzi_lxdayan;
		private double[] var__luzi_lydayan;
		private double[] var__luzi_lxxiaolu;
		private double[] var__luzi_lyxiaolu;
		private double[] var__luzi_lxjiayou;
		private double[] var__luzi_lyjiayou;
		private double[] var__luzi_lxyuche;
		private double[] var__luzi_lyyuche;
		private string[ , ] var__luzi_yc;
		private byte[] var__luzi_buffer;
		private string[] var__luzi_values;
		private double[ , ] var__luzi_zhuma10;
		private bool var__luzi_gaoshenlvflag;
		private double var__luzi_x1;
		private double var__luzi_y1;
		private double var__luzi_dyzx1;
		private double var__luzi_dyzy1;
		private double var__luzi_xlx1;
		private double var__luzi_xly1;
		private double var__luzi_jyx1;
		private double var__luzi_jyy1;
		private double var__luzi_time_num;
		private double var__luzi_time_num_token;
		private double var__luzi_time_end;
		private double var__luzi_zuopianyi;
		private double var__luzi_zuopianyi_dyz;
		private double var__luzi_zuopianyi_xl;
		private double var__luzi_zuopianyi_jy;
		private double var__luzi_ycx1;
		private double var__luzi_ycy1;
		private double var__luzi_dx;
		private double var__luzi_dy;
		private double var__luzi_wins;
		private double var__luzi_losts;
		private double var__luzi_win;
		private double var__luzi_lost;
		private double var__luzi_deleteid;
		private double var__luzi_stroke;
		private short var__luzi_bpnum;
		private short var__luzi_wrongnumber;
		private short var__luzi_rightnumber;
		private short var__luzi_forestrb;
		private short var__luzi_forestrp;
		private short var__luzi_lastbet;
		private bool var__luzi_gezhongflag;
		private bool var__luzi_touweiflag;
		private bool var__luzi_handbetflag;
		private bool var__luzi_warningflag;
		private bool var__luzi_zhuma2;
		private double var__luzi_zf2long;
		private double var__luzi_backnumber;
		private bool var__luzi_firstluzi;
		private string var__luzi_appname = "";
		private string var__luzi_emailname = "";
		private string var__luzi_companyname = "";
		private string var__luzi_versionnumber = "";
		private string var__luzi_versionluzi = "";
		private string var__luzi_oldbpstr = "";
		private string var__luzi_bps = "";
		private string var__luzi_dyzstr = "";
		private string var__luzi_xlstr = "";
		private string var__luzi_jystr = "";
		private string var__luzi_d31 = "";
		private string var__luzi_d22 = "";
		private string var__luzi_d40 = "";
		private string var__luzi_ed2 = "";
		private string var__luzi_prebps = "";
		private string var__luzi_forecastbp = "";
		private string var__luzi_key = "";
		private string var__luzi_str_query = "";
		private string var__luzi_czfstrx = "";
		private string var__luzi_forestrx = "";
		private string var__luzi_newforestrx = "";
		private string var__luzi_reference = "";
		private byte[] var__main_buffer;
		private string var__main_name = "";
		private string var__main_pwd = "";
		private string var__main_usertoken = "";
		private string var__main_key = "";
		private string var__main_flag = "";
		private string var__main_yaoqinma = "";
		private string[] var__main_words;
		private string[] var__main_it;
		private string[] var__main_jt;
		private double var__main_vip;
		private string var__main_str_query = "";
		private double var__main_loginerror;
		private string var__main_databasefile = "";
		private string var__main_password = "";
		private string var__main_httptokenchecklink = "";
		private string var__main_linkdb = "";
		private string var__main_httpselectlink = "";
		private string var__main_httpupdate = "";
		private string var__main_imgcodeurl = "";
		private string var__main_httpreference = "";
		private string var__main_httpsearch = "";
		private string[] var__newsql_values;
		private string[] var__newsql_content;
		private string[] var__newsql_spnam;
		private string[] var__newsql_selspnam;
		private string[] var__newsql_sptyp;
		private string[] var__newsql_selsptyp;
		private string[] var__newsql_spnull;
		private string[] var__newsql_spdefault;
		private string[] var__newsql_sppk;
		private bool var__newsql_changeflag;
		private byte var__newsql_turnflag;
		private bool var__newsql_dflag;
		private string var__newsql_sqldatabasefile = "";
		private string var__newsql_sqlpassword = "";
		private byte[] var__ini_num;
		private byte[] var__ini_cnum;
		private byte var__ini_ininum;
		private byte var__ini_addnum;
		private byte var__ini_caddnum;
		/// <summary>
		/// Per-method failure markers: a method's catch stores its ecommand value here and calls
		/// the method again, and the re-entered call reads the marker, clears it and takes its
		/// failure path.
		/// </summary>
		private int err_luzi_httpcheckupdate;
		private int err_luzi_writebps;
		private int err_luzi_getnetrefrernce;
		private int err_main_mainrun;
		private int err_main_httpselect;
		private int err_main_httplogselect;
		private int err_main_httptokencheck;
		private int err_main_httpreginsert;
		private int err_main_httpregselect;
		private int err_main_downloadfile;
		private int err_main_httpchangepassword;
		private int err_newsql_getsqlparams;
		private int err_newsql_savedatarecord;
		/// <summary>
		/// Scale factors for control positions, both fixed at 1.0.
		/// </summary>
		public const double fixX = 1.0;
		public const double fixY = 1.0;
		/// <summary>
		/// shownForm is the form handed to Application.Run; mainForm is closed when the user
		/// declines to continue after an error.
		/// </summary>
		public Telnorel.EnhancedControls.CEnhancedForm mainForm;
		public Telnorel.EnhancedControls.CEnhancedForm shownForm;
		public Telnorel.EnhancedControls.CEnhancedObject CEnhancedObject;
		public CaseInsensitiveComparer caseNotCompare;
		public Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		/// <summary>
		/// Set by ShowError on No and by CloseProgram; while true, ShowError returns at once
		/// without a dialog.
		/// </summary>
		public bool quitFlag;
		private Other Other;
		/// <summary>
		/// Locals saved by a catch block so that the re-entered method can restore them.
		/// </summary>
		private object[] localVars;
		public string dateFormat;
		public string timeFormat;
		public string b4pdir;
		/// <summary>
		/// Parsed with bool.Parse into the cPPC thread slot, so it must stay "true" or "false".
		/// </summary>
		public static string cPPC;
		public Thread tdRunning;
		public Exception lastError;
		public ArrayList alFormsDisplayOrder;
		/// <summary>
		/// Culture passed to the Parse and ToString calls in this class, so number text is read and
		/// written with one format.
		/// </summary>
		public static CultureInfo cul;
		private string[] var__main_args;
		/// <summary>
		/// Windows Forms needs a single-threaded apartment. The constructor does all the work,
		/// including the message loop, so the new object isn't used after it returns.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			new b4p(args);
		}

		/// <summary>
		/// Controls that implement IEnhancedControl register the event themselves. Anything else in
		/// htControls, such as library objects, is registered through CEnhancedObject under its
		/// name.
		/// </summary>
		private void AddRuntimeEvent(string name, string eventName, string subName)
		{
			if (htControls[name] is IEnhancedControl) {
				((IEnhancedControl) htControls[name]).AddRunTimeEvent(eventName, subName);
			} else {
				CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
			}
		}

		/// <summary>
		/// Treats "" and "0" as equal in either order, so an unset value matches zero: ("","0") and
		/// ("0","") give true, and other pairs use ordinary string equality.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide)
		{
			if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == "")) {
				return true;
			} else {
				return (lSide == rSide);
			}
		}

		/// <summary>
		/// One-sided form: ("","0") is true but ("0","") is false, so an empty left side matches
		/// only a literal "0" on the right.
		/// </summary>
		public  bool LCompareEqual(string lSide, string rSide)
		{
			if (lSide == "" && rSide == "0") {
				return true;
			} else {
				return (lSide == rSide);
			}
		}

		/// <summary>
		/// Mirror of LCompareEqual: ("0","") is true, ("","0") is false.
		/// </summary>
		public  bool RCompareEqual(string lSide, string rSide)
		{
			if (lSide == "0" && rSide == "") {
				return true;
			} else {
				return (lSide == rSide);
			}
		}

		/// <summary>
		/// Returns true when the program is stopping and false when the user chose to continue.
		/// Callers in this class ignore the result and return "" either way.
		/// </summary>
		public bool ShowError(Exception ex, string subName)
		{
			Cursor.Current = Cursors.Default;
			// During shutdown, errors raised while closing controls would otherwise each open a
			// dialog.
			if (quitFlag) return true;
			// Only timers that were running are recorded, so resuming restores exactly those and
			// leaves already-disabled timers off.
			ArrayList alStoppedTimers = new ArrayList();
			object objControl;
			foreach (DictionaryEntry de in htControls) {
				objControl = de.Value;
				if (objControl is Timer) {
					if (((Timer)objControl).Enabled) {
						((Timer)objControl).Enabled = false;
						alStoppedTimers.Add(objControl);
					}
				}
			}
			// DialogResult.No marks the program as quitting and closes the main form. Any other
			// answer restarts the paused timers.
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.No) {
				quitFlag = true;
				if (mainForm != null) {
					mainForm.Close();
				}
				return true;
			} else {
				foreach (Timer timerCurrent in alStoppedTimers) {
					timerCurrent.Enabled = true;
				}
				return false;
			}
		}

		/// <summary>
		/// quitFlag is set first so that errors raised while disposing produce no prompts. The name
		/// map and streams are cleared before the controls are released.
		/// </summary>
		public void CloseProgram()
		{
			quitFlag = true;
			shownForm = null;
			if (CEnhancedObject.htShemotAzamim != null) {
				CEnhancedObject.htShemotAzamim.Clear();
			}
			foreach (DictionaryEntry deCurrent in htStreams) {
				((IStream) deCurrent.Value).Close();
			}
			htStreams.Clear();
			object objCurrent;
			foreach (DictionaryEntry deCurrent in htControls) {
				objCurrent = deCurrent.Value;
				// The main form isn't closed here, but like every other IDisposable entry it is
				// disposed just below; ExitThread then ends the message loop.
				if (objCurrent is CEnhancedForm && objCurrent != mainForm) {
					((CEnhancedForm)objCurrent).Close();
				}
				else if (objCurrent is Timer) {
					((Timer)objCurrent).Enabled = false;
				}
				// A Dispose failure is swallowed so that one bad control can't stop the rest of
				// the loop.
				try {
					if (objCurrent != null && objCurrent is IDisposable) {
						((IDisposable)objCurrent).Dispose();
					}
				} catch {}
			}
			htControls.Clear();
			GC.Collect();
			Application.ExitThread();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The order matters: b4pdir is set before _globals because the database paths are built
		/// from it, and _globals runs before __main_app_start so that the start-up code sees
		/// initialised values.
		/// </summary>
		public b4p(string[] args)
		{
			try {
				CEnhancedObject = new CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				tdRunning = Thread.CurrentThread;
				b4pdir = Application.StartupPath;
				cPPC = "false";
				cul = CultureInfo.InvariantCulture;
				alFormsDisplayOrder = new ArrayList();
				// Named slots give code on this thread the platform flag, the optimised flag, this
				// instance and a version number.
				Thread.SetData(Thread.GetNamedDataSlot("cPPC"), bool.Parse(cPPC));
				Thread.SetData(Thread.GetNamedDataSlot("optimized"), true);
				Thread.SetData(Thread.GetNamedDataSlot("b4p"), this);
				Thread.SetData(Thread.GetNamedDataSlot("version"), 6.9);
				var__main_args = args;
				initialize();
				_globals();
				__main_app_start();
				// If start-up leaves shownForm null, no message loop runs and the program ends
				// when the constructor returns.
				if (shownForm != null) {
					Application.Run(shownForm);
				}
			} catch (Exception ex) {
				MessageBox.Show("Error loading program.\n"+ex.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Sets every module variable to its starting value and allocates the arrays. It returns ""
		/// because Basic4ppc subs return strings.
		/// </summary>
		private string _globals()
		{
			var__luzi_appname = "运佳中国 八卦九宫";
			var__luzi_emailname = "contact@mail.example";
			var__luzi_companyname = "QuanoNex 2000-2020";
			var__luzi_versionnumber = "V1.7.2 VIP珍藏版";
			var__luzi_versionluzi = "1.70";
			var__luzi_gaoshenlvflag = true;
			var__luzi_x1 = 1.0;
			var__luzi_y1 = 1.0;
			var__luzi_win = 0.0;
			var__luzi_wins = 0.0;
			var__luzi_lost = 0.0;
			var__luzi_losts = 0.0;
			var__luzi_deleteid = 1.0;
			var__luzi_dl = new string[101, 7];
			var__luzi_dyz = new string[60, 7];
			var__luzi_xl = new string[60, 7];
			var__luzi_jy = new string[60, 7];
			var__luzi_lx = new double[101];
			var__luzi_ly = new double[7];
			var__luzi_lxdayan = new double[60];
			var__luzi_lydayan = new double[7];
			var__luzi_lxxiaolu = new double[60];
			var__luzi_lyxiaolu = new double[7];
			var__luzi_lxjiayou = new double[60];
			var__luzi_lyjiayou = new double[7];
			var__luzi_lxyuche = new double[101];
			var__luzi_lyyuche = new double[8];
			var__luzi_yc = new string[101, 8];
			var__luzi_stroke = 1.0;
			var__luzi_key = "YOUR_API_KEY";
			var__luzi_str_query = "luzi8master";
			// Zero-length arrays rather than null, so later code can read their length before the
			// first real assignment.
			var__luzi_buffer = new byte[0];
			var__luzi_values = new string[0];
			// Only rows 1–9 of columns 1 and 2 are filled; row 0 and column 0 stay 0. Column 1
			// runs 1, 2, 4, 6, 10, 16, 24, 32, 32, and column 2 is 0 for rows 1–3, then 2, 4, 8,
			// 16, 32, 64. Row 5, for example, gives 10 and 4.
			var__luzi_zhuma10 = new double[10, 3];
			var__luzi_zhuma10[1, 1] = 1.0;
			var__luzi_zhuma10[2, 1] = 2.0;
			var__luzi_zhuma10[3, 1] = 4.0;
			var__luzi_zhuma10[4, 1] = 6.0;
			var__luzi_zhuma10[5, 1] = 10.0;
			var__luzi_zhuma10[6, 1] = 16.0;
			var__luzi_zhuma10[7, 1] = 24.0;
			var__luzi_zhuma10[8, 1] = 32.0;
			var__luzi_zhuma10[9, 1] = 32.0;
			var__luzi_zhuma10[1, 2] = 0.0;
			var__luzi_zhuma10[2, 2] = 0.0;
			var__luzi_zhuma10[3, 2] = 0.0;
			var__luzi_zhuma10[4, 2] = 2.0;
			var__luzi_zhuma10[5, 2] = 4.0;
			var__luzi_zhuma10[6, 2] = 8.0;
			var__luzi_zhuma10[7, 2] = 16.0;
			var__luzi_zhuma10[8, 2] = 32.0;
			var__luzi_zhuma10[9, 2] = 64.0;
			var__luzi_zf2long = 0.0;
			var__luzi_backnumber = 0.0;
			var__main_buffer = new byte[0];
			var__main_key = "YOUR_API_KEY";
			var__main_str_query = "luzi8master";
			// The database file luzi8 sits in the startup directory; the newsql module builds the
			// same path.
			var__main_databasefile = b4pdir + "\\luzi8";
			var__main_password = "YOUR_DB_PASSWORD";
			var__main_words = new string[0];
			var__main_it = new string[0];
			var__main_jt = new string[0];
			// TELNOREL_SERVER, when set, replaces the server's base address.
			string server = Environment.GetEnvironmentVariable("TELNOREL_SERVER") ?? "https://new.server.example";
			var__main_httptokenchecklink = server + "/depass/xregister/login/basic4ppcLogin.php";
			var__main_linkdb = server + "/depass/xregister/login/basic4ppc.php";
			var__main_httpselectlink = server + "/depass/xregister/login/basic4ppcLogin.php";
			var__main_httpupdate = server + "/depass/xregister/login/update.php";
			var__main_imgcodeurl = server + "/images/imgcode.png";
			var__main_httpreference = server + "/depass/xregister/login/referencesearch.php";
			var__newsql_values = new string[0];
			var__newsql_content = new string[0];
			var__newsql_spnam = new string[0];
			var__newsql_selspnam = new string[0];
			var__newsql_sptyp = new string[0];
			var__newsql_selsptyp = new string[0];
			var__newsql_spnull = new string[0];
			var__newsql_spdefault = new string[0];
			var__newsql_sppk = new string[0];
			var__newsql_sqldatabasefile = b4pdir + "\\luzi8";
			var__newsql_sqlpassword = "YOUR_DB_PASSWORD";
			// The ini module uses an 18-byte array and a 4-byte array.
			var__ini_num = new byte[18];
			var__ini_cnum = new byte[4];
			return "";
		}

		/// <summary>
		/// Runs every time the road form is shown. It resets the drawing cursors, applies licence
		/// gating, draws the grid, reloads the stored results and finally checks for updates.
		/// </summary>
		private string __luzi_main_show()
		{
			string var__luzi_type = "";
			string var__luzi_vip = "";
			try {
				var__luzi_firstluzi = true;
				var__luzi_type = var__main_flag;
				var__luzi_vip = var__main_vip.ToString(cul);
				// Both settings are read as text through __newsql_sqlreadzhangma and must parse as
				// a double and a bool. A parse failure jumps to the catch, which skips gating,
				// drawing and loading.
				var__luzi_zf2long = double.Parse(__newsql_sqlreadzhangma("ZF2long"), cul);
				var__luzi_zhuma2 = bool.Parse(__newsql_sqlreadzhangma("zhuma2"));
				__luzi_readchoise();
				// The gating applies only to these cases. Flag F with level 0 disables seven
				// menus. Flag F with level 999 leaves qkyw enabled and disables the other six.
				// Flag T with level 999 disables only buylience. Any other combination leaves
				// every menu as it was. A level of 999.0 formats as "999", so it matches.
				if (LCompareEqual(var__luzi_type, "F") && LCompareEqual(var__luzi_vip, "0")) {
					__luzi_qkyw.Enabled = bool.Parse("false".ToLower(cul));
					__luzi_tjzn.Enabled = bool.Parse("false".ToLower(cul));
					__luzi_wxbj.Enabled = bool.Parse("false".ToLower(cul));
					__luzi_tdsz.Enabled = bool.Parse("false".ToLower(cul));
					__luzi_bgjg.Enabled = bool.Parse("false".ToLower(cul));
					__luzi_jdpl.Enabled = bool.Parse("false".ToLower(cul));
					__luzi_sddw.Enabled = bool.Parse("false".ToLower(cul));
				} else if (LCompareEqual(var__luzi_type, "F") && LCompareEqual(var__luzi_vip, "999")) {
					__luzi_qkyw.Enabled = bool.Parse("true".ToLower(cul));
					__luzi_tjzn.Enabled = bool.Parse("false".ToLower(cul));
					__luzi_wxbj.Enabled = bool.Parse("false".ToLower(cul));
					__luzi_tdsz.Enabled = bool.Parse("false".ToLower(cul));
					__luzi_bgjg.Enabled = bool.Parse("false".ToLower(cul));
					__luzi_jdpl.Enabled = bool.Parse("false".ToLower(cul));
					__luzi_sddw.Enabled = bool.Parse("false".ToLower(cul));
				} else if (LCompareEqual(var__luzi_type, "T") && LCompareEqual(var__luzi_vip, "999")) {
					__luzi_buylience.Enabled = bool.Parse("false".ToLower(cul));
				}
				// Screen size is copied into the drawing extents, and every grid cursor returns to
				// 1, so a re-shown form redraws from the first cell.
				var__luzi_dy = screenY;
				var__luzi_dx = screenX;
				var__luzi_zuopianyi = 0.0;
				var__luzi_x1 = 1.0;
				var__luzi_y1 = 1.0;
				var__luzi_dyzx1 = 1.0;
				var__luzi_dyzy1 = 1.0;
				var__luzi_xlx1 = 1.0;
				var__luzi_xly1 = 1.0;
				var__luzi_jyx1 = 1.0;
				var__luzi_jyy1 = 1.0;
				var__luzi_ycx1 = 1.0;
				var__luzi_ycy1 = 1.0;
				// The choice setting is read before drawing, the grid is drawn before the results
				// are loaded onto it, and the network check comes last, after the form is
				// populated.
				__luzi_readzmchoise();
				__luzi_main.ForeLayer = true;
				__luzi_drawgird();
				__luzi_readbps();
				__luzi_checkupdate();
				return "";
			} catch (Exception __ex__) {
				ShowError(__ex__, "_luzi_main_show");
				return "";
			}
		}

		/// <summary>
		/// Sends the local version to the server and compares the reply with the local version
		/// text. Any reply not matching that text exactly, an empty one included, shows the update
		/// prompt; "0", the answer after a network failure, shows none.
		/// </summary>
		private string __luzi_checkupdate()
		{
			string var__luzi_data = "";
			string var__luzi_value = "";
			string __ret__;
			try {
				// The version text is parsed as a double and truncated to short, so "1.70" is sent
				// as 1, and "" is sent as 0.
				var__luzi_data = __luzi_httpcheckupdate((short) ((var__luzi_versionluzi == "") ? 0.0 : double.Parse(var__luzi_versionluzi, cul)));
				if (var__luzi_data != "0" && !CompareEqual(var__luzi_data, var__luzi_versionluzi)) {
					// The MessageBox result is cast to int and kept as text. DialogResult.Yes has
					// the value 6, so "6" means the user accepted and the download page is opened.
					var__luzi_value = ((int) MessageBox.Show("监测到有更新的版本，版本号是：" + var__luzi_data + "。请及时更新!", "quanonex QQ:100000001", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1)).ToString(cul);
					if (LCompareEqual(var__luzi_value, "6")) {
						Other.Shell("iexplore.exe", "http://download.example/uploads/soft/180829/baguajiugong.zip");
					}
				}
				__ret__ = "";
			} catch (Exception __ex__) {
				ShowError(__ex__, "_luzi_checkupdate");
				__ret__ = "";
			}
			return __ret__;
		}

		/// <summary>
		/// Posts the version to the update endpoint and returns the parsed reply. ecommand becomes
		/// 1 once the request work starts. A later exception saves the locals, sets
		/// err_luzi_httpcheckupdate to 1 and calls this method again. That call sees the marker,
		/// clears it, shows the network message and returns "0" without retrying. Exceptions raised
		/// before ecommand is set go to ShowError and return "".
		/// </summary>
		private string __luzi_httpcheckupdate(short var__luzi_vers)
		{
			string var__luzi_str = "";
			string var__luzi_retstr = "";
			int ecommand = 0;
			try {
				if (err_luzi_httpcheckupdate > 0) {
					var__luzi_retstr = (string) localVars[1];
					var__luzi_str = (string) localVars[0];
					if (err_luzi_httpcheckupdate == 1) {
						err_luzi_httpcheckupdate = 0;
						MessageBox.Show("网络故障延迟或测试服务器现在负荷过重，请稍后再试，谢谢!", "quanonex QQ:100000001", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						return "0";
					}
				}
				ecommand = 1;
				// Each helper object is re-created per call. The old object's name entry is
				// removed first, and the new one is stored in both maps, so MetapelEruim can route
				// its events by name.
				if (htControls["__luzi_request"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_request"]);
				}
				__luzi_request = new HTTP.WebRequest(var__main_httpupdate);
				htControls["__luzi_request"] = __luzi_request;
				CEnhancedObject.htShemotAzamim[__luzi_request] = "__luzi_request";
				__luzi_request.Response += new System.EventHandler(CEnhancedObject.MetapelEruim);
				__luzi_request.Method = "POST";
				__luzi_request.ContentType = "application/x-www-form-urlencoded";
				// The body is the key, then "&update &", then the version digits; for version 1
				// that is key + "&update &1".
				var__luzi_str = var__luzi_key + "&update &" + var__luzi_vers.ToString(cul);
				if (htControls["__luzi_bit"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_bit"]);
				}
				__luzi_bit = new Bitwise.Bitwise();
				htControls["__luzi_bit"] = __luzi_bit;
				CEnhancedObject.htShemotAzamim[__luzi_bit] = "__luzi_bit";
				// The body is converted over its full length, and ContentLength is taken from the
				// byte count before the request stream is opened and written.
				var__luzi_buffer = __luzi_bit.StringToBytes(var__luzi_str, 0, (int) ((double) var__luzi_str.Length));
				__luzi_request.ContentLength = (long) ((double) var__luzi_buffer.GetLength(0));
				if (htControls["__luzi_binaryfile"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_binaryfile"]);
				}
				__luzi_binaryfile = new BinaryFile.BinaryFile(__luzi_request.GetStream(), true);
				htControls["__luzi_binaryfile"] = __luzi_binaryfile;
				CEnhancedObject.htShemotAzamim[__luzi_binaryfile] = "__luzi_binaryfile";
				__luzi_binaryfile.WriteBytes(var__luzi_buffer);
				if (htControls["__luzi_response"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_response"]);
				}
				__luzi_response = new HTTP.WebResponse();
				htControls["__luzi_response"] = __luzi_response;
				CEnhancedObject.htShemotAzamim[__luzi_response] = "__luzi_response";
				__luzi_response.Stream += new System.EventHandler(CEnhancedObject.MetapelEruim);
				// GetResponse sends the request; the whole body is read as a string, the response
				// is closed, and the text is trimmed by __luzi_loginparsejson.
				__luzi_response.Value = __luzi_request.GetResponse();
				var__luzi_retstr = __luzi_response.GetString();
				__luzi_response.Close();
				return __luzi_loginparsejson(var__luzi_retstr);
			} catch (Exception __ex__) {
				if (ecommand > 0) {
					lastError = __ex__;
					err_luzi_httpcheckupdate = ecommand;
					localVars = new object[]{var__luzi_str, var__luzi_retstr};
					return __luzi_httpcheckupdate(var__luzi_vers);
				} else {
					ShowError(__ex__, "_luzi_httpcheckupdate");
					return "";
				}
			}
		}

		/// <summary>
		/// Strips 6 characters from the front and 4 from the end, then, if more than one character
		/// remains, drops the first and the last. For example, "123456\"1.80\"7890" becomes
		/// "\"1.80\"7890", then "\"1.80\"", and finally "1.80". Input shorter than 10 characters
		/// makes Remove throw, which shows an error and returns "".
		/// </summary>
		private string __luzi_loginparsejson(string var__luzi_json)
		{
			try {
				var__luzi_json = var__luzi_json.Remove(0, 6);
				var__luzi_json = var__luzi_json.Remove((int) (var__luzi_json.Length - 4.0), 4);
				if (var__luzi_json.Length > 1.0) {
					var__luzi_json = Other.SubString(var__luzi_json, 1, (int) (var__luzi_json.Length - 2.0));
				}
				return var__luzi_json;
			} catch (Exception __ex__) {
				ShowError(__ex__, "_luzi_loginparsejson");
				return "";
			}
		}
	}
}
