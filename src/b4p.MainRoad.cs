/*
 * Draws the scoreboard grids on the foreground graphics of __luzi_main, computes the pixel centre
 * of each grid cell, and places banker or player marks in the main road as results arrive.
 * __luzi_drawgird draws the lines and then calls __luzi_zuobiao once per road; that call fills the
 * coordinate tables and resets the cell grids to "0", meaning empty, and __luzi_drawdalu reads
 * those tables to place each mark. The bank and player handlers append "B" or "P" to
 * var__luzi_bps, redraw, start timer2 and save the sequence, while the back handler trims it and
 * the three derived-road strings. __luzi_drawdalu keeps its position in the shared fields
 * var__luzi_x1, var__luzi_y1 and var__luzi_zuopianyi between calls and records each mark through
 * __luzi_tianxie9. Every method returns an empty string and passes any exception to ShowError
 * together with its own name.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// All positions are fractions of var__luzi_dx and var__luzi_dy, so the grid scales with
        /// the drawing area. Each do-while is guarded by an if that makes the same test, so it acts
        /// as an inclusive for loop. Its counter is kept as a string and is parsed again with cul
        /// at every use.
        /// </summary>
        private string __luzi_drawgird()
{
double _luzi_x=0;
double _luzi_y=0;
string _luzi_i="";

try{
_luzi_i="1";
// Main road rows: six full-width horizontal lines at i*0.04*dy; with dy=500 they fall at y=20, 40,
// up to 120.
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(6))do {
_luzi_y=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.04*var__luzi_dy));
__luzi_main.line(__luzi_main.foreGraphics,0,(int)(_luzi_y),(int)(var__luzi_dx),(int)(_luzi_y),Color.FromArgb(-8093052),false,false);
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(6)));
_luzi_i="1";
// 100 vertical lines spaced 0.01*dx apart and reaching down to 0.24*dy divide the main road into
// 100 columns of six rows.
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(100))do {
_luzi_x=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.01*var__luzi_dx));
__luzi_main.line(__luzi_main.foreGraphics,(int)(_luzi_x),0,(int)(_luzi_x),(int)((0.24*var__luzi_dy)),Color.FromArgb(-8093052),false,false);
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(100)));
// First small panel: seven horizontal lines from 0.26 to 0.38 of dy, spanning 0.04 to 0.34 of dx,
// which gives six rows each 0.02*dy tall.
_luzi_i="0";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(6))do {
_luzi_y=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.02*var__luzi_dy))+(0.26*var__luzi_dy);
__luzi_main.line(__luzi_main.foreGraphics,(int)((0.04*var__luzi_dx)),(int)(_luzi_y),(int)((0.34*var__luzi_dx)),(int)(_luzi_y),Color.FromArgb(-8093052),false,false);
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(6)));
// 41 vertical lines spaced 0.0075*dx apart starting at 0.04*dx; because 40*0.0075=0.3, the last
// line lands on 0.34*dx and closes 40 columns.
_luzi_i="0";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(40))do {
_luzi_x=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.0075*var__luzi_dx))+(0.04*var__luzi_dx);
__luzi_main.line(__luzi_main.foreGraphics,(int)(_luzi_x),(int)((0.26*var__luzi_dy)),(int)(_luzi_x),(int)((0.38*var__luzi_dy)),Color.FromArgb(-8093052),false,false);
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(40)));
// Second panel: the same rows, spanning 0.37 to 0.67 of dx.
_luzi_i="0";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(6))do {
_luzi_y=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.02*var__luzi_dy))+(0.26*var__luzi_dy);
__luzi_main.line(__luzi_main.foreGraphics,(int)((0.37*var__luzi_dx)),(int)(_luzi_y),(int)((0.67*var__luzi_dx)),(int)(_luzi_y),Color.FromArgb(-8093052),false,false);
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(6)));
_luzi_i="0";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(40))do {
_luzi_x=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.0075*var__luzi_dx))+(0.37*var__luzi_dx);
__luzi_main.line(__luzi_main.foreGraphics,(int)(_luzi_x),(int)((0.26*var__luzi_dy)),(int)(_luzi_x),(int)((0.38*var__luzi_dy)),Color.FromArgb(-8093052),false,false);
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(40)));
// Third panel: it starts at 0.7*dx, and 0.7+0.3=1.0 puts its last vertical line at the right edge.
_luzi_i="0";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(6))do {
_luzi_y=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.02*var__luzi_dy))+(0.26*var__luzi_dy);
__luzi_main.line(__luzi_main.foreGraphics,(int)((0.7*var__luzi_dx)),(int)(_luzi_y),(int)(var__luzi_dx),(int)(_luzi_y),Color.FromArgb(-8093052),false,false);
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(6)));
_luzi_i="0";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(40))do {
_luzi_x=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.0075*var__luzi_dx))+(0.7*var__luzi_dx);
__luzi_main.line(__luzi_main.foreGraphics,(int)(_luzi_x),(int)((0.26*var__luzi_dy)),(int)(_luzi_x),(int)((0.38*var__luzi_dy)),Color.FromArgb(-8093052),false,false);
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(40)));
// Eight full-width lines from 0.40 to 0.68 of dy, closing the lower area's seven rows.
_luzi_i="0";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(7))do {
_luzi_y=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.04*var__luzi_dy))+(0.4*var__luzi_dy);
__luzi_main.line(__luzi_main.foreGraphics,0,(int)(_luzi_y),(int)(var__luzi_dx),(int)(_luzi_y),Color.FromArgb(-8093052),false,false);
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(7)));
// Vertical lines for the lower area, running from 0.4*dy down to 0.68*dy.
_luzi_i="1";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(100))do {
_luzi_x=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.01*var__luzi_dx));
__luzi_main.line(__luzi_main.foreGraphics,(int)(_luzi_x),(int)((0.4*var__luzi_dy)),(int)(_luzi_x),(int)((0.68*var__luzi_dy)),Color.FromArgb(-8093052),false,false);
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(100)));
// The coordinate tables are filled only after the lines are drawn; "YuChe" is not requested here.
__luzi_zuobiao(var__luzi_dx,var__luzi_dy,"DaLu");
__luzi_zuobiao(var__luzi_dx,var__luzi_dy,"DaYanZai");
__luzi_zuobiao(var__luzi_dx,var__luzi_dy,"XiaoLu");
__luzi_zuobiao(var__luzi_dx,var__luzi_dy,"JiaYou");
return "";
}

catch(Exception _ex)
{
// Any failure, such as a counter string that Double.Parse rejects, is reported under the method's
// name, and the method still returns an empty string.
ShowError(_ex,"_luzi_drawgird");
}
return "";
}


/// <summary>
/// Each branch fills tables of cell-centre coordinates indexed from 1. Every branch except YuChe
/// also sets each cell of its grid to "0", which __luzi_drawdalu treats as empty. A road name that
/// matches no branch changes nothing. The x entries are rewritten with the same value on every
/// inner pass.
/// </summary>
private string __luzi_zuobiao(double var__luzi_dalux,double var__luzi_daluy,string var__luzi_lu)
{
string _luzi_y="";
string _luzi_i="";
string _switch_tmp="";

try{
_switch_tmp=var__luzi_lu;
if(_switch_tmp=="DaLu"){
_luzi_i="1";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(99))do {
_luzi_y="1";
if(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))<=(6))do {
// Column i is centred halfway between the lines at (i-1)*0.01 and i*0.01 of the width; with
// dx=1000 and i=3 this gives (0.03-0.005)*1000=25.
var__luzi_lx[(int)(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul)))]=(double)((((((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.01))-(0.005))*var__luzi_dalux));
// Row centre: with dy=500 and y=2 this gives (0.08-0.02)*500=30, halfway between the lines at 20
// and 40.
var__luzi_ly[(int)(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul)))]=(double)((((((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))*(0.04))-(0.02))*var__luzi_daluy));
var__luzi_dl[(int)(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))),(int)(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul)))]="0";
_luzi_y=(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))+(1))+"";
} while(!(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))>(6)));
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(99)));
}
else if(_switch_tmp=="DaYanZai"){
_luzi_i="1";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(40))do {
_luzi_y="1";
if(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))<=(6))do {
// 0.03625 is 0.04 minus half of 0.0075, so column i is centred half a cell left of the line at
// 0.04+0.0075*i; with i=1 and dx=1000 this gives 43.75.
var__luzi_lxdayan[(int)(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul)))]=(double)((((((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.0075))+(0.03625))*var__luzi_dalux));
// 0.25 is 0.26 minus half of 0.02; with y=1 and dy=500 this gives 135, between the lines at 130
// and 140.
var__luzi_lydayan[(int)(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul)))]=(double)((((((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))*(0.02))+(0.25))*var__luzi_daluy));
var__luzi_dyz[(int)(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))),(int)(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul)))]="0";
_luzi_y=(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))+(1))+"";
} while(!(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))>(6)));
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(40)));
}
else if(_switch_tmp=="XiaoLu"){
_luzi_i="1";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(40))do {
_luzi_y="1";
if(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))<=(6))do {
// Same layout as the first panel, shifted to the panel that starts at 0.37: 0.37-0.00375=0.36625.
var__luzi_lxxiaolu[(int)(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul)))]=(double)((((((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.0075))+(0.36625))*var__luzi_dalux));
var__luzi_lyxiaolu[(int)(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul)))]=(double)((((((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))*(0.02))+(0.25))*var__luzi_daluy));
var__luzi_xl[(int)(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))),(int)(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul)))]="0";
_luzi_y=(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))+(1))+"";
} while(!(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))>(6)));
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(40)));
}
else if(_switch_tmp=="JiaYou"){
_luzi_i="1";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(40))do {
_luzi_y="1";
if(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))<=(6))do {
// Same again for the panel that starts at 0.7: 0.7-0.00375=0.69625.
var__luzi_lxjiayou[(int)(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul)))]=(double)((((((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.0075))+(0.69625))*var__luzi_dalux));
var__luzi_lyjiayou[(int)(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul)))]=(double)((((((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))*(0.02))+(0.25))*var__luzi_daluy));
var__luzi_jy[(int)(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))),(int)(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul)))]="0";
_luzi_y=(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))+(1))+"";
} while(!(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))>(6)));
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(40)));
}
else if(_switch_tmp=="YuChe"){
// Uses the main-road column centres, with 100 columns and seven rows starting at 0.4*dy, and
// resets no cell grid.
_luzi_i="1";
if(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))<=(100))do {
_luzi_y="1";
if(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))<=(7))do {
var__luzi_lxyuche[(int)(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul)))]=(double)((((((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))*(0.01))-(0.005))*var__luzi_dalux));
// With y=1 and dy=500 this gives (0.04-0.02+0.4)*500=210, midway between 200 and 220.
var__luzi_lyyuche[(int)(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul)))]=(double)(((((((((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))*(0.04))-(0.02))+(0.4))*var__luzi_daluy))));
_luzi_y=(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))+(1))+"";
} while(!(((_luzi_y=="")?0:Double.Parse(_luzi_y,cul))>(7)));
_luzi_i=(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))+(1))+"";
} while(!(((_luzi_i=="")?0:Double.Parse(_luzi_i,cul))>(100)));
}
return "";
}

catch(Exception _ex)
{
ShowError(_ex,"_luzi_zuobiao");
}
return "";
}


private string __luzi_clear_fore_bet()
{

try{
// Uses transColor with both flags set, the same call form __luzi_drawdalu uses to blank a cell,
// over the span from (0, 0.78*dy) to (dx, dy).
__luzi_main.line(__luzi_main.foreGraphics,0,(int)((0.78*var__luzi_dy)),(int)(var__luzi_dx),(int)(var__luzi_dy),transColor,true,true);
__luzi_imgbank.Visible=false;
__luzi_imgplay.Visible=false;
return "";
}

catch(Exception _ex)
{
ShowError(_ex,"_luzi_clear_fore_bet");
}
return "";
}


/// <summary>
/// Records a banker result: it wipes the prediction area, appends "B" and redraws the main road
/// from the whole sequence before saving it.
/// </summary>
private string __luzi_imgbtnbank_click()
{

try{
__luzi_clear_fore_bet();
var__luzi_time_num_token=0;
var__luzi_bps=var__luzi_bps+"B";
__luzi_drawdalubps(var__luzi_bps);
// Random.Next excludes its upper bound, so var__luzi_time_end gets a value from 1 to 9;
// var__luzi_time_num_token was zeroed just above, before timer2 is enabled.
var__luzi_time_end=rnd.Next(1,10);
__luzi_timer2.Enabled=true;
// This string is appended only after the redraw. __luzi_drawdalu compares each new mark with the
// last character of this string.
var__luzi_oldbpstr=var__luzi_oldbpstr+"B";
__luzi_writebps(var__luzi_bps);
return "";
}

catch(Exception _ex)
{
ShowError(_ex,"_luzi_imgbtnbank_click");
}
return "";
}


/// <summary>
/// Mirrors the banker handler with "P"; the two handlers follow the same order of steps.
/// </summary>
private string __luzi_imgbtnplay_click()
{

try{
__luzi_clear_fore_bet();
var__luzi_time_num_token=0;
var__luzi_bps=var__luzi_bps+"P";
__luzi_drawdalubps(var__luzi_bps);
var__luzi_time_end=rnd.Next(1,10);
__luzi_timer2.Enabled=true;
var__luzi_oldbpstr=var__luzi_oldbpstr+"P";
__luzi_writebps(var__luzi_bps);
return "";
}

catch(Exception _ex)
{
ShowError(_ex,"_luzi_imgbtnplay_click");
}
return "";
}


private string __luzi_imgbtnback_click()
{

try{
// The blanked area starts 5 px right of __luzi_imgbtnclear and 10 px above it, and ends at the
// fixed point (960,268), so unlike the grid it does not scale with dx or dy. fixX and fixY are 1.0,
// so dividing by them leaves the values unchanged.
__luzi_main.line(__luzi_main.foreGraphics,(int)((((__luzi_imgbtnclear.Left)/(fixX))+((__luzi_imgbtnclear.Width)/(fixX))+(5))),(int)((((__luzi_imgbtnclear.Top)/(fixY))-(10))),960,268,transColor,true,true);
if(!LCompareEqual(var__luzi_forestrx,"T")) {
var__luzi_forestrx="T";
}
__luzi_imgbank.Visible=false;
__luzi_imgplay.Visible=false;
// With an empty sequence there is nothing to remove, so only the forecast state is reset.
if((var__luzi_bps.Length<(1)))
{
var__luzi_czfstrx="";
var__luzi_forestrx="T";
var__luzi_zf2long=0;
}
else
{
// Keeps the first Length-1 characters, so "BPB" becomes "BP", and the shortened sequence is passed
// to __luzi_readlastbet.
var__luzi_bps=Other.SubString(var__luzi_bps,0,(int)((var__luzi_bps.Length-1)));
__luzi_readlastbet(var__luzi_bps);
// var__luzi_zf2long is decremented only when a forecast other than "N" is active and zhangma is
// checked. This test reads var__luzi_forecastbp before it is set to "N" further down.
if(!LCompareEqual(var__luzi_forecastbp,"N")) {
if(__luzi_zhangma.Checked) {
var__luzi_zf2long--;
}
}
}
// Each derived-road string loses its last two characters per undo, so "BRBR" becomes "BR", and any
// string of two or fewer characters, such as "BR" or "B", becomes empty. These trims run even when
// var__luzi_bps was already empty.
if((var__luzi_dyzstr.Length>(2)))
{
var__luzi_dyzstr=Other.SubString(var__luzi_dyzstr,0,(int)((var__luzi_dyzstr.Length-2)));
}
else
{
var__luzi_dyzstr="";
}
if((var__luzi_xlstr.Length>(2)))
{
var__luzi_xlstr=Other.SubString(var__luzi_xlstr,0,(int)((var__luzi_xlstr.Length-2)));
}
else
{
var__luzi_xlstr="";
}
if((var__luzi_jystr.Length>(2)))
{
var__luzi_jystr=Other.SubString(var__luzi_jystr,0,(int)((var__luzi_jystr.Length-2)));
}
else
{
var__luzi_jystr="";
}
__luzi_drawdalubps(var__luzi_bps);
__luzi_writebps(var__luzi_bps);
// The forecast is reset after the redraw and save, so it no longer describes the removed result.
var__luzi_forecastbp="N";
// Counts undos since the last warning; the shown bank and player handlers do not reset it. The
// first undo moves it from 0 to 1 with no message, the second moves it to 2, shows the box and
// resets it to 0, and the third moves it to 1 again, so the warning appears on every second undo.
var__luzi_backnumber=var__luzi_backnumber+1;
if(((var__luzi_backnumber)>(1)))
{
System.Windows.Forms.MessageBox.Show("因胜负路无法删改，后续胜负路可能有误。建议选择清除，重新记录路单，确保胜负路没有错误。","示例路单 roadbook.example",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1);
var__luzi_backnumber=0;
}
return "";
}

catch(Exception _ex)
{
ShowError(_ex,"_luzi_imgbtnback_click");
}
return "";
}


/// <summary>
/// Places one mark at the centre of cell (x1,y1) of the main road, with radius 5, red for "B" and
/// blue otherwise. x1 and y1 carry the current cell between calls. zuopianyi is -1 when no left
/// shift is allowed; 0 or more counts the steps taken left along the bottom row. Only the final
/// cell is written to dl, through __luzi_tianxie9.
/// </summary>
private string __luzi_drawdalu(string var__luzi_bp)
{
string _luzi_oldbp="";
string _luzi_a1="";
string _luzi_a2="";
string _luzi_a3="";
string _luzi_a4="";
string _luzi_a5="";
string _luzi_a6="";
string _luzi_leftstep="";
double _luzi_i=0;

try{
// With no earlier result, the mark goes at x1,y1 as they stand.
if(((var__luzi_oldbpstr.Length)>(0)))
{
_luzi_oldbp=(var__luzi_oldbpstr[(int)((var__luzi_oldbpstr.Length-1))])+"";
// A result equal to the previous one extends the streak; a different one starts a new column.
if(CompareEqual(var__luzi_bp,_luzi_oldbp))
{
_luzi_a1=var__luzi_dl[(int)var__luzi_x1,1]+"";
// An empty top cell means the previous mark sits on a tail that ran right along the bottom row, so
// the streak moves one column further right.
if(LCompareEqual(_luzi_a1,"0"))
{
var__luzi_x1=var__luzi_x1+1;
}
else
{
// Row 6 is the bottom row, where the streak cannot move down any further.
if(((var__luzi_y1+"")=="6"))
{
if(((var__luzi_x1+"")=="1"))
{
if(((var__luzi_zuopianyi)>(0)))
{
_luzi_leftstep=(var__luzi_zuopianyi)+"";
_luzi_i=-1;
// The erase loop runs zuopianyi times, counting leftstep down to 1, and blanks the cell at x1
// before moving right. The draw loop then advances x1 before each of zuopianyi+1 marks. With
// zuopianyi=2 and x1=5 it blanks 5 and 6, draws at 8, 9 and 10, and leaves x1 at 10 for the final
// mark at the end of the method.
if((((_luzi_i)>(0))?(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))<=(1)):(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))>=(1))))do {
__luzi_main.line(__luzi_main.foreGraphics,(int)((((var__luzi_x1-1))*(0.01)*var__luzi_dx+(1))),(int)((((var__luzi_y1-1))*(0.04)*var__luzi_dy+(1))),(int)(((var__luzi_x1)*(0.01)*var__luzi_dx-(1))),(int)(((var__luzi_y1)*(0.04)*var__luzi_dy-(1))),transColor,true,true);
var__luzi_x1=var__luzi_x1+1;
_luzi_leftstep=(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))+(_luzi_i))+"";
} while(!((((_luzi_i)>(0))?(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))<=(1)):(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))>=(1)))));
_luzi_leftstep="1";
if(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))<=(((var__luzi_zuopianyi)+(1))))do {
var__luzi_x1=var__luzi_x1+1;
if(LCompareEqual(var__luzi_bp,"B")) {
__luzi_main.circle(__luzi_main.foreGraphics,(int)((double)var__luzi_lx[(int)var__luzi_x1]),(int)((double)var__luzi_ly[(int)var__luzi_y1]),5,Color.Red,true);
}
else {
__luzi_main.circle(__luzi_main.foreGraphics,(int)((double)var__luzi_lx[(int)var__luzi_x1]),(int)((double)var__luzi_ly[(int)var__luzi_y1]),5,Color.Blue,true);
}
_luzi_leftstep=(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))+(1))+"";
} while(!(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))>(((var__luzi_zuopianyi)+(1)))));
// Setting -1 ends the shift, so later bottom-row marks move only right.
var__luzi_zuopianyi=-1;
}
else
{
var__luzi_x1=var__luzi_x1+1;
}
}
else
{
// Beyond column 1 with shifting disabled, the tail continues right.
if(LCompareEqual(var__luzi_zuopianyi+"",(-1)+""))
{
var__luzi_x1=var__luzi_x1+1;
}
else
{
// Otherwise it looks left along the bottom row: if that cell is empty, it steps left and counts
// the step.
_luzi_a2=var__luzi_dl[(int)(var__luzi_x1-1),(int)var__luzi_y1]+"";
if(LCompareEqual(_luzi_a2,"0"))
{
var__luzi_x1=var__luzi_x1-1;
var__luzi_zuopianyi=var__luzi_zuopianyi+1;
}
else
{
if(((var__luzi_zuopianyi)>(0)))
{
_luzi_leftstep=(var__luzi_zuopianyi)+"";
_luzi_i=-1;
if((((_luzi_i)>(0))?(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))<=(1)):(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))>=(1))))do {
__luzi_main.line(__luzi_main.foreGraphics,(int)((((var__luzi_x1-1))*(0.01)*var__luzi_dx+(1))),(int)((((var__luzi_y1-1))*(0.04)*var__luzi_dy+(1))),(int)(((var__luzi_x1)*(0.01)*var__luzi_dx-(1))),(int)(((var__luzi_y1)*(0.04)*var__luzi_dy-(1))),transColor,true,true);
var__luzi_x1=var__luzi_x1+1;
_luzi_leftstep=(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))+(_luzi_i))+"";
} while(!((((_luzi_i)>(0))?(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))<=(1)):(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))>=(1)))));
_luzi_leftstep="1";
if(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))<=(((var__luzi_zuopianyi)+(1))))do {
var__luzi_x1=var__luzi_x1+1;
if(LCompareEqual(var__luzi_bp,"B")) {
__luzi_main.circle(__luzi_main.foreGraphics,(int)((double)var__luzi_lx[(int)var__luzi_x1]),(int)((double)var__luzi_ly[(int)var__luzi_y1]),5,Color.Red,true);
}
else {
__luzi_main.circle(__luzi_main.foreGraphics,(int)((double)var__luzi_lx[(int)var__luzi_x1]),(int)((double)var__luzi_ly[(int)var__luzi_y1]),5,Color.Blue,true);
}
_luzi_leftstep=(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))+(1))+"";
} while(!(((_luzi_leftstep=="")?0:Double.Parse(_luzi_leftstep,cul))>(((var__luzi_zuopianyi)+(1)))));
var__luzi_zuopianyi=-1;
}
else
{
var__luzi_x1=var__luzi_x1+1;
}
}
}
}
}
// In rows 1 to 5 the mark moves down when the cell below is "0" and turns right on the same row
// otherwise; with y1=3 and dl[x1,4]="B", x1 grows by 1 and y1 stays at 3.
if(((var__luzi_y1+"")=="1"))
{
_luzi_a3=var__luzi_dl[(int)var__luzi_x1,2]+"";
if(LCompareEqual(_luzi_a3,"0"))
{
var__luzi_y1=var__luzi_y1+1;
}
else
{
var__luzi_x1=var__luzi_x1+1;
}
}
else
{
if(((var__luzi_y1+"")=="2"))
{
_luzi_a4=var__luzi_dl[(int)var__luzi_x1,3]+"";
if(LCompareEqual(_luzi_a4,"0"))
{
var__luzi_y1=var__luzi_y1+1;
}
else
{
var__luzi_x1=var__luzi_x1+1;
}
}
else
{
if(((var__luzi_y1+"")=="3"))
{
_luzi_a5=var__luzi_dl[(int)var__luzi_x1,4]+"";
if(LCompareEqual(_luzi_a5,"0"))
{
var__luzi_y1=var__luzi_y1+1;
}
else
{
var__luzi_x1=var__luzi_x1+1;
}
}
else
{
if(((var__luzi_y1+"")=="4"))
{
_luzi_a6=var__luzi_dl[(int)var__luzi_x1,5]+"";
if(LCompareEqual(_luzi_a6,"0"))
{
var__luzi_y1=var__luzi_y1+1;
}
else
{
var__luzi_x1=var__luzi_x1+1;
}
}
else
{
if(((var__luzi_y1+"")=="5"))
{
_luzi_leftstep=var__luzi_dl[(int)var__luzi_x1,6]+"";
if(LCompareEqual(_luzi_leftstep,"0"))
{
var__luzi_y1=var__luzi_y1+1;
}
else
{
var__luzi_x1=var__luzi_x1+1;
}
}
}
}
}
}
}
if(LCompareEqual(var__luzi_bp,"B")) {
__luzi_main.circle(__luzi_main.foreGraphics,(int)((double)var__luzi_lx[(int)var__luzi_x1]),(int)((double)var__luzi_ly[(int)var__luzi_y1]),5,Color.Red,true);
}
else {
__luzi_main.circle(__luzi_main.foreGraphics,(int)((double)var__luzi_lx[(int)var__luzi_x1]),(int)((double)var__luzi_ly[(int)var__luzi_y1]),5,Color.Blue,true);
}
}
else
{
// For a new result with a shift pending, it jumps right by zuopianyi and clears the shift.
if(((var__luzi_zuopianyi)>(0)))
{
var__luzi_x1=var__luzi_x1+var__luzi_zuopianyi;
var__luzi_zuopianyi=-1;
}
else
{
// Otherwise it walks left past columns whose top cell is "0", meaning tail cells, and stops at the
// first column that has a top mark. After a streak of eight in column 2 that ends at x1=4, it
// stops at 2, and the next mark goes to column 3, row 1.
while(LCompareEqual((_luzi_leftstep=var__luzi_dl[(int)var__luzi_x1,1]+""),"0"))
{
var__luzi_x1=var__luzi_x1-1;
}
}
var__luzi_x1=var__luzi_x1+1;
var__luzi_y1=1;
if(LCompareEqual(var__luzi_bp,"B")) {
__luzi_main.circle(__luzi_main.foreGraphics,(int)((double)var__luzi_lx[(int)var__luzi_x1]),(int)((double)var__luzi_ly[(int)var__luzi_y1]),5,Color.Red,true);
}
else {
__luzi_main.circle(__luzi_main.foreGraphics,(int)((double)var__luzi_lx[(int)var__luzi_x1]),(int)((double)var__luzi_ly[(int)var__luzi_y1]),5,Color.Blue,true);
}
}
}
else
{
if(LCompareEqual(var__luzi_bp,"B")) {
__luzi_main.circle(__luzi_main.foreGraphics,(int)((double)var__luzi_lx[(int)var__luzi_x1]),(int)((double)var__luzi_ly[(int)var__luzi_y1]),5,Color.Red,true);
}
else {
__luzi_main.circle(__luzi_main.foreGraphics,(int)((double)var__luzi_lx[(int)var__luzi_x1]),(int)((double)var__luzi_ly[(int)var__luzi_y1]),5,Color.Blue,true);
}
}
// x1 and y1 are narrowed to byte for the recording call.
__luzi_tianxie9((byte)var__luzi_x1,(byte)var__luzi_y1,var__luzi_bp);
return "";
}

catch(Exception _ex)
{
ShowError(_ex,"_luzi_drawdalu");
}
return "";
}


/// <summary>
/// Writes the result into dl[x, y] for rows 1 to 6; any other row value is ignored. The int and
/// double casts leave the byte value unchanged.
/// </summary>
private string __luzi_tianxie9(byte var__luzi_x,byte var__luzi_y,string var__luzi_bp)
{
string _switch_tmp="";

try{
_switch_tmp=var__luzi_y+"";
if(_switch_tmp=="1"){
var__luzi_dl[(int)((double)var__luzi_x),1]=var__luzi_bp;
}
else if(_switch_tmp=="2"){
var__luzi_dl[(int)((double)var__luzi_x),2]=var__luzi_bp;
}
else if(_switch_tmp=="3"){
var__luzi_dl[(int)((double)var__luzi_x),3]=var__luzi_bp;
}
else if(_switch_tmp=="4"){
var__luzi_dl[(int)((double)var__luzi_x),4]=var__luzi_bp;
}
else if(_switch_tmp=="5"){
var__luzi_dl[(int)((double)var__luzi_x),5]=var__luzi_bp;
}
else if(_switch_tmp=="6"){
var__luzi_dl[(int)((double)var__luzi_x),6]=var__luzi_bp;
}
return "";
}

catch(Exception _ex)
{
ShowError(_ex,"_luzi_tianxie9");
}
return "";
}


/// <summary>
/// Same as __luzi_tianxie9, but writes into var__luzi_dyz, the grid that the "DaYanZai" branch of
/// __luzi_zuobiao resets.
/// </summary>
private string __luzi_tianxie9dyz(byte var__luzi_x,byte var__luzi_y,string var__luzi_bp)
{
string _switch_tmp="";

try{
_switch_tmp=var__luzi_y+"";
if(_switch_tmp=="1"){
var__luzi_dyz[(int)((double)var__luzi_x),1]=var__luzi_bp;
}
else if(_switch_tmp=="2"){
var__luzi_dyz[(int)((double)var__luzi_x),2]=var__luzi_bp;
}
else if(_switch_tmp=="3"){
var__luzi_dyz[(int)((double)var__luzi_x),3]=var__luzi_bp;
}
else if(_switch_tmp=="4"){
var__luzi_dyz[(int)((double)var__luzi_x),4]=var__luzi_bp;
}
else if(_switch_tmp=="5"){
var__luzi_dyz[(int)((double)var__luzi_x),5]=var__luzi_bp;
}
else if(_switch_tmp=="6"){
var__luzi_dyz[(int)((double)var__luzi_x),6]=var__luzi_bp;
}
return "";
}

catch(Exception _ex)
{
ShowError(_ex,"_luzi_tianxie9dyz");
}
return "";
}

    }
}
