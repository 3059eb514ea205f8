/*
 * Test helper: builds the program as its constructor does (initialize, _globals, __main_app_start)
 * in a folder of its own instead of the program folder, and without the message loop. It calls
 * the routines that the controls' events call through htSubs, reads the program's fields, and
 * answers the program's message boxes with a timer that records each text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telnorel;
using Telnorel.EnhancedControls;
using Timer = System.Windows.Forms.Timer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public sealed class ProgramRun : IDisposable
{
	static readonly BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	public readonly b4p B;
	public readonly string Dir;
	/// <summary>The texts of the message boxes the program showed, in order.</summary>
	public readonly List<string> Messages = new List<string>();
	readonly Timer answerer = new Timer { Interval = 20 };
	readonly SynchronizationContext outer = SynchronizationContext.Current;
	/// <summary>The run whose boxes are answered; a run started inside another one takes over.</summary>
	static ProgramRun current;
	readonly ProgramRun previous = current;

	/// <summary>Starts the program in dir, or in a new folder.</summary>
	public ProgramRun(string dir = null)
	{
		Dir = dir ?? Path.Combine(Path.GetTempPath(), "telnorel-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Dir);
		// Replies of the program's asynchronous requests come back through this thread's queue.
		SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		current = this;
		answerer.Tick += (s, e) => {
			if (current != this) return;
			foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) {
				string text = (string)box.GetType().GetField("msgbox_text", All).GetValue(box);
				Messages.Add(text);
				// No to every question, so no download page opens; Yes to an error, so the
				// program goes on and the test reports it.
				box.DialogResult = IsError(text) ? DialogResult.Yes : DialogResult.No;
			}
		};
		answerer.Start();
		B = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p));
		// The field initialisers: "" for the text fields, and the objects the class makes.
		foreach (FieldInfo f in typeof(b4p).GetFields(All))
			if (f.FieldType == typeof(string) && f.Name != "var__ini_checkflag") f.SetValue(B, "");
		B.transColor = Color.Violet;
		B.foreBrush = new SolidBrush(Color.Violet);
		B.htSubs = new Hashtable();
		B.htControls = new CHtControls();
		B.ae = new ASCIIEncoding();
		B.htStreams = new Hashtable();
		Set("rnd", new Random());
		// The constructor's body, with Dir as b4pdir.
		B.CEnhancedObject = new CEnhancedObject(B);
		Set("Other", new Other(B));
		B.dateFormat = "MM/dd/yyyy";
		B.timeFormat = "HH:mm";
		B.tdRunning = Thread.CurrentThread;
		B.b4pdir = Dir;
		b4p.cPPC = "false";
		b4p.cul = CultureInfo.InvariantCulture;
		B.alFormsDisplayOrder = new ArrayList();
		Set("var__main_args", new string[0]);
		Call("initialize");
		Call("_globals");
		Call("__main_app_start");
		// Application.Run would show the form that start-up chose.
		if (B.shownForm != null) B.shownForm.Show();
	}

	public void Set(string name, object value) { typeof(b4p).GetField(name, All).SetValue(B, value); }
	public T Get<T>(string name) { return (T)typeof(b4p).GetField(name, All).GetValue(B); }
	public object Call(string name, params object[] args) { return typeof(b4p).GetMethod(name, All).Invoke(B, args); }

	/// <summary>Runs the routine that htSubs holds under name, as a control's event does.</summary>
	public string Sub(string name, params string[] args) { return (string)((Delegate)B.htSubs[name]).DynamicInvoke(args); }

	/// <summary>Sets the text of a control found by name.</summary>
	public void Type(string control, string text) { ((Control)B.htControls[control]).Text = text; }

	/// <summary>The text of a control found by name.</summary>
	public string Text(string control) { return ((Control)B.htControls[control]).Text; }

	/// <summary>Field i of a row of a table in luzi8, as the program reads it (the ID left out).</summary>
	public string Row(string table, string id, int i) { return Sub("__newsql_readdatarecord", table, id).Split('|')[i]; }

	/// <summary>
	/// Lets the program's queued work run until the reply of the last token check is read (or two
	/// seconds pass), then once more for the routine that takes the reply.
	/// </summary>
	public void PumpReply()
	{
		var reply = (HTTP.WebResponse)B.htControls["__luzi_response"];
		for (DateTime end = DateTime.Now.AddSeconds(2); reply.AsyncString == null && DateTime.Now < end; Thread.Sleep(10)) Application.DoEvents();
		Application.DoEvents();
	}

	/// <summary>Whether a box's text is the program's error report.</summary>
	static bool IsError(string text) { return text.StartsWith("An error occurred"); }

	public IEnumerable<string> Errors { get { return Messages.Where(IsError); } }

	/// <summary>A new user name of letters and digits, as the login form takes them.</summary>
	public static string NewName() { return "u" + Guid.NewGuid().ToString("N").Substring(0, 9); }

	/// <summary>Registers a user through the login form's register button.</summary>
	public void Register(string user, string pw)
	{
		Sub("__main_imgbtnregister_buttonup");
		Type("__main_txtuser", user);
		Type("__main_txtpass", pw);
		Type("__main_txtpassre", pw);
		Sub("__main_imgbtnregister_buttonup");
	}

	/// <summary>Logs in through the login form with the code it shows.</summary>
	public void Login(string user, string pw)
	{
		Type("__main_txtuser", user);
		Type("__main_txtpass", pw);
		Type("__main_txtverify", Text("__main_labverify"));
		Sub("__main_imgbtnlogin_buttonup");
	}

	/// <summary>Records each result of road, B or P, by the road form's bank and play buttons.</summary>
	public void Record(string road)
	{
		foreach (char c in road) Sub(c == 'B' ? "__luzi_imgbtnbank_click" : "__luzi_imgbtnplay_click");
	}

	/// <summary>Registers a new user with the password secret1 and logs in; returns the name.</summary>
	public string SignUp()
	{
		string user = NewName();
		Register(user, "secret1");
		Login(user, "secret1");
		return user;
	}

	public void Dispose()
	{
		// Stops the program's timers, so that none of them shows a box once this run is gone.
		foreach (object c in B.htControls.Values.Cast<object>().ToList())
			if (c is Timer t) t.Enabled = false;
		// Takes up the quit message that CloseProgram leaves, as the end of the process would; a
		// box that a queued reply still shows is answered.
		Application.DoEvents();
		answerer.Dispose();
		B.quitFlag = true;
		foreach (object c in B.htControls.Values.Cast<object>().ToList())
			if (c is Form f) f.Dispose();
		SynchronizationContext.SetSynchronizationContext(outer);
		current = previous;
	}
}
