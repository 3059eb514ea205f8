/*
 * Works out the next recommended stake from the recorded string of Z and F marks in
 * var__luzi_czfstrx and draws it beside the clear button. __luzi_sumbet picks a staking mode from
 * whichever mode check box is checked and turns the marks into a table row or array index. It
 * reads the stake, falls back to 1 on zero, and always hands the result to __luzi_displaybet. The
 * mode click handlers leave only the clicked mode checked, store the choice and clear a long
 * record, because marks kept under one mode no longer suit another. Across calls the code keeps
 * the last stake, and for zhangma a window length and a second-stage flag that are also written
 * back to storage. The remaining handlers swap button bitmaps on press and release, and one method
 * opens the data file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// The if/else-if chain gives the modes a fixed priority: xiaoshu, then shenjin, then
		/// mabao, then zhangma. If no box is checked, the stake keeps its initial 0, so the display
		/// shows the stop message. For xiaoshu, the two flags are cleared first, and the whole
		/// record is replayed from its first mark into a working string in which some Z marks
		/// cancel earlier marks. The stake is then read from row length+1 of t_ZHUMA, so an empty
		/// or fully cancelled record gives row 1. Any exception is passed to ShowError with the
		/// method name, and the method returns an empty string.
		/// </summary>
		string __luzi_sumbet() { short var__luzi_i = 0; short var__luzi_bet = 0; string var__luzi_c = ""; string var__luzi_ch = ""; string var__luzi_str3 = ""; string var__luzi_str2 = ""; string var__luzi_str = ""; string var__luzi_str9b = ""; string var__luzi_str6 = ""; string var__luzi_stringb_r = ""; double var_II_step = 1, var_II_last = 0d, var_II_first = 0d; try { if(__luzi_xiaoshu.Checked)
{ var__luzi_touweiflag=false; var__luzi_gezhongflag=false; var_II_step = 1; var_II_last = var__luzi_czfstrx.Length; var_II_first = 1d; for(double var_II=var_II_first; var_II <= var_II_last; var_II+=var_II_step) { 

// The length-zero test can't succeed, because a mark has just been appended. The last mark is read
// before the touwei trim, and the last two marks are read after it. After FFZFFZ, the next Z drops
// four marks, or all of them when the gezhong rule has already cut the string below four. A ZZ
// ending drops the last five marks, clearing the string if five or fewer remain. A Z that follows a
// lone earlier Z drops four marks, and otherwise a Z only arms the gezhong flag. Trace of FZZ: at F
// nothing happens, at FZ the flag is armed, and at FZZ the ZZ rule sees 3-5 <= 0 and clears the
// string, giving row 1. Trace of FFFZFZ: the flag is armed at FFFZ, and the final Z trims the
// string to FF, giving row 3.
var__luzi_str+=var__luzi_czfstrx[(int)(Double.Parse(var_II.ToString(cul),cul)-1)].ToString(cul); if((var__luzi_str.Length.ToString(cul))==("0"))
{ var__luzi_bet=1; var__luzi_lastbet=var__luzi_bet; } if(var__luzi_str.Length>0) { var__luzi_c=var__luzi_str[(int)(var__luzi_str.Length-1)].ToString(cul); if((LCompareEqual(var__luzi_c,"Z"))&&(var__luzi_touweiflag))
{ var__luzi_str=Other.SubString(var__luzi_str,0,Math.Max(0,var__luzi_str.Length-4)); var__luzi_touweiflag=false; } if(var__luzi_str.Length>1) { var__luzi_str9b=Other.SubString(var__luzi_str,(int)((var__luzi_str.Length-2)),2); if(var__luzi_str.Length>(5))
{ var__luzi_str6=Other.SubString(var__luzi_str,(int)((var__luzi_str.Length-6)),6); if(LCompareEqual(var__luzi_str6,"FFZFFZ"))
{ var__luzi_touweiflag=true; } } if(LCompareEqual(var__luzi_str9b,"ZZ"))
{ var__luzi_i=(short)(((var__luzi_str.Length-5))); if(var__luzi_i<=0)
{ var__luzi_i=1; var__luzi_str=""; var__luzi_gezhongflag=false; } else if(var__luzi_i>0)
{ var__luzi_str=Other.SubString(var__luzi_str,0,(int)(var__luzi_i)); var__luzi_gezhongflag=false; } } else if((LCompareEqual(var__luzi_c,"Z"))&&(var__luzi_gezhongflag))
{ var__luzi_i=(short)(((var__luzi_str.Length-4))); if(var__luzi_i<=0)
{ var__luzi_i=1; var__luzi_str=""; var__luzi_gezhongflag=false; } else if(var__luzi_i>0)
{ var__luzi_str=Other.SubString(var__luzi_str,0,(int)(var__luzi_i)); var__luzi_gezhongflag=false; } } else if(LCompareEqual(var__luzi_c,"Z"))
{ var__luzi_gezhongflag=true; } } else if(LCompareEqual(var__luzi_c,"Z"))
{ var__luzi_gezhongflag=true; } } }

// A zero from the table becomes 1, and var__luzi_lastbet keeps the result, which the shenjin and
// mabao Z branches double. In shenjin, a record ending in Z doubles the last stake, so 4 becomes
// 8. When more than three marks end in ZZZ, a Yes/No prompt appears, and Yes (DialogResult value
// 6) resets the stake to 1 and replaces the record itself with a single Z, which later calls then
// start from.
var__luzi_bet=(short)(Double.Parse(__newsql_readbet("t_ZHUMA",(var__luzi_str.Length+1).ToString(cul)),cul)); if(LCompareEqual(var__luzi_bet.ToString(cul),"0"))
{ var__luzi_bet=1; } var__luzi_lastbet=var__luzi_bet; } else if(__luzi_shenjin.Checked) { if((var__luzi_czfstrx.Length.ToString(cul))==("0"))
{ var__luzi_bet=1; var__luzi_lastbet=var__luzi_bet; } if(var__luzi_czfstrx.Length>0) { var__luzi_c=var__luzi_czfstrx[(int)(var__luzi_czfstrx.Length-1)].ToString(cul); if(LCompareEqual(var__luzi_c,"Z"))
{ var__luzi_bet=(short)(var__luzi_lastbet*(2)); if((var__luzi_czfstrx.Length>(3))&&((Other.SubString(var__luzi_czfstrx,(int)((var__luzi_czfstrx.Length-3)),3))==("ZZZ")))
{ var__luzi_stringb_r=(((int)System.Windows.Forms.MessageBox.Show("已经完成收益，继续投注可能产生损失，是否退回起始注码?","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1))).ToString(cul); if(LCompareEqual(var__luzi_stringb_r,"6"))
{ var__luzi_bet=1; var__luzi_czfstrx="Z"; } } if(LCompareEqual(var__luzi_bet.ToString(cul),"0"))
{ var__luzi_bet=1; } var__luzi_lastbet=var__luzi_bet; } else { var_II_step = 1; var_II_last = var__luzi_czfstrx.Length-1; var_II_first = 0d; for(double var_II=var_II_first; var_II <= var_II_last; var_II+=var_II_step) { 

// A record ending in F is scanned from index 0. At index 2 and above, the three marks ending at
// that index are taken, and ZZZ resets the counter. Each F adds one to the counter, while a lone Z
// or ZZ leaves it unchanged. If the count passes 21, it restarts at 1 and the lost-run message
// appears. Trace of FZZZF: the counter reaches 1, the ZZZ window at index 3 resets it to 0, and
// the last F makes it 1, so row 2 is read.
var__luzi_ch=var__luzi_czfstrx[(int)(Double.Parse(var_II.ToString(cul),cul))].ToString(cul); if((Double.Parse(var_II.ToString(cul),cul))>(1))
{ var__luzi_str3=Other.SubString(var__luzi_czfstrx,(int)((Double.Parse(var_II.ToString(cul),cul)-(2))),3); } if(LCompareEqual(var__luzi_str3,"ZZZ"))
{ var__luzi_i=(short)(0); } if(LCompareEqual(var__luzi_ch,"F"))
{ var__luzi_i=(short)(var__luzi_i+(1)); if(var__luzi_i>21)
{ var__luzi_i=1; System.Windows.Forms.MessageBox.Show("爆揽！！！损失131个基码，建议停止投注，现在退回起始注码。","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1); } } }

// Row counter+1 is read from t_ShenJin, with zero replaced by 1. The mabao branch that follows has
// the same shape as shenjin: on a Z, the doubled stake gets the finish prompt when more than two
// marks end in ZZ, and Yes again resets the record to a single Z.
var__luzi_bet=(short)(Double.Parse(__newsql_readbet("t_ShenJin",(var__luzi_i+(1)).ToString(cul)),cul)); if(LCompareEqual(var__luzi_bet.ToString(cul),"0"))
{ var__luzi_bet=1; } var__luzi_lastbet=var__luzi_bet; } } } else if(__luzi_mabao.Checked) { if((var__luzi_czfstrx.Length.ToString(cul))==("0"))
{ var__luzi_bet=1; var__luzi_lastbet=var__luzi_bet; } if(var__luzi_czfstrx.Length>0) { var__luzi_c=var__luzi_czfstrx[(int)(var__luzi_czfstrx.Length-1)].ToString(cul); if(LCompareEqual(var__luzi_c,"Z"))
{ var__luzi_bet=(short)(var__luzi_lastbet*(2)); if((var__luzi_czfstrx.Length>(2))&&((Other.SubString(var__luzi_czfstrx,(int)((var__luzi_czfstrx.Length-2)),2))==("ZZ")))
{ var__luzi_stringb_r=(((int)System.Windows.Forms.MessageBox.Show("已经完成收益，继续投注可能产生损失，是否退回起始注码?","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1))).ToString(cul); if(LCompareEqual(var__luzi_stringb_r,"6"))
{ var__luzi_bet=1; var__luzi_czfstrx="Z"; } } if(LCompareEqual(var__luzi_bet.ToString(cul),"0"))
{ var__luzi_bet=1; } var__luzi_lastbet=var__luzi_bet; } else { var_II_step = 1; var_II_last = var__luzi_czfstrx.Length-1; var_II_first = 0d; for(double var_II=var_II_first; var_II <= var_II_last; var_II+=var_II_step) { 

// The mabao scan uses the two marks ending at each index from 1, so ZZ resets the F counter, and
// 12 F marks is the limit before it restarts at 1 with the lost-run message. The row then comes
// from t_ShenJin1. Trace of FZFF: the counter goes to 1, 2 and 3, and no ZZ appears, so row 4 is
// read. Trace of FZZF: the ZZ at index 2 resets the counter, and the last F makes it 1, so row 2
// is read.
var__luzi_ch=var__luzi_czfstrx[(int)(Double.Parse(var_II.ToString(cul),cul))].ToString(cul); if((Double.Parse(var_II.ToString(cul),cul))>(0))
{ var__luzi_str2=Other.SubString(var__luzi_czfstrx,(int)((Double.Parse(var_II.ToString(cul),cul)-(1))),2); } if(LCompareEqual(var__luzi_str2,"ZZ"))
{ var__luzi_i=(short)(0); } if(LCompareEqual(var__luzi_ch,"F"))
{ var__luzi_i=(short)(var__luzi_i+(1)); if(var__luzi_i>12)
{ var__luzi_i=1; System.Windows.Forms.MessageBox.Show("爆揽！！！损失108个基码，建议停止投注，现在退回起始注码。","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1); } } }

// In zhangma, the window length var__luzi_zf2long grows by one each call, with a floor of 1, and
// the record is cut to that many trailing marks. The first Z takes column 2 of var__luzi_zhuma10
// at row = record length and sets var__luzi_zhuma2; a second Z resets everything and warns. An F
// takes column 2 at row length while the flag is set, otherwise column 1 at row length+1. Nine F
// marks, or more than nine marks, reset first, so row 1 column 1 follows. Trace: FF gives [3,1],
// FFZ gives [3,2], FFZF gives [4,2]. A zero entry resets and warns. The window and flag are saved
// on every call, and var__luzi_lastbet is left unchanged here.
var__luzi_bet=(short)(Double.Parse(__newsql_readbet("t_ShenJin1",(var__luzi_i+(1)).ToString(cul)),cul)); if(LCompareEqual(var__luzi_bet.ToString(cul),"0"))
{ var__luzi_bet=1; } var__luzi_lastbet=var__luzi_bet; } } } else if(__luzi_zhangma.Checked) { var__luzi_zf2long+=(1); if(var__luzi_zf2long<(1))
{ var__luzi_zf2long=(1); } if((var__luzi_czfstrx.Length.ToString(cul))==("0"))
{ var__luzi_bet=1; var__luzi_lastbet=var__luzi_bet; } else if(var__luzi_czfstrx.Length>var__luzi_zf2long)
{ var__luzi_czfstrx=Other.SubString(var__luzi_czfstrx,(int)((var__luzi_czfstrx.Length-var__luzi_zf2long)),(int)(var__luzi_zf2long)); } if(var__luzi_czfstrx.Length>0) { var__luzi_c=var__luzi_czfstrx[(int)(var__luzi_czfstrx.Length-1)].ToString(cul); if(LCompareEqual(var__luzi_c,"Z"))
{ if(var__luzi_zhuma2)
{ var__luzi_bet=1; var__luzi_czfstrx=""; var__luzi_zhuma2=false; var__luzi_zf2long=(0); System.Windows.Forms.MessageBox.Show("已经收益 1基码，继续投注可能产生损失，现在退回起始注码。","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning,System.Windows.Forms.MessageBoxDefaultButton.Button1); } else { var__luzi_bet=(short)(var__luzi_zhuma10[(int)(var__luzi_czfstrx.Length),2]); var__luzi_zhuma2=true; } } else { if((LCompareEqual(var__luzi_czfstrx,"FFFFFFFFF"))||(var__luzi_czfstrx.Length>(9)))
{ var__luzi_bet=1; var__luzi_czfstrx=""; var__luzi_zhuma2=false; var__luzi_zf2long=(0); System.Windows.Forms.MessageBox.Show("爆揽！！！损失127个基码，建议停止投注，现在退回起始注码。","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1); } if(var__luzi_zhuma2)
{ var__luzi_bet=(short)(var__luzi_zhuma10[(int)(var__luzi_czfstrx.Length),2]); } else { var__luzi_bet=(short)(var__luzi_zhuma10[(int)(var__luzi_czfstrx.Length+(1)),1]); } } if(LCompareEqual(var__luzi_bet.ToString(cul),"0"))
{ var__luzi_bet=1; var__luzi_zhuma2=false; var__luzi_zf2long=(0); System.Windows.Forms.MessageBox.Show("已经收益 1基码，继续投注可能产生损失，现在退回起始注码。","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning,System.Windows.Forms.MessageBoxDefaultButton.Button1); } } __newsql_sqlwritezhangma((var__luzi_zf2long).ToString(cul),(var__luzi_zhuma2.ToString().ToLower(cul)).ToString(cul)); } __luzi_displaybet((var__luzi_bet.ToString(cul)).ToString(cul)); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_sumbet"); return ""; } }
		/// <summary>
		/// The caption and its colour depend on the stake's size, and each digit is drawn as image
		/// __main_llnum[digit+10]. The units digit sits 100 px to the right of the clear button's
		/// right edge, with each higher digit 20 px further left, and the caption sits at 5 px.
		/// Trace of 37: image 13 goes at +80 and image 17 at +100. Zero shows the stop caption with
		/// the 0 image. Stakes of 10–99 and 100–999 also show a warning, but only in xiaoshu mode.
		/// A stake of 1000 or more matches no branch and draws nothing. The digits are read by
		/// position, so the string must have no sign or leading spaces.
		/// </summary>
		string __luzi_displaybet(string var__luzi_bet) { string var__luzi_str1 = ""; string var__luzi_str2 = ""; string var__luzi_str3 = ""; try { if(LCompareEqual(var__luzi_bet,"0"))
{ __luzi_main.drawString(__luzi_main.foreGraphics,"请停止下注",10d,(int)((double)(__luzi_imgbtnclear.Left/fixX)+(double)(__luzi_imgbtnclear.Width/fixX)+(5)),(int)(__luzi_imgbtnclear.Top/fixY),960,268,Color.FromArgb(-1)); __luzi_main.drawImage(__luzi_main.foreGraphics,Other.GetBitmapFromString((object)(__main_llnum[(int)((var__luzi_bet==""?0d:Double.Parse(var__luzi_bet,cul))+(10))])),(int)((double)(__luzi_imgbtnclear.Left/fixX)+(double)(__luzi_imgbtnclear.Width/fixX)+(100)),(int)(((__luzi_imgbtnclear.Top/fixY))-(5))); } else if((var__luzi_bet==""?0d:Double.Parse(var__luzi_bet,cul))<10)
{ __luzi_main.drawString(__luzi_main.foreGraphics,"推荐注码为",10d,(int)((double)(__luzi_imgbtnclear.Left/fixX)+(double)(__luzi_imgbtnclear.Width/fixX)+(5)),(int)(__luzi_imgbtnclear.Top/fixY),960,268,Color.FromArgb(-1)); __luzi_main.drawImage(__luzi_main.foreGraphics,Other.GetBitmapFromString((object)(__main_llnum[(int)((var__luzi_bet==""?0d:Double.Parse(var__luzi_bet,cul))+(10))])),(int)((double)(__luzi_imgbtnclear.Left/fixX)+(double)(__luzi_imgbtnclear.Width/fixX)+(100)),(int)(((__luzi_imgbtnclear.Top/fixY))-(5))); } else if((var__luzi_bet==""?0d:Double.Parse(var__luzi_bet,cul))<100)
{ __luzi_main.drawString(__luzi_main.foreGraphics,"注码为",10d,(int)((double)(__luzi_imgbtnclear.Left/fixX)+(double)(__luzi_imgbtnclear.Width/fixX)+(5)),(int)(__luzi_imgbtnclear.Top/fixY),960,268,Color.FromArgb(-23040)); var__luzi_str1=var__luzi_bet[0].ToString(cul); var__luzi_str2=var__luzi_bet[1].ToString(cul); __luzi_main.drawImage(__luzi_main.foreGraphics,Other.GetBitmapFromString((object)(__main_llnum[(int)((int)(Double.Parse(var__luzi_str2,cul)))+(10)])),(int)((double)(__luzi_imgbtnclear.Left/fixX)+(double)(__luzi_imgbtnclear.Width/fixX)+(100)),(int)(((__luzi_imgbtnclear.Top/fixY))-(5))); __luzi_main.drawImage(__luzi_main.foreGraphics,Other.GetBitmapFromString((object)(__main_llnum[(int)((int)(Double.Parse(var__luzi_str1,cul)))+(10)])),(int)((double)(__luzi_imgbtnclear.Left/fixX)+(double)(__luzi_imgbtnclear.Width/fixX)+(80)),(int)(((__luzi_imgbtnclear.Top/fixY))-(5))); if(__luzi_xiaoshu.Checked)
{ System.Windows.Forms.MessageBox.Show("已经进入高风险注码区，投注请谨慎！","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning,System.Windows.Forms.MessageBoxDefaultButton.Button1); } } else if((var__luzi_bet==""?0d:Double.Parse(var__luzi_bet,cul))<1000)
{ __luzi_main.drawString(__luzi_main.foreGraphics,"注码",10d,(int)((double)(__luzi_imgbtnclear.Left/fixX)+(double)(__luzi_imgbtnclear.Width/fixX)+(5)),(int)(__luzi_imgbtnclear.Top/fixY),960,268,Color.FromArgb(-65536)); var__luzi_str1=var__luzi_bet[0].ToString(cul); var__luzi_str2=var__luzi_bet[1].ToString(cul); var__luzi_str3=var__luzi_bet[2].ToString(cul); __luzi_main.drawImage(__luzi_main.foreGraphics,Other.GetBitmapFromString((object)(__main_llnum[(int)((int)(Double.Parse(var__luzi_str3,cul)))+(10)])),(int)((double)(__luzi_imgbtnclear.Left/fixX)+(double)(__luzi_imgbtnclear.Width/fixX)+(100)),(int)(((__luzi_imgbtnclear.Top/fixY))-(5))); __luzi_main.drawImage(__luzi_main.foreGraphics,Other.GetBitmapFromString((object)(__main_llnum[(int)((int)(Double.Parse(var__luzi_str2,cul)))+(10)])),(int)((double)(__luzi_imgbtnclear.Left/fixX)+(double)(__luzi_imgbtnclear.Width/fixX)+(80)),(int)(((__luzi_imgbtnclear.Top/fixY))-(5))); __luzi_main.drawImage(__luzi_main.foreGraphics,Other.GetBitmapFromString((object)(__main_llnum[(int)((int)(Double.Parse(var__luzi_str1,cul)))+(10)])),(int)((double)(__luzi_imgbtnclear.Left/fixX)+(double)(__luzi_imgbtnclear.Width/fixX)+(60)),(int)(((__luzi_imgbtnclear.Top/fixY))-(5))); if(__luzi_xiaoshu.Checked)
{ System.Windows.Forms.MessageBox.Show("已经进入危险注码区，建议停止投注！","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning,System.Windows.Forms.MessageBoxDefaultButton.Button1); } } return ""; } catch(Exception mye) { ShowError(mye,"_luzi_displaybet"); return ""; } }
		/// <summary>
		/// The title is cut to its first 13 characters, the algorithm title, and given this mode's
		/// suffix on every click, even if the mode is already checked. Only when the box is not
		/// checked are all four boxes set and the key stored. When var__luzi_bps holds more than
		/// five characters, the user is warned and __luzi_mnuclear runs, so marks kept under the
		/// previous mode are not mixed with the new one.
		/// </summary>
		string __luzi_xiaoshu_click() { try { __luzi_main.Text=(Other.SubString(__luzi_main.Text,0,13)+("+ 消数揽")); if(!(__luzi_xiaoshu.Checked))
{ __luzi_shenjin.Checked=false; __luzi_mabao.Checked=false; __luzi_xiaoshu.Checked=true; __luzi_zhangma.Checked=false; __luzi_writezmchoise("xiaoshu"); if(var__luzi_bps.Length>(5))
{ System.Windows.Forms.MessageBox.Show("中途更改注码法，会影响注码提示，需要重新记录路单！","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning,System.Windows.Forms.MessageBoxDefaultButton.Button1); __luzi_mnuclear(); } } return ""; } catch(Exception mye) { ShowError(mye,"_luzi_xiaoshu_click"); return ""; } }
		/// <summary>
		/// Same steps as the xiaoshu handler, leaving only the shenjin box checked and storing the
		/// key "shenjin".
		/// </summary>
		string __luzi_shenjin_click() { try { __luzi_main.Text=(Other.SubString(__luzi_main.Text,0,13)+("+ 胜进揽")); if(!(__luzi_shenjin.Checked))
{ __luzi_xiaoshu.Checked=false; __luzi_mabao.Checked=false; __luzi_shenjin.Checked=true; __luzi_zhangma.Checked=false; __luzi_writezmchoise("shenjin"); if(var__luzi_bps.Length>(5))
{ System.Windows.Forms.MessageBox.Show("中途更改注码法，会影响注码提示，需要重新记录路单！","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning,System.Windows.Forms.MessageBoxDefaultButton.Button1); __luzi_mnuclear(); } } return ""; } catch(Exception mye) { ShowError(mye,"_luzi_shenjin_click"); return ""; } }
		/// <summary>
		/// Same steps for mabao, which __luzi_sumbet handles with two-Z windows and t_ShenJin1.
		/// </summary>
		string __luzi_mabao_click() { try { __luzi_main.Text=(Other.SubString(__luzi_main.Text,0,13)+("+ 孖宝揽")); if(!(__luzi_mabao.Checked))
{ __luzi_xiaoshu.Checked=false; __luzi_shenjin.Checked=false; __luzi_mabao.Checked=true; __luzi_zhangma.Checked=false; __luzi_writezmchoise("mabao"); if(var__luzi_bps.Length>(5))
{ System.Windows.Forms.MessageBox.Show("中途更改注码法，会影响注码提示，需要重新记录路单！","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning,System.Windows.Forms.MessageBoxDefaultButton.Button1); __luzi_mnuclear(); } } return ""; } catch(Exception mye) { ShowError(mye,"_luzi_mabao_click"); return ""; } }
		/// <summary>
		/// The zhangma box is stored under the key "shuanglong", not under its own name, so
		/// anything that reads the stored choice must map that key back to this box.
		/// </summary>
		string __luzi_zhangma_click() { try { __luzi_main.Text=(Other.SubString(__luzi_main.Text,0,13)+("+ 双龙揽")); if(!(__luzi_zhangma.Checked))
{ __luzi_xiaoshu.Checked=false; __luzi_shenjin.Checked=false; __luzi_mabao.Checked=false; __luzi_zhangma.Checked=true; __luzi_writezmchoise("shuanglong"); if(var__luzi_bps.Length>(5))
{ System.Windows.Forms.MessageBox.Show("中途更改注码法，会影响注码提示，需要重新记录路单！","quanonex QQ:000000000",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning,System.Windows.Forms.MessageBoxDefaultButton.Button1); __luzi_mnuclear(); } } return ""; } catch(Exception mye) { ShowError(mye,"_luzi_zhangma_click"); return ""; } }
		/// <summary>
		/// Each button's bitmaps are a pair in __luzi_imgbtn, with the odd index for pressed and
		/// the even index below it for released. The pairs are 0/1 for prebank, 2/3 for preplay,
		/// 4/5 for bank, 6/7 for play, 8/9 for back and 10/11 for clear, so the down and up
		/// handlers of a button must keep to the same pair.
		/// </summary>
		string __luzi_imgprebank_buttondown() { try { __luzi_imgprebank.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[1])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgprebank_buttondown"); return ""; } }
		string __luzi_imgprebank_buttonup() { try { __luzi_imgprebank.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[0])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgprebank_buttonup"); return ""; } }
		string __luzi_imgpreplay_buttondown() { try { __luzi_imgpreplay.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[3])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgpreplay_buttondown"); return ""; } }
		string __luzi_imgpreplay_buttonup() { try { __luzi_imgpreplay.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[2])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgpreplay_buttonup"); return ""; } }
		string __luzi_imgbtnbank_buttondown() { try { __luzi_imgbtnbank.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[5])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgbtnbank_buttondown"); return ""; } }
		string __luzi_imgbtnbank_buttonup() { try { __luzi_imgbtnbank.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[4])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgbtnbank_buttonup"); return ""; } }
		string __luzi_imgbtnplay_buttondown() { try { __luzi_imgbtnplay.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[7])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgbtnplay_buttondown"); return ""; } }
		string __luzi_imgbtnplay_buttonup() { try { __luzi_imgbtnplay.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[6])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgbtnplay_buttonup"); return ""; } }
		string __luzi_imgbtnback_buttondown() { try { __luzi_imgbtnback.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[9])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgbtnback_buttondown"); return ""; } }
		string __luzi_imgbtnback_buttonup() { try { __luzi_imgbtnback.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[8])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgbtnback_buttonup"); return ""; } }
		/// <summary>
		/// The clear button's position also anchors where __luzi_displaybet draws the stake, so
		/// moving this control moves that text and its digits.
		/// </summary>
		string __luzi_imgbtnclear_buttondown() { try { __luzi_imgbtnclear.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[11])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgbtnclear_buttondown"); return ""; } }
		string __luzi_imgbtnclear_buttonup() { try { __luzi_imgbtnclear.MyBitmap = Other.GetBitmapFromString((object)(__luzi_imgbtn[10])); return ""; } catch(Exception mye) { ShowError(mye,"_luzi_imgbtnclear_buttonup"); return ""; } }
		/// <summary>
		/// The string returned when the data file is opened with its password is passed, with
		/// var__main_password, to the table step. No branch acts on the result, so a failure only
		/// surfaces through ShowError if it throws.
		/// </summary>
		string __main_ini_datafile() { string var__main_strsql = ""; try { var__main_strsql=__newsql_createconnection(var__main_databasefile,"<database-password>"); if((__newsql_createtableifnotexists(var__main_strsql,var__main_password))==("true"))
{ }; return ""; } catch(Exception mye) { ShowError(mye,"_main_ini_datafile"); return ""; } }
	}
}
