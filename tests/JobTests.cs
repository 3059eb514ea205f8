/*
 * Drives each job of the program end to end through ProgramRun, with no message loop running.
 * Routines are run by the names htSubs holds them under. Control texts are typed and read through
 * htControls, and stored rows are read back with Row. Message boxes are collected in order in
 * Messages, so most tests check both the texts shown and the rows saved in luzi8. SavedAccount
 * prepares a folder whose account lets a new run open straight on the road form. Timer ticks and
 * PumpReply are called by hand, because nothing else would run the queued work.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;
using Timer = System.Windows.Forms.Timer;

/// <summary>Each job through the program's own routines, against the stand-in server.</summary>
public class JobTests
{
	/// <summary>
	/// Tests compare whole box texts, so a change to the program's wording must be copied here as
	/// well.
	/// </summary>
	const string Unlicensed = "您是非授权用户，软件大部分功能无法使用，请谅解！";
	const string WrongLogin = "用户名或密码不正确!";

	/// <summary>
	/// The login form shows this check code, and Login types it back into the verify box.
	/// </summary>
	static string Code(ProgramRun p) { return p.Text("__main_labverify"); }
	static Form Road(ProgramRun p) { return (Form)p.B.htControls["__luzi_main"]; }

	/// <summary>Saves an account in t_KEY of a new folder, as a login would, and returns the folder.</summary>
	static string SavedAccount(string flag, string level, string results = "")
	{
		using (var p = new ProgramRun()) {
			// flag and level fill the Flag and vipID columns, and NewName gives each saved account
			// its own user name.
			p.Call("__newsql_savedatarecord", "t_KEY", "1", "1", "ID|Flag|vipID|Username|Password|Token", flag + "|" + level + "|" + ProgramRun.NewName() + "|1234567890|tok");
			// The results go through the road form's buttons, so the next start on this folder
			// finds them in var__luzi_bps.
			p.Record(results);
			// Closing the road form removes run.ini; while it is there, a second run on this
			// folder is refused as already running.
			p.Sub("__main_form1_close");
			return p.Dir;
		}
	}

	[Fact]
	public void StartShowsTheLoginFormWithACodeAndMarksTheProgramRunning()
	{
		using (var p = new ProgramRun()) {
			// Start shows the login form with a six-digit code of the digits 1 to 9, and writes
			// run into run.ini.
			Assert.Same(p.B.htControls["__main_form1"], p.B.shownForm);
			Assert.Matches("^[1-9]{6}$", Code(p));
			Assert.Equal("run", File.ReadAllText(Path.Combine(p.Dir, "run.ini")).Trim());
			string code = Code(p);
			p.Sub("__main_ibverify_click");
			Assert.NotEqual(code, Code(p));
			Assert.Empty(p.Messages);
		}
	}

	[Fact]
	public void LoginRefusesShortNamesAndWrongPasswordsAndLocksOnTheThird()
	{
		using (var p = new ProgramRun()) {
			// A name under six characters is refused before any request is made, so __main_request
			// is never created.
			p.Login("abc", "secret1");
			Assert.Equal(new[] { "用户名不能少于6个英文字符!" }, p.Messages);
			Assert.Null(p.B.htControls["__main_request"]);
			string user = ProgramRun.NewName();
			p.Register(user, "secret1");
			// Each wrong password clears both boxes and draws a new code, and the third failure
			// also shows the lock text and removes run.ini.
			for (int i = 1; i <= 3; i++) {
				string code = Code(p);
				p.Login(user, "wrongpw" + i);
				Assert.Equal("", p.Text("__main_txtuser"));
				Assert.Equal("", p.Text("__main_txtpass"));
				Assert.NotEqual(code, Code(p));
			}
			// Skip(2) passes over the short-name refusal and the box that the registration showed.
			Assert.Equal(new[] { WrongLogin, WrongLogin, WrongLogin, "多次尝试错误，IP已经被锁!" }, p.Messages.Skip(2));
			Assert.False(File.Exists(Path.Combine(p.Dir, "run.ini")));
		}
	}

	[Fact]
	public void RegisterReachesTheServerOnceAndLoginOpensTheRoadFormWithTheAccountSaved()
	{
		using (var p = new ProgramRun()) {
			string user = ProgramRun.NewName();
			p.Register(user, "secret1");
			// The second registration of the same name gets the already-exists text, so only the
			// first one reached the account store.
			p.Register(user, "secret1");
			Assert.Equal(new[] { "注册成功!", "用户名已存在!" }, p.Messages);
			p.Login(user, "secret1");
			Assert.Equal(Unlicensed, p.Messages.Last());
			Assert.True(Road(p).Visible);
			// The login saves the account with the unlicensed flag F, the user name, and a token
			// of 16 hex digits.
			Assert.Equal("F", p.Row("t_KEY", "1", 1));
			Assert.Equal(user, p.Row("t_KEY", "1", 5));
			Assert.Matches("^[0-9a-f]{16}$", p.Row("t_KEY", "1", 7));
			Assert.Empty(p.Errors);
		}
	}

	[Fact]
	public void ChangePasswordWorksAfterResultsAndAfterARestartAndOnlyForTheLoginToken()
	{
		string user, dir;
		using (var p = new ProgramRun()) {
			user = p.SignUp();
			// A result each way is recorded first, so the password change is tried after results
			// exist.
			p.Sub("__luzi_imgbtnbank_click");
			p.Sub("__luzi_imgbtnplay_click");
			p.Sub("__luzi_changepass_click");
			Assert.Equal(user, p.Text("__main_txtuser"));
			p.Type("__main_txtpass", "newpass8");
			p.Sub("__main_imgbtnchange_buttonup");
			Assert.Equal("密码修改成功!", p.Messages.Last());
			p.Sub("__luzi_main_close");
			dir = p.Dir;
		}
		// A run on the same folder opens on the road form from the saved account, and its saved
		// token still allows a change.
		using (var p = new ProgramRun(dir)) {
			Assert.Same(Road(p), p.B.shownForm);
			p.Sub("__luzi_changepass_click");
			p.Type("__main_txtpass", "newpass9");
			p.Sub("__main_imgbtnchange_buttonup");
			Assert.Equal("密码修改成功!", p.Messages.Last());
			// Any token other than the one the login gave is refused with the verification failure
			// text.
			p.Set("var__main_usertoken", "0123456789abcdef");
			p.Type("__main_txtpass", "newpass7");
			p.Sub("__main_imgbtnchange_buttonup");
			Assert.Equal("用户验证失败!", p.Messages.Last());
			p.Sub("__luzi_main_close");
		}
		// A new folder has no saved account, so login goes through the form: the first two
		// passwords are refused and only the last one set works.
		using (var p = new ProgramRun()) {
			p.Login(user, "secret1");
			p.Login(user, "newpass8");
			Assert.Equal(new[] { WrongLogin, WrongLogin }, p.Messages);
			p.Login(user, "newpass9");
			Assert.Equal(Unlicensed, p.Messages.Last());
			Assert.True(Road(p).Visible);
		}
	}

	[Fact]
	public void ASavedAccountOpensTheRoadFormWithItsResultsAndMenusByFlag()
	{
		// Flag F with level 0 sizes the road form to the screen, restores the results, disables
		// qkyw and enables buylience; flag T with level 999 reverses both menus.
		using (var p = new ProgramRun(SavedAccount("F", "0", "BPB"))) {
			Assert.Same(Road(p), p.B.shownForm);
			Assert.Equal(new Size(p.B.screenX, p.B.screenY), Road(p).ClientSize);
			Assert.Equal("BPB", p.Get<string>("var__luzi_bps"));
			Assert.False(((MenuItem)p.B.htControls["__luzi_qkyw"]).Enabled);
			Assert.True(((MenuItem)p.B.htControls["__luzi_buylience"]).Enabled);
			Assert.Empty(p.Messages);
		}
		using (var p = new ProgramRun(SavedAccount("T", "999"))) {
			Assert.True(((MenuItem)p.B.htControls["__luzi_qkyw"]).Enabled);
			Assert.False(((MenuItem)p.B.htControls["__luzi_buylience"]).Enabled);
		}
	}

	[Fact]
	public void ResultsChangeTheRoadAndTheRecord()
	{
		using (var p = new ProgramRun(SavedAccount("F", "0"))) {
			p.Sub("__luzi_imgbtnbank_click");
			p.Sub("__luzi_imgbtnplay_click");
			Assert.Equal("BP", p.Row("T_LuDan", "1", 0));
			p.Sub("__luzi_imgbtnback_click");
			Assert.Equal("B", p.Row("T_LuDan", "1", 0));
			// The forecast buttons set prebps to the road plus one result: B becomes BB, and
			// playing then replaces that result, giving BP.
			p.Sub("__luzi_imgprebank_click");
			Assert.Equal("BB", p.Get<string>("var__luzi_prebps"));
			p.Sub("__luzi_imgpreplay_click");
			Assert.Equal("BP", p.Get<string>("var__luzi_prebps"));
			// Six timer1 ticks clear the forecast without adding it to bps.
			for (int i = 0; i < 6; i++) p.Sub("__luzi_timer1_tick");
			Assert.Equal("", p.Get<string>("var__luzi_prebps"));
			Assert.Equal("B", p.Get<string>("var__luzi_bps"));
			p.Record("BPBPPBBBPBPPPBBBP");
			// The stored road is the B still left after going back, followed by the 17 newly
			// recorded results.
			Assert.Equal("BBPBPPBBBPBPPPBBBP", p.Row("T_LuDan", "1", 0));
			p.Sub("__luzi_imgbtnclear_click");
			Assert.Equal("", p.Get<string>("var__luzi_bps"));
			Assert.Equal("", p.Row("T_LuDan", "1", 0));
			// A streak that steps left along the bottom row and moves back keeps the mark above it.
			p.Record("BPPPPPPPP");
			// fore is the road form's private drawing bitmap and is read by reflection; the pixel
			// checked lies at lx[2] and ly[6].
			var fore = (Bitmap)typeof(CEnhancedForm).GetField("fore", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Road(p));
			Assert.Equal(Color.Blue.ToArgb(), fore.GetPixel((int)p.Get<double[]>("var__luzi_lx")[2], (int)p.Get<double[]>("var__luzi_ly")[6]).ToArgb());
			Assert.Empty(p.Errors);
		}
	}

	[Fact]
	public void AnAlgorithmChoiceIsStoredAndTheServersAnswerTTTTakesTheLicenceAway()
	{
		using (var p = new ProgramRun(SavedAccount("T", "999"))) {
			p.Sub("__luzi_tjzn_click");
			// Choosing TJZN stores it and titles the form, and the server's answer TTT, stored
			// beside it, resets the saved flag to F.
			Assert.Equal("TJZN", p.Row("t_Choise", "1", 0));
			Assert.Equal("运佳中国1.72 太极智能", Road(p).Text);
			Assert.Equal("TTT", p.Row("t_Choise", "1", 2));
			Assert.Equal(new[] { "您是非授权用户或者的授权已过期，软件大部分功能无法使用，请尽快续费！" }, p.Messages);
			Assert.Equal("F", p.Row("t_KEY", "1", 1));
		}
	}

	[Fact]
	public void ABetPlanIsStoredAndTitlesTheFormOnce()
	{
		using (var p = new ProgramRun(SavedAccount("F", "0"))) {
			p.Sub("__luzi_xiaoshu_click");
			// Xiaoshu starts an empty record at row 1, and a Z after FFZFFZ leaves no marks.
			foreach (string record in new[] { "", "FFZFFZZ" }) {
				// lastbet is a short field, so the value is boxed as short for SetValue to accept
				// it.
				p.Set("var__luzi_lastbet", (short)0);
				p.Set("var__luzi_czfstrx", record);
				p.Sub("__luzi_sumbet");
				// sumbet must leave lastbet equal to field 1 of t_ZHUMA row 1 for both records.
				Assert.Equal(p.Row("t_ZHUMA", "1", 1), p.Get<short>("var__luzi_lastbet").ToString());
			}
			Assert.Empty(p.Errors);
			p.Sub("__luzi_mabao_click");
			Assert.Equal("mabao", p.Row("t_Choise", "1", 4));
			Assert.Equal("运佳中国1.72 八卦九宫+ 孖宝揽", Road(p).Text);
		}
	}

	[Fact]
	public void ALicensedForecastShowsTheBetAndTheNextResultKeepsIt()
	{
		using (var p = new ProgramRun(SavedAccount("T", "999"))) {
			var timer = (Timer)p.B.htControls["__luzi_timer2"];
			foreach (char c in "BPBPPBBBPBPPPBBBPBBPPBPB") {
				int length = p.Get<string>("var__luzi_bps").Length;
				short bet = p.Get<short>("var__luzi_lastbet");
				p.Record(c.ToString());
				// The bet shown before each result is stored in t_Lastbets at the row given by the
				// new road length.
				Assert.Equal(bet.ToString(), p.Row("t_Lastbets", (length + 1).ToString(), 0));
				// timer2 is ticked until it stops, at most ten times, and then the reply is pumped
				// before the next result.
				for (int i = 0; i < 10 && timer.Enabled; i++) p.Sub("__luzi_timer2_tick");
				Assert.False(timer.Enabled);
				p.PumpReply();
			}
			// At least one of the 24 stored bets is nonzero, so the forecasts really produced a
			// bet.
			Assert.Contains(Enumerable.Range(1, 24), n => p.Row("t_Lastbets", n.ToString(), 0) != "0");
			Assert.Empty(p.Errors);
		}
	}

	[Fact]
	public void TheTokenCheckPassesTheSameTokenAndUnknownUsersAndClosesOnAnother()
	{
		using (var p = new ProgramRun()) {
			string user = p.SignUp();
			int shown = p.Messages.Count;
			// The login's own token, and a name the server does not know, both pass with no box
			// and leave run.ini.
			foreach (string name in new[] { user, "nobody" }) {
				p.Set("var__main_name", name);
				p.Sub("__luzi_tokencheck");
				p.PumpReply();
			}
			Assert.Equal(shown, p.Messages.Count);
			Assert.True(File.Exists(Path.Combine(p.Dir, "run.ini")));
			p.Set("var__main_name", user);
			// A token that differs from the login's makes the program show the forced-offline text
			// and remove run.ini.
			p.Set("var__main_usertoken", "0123456789abcdef");
			p.Sub("__luzi_tokencheck");
			p.PumpReply();
			Assert.Equal("您的账号在别处登录或被强制下线，如非本人操作，请更换密码!", p.Messages.Last());
			Assert.False(File.Exists(Path.Combine(p.Dir, "run.ini")));
		}
	}

	[Fact]
	public void TheUpdateCheckOffersAnotherVersionOnly()
	{
		using (var p = new ProgramRun(SavedAccount("F", "0"))) {
			Assert.Empty(p.Messages);
			// A version other than 1.70 gets the update offer.
			p.Set("var__luzi_versionluzi", "1.69");
			p.Sub("__luzi_checkupdate");
			Assert.Equal(new[] { "监测到有更新的版本，版本号是：1.70。请及时更新!" }, p.Messages);
			// Nothing listens on port 1 of the local host, so the request fails and the
			// network-failure text is the only further box.
			p.Set("var__main_httpupdate", "http://127.0.0.1:1/update.php");
			p.Sub("__luzi_checkupdate");
			Assert.Equal("网络故障延迟或测试服务器现在负荷过重，请稍后再试，谢谢!", p.Messages.Last());
			Assert.Equal(2, p.Messages.Count);
		}
	}

	[Fact]
	public void ASecondStartIsRefusedUntilTheRoadFormCloses()
	{
		using (var first = new ProgramRun(SavedAccount("F", "0"))) {
			using (var second = new ProgramRun(first.Dir)) {
				// The second run sees run.ini, shows the already-running text and shows no form.
				Assert.Equal(new[] { "程序已经运行，不可以再次运行，否则会出错。" }, second.Messages);
				Assert.Null(second.B.shownForm);
			}
			// Closing the first run's road form removes run.ini, so a later start would be
			// allowed.
			first.Sub("__luzi_main_close");
			Assert.False(File.Exists(Path.Combine(first.Dir, "run.ini")));
		}
	}

	[Fact]
	public void AboutAndBuyLicenceShowTheirMessage()
	{
		using (var p = new ProgramRun(SavedAccount("F", "0"))) {
			p.Sub("__luzi_mnuabout_click");
			p.Sub("__luzi_buylience_click");
			Assert.Equal(2, p.Messages.Count);
			Assert.StartsWith("运佳中国 八卦九宫\r\nV1.7.2", p.Messages[0]);
			Assert.Equal("请发送您注册的账号给微信或者QQ：100000001，获取授权！", p.Messages[1]);
		}
	}
}
