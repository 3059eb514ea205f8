/*
 * Runs the road-panel menus, the pattern-mode selection and the server checks for the account,
 * licence and forecast on a partial b4p form class. The seven mode handlers share one pattern:
 * they mark one menu item, persist its code, and fetch that mode's reference from the server
 * unless var__luzi_firstluzi is set. Server calls go through one set of shared fields
 * (__luzi_request, __luzi_response, __luzi_bit and a BinaryFile writer), which are rebuilt and
 * re-registered in htControls and CEnhancedObject.htShemotAzamim on each call. The token check is
 * asynchronous and ends in __luzi_request_response and then __luzi_response_stream. The reference
 * lookup is synchronous and retries through a recursive call. Forecasts come from
 * __luzi_forechoise and are scored, shown, or hidden by __luzi_xunhuanzfadd, __luzi_zhumachoise
 * and __luzi_displaybp.
 */
using System;
using Telnorel.EnhancedControls;

namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Returns the input with every trailing "X" removed, walking backward from the last
		/// character until a non-X is found. For "BPXX" it yields "BPX", then "BP", then stops at
		/// "P" and returns "BP". An empty input or one made only of X characters ends the loop and
		/// returns "".
		/// </summary>
		private string __luzi_removex(string var__luzi_oldhzstr)
		{
			try
			{
				string var__luzi_hzstr = "", var__i = "";
				double var__luzi_hzlength, var__luzi_index;

				var__luzi_hzstr = var__luzi_oldhzstr;
				// var__i is a string copy of the 1-based offset from the end, and it is re-parsed
				// with cul on each use, so it must stay in step with var__luzi_index.
				var__i = "1";
				var__luzi_hzlength = var__luzi_oldhzstr.Length;
				var__luzi_index = (var__i != "" ? double.Parse(var__i, cul) : 0);
				while (var__luzi_index <= var__luzi_hzlength)
				{
					// Reads the character at offset var__i from the end. It starts at the last
					// character (Length - 1) and moves left one position per pass.
					if (var__luzi_oldhzstr[((int)(var__luzi_oldhzstr.Length - (var__i != "" ? double.Parse(var__i, cul) : 0)))].ToString(cul) == "X") 
					{
						// Keeps the first Length - i characters, dropping this X and every X after
						// it.
						var__luzi_hzstr = Other.SubString(var__luzi_oldhzstr, 0, (int)(var__luzi_oldhzstr.Length - (var__i != "" ? double.Parse(var__i, cul) : 0)));
					}
					else 
					{
						// The first non-X character ends the scan, and the string trimmed so far
						// is the result. If the last character is not X, the input comes back
						// unchanged.
						return var__luzi_hzstr;
					}
					{ double m = (var__luzi_index = var__luzi_index + 1); var__i = m.ToString(cul); }
				}
				// Reached only when every character was an X or the input was empty.
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_removex");
				
				return "";
			}
		}

		/// <summary>
		/// Resets the menu state first, so that the redraw of var__luzi_bps that follows starts
		/// from cleared data. It then hides both bet indicator images, leaving no stale suggestion
		/// on screen.
		/// </summary>
		private string __luzi_imgbtnclear_click()
		{
			try
			{
				this.__luzi_mnuclear();
				this.__luzi_drawdalubps(var__luzi_bps);
				__luzi_imgbank.Visible = false;
				__luzi_imgplay.Visible = false;
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_imgbtnclear_click");
				
				return "";
			}
		}

		private string __luzi_main_close()
		{
			try
			{
				// run.ini in b4pdir is deleted before the main form closes, so the file does not
				// remain after exit. Its absence is not an error.
				if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "run.ini")))
				{
					System.IO.File.Delete(System.IO.Path.Combine(b4pdir, "run.ini"));;
				}
				__main_form1.close();
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_main_close");
				
				return "";
			}
		}

		/// <summary>
		/// Starts an asynchronous POST that reads the account's stored token. The reply is handled
		/// later in __luzi_request_response and then __luzi_response_stream, which may close the
		/// application.
		/// </summary>
		private string __luzi_tokencheck()
		{
			try
			{
				string ljmddd = "";
				string var__luzi_param = "";
				// rnd.Next(1, 100) yields 1 to 99, so the value "58" comes up on roughly one call
				// in 99, and only then is the stored password overwritten.
				var__luzi_param = rnd.Next(1, 100).ToString(cul);
				if (LCompareEqual(var__luzi_param, "58"))
				{
					this.__luzi_changepassforcheck();
				}
				// Each helper object is unregistered from htShemotAzamim before it is replaced,
				// then registered under its field name. This keeps the name map holding one entry
				// per field instead of accumulating old instances.
				if (htControls["__luzi_request"] != null)
				{
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_request"]);
				}
				__luzi_request = new HTTP.WebRequest(var__main_httptokenchecklink);
				htControls["__luzi_request"] = __luzi_request;
				CEnhancedObject.htShemotAzamim[__luzi_request] = "__luzi_request";
				__luzi_request.Response += new System.EventHandler(CEnhancedObject.MetapelEruim);
				__luzi_request.Method = "POST";
				__luzi_request.ContentType = "application/x-www-form-urlencoded";
				// (char)38 is "&", so the body is the key, "login" and the query text joined by
				// ampersands. Single quotes in the user name are doubled so the name stays inside
				// its quoted literal.
				ljmddd = var__luzi_key + (char)38 + "login" + (char)38 + "SELECT token,licdate FROM " + var__luzi_str_query + " WHERE username = '" + (var__main_name ?? "").Replace("'", "''") + "' LIMIT 1";
				if (htControls["__luzi_bit"] != null)
				{
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_bit"]);
				}
				__luzi_bit = new Bitwise.Bitwise();
				htControls["__luzi_bit"] = __luzi_bit;
				CEnhancedObject.htShemotAzamim[__luzi_bit] = "__luzi_bit";
				var__luzi_buffer = __luzi_bit.StringToBytes(ljmddd, 0, (int)(double)(ljmddd.Length));
				// ContentLength is set from the byte buffer length, not the string length, so it
				// matches what WriteBytes sends.
				__luzi_request.ContentLength = (long)(double)(var__luzi_buffer.GetLength(0));
				if (htControls["__luzi_binaryfile"] != null)
				{
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_binaryfile"]);
				}
				__luzi_binaryfile = new BinaryFile.BinaryFile(__luzi_request.GetStream(), bool.Parse("true".ToLower(cul)));
				htControls["__luzi_binaryfile"] = __luzi_binaryfile;
				CEnhancedObject.htShemotAzamim[__luzi_binaryfile] = "__luzi_binaryfile";
				__luzi_binaryfile.WriteBytes(var__luzi_buffer);
				if (htControls["__luzi_response"] != null)
				{
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_response"]);
				}
				__luzi_response = new HTTP.WebResponse();
				htControls["__luzi_response"] = __luzi_response;
				CEnhancedObject.htShemotAzamim[__luzi_response] = "__luzi_response";
				__luzi_response.Stream += new System.EventHandler(CEnhancedObject.MetapelEruim);
				// Only starts the request. The response code and body arrive through the Response
				// event wired to CEnhancedObject.MetapelEruim.
				__luzi_request.GetAsyncResponse();
				__luzi_response.Close();
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_tokencheck");
				
				return "";
			}
		}

		private string __luzi_request_response()
		{
			try
			{
				// A 200 response passes the raw async response to __luzi_response and asks for its
				// text asynchronously, which continues in __luzi_response_stream.
				if (__luzi_request.ResponseCode.ToString(cul) == ("200"))
				{
					__luzi_response.Value = __luzi_request.AsyncResponse;
					__luzi_response.GetAsyncString();
				}
				else if (__luzi_request.ErrorMessage == ("NameResolutionFailure") || __luzi_request.ResponseCode.ToString(cul) == ("-1"))
				{
					((int)System.Windows.Forms.MessageBox.Show("网络连接错误!请检查网络设置或者联系运佳中国。" + (char)13 + (char)10 + "Network Error! Please connect quanonex.", "QQ:100000001", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
				}
				else
				{
					((int)System.Windows.Forms.MessageBox.Show("Error getting response: " + __luzi_request.ErrorMessage + (char)13 + (char)10 + "Response code: " + __luzi_request.ResponseCode.ToString(cul), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
				}
				
				// For a DNS failure or code -1 the user sees a network error, and any other code
				// shows the server's error text with the code. Neither path closes the
				// application.
				return "";
			}
			catch (System.Exception ex)
			{
				ShowError(ex, "_luzi_request_response");
				
				return "";
			}
		}

		private string __luzi_response_stream()
		{
			try
			{
				bool ljmfflag = false;
				string ljmfstr, ljmnmf = "";
				ljmfflag = false;
				ljmfstr = "";
				// Works out the token from the reply: 6 characters are cut from the front and 4
				// from the end, then one more from each end if anything is left. A 20-character
				// reply leaves 10 characters after the first two cuts and 8 after the last. A
				// reply shorter than 10 characters makes Remove throw, which is reported through
				// ShowError.
				ljmnmf = __luzi_response.AsyncString;
				ljmnmf = ljmnmf.Remove(0, 6);
				ljmnmf = ljmnmf.Remove((int)(ljmnmf.Length - 4d), 4);
				if (ljmnmf.Length > 1d)
				{
					ljmnmf = Other.SubString(ljmnmf, 1, (int)(ljmnmf.Length - 2d));
				}

				// An exact match with the token held locally means the session is still valid, and
				// nothing happens.
				if (CompareEqual(var__main_usertoken, ljmnmf))
				{
					ljmfflag = bool.Parse("false");
				}
				else if (!(LCompareEqual(ljmnmf, "gameover")))
				{
					// A reply exactly one character longer than the local token, and starting with
					// it, carries a days-left digit. For a token "abc", the reply "abc3" gives
					// "3". Only the single last character is read as the count.
					if ((((ljmnmf.Length - var__main_usertoken.Length)).ToString(cul)) == ("1"))
					{
						// Once the expiry warning has been shown, var__luzi_warningflag suppresses
						// it on later checks, so it appears at most once per run.
						if (((var__luzi_warningflag).ToString().ToLower(cul)).ToLower(cul) == ("true") && LCompareEqual(var__main_usertoken, Other.SubString(ljmnmf, 0, (int)(ljmnmf.Length - 1d))))
						{
							ljmfflag = bool.Parse("false");
						}
						else if (LCompareEqual(var__main_usertoken, Other.SubString(ljmnmf, 0, (int)(ljmnmf.Length - 1d))))
						{
							ljmfstr = ljmnmf[(int)(ljmnmf.Length - 1d)].ToString(cul);
							((int)System.Windows.Forms.MessageBox.Show("您的账号还有：“" + ljmfstr + " 天”到期，请尽快续费，以免影响使用!", "quanonex QQ:100000001", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
							// Marks the warning as shown so the branch above takes over on the
							// next check.
							var__luzi_warningflag = bool.Parse("true");
							ljmfflag = bool.Parse("false");
						}
					}
					else
					{
						((int)System.Windows.Forms.MessageBox.Show("您的账号在别处登录或被强制下线，如非本人操作，请更换密码!", "quanonex QQ:100000001", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
						// Any other length difference counts as the account being logged in
						// elsewhere or forced offline, so the close flag is set. A "gameover"
						// reply, or a one-longer reply with a different prefix, leaves the flag
						// false.
						ljmfflag = bool.Parse("true");
					}
				}

				// Closing through __luzi_main_close also deletes run.ini before the form is shut.
				if (((ljmfflag).ToString().ToLower(cul)).ToLower(cul) == ("true"))
				{
					this.__luzi_main_close();
				}
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_response_stream");
				
				return "";
			}
		}

		private string __luzi_changepassforcheck()
		{
			try
			{
				// Saves a fixed value into the Password field of table t_KEY, using the same
				// record arguments ("1", "1") as the flag update in __luzi_refsearch.
				this.__newsql_savedatarecord("t_KEY", "1", "1", "ID|Password", "987654321");
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_changepassforcheck");
				
				return "";
			}
		}

		private string __luzi_changepass_click()
		{
			try
			{
				// Stops timer2 before switching the login form into change-password mode, then
				// shows form1 with the login button replaced by the change button.
				__luzi_timer2.Enabled = false;
				__main_imgbtnlogin.Visible = false;
				__main_imgbtnchange.Visible = true;
				// The user name is prefilled from var__main_name and locked, while the password
				// and verification fields are cleared for fresh input.
				__main_txtuser.Text = var__main_name;
				__main_txtpass.Text = "";
				__main_txtverify.Text = "";
				// Uses entry 10 of __main_imagelist1 as the form background for this mode.
				__main_form1.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[(int)(10d)]);
				__main_imgbackluzi.Visible = true;
				__main_txtuser.Enabled = false;
				// Hides the registration-only fields and the register button, since a password
				// change needs only the user, password and verification inputs.
				__main_txtphone.Visible = false;
				__main_txtdanhao.Visible = false;
				__main_txtmahao.Visible = false;
				__main_txtphone.Visible = false;
				__main_txtphonever.Visible = false;
				__main_txtmail.Visible = false;
				__main_txtwechat.Visible = false;
				__main_txtqq.Visible = false;
				__main_imgbtnregister.Visible = false;
				__main_form1.show();
				// Refreshes the verification code image after the form is shown, so the code
				// matches the cleared verification box.
				__main_disimgcode();
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_changepass_click");
				
				return "";
			}
		}

		private string __luzi_mnuabout_click()
		{
			try
			{
				// Shows the app name, version, company and email on separate lines, joined with CR
				// LF.
				System.Windows.Forms.MessageBox.Show(var__luzi_appname + (char)13 + (char)10 + var__luzi_versionnumber + (char)13 + (char)10 + var__luzi_companyname + (char)13 + (char)10 + var__luzi_emailname, "关于", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_mnuabout_click");
				
				return "";
			}
		}

		/// <summary>
		/// All seven mode items are unchecked first and then this one is checked, so exactly one
		/// mode is marked at any time. The same shape is repeated in each handler below.
		/// </summary>
		private string __luzi_qkyw_click()
		{
			try
			{
				__luzi_qkyw.Checked = false;
				__luzi_tjzn.Checked = false;
				__luzi_wxbj.Checked = false;
				__luzi_tdsz.Checked = false;
				__luzi_bgjg.Checked = false;
				__luzi_jdpl.Checked = false;
				__luzi_sddw.Checked = false;
				__luzi_qkyw.Checked = true;
				// The mode code is persisted before any server lookup, so the choice is kept even
				// if the lookup fails.
				this.__luzi_writechoise("QKYW");
				// While var__luzi_firstluzi is set, only the mark, the saved choice and the
				// caption change. No reference is fetched from the server.
				if (!var__luzi_firstluzi)
				{
					this.__luzi_refsearch("QKYW");
				}
				// The window caption shows the chosen mode name, so the user can see which mode is
				// active.
				__luzi_main.Text = "运佳中国1.72 乾坤移位";
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_qkyw_click");
				
				return "";
			}
		}

		/// <summary>
		/// Same pattern as __luzi_qkyw_click, for mode code "TJZN".
		/// </summary>
		private string __luzi_tjzn_click()
		{
			try
			{
				__luzi_qkyw.Checked = false;
				__luzi_tjzn.Checked = false;
				__luzi_wxbj.Checked = false;
				__luzi_tdsz.Checked = false;
				__luzi_bgjg.Checked = false;
				__luzi_jdpl.Checked = false;
				__luzi_sddw.Checked = false;
				__luzi_tjzn.Checked = true;
				this.__luzi_writechoise("TJZN");
				if (!var__luzi_firstluzi)
				{
					this.__luzi_refsearch("TJZN");
				}
				__luzi_main.Text = "运佳中国1.72 太极智能";
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_tjzn_click");
				
				return "";
			}
		}

		/// <summary>
		/// Same pattern as __luzi_qkyw_click, for mode code "WXBJ".
		/// </summary>
		private string __luzi_wxbj_click()
		{
			try
			{
				__luzi_qkyw.Checked = false;
				__luzi_tjzn.Checked = false;
				__luzi_wxbj.Checked = false;
				__luzi_tdsz.Checked = false;
				__luzi_bgjg.Checked = false;
				__luzi_jdpl.Checked = false;
				__luzi_sddw.Checked = false;
				__luzi_wxbj.Checked = true;
				this.__luzi_writechoise("WXBJ");
				if (!var__luzi_firstluzi)
				{
					this.__luzi_refsearch("WXBJ");
				}
				__luzi_main.Text = "运佳中国1.72 五星八局";
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_wxbj_click");
				
				return "";
			}
		}

		/// <summary>
		/// Same pattern as __luzi_qkyw_click, for mode code "TDSZ".
		/// </summary>
		private string __luzi_tdsz_click()
		{
			try
			{
				__luzi_qkyw.Checked = false;
				__luzi_tjzn.Checked = false;
				__luzi_wxbj.Checked = false;
				__luzi_tdsz.Checked = false;
				__luzi_bgjg.Checked = false;
				__luzi_jdpl.Checked = false;
				__luzi_sddw.Checked = false;
				__luzi_tdsz.Checked = true;
				this.__luzi_writechoise("TDSZ");
				if (!var__luzi_firstluzi)
				{
					this.__luzi_refsearch("TDSZ");
				}
				__luzi_main.Text = "运佳中国1.72 天地三珠";
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_tdsz_click");
				
				return "";
			}
		}

		/// <summary>
		/// Same pattern as __luzi_qkyw_click, for mode code "BGJG".
		/// </summary>
		private string __luzi_bgjg_click()
		{
			try
			{
				__luzi_qkyw.Checked = false;
				__luzi_tjzn.Checked = false;
				__luzi_wxbj.Checked = false;
				__luzi_tdsz.Checked = false;
				__luzi_bgjg.Checked = false;
				__luzi_jdpl.Checked = false;
				__luzi_sddw.Checked = false;
				__luzi_bgjg.Checked = true;
				this.__luzi_writechoise("BGJG");
				if (!var__luzi_firstluzi)
				{
					this.__luzi_refsearch("BGJG");
				}
				__luzi_main.Text = "运佳中国1.72 八卦九宫";
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_bgjg_click");
				
				return "";
			}
		}

		/// <summary>
		/// Same pattern as __luzi_qkyw_click, for mode code "JDPL".
		/// </summary>
		private string __luzi_jdpl_click()
		{
			try
			{
				__luzi_qkyw.Checked = false;
				__luzi_tjzn.Checked = false;
				__luzi_wxbj.Checked = false;
				__luzi_tdsz.Checked = false;
				__luzi_bgjg.Checked = false;
				__luzi_jdpl.Checked = false;
				__luzi_sddw.Checked = false;
				__luzi_jdpl.Checked = true;
				this.__luzi_writechoise("JDPL");
				if (!var__luzi_firstluzi)
				{
					this.__luzi_refsearch("JDPL");
				}
				__luzi_main.Text = "运佳中国1.72 金鼎牌流";
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_jdpl_click");
				
				return "";
			}
		}

		/// <summary>
		/// Same pattern as __luzi_qkyw_click, for mode code "SDDW".
		/// </summary>
		private string __luzi_sddw_click()
		{
			try
			{
				__luzi_qkyw.Checked = false;
				__luzi_tjzn.Checked = false;
				__luzi_wxbj.Checked = false;
				__luzi_tdsz.Checked = false;
				__luzi_bgjg.Checked = false;
				__luzi_jdpl.Checked = false;
				__luzi_sddw.Checked = false;
				__luzi_sddw.Checked = true;
				this.__luzi_writechoise("SDDW");
				if (!var__luzi_firstluzi)
				{
					this.__luzi_refsearch("SDDW");
				}
				__luzi_main.Text = "运佳中国1.72 三道定位";
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_sddw_click");
				
				return "";
			}
		}

		/// <summary>
		/// Fetches the reference for the given mode code and saves it to t_Choise whatever it is.
		/// That includes "2" after a network failure and "" after other errors.
		/// </summary>
		private string __luzi_refsearch(string var__luzi_methods)
		{
			try
			{
				var__luzi_reference = this.__luzi_getnetrefrernce(var__luzi_methods);
				this.__newsql_savedatarecord("t_Choise", "1", "1", "ID|Reference", var__luzi_reference);
				// "TTT" from the server marks the user as unlicensed. The flag is set to "F" in
				// memory and in t_KEY, which puts __luzi_zhumachoise and __luzi_displaybp on their
				// restricted path.
				if (LCompareEqual(var__luzi_reference, "TTT"))
				{
					((int)System.Windows.Forms.MessageBox.Show("您是非授权用户或者的授权已过期，软件大部分功能无法使用，请尽快续费！", "quanonex QQ:100000001", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
					var__main_flag = "F";
					this.__newsql_savedatarecord("t_KEY", "1", "1", "ID|Flag", var__main_flag);
				}
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_refsearch");
				
				return "";
			}
		}

		/// <summary>
		/// Sends a synchronous POST with the query name, user name and mode code, and returns
		/// whatever __luzi_loginparsejson makes of the reply. A failure produces a single recursive
		/// call that shows a busy-server message and returns "2" without a second network attempt.
		/// </summary>
		private string __luzi_getnetrefrernce(string var__luzi_methods)
		{
			string var__R0_tx = "";
			string var__luzi_param = "";
			int var__luzi_handle = 0;
			try
			{
				// Runs only on the recursive call made from the catch block. It restores the
				// locals saved in localVars (index 0 is the parameter, index 1 is the reply text)
				// and resets err_luzi_getnetrefrernce to 0, so the next normal call goes to the
				// network again.
				if (err_luzi_getnetrefrernce > 0)
				{
					var__R0_tx = (string)localVars[(int)(1d)];
					var__luzi_param = (string)localVars[(int)(0d)];
					if (err_luzi_getnetrefrernce == 1)
					{
						err_luzi_getnetrefrernce = 0;
						((int)System.Windows.Forms.MessageBox.Show("网络故障延迟或测试服务器现在负荷过重，请稍后再试，谢谢!", "quanonex QQ:100000001", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
						return "2";
					}
				}

				// Set before any network work, so an exception from here on is routed to the retry
				// path rather than to ShowError.
				var__luzi_handle = 1;
				if (htControls["__luzi_request"] != null)
				{
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_request"]);
				}
				__luzi_request = new HTTP.WebRequest(var__main_httpreference);
				htControls["__luzi_request"] = __luzi_request;
				CEnhancedObject.htShemotAzamim[__luzi_request] = "__luzi_request";
				__luzi_request.Response += new System.EventHandler(CEnhancedObject.MetapelEruim);
				__luzi_request.Method = "POST";
				__luzi_request.ContentType = "application/x-www-form-urlencoded";
				// Parameters are joined with "&" into key, "login" and a command text, and the
				// command carries the query name, user name and mode code separated by commas.
				var__luzi_param = var__luzi_key + (char)38 + "login" + (char)38 + "selectuser " + var__luzi_str_query + "," + var__main_name + "," + var__luzi_methods;
				if (htControls["__luzi_bit"] != null)
				{
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_bit"]);
				}
				__luzi_bit = new Bitwise.Bitwise();
				htControls["__luzi_bit"] = __luzi_bit;
				CEnhancedObject.htShemotAzamim[__luzi_bit] = "__luzi_bit";
				var__luzi_buffer = __luzi_bit.StringToBytes(var__luzi_param, 0, (int)(double)(var__luzi_param.Length));
				__luzi_request.ContentLength = (long)(double)(var__luzi_buffer.GetLength(0));
				if (htControls["__luzi_binwriter"] != null)
				{
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_binwriter"]);
				}
				__luzi_binwriter = new BinaryFile.BinaryFile(__luzi_request.GetStream(), bool.Parse("true".ToLower(cul)));
				htControls["__luzi_binwriter"] = __luzi_binwriter;
				CEnhancedObject.htShemotAzamim[__luzi_binwriter] = "__luzi_binwriter";
				__luzi_binwriter.WriteBytes(var__luzi_buffer);
				if (htControls["__luzi_response"] != null)
				{
					CEnhancedObject.htShemotAzamim.Remove(htControls["__luzi_response"]);
				}
				__luzi_response = new HTTP.WebResponse();
				htControls["__luzi_response"] = __luzi_response;
				CEnhancedObject.htShemotAzamim[__luzi_response] = "__luzi_response";
				__luzi_response.Stream += new System.EventHandler(CEnhancedObject.MetapelEruim);
				// Blocks until the server answers, unlike the asynchronous token check.
				__luzi_response.Value = __luzi_request.GetResponse();
				var__R0_tx = __luzi_response.GetString();
				__luzi_response.Close();
				return this.__luzi_loginparsejson(var__R0_tx);
			}
			catch (System.Exception e)
			{
				// On failure, the exception and locals are stored in shared fields and the method
				// calls itself once. That call takes the early branch above and returns "2".
				if (var__luzi_handle > 0)
				{
					lastError = e;
					err_luzi_getnetrefrernce = var__luzi_handle;
					{ object[] m = new object[]{var__luzi_param, var__R0_tx};localVars = m;}
					return this.__luzi_getnetrefrernce(var__luzi_methods);
				}

				ShowError(e, "_luzi_getnetrefrernce");
				
				return "";
			}
		}

		private string __luzi_buylience_click()
		{
			try
			{
				((int)System.Windows.Forms.MessageBox.Show("请发送您注册的账号给微信或者QQ：100000001，获取授权！", "quanonex QQ:100000001", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_buylience_click");
				
				return "";
			}
		}

		/// <summary>
		/// Scores the previous forecast against the newest result, then makes the next forecast. It
		/// must be called once per new result, so that var__luzi_czfstrx gains one mark per
		/// forecast made.
		/// </summary>
		private string __luzi_xunhuanzfadd(string var__luzi_bpstr)
		{
			try
			{
				string var__luzi_bptemp = "", var__luzi_forstr = "";
				// The last character of var__luzi_bpstr is the newest result. An empty string
				// makes the index -1 and throws, which is reported through ShowError.
				var__luzi_bptemp = var__luzi_bpstr[(int)(var__luzi_bpstr.Length - 1d)].ToString(cul);
				if (LCompareEqual(var__luzi_forestrx, "T"))
				{
					// With no forecast, no mark is added.
				}
				else if (CompareEqual(var__luzi_forestrx, var__luzi_bptemp))
				{
					// A matching forecast appends "Z" and a miss appends "F". With forecast "B"
					// and the string "PBB", the last "B" matches, so "Z" is added.
					var__luzi_czfstrx = var__luzi_czfstrx + "Z";
				}
				else 
				{
					var__luzi_czfstrx = var__luzi_czfstrx + "F";
				}

				// Any answer from __luzi_forechoise other than "B" or "P" is stored as "T". On the
				// next call this skips the scoring.
				var__luzi_forstr = this.__luzi_forechoise(var__luzi_bpstr);
				if (LCompareEqual(var__luzi_forstr, "B"))
				{
					var__luzi_forestrx = "B";
				}
				else if (LCompareEqual(var__luzi_forstr, "P"))
				{
					var__luzi_forestrx = "P";
				}
				else 
				{
					var__luzi_forestrx = "T";
				}
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_xunhuanzfadd");
				
				return "";
			}
		}

		/// <summary>
		/// Licensed users ("T" flag) always get the forecast shown. Otherwise rnd.Next(0, 9) yields
		/// 0 to 8, and only 7 or 8 pass the check, so the forecast is shown on about 2 calls in 9.
		/// </summary>
		private string __luzi_zhumachoise(string var__luzi_bpstr)
		{
			try
			{
				string mlflpp = "";
				if (LCompareEqual(var__main_flag, "T"))
				{
					this.__luzi_displaybp(var__luzi_bpstr, bool.Parse("true"));
				}
				else 
				{
					mlflpp = rnd.Next(0, 9).ToString(cul);
					if ((mlflpp != "" ? double.Parse(mlflpp, cul) : 0) > 6d)
					{
						this.__luzi_displaybp(var__luzi_bpstr, bool.Parse("true"));
					}
					else 
					{
						this.__luzi_displaybp(var__luzi_bpstr, bool.Parse("false"));
					}
				}
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_zhumachoise");
				
				return "";
			}
		}

		private string __luzi_displaybp(string var__luzi_bpstr, bool var__luzi_dis_rnd_flag)
		{
			try
			{
				string flbpstr2, ljmnum333 = "";
				// Draws a line in transColor on the foreground graphics, from (0, 0.78 × dy) to
				// (dx, dy). With dy = 100 it starts at y = 78, before the forecast images are
				// updated.
				__luzi_main.line(__luzi_main.foreGraphics, 0, (int)(0.78d * var__luzi_dy), (int)(var__luzi_dx), (int)(var__luzi_dy), transColor, bool.Parse("true"), bool.Parse("true"));
				flbpstr2 = this.__luzi_forechoise(var__luzi_bpstr);
				// The raw forecast is stored even when it is not shown, so other code can read it
				// whatever the display outcome.
				var__luzi_forecastbp = flbpstr2;
				if (LCompareEqual(flbpstr2, "B"))
				{
					// A "T" flag or a true random flag shows the banker image, hides the player
					// image and updates the bet totals through __luzi_sumbet.
					if (LCompareEqual(var__main_flag, "T") || ((var__luzi_dis_rnd_flag).ToString().ToLower(cul)).ToLower(cul) == ("true"))
					{
						__luzi_imgbank.Visible = bool.Parse("true".ToLower(cul));
						__luzi_imgplay.Visible = bool.Parse("false".ToLower(cul));
						this.__luzi_sumbet();
					}
					else if (LCompareEqual(var__main_flag, "F") && LCompareEqual(((var__luzi_dis_rnd_flag).ToString().ToLower(cul)), "false"))
					{
						__luzi_imgbank.Visible = bool.Parse("false".ToLower(cul));
						__luzi_imgplay.Visible = bool.Parse("false".ToLower(cul));
						ljmnum333 = ((int)System.Windows.Forms.MessageBox.Show("下一手有投注提示，现在购买正式版获取稳定收益?", "quanonex QQ:100000001", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
						// MessageBox returns DialogResult.Yes as 6, so a Yes answer opens a web
						// address in iexplore.exe.
						if (LCompareEqual(ljmnum333, "6"))
						{
							Other.Shell("iexplore.exe", "www.roadtool.example");
						}
					}
				}
				else if (LCompareEqual(flbpstr2, "P"))
				{
					if (LCompareEqual(var__main_flag, "T") || ((var__luzi_dis_rnd_flag).ToString().ToLower(cul)).ToLower(cul) == ("true"))
					{
						__luzi_imgplay.Visible = bool.Parse("true".ToLower(cul));
						__luzi_imgbank.Visible = bool.Parse("false".ToLower(cul));
						this.__luzi_sumbet();
					}
					else if (LCompareEqual(var__main_flag, "F") && LCompareEqual(((var__luzi_dis_rnd_flag).ToString().ToLower(cul)), "false"))
					{
						__luzi_imgbank.Visible = bool.Parse("false".ToLower(cul));
						__luzi_imgplay.Visible = bool.Parse("false".ToLower(cul));
						ljmnum333 = ((int)System.Windows.Forms.MessageBox.Show("下一手有投注提示，现在购买正式版获取稳定收益?", "quanonex QQ:100000001", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
						if (LCompareEqual(ljmnum333, "6"))
						{
							Other.Shell("iexplore.exe", "www.roadtool.example");
						}
					}
				}
				else 
				{
					// With no "B" or "P" forecast, both images are hidden and no totals are
					// updated.
					__luzi_imgbank.Visible = bool.Parse("false".ToLower(cul));
					__luzi_imgplay.Visible = bool.Parse("false".ToLower(cul));
				}
				
				return "";
			}
			catch (System.Exception e)
			{
				ShowError(e, "_luzi_displaybp");
				
				return "";
			}
		}
	}
}
