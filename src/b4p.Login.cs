/*
 * Runs a Windows Forms login screen. At startup it uses a marker file to refuse a second
 * concurrent run, sets up the password boxes and a numeric verification code, then checks
 * credentials against an HTTP endpoint. __main_mainrun runs before any other setup. A login click
 * validates input locally, posts it through __main_httpselect to var__main_httptokenchecklink and
 * acts on the code that __main_loginparsejson returns. The request, encoder, writer and response
 * helpers are shared fields, rebuilt for each request. Methods that can fail partway catch the
 * exception, save their locals and call themselves again to jump to a fallback label.
 */
using System; using System.Collections; using System.Diagnostics; using System.Drawing; using System.IO; using System.Text; using System.Windows.Forms; using System.Data; using System.Data.SqlClient; using System.Collections.Generic; using Common; using Telnorel; using Telnorel.EnhancedControls; using BinaryFile; using Bitwise; using FormLib; using HTTP;
namespace Telnorel {public partial class b4p{
/// <summary>
/// Order matters here: the single-instance check comes first, the data file is initialised before
/// the form helpers, and the verification code is generated before the login-or-register view is
/// shown. __main_mainrun returns normally even after it closes the form, so the later steps still
/// run.
/// </summary>
System.String __main_app_start()
	{try{
		__main_mainrun();
		__main_ini_datafile();
		// Every shared helper is registered the same way. The previous object under the name is
		// dropped from the reverse map htShemotAzamim, the new one is stored under the name in
		// htControls, and it is mapped back to that name, so the reverse map keeps only the
		// current instance.
		if (htControls["__main_flb"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flb"]);
		__main_flb = new FormLib.FormLib((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main","Form1"),this) ;htControls["__main_flb"] = __main_flb;CEnhancedObject.htShemotAzamim[__main_flb]="__main_flb";
		if (htControls["__main_obj1"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_obj1"]);
		// One Door.Object instance is applied to all three password boxes in turn, and each box is
		// also handed to FormLib as a password field.
		__main_obj1 = new Door.Object(false);htControls["__main_obj1"] = __main_obj1;CEnhancedObject.htShemotAzamim[__main_obj1]="__main_obj1";__main_obj1.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main","txtpass"));
		__main_flb.SetPasswordTextBox((TextBox)CEnhancedObject.GetControlStringOrRef("main","txtpass")) ;
		__main_obj1.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main","txtpassnew"));
		__main_flb.SetPasswordTextBox((TextBox)CEnhancedObject.GetControlStringOrRef("main","txtpassnew")) ;
		__main_obj1.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main","txtpassre"));
		__main_flb.SetPasswordTextBox((TextBox)CEnhancedObject.GetControlStringOrRef("main","txtpassre")) ;
		if (htControls["__main_crypto"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_crypto"]);
		__main_crypto = new Common.Crypto() ;htControls["__main_crypto"] = __main_crypto;CEnhancedObject.htShemotAzamim[__main_crypto]="__main_crypto";
		__main_verify_spam();
		__main_displayloginorreg();
		return "";}catch(System.Exception __ex__){
		ShowError(__ex__,"_main_app_start");return "";
	}}
/// <summary>
/// run.ini acts as a launch marker that grows by "run" on every launch made while it exists, and
/// __main_form1_close deletes it. A normal first launch just writes "run".
/// </summary>
System.String __main_mainrun()
	{System.String var__main_str="";System.String var__main_line="";int __newStack0=0;try{
		// On re-entry after a caught exception, err_main_mainrun is 1 and localVars holds the
		// saved locals. The flag is cleared before the jump so the next ordinary call starts
		// fresh.
		if (err_main_mainrun>0){var__main_line=(string)localVars[1];var__main_str=(string)localVars[0];
		if (err_main_mainrun==1) {err_main_mainrun =0; goto labelEx1; }}
		// Arms the recovery path: the catch block re-enters this method only when this counter is
		// above zero.
		__newStack0=1;
		// Either marker leads here, even if only luzi-journal exists. If opening or reading
		// run.ini throws, the catch block sends control to labelEx1.
		if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir,"run.ini"))||System.IO.File.Exists(System.IO.Path.Combine(b4pdir,"luzi-journal"))){htStreams.Add("_main_c1",new CStreamReader( System.IO.Path.Combine(b4pdir,"run.ini"),System.Text.UTF8Encoding.UTF8) );
		string __rs__main_vu1=((StreamReader)htStreams["_main_c1"]).ReadLine();
		// An empty file, where the first read returns null, is treated as "@eof@", whose length of
		// 5 passes the check below.
		var__main_line=( __rs__main_vu1);var__main_str=( __rs__main_vu1==null?"@eof@":( var__main_line));
		// Worked trace from "run": it becomes "runrun" (6 characters), then "runrunrun" (9), then
		// "runrunrunrun" (12, still written back). The next launch gives 15 characters, which
		// passes the over-12 check. "@eof@" becomes "@eof@run" (8).
		if( LCompareEqual(var__main_str,"run")||var__main_str.Length>3 ){
		var__main_str=( var__main_str+"run");
		if(htStreams.Contains("_main_c1")) {((IStream)htStreams["_main_c1"]).Close() ;htStreams.Remove("_main_c1") ;System.GC.Collect();}
		if( var__main_str.Length>12 ){
		// When the marker has grown past 12 characters, both run.ini and luzi8 are deleted, an
		// internal-error message saying records were lost is shown, and the program closes.
		System.IO.File.Delete(System.IO.Path.Combine(b4pdir,"run.ini")) ;
		System.IO.File.Delete(System.IO.Path.Combine(b4pdir,"luzi8")) ;
		MessageBox.Show("程序检查到内部错误，所有记录都已丢失，再次运行程序启动自我修复功能。","quanonex QQ:123456789" , MessageBoxButtons.OK,MessageBoxIcon.Hand ,MessageBoxDefaultButton.Button1);
		if( mainForm!=null ){
		mainForm.Close() ;}else{
		CloseProgram() ;}
		return ""; 
		}
		// Overwrites run.ini (append is false) with the lengthened value.
		htStreams.Add("_main_c1",new CStreamWriter(System.IO.Path.Combine(b4pdir,"run.ini"), false, System.Text.ASCIIEncoding.ASCII) );
		((StreamWriter)htStreams["_main_c1"]).WriteLine( var__main_str);
		if(htStreams.Contains("_main_c1")) {((IStream)htStreams["_main_c1"]).Close() ;htStreams.Remove("_main_c1") ;System.GC.Collect();}
		}
		// Reached whenever a marker existed and the count did not go past 12. It warns that the
		// program is already running and closes.
		MessageBox.Show("程序已经运行，不可以再次运行，否则会出错。","quanonex QQ:123456789" , MessageBoxButtons.OK,MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1);
		if( mainForm!=null ){
		mainForm.Close() ;}else{
		CloseProgram() ;}
		}else{
		// No marker exists, so this is a first launch: write "run" so that a concurrent start will
		// see it.
		htStreams.Add("_main_c1",new CStreamWriter(System.IO.Path.Combine(b4pdir,"run.ini"), false, System.Text.ASCIIEncoding.ASCII) );
		((StreamWriter)htStreams["_main_c1"]).WriteLine("run");
		if(htStreams.Contains("_main_c1")) {((IStream)htStreams["_main_c1"]).Close() ;htStreams.Remove("_main_c1") ;System.GC.Collect();}
		}
		return "";
		// Fallback after an exception: rewrites run.ini with plain "run", which resets the count,
		// then closes.
		labelEx1:; 
		htStreams.Add("_main_c1",new CStreamWriter(System.IO.Path.Combine(b4pdir,"run.ini"), false, System.Text.ASCIIEncoding.ASCII) );
		((StreamWriter)htStreams["_main_c1"]).WriteLine("run");
		if(htStreams.Contains("_main_c1")) {((IStream)htStreams["_main_c1"]).Close() ;htStreams.Remove("_main_c1") ;System.GC.Collect();}
		if( mainForm!=null ){
		mainForm.Close() ;}else{
		CloseProgram() ;}
		return "";
	}catch(System.Exception __ex__){
		// Saves the error and locals, sets the flag to the armed stage and recurses once. That
		// call jumps straight to labelEx1.
		if(__newStack0>0){
		lastError = __ex__;
		err_main_mainrun = __newStack0;localVars=new object[]{var__main_str,var__main_line
};return __main_mainrun();
	}
		ShowError(__ex__,"_main_mainrun");return "";
	}}
/// <summary>
/// Deleting the marker lets the next launch count as a first run. The third failed login also calls
/// this.
/// </summary>
System.String __main_form1_close()
	{try{
		if(System.IO.File.Exists(System.IO.Path.Combine(b4pdir,"run.ini"))){
		System.IO.File.Delete(System.IO.Path.Combine(b4pdir,"run.ini")) ;
		}
		return "";
	}catch(System.Exception __ex__){
		ShowError(__ex__,"_main_form1_close");return "";
	}}
/// <summary>
/// Builds a fresh six-part verification code in labverify and clears both the entry box and the
/// label first.
/// </summary>
System.String __main_verify_spam()
	{try{
		System.Double var__main_n1=0;System.Double var__main_n2=0;System.Double var__main_n3=0;System.Double var__main_n4=0;System.Double var__main_n5=0;System.Double var__main_n6=0;
		__main_txtverify.Text =("" ) ;
		__main_labverify.Text =("" ) ;
		// -65536 is 0xFFFF0000 as an ARGB value, which is opaque red.
		__main_labverify.ForeColor =(Color.FromArgb( (int)(-65536))) ;
		var__main_n1=(rnd.Next(1, 9)) ;
		var__main_n2=(rnd.Next(1, 9)) ;
		var__main_n3=(rnd.Next(1, 9)) ;
		var__main_n4=(rnd.Next(1, 9)) ;
		var__main_n5=(rnd.Next(1, 9)) ;
		var__main_n6=(rnd.Next(1, 9)) ;
		__main_labverify.Text =(var__main_n1.ToString( cul)+var__main_n2.ToString( cul)+var__main_n3.ToString( cul)+var__main_n4.ToString( cul)+var__main_n5.ToString( cul)+var__main_n6.ToString( cul));
		return "";
	}catch(System.Exception __ex__){
		ShowError(__ex__,"_main_verify_spam");return "";
	}}
/// <summary>
/// Lets the user ask for a new code without any other side effect.
/// </summary>
System.String __main_ibverify_click()
	{try{
		__main_verify_spam();
		return "";
	}catch(System.Exception __ex__){
		ShowError(__ex__,"_main_ibverify_click");return "";
	}}
/// <summary>
/// Checks run in a fixed order: user length, user characters, password length, password characters,
/// verification code, then the server. Each local rejection shows a message, regenerates the code
/// and returns before any network call.
/// </summary>
System.String __main_imgbtnloginclick()
	{System.String var__main_result="";System.String var__main_token="";try{
		// Both user name and password must be 6 to 25 characters inclusive, although the message
		// only states the minimum.
		if(__main_txtuser.Text.Length<6||__main_txtuser.Text.Length>25 ){
		((DialogResult)MessageBox.Show("用户名不能少于6个英文字符!","quanonex QQ:123456789" , MessageBoxButtons.OK,MessageBoxIcon.Information ,MessageBoxDefaultButton.Button1)).ToString( cul) ;
		__main_verify_spam();
		return ""; 
		}
		// __main_isright returns true when it finds a disallowed character, so true means reject.
		// The Boolean text "True" is lowered to "true" for the comparison.
		if(__main_isright(__main_txtuser.Text).ToString().ToLower( cul).ToLower( cul)=="true" ){
		((DialogResult)MessageBox.Show("用户名只能是字母或数字的组合!","quanonex QQ:123456789" , MessageBoxButtons.YesNo,MessageBoxIcon.Error ,MessageBoxDefaultButton.Button1)).ToString( cul) ;
		__main_verify_spam();
		return ""; 
		}
		if(__main_txtpass.Text.Length<6||__main_txtpass.Text.Length>25 ){
		((DialogResult)MessageBox.Show("密码不能少于6个字符!","quanonex QQ:123456789" , MessageBoxButtons.OK,MessageBoxIcon.Information ,MessageBoxDefaultButton.Button1)).ToString( cul) ;
		__main_verify_spam();
		return ""; 
		}
		if(__main_isright(__main_txtpass.Text).ToString().ToLower( cul).ToLower( cul)=="true" ){
		((DialogResult)MessageBox.Show("密码只能是字母或数字的组合!","quanonex QQ:123456789" , MessageBoxButtons.YesNo,MessageBoxIcon.Error ,MessageBoxDefaultButton.Button1)).ToString( cul) ;
		__main_verify_spam();
		return ""; 
		}
		// Exact, case-sensitive comparison of the typed code against the label text.
		if(( (__main_txtverify.Text!=__main_labverify.Text)).ToString( cul).ToLower( cul).ToLower( cul)=="true" ){
		((DialogResult)MessageBox.Show("验证码不正确，请重新录入!","quanonex QQ:123456789" , MessageBoxButtons.OK,MessageBoxIcon.Information ,MessageBoxDefaultButton.Button1)).ToString( cul) ;
		__main_verify_spam();
		return ""; 
		}
		// Handled server codes are "0", "2", "44", "17" and "77". Any other value, including ""
		// from an error path, falls through with no action.
		var__main_result=(__main_httpselect(__main_txtuser.Text,__main_txtpass.Text)) ;
		if(LCompareEqual(var__main_result,"0") ){
		((DialogResult)MessageBox.Show("用户名或密码不正确!","quanonex QQ:123456789" , MessageBoxButtons.OK,MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1)).ToString( cul) ;
		__main_txtuser.Text =("" ) ;
		__main_txtpass.Text =("" ) ;
		__main_verify_spam();
		// var__main_loginerror is a field, so the count survives across clicks and is not reset
		// here. The equality test with "3" fires on the third failure only.
		var__main_loginerror=(var__main_loginerror+1) ;
		if(LCompareEqual((var__main_loginerror).ToString( cul),"3") ){
		((DialogResult)MessageBox.Show("多次尝试错误，IP已经被锁!","quanonex QQ:123456789" , MessageBoxButtons.OK,MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1)).ToString( cul) ;
		__main_form1_close();
		}
		}else if(LCompareEqual(var__main_result,"2") ){
		// "2" is __main_httpselect's fallback value after a network failure; that method has
		// already shown a message.
		return ""; 
		}else if(LCompareEqual(var__main_result,"44") ){
		// Code "44": flag "F" and vip 0. The row saved to t_KEY holds the literal "1234567890" in
		// the password position, not the typed password.
		var__main_flag=("F" ) ;
		var__main_vip=(0) ;
		((DialogResult)MessageBox.Show("您是非授权用户，软件大部分功能无法使用，请谅解！","quanonex QQ:123456789" , MessageBoxButtons.OK,MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1)).ToString( cul) ;
		// The token comes from a second request. The user name, password and token are kept in
		// fields before the row is saved and the main view is shown.
		var__main_token=(__main_httplogselect(__main_txtuser.Text)) ;
		var__main_name=(__main_txtuser.Text) ;
		var__main_pwd=(__main_txtpass.Text) ;
		var__main_usertoken=(var__main_token) ;
		__newsql_savedatarecord("t_KEY",( (1)).ToString( cul),( (1)).ToString( cul),"ID|Flag|vipID|Username|Password|Token","F"+"|"+( (0)).ToString( cul)+"|"+__main_txtuser.Text+"|"+"1234567890"+"|"+var__main_token) ;
		__main_displayluzi();
		}else if(LCompareEqual(var__main_result,"17") ){
		// Code "17" stores flag "F" with vip 999 and the typed password. Code "77" differs only in
		// storing flag "T" and showing no message.
		var__main_flag=("F" ) ;
		var__main_vip=(999) ;
		((DialogResult)MessageBox.Show("您的授权已过期，软件大部分功能无法使用，请尽快续费！","quanonex QQ:123456789" , MessageBoxButtons.OK,MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1)).ToString( cul) ;
		var__main_token=(__main_httplogselect(__main_txtuser.Text)) ;
		var__main_name=(__main_txtuser.Text) ;
		var__main_pwd=(__main_txtpass.Text) ;
		var__main_usertoken=(var__main_token) ;
		__newsql_savedatarecord("t_KEY",( (1)).ToString( cul),( (1)).ToString( cul),"ID|Flag|vipID|Username|Password|Token","F|"+( (999)).ToString( cul)+"|"+__main_txtuser.Text+"|"+__main_txtpass.Text+"|"+var__main_token
		) ;
		__main_displayluzi();
		}else if(LCompareEqual(var__main_result,"77") ){
		var__main_flag=("T" ) ;
		var__main_vip=(999) ;
		var__main_token=(__main_httplogselect(__main_txtuser.Text)) ;
		var__main_name=(__main_txtuser.Text) ;
		var__main_pwd=(__main_txtpass.Text) ;
		var__main_usertoken=(var__main_token) ;
		__newsql_savedatarecord("t_KEY",( (1)).ToString( cul),( (1)).ToString( cul),"ID|Flag|vipID|Username|Password|Token","T|"+( (999)).ToString( cul)+"|"+__main_txtuser.Text+"|"+__main_txtpass.Text+"|"+var__main_token
		) ;
		__main_displayluzi();
		}
		return "";
	}catch(System.Exception __ex__){
		ShowError(__ex__,"_main_imgbtnloginclick");return "";
	}}
/// <summary>
/// Posts one form body and returns __main_loginparsejson's result, or "2" after any exception once
/// the path is armed.
/// </summary>
System.String __main_httpselect(System.String var__main_user,System.String var__main_pw)
	{System.String var__main_data="";System.String var__main_reply="";int __newStack0=0;try{
		if (err_main_httpselect>0){var__main_reply=(string)localVars[1];var__main_data=(string)localVars[0];
		if (err_main_httpselect==1) {err_main_httpselect =0; goto labelEx1; }}
		__newStack0=1;
		if (htControls["__main_request"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_request"]);
		__main_request = new HTTP.WebRequest((System.String)(var__main_httptokenchecklink)) ;htControls["__main_request"] = __main_request;CEnhancedObject.htShemotAzamim[__main_request]="__main_request";
		__main_request.Method =("POST" ) ;
		__main_request.ContentType =("application/x-www-form-urlencoded" ) ;
		// Example body: with key "K", query "Q", user "user01" and password "pass01", this gives
		// "K&login&selectpw Q,user01,pass01". The values are joined as they are, with no URL
		// encoding.
		var__main_data=(var__main_key+"&login"+"&"+"select"+"pw"+" "+var__main_str_query+","+var__main_user+","+var__main_pw
		) ;
		if (htControls["__main_bit"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_bit"]);
		__main_bit = new Bitwise.Bitwise() ;htControls["__main_bit"] = __main_bit;CEnhancedObject.htShemotAzamim[__main_bit]="__main_bit";
		var__main_buffer=(__main_bit.StringToBytes(var__main_data,0, (int)( var__main_data.Length))) ;
		// ContentLength is taken from the encoded buffer rather than the string, so the header
		// matches the bytes written.
		__main_request.ContentLength =(var__main_buffer.GetLength(0)) ;
		if (htControls["__main_binwriter"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_binwriter"]);
		__main_binwriter = new BinaryFile.BinaryFile(__main_request.GetStream(),(System.Boolean)Boolean.Parse("true".ToLower(b4p.cul)));htControls["__main_binwriter"] = __main_binwriter;CEnhancedObject.htShemotAzamim[__main_binwriter]="__main_binwriter";
		__main_binwriter.WriteBytes(var__main_buffer);
		if (htControls["__main_response"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_response"]);
		__main_response = new HTTP.WebResponse() ;htControls["__main_response"] = __main_response;CEnhancedObject.htShemotAzamim[__main_response]="__main_response";
		// GetResponse sends the request and waits for the reply. The progress display is called
		// only after the reply has arrived.
		__main_response.Value =(__main_request.GetResponse()) ;
		__main_showprogress();
		var__main_reply=(__main_response.GetString()) ;
		__main_response.Close() ;
		return __main_loginparsejson(var__main_reply
		);
		// Any exception after arming, whether while building, sending, reading or parsing, ends
		// here: a message about network delay or server load is shown and "2" is returned.
		labelEx1:; 
		((DialogResult)MessageBox.Show("网络故障延迟或测试服务器现在负荷过重，请稍后再试，谢谢!","quanonex QQ:123456789" , MessageBoxButtons.OK,MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1)).ToString( cul) ;
		return "2";
	}catch(System.Exception __ex__){
		if(__newStack0>0){
		lastError = __ex__;
		err_main_httpselect = __newStack0;localVars=new object[]{var__main_data,var__main_reply
};return __main_httpselect(var__main_user,var__main_pw);
	}
		ShowError(__ex__,"_main_httpselect");return "";
	}}
/// <summary>
/// Same flow as __main_httpselect but with the "update" verb and only the user name. The body is,
/// for example, "K&amp;login&amp;update Q,user01". The caller uses the result as the token.
/// </summary>
System.String __main_httplogselect(System.String var__main_user)
	{System.String var__main_data="";System.String var__main_reply="";int __newStack0=0;try{
		if (err_main_httplogselect>0){var__main_reply=(string)localVars[1];var__main_data=(string)localVars[0];
		if (err_main_httplogselect==1) {err_main_httplogselect =0; goto labelEx1; }}
		__newStack0=1;
		if (htControls["__main_request"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_request"]);
		__main_request = new HTTP.WebRequest((System.String)(var__main_httptokenchecklink)) ;htControls["__main_request"] = __main_request;CEnhancedObject.htShemotAzamim[__main_request]="__main_request";
		__main_request.Method =("POST" ) ;
		__main_request.ContentType =("application/x-www-form-urlencoded" ) ;
		var__main_data=(var__main_key+"&login"+"&"+"update"+" "+var__main_str_query+","+var__main_user) ;
		if (htControls["__main_bit"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_bit"]);
		__main_bit = new Bitwise.Bitwise() ;htControls["__main_bit"] = __main_bit;CEnhancedObject.htShemotAzamim[__main_bit]="__main_bit";
		var__main_buffer=(__main_bit.StringToBytes(var__main_data,0, (int)( var__main_data.Length))) ;
		__main_request.ContentLength =(var__main_buffer.GetLength(0)) ;
		if (htControls["__main_binwriter"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_binwriter"]);
		__main_binwriter = new BinaryFile.BinaryFile(__main_request.GetStream(),(System.Boolean)Boolean.Parse("true".ToLower(b4p.cul)));htControls["__main_binwriter"] = __main_binwriter;CEnhancedObject.htShemotAzamim[__main_binwriter]="__main_binwriter";
		__main_binwriter.WriteBytes(var__main_buffer);
		if (htControls["__main_response"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_response"]);
		__main_response = new HTTP.WebResponse() ;htControls["__main_response"] = __main_response;CEnhancedObject.htShemotAzamim[__main_response]="__main_response";
		__main_response.Value =(__main_request.GetResponse()) ;
		__main_showprogress();
		var__main_reply=(__main_response.GetString()) ;
		__main_response.Close() ;
		return __main_loginparsejson(var__main_reply
		);
		labelEx1:; 
		((DialogResult)MessageBox.Show("网络故障延迟或测试服务器现在负荷过重，请稍后再试，谢谢!","quanonex QQ:123456789" , MessageBoxButtons.OK,MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1)).ToString( cul) ;
		return "2";
	}catch(System.Exception __ex__){
		if(__newStack0>0){
		lastError = __ex__;
		err_main_httplogselect = __newStack0;localVars=new object[]{var__main_data,var__main_reply
};return __main_httplogselect(var__main_user);
	}
		ShowError(__ex__,"_main_httplogselect");return "";
	}}
/// <summary>
/// Sends a SQL-like token lookup for var__main_name. It shows no progress display and no message,
/// and it returns "2" silently on failure.
/// </summary>
System.String __main_httptokencheck()
	{System.String var__main_data="";System.String var__main_reply="";int __newStack0=0;try{
		if (err_main_httptokencheck>0){var__main_reply=(string)localVars[1];var__main_data=(string)localVars[0];
		if (err_main_httptokencheck==1) {err_main_httptokencheck =0; goto labelEx1; }}
		__newStack0=1;
		if (htControls["__main_request"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_request"]);
		__main_request = new HTTP.WebRequest((System.String)(var__main_httptokenchecklink)) ;htControls["__main_request"] = __main_request;CEnhancedObject.htShemotAzamim[__main_request]="__main_request";
		__main_request.Method =("POST" ) ;
		__main_request.ContentType =("application/x-www-form-urlencoded" ) ;
		// Single quotes in the name are doubled, so O'Neil is sent as 'O''Neil'. A null name is
		// sent as ''.
		var__main_data=(var__main_key+"&login"+"&"+"SELECT token FROM"+" "+var__main_str_query+" "+"WHERE username"+" "+"="+" "+"'"+(var__main_name==null?"":var__main_name.Replace("'","''"))+"'"+" "+"LIMIT"+" "+"1"
		) ;
		if (htControls["__main_bit"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_bit"]);
		__main_bit = new Bitwise.Bitwise() ;htControls["__main_bit"] = __main_bit;CEnhancedObject.htShemotAzamim[__main_bit]="__main_bit";
		var__main_buffer=(__main_bit.StringToBytes(var__main_data,0, (int)( var__main_data.Length))) ;
		__main_request.ContentLength =(var__main_buffer.GetLength(0)) ;
		if (htControls["__main_binwriter"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_binwriter"]);
		__main_binwriter = new BinaryFile.BinaryFile(__main_request.GetStream(),(System.Boolean)Boolean.Parse("true".ToLower(b4p.cul)));htControls["__main_binwriter"] = __main_binwriter;CEnhancedObject.htShemotAzamim[__main_binwriter]="__main_binwriter";
		__main_binwriter.WriteBytes(var__main_buffer);
		if (htControls["__main_response"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_response"]);
		__main_response = new HTTP.WebResponse() ;htControls["__main_response"] = __main_response;CEnhancedObject.htShemotAzamim[__main_response]="__main_response";
		__main_response.Value =(__main_request.GetResponse()) ;
		var__main_reply=(__main_response.GetString()) ;
		__main_response.Close() ;
		return __main_loginparsejson(var__main_reply
		);
		labelEx1:; 
		return "2";
	}catch(System.Exception __ex__){
		if(__newStack0>0){
		lastError = __ex__;
		err_main_httptokencheck = __newStack0;localVars=new object[]{var__main_data,var__main_reply
};return __main_httptokencheck();
	}
		ShowError(__ex__,"_main_httptokencheck");return "";
	}}
/// <summary>
/// Returns true as soon as a character is punctuation or lies outside ASCII 0-9, A-Z and a-z. It
/// returns false when every character passes, including for an empty string. A null input throws,
/// and the catch block returns false after ShowError.
/// </summary>
System.Boolean __main_isright(System.String var__main_textstr)
	{try{
		System.String var__main_j="";
		System.String var__main_k="";
		double __limit4 = var__main_textstr.Length-1;
		// The counter is a double running from 0 to Length-1. With a positive step, the loop test
		// continues while the counter is at most the limit; for an empty string the limit is -1
		// and the loop never runs.
		Object __step4;double __for4; var__main_j= "0"; __for4= (var__main_j == "" ? 0d: double.Parse( var__main_j, cul)); __step4= 1d;
		for (; __for4 > __limit4 == ((double) __step4 < 0) ; __for4 = __for4 + (double)__step4) { var__main_j=(__for4.ToString( cul));
			var__main_k=(var__main_textstr[(int)((var__main_j=="")?0d:double.Parse(var__main_j,cul))]).ToString( cul) ;
			if(Char.IsPunctuation( var__main_k[0]) ){
			return true; 
			}
			// The ranges are 48-57 for digits, 65-90 for uppercase and 97-122 for lowercase. For
			// "ab c", index 2 is a space (32), so the method returns true. Non-ASCII letters are
			// rejected too.
			if(!(47<var__main_k[0]&&var__main_k[0]<58)&&!(64<var__main_k[0]&&var__main_k[0]<91)&&!(96<var__main_k[0]&&var__main_k[0]<123) ){
			return true; 
			}
			var__main_j=( (var__main_j == "" ? 0d: double.Parse( var__main_j, cul))+1).ToString( cul);
		}
		return false;
	}catch(System.Exception __ex__){
		ShowError(__ex__,"_main_isright");return false;
	}}
}}
