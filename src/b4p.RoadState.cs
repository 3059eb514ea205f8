/*
 * Draws and clears the five score-board grids, resets and restores game state, runs the two
 * timer-driven routines, and reads and writes the history, chosen methods and last bet through the
 * __newsql_* record helpers. __luzi_mnuclear wipes the whole surface, redraws every grid through
 * __luzi_clear and saves the emptied state with __luzi_writebps. __luzi_readbps loads the saved
 * row back and redraws it. Timer1 blinks a preview of the history extended by one result, and
 * timer2 counts up to an end value before calling __luzi_tokencheck and __luzi_zhumachoise.
 * Prediction starts in __luzi_forechoise, which combines a letter picked from var__luzi_reference
 * by history length with the B/P/N answer of __luzi_foreliao.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Calls __luzi_zuobiao for every name, then handles the five known region names; any other
		/// name only gets that call. For each known region, the first line call (transColor, both
		/// flags true) covers the region's rectangle, the later calls (colour -8093052, flags
		/// false) draw its grid, and the region's offset and cursor fields are reset. Always
		/// returns an empty string.
		/// </summary>
		private string __luzi_clear(string var__luzi_lu)
		{
			double luzigewuwidth = 0, zjwdlsh = 0;
			double tcbzzj = 0;
			
			string columnscheck = "";
			
			try
			{
				__luzi_zuobiao(var__luzi_dx, var__luzi_dy, var__luzi_lu);
			
				switch(var__luzi_lu)
				{
					case "DaLu":
						__luzi_main.line(__luzi_main.foreGraphics,0,0,(int)var__luzi_dx,(int)(0.24*var__luzi_dy),transColor,true,true);

						// The string columnscheck is the real loop counter: it is re-parsed on
						// every pass, and zjwdlsh is incremented and written back into it.
						columnscheck = "1";
						zjwdlsh = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul));

						// Six horizontal lines at k*0.04*dy for k = 1..6; with dy = 500 they fall
						// at 20, 40, ... 120, so the last one is the region's lower edge at
						// 0.24*dy.
						while (zjwdlsh <= 6)
						{
							tcbzzj = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul))*(0.04*var__luzi_dy);
							__luzi_main.line(__luzi_main.foreGraphics,0,(int)tcbzzj,(int)(var__luzi_dx),(int)tcbzzj,Color.FromArgb(-8093052),false,false);
							columnscheck = (++zjwdlsh).ToString(cul);
						}

						columnscheck = "1";
						zjwdlsh = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul));

						// A hundred vertical lines at k*0.01*dx for k = 1..100; with dx = 800 they
						// fall at 8, 16, ... 800.
						while (zjwdlsh <= 100)
						{
							luzigewuwidth = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul))*(0.01*var__luzi_dx);
							__luzi_main.line(__luzi_main.foreGraphics,(int)luzigewuwidth,0,(int)luzigewuwidth,(int)(0.24*var__luzi_dy),Color.FromArgb(-8093052),false,false);
							columnscheck = (++zjwdlsh).ToString(cul);
						}

						// Puts this grid's drawing cursor back at cell (1,1) with no horizontal
						// offset, so the next drawing starts at the first cell.
						var__luzi_zuopianyi = 0;
						var__luzi_x1 = var__luzi_y1 = 1;
						break;

					case "DaYanZai":
						// The region's lower edge is the surface height minus the height of bitmap
						// __main_llnum[10] minus 6 pixels.
						__luzi_main.line(__luzi_main.foreGraphics,0,(int)(0.24*var__luzi_dy+1),(int)(0.34*var__luzi_dx)
									,(int)(var__luzi_dy-((Bitmap)__main_llnum[10]).Height-6),transColor,true,true);

						// This counter starts at 0, so seven lines are drawn from 0.26*dy to
						// 0.38*dy in steps of 0.02*dy.
						columnscheck = "0";
						zjwdlsh = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul));

						while (zjwdlsh <= 6)
						{
							tcbzzj = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul))*(0.02*var__luzi_dy)+0.26*var__luzi_dy;
							__luzi_main.line(__luzi_main.foreGraphics,(int)(0.04*var__luzi_dx),(int)tcbzzj,(int)(0.34*var__luzi_dx),(int)tcbzzj,Color.FromArgb(-8093052),false,false);
							columnscheck = (++zjwdlsh).ToString(cul);
						}

						columnscheck = "0";
						zjwdlsh = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul));

						// Forty-one vertical lines from 0.04*dx in steps of 0.0075*dx; the last
						// one falls at 0.34*dx, the region's right edge. With dx = 800 they fall
						// at 32, 38, ... 272.
						while (zjwdlsh <= 40)
						{
							luzigewuwidth = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul))*(0.0075*var__luzi_dx)+0.04*var__luzi_dx;
							__luzi_main.line(__luzi_main.foreGraphics,(int)luzigewuwidth,(int)(0.26*var__luzi_dy),(int)luzigewuwidth,(int)(0.38*var__luzi_dy),Color.FromArgb(-8093052),false,false);
							columnscheck = (++zjwdlsh).ToString(cul);
						}

						var__luzi_zuopianyi_dyz = 0;
						var__luzi_dyzx1 = var__luzi_dyzy1 = 1;
						break;

					// Uses the same grid pattern as the region before it, shifted right so its
					// lines run from 0.37*dx to 0.37*dx + 40*0.0075*dx = 0.67*dx.
					case "XiaoLu":
						__luzi_main.line(__luzi_main.foreGraphics,(int)(0.34*var__luzi_dx+1),(int)(0.24*var__luzi_dy+1),(int)(0.67*var__luzi_dx)
									,(int)(var__luzi_dy-((Bitmap)__main_llnum[10]).Height-6),transColor,true,true);

						columnscheck = "0";
						zjwdlsh = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul));

						while (zjwdlsh <= 6)
						{
							tcbzzj = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul))*(0.02*var__luzi_dy)+0.26*var__luzi_dy;
							__luzi_main.line(__luzi_main.foreGraphics,(int)(0.37*var__luzi_dx),(int)tcbzzj,(int)(0.67*var__luzi_dx),(int)tcbzzj,Color.FromArgb(-8093052),false,false);
							columnscheck = (++zjwdlsh).ToString(cul);
						}

						columnscheck = "0";
						zjwdlsh = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul));

						while (zjwdlsh <= 40)
						{
							luzigewuwidth = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul))*(0.0075*var__luzi_dx)+0.37*var__luzi_dx;
							__luzi_main.line(__luzi_main.foreGraphics,(int)luzigewuwidth,(int)(0.26*var__luzi_dy),(int)luzigewuwidth,(int)(0.38*var__luzi_dy),Color.FromArgb(-8093052),false,false);
							columnscheck = (++zjwdlsh).ToString(cul);
						}
						
						var__luzi_zuopianyi_xl = 0;
						var__luzi_xlx1 = var__luzi_xly1 = 1;
						break;

					// The same pattern again, starting at 0.7*dx, so the last vertical line falls
					// at dx.
					case "JiaYou":
						__luzi_main.line(__luzi_main.foreGraphics,(int)(0.67*var__luzi_dx+1),(int)(0.24*var__luzi_dy+1),(int)var__luzi_dx
									,(int)(var__luzi_dy-((Bitmap)__main_llnum[10]).Height-6),transColor,true,true);
						columnscheck = "0";
						zjwdlsh = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul));

						while (zjwdlsh <= 6)
						{
							tcbzzj = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul))*(0.02*var__luzi_dy)+0.26*var__luzi_dy;
							__luzi_main.line(__luzi_main.foreGraphics,(int)(0.7*var__luzi_dx),(int)tcbzzj,(int)(var__luzi_dx),(int)tcbzzj,Color.FromArgb(-8093052),false,false);
							columnscheck = (++zjwdlsh).ToString(cul);
						}

						columnscheck = "0";
						zjwdlsh = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul));

						while (zjwdlsh <= 40)
						{
							luzigewuwidth = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul))*(0.0075*var__luzi_dx)+0.7*var__luzi_dx;
							__luzi_main.line(__luzi_main.foreGraphics,(int)luzigewuwidth,(int)(0.26*var__luzi_dy),(int)luzigewuwidth,(int)(0.38*var__luzi_dy),Color.FromArgb(-8093052),false,false);
							columnscheck = (++zjwdlsh).ToString(cul);
						}
						
						var__luzi_zuopianyi_jy = 0;
						var__luzi_jyx1 = var__luzi_jyy1 = 1;
						break;

					case "YuChe":
						__luzi_main.line(__luzi_main.foreGraphics,0,(int)(0.4*var__luzi_dy),(int)var__luzi_dx,(int)(0.68*var__luzi_dy),transColor,true,true);
						columnscheck = "0";
						zjwdlsh = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul));

						// Eight horizontal lines for k = 0..7, from 0.4*dy to 0.68*dy in steps of
						// 0.04*dy, which matches the rectangle covered above.
						while (zjwdlsh <= 7)
						{
							tcbzzj = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul))*(0.04*var__luzi_dy)+0.4*var__luzi_dy;
							__luzi_main.line(__luzi_main.foreGraphics,0,(int)tcbzzj,(int)(var__luzi_dx),(int)tcbzzj,Color.FromArgb(-8093052),false,false);
							columnscheck = (++zjwdlsh).ToString(cul);
						}

						columnscheck = "1";
						zjwdlsh = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul));

						while (zjwdlsh <= 100)
						{
							luzigewuwidth = (columnscheck == "" ? 0 : double.Parse(columnscheck,cul))*(0.01*var__luzi_dx);
							__luzi_main.line(__luzi_main.foreGraphics,(int)luzigewuwidth,(int)(0.4*var__luzi_dy),(int)luzigewuwidth,(int)(0.68*var__luzi_dy),Color.FromArgb(-8093052),false,false);
							columnscheck = (++zjwdlsh).ToString(cul);
						}

						// Clearing this grid also empties var__luzi_czfstrx and sets
						// var__luzi_forestrx to "T". __luzi_writebps saves these two values into
						// d31 and d22.
						var__luzi_czfstrx = "";
						var__luzi_forestrx = "T";
						break;
				}
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_clear");
				return "";
			}			
		}
	
		/// <summary>
		/// Covers the whole surface first, then redraws every grid in a fixed order and zeroes all
		/// counters, flags and derived strings.
		/// </summary>
		private string __luzi_mnuclear()
		{
			try
			{			
				__luzi_main.line(__luzi_main.foreGraphics,0,0,(int)var__luzi_dx,(int)var__luzi_dy,transColor,true,true);

				__luzi_clear("DaLu");
				__luzi_clear("DaYanZai");
				__luzi_clear("XiaoLu");
				__luzi_clear("JiaYou");
				__luzi_clear("YuChe");

				var__luzi_rightnumber = var__luzi_wrongnumber = 0;

				var__luzi_gezhongflag = var__luzi_touweiflag = false;
				var__luzi_zf2long = 0;

				// Stops the countdown so a tick already pending cannot run token checking or bet
				// choice on the cleared history.
				__luzi_timer2.Enabled = false;

				var__luzi_oldbpstr = var__luzi_bps = "";
				var__luzi_dyzstr = var__luzi_xlstr = var__luzi_jystr = "";
				var__luzi_d31 = var__luzi_d22 = var__luzi_d40 = "";
				var__luzi_win = var__luzi_wins = var__luzi_lost = var__luzi_losts = 0;
				// __luzi_writebps copies var__luzi_lastbet into var__luzi_win before saving, so the
				// bet is reset first and the saved WIN value and t_Lastbets row for length 0 are 0.
				var__luzi_lastbet = 0;
				__luzi_writebps(var__luzi_bps);

				var__luzi_forecastbp = "N";
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_mnuclear");
				return "";
			}			
		}
	
		private string __luzi_mnuexit()
		{
			try
			{			
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_mnuexit");
				return "";
			}			
		}
	
		/// <summary>
		/// Each tick either fires or counts one step. With end 5 and a counter starting at 0, five
		/// ticks raise it to 5 and the sixth tick disables the timer, then runs __luzi_tokencheck
		/// before __luzi_zhumachoise. A counter already above the end value is left unchanged while
		/// the timer keeps running.
		/// </summary>
		private string __luzi_timer2_tick()
		{
			try
			{			
				if (CompareEqual(var__luzi_time_num_token.ToString(cul),var__luzi_time_end.ToString(cul)))
				{
					__luzi_timer2.Enabled = Boolean.Parse("false".ToLower(cul));

					__luzi_tokencheck();
					__luzi_zhumachoise(var__luzi_bps);
				}
				else
				{
					if (var__luzi_time_num_token < (var__luzi_time_end))
					{
						var__luzi_time_num_token = var__luzi_time_num_token + 1;
					}
				}
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_timer2_tick");
				return "";
			}			
		}
	
		/// <summary>
		/// Only stores the previewed history; timer1 does the drawing. var__luzi_bps itself stays
		/// unchanged.
		/// </summary>
		private string __luzi_imgprebank_click()
		{
			try
			{
				var__luzi_prebps = var__luzi_bps + "B";
				__luzi_timer1.Enabled = true;
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_imgprebank_click");
				return "";
			}			
		}
	
		private string __luzi_imgpreplay_click()
		{
			try
			{
				var__luzi_prebps = var__luzi_bps + "P";
				__luzi_timer1.Enabled = true;
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_imgpreplay_click");
				return "";
			}			
		}
	
		/// <summary>
		/// Each of the three derived strings loses its last two characters, or is emptied when it
		/// has two or fewer. The board is then redrawn from var__luzi_bps, which the preview never
		/// changed.
		/// </summary>
		private string __luzi_preback()
		{
			try
			{			
				if (var__luzi_dyzstr.Length > 2)
				{
					var__luzi_dyzstr = Other.SubString(var__luzi_dyzstr,0,(int)(var__luzi_dyzstr.Length-2));
				}
				else
				{
					var__luzi_dyzstr = "";
				}

				if (var__luzi_xlstr.Length > 2)
				{
					var__luzi_xlstr = Other.SubString(var__luzi_xlstr,0,(int)(var__luzi_xlstr.Length-2));
				}
				else
				{
					var__luzi_xlstr = "";
				}

				if (var__luzi_jystr.Length > 2)
				{
					var__luzi_jystr = Other.SubString(var__luzi_jystr,0,(int)(var__luzi_jystr.Length-2));
				}
				else
				{
					var__luzi_jystr = "";
				}

				__luzi_drawdalubps(var__luzi_bps);
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_preback");
				return "";
			}			
		}
	
		/// <summary>
		/// Odd counts draw the preview and even counts restore the board. Over six ticks this gives
		/// draw, restore three times, ending on the restored board, after which the timer stops and
		/// the counter and preview string are reset.
		/// </summary>
		private string __luzi_timer1_tick()
		{
			try
			{			
				var__luzi_time_num =var__luzi_time_num + 1;
				if (LCompareEqual((var__luzi_time_num % 2).ToString(cul),"1"))
				{
					__luzi_drawdalubps(var__luzi_prebps);
				}
				else
				{
					__luzi_preback();
				}
				if (LCompareEqual(var__luzi_time_num.ToString(cul),"6"))
				{
					__luzi_timer1.Enabled = false;
					var__luzi_prebps = "";
					var__luzi_time_num = 0;
				}
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_timer1_tick");
				return "";
			}			
		}
	
		/// <summary>
		/// Draws the history plus "B" once, without the timer, and leaves var__luzi_prebps holding
		/// that string.
		/// </summary>
		private string __luzi_prebp()
		{
			try
			{
				var__luzi_prebps = var__luzi_bps + "B";
				__luzi_drawdalubps(var__luzi_prebps);
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_prebp");
				return "";
			}			
		}
	
		/// <summary>
		/// Compares the last two characters: "BB" gives "Stick" and "BP" gives "Jump". A string
		/// shorter than two characters makes the indexing throw, so the result is "".
		/// </summary>
		private string __luzi_lastballisjs(string var__luzi_bpstr)
		{
			try
			{			
				if (var__luzi_bpstr[var__luzi_bpstr.Length-2].ToString(cul)
								== var__luzi_bpstr[var__luzi_bpstr.Length-1].ToString(cul))
				{
					return "Stick";
				}
				else
				{
					return "Jump";
				}
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_lastballisjs");
				return "";
			}			
		}
	
		/// <summary>
		/// Maps each of the four inputs to "S" when it matches "Stick" and to "J" otherwise,
		/// including for "", then joins them in argument order. For example
		/// ("Stick","Jump","Jump","Stick") gives "SJJS".
		/// </summary>
		private string __luzi_judge(string var__luzi_dljs,string var__luzi_dyjs,string var__luzi_xljs,string var__luzi_jyjs)
		{
			string columnscheck =""; 
		   string columnserr = "";
			string columnsdel = "";
	       string columns = "";
			try
			{	
				if (LCompareEqual(var__luzi_dljs,"Stick"))
				{
					columnscheck = "S";
				}
				else
				{
					columnscheck = "J";
				}

				if (LCompareEqual(var__luzi_dyjs,"Stick"))
				{
					columnserr = "S";
				}
				else
				{
					columnserr = "J";
				}

				if (LCompareEqual(var__luzi_xljs,"Stick"))
				{
					columnsdel = "S";
				}
				else
				{
					columnsdel = "J";
				}

				if (LCompareEqual(var__luzi_jyjs,"Stick"))
				{
					columns = "S";
				}
				else
				{
					columns = "J";
				}
				return columnscheck + columnserr + columnsdel + columns;
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_judge");
				return "";
			}			
		}
	
		private string __luzi_readlastbet(string var__luzi_bpstr)
		{
			string columnscheck = "";
			
			try
			{			
				// The t_Lastbets row is keyed by the history length that __luzi_writebps saved it
				// under. A history of "BPB" reads record "3".
				string row =  __newsql_readdatarecord("t_Lastbets"
										,var__luzi_bpstr.Length.ToString(cul));
				
				var__luzi_values = row.Split("|".ToCharArray());

				columnscheck = var__luzi_values[0];

				// An empty first field becomes 0. The parsed double is then cast to short.
				var__luzi_lastbet = (short)((columnscheck == null ? 0 : double.Parse(columnscheck == "" ? "0" : columnscheck,cul)));	

				return "";

			} 
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_readlastbet");
				return "";
			}			
		}
	
		/// <summary>
		/// Normally saves the history row and the last bet for the current length. If that path
		/// throws, the catch records the error, stores the locals in localVars, sets
		/// err_luzi_writebps to 1 and calls this method again. The second call takes the recovery
		/// path: it closes the connection, deletes the file and recreates it. An error on the
		/// recovery path goes to ShowError, so recovery runs at most once per call.
		/// </summary>
		private string __luzi_writebps(string var__luzi_bpstr)
		{			
			string var__main_key = "", columnscheck = "", connection = "";
			int errorswitch = 0;
			bool recover = false;
			
			try
			{
				
				// err_luzi_writebps is only set by this method's own catch, always to 1, which
				// restores the saved locals and selects the recovery path.
				if (err_luzi_writebps > 0)
				{
					connection = (string)localVars[2];
					columnscheck = (string)localVars[1];
					var__main_key = (string)localVars[0];
					if (err_luzi_writebps == 1)
					{
						err_luzi_writebps = 0;
						recover = true;
					}
				}

				if (!recover)
				{
					// Only errors raised after this point lead to recovery, because the catch
					// tests errorswitch.
					errorswitch = 1;

					__newsql_sqlreadkey();

					var__luzi_d31 = var__luzi_czfstrx;
					var__luzi_d22 = var__luzi_forestrx;
					var__luzi_win = var__luzi_lastbet;
					
						
					// The values are joined with "|" in the order of the names after ID. The last
					// value is the current date and time, formatted with dateFormat and timeFormat
					// and joined with no separator.
					__newsql_savedatarecord("T_LuDan","1","1"
								,"ID|DaLuBPS|DaYanZaiBPS|XiaoLuBPS|JiaYouLuBPS|DDXJ3|DDXJ2|DDXJ4|WIN|WINS|LOST|LOSTS|TIME"
								,var__luzi_bpstr+"|"+var__luzi_dyzstr+"|"+var__luzi_xlstr+"|"+var__luzi_jystr+"|"+var__luzi_d31+"|"+var__luzi_d22+"|"+var__luzi_d40
								+"|"+var__luzi_win.ToString(cul)+"|"+var__luzi_wins.ToString(cul)+"|"+var__luzi_lost.ToString(cul)+"|"+var__luzi_losts.ToString(cul)
								+"|"+DateTime.Now.ToString(dateFormat,cul)+DateTime.Now.ToString(timeFormat,cul));
					
					__newsql_savedatarecord("t_Lastbets","1",(var__luzi_bpstr.Length).ToString(cul),"ID|Lastbet",var__luzi_lastbet.ToString(cul));
					
					return "";
				}

				// On the recovery path the history row is not rewritten. Only the key row is
				// restored into the new file.
				__newsql_closeconnection("luzi8");
				System.IO.File.Delete(Path.Combine(b4pdir,"luzi8"));
				
				var__main_key = b4pdir+"\\luzi8";
				
				columnscheck = "DB_PASSWORD_PLACEHOLDER";

				// Opens a connection to the recreated file in b4pdir with the credential string,
				// then creates the tables that do not exist.
				connection = __newsql_createconnection(var__main_key,columnscheck);
				
				__newsql_createtableifnotexists(connection,columnscheck);

				// Rebuilds the key row from the var__main_* fields so the user's flag, VIP id,
				// name, password and token survive the file being replaced.
				__newsql_savedatarecord("t_KEY"
									,"1"
									,"1"
									,"ID|Flag|vipID|Username|Password|Token"
									,(var__main_flag+"|"+var__main_vip.ToString(cul)+"|"+var__main_name+"|"+var__main_pwd+"|"+var__main_usertoken));	
				
				return "";
			}
			catch(Exception ex)
			{
				if (errorswitch > 0)
				{
					lastError = ex;
					err_luzi_writebps = errorswitch;

					localVars = new object[3]{var__main_key,columnscheck,connection};

					return __luzi_writebps(var__luzi_bpstr);
				}
				ShowError(ex,"_luzi_writebps");
				return "";
			}			
		}
	
		/// <summary>
		/// Reads row 1 of T_LuDan and takes fields 0–6 as strings and fields 10–13 as numbers, so
		/// the row must split into at least 14 fields. Otherwise the indexing throws after the
		/// earlier fields have already been assigned.
		/// </summary>
		private string __luzi_readbps()
		{			
			string columnscheck = "", columnserr = "", columnsdel = "", columnsedt = "", columnsedit = "";
			
			try
			{			
				columnscheck = __newsql_readdatarecord("T_LuDan","1");

				var__luzi_values = columnscheck.Split("|".ToCharArray());

				var__luzi_bps = (var__luzi_values[0] == null ? "" : var__luzi_values[0]);
				var__luzi_dyzstr = (var__luzi_values[1] == null ? "" : var__luzi_values[1]);
				var__luzi_xlstr = (var__luzi_values[2] == null ? "" : var__luzi_values[2]);
				var__luzi_jystr = (var__luzi_values[3] == null ? "" : var__luzi_values[3]);
				var__luzi_d31 = (var__luzi_values[4] == null ? "" : var__luzi_values[4]);
				var__luzi_d22 = (var__luzi_values[5] == null ? "" : var__luzi_values[5]);
				var__luzi_d40 = (var__luzi_values[6] == null ? "" : var__luzi_values[6]);

				columnserr = var__luzi_values[10];
				// Empty numeric fields are read as 0. The field used for var__luzi_win also
				// restores var__luzi_lastbet, cast to short below.
				var__luzi_win = (columnserr == null ? 0 : double.Parse(columnserr == "" ? "0" : columnserr,cul));
				columnsdel = var__luzi_values[11];
				var__luzi_wins = (columnsdel == null ? 0 : double.Parse(columnsdel == "" ? "0" : columnsdel,cul));
				columnsedt = var__luzi_values[12];
				var__luzi_lost = (columnsedt == null ? 0 : double.Parse(columnsedt == "" ? "0" : columnsedt,cul));
				columnsedit = var__luzi_values[13];
				var__luzi_losts = (columnsedit == null ? 0 : double.Parse(columnsedit == "" ? "0" : columnsedit,cul));

				var__luzi_czfstrx = var__luzi_d31;
				var__luzi_forestrx = var__luzi_d22;

				var__luzi_lastbet = (short)var__luzi_win;


				
				// A stored "0" stands for an empty string in these four fields.
				if (LCompareEqual(var__luzi_bps,"0"))
				{
					var__luzi_bps = "";
				}
				if (LCompareEqual(var__luzi_dyzstr,"0"))
				{
					var__luzi_dyzstr = "";
				}
				if (LCompareEqual(var__luzi_xlstr,"0"))
				{
					var__luzi_xlstr = "";
				}
				if (LCompareEqual(var__luzi_jystr,"0"))
				{
					var__luzi_jystr = "";
				}

				// Each derived string longer than one character loses its last character before
				// the board is redrawn from the history.
				if (var__luzi_dyzstr.Length > 1)
				{
					var__luzi_dyzstr = Other.SubString(var__luzi_dyzstr,0,(int)(var__luzi_dyzstr.Length-1));
				}

				if (var__luzi_xlstr.Length > 1)
				{
					var__luzi_xlstr = Other.SubString(var__luzi_xlstr,0,(int)(var__luzi_xlstr.Length-1));
				}

				if (var__luzi_jystr.Length > 1)
				{
					var__luzi_jystr = Other.SubString(var__luzi_jystr,0,(int)(var__luzi_jystr.Length-1));
				}
				
				__luzi_drawdalubps(var__luzi_bps);
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_readbps");
				return "";
			}			
		}
	
		/// <summary>
		/// Field 0 of t_Choise row 1 selects which method option to apply, and an empty or unknown
		/// code falls back to __luzi_bgjg_click. Field 2 becomes var__luzi_reference, which
		/// __luzi_forechoise indexes by history length modulo 3. The row needs at least three
		/// fields.
		/// </summary>
		private string __luzi_readchoise()
		{			
			string columnscheck = "", columns = "";
			
			try
			{			
				columns = __newsql_readdatarecord("t_Choise","1");

				var__luzi_values = columns.Split("|".ToCharArray());

				columnscheck = (var__luzi_values[0] == null ? "" : var__luzi_values[0]);

				var__luzi_reference = (var__luzi_values[2] == null ? "" : var__luzi_values[2]);
	
				switch(columnscheck)
				{
					case "QKYW":
						__luzi_qkyw_click();
						break;

					case "TJZN":
						__luzi_tjzn_click();
						break;

					case "WXBJ":
						__luzi_wxbj_click();
						break;

					case "TDSZ":
						__luzi_tdsz_click();
						break;

					case "BGJG":
						__luzi_bgjg_click();
						break;

					case "JDPL":
						__luzi_jdpl_click();
						break;

					case "SDDW":
						__luzi_sddw_click();
						break;

					default:
						 __luzi_bgjg_click();
						break;
				}
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_readchoise");
				return "";
			}			
		}
	
		private string __luzi_writechoise(string var__luzi_methods)
		{
			try
			{			
				// Writes to the same table and row that __luzi_writezmchoise uses, but under a
				// different column list.
				__newsql_savedatarecord("t_Choise","1","1","ID|Methods",var__luzi_methods);
				
			
				return "";

			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_writechoise");
				return "";
			}			
		}
	
		/// <summary>
		/// Field 4 of the same row picks the staking option, so the row needs at least five fields.
		/// "shuanglong" maps to __luzi_zhangma_click, and any other value, including "", falls back
		/// to __luzi_shenjin_click.
		/// </summary>
		private string __luzi_readzmchoise()
		{			
			string columnscheck = "", columns = "";
			
			try
			{			
				columns = __newsql_readdatarecord("t_Choise","1");

				var__luzi_values = columns.Split("|".ToCharArray());

				columnscheck = (var__luzi_values[4] == null ? "" : var__luzi_values[4]);

				switch(columnscheck)
				{
					case "xiaoshu":
						__luzi_xiaoshu_click();
						break;

					case "shenjin":
						__luzi_shenjin_click();
						break;

					case "mabao":
						__luzi_mabao_click();
						break;

					case "shuanglong":
						__luzi_zhangma_click();
						break;

					default:
						 __luzi_shenjin_click();
						break;
				}
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_readzmchoise");
				return "";
			}			
		}
	
		private string __luzi_writezmchoise(string var__luzi_zmtime)
		{
			try
			{			
				__newsql_savedatarecord("t_Choise","1","1","ID|TIME",var__luzi_zmtime);

				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_writezmchoise");
				return "";
			}			
		}
	
		/// <summary>
		/// For histories longer than six results, wzfl takes the letter at position length % 3 of
		/// var__luzi_reference; a history of length 7 uses index 1. The first checked option in the
		/// chain decides the result, and when its condition fails the method returns "" without
		/// testing the later options. For histories of six or fewer, wzfl stays "", so the first
		/// two options can only return "".
		/// </summary>
		private string __luzi_forechoise(string var__luzi_bpstr)
		{
			double num = 0;
			string wzfl = "";
			string thise = "";
			
			try
			{
				if (var__luzi_bpstr.Length > 6)
				{
					num = var__luzi_bpstr.Length % 3;
					wzfl = var__luzi_reference[(int)num].ToString(cul);
				}
				thise = __luzi_foreliao(var__luzi_bpstr);
				if (__luzi_qkyw.Checked)
				{
					if (LCompareEqual(wzfl,"B"))
					{
						return thise;
					}
				}
				else if (__luzi_tjzn.Checked)
				{
					if (LCompareEqual(wzfl,"P"))
					{
						return thise;
					}
				}
				else if (__luzi_wxbj.Checked)
				{
					// This option returns the reference letter only when __luzi_foreliao gives
					// something other than "N". The next option does the opposite.
					if (!(LCompareEqual(thise,"N")))
					{
						return wzfl;
					}
				}
				else if (__luzi_tdsz.Checked)
				{
					if (LCompareEqual(thise,"N"))
					{
						return wzfl;
					}
				}
				else if (__luzi_bgjg.Checked)
				{
					return thise;
				}
				else if (__luzi_jdpl.Checked)
				{
					if (CompareEqual(wzfl,thise))
					{
						return thise;
					}
				}
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_forechoise");
				return "";
			}			
		}
	
		/// <summary>
		/// Runs __luzi_yuchebps on the history, on the history plus "B" and on the history plus
		/// "P", then compares the lengths and last characters. An empty base result gives "", and
		/// three equal lengths give "N".
		/// </summary>
		private string __luzi_foreliao(string var__luzi_bpstr)
		{
			string trxz = "";
			string trxz2 = "";
			string trxz3 = "";
			string trxz2thise = ""; 
			string trxz3thise = ""; 
			string yychicom = "";
			
			try
			{			
				trxz = __luzi_yuchebps(var__luzi_bpstr);
				trxz2 = __luzi_yuchebps(var__luzi_bpstr+"B");
				trxz3 = __luzi_yuchebps(var__luzi_bpstr+"P");

				if (trxz.Length > 0)
				{
					if (trxz.Length.ToString(cul) == trxz2.Length.ToString(cul))
					{
						if (trxz.Length.ToString(cul) == trxz3.Length.ToString(cul))
						{
							return "N";
						}
					}

					// Only a longer "B" extension enters this branch. The base is first passed
					// through __luzi_removex, and its last character is compared with the last
					// character of the "B" extension and then of the "P" extension, giving "B" or
					// "P". A final "X" in the "B" extension gives "N", and any other case falls
					// through to "".
					if (trxz2.Length > trxz.Length)
					{
						trxz = __luzi_removex(trxz);
						trxz2thise = trxz2[trxz2.Length-1].ToString(cul);
						yychicom = trxz[trxz.Length-1].ToString(cul);
						if (CompareEqual(trxz2thise,yychicom))
						{
							return "B";
						}
						else if (trxz3.Length > trxz.Length)
						{
							trxz3thise = trxz3[trxz3.Length-1].ToString(cul);
							yychicom = trxz[trxz.Length-1].ToString(cul);
							if (CompareEqual(trxz3thise,yychicom))
							{
								return "P";
							}
							else if (LCompareEqual(trxz2thise,"X"))
							{
								return "N";
							}
						}
					}
				}
				return "";
			}
			catch(Exception ex)
			{
				ShowError(ex,"_luzi_foreliao");
				return "";
			}			
		}
	
	}
}
