/*
 * Builds the two windows, the road-display form (__luzi_*) and the login form (__main_*), with all
 * their controls, image lists, timers and menus, and registers them by name. initialize first
 * fills htSubs so that each routine can be found by a string key equal to its own name. It then
 * sets screenX, screenY and the icon, and builds the road form's members followed by the login
 * form's. Each control is configured and stored in htControls under the same string as its name
 * property, and visual controls are also added to their form's Controls. Menus name their parent
 * by that key through AddToObject, and each parent is registered before any child names it. The
 * image lists are ArrayLists whose meaning depends on the position of each entry.
 */
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Telnorel.EnhancedControls;


namespace Telnorel
{	
	public partial class b4p {		
		/// <summary>
		/// Road-display window. Its image buttons, pictures and top-level menus are all attached to
		/// it, either through Controls.Add or through AddToObject with the key "__luzi_main".
		/// </summary>
		CEnhancedForm __luzi_main;
		/// <summary>
		/// Normal and pressed bitmaps for the road window's six image buttons, stored in pairs with
		/// the normal image at the even index and the pressed image at the odd index. The order is
		/// preBank 0/1, prePlay 2/3, Bank 4/5, Play 6/7, Back 8/9 and clear 10/11, so Play is at 6
		/// and PlayDown at 7.
		/// </summary>
		ArrayList __luzi_imgbtn;
		CEnhancedImageButton __luzi_imgbtnclear;
		CEnhancedImageButton __luzi_imgbtnback;
		CEnhancedImageButton __luzi_imgbtnplay;
		CEnhancedImageButton __luzi_imgbtnbank;
		CEnhancedImageButton __luzi_imgpreplay;
		CEnhancedImageButton __luzi_imgprebank;
		/// <summary>
		/// Starts disabled with a 500 ms interval, the same as __luzi_timer1. Its tick routine is
		/// registered in htSubs as __luzi_timer2_tick.
		/// </summary>
		CEnhancedTimer __luzi_timer2;
		/// <summary>
		/// __luzi_imgplay and __luzi_imgbank occupy the same 60 by 60 square and both start hidden,
		/// so which one shows is decided entirely by their Visible flags.
		/// </summary>
		CEnhancedImage __luzi_imgplay;
		CEnhancedImage __luzi_imgbank;
		CEnhancedTimer __luzi_timer1;
		/// <summary>
		/// Root of the first top-level menu, which holds change password, buy licence, a hyphen
		/// entry and about, in that order.
		/// </summary>
		CEnhancedMenu __luzi_menu1;
		CEnhancedMenu __luzi_changepass;
		CEnhancedMenu __luzi_buylience;
		CEnhancedMenu __luzi_menu2;
		CEnhancedMenu __luzi_mnuabout;
		/// <summary>
		/// Second top-level menu. It holds seven entries, each of which has a matching _click
		/// routine registered in htSubs.
		/// </summary>
		CEnhancedMenu __luzi_choise;
		CEnhancedMenu __luzi_qkyw;
		CEnhancedMenu __luzi_tjzn;
		CEnhancedMenu __luzi_wxbj;
		CEnhancedMenu __luzi_tdsz;
		CEnhancedMenu __luzi_bgjg;
		CEnhancedMenu __luzi_jdpl;
		CEnhancedMenu __luzi_sddw;
		/// <summary>
		/// Third top-level menu. It holds four entries (xiaoshu, shenjin, mabao, zhangma), each
		/// with a _click routine in htSubs.
		/// </summary>
		CEnhancedMenu __luzi_zhuma;
		CEnhancedMenu __luzi_xiaoshu;
		CEnhancedMenu __luzi_shenjin;
		CEnhancedMenu __luzi_mabao;
		CEnhancedMenu __luzi_zhangma;
		/// <summary>
		/// Login window. It is built after the whole road window, and most of its members start
		/// hidden.
		/// </summary>
		CEnhancedForm __main_form1;
		CEnhancedImageButton __main_imgbackluzi;
		CEnhancedImageButton __main_imgbtnchange;
		CEnhancedImageButton __main_imgbtnregister;
		CEnhancedImageButton __main_imgbtnlogin;
		CEnhancedImage __main_imgcode;
		CEnhancedButton __main_btmobile;
		CEnhancedButton __main_btsendsms;
		CEnhancedTextBox __main_txtmahao;
		CEnhancedTextBox __main_txtdanhao;
		/// <summary>
		/// Twenty digit images followed by four button images. Digit d's pressed image is at index
		/// d and its normal image is at d + 10, so 7 is at 7 (pressed) and 17 (normal).
		/// </summary>
		ArrayList __main_llnum;
		/// <summary>
		/// Login-window backgrounds and button faces. Positions 2 to 9 form normal/pressed pairs
		/// with the normal image first.
		/// </summary>
		ArrayList __main_imagelist1;
		CEnhancedPanel __main_panelp;
		CEnhancedTextBox __main_txtuser;
		CEnhancedTextBox __main_txtpass;
		CEnhancedTextBox __main_txtpassnew;
		CEnhancedTextBox __main_txtpassre;
		CEnhancedTextBox __main_txtphone;
		CEnhancedTextBox __main_txtmail;
		CEnhancedTextBox __main_txtwechat;
		CEnhancedTextBox __main_txtqq;
		CEnhancedTextBox __main_txtverify;
		CEnhancedTextBox __main_textbox1;
		CEnhancedTextBox __main_txtphonever;
		CEnhancedImageButton __main_ibverify;
		CEnhancedLabel __main_labverify;
		/// <summary>
		/// Login-window timer. It starts disabled, and its 50 ms interval is one tenth of the road
		/// timers' 500 ms.
		/// </summary>
		CEnhancedTimer __main_timer1;
		/// <summary>
		/// Everything is set up in a fixed order. htSubs is filled completely before the first
		/// control is created. Each form exists before any control is added to its Controls
		/// collection. Each menu's parent key is already in htControls when AddToObject names it.
		/// Only Visible and Enabled flags are set here, so which controls appear at start follows
		/// from these values alone.
		/// </summary>
		private void initialize() {
			// Each key repeats the routine's name exactly. Add throws on a repeated key, so a new
			// routine needs its own key. The delegate type in each entry has to match the routine's
			// signature for the line to compile, so changing a routine's parameters also means
			// changing its entry here.
			htSubs.Add ("__ini_checkdate", new del0(__ini_checkdate));
			htSubs.Add ("__ini_checklic", new del0(__ini_checklic));
			htSubs.Add ("__ini_rechecklic", new del0(__ini_rechecklic));
			htSubs.Add ("__ini_droplic", new del0(__ini_droplic));
			htSubs.Add ("__ini_ini_check", new del2(__ini_ini_check));
			htSubs.Add ("__ini_ini_rnd", new del0(__ini_ini_rnd));
			// Entries with the __newsql_ prefix follow. Like all keys here they are plain strings,
			// so a caller that looks one up with a misspelt key gets no compile-time error.
			htSubs.Add ("__newsql_readbet", new del2(__newsql_readbet));
			htSubs.Add ("__newsql_sqlreadkey", new del0(__newsql_sqlreadkey));
			htSubs.Add ("__newsql_sqlreadzhangma", new del1(__newsql_sqlreadzhangma));
			htSubs.Add ("__newsql_sqlwritezhangma", new del2(__newsql_sqlwritezhangma));
			htSubs.Add ("__newsql_inishenjin1", new del0(__newsql_inishenjin1));
			htSubs.Add ("__newsql_inishenjin", new del0(__newsql_inishenjin));
			htSubs.Add ("__newsql_inizhuma", new del0(__newsql_inizhuma));
			htSubs.Add ("__newsql_inilastbets", new del0(__newsql_inilastbets));
			htSubs.Add ("__newsql_lockapp", new del0(__newsql_lockapp));
			htSubs.Add ("__newsql_deletedatarecord", new del3(__newsql_deletedatarecord));
			htSubs.Add ("__newsql_readdatarecord", new del2(__newsql_readdatarecord));
			htSubs.Add ("__newsql_databasereorganization", new del1(__newsql_databasereorganization));
			htSubs.Add ("__newsql_gettablecount", new del1(__newsql_gettablecount));
			htSubs.Add ("__newsql_getcolumnscount", new del1(__newsql_getcolumnscount));
			htSubs.Add ("__newsql_setdatabasepassword", new del1(__newsql_setdatabasepassword));
			htSubs.Add ("__newsql_getsqlparams", new del2(__newsql_getsqlparams));
			htSubs.Add ("__newsql_createdatatable", new del3(__newsql_createdatatable));
			htSubs.Add ("__newsql_createtableifnotexists", new del2(__newsql_createtableifnotexists));
			htSubs.Add ("__newsql_closeconnection", new del1(__newsql_closeconnection));
			htSubs.Add ("__newsql_createconnection", new del2(__newsql_createconnection));
			// Login-window routines begin here. Each of the form's four image buttons
			// (back-to-road, change, register, login) gets a buttonup and a buttondown entry, and
			// __main_ibverify gets a click entry further down.
			htSubs.Add ("__main_imgbackluzi_buttonup", new del0(__main_imgbackluzi_buttonup));
			htSubs.Add ("__main_imgbackluzi_buttondown", new del0(__main_imgbackluzi_buttondown));
			htSubs.Add ("__main_imgbtnchange_buttonup", new del0(__main_imgbtnchange_buttonup));
			htSubs.Add ("__main_imgbtnchange_buttondown", new del0(__main_imgbtnchange_buttondown));
			htSubs.Add ("__main_imgbtnregister_buttonup", new del0(__main_imgbtnregister_buttonup));
			htSubs.Add ("__main_imgbtnregister_buttondown", new del0(__main_imgbtnregister_buttondown));
			htSubs.Add ("__main_imgbtnlogin_buttonup", new del0(__main_imgbtnlogin_buttonup));
			htSubs.Add ("__main_imgbtnlogin_buttondown", new del0(__main_imgbtnlogin_buttondown));
			htSubs.Add ("__main_imgbackluzi_click", new del0(__main_imgbackluzi_click));
			htSubs.Add ("__main_httpchangepassword", new del2(__main_httpchangepassword));
			htSubs.Add ("__main_imgbtnchangeclick", new del0(__main_imgbtnchangeclick));
			htSubs.Add ("__main_displayluzi", new del0(__main_displayluzi));
			htSubs.Add ("__main_displaylogin", new del0(__main_displaylogin));
			htSubs.Add ("__main_displayreg", new del0(__main_displayreg));
			htSubs.Add ("__main_disimgcode", new del0(__main_disimgcode));
			htSubs.Add ("__main_downloadfile", new del2(__main_downloadfile));
			htSubs.Add ("__main_displayloginorreg", new del0(__main_displayloginorreg));
			htSubs.Add ("__main_loginparsejson", new del1(__main_loginparsejson));
			htSubs.Add ("__main_parsejson", new del1(__main_parsejson));
			htSubs.Add ("__main_showprogress", new del0(__main_showprogress));
			htSubs.Add ("__main_httpregselect", new del2(__main_httpregselect));
			htSubs.Add ("__main_imgbtnregisterclick", new del0(__main_imgbtnregisterclick));
			htSubs.Add ("__main_httptokencheck", new del0(__main_httptokencheck));
			htSubs.Add ("__main_httplogselect", new del1(__main_httplogselect));
			htSubs.Add ("__main_httpselect", new del2(__main_httpselect));
			htSubs.Add ("__main_imgbtnloginclick", new del0(__main_imgbtnloginclick));
			htSubs.Add ("__main_ibverify_click", new del0(__main_ibverify_click));
			htSubs.Add ("__main_verify_spam", new del0(__main_verify_spam));
			htSubs.Add ("__main_form1_close", new del0(__main_form1_close));
			htSubs.Add ("__main_mainrun", new del0(__main_mainrun));
			htSubs.Add ("__main_app_start", new del0(__main_app_start));
			htSubs.Add ("__main_ini_datafile", new del0(__main_ini_datafile));
			// Road-window routines follow the same naming pattern, __luzi_<control>_<event>. For
			// example, __luzi_imgbtnplay_click goes with the button stored below under the key
			// __luzi_imgbtnplay. Each of the six image buttons has buttonup, buttondown and click
			// entries.
			htSubs.Add ("__luzi_imgbtnclear_buttonup", new del0(__luzi_imgbtnclear_buttonup));
			htSubs.Add ("__luzi_imgbtnclear_buttondown", new del0(__luzi_imgbtnclear_buttondown));
			htSubs.Add ("__luzi_imgbtnback_buttonup", new del0(__luzi_imgbtnback_buttonup));
			htSubs.Add ("__luzi_imgbtnback_buttondown", new del0(__luzi_imgbtnback_buttondown));
			htSubs.Add ("__luzi_imgbtnplay_buttonup", new del0(__luzi_imgbtnplay_buttonup));
			htSubs.Add ("__luzi_imgbtnplay_buttondown", new del0(__luzi_imgbtnplay_buttondown));
			htSubs.Add ("__luzi_imgbtnbank_buttonup", new del0(__luzi_imgbtnbank_buttonup));
			htSubs.Add ("__luzi_imgbtnbank_buttondown", new del0(__luzi_imgbtnbank_buttondown));
			htSubs.Add ("__luzi_imgpreplay_buttonup", new del0(__luzi_imgpreplay_buttonup));
			htSubs.Add ("__luzi_imgpreplay_buttondown", new del0(__luzi_imgpreplay_buttondown));
			htSubs.Add ("__luzi_imgprebank_buttonup", new del0(__luzi_imgprebank_buttonup));
			htSubs.Add ("__luzi_imgprebank_buttondown", new del0(__luzi_imgprebank_buttondown));
			htSubs.Add ("__luzi_zhangma_click", new del0(__luzi_zhangma_click));
			htSubs.Add ("__luzi_mabao_click", new del0(__luzi_mabao_click));
			htSubs.Add ("__luzi_shenjin_click", new del0(__luzi_shenjin_click));
			htSubs.Add ("__luzi_xiaoshu_click", new del0(__luzi_xiaoshu_click));
			htSubs.Add ("__luzi_displaybet", new del1(__luzi_displaybet));
			htSubs.Add ("__luzi_sumbet", new del0(__luzi_sumbet));
			htSubs.Add ("__luzi_zhumachoise", new del1(__luzi_zhumachoise));
			htSubs.Add ("__luzi_xunhuanzfadd", new del1(__luzi_xunhuanzfadd));
			htSubs.Add ("__luzi_buylience_click", new del0(__luzi_buylience_click));
			htSubs.Add ("__luzi_getnetrefrernce", new del1(__luzi_getnetrefrernce));
			htSubs.Add ("__luzi_refsearch", new del1(__luzi_refsearch));
			htSubs.Add ("__luzi_sddw_click", new del0(__luzi_sddw_click));
			htSubs.Add ("__luzi_jdpl_click", new del0(__luzi_jdpl_click));
			htSubs.Add ("__luzi_bgjg_click", new del0(__luzi_bgjg_click));
			htSubs.Add ("__luzi_tdsz_click", new del0(__luzi_tdsz_click));
			htSubs.Add ("__luzi_wxbj_click", new del0(__luzi_wxbj_click));
			htSubs.Add ("__luzi_tjzn_click", new del0(__luzi_tjzn_click));
			htSubs.Add ("__luzi_qkyw_click", new del0(__luzi_qkyw_click));
			htSubs.Add ("__luzi_mnuabout_click", new del0(__luzi_mnuabout_click));
			htSubs.Add ("__luzi_changepass_click", new del0(__luzi_changepass_click));
			htSubs.Add ("__luzi_changepassforcheck", new del0(__luzi_changepassforcheck));
			htSubs.Add ("__luzi_response_stream", new del0(__luzi_response_stream));
			htSubs.Add ("__luzi_request_response", new del0(__luzi_request_response));
			htSubs.Add ("__luzi_tokencheck", new del0(__luzi_tokencheck));
			htSubs.Add ("__luzi_main_close", new del0(__luzi_main_close));
			htSubs.Add ("__luzi_imgbtnclear_click", new del0(__luzi_imgbtnclear_click));
			htSubs.Add ("__luzi_removex", new del1(__luzi_removex));
			htSubs.Add ("__luzi_foreliao", new del1(__luzi_foreliao));
			htSubs.Add ("__luzi_forechoise", new del1(__luzi_forechoise));
			htSubs.Add ("__luzi_writezmchoise", new del1(__luzi_writezmchoise));
			htSubs.Add ("__luzi_readzmchoise", new del0(__luzi_readzmchoise));
			htSubs.Add ("__luzi_writechoise", new del1(__luzi_writechoise));
			htSubs.Add ("__luzi_readchoise", new del0(__luzi_readchoise));
			htSubs.Add ("__luzi_readbps", new del0(__luzi_readbps));
			htSubs.Add ("__luzi_writebps", new del1(__luzi_writebps));
			htSubs.Add ("__luzi_readlastbet", new del1(__luzi_readlastbet));
			htSubs.Add ("__luzi_lastballisjs", new del1(__luzi_lastballisjs));
			htSubs.Add ("__luzi_prebp", new del0(__luzi_prebp));
			htSubs.Add ("__luzi_timer1_tick", new del0(__luzi_timer1_tick));
			htSubs.Add ("__luzi_preback", new del0(__luzi_preback));
			htSubs.Add ("__luzi_imgpreplay_click", new del0(__luzi_imgpreplay_click));
			htSubs.Add ("__luzi_imgprebank_click", new del0(__luzi_imgprebank_click));
			htSubs.Add ("__luzi_timer2_tick", new del0(__luzi_timer2_tick));
			htSubs.Add ("__luzi_mnuexit", new del0(__luzi_mnuexit));
			htSubs.Add ("__luzi_mnuclear", new del0(__luzi_mnuclear));
			htSubs.Add ("__luzi_clear", new del1(__luzi_clear));
			htSubs.Add ("__luzi_getballscols", new del1(__luzi_getballscols));
			htSubs.Add ("__luzi_drawjiayoustr", new del1(__luzi_drawjiayoustr));
			htSubs.Add ("__luzi_drawjiayou", new del1(__luzi_drawjiayou));
			htSubs.Add ("__luzi_drawxiaolustr", new del1(__luzi_drawxiaolustr));
			htSubs.Add ("__luzi_drawxiaolu", new del1(__luzi_drawxiaolu));
			htSubs.Add ("__luzi_drawdayanzaistr", new del1(__luzi_drawdayanzaistr));
			htSubs.Add ("__luzi_drawdayanzai", new del1(__luzi_drawdayanzai));
			htSubs.Add ("__luzi_drawdalubps", new del1(__luzi_drawdalubps));
			htSubs.Add ("__luzi_drawyuchebps", new del1(__luzi_drawyuchebps));
			htSubs.Add ("__luzi_yuchebps", new del1(__luzi_yuchebps));
			htSubs.Add ("__luzi_c1100", new del1(__luzi_c1100));
			htSubs.Add ("__luzi_drawdalu", new del1(__luzi_drawdalu));
			htSubs.Add ("__luzi_imgbtnback_click", new del0(__luzi_imgbtnback_click));
			htSubs.Add ("__luzi_imgbtnplay_click", new del0(__luzi_imgbtnplay_click));
			htSubs.Add ("__luzi_imgbtnbank_click", new del0(__luzi_imgbtnbank_click));
			htSubs.Add ("__luzi_clear_fore_bet", new del0(__luzi_clear_fore_bet));
			htSubs.Add ("__luzi_drawgird", new del0(__luzi_drawgird));
			htSubs.Add ("__luzi_loginparsejson", new del1(__luzi_loginparsejson));
			htSubs.Add ("__luzi_checkupdate", new del0(__luzi_checkupdate));
			htSubs.Add ("__luzi_main_show", new del0(__luzi_main_show));
			// Size values are set before any form is built, and the road layout below fits inside
			// them. The bottom button row (Top 240 plus Height 25) ends at 265, within 268. The
			// rightmost picture (Left 880 plus Width 60) ends at 940, within 960.
			screenX = 960;
			screenY = 268;
			icon = "mobile256.ico";
			// The road form is created first because its name string serves both as its htControls
			// key and as the parent key that its top-level menus pass to AddToObject.
			__luzi_main = new CEnhancedForm(this);
			__luzi_main.name = "__luzi_main";
			__luzi_main.Text = "运佳中国 1000001";
			__luzi_main.BackColor = Color.FromArgb(-2302756);
			// Fills the whole graphics surface with the form's BackColor, using the Width and
			// Height the form has at this point, before the background bitmap is assigned on the
			// next line.
			__luzi_main.graphics.FillRectangle(new SolidBrush(__luzi_main.BackColor), 0, 0, __luzi_main.Width, __luzi_main.Height);
			// Every resource name in this method carries the b4p. prefix followed by the image
			// file name, so renaming an image file means changing its string here as well.
			__luzi_main.MyBitmap = this.Other.GetBitmapFromResource("b4p.backgroundluzi.jpg");
			// AddEvents is called only after the form's properties are set. Each control below
			// that calls it follows the same order, and __main_labverify is the only control that
			// never calls it.
			__luzi_main.AddEvents();
			htControls.Add("__luzi_main", __luzi_main);
			// The add order fixes each bitmap's index. Inserting an image anywhere other than the
			// end shifts every later index by one and breaks the even/odd pairing.
			__luzi_imgbtn = new ArrayList();
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.preBank.png"));
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.preBankDown.png"));
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.prePlay.png"));
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.prePlayDown.png"));
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.Bank.png"));
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.BankDown.png"));
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.Play.png"));
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.PlayDown.png"));
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.Back.png"));
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.BackDown.png"));
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.clear.png"));
			__luzi_imgbtn.Add(this.Other.GetBitmapFromResource("b4p.clearDown.png"));
			htControls.Add("__luzi_imgbtn", __luzi_imgbtn);
			// The six road buttons share Top 240, Width 75 and Height 25 and differ only in Left
			// and bitmap. Their Left values are preplay 60, prebank 140, play 240, bank 320, back
			// 420 and clear 500. The gaps run 5, 25, 5, 25, 5 px, which groups the buttons in
			// pairs; for example prebank ends at 215 and play starts at 240.
			__luzi_imgbtnclear = new CEnhancedImageButton(this);
			__luzi_imgbtnclear.name = "__luzi_imgbtnclear";
			__luzi_imgbtnclear.Left = 500;
			__luzi_imgbtnclear.Top = 240;
			__luzi_imgbtnclear.Width = 75;
			__luzi_imgbtnclear.Height = 25;
			// The empty Text leaves the face to MyBitmap. The starting bitmap, clear.png, is the
			// normal image at index 10 of __luzi_imgbtn.
			__luzi_imgbtnclear.Text = "";
			__luzi_imgbtnclear.BackColor = Color.FromArgb(-2830136);
			__luzi_imgbtnclear.ForeColor = Color.FromArgb(-16777216);
			// Every image button in this method uses cCenterImage except __main_ibverify, which
			// uses cStretchImage.
			__luzi_imgbtnclear.imageMode = "cCenterImage";
			__luzi_imgbtnclear.Transparent = true;
			__luzi_imgbtnclear.Enabled = true;
			__luzi_imgbtnclear.Visible = true;
			__luzi_imgbtnclear.MyBitmap = this.Other.GetBitmapFromResource("b4p.clear.png");
			// A new Font is built from the current family and style with only the size changed to
			// 9. All buttons and text boxes here use 9, and only __main_labverify uses 12.
			__luzi_imgbtnclear.Font = new Font (__luzi_imgbtnclear.Font.Name, 9, __luzi_imgbtnclear.Font.Style);
			__luzi_imgbtnclear.AddEvents();
			// Visual controls join their form's Controls collection. Timers and menus skip this
			// step but are still stored in htControls.
			__luzi_main.Controls.Add(__luzi_imgbtnclear);
			htControls.Add("__luzi_imgbtnclear", __luzi_imgbtnclear);
			__luzi_imgbtnback = new CEnhancedImageButton(this);
			__luzi_imgbtnback.name = "__luzi_imgbtnback";
			__luzi_imgbtnback.Left = 420;
			__luzi_imgbtnback.Top = 240;
			__luzi_imgbtnback.Width = 75;
			__luzi_imgbtnback.Height = 25;
			__luzi_imgbtnback.Text = "";
			__luzi_imgbtnback.BackColor = Color.FromArgb(-2830136);
			__luzi_imgbtnback.ForeColor = Color.FromArgb(-16777216);
			__luzi_imgbtnback.imageMode = "cCenterImage";
			__luzi_imgbtnback.Transparent = true;
			__luzi_imgbtnback.Enabled = true;
			__luzi_imgbtnback.Visible = true;
			// Starts on Back.png, the normal image at index 8 of __luzi_imgbtn; its pressed image
			// is at index 9.
			__luzi_imgbtnback.MyBitmap = this.Other.GetBitmapFromResource("b4p.Back.png");
			__luzi_imgbtnback.Font = new Font (__luzi_imgbtnback.Font.Name, 9, __luzi_imgbtnback.Font.Style);
			__luzi_imgbtnback.AddEvents();
			__luzi_main.Controls.Add(__luzi_imgbtnback);
			htControls.Add("__luzi_imgbtnback", __luzi_imgbtnback);
			__luzi_imgbtnplay = new CEnhancedImageButton(this);
			__luzi_imgbtnplay.name = "__luzi_imgbtnplay";
			__luzi_imgbtnplay.Left = 240;
			__luzi_imgbtnplay.Top = 240;
			__luzi_imgbtnplay.Width = 75;
			__luzi_imgbtnplay.Height = 25;
			__luzi_imgbtnplay.Text = "";
			__luzi_imgbtnplay.BackColor = Color.FromArgb(-2830136);
			__luzi_imgbtnplay.ForeColor = Color.FromArgb(-16777216);
			__luzi_imgbtnplay.imageMode = "cCenterImage";
			__luzi_imgbtnplay.Transparent = true;
			__luzi_imgbtnplay.Enabled = true;
			__luzi_imgbtnplay.Visible = true;
			// Starts on Play.png, the normal image at index 6 of __luzi_imgbtn; its pressed image
			// is at index 7.
			__luzi_imgbtnplay.MyBitmap = this.Other.GetBitmapFromResource("b4p.Play.png");
			__luzi_imgbtnplay.Font = new Font (__luzi_imgbtnplay.Font.Name, 9, __luzi_imgbtnplay.Font.Style);
			__luzi_imgbtnplay.AddEvents();
			__luzi_main.Controls.Add(__luzi_imgbtnplay);
			htControls.Add("__luzi_imgbtnplay", __luzi_imgbtnplay);
			__luzi_imgbtnbank = new CEnhancedImageButton(this);
			__luzi_imgbtnbank.name = "__luzi_imgbtnbank";
			__luzi_imgbtnbank.Left = 320;
			__luzi_imgbtnbank.Top = 240;
			__luzi_imgbtnbank.Width = 75;
			__luzi_imgbtnbank.Height = 25;
			__luzi_imgbtnbank.Text = "";
			__luzi_imgbtnbank.BackColor = Color.FromArgb(-2830136);
			__luzi_imgbtnbank.ForeColor = Color.FromArgb(-16777216);
			__luzi_imgbtnbank.imageMode = "cCenterImage";
			__luzi_imgbtnbank.Transparent = true;
			__luzi_imgbtnbank.Enabled = true;
			__luzi_imgbtnbank.Visible = true;
			// Starts on Bank.png, the normal image at index 4 of __luzi_imgbtn; its pressed image
			// is at index 5.
			__luzi_imgbtnbank.MyBitmap = this.Other.GetBitmapFromResource("b4p.Bank.png");
			__luzi_imgbtnbank.Font = new Font (__luzi_imgbtnbank.Font.Name, 9, __luzi_imgbtnbank.Font.Style);
			__luzi_imgbtnbank.AddEvents();
			__luzi_main.Controls.Add(__luzi_imgbtnbank);
			htControls.Add("__luzi_imgbtnbank", __luzi_imgbtnbank);
			__luzi_imgpreplay = new CEnhancedImageButton(this);
			__luzi_imgpreplay.name = "__luzi_imgpreplay";
			__luzi_imgpreplay.Left = 60;
			__luzi_imgpreplay.Top = 240;
			__luzi_imgpreplay.Width = 75;
			__luzi_imgpreplay.Height = 25;
			__luzi_imgpreplay.Text = "";
			__luzi_imgpreplay.BackColor = Color.FromArgb(-2830136);
			__luzi_imgpreplay.ForeColor = Color.FromArgb(-16777216);
			__luzi_imgpreplay.imageMode = "cCenterImage";
			__luzi_imgpreplay.Transparent = true;
			__luzi_imgpreplay.Enabled = true;
			__luzi_imgpreplay.Visible = true;
			// Starts on prePlay.png, the normal image at index 2 of __luzi_imgbtn; its pressed
			// image is at index 3.
			__luzi_imgpreplay.MyBitmap = this.Other.GetBitmapFromResource("b4p.prePlay.png");
			__luzi_imgpreplay.Font = new Font (__luzi_imgpreplay.Font.Name, 9, __luzi_imgpreplay.Font.Style);
			__luzi_imgpreplay.AddEvents();
			__luzi_main.Controls.Add(__luzi_imgpreplay);
			htControls.Add("__luzi_imgpreplay", __luzi_imgpreplay);
			__luzi_imgprebank = new CEnhancedImageButton(this);
			__luzi_imgprebank.name = "__luzi_imgprebank";
			__luzi_imgprebank.Left = 140;
			__luzi_imgprebank.Top = 240;
			__luzi_imgprebank.Width = 75;
			__luzi_imgprebank.Height = 25;
			__luzi_imgprebank.Text = "";
			__luzi_imgprebank.BackColor = Color.FromArgb(-2830136);
			__luzi_imgprebank.ForeColor = Color.FromArgb(-16777216);
			__luzi_imgprebank.imageMode = "cCenterImage";
			__luzi_imgprebank.Transparent = true;
			__luzi_imgprebank.Enabled = true;
			__luzi_imgprebank.Visible = true;
			// Starts on preBank.png, the normal image at index 0 of __luzi_imgbtn; its pressed
			// image is at index 1.
			__luzi_imgprebank.MyBitmap = this.Other.GetBitmapFromResource("b4p.preBank.png");
			__luzi_imgprebank.Font = new Font (__luzi_imgprebank.Font.Name, 9, __luzi_imgprebank.Font.Style);
			__luzi_imgprebank.AddEvents();
			__luzi_main.Controls.Add(__luzi_imgprebank);
			htControls.Add("__luzi_imgprebank", __luzi_imgprebank);
			// Created disabled, so no tick occurs until other code sets Enabled.
			__luzi_timer2 = new CEnhancedTimer(this);
			__luzi_timer2.name = "__luzi_timer2";
			__luzi_timer2.Enabled = false;
			__luzi_timer2.Interval = 500;
			__luzi_timer2.AddEvents();
			htControls.Add("__luzi_timer2", __luzi_timer2);
			// Sits in the same square at (880, 190) as __luzi_imgbank. Its picture is dis_play.gif
			// rather than one of the .png files from the button list.
			__luzi_imgplay = new CEnhancedImage(this);
			__luzi_imgplay.name = "__luzi_imgplay";
			__luzi_imgplay.Left = 880;
			__luzi_imgplay.Top = 190;
			__luzi_imgplay.Width = 60;
			__luzi_imgplay.Height = 60;
			__luzi_imgplay.BackColor = Color.FromArgb(-657956);
			__luzi_imgplay.Enabled = true;
			// Starts hidden. Because it shares its exact bounds with __luzi_imgbank, making both
			// visible at once would stack one on top of the other.
			__luzi_imgplay.Visible = false;
			__luzi_imgplay.MyImageMode = "cCenterImage";
			__luzi_imgplay.MyBitmap = this.Other.GetBitmapFromResource("b4p.dis_play.gif");
			__luzi_imgplay.AddEvents();
			__luzi_main.Controls.Add(__luzi_imgplay);
			htControls.Add("__luzi_imgplay", __luzi_imgplay);
			// Same position, size, back colour and hidden state as __luzi_imgplay; only the bitmap
			// differs (dis_bank.gif).
			__luzi_imgbank = new CEnhancedImage(this);
			__luzi_imgbank.name = "__luzi_imgbank";
			__luzi_imgbank.Left = 880;
			__luzi_imgbank.Top = 190;
			__luzi_imgbank.Width = 60;
			__luzi_imgbank.Height = 60;
			__luzi_imgbank.BackColor = Color.FromArgb(-657956);
			__luzi_imgbank.Enabled = true;
			__luzi_imgbank.Visible = false;
			__luzi_imgbank.MyImageMode = "cCenterImage";
			__luzi_imgbank.MyBitmap = this.Other.GetBitmapFromResource("b4p.dis_bank.gif");
			__luzi_imgbank.AddEvents();
			__luzi_main.Controls.Add(__luzi_imgbank);
			htControls.Add("__luzi_imgbank", __luzi_imgbank);
			// Created disabled with the same 500 ms interval as __luzi_timer2. Its tick routine is
			// __luzi_timer1_tick.
			__luzi_timer1 = new CEnhancedTimer(this);
			__luzi_timer1.name = "__luzi_timer1";
			__luzi_timer1.Enabled = false;
			__luzi_timer1.Interval = 500;
			__luzi_timer1.AddEvents();
			htControls.Add("__luzi_timer1", __luzi_timer1);
			__luzi_menu1 = new CEnhancedMenu(this);
			__luzi_menu1.name = "__luzi_menu1";
			__luzi_menu1.Text = "菜单";
			__luzi_menu1.Enabled = true;
			__luzi_menu1.Checked = false;
			// The parent is named by its htControls key string, not passed as an object. A
			// misspelt key is therefore not caught at compile time, and the parent must already be
			// registered, as __luzi_main is above.
			__luzi_menu1.AddToObject("__luzi_main");
			__luzi_menu1.AddEvents();
			htControls.Add("__luzi_menu1", __luzi_menu1);
			// Child of __luzi_menu1, attached by key. Its click routine is registered as
			// __luzi_changepass_click.
			__luzi_changepass = new CEnhancedMenu(this);
			__luzi_changepass.name = "__luzi_changepass";
			__luzi_changepass.Text = "修改密码";
			__luzi_changepass.Enabled = true;
			__luzi_changepass.Checked = false;
			__luzi_changepass.AddToObject("__luzi_menu1");
			__luzi_changepass.AddEvents();
			htControls.Add("__luzi_changepass", __luzi_changepass);
			// Child of __luzi_menu1. Its click routine is registered as __luzi_buylience_click.
			__luzi_buylience = new CEnhancedMenu(this);
			__luzi_buylience.name = "__luzi_buylience";
			__luzi_buylience.Text = "购买授权";
			__luzi_buylience.Enabled = true;
			__luzi_buylience.Checked = false;
			__luzi_buylience.AddToObject("__luzi_menu1");
			__luzi_buylience.AddEvents();
			htControls.Add("__luzi_buylience", __luzi_buylience);
			// Its text is a single hyphen, and unlike the other menu entries it has no _click
			// routine in htSubs.
			__luzi_menu2 = new CEnhancedMenu(this);
			__luzi_menu2.name = "__luzi_menu2";
			__luzi_menu2.Text = "-";
			__luzi_menu2.Enabled = true;
			__luzi_menu2.Checked = false;
			__luzi_menu2.AddToObject("__luzi_menu1");
			__luzi_menu2.AddEvents();
			htControls.Add("__luzi_menu2", __luzi_menu2);
			// Last child of __luzi_menu1. Its click routine is __luzi_mnuabout_click.
			__luzi_mnuabout = new CEnhancedMenu(this);
			__luzi_mnuabout.name = "__luzi_mnuabout";
			__luzi_mnuabout.Text = "关于";
			__luzi_mnuabout.Enabled = true;
			__luzi_mnuabout.Checked = false;
			__luzi_mnuabout.AddToObject("__luzi_menu1");
			__luzi_mnuabout.AddEvents();
			htControls.Add("__luzi_mnuabout", __luzi_mnuabout);
			// Top-level menu under __luzi_main. The seven entries that follow all attach to it
			// through the key "__luzi_choise".
			__luzi_choise = new CEnhancedMenu(this);
			__luzi_choise.name = "__luzi_choise";
			__luzi_choise.Text = "算法";
			__luzi_choise.Enabled = true;
			// Every menu in this method starts with Checked false, so no algorithm entry is marked
			// as the default here.
			__luzi_choise.Checked = false;
			__luzi_choise.AddToObject("__luzi_main");
			__luzi_choise.AddEvents();
			htControls.Add("__luzi_choise", __luzi_choise);
			// The first of the seven entries under __luzi_choise. Each of them repeats this block,
			// changing only name, Text and key.
			__luzi_qkyw = new CEnhancedMenu(this);
			__luzi_qkyw.name = "__luzi_qkyw";
			__luzi_qkyw.Text = "乾坤移位";
			__luzi_qkyw.Enabled = true;
			__luzi_qkyw.Checked = false;
			__luzi_qkyw.AddToObject("__luzi_choise");
			__luzi_qkyw.AddEvents();
			htControls.Add("__luzi_qkyw", __luzi_qkyw);
			__luzi_tjzn = new CEnhancedMenu(this);
			__luzi_tjzn.name = "__luzi_tjzn";
			__luzi_tjzn.Text = "太极智能";
			__luzi_tjzn.Enabled = true;
			__luzi_tjzn.Checked = false;
			__luzi_tjzn.AddToObject("__luzi_choise");
			__luzi_tjzn.AddEvents();
			htControls.Add("__luzi_tjzn", __luzi_tjzn);
			__luzi_wxbj = new CEnhancedMenu(this);
			__luzi_wxbj.name = "__luzi_wxbj";
			__luzi_wxbj.Text = "五星八局";
			__luzi_wxbj.Enabled = true;
			__luzi_wxbj.Checked = false;
			__luzi_wxbj.AddToObject("__luzi_choise");
			__luzi_wxbj.AddEvents();
			htControls.Add("__luzi_wxbj", __luzi_wxbj);
			__luzi_tdsz = new CEnhancedMenu(this);
			__luzi_tdsz.name = "__luzi_tdsz";
			__luzi_tdsz.Text = "天地三珠";
			__luzi_tdsz.Enabled = true;
			__luzi_tdsz.Checked = false;
			__luzi_tdsz.AddToObject("__luzi_choise");
			__luzi_tdsz.AddEvents();
			htControls.Add("__luzi_tdsz", __luzi_tdsz);
			__luzi_bgjg = new CEnhancedMenu(this);
			__luzi_bgjg.name = "__luzi_bgjg";
			__luzi_bgjg.Text = "八卦九宫";
			__luzi_bgjg.Enabled = true;
			__luzi_bgjg.Checked = false;
			__luzi_bgjg.AddToObject("__luzi_choise");
			__luzi_bgjg.AddEvents();
			htControls.Add("__luzi_bgjg", __luzi_bgjg);
			__luzi_jdpl = new CEnhancedMenu(this);
			__luzi_jdpl.name = "__luzi_jdpl";
			__luzi_jdpl.Text = "金鼎牌流";
			__luzi_jdpl.Enabled = true;
			__luzi_jdpl.Checked = false;
			__luzi_jdpl.AddToObject("__luzi_choise");
			__luzi_jdpl.AddEvents();
			htControls.Add("__luzi_jdpl", __luzi_jdpl);
			__luzi_sddw = new CEnhancedMenu(this);
			__luzi_sddw.name = "__luzi_sddw";
			__luzi_sddw.Text = "三道定位";
			__luzi_sddw.Enabled = true;
			__luzi_sddw.Checked = false;
			__luzi_sddw.AddToObject("__luzi_choise");
			__luzi_sddw.AddEvents();
			htControls.Add("__luzi_sddw", __luzi_sddw);
			// Third top-level menu under __luzi_main. The four entries that follow attach to it
			// through "__luzi_zhuma".
			__luzi_zhuma = new CEnhancedMenu(this);
			__luzi_zhuma.name = "__luzi_zhuma";
			__luzi_zhuma.Text = "注码";
			__luzi_zhuma.Enabled = true;
			__luzi_zhuma.Checked = false;
			__luzi_zhuma.AddToObject("__luzi_main");
			__luzi_zhuma.AddEvents();
			htControls.Add("__luzi_zhuma", __luzi_zhuma);
			// The first of the four entries under __luzi_zhuma. Its click routine is
			// __luzi_xiaoshu_click.
			__luzi_xiaoshu = new CEnhancedMenu(this);
			__luzi_xiaoshu.name = "__luzi_xiaoshu";
			__luzi_xiaoshu.Text = "消数揽";
			__luzi_xiaoshu.Enabled = true;
			__luzi_xiaoshu.Checked = false;
			__luzi_xiaoshu.AddToObject("__luzi_zhuma");
			__luzi_xiaoshu.AddEvents();
			htControls.Add("__luzi_xiaoshu", __luzi_xiaoshu);
			__luzi_shenjin = new CEnhancedMenu(this);
			__luzi_shenjin.name = "__luzi_shenjin";
			__luzi_shenjin.Text = "胜进揽";
			__luzi_shenjin.Enabled = true;
			__luzi_shenjin.Checked = false;
			__luzi_shenjin.AddToObject("__luzi_zhuma");
			__luzi_shenjin.AddEvents();
			htControls.Add("__luzi_shenjin", __luzi_shenjin);
			__luzi_mabao = new CEnhancedMenu(this);
			__luzi_mabao.name = "__luzi_mabao";
			__luzi_mabao.Text = "孖宝揽";
			__luzi_mabao.Enabled = true;
			__luzi_mabao.Checked = false;
			__luzi_mabao.AddToObject("__luzi_zhuma");
			__luzi_mabao.AddEvents();
			htControls.Add("__luzi_mabao", __luzi_mabao);
			__luzi_zhangma = new CEnhancedMenu(this);
			__luzi_zhangma.name = "__luzi_zhangma";
			__luzi_zhangma.Text = "双龙揽";
			__luzi_zhangma.Enabled = true;
			__luzi_zhangma.Checked = false;
			__luzi_zhangma.AddToObject("__luzi_zhuma");
			__luzi_zhangma.AddEvents();
			htControls.Add("__luzi_zhangma", __luzi_zhangma);
			// The login form is built after the road form and gets the same fill and background
			// steps. Its starting bitmap, background.jpg, is also entry 0 of __main_imagelist1.
			__main_form1 = new CEnhancedForm(this);
			__main_form1.name = "__main_form1";
			__main_form1.Text = "运佳中国 八卦九宫";
			__main_form1.BackColor = Color.FromArgb(-2302756);
			__main_form1.graphics.FillRectangle(new SolidBrush(__main_form1.BackColor), 0, 0, __main_form1.Width, __main_form1.Height);
			__main_form1.MyBitmap = this.Other.GetBitmapFromResource("b4p.background.jpg");
			__main_form1.AddEvents();
			htControls.Add("__main_form1", __main_form1);
			// Shares the exact bounds (270, 195, 113 by 38) with __main_imgbtnregister, and both
			// start hidden. Its starting bitmap, BackLuzi.png, is entry 8 of __main_imagelist1,
			// with the pressed image at 9.
			__main_imgbackluzi = new CEnhancedImageButton(this);
			__main_imgbackluzi.name = "__main_imgbackluzi";
			__main_imgbackluzi.Left = 270;
			__main_imgbackluzi.Top = 195;
			__main_imgbackluzi.Width = 113;
			__main_imgbackluzi.Height = 38;
			__main_imgbackluzi.Text = "";
			__main_imgbackluzi.BackColor = Color.FromArgb(-2830136);
			__main_imgbackluzi.ForeColor = Color.FromArgb(-16777216);
			__main_imgbackluzi.imageMode = "cCenterImage";
			__main_imgbackluzi.Transparent = true;
			__main_imgbackluzi.Enabled = true;
			__main_imgbackluzi.Visible = false;
			__main_imgbackluzi.MyBitmap = this.Other.GetBitmapFromResource("b4p.BackLuzi.png");
			__main_imgbackluzi.Font = new Font (__main_imgbackluzi.Font.Name, 9, __main_imgbackluzi.Font.Style);
			__main_imgbackluzi.AddEvents();
			__main_form1.Controls.Add(__main_imgbackluzi);
			htControls.Add("__main_imgbackluzi", __main_imgbackluzi);
			// Shares its bounds (130, 195, 113 by 38) with __main_imgbtnlogin. It starts hidden
			// while the login button starts visible. Change.png is entry 6 of __main_imagelist1,
			// with the pressed image at 7.
			__main_imgbtnchange = new CEnhancedImageButton(this);
			__main_imgbtnchange.name = "__main_imgbtnchange";
			__main_imgbtnchange.Left = 130;
			__main_imgbtnchange.Top = 195;
			__main_imgbtnchange.Width = 113;
			__main_imgbtnchange.Height = 38;
			__main_imgbtnchange.Text = "";
			__main_imgbtnchange.BackColor = Color.FromArgb(-2830136);
			__main_imgbtnchange.ForeColor = Color.FromArgb(-16777216);
			__main_imgbtnchange.imageMode = "cCenterImage";
			__main_imgbtnchange.Transparent = true;
			__main_imgbtnchange.Enabled = true;
			__main_imgbtnchange.Visible = false;
			__main_imgbtnchange.MyBitmap = this.Other.GetBitmapFromResource("b4p.Change.png");
			__main_imgbtnchange.Font = new Font (__main_imgbtnchange.Font.Name, 9, __main_imgbtnchange.Font.Style);
			__main_imgbtnchange.AddEvents();
			__main_form1.Controls.Add(__main_imgbtnchange);
			htControls.Add("__main_imgbtnchange", __main_imgbtnchange);
			// Placed exactly over __main_imgbackluzi and hidden at start. Register.png is entry 4
			// of __main_imgbtnregister's list, __main_imagelist1, with the pressed image at 5.
			__main_imgbtnregister = new CEnhancedImageButton(this);
			__main_imgbtnregister.name = "__main_imgbtnregister";
			__main_imgbtnregister.Left = 270;
			__main_imgbtnregister.Top = 195;
			__main_imgbtnregister.Width = 113;
			__main_imgbtnregister.Height = 38;
			__main_imgbtnregister.Text = "";
			__main_imgbtnregister.BackColor = Color.FromArgb(-2830136);
			__main_imgbtnregister.ForeColor = Color.FromArgb(-16777216);
			__main_imgbtnregister.imageMode = "cCenterImage";
			__main_imgbtnregister.Transparent = true;
			__main_imgbtnregister.Enabled = true;
			__main_imgbtnregister.Visible = false;
			__main_imgbtnregister.MyBitmap = this.Other.GetBitmapFromResource("b4p.Register.png");
			__main_imgbtnregister.Font = new Font (__main_imgbtnregister.Font.Name, 9, __main_imgbtnregister.Font.Style);
			__main_imgbtnregister.AddEvents();
			__main_form1.Controls.Add(__main_imgbtnregister);
			htControls.Add("__main_imgbtnregister", __main_imgbtnregister);
			// The only one of the four large login-form buttons that starts visible.
			// login_button.png is both entry 23 of __main_llnum and entry 2 of __main_imagelist1.
			__main_imgbtnlogin = new CEnhancedImageButton(this);
			__main_imgbtnlogin.name = "__main_imgbtnlogin";
			__main_imgbtnlogin.Left = 130;
			__main_imgbtnlogin.Top = 195;
			__main_imgbtnlogin.Width = 113;
			__main_imgbtnlogin.Height = 38;
			__main_imgbtnlogin.Text = "";
			__main_imgbtnlogin.BackColor = Color.FromArgb(-2830136);
			__main_imgbtnlogin.ForeColor = Color.FromArgb(-16777216);
			__main_imgbtnlogin.imageMode = "cCenterImage";
			__main_imgbtnlogin.Transparent = true;
			__main_imgbtnlogin.Enabled = true;
			__main_imgbtnlogin.Visible = true;
			__main_imgbtnlogin.MyBitmap = this.Other.GetBitmapFromResource("b4p.login_button.png");
			__main_imgbtnlogin.Font = new Font (__main_imgbtnlogin.Font.Name, 9, __main_imgbtnlogin.Font.Style);
			__main_imgbtnlogin.AddEvents();
			__main_form1.Controls.Add(__main_imgbtnlogin);
			htControls.Add("__main_imgbtnlogin", __main_imgbtnlogin);
			// No bitmap is assigned here, so the picture stays empty until one is set elsewhere.
			// Its right edge is 715 + 245 = 960, the full window width, and its bottom edge is 15
			// + 245 = 260.
			__main_imgcode = new CEnhancedImage(this);
			__main_imgcode.name = "__main_imgcode";
			__main_imgcode.Left = 715;
			__main_imgcode.Top = 15;
			__main_imgcode.Width = 245;
			__main_imgcode.Height = 245;
			__main_imgcode.BackColor = Color.FromArgb(-657956);
			__main_imgcode.Enabled = true;
			__main_imgcode.Visible = false;
			__main_imgcode.MyImageMode = "cCenterImage";
			__main_imgcode.AddEvents();
			__main_form1.Controls.Add(__main_imgcode);
			htControls.Add("__main_imgcode", __main_imgcode);
			// __main_btmobile and __main_btsendsms share Left 635 and size 90 by 23, sit at Top 85
			// and 5, and both start hidden.
			__main_btmobile = new CEnhancedButton(this);
			__main_btmobile.name = "__main_btmobile";
			__main_btmobile.Left = 635;
			__main_btmobile.Top = 85;
			__main_btmobile.Width = 90;
			__main_btmobile.Height = 23;
			__main_btmobile.Text = "绑定手机号";
			__main_btmobile.BackColor = Color.FromArgb(-2830136);
			__main_btmobile.ForeColor = Color.FromArgb(-16777216);
			__main_btmobile.Enabled = true;
			__main_btmobile.Visible = false;
			__main_btmobile.Font = new Font (__main_btmobile.Font.Name, 9, __main_btmobile.Font.Style);
			__main_btmobile.AddEvents();
			__main_form1.Controls.Add(__main_btmobile);
			htControls.Add("__main_btmobile", __main_btmobile);
			__main_btsendsms = new CEnhancedButton(this);
			__main_btsendsms.name = "__main_btsendsms";
			__main_btsendsms.Left = 635;
			__main_btsendsms.Top = 5;
			__main_btsendsms.Width = 90;
			__main_btsendsms.Height = 23;
			__main_btsendsms.Text = "发送验证码";
			__main_btsendsms.BackColor = Color.FromArgb(-2830136);
			__main_btsendsms.ForeColor = Color.FromArgb(-16777216);
			__main_btsendsms.Enabled = true;
			__main_btsendsms.Visible = false;
			__main_btsendsms.Font = new Font (__main_btsendsms.Font.Name, 9, __main_btsendsms.Font.Style);
			__main_btsendsms.AddEvents();
			__main_form1.Controls.Add(__main_btsendsms);
			htControls.Add("__main_btsendsms", __main_btsendsms);
			// __main_txtmahao and __main_txtdanhao start hidden, with Text set to their own short
			// names; they sit on the top row at Left 100 and 410.
			__main_txtmahao = new CEnhancedTextBox(this);
			__main_txtmahao.name = "__main_txtmahao";
			__main_txtmahao.Left = 100;
			__main_txtmahao.Top = 5;
			__main_txtmahao.Width = 205;
			__main_txtmahao.Text = "txtmahao";
			__main_txtmahao.BackColor = Color.FromArgb(-1);
			__main_txtmahao.ForeColor = Color.FromArgb(-16777216);
			__main_txtmahao.Enabled = true;
			__main_txtmahao.Visible = false;
			__main_txtmahao.Height = 22;
			__main_txtmahao.Font = new Font (__main_txtmahao.Font.Name, 9, __main_txtmahao.Font.Style);
			__main_txtmahao.multiline = false;
			__main_txtmahao.AddEvents();
			__main_form1.Controls.Add(__main_txtmahao);
			htControls.Add("__main_txtmahao", __main_txtmahao);
			__main_txtdanhao = new CEnhancedTextBox(this);
			__main_txtdanhao.name = "__main_txtdanhao";
			__main_txtdanhao.Left = 410;
			__main_txtdanhao.Top = 5;
			__main_txtdanhao.Width = 205;
			__main_txtdanhao.Text = "txtdanhao";
			__main_txtdanhao.BackColor = Color.FromArgb(-1);
			__main_txtdanhao.ForeColor = Color.FromArgb(-16777216);
			__main_txtdanhao.Enabled = true;
			__main_txtdanhao.Visible = false;
			__main_txtdanhao.Height = 22;
			__main_txtdanhao.Font = new Font (__main_txtdanhao.Font.Name, 9, __main_txtdanhao.Font.Style);
			__main_txtdanhao.multiline = false;
			__main_txtdanhao.AddEvents();
			__main_form1.Controls.Add(__main_txtdanhao);
			htControls.Add("__main_txtdanhao", __main_txtdanhao);
			// The first ten entries are the pressed digit images 0 to 9, and the next ten are the
			// normal digit images 0 to 9. The normal image of a digit therefore sits ten places
			// after its pressed image; for example, 3 is at index 3 (pressed) and 13 (normal).
			__main_llnum = new ArrayList();
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.0down.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.1down.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.2down.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.3down.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.4down.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.5down.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.6down.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.7down.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.8down.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.9down.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.0.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.1.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.2.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.3.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.4.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.5.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.6.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.7.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.8.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.9.png"));
			// After the digits come numbackdown at 20, numback at 21, login_buttonDown at 22 and
			// login_button at 23. Here the pressed image comes before the normal one, the reverse
			// of __main_imagelist1, where login_button is at 2 and login_buttonDown at 3.
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.numbackdown.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.numback.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.login_buttonDown.png"));
			__main_llnum.Add(this.Other.GetBitmapFromResource("b4p.login_button.png"));
			htControls.Add("__main_llnum", __main_llnum);
			// Index 0 is background.jpg and 1 is backlogin.jpg. Indices 2 to 9 are normal/pressed
			// pairs for login, Register, Change and BackLuzi, and index 10 is backchangepass.jpg.
			// Adding an entry anywhere but the end shifts these positions.
			__main_imagelist1 = new ArrayList();
			__main_imagelist1.Add(this.Other.GetBitmapFromResource("b4p.background.jpg"));
			__main_imagelist1.Add(this.Other.GetBitmapFromResource("b4p.backlogin.jpg"));
			__main_imagelist1.Add(this.Other.GetBitmapFromResource("b4p.login_button.png"));
			__main_imagelist1.Add(this.Other.GetBitmapFromResource("b4p.login_buttonDown.png"));
			__main_imagelist1.Add(this.Other.GetBitmapFromResource("b4p.Register.png"));
			__main_imagelist1.Add(this.Other.GetBitmapFromResource("b4p.RegisterDown.png"));
			__main_imagelist1.Add(this.Other.GetBitmapFromResource("b4p.Change.png"));
			__main_imagelist1.Add(this.Other.GetBitmapFromResource("b4p.ChangeDown.png"));
			__main_imagelist1.Add(this.Other.GetBitmapFromResource("b4p.BackLuzi.png"));
			__main_imagelist1.Add(this.Other.GetBitmapFromResource("b4p.BackLuziDown.png"));
			// The only background at an even index above 1; it has no pressed partner, so the
			// pairs end at index 9.
			__main_imagelist1.Add(this.Other.GetBitmapFromResource("b4p.backchangepass.jpg"));
			htControls.Add("__main_imagelist1", __main_imagelist1);
			// Hidden at start. It sits in the left column at Left 100, the same x as the user,
			// password and verify-code boxes above it.
			__main_panelp = new CEnhancedPanel(this);
			__main_panelp.name = "__main_panelp";
			__main_panelp.Left = 100;
			__main_panelp.Top = 150;
			__main_panelp.Width = 205;
			__main_panelp.Height = 30;
			__main_panelp.BackColor = Color.FromArgb(-1);
			__main_panelp.Enabled = true;
			__main_panelp.Visible = false;
			__main_panelp.AddEvents();
			__main_form1.Controls.Add(__main_panelp);
			htControls.Add("__main_panelp", __main_panelp);
			// Starts with a prompt string in Text instead of being empty, so any code that reads
			// Text before the user types gets that prompt back. The left column steps down by 40
			// px: Top 5, 45, 85 and 125.
			__main_txtuser = new CEnhancedTextBox(this);
			__main_txtuser.name = "__main_txtuser";
			__main_txtuser.Left = 100;
			__main_txtuser.Top = 45;
			__main_txtuser.Width = 205;
			__main_txtuser.Text = "用户名";
			__main_txtuser.BackColor = Color.FromArgb(-1);
			__main_txtuser.ForeColor = Color.FromArgb(-16777216);
			__main_txtuser.Enabled = true;
			__main_txtuser.Visible = true;
			__main_txtuser.Height = 22;
			__main_txtuser.Font = new Font (__main_txtuser.Font.Name, 9, __main_txtuser.Font.Style);
			__main_txtuser.multiline = false;
			__main_txtuser.AddEvents();
			__main_form1.Controls.Add(__main_txtuser);
			htControls.Add("__main_txtuser", __main_txtuser);
			// Visible at start, directly below __main_txtuser, with its own prompt string as the
			// starting Text.
			__main_txtpass = new CEnhancedTextBox(this);
			__main_txtpass.name = "__main_txtpass";
			__main_txtpass.Left = 100;
			__main_txtpass.Top = 85;
			__main_txtpass.Width = 205;
			__main_txtpass.Text = "密码";
			__main_txtpass.BackColor = Color.FromArgb(-1);
			__main_txtpass.ForeColor = Color.FromArgb(-16777216);
			__main_txtpass.Enabled = true;
			__main_txtpass.Visible = true;
			__main_txtpass.Height = 22;
			__main_txtpass.Font = new Font (__main_txtpass.Font.Name, 9, __main_txtpass.Font.Style);
			__main_txtpass.multiline = false;
			__main_txtpass.AddEvents();
			__main_form1.Controls.Add(__main_txtpass);
			htControls.Add("__main_txtpass", __main_txtpass);
			// __main_txtpassnew and __main_txtphone share the spot (410, 45), and __main_txtpassre
			// and __main_txtmail share (410, 85). Of these four boxes, only __main_txtphone starts
			// visible. The two password boxes start with empty Text, while the others hold
			// prompts.
			__main_txtpassnew = new CEnhancedTextBox(this);
			__main_txtpassnew.name = "__main_txtpassnew";
			__main_txtpassnew.Left = 410;
			__main_txtpassnew.Top = 45;
			__main_txtpassnew.Width = 205;
			__main_txtpassnew.Text = "";
			__main_txtpassnew.BackColor = Color.FromArgb(-1);
			__main_txtpassnew.ForeColor = Color.FromArgb(-16777216);
			__main_txtpassnew.Enabled = true;
			__main_txtpassnew.Visible = false;
			__main_txtpassnew.Height = 22;
			__main_txtpassnew.Font = new Font (__main_txtpassnew.Font.Name, 9, __main_txtpassnew.Font.Style);
			__main_txtpassnew.multiline = false;
			__main_txtpassnew.AddEvents();
			__main_form1.Controls.Add(__main_txtpassnew);
			htControls.Add("__main_txtpassnew", __main_txtpassnew);
			__main_txtpassre = new CEnhancedTextBox(this);
			__main_txtpassre.name = "__main_txtpassre";
			__main_txtpassre.Left = 410;
			__main_txtpassre.Top = 85;
			__main_txtpassre.Width = 205;
			__main_txtpassre.Text = "";
			__main_txtpassre.BackColor = Color.FromArgb(-1);
			__main_txtpassre.ForeColor = Color.FromArgb(-16777216);
			__main_txtpassre.Enabled = true;
			__main_txtpassre.Visible = false;
			__main_txtpassre.Height = 22;
			__main_txtpassre.Font = new Font (__main_txtpassre.Font.Name, 9, __main_txtpassre.Font.Style);
			__main_txtpassre.multiline = false;
			__main_txtpassre.AddEvents();
			__main_form1.Controls.Add(__main_txtpassre);
			htControls.Add("__main_txtpassre", __main_txtpassre);
			// Visible at start even though it overlaps __main_txtpassnew, which stays hidden, so
			// only one of the pair shows.
			__main_txtphone = new CEnhancedTextBox(this);
			__main_txtphone.name = "__main_txtphone";
			__main_txtphone.Left = 410;
			__main_txtphone.Top = 45;
			__main_txtphone.Width = 205;
			__main_txtphone.Text = "电话号码";
			__main_txtphone.BackColor = Color.FromArgb(-1);
			__main_txtphone.ForeColor = Color.FromArgb(-16777216);
			__main_txtphone.Enabled = true;
			__main_txtphone.Visible = true;
			__main_txtphone.Height = 22;
			__main_txtphone.Font = new Font (__main_txtphone.Font.Name, 9, __main_txtphone.Font.Style);
			__main_txtphone.multiline = false;
			__main_txtphone.AddEvents();
			__main_form1.Controls.Add(__main_txtphone);
			htControls.Add("__main_txtphone", __main_txtphone);
			// Hidden at start. It shares its bounds with __main_txtpassre one row below
			// __main_txtphone.
			__main_txtmail = new CEnhancedTextBox(this);
			__main_txtmail.name = "__main_txtmail";
			__main_txtmail.Left = 410;
			__main_txtmail.Top = 85;
			__main_txtmail.Width = 205;
			__main_txtmail.Text = "邮箱";
			__main_txtmail.BackColor = Color.FromArgb(-1);
			__main_txtmail.ForeColor = Color.FromArgb(-16777216);
			__main_txtmail.Enabled = true;
			__main_txtmail.Visible = false;
			__main_txtmail.Height = 22;
			__main_txtmail.Font = new Font (__main_txtmail.Font.Name, 9, __main_txtmail.Font.Style);
			__main_txtmail.multiline = false;
			__main_txtmail.AddEvents();
			__main_form1.Controls.Add(__main_txtmail);
			htControls.Add("__main_txtmail", __main_txtmail);
			// __main_txtwechat at Top 125 and __main_txtqq at Top 165 continue the right column's
			// 40 px step from 45 and 85. Both start hidden.
			__main_txtwechat = new CEnhancedTextBox(this);
			__main_txtwechat.name = "__main_txtwechat";
			__main_txtwechat.Left = 410;
			__main_txtwechat.Top = 125;
			__main_txtwechat.Width = 205;
			__main_txtwechat.Text = "微信";
			__main_txtwechat.BackColor = Color.FromArgb(-1);
			__main_txtwechat.ForeColor = Color.FromArgb(-16777216);
			__main_txtwechat.Enabled = true;
			__main_txtwechat.Visible = false;
			__main_txtwechat.Height = 22;
			__main_txtwechat.Font = new Font (__main_txtwechat.Font.Name, 9, __main_txtwechat.Font.Style);
			__main_txtwechat.multiline = false;
			__main_txtwechat.AddEvents();
			__main_form1.Controls.Add(__main_txtwechat);
			htControls.Add("__main_txtwechat", __main_txtwechat);
			__main_txtqq = new CEnhancedTextBox(this);
			__main_txtqq.name = "__main_txtqq";
			__main_txtqq.Left = 410;
			__main_txtqq.Top = 165;
			__main_txtqq.Width = 205;
			__main_txtqq.Text = "QQ号码";
			__main_txtqq.BackColor = Color.FromArgb(-1);
			__main_txtqq.ForeColor = Color.FromArgb(-16777216);
			__main_txtqq.Enabled = true;
			__main_txtqq.Visible = false;
			__main_txtqq.Height = 22;
			__main_txtqq.Font = new Font (__main_txtqq.Font.Name, 9, __main_txtqq.Font.Style);
			__main_txtqq.multiline = false;
			__main_txtqq.AddEvents();
			__main_form1.Controls.Add(__main_txtqq);
			htControls.Add("__main_txtqq", __main_txtqq);
			// Narrower than the other boxes: at Width 100 it ends at 200, leaving room for
			// __main_labverify, which starts at 205 on the same row.
			__main_txtverify = new CEnhancedTextBox(this);
			__main_txtverify.name = "__main_txtverify";
			__main_txtverify.Left = 100;
			__main_txtverify.Top = 125;
			__main_txtverify.Width = 100;
			__main_txtverify.Text = "验证码";
			__main_txtverify.BackColor = Color.FromArgb(-1);
			__main_txtverify.ForeColor = Color.FromArgb(-16777216);
			__main_txtverify.Enabled = true;
			__main_txtverify.Visible = true;
			__main_txtverify.Height = 22;
			__main_txtverify.Font = new Font (__main_txtverify.Font.Name, 9, __main_txtverify.Font.Style);
			__main_txtverify.multiline = false;
			__main_txtverify.AddEvents();
			__main_form1.Controls.Add(__main_txtverify);
			htControls.Add("__main_txtverify", __main_txtverify);
			// The only multiline text box in this method. It starts hidden and holds its
			// default-looking Text.
			__main_textbox1 = new CEnhancedTextBox(this);
			__main_textbox1.name = "__main_textbox1";
			__main_textbox1.Left = 275;
			__main_textbox1.Top = 225;
			__main_textbox1.Width = 75;
			__main_textbox1.Text = "TextBox1";
			__main_textbox1.BackColor = Color.FromArgb(-1);
			__main_textbox1.ForeColor = Color.FromArgb(-16777216);
			__main_textbox1.Enabled = true;
			__main_textbox1.Visible = false;
			__main_textbox1.Height = 22;
			__main_textbox1.Font = new Font (__main_textbox1.Font.Name, 9, __main_textbox1.Font.Style);
			__main_textbox1.multiline = true;
			__main_textbox1.AddEvents();
			__main_form1.Controls.Add(__main_textbox1);
			htControls.Add("__main_textbox1", __main_textbox1);
			// Hidden at start. It sits at Left 635, the same column as the two SMS and mobile
			// buttons.
			__main_txtphonever = new CEnhancedTextBox(this);
			__main_txtphonever.name = "__main_txtphonever";
			__main_txtphonever.Left = 635;
			__main_txtphonever.Top = 45;
			__main_txtphonever.Width = 100;
			__main_txtphonever.Text = "手机验证码";
			__main_txtphonever.BackColor = Color.FromArgb(-1);
			__main_txtphonever.ForeColor = Color.FromArgb(-16777216);
			__main_txtphonever.Enabled = true;
			__main_txtphonever.Visible = false;
			__main_txtphonever.Height = 22;
			__main_txtphonever.Font = new Font (__main_txtphonever.Font.Name, 9, __main_txtphonever.Font.Style);
			__main_txtphonever.multiline = false;
			__main_txtphonever.AddEvents();
			__main_form1.Controls.Add(__main_txtphonever);
			htControls.Add("__main_txtphonever", __main_txtphonever);
			// A small 35 by 25 image button on the verify-code row. It is the only image button
			// here with cStretchImage, so the image fills its box.
			__main_ibverify = new CEnhancedImageButton(this);
			__main_ibverify.name = "__main_ibverify";
			__main_ibverify.Left = 270;
			__main_ibverify.Top = 122;
			__main_ibverify.Width = 35;
			__main_ibverify.Height = 25;
			__main_ibverify.Text = "";
			__main_ibverify.BackColor = Color.FromArgb(-2830136);
			__main_ibverify.ForeColor = Color.FromArgb(-16777216);
			__main_ibverify.imageMode = "cStretchImage";
			__main_ibverify.Transparent = true;
			__main_ibverify.Enabled = true;
			__main_ibverify.Visible = true;
			__main_ibverify.MyBitmap = this.Other.GetBitmapFromResource("b4p.flush.jpg");
			__main_ibverify.Font = new Font (__main_ibverify.Font.Name, 9, __main_ibverify.Font.Style);
			__main_ibverify.AddEvents();
			__main_form1.Controls.Add(__main_ibverify);
			htControls.Add("__main_ibverify", __main_ibverify);
			// __main_labverify is the only control in this method that gets no AddEvents call and
			// the only one enabled through MyEnabled. Its BackColor uses the same value as the
			// form's, with Transparent left false.
			__main_labverify = new CEnhancedLabel(this);
			__main_labverify.name = "__main_labverify";
			__main_labverify.Left = 205;
			__main_labverify.Top = 125;
			__main_labverify.Width = 100;
			__main_labverify.Height = 22;
			__main_labverify.Text = "";
			__main_labverify.BackColor = Color.FromArgb(-2302756);
			__main_labverify.ForeColor = Color.FromArgb(-65536);
			__main_labverify.MyEnabled = true;
			__main_labverify.Visible = true;
			__main_labverify.Transparent = false;
			// Size 12 makes this label's font larger than every other control's size 9.
			__main_labverify.Font = new Font (__main_labverify.Font.Name, 12, __main_labverify.Font.Style);
			__main_form1.Controls.Add(__main_labverify);
			htControls.Add("__main_labverify", __main_labverify);
			// Unlike the two road timers, this one starts disabled with a 50 ms interval, so when
			// enabled it fires ten times for each road-timer tick.
			__main_timer1 = new CEnhancedTimer(this);
			__main_timer1.name = "__main_timer1";
			__main_timer1.Enabled = false;
			__main_timer1.Interval = 50;
			__main_timer1.AddEvents();
			htControls.Add("__main_timer1", __main_timer1);
		}
	}
}
