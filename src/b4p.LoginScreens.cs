/*
 * Login form routines of module main: which screen shows, the pressed and normal faces of its
 * image buttons, register and change-password posts, and the reply parsers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>The road form when t_KEY holds a saved account, else the login screen.</summary>
		private string __main_displayloginorreg()
		{
			// A non-empty var__main_name after __newsql_sqlreadkey counts as a saved account and
			// skips the login screen.
			try {__newsql_sqlreadkey();
				// Only this branch shows form1; on a first call CEnhancedForm.Show only records
				// the form as shownForm and mainForm.
				if (var__main_name != "") {__main_displayluzi();} else {__main_displaylogin();__main_form1.Show();}
				return "";
			} catch (Exception ex) {ShowError(ex, "_main_displayloginorreg");return "";}
		}

		private string __main_displaylogin()
		{
			try {__main_form1.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[1]);
				// The chained assignment hides the registration fields, the back button and the
				// change button at once; a hidden change button later tells
				// __main_imgbackluzi_click that no account is open.
				__main_txtpassre.Visible = __main_txtmail.Visible = __main_txtqq.Visible = __main_txtwechat.Visible = __main_imgbackluzi.Visible = __main_imgbtnchange.Visible = false;
				__main_txtuser.Enabled = __main_imgbtnlogin.Visible = __main_imgbtnregister.Visible = true;return "";
			} catch (Exception ex) {ShowError(ex, "_main_displaylogin");return "";}
		}

		private string __main_displayreg()
		{
			// Image 0 of __main_imagelist1 is the registration background, image 1 the login one.
			try {__main_form1.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[0]);
				__main_txtphone.Visible = __main_imgbtnlogin.Visible = false;
				// A visible __main_txtpassre is what marks the registration screen for
				// __main_checkfields and the register button.
				__main_txtpassre.Visible = __main_txtmail.Visible = __main_txtqq.Visible = __main_txtwechat.Visible = __main_imgbackluzi.Visible = true;
				__main_imgbackluzi.Left = 410;return "";
			} catch (Exception ex) {ShowError(ex, "_main_displayreg");return "";}
		}

		private string __main_displayluzi()
		{
			try {__main_form1.Hide();__luzi_main.Show();return "";
			} catch (Exception ex) {ShowError(ex, "_main_displayluzi");return "";}
		}

		/// <summary>
		/// Each image button shows a pressed face from __main_imagelist1 on buttondown and its
		/// normal face on buttonup: login 3 and 2, register 5 and 4, change 7 and 6, back 9 and 8.
		/// </summary>
		private string __main_imgbtnlogin_buttondown() { try { __main_imgbtnlogin.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[3]); return ""; } catch (Exception ex) { ShowError(ex, "_main_imgbtnlogin_buttondown"); return ""; } }
		private string __main_imgbtnlogin_buttonup() { try { __main_imgbtnlogin.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[2]); __main_imgbtnloginclick(); return ""; } catch (Exception ex) { ShowError(ex, "_main_imgbtnlogin_buttonup"); return ""; } }
		private string __main_imgbtnregister_buttondown() { try { __main_imgbtnregister.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[5]); return ""; } catch (Exception ex) { ShowError(ex, "_main_imgbtnregister_buttondown"); return ""; } }
		/// <summary>
		/// The first release on the login screen only opens the registration screen; once
		/// __main_txtpassre shows, a release submits the registration.
		/// </summary>
		private string __main_imgbtnregister_buttonup() { try { __main_imgbtnregister.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[4]); if (__main_txtpassre.Visible) {__main_imgbtnregisterclick();} else {__main_displayreg();} return ""; } catch (Exception ex) { ShowError(ex, "_main_imgbtnregister_buttonup"); return ""; } }
		private string __main_imgbtnchange_buttondown() { try { __main_imgbtnchange.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[7]); return ""; } catch (Exception ex) { ShowError(ex, "_main_imgbtnchange_buttondown"); return ""; } }
		private string __main_imgbtnchange_buttonup() { try { __main_imgbtnchange.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[6]); __main_imgbtnchangeclick(); return ""; } catch (Exception ex) { ShowError(ex, "_main_imgbtnchange_buttonup"); return ""; } }
		private string __main_imgbackluzi_buttondown() { try { __main_imgbackluzi.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[9]); return ""; } catch (Exception ex) { ShowError(ex, "_main_imgbackluzi_buttondown"); return ""; } }
		/// <summary>
		/// The back button only restores its face here; its action is in __main_imgbackluzi_click.
		/// </summary>
		private string __main_imgbackluzi_buttonup() { try { __main_imgbackluzi.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[8]); return ""; } catch (Exception ex) { ShowError(ex, "_main_imgbackluzi_buttonup"); return ""; } }

		/// <summary>Back to the road form when an account is open, else back to the login screen.</summary>
		private string __main_imgbackluzi_click()
		{
			// A visible change button stands for an open account, since __main_displaylogin hides
			// it.
			try {if (__main_imgbtnchange.Visible) {__main_form1.Hide();__luzi_main.Show();} else {__main_displaylogin();}return "";
			} catch (Exception ex) {ShowError(ex, "_main_imgbackluzi_click");return "";}
		}

		/// <summary>Checks the fields as login does; "" when they pass.</summary>
		private string __main_checkfields(string var__main_pw)
		{
			// Lengths 6 to 25 pass, and a true __main_isright rejects the text; the first failed
			// check shows its message and returns "1", so a 5-letter user name stops here.
			if (__main_txtuser.Text.Length < 6 || __main_txtuser.Text.Length > 25 || __main_isright(__main_txtuser.Text)) {MessageBox.Show("用户名不能少于6个英文字符!", "quanonex QQ:123456789");return "1";}
			if (var__main_pw.Length < 6 || var__main_pw.Length > 25 || __main_isright(var__main_pw)) {MessageBox.Show("密码不能少于6个字符!", "quanonex QQ:123456789");return "1";}
			// The repeat password is compared only while __main_txtpassre shows, that is on the
			// registration screen.
			if (__main_txtpassre.Visible && __main_txtpassre.Text != var__main_pw) {MessageBox.Show("两次密码不一致!", "quanonex QQ:123456789");return "1";}
			return "";
		}

		private string __main_imgbtnregisterclick()
		{
			// Failed fields call __main_verify_spam and post nothing; a posted registration always
			// returns to the login screen, whatever the reply.
			try {if (__main_checkfields(__main_txtpass.Text) != "") {__main_verify_spam();return "";}
				MessageBox.Show(__main_parsejson(__main_httpregselect(__main_txtuser.Text, __main_txtpass.Text)), "quanonex QQ:123456789");
				__main_displaylogin();return "";
			} catch (Exception ex) {ShowError(ex, "_main_imgbtnregisterclick");return "";}
		}

		private string __main_imgbtnchangeclick()
		{
			// The new-password box is used when it shows, otherwise the password box; the check
			// and the post take the same field.
			try {if (__main_checkfields(__main_txtpassnew.Visible ? __main_txtpassnew.Text : __main_txtpass.Text) != "") {return "";}
				string reply = __main_parsejson(__main_httpchangepassword(__main_txtuser.Text, __main_txtpassnew.Visible ? __main_txtpassnew.Text : __main_txtpass.Text));
				MessageBox.Show(reply, "quanonex QQ:123456789");return "";
			} catch (Exception ex) {ShowError(ex, "_main_imgbtnchangeclick");return "";}
		}

		/// <summary>Posts a body to var__main_linkdb and returns the reply as it came.</summary>
		private string __main_httppost(string var__main_body)
		{
			// A new request and response are made for each post and stored in htControls; errors
			// are not caught here, so the calling routine's catch shows them.
			__main_request = new HTTP.WebRequest(var__main_linkdb);htControls["__main_request"] = __main_request;
			__main_request.Method = "POST";__main_request.ContentType = "application/x-www-form-urlencoded";
			var__main_buffer = new Bitwise.Bitwise().StringToBytes(var__main_body, 0, var__main_body.Length);
			__main_request.ContentLength = var__main_buffer.Length;
			new BinaryFile.BinaryFile(__main_request.GetStream(), true).WriteBytes(var__main_buffer);
			__main_response = new HTTP.WebResponse();htControls["__main_response"] = __main_response;
			// The progress bar is set full once the response arrives, before its text is read.
			__main_response.Value = __main_request.GetResponse();__main_showprogress();
			string reply = __main_response.GetString();__main_response.Close();return reply;
		}

		private string __main_httpregselect(string var__main_user, string var__main_pw)
		{
			// Fields are joined by commas after the key and command words, so a comma typed into
			// any field adds a field to the list the server receives.
			try {return __main_httppost(var__main_key + "&register&insert " + var__main_str_query + "," + var__main_user + "," + var__main_pw + "," + __main_txtmail.Text + "," + __main_txtqq.Text + "," + __main_txtwechat.Text);
			} catch (Exception ex) {ShowError(ex, "_main_httpregselect");return "";}
		}

		/// <summary>Names the account by the user name and the token the server gave at login.</summary>
		private string __main_httpchangepassword(string var__main_user, string var__main_newpw)
		{
			try {return __main_httppost(var__main_key + "&change&update " + var__main_str_query + "," + var__main_user + "," + var__main_usertoken + "," + var__main_newpw);
			} catch (Exception ex) {ShowError(ex, "_main_httpchangepassword");return "";}
		}

		/// <summary>
		/// This and __main_parsejson both pass the reply to __luzi_loginparsejson, so every reply
		/// is taken apart as a login reply is.
		/// </summary>
		private string __main_loginparsejson(string var__main_json) { return __luzi_loginparsejson(var__main_json); }

		/// <summary>The reply's value, as login replies are taken apart.</summary>
		private string __main_parsejson(string var__main_json) { return __luzi_loginparsejson(var__main_json); }

		private string __main_showprogress()
		{
			try {
				// The bar is made on the first call only and reused afterwards, so repeated posts
				// add no new bars.
				if (__main_progressbar1 == null) {__main_progressbar1 = new ProgressBar.ProgressBar(__main_form1, 100, 240, 205, 10);htControls["__main_progressbar1"] = __main_progressbar1;}
				__main_progressbar1.Value = 100;return "";
			} catch (Exception ex) {ShowError(ex, "_main_showprogress");return "";}
		}

		private string __main_disimgcode()
		{
			try {string file = System.IO.Path.Combine(b4pdir, "imgcode.png");
				if (__main_downloadfile(var__main_imgcodeurl, file) == "1") {
					// The picture is copied into a new Bitmap and the one loaded from the file is
					// disposed, so the file is not held open after loading.
					using (var image = new Bitmap(file)) {__main_imgcode.MyBitmap = new Bitmap(image);}
					__main_imgcode.Visible = true;}
				return "";
			} catch (Exception ex) {ShowError(ex, "_main_disimgcode");return "";}
		}

		/// <summary>"1" when the file was fetched, "0" when it was not.</summary>
		private string __main_downloadfile(string var__main_url, string var__main_file)
		{
			// Any failure, of the network or of writing the file, returns "0" with no message.
			try {using (var client = new System.Net.WebClient()) {client.DownloadFile(var__main_url, var__main_file);}return "1";
			} catch (Exception) {return "0";}
		}
	}
}
