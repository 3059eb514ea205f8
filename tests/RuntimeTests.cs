/*
 * Checks pieces of the program's runtime without starting the program. These pieces are how a
 * control's event finds the routine registered under its name, how a control is looked up by
 * module and name, and how the luzi8 data routines create, save, read, count and delete rows.
 * Program builds a b4p and gives it only the tables and helpers those pieces read.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Telnorel;
using Telnorel.EnhancedControls;
using Xunit;

public class RuntimeTests
{
	/// <summary>
	/// Static is included, so Set, Get and Call also reach static members.
	/// </summary>
	static readonly BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

	/// <summary>A b4p with the shared state its constructor would give, without running the program.</summary>
	static b4p Program()
	{
		// GetUninitializedObject skips b4p's constructor, so no form is shown and every field
		// stays unset until assigned below.
		var b = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p));
		b.htSubs = new Hashtable();
		b.htControls = new CHtControls();
		b.htStreams = new Hashtable();
		b4p.cul = CultureInfo.InvariantCulture;
		b.CEnhancedObject = new CEnhancedObject(b);
		Set(b, "Other", new Other(b));
		b.quitFlag = true;
		return b;
	}

	static void Set(object o, string name, object value) => typeof(b4p).GetField(name, All).SetValue(o, value);
	static object Get(object o, string name) => typeof(b4p).GetField(name, All).GetValue(o);
	static string Call(object o, string name, params object[] args) => (string)typeof(b4p).GetMethod(name, All).Invoke(o, args);

	[Fact]
	public void EventsRunTheRoutineRegisteredUnderTheControlName()
	{
		var b = Program();
		int clicks = 0;
		// The click routine is looked up as the control name plus _click, so only the first menu
		// finds one.
		b.htSubs["__luzi_qkyw_click"] = new del0(() => { clicks++; return ""; });
		var menu = new CEnhancedMenu(b) { name = "__luzi_qkyw" };
		menu.AddEvents();
		var other = new CEnhancedMenu(b) { name = "__luzi_tjzn" };
		other.AddEvents();
		menu.PerformClick();
		other.PerformClick();
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void GetControlStringOrRefFindsTheLowerCasedModuleName()
	{
		var b = Program();
		var box = new CEnhancedTextBox(b);
		b.htControls["__main_txtpass"] = box;
		// The lookup joins module and name lower-cased: main and txtPass give __main_txtpass,
		// while luzi gives a key that holds nothing.
		Assert.Same(box, b.CEnhancedObject.GetControlStringOrRef("main", "txtPass"));
		Assert.Null(b.CEnhancedObject.GetControlStringOrRef("luzi", "txtpass"));
	}

	[Fact]
	public void DataFileKeepsTheSavedAccountAndTheRoadRecord()
	{
		var b = Program();
		string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(dir);
		b.b4pdir = dir;
		string file = Path.Combine(dir, "luzi8");
		Call(b, "__newsql_createconnection", file, "");
		// The call returns true when it creates the tables and false when they already exist.
		Assert.Equal("true", Call(b, "__newsql_createtableifnotexists", "luzi8", ""));
		Assert.Equal("false", Call(b, "__newsql_createtableifnotexists", "luzi8", ""));
		Call(b, "__newsql_savedatarecord", "t_KEY", "1", "1", "ID|Flag|vipID|Username|Password|Token", "F|0|someuser|secret1|tok");
		Call(b, "__newsql_sqlreadkey");
		// sqlreadkey copies the saved user name and token from t_KEY into the login fields.
		Assert.Equal("someuser", Get(b, "var__main_name"));
		Assert.Equal("tok", Get(b, "var__main_usertoken"));
		// t_Lastbets starts with 100 rows, and deleting row 1 leaves 99.
		Assert.Equal("100", Call(b, "__newsql_gettablecount", "t_Lastbets"));
		Assert.Equal("2", Call(b, "__newsql_readbet", "t_ZHUMA", "2"));
		Call(b, "__newsql_deletedatarecord", "t_Lastbets", "1", "true");
		Assert.Equal("99", Call(b, "__newsql_gettablecount", "t_Lastbets"));
		Assert.Equal("0", Call(b, "__newsql_sqlreadzhangma", "ZF2long"));
	}
}
