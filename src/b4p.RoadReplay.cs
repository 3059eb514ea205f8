/*
 * Replays a string of B/P results into a column grid. Equal consecutive results stack downward in
 * one column, and a change opens a new column at row 1. A streak that meets a filled cell below
 * turns right, and a streak on row 6 moves sideways, with a shift counter that records leftward
 * moves and later covers and redraws those markers further right. __luzi_drawdalubps redraws the
 * main grid from the whole string, and once the grid has enough filled cells it calls the derived
 * builders. Each builder appends one B/P letter to its own accumulated string and replays that
 * string with the same walk on a smaller grid. Cursors, shift counters, grids and derived strings
 * are fields shared across calls, so the main grid must be drawn before the builders read
 * var__luzi_x1 and var__luzi_y1.
 */
#pragma warning disable 108
#pragma warning disable 464
namespace Telnorel
{
    using System;
    using Telnorel.EnhancedControls;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    public partial class b4p
    {
        /// <summary>
        /// Clears the main grid and replays every character of var__luzi_bpstr from the first, so
        /// each call redraws the whole grid rather than adding one marker; a character equal to "B"
        /// draws red and any other character draws blue. Returns an empty string on every path, and
        /// an exception goes to ShowError instead of propagating. The cursor fields var__luzi_x1
        /// and var__luzi_y1 are not set here, so the walk starts from whatever cell they hold after
        /// __luzi_clear.
        /// </summary>
        private string __luzi_drawdalubps(string var__luzi_bpstr)
        {
            // a holds the previous character and b the current one; a is only assigned from the
            // second position on, so it is still empty while the first character is placed.
            string a = "";
            string b = "";
            string c = "";
            string d = "";
            string e = "";
            string g = "";
            string i = "";
            string m = "";
            string o = "";
            string p = "";
            string r = "";
            string s = "";
            string t = "";
            string x = "";
            string y = "";
            string ac = "";
            string ad = "";
            string af = "";
            // These doubles are the bounds and counters of the main walk and of the two
            // cover-and-redraw loops.
            double ag;
            double ah;
            double ai;
            double aj;
            double ak;
            double al;
            double am;
            double an;
            double ao;
            double ap;
            double aq;
            double ar;
            string at;
            try
            {
                var__luzi_firstluzi = false;
                __luzi_clear("DaLu");
                // c is the 1-based position of the character being placed, kept as a string and
                // reparsed with cul on each use; ah mirrors it as a double and is compared with
                // the length ag.
                c = "1";
                ag = var__luzi_bpstr.Length;
                ah = c == "" ? 0d : double.Parse(c, cul);
                // Runs once per character; for an empty string ag is 0, ah is 1 and the body never
                // runs, leaving only the derived-grid checks and the length test.
                while (ah <= ag)
                {
                    // Indexes are zero-based, so position c reads var__luzi_bpstr[c-1] as the
                    // current result and var__luzi_bpstr[c-2] as the previous one; at c = 3 that
                    // is index 2 and index 1.
                    if ((c == "" ? 0d : double.Parse(c, cul)) > (double)(1))
                    {
                        b = var__luzi_bpstr[(int)((c == "" ? 0d : double.Parse(c, cul)) - (double)(1))].ToString(cul);
                        a = var__luzi_bpstr[(int)((c == "" ? 0d : double.Parse(c, cul)) - (double)(2))].ToString(cul);
                    }
                    else
                    {
                        b = var__luzi_bpstr[(int)((c == "" ? 0d : double.Parse(c, cul)) - (double)(1))].ToString(cul);
                    }
                    
                    // Same result as the previous one: the marker continues the current streak,
                    // moving down where possible and right where blocked.
                    if (CompareEqual(a, b))
                    {
                        // If the top cell of the cursor column still holds "0", the cursor just
                        // steps right by one; otherwise the bottom-row and next-row rules below
                        // decide the move.
                        d = var__luzi_dl[(int)(var__luzi_x1),(int)(1)];
                        if (LCompareEqual(d ?? "", "0"))
                        {
                            var__luzi_x1 = (var__luzi_x1 + (double)(1));
                        }
                        else
                        {
                            // On row 6 the streak cannot go down, so it moves sideways, and
                            // var__luzi_zuopianyi counts leftward steps taken along this row.
                            if (LCompareEqual(var__luzi_y1.ToString(cul), "6"))
                            {
                                // Column 1 has no cell to its left, so the only choices are
                                // undoing a pending shift or stepping right.
                                if (LCompareEqual(var__luzi_x1.ToString(cul), "1"))
                                {
                                    // A pending shift of k is undone. The first loop covers k
                                    // cells in transColor while moving right, and the second moves
                                    // k + 1 more cells, drawing a marker in each; the counter then
                                    // becomes -1. With k = 2 and x1 = 5, the cover lands on 5 and
                                    // 6, markers go to 8, 9 and 10, and the marker drawn after
                                    // this block goes to 10 again.
                                    if (var__luzi_zuopianyi > (double)(0))
                                    {
                                        e = var__luzi_zuopianyi.ToString(cul);
                                        // ai is a step of -1 and aj the lower bound, so ak counts
                                        // down from k to 1 and the loop runs exactly k times; e
                                        // only mirrors ak as text.
                                        ai = (double)(-1);
                                        aj = (double)(1);
                                        ak = e == "" ? 0d : double.Parse(e, cul);
                                        while ((ai > (double)(0)) ? (ak <= aj) : (ak >= aj))
                                        {
                                            // Draws in transColor from the cell's top-left to its
                                            // bottom-right pixel, each inset by 1. A cell is 1% of
                                            // var__luzi_dx wide and 4% of var__luzi_dy high, so
                                            // with var__luzi_dx = 500, column 3 spans x from 11 to
                                            // 14.
                                            __luzi_main.line(__luzi_main.foreGraphics, (int)((var__luzi_x1 - 1d) * 0.01 * var__luzi_dx + 1d), (int)((var__luzi_y1 - 1d) * 0.04 * var__luzi_dy + 1d), (int)(var__luzi_x1 * 0.01 * var__luzi_dx - 1d), (int)(var__luzi_y1 * 0.04 * var__luzi_dy - 1d), transColor, true, true);
                                            var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                            double ax = ak = ak + ai;
                                            e = ax.ToString(cul);
                                        }
                                        
                                        e = "1";
                                        // Runs k + 1 times, advancing before each draw, so the
                                        // first marker lands one cell right of where the cover
                                        // loop stopped.
                                        al = (var__luzi_zuopianyi + (double)(1));
                                        am = e == "" ? 0d : double.Parse(e, cul);
                                        while (am <= al)
                                        {
                                            var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                            if (LCompareEqual(b, "B"))
                                            {
                                                // Marker centres come from the lookup tables
                                                // var__luzi_lx and var__luzi_ly, indexed by the
                                                // 1-based cell, not from the cover formula; radius
                                                // 5.
                                                __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lx[(int)(var__luzi_x1)])))), ((int)(((double)(var__luzi_ly[(int)(var__luzi_y1)])))), (int)(5), System.Drawing.Color.FromArgb(255, 255, 0, 0), true);
                                            }
                                            else
                                            {
                                                __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lx[(int)(var__luzi_x1)])))), ((int)(((double)(var__luzi_ly[(int)(var__luzi_y1)])))), (int)(5), System.Drawing.Color.FromArgb(255, 0, 0, 255), true);
                                            }
                                            
                                            double ay = am = am + 1;
                                            e = ay.ToString(cul);
                                        }
                                        
                                        // -1 marks the shift as finished: later row-6 results step
                                        // straight right through the branch below, and a new
                                        // column does not add the shift back.
                                        var__luzi_zuopianyi = (double)(-1);
                                    }
                                    else
                                    {
                                        // No pending shift in column 1: step right.
                                        var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                    }
                                    
                                }
                                else if (LCompareEqual(var__luzi_zuopianyi.ToString(cul), (-1d).ToString(cul)))
                                {
                                    // Shift already finished (-1), compared through the text forms
                                    // of the doubles: keep extending the streak one cell to the
                                    // right.
                                    var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                }
                                else
                                {
                                    // Reads the row-6 cell just left of the cursor.
                                    g = var__luzi_dl[(int)(var__luzi_x1 - 1),(int)(var__luzi_y1)];
                                    if (LCompareEqual(g ?? "", "0"))
                                    {
                                        // The left cell is free, so the cursor moves into it and
                                        // the counter grows by one, and the marker below is drawn
                                        // there. Starting from 0 at column 6, two results that
                                        // each find the left cell free leave the cursor at 4 and
                                        // the counter at 2.
                                        var__luzi_x1 = (var__luzi_x1 - (double)(1));
                                        var__luzi_zuopianyi = (var__luzi_zuopianyi + (double)(1));
                                    }
                                    else if (var__luzi_zuopianyi > (double)(0))
                                    {
                                        // Left cell taken and a shift pending: the same
                                        // cover-then-redraw sequence as the column-1 case, ending
                                        // with the counter at -1.
                                        e = var__luzi_zuopianyi.ToString(cul);
                                        an = (double)(-1);
                                        ao = (double)(1);
                                        ap = e == "" ? 0d : double.Parse(e, cul);
                                        while ((an > (double)(0)) ? (ap <= ao) : (ap >= ao))
                                        {
                                            __luzi_main.line(__luzi_main.foreGraphics, (int)((var__luzi_x1 - 1d) * 0.01 * var__luzi_dx + 1d), (int)((var__luzi_y1 - 1d) * 0.04 * var__luzi_dy + 1d), (int)(var__luzi_x1 * 0.01 * var__luzi_dx - 1d), (int)(var__luzi_y1 * 0.04 * var__luzi_dy - 1d), transColor, true, true);
                                            var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                            double ba = ap = ap + an;
                                            e = ba.ToString(cul);
                                        }
                                        
                                        e = "1";
                                        aq = (var__luzi_zuopianyi + (double)(1));
                                        ar = e == "" ? 0d : double.Parse(e, cul);
                                        while (ar <= aq)
                                        {
                                            var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                            if (LCompareEqual(b, "B"))
                                            {
                                                __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lx[(int)(var__luzi_x1)])))), ((int)(((double)(var__luzi_ly[(int)(var__luzi_y1)])))), (int)(5), System.Drawing.Color.FromArgb(255, 255, 0, 0), true);
                                            }
                                            else
                                            {
                                                __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lx[(int)(var__luzi_x1)])))), ((int)(((double)(var__luzi_ly[(int)(var__luzi_y1)])))), (int)(5), System.Drawing.Color.FromArgb(255, 0, 0, 255), true);
                                            }
                                            
                                            double bb = ar = ar + 1;
                                            e = bb.ToString(cul);
                                        }
                                        
                                        var__luzi_zuopianyi = (double)(-1);
                                    }
                                    else
                                    {
                                        // Left cell taken and nothing to undo: step right.
                                        var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                    }
                                    
                                }
                                
                            }
                            
                            // Rows 1 to 5: move down if the cell directly below in this column
                            // holds "0", otherwise turn right and stay on the same row. Row 6
                            // matches none of these tests, so a row-6 cursor keeps only the
                            // sideways move made above.
                            if (LCompareEqual(var__luzi_y1.ToString(cul), "1"))
                            {
                                i = var__luzi_dl[(int)(var__luzi_x1),(int)(2)];
                                if (LCompareEqual(i ?? "", "0"))
                                {
                                    var__luzi_y1 = (var__luzi_y1 + (double)(1));
                                }
                                else
                                {
                                    var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                }
                                
                            }
                            else if (LCompareEqual(var__luzi_y1.ToString(cul), "2"))
                            {
                                // Row 2 checks row 3; each following branch applies the same rule
                                // one row lower, down to row 5 checking row 6.
                                m = var__luzi_dl[(int)(var__luzi_x1),(int)(3)];
                                if (LCompareEqual(m ?? "", "0"))
                                {
                                    var__luzi_y1 = (var__luzi_y1 + (double)(1));
                                }
                                else
                                {
                                    var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                }
                                
                            }
                            else if (LCompareEqual(var__luzi_y1.ToString(cul), "3"))
                            {
                                o = var__luzi_dl[(int)(var__luzi_x1),(int)(4)];
                                if (LCompareEqual(o ?? "", "0"))
                                {
                                    var__luzi_y1 = (var__luzi_y1 + (double)(1));
                                }
                                else
                                {
                                    var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                }
                                
                            }
                            else if (LCompareEqual(var__luzi_y1.ToString(cul), "4"))
                            {
                                p = var__luzi_dl[(int)(var__luzi_x1),(int)(5)];
                                if (LCompareEqual(p ?? "", "0"))
                                {
                                    var__luzi_y1 = (var__luzi_y1 + (double)(1));
                                }
                                else
                                {
                                    var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                }
                                
                            }
                            else if (LCompareEqual(var__luzi_y1.ToString(cul), "5"))
                            {
                                r = var__luzi_dl[(int)(var__luzi_x1),(int)(6)];
                                if (LCompareEqual(r ?? "", "0"))
                                {
                                    var__luzi_y1 = (var__luzi_y1 + (double)(1));
                                }
                                else
                                {
                                    var__luzi_x1 = (var__luzi_x1 + (double)(1));
                                }
                                
                            }
                            
                        }
                        
                        // Draws the continued streak's marker at the cell the rules above settled
                        // on.
                        if (LCompareEqual(b, "B"))
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lx[(int)(var__luzi_x1)])))), ((int)(((double)(var__luzi_ly[(int)(var__luzi_y1)])))), (int)(5), System.Drawing.Color.FromArgb(255, 255, 0, 0), true);
                        }
                        else
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lx[(int)(var__luzi_x1)])))), ((int)(((double)(var__luzi_ly[(int)(var__luzi_y1)])))), (int)(5), System.Drawing.Color.FromArgb(255, 0, 0, 255), true);
                        }
                        
                    }
                    else if (LCompareEqual(a, ""))
                    {
                        // a is still empty only for the first character: the marker goes at the
                        // cursor's current cell without moving it.
                        if (LCompareEqual(b, "B"))
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lx[(int)(var__luzi_x1)])))), ((int)(((double)(var__luzi_ly[(int)(var__luzi_y1)])))), (int)(5), System.Drawing.Color.FromArgb(255, 255, 0, 0), true);
                        }
                        else
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lx[(int)(var__luzi_x1)])))), ((int)(((double)(var__luzi_ly[(int)(var__luzi_y1)])))), (int)(5), System.Drawing.Color.FromArgb(255, 0, 0, 255), true);
                        }
                        
                    }
                    else
                    {
                        // Result changed, so a new column starts. A pending shift is first added
                        // back onto x1 and the counter becomes -1.
                        if (var__luzi_zuopianyi > (double)(0))
                        {
                            var__luzi_x1 = (var__luzi_x1 + var__luzi_zuopianyi);
                            var__luzi_zuopianyi = (double)(-1);
                        }
                        else
                        {
                            // With no pending shift, walk left while the top cell of the cursor
                            // column holds "0". After a streak turned right from column 4 to
                            // column 7, with columns 5 to 7 empty on top, it stops at 4 and the
                            // new column becomes 5.
                            s = var__luzi_dl[(int)(var__luzi_x1),(int)(1)];
                            while (LCompareEqual(s ?? "", "0"))
                            {
                                var__luzi_x1 = (var__luzi_x1 - (double)(1));
                                s = var__luzi_dl[(int)(var__luzi_x1),(int)(1)];
                            }
                        }
                        
                        // The new column opens at row 1, one right of the column found.
                        var__luzi_x1 = (var__luzi_x1 + (double)(1));
                        var__luzi_y1 = (double)(1);
                        if (LCompareEqual(b, "B"))
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lx[(int)(var__luzi_x1)])))), ((int)(((double)(var__luzi_ly[(int)(var__luzi_y1)])))), (int)(5), System.Drawing.Color.FromArgb(255, 255, 0, 0), true);
                        }
                        else
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lx[(int)(var__luzi_x1)])))), ((int)(((double)(var__luzi_ly[(int)(var__luzi_y1)])))), (int)(5), System.Drawing.Color.FromArgb(255, 0, 0, 255), true);
                        }
                        
                    }
                    
                    // After every character, passes the settled cell and the result to
                    // __luzi_tianxie9, with the coordinates cast to byte.
                    __luzi_tianxie9((byte)(var__luzi_x1), (byte)(var__luzi_y1), b);
                    {
                        // Advances both counters in step: ah bounds the loop, and c is reparsed to
                        // index the string.
                        double bc = ah = ah + 1;
                        c = bc.ToString(cul);
                    }
                    
                }
                
                // Derived grids start only once the main grid has enough history. The first needs
                // a second entry in column 2 or any entry in column 3; the next is one column
                // later (column 3 row 2 or column 4); the last is two columns later (column 4 row
                // 2 or column 5). These cells are read after the replay, so they reflect the full
                // string.
                t = var__luzi_dl[(int)(2),(int)(2)];
                bool drawDaYanZai = !LCompareEqual(t ?? "", "0");
                if (!drawDaYanZai)
                {
                    x = var__luzi_dl[(int)(3),(int)(1)];
                    drawDaYanZai = !LCompareEqual(x ?? "", "0");
                }
                
                if (drawDaYanZai)
                {
                    // Runs only after the replay has set the cursor fields it reads.
                    __luzi_drawdayanzai(var__luzi_bpstr);
                }
                
                // Same test shifted one column right for the second derived grid.
                y = var__luzi_dl[(int)(3),(int)(2)];
                bool drawXiaoLu = !LCompareEqual(y ?? "", "0");
                if (!drawXiaoLu)
                {
                    ac = var__luzi_dl[(int)(4),(int)(1)];
                    drawXiaoLu = !LCompareEqual(ac ?? "", "0");
                }
                
                if (drawXiaoLu)
                {
                    __luzi_drawxiaolu(var__luzi_bpstr);
                }
                
                // Same test shifted two columns right for the third derived grid.
                ad = var__luzi_dl[(int)(4),(int)(2)];
                bool drawJiaYou = !LCompareEqual(ad ?? "", "0");
                if (!drawJiaYou)
                {
                    af = var__luzi_dl[(int)(5),(int)(1)];
                    drawJiaYou = !LCompareEqual(af ?? "", "0");
                }
                
                if (drawJiaYou)
                {
                    __luzi_drawjiayou(var__luzi_bpstr);
                }
                
                // __luzi_drawyuchebps is called on every pass that reaches here, whatever the
                // column tests gave.
                __luzi_drawyuchebps(var__luzi_bpstr);
                // The length is compared as text, so the board is cleared only when the string is
                // exactly 99 characters long, after everything for that result has been drawn; 98
                // or 100 characters do not trigger it.
                if (var__luzi_bpstr.Length.ToString(cul) == "99")
                {
                    __luzi_imgbtnclear_click();
                }
                
                at = "";
            }
            catch (Exception ex)
            {
                // Reports the error under this method's label; the empty result is returned either
                // way.
                ShowError(ex, "_luzi_drawdalubps");
                at = "";
            }
            
            return at;
        }
        /// <summary>
        /// Appends one letter to var__luzi_dyzstr, judged from the main grid's cursor and column
        /// values, then redraws the first derived grid from the whole accumulated string. It reads
        /// var__luzi_x1 and var__luzi_y1, so it must run after __luzi_drawdalubps has placed the
        /// latest result; each call adds one letter unless an exception is raised first.
        /// </summary>
        private string __luzi_drawdayanzai(string var__luzi_bpstr)
        {
            string b;
            try
            {
                // Cursor on row 1 means the latest result opened a new column, so the values
                // __luzi_getballscount returns for columns x1-1 and x1-2 are compared as strings:
                // equal gives "B", any difference gives "P". With the cursor at column 5, columns
                // 4 and 3 are compared.
                if (LCompareEqual(var__luzi_y1.ToString(cul), "1"))
                {
                    if (__luzi_getballscount(var__luzi_x1 - 1, var__luzi_bpstr) == __luzi_getballscount(var__luzi_x1 - 2, var__luzi_bpstr))
                    {
                        var__luzi_dyzstr = var__luzi_dyzstr + "B";
                    }
                    else
                    {
                        var__luzi_dyzstr = var__luzi_dyzstr + "P";
                    }
                    
                }
                else if (double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul) - 1, var__luzi_bpstr), cul) >= double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul), var__luzi_bpstr), cul))
                {
                    // Otherwise the latest result extended a column. The column index comes from
                    // __luzi_getballscols, and that column's value is compared with the one before
                    // it. If the earlier value is at least the current one, the letter is "B"; for
                    // instance, 3 against 2 gives "B".
                    var__luzi_dyzstr = var__luzi_dyzstr + "B";
                }
                else if ((double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul), var__luzi_bpstr), cul) - double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul) - 1, var__luzi_bpstr), cul)).ToString(cul) == "1")
                {
                    // A current value exactly one more than the earlier one gives "P" (3 then 4);
                    // the difference is tested as text against "1". A gap of 2 or more falls
                    // through to "B" (3 then 5).
                    var__luzi_dyzstr = var__luzi_dyzstr + "P";
                }
                else
                {
                    var__luzi_dyzstr = var__luzi_dyzstr + "B";
                }
                
                // Passes the entire letter string, so the derived grid is cleared and fully
                // redrawn each time.
                __luzi_drawdayanzaistr(var__luzi_dyzstr);
                b = "";
            }
            catch (Exception ex)
            {
                // Reports the error under this method's label and still returns an empty string.
                ShowError(ex, "_luzi_drawdayanzai");
                b = "";
            }
            
            return b;
        }
        /// <summary>
        /// Runs the same stacking and sideways-shift walk as __luzi_drawdalubps over a string of
        /// derived letters. It uses the var__luzi_dyz grid, with its own cursor
        /// var__luzi_dyzx1/var__luzi_dyzy1 and shift counter var__luzi_zuopianyi_dyz. Markers are
        /// radius-2 circles drawn with the last argument false, red for "B" and blue otherwise. The
        /// parameter keeps the name var__luzi_bpstr, but the caller in this file passes
        /// var__luzi_dyzstr.
        /// </summary>
        private string __luzi_drawdayanzaistr(string var__luzi_bpstr)
        {
            string a = "";
            string b = "";
            string c = "";
            string d = "";
            string e = "";
            string g = "";
            string i = "";
            string m = "";
            string o = "";
            string p = "";
            string r = "";
            string s = "";
            double t;
            double x;
            double y;
            double ac;
            double ad;
            double af;
            double ag;
            double ah;
            double ai;
            double aj;
            double ak;
            double al;
            string an;
            try
            {
                // Clears only this grid; the cursor and counter fields are not set here.
                __luzi_clear("DaYanZai");
                c = "1";
                t = var__luzi_bpstr.Length;
                x = c == "" ? 0d : double.Parse(c, cul);
                // One iteration per letter; an empty string leaves the grid cleared and draws
                // nothing.
                while (x <= t)
                {
                    // As in the main grid, a keeps the previous letter and stays empty only for
                    // the first position.
                    if ((c == "" ? 0d : double.Parse(c, cul)) > (double)(1))
                    {
                        b = var__luzi_bpstr[(int)((c == "" ? 0d : double.Parse(c, cul)) - (double)(1))].ToString(cul);
                        a = var__luzi_bpstr[(int)((c == "" ? 0d : double.Parse(c, cul)) - (double)(2))].ToString(cul);
                    }
                    else
                    {
                        b = var__luzi_bpstr[(int)((c == "" ? 0d : double.Parse(c, cul)) - (double)(1))].ToString(cul);
                    }
                    
                    if (CompareEqual(a, b))
                    {
                        // Top cell of the cursor column still "0": step right; otherwise apply the
                        // row-6 and downward rules.
                        d = var__luzi_dyz[(int)(var__luzi_dyzx1),(int)(1)];
                        if (LCompareEqual(d ?? "", "0"))
                        {
                            var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                        }
                        else
                        {
                            // Row-6 handling with var__luzi_zuopianyi_dyz: column 1 can only undo
                            // a pending shift or step right, a counter of -1 keeps going right,
                            // and otherwise the cursor shifts left into a free cell or undoes the
                            // shift.
                            if (LCompareEqual(var__luzi_dyzy1.ToString(cul), "6"))
                            {
                                if (LCompareEqual(var__luzi_dyzx1.ToString(cul), "1"))
                                {
                                    if (var__luzi_zuopianyi_dyz > (double)(0))
                                    {
                                        e = var__luzi_zuopianyi_dyz.ToString(cul);
                                        y = (double)(-1);
                                        ac = (double)(1);
                                        ad = e == "" ? 0d : double.Parse(e, cul);
                                        // Counts down from the shift amount to 1, covering one
                                        // cell per step while moving right.
                                        while ((y > (double)(0)) ? (ad <= ac) : (ad >= ac))
                                        {
                                            // Cells in this grid are 0.75% of var__luzi_dx wide
                                            // and 2% of var__luzi_dy high, offset by 4% of
                                            // var__luzi_dx and 26% of var__luzi_dy. With
                                            // var__luzi_dx = 800, column 2 spans x from 39 to 43.
                                            __luzi_main.line(__luzi_main.foreGraphics, (int)((var__luzi_dyzx1 - 1d) * 0.0075 * var__luzi_dx + 0.04 * var__luzi_dx + 1d), (int)((var__luzi_dyzy1 - 1d) * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy + 1d), (int)(var__luzi_dyzx1 * 0.0075 * var__luzi_dx + 0.04 * var__luzi_dx - 1d), (int)(var__luzi_dyzy1 * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy - 1d), transColor, true, true);
                                            var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                            double ao = ad = ad + y;
                                            e = ao.ToString(cul);
                                        }
                                        
                                        e = "1";
                                        // Draws k + 1 markers for a shift of k, advancing before
                                        // each, and then sets the counter to -1.
                                        af = (var__luzi_zuopianyi_dyz + (double)(1));
                                        ag = e == "" ? 0d : double.Parse(e, cul);
                                        while (ag <= af)
                                        {
                                            var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                            if (LCompareEqual(b, "B"))
                                            {
                                                // Centres come from var__luzi_lxdayan and
                                                // var__luzi_lydayan, indexed by the 1-based cell.
                                                __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lxdayan[(int)(var__luzi_dyzx1)])))), ((int)(((double)(var__luzi_lydayan[(int)(var__luzi_dyzy1)])))), (int)(2), System.Drawing.Color.FromArgb(255, 255, 0, 0), false);
                                            }
                                            else
                                            {
                                                __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lxdayan[(int)(var__luzi_dyzx1)])))), ((int)(((double)(var__luzi_lydayan[(int)(var__luzi_dyzy1)])))), (int)(2), System.Drawing.Color.FromArgb(255, 0, 0, 255), false);
                                            }
                                            
                                            double ap = ag = ag + 1;
                                            e = ap.ToString(cul);
                                        }
                                        
                                        var__luzi_zuopianyi_dyz = (double)(-1);
                                    }
                                    else
                                    {
                                        var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                    }
                                    
                                }
                                else if (LCompareEqual(var__luzi_zuopianyi_dyz.ToString(cul), (-1d).ToString(cul)))
                                {
                                    // Shift already finished: keep moving right along row 6.
                                    var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                }
                                else
                                {
                                    // Free cell to the left on row 6: move into it and count one
                                    // more step of shift.
                                    g = var__luzi_dyz[(int)(var__luzi_dyzx1 - 1),(int)(var__luzi_dyzy1)];
                                    if (LCompareEqual(g ?? "", "0"))
                                    {
                                        var__luzi_dyzx1 = (var__luzi_dyzx1 - (double)(1));
                                        var__luzi_zuopianyi_dyz = (var__luzi_zuopianyi_dyz + (double)(1));
                                    }
                                    else if (var__luzi_zuopianyi_dyz > (double)(0))
                                    {
                                        // Pending shift with the left cell taken: cover k cells,
                                        // redraw k + 1 further right, and end the shift.
                                        e = var__luzi_zuopianyi_dyz.ToString(cul);
                                        ah = (double)(-1);
                                        ai = (double)(1);
                                        aj = e == "" ? 0d : double.Parse(e, cul);
                                        while ((ah > (double)(0)) ? (aj <= ai) : (aj >= ai))
                                        {
                                            __luzi_main.line(__luzi_main.foreGraphics, (int)((var__luzi_dyzx1 - 1d) * 0.0075 * var__luzi_dx + 0.04 * var__luzi_dx + 1d), (int)((var__luzi_dyzy1 - 1d) * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy + 1d), (int)(var__luzi_dyzx1 * 0.0075 * var__luzi_dx + 0.04 * var__luzi_dx - 1d), (int)(var__luzi_dyzy1 * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy - 1d), transColor, true, true);
                                            var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                            double aq = aj = aj + ah;
                                            e = aq.ToString(cul);
                                        }
                                        
                                        e = "1";
                                        ak = (var__luzi_zuopianyi_dyz + (double)(1));
                                        al = e == "" ? 0d : double.Parse(e, cul);
                                        while (al <= ak)
                                        {
                                            var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                            if (LCompareEqual(b, "B"))
                                            {
                                                __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lxdayan[(int)(var__luzi_dyzx1)])))), ((int)(((double)(var__luzi_lydayan[(int)(var__luzi_dyzy1)])))), (int)(2), System.Drawing.Color.FromArgb(255, 255, 0, 0), false);
                                            }
                                            else
                                            {
                                                __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lxdayan[(int)(var__luzi_dyzx1)])))), ((int)(((double)(var__luzi_lydayan[(int)(var__luzi_dyzy1)])))), (int)(2), System.Drawing.Color.FromArgb(255, 0, 0, 255), false);
                                            }
                                            
                                            double ar = al = al + 1;
                                            e = ar.ToString(cul);
                                        }
                                        
                                        var__luzi_zuopianyi_dyz = (double)(-1);
                                    }
                                    else
                                    {
                                        // Left cell taken and nothing pending: step right.
                                        var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                    }
                                    
                                }
                                
                            }
                            
                            // Rows 1 to 5: go down into a "0" cell below, otherwise turn right on
                            // the same row.
                            if (LCompareEqual(var__luzi_dyzy1.ToString(cul), "1"))
                            {
                                i = var__luzi_dyz[(int)(var__luzi_dyzx1),(int)(2)];
                                if (LCompareEqual(i ?? "", "0"))
                                {
                                    var__luzi_dyzy1 = (var__luzi_dyzy1 + (double)(1));
                                }
                                else
                                {
                                    var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                }
                                
                            }
                            else if (LCompareEqual(var__luzi_dyzy1.ToString(cul), "2"))
                            {
                                m = var__luzi_dyz[(int)(var__luzi_dyzx1),(int)(3)];
                                if (LCompareEqual(m ?? "", "0"))
                                {
                                    var__luzi_dyzy1 = (var__luzi_dyzy1 + (double)(1));
                                }
                                else
                                {
                                    var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                }
                                
                            }
                            else if (LCompareEqual(var__luzi_dyzy1.ToString(cul), "3"))
                            {
                                o = var__luzi_dyz[(int)(var__luzi_dyzx1),(int)(4)];
                                if (LCompareEqual(o ?? "", "0"))
                                {
                                    var__luzi_dyzy1 = (var__luzi_dyzy1 + (double)(1));
                                }
                                else
                                {
                                    var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                }
                                
                            }
                            else if (LCompareEqual(var__luzi_dyzy1.ToString(cul), "4"))
                            {
                                p = var__luzi_dyz[(int)(var__luzi_dyzx1),(int)(5)];
                                if (LCompareEqual(p ?? "", "0"))
                                {
                                    var__luzi_dyzy1 = (var__luzi_dyzy1 + (double)(1));
                                }
                                else
                                {
                                    var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                }
                                
                            }
                            else if (LCompareEqual(var__luzi_dyzy1.ToString(cul), "5"))
                            {
                                r = var__luzi_dyz[(int)(var__luzi_dyzx1),(int)(6)];
                                if (LCompareEqual(r ?? "", "0"))
                                {
                                    var__luzi_dyzy1 = (var__luzi_dyzy1 + (double)(1));
                                }
                                else
                                {
                                    var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                                }
                                
                            }
                            
                        }
                        
                        // Draws the continued streak's marker at the settled cell.
                        if (LCompareEqual(b, "B"))
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lxdayan[(int)(var__luzi_dyzx1)])))), ((int)(((double)(var__luzi_lydayan[(int)(var__luzi_dyzy1)])))), (int)(2), System.Drawing.Color.FromArgb(255, 255, 0, 0), false);
                        }
                        else
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lxdayan[(int)(var__luzi_dyzx1)])))), ((int)(((double)(var__luzi_lydayan[(int)(var__luzi_dyzy1)])))), (int)(2), System.Drawing.Color.FromArgb(255, 0, 0, 255), false);
                        }
                        
                    }
                    else if (LCompareEqual(a, ""))
                    {
                        // First letter: draw at the current cursor without moving it.
                        if (LCompareEqual(b, "B"))
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lxdayan[(int)(var__luzi_dyzx1)])))), ((int)(((double)(var__luzi_lydayan[(int)(var__luzi_dyzy1)])))), (int)(2), System.Drawing.Color.FromArgb(255, 255, 0, 0), false);
                        }
                        else
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lxdayan[(int)(var__luzi_dyzx1)])))), ((int)(((double)(var__luzi_lydayan[(int)(var__luzi_dyzy1)])))), (int)(2), System.Drawing.Color.FromArgb(255, 0, 0, 255), false);
                        }
                        
                    }
                    else
                    {
                        // Letter changed: restore a pending shift onto the column, or walk left
                        // past columns whose top cell is "0", then open the next column at row 1.
                        if (var__luzi_zuopianyi_dyz > (double)(0))
                        {
                            var__luzi_dyzx1 = (var__luzi_dyzx1 + var__luzi_zuopianyi_dyz);
                            var__luzi_zuopianyi_dyz = (double)(-1);
                        }
                        else
                        {
                            s = var__luzi_dyz[(int)(var__luzi_dyzx1),(int)(1)];
                            while (LCompareEqual(s ?? "", "0"))
                            {
                                var__luzi_dyzx1 = (var__luzi_dyzx1 - (double)(1));
                                s = var__luzi_dyz[(int)(var__luzi_dyzx1),(int)(1)];
                            }
                        }
                        
                        var__luzi_dyzx1 = (var__luzi_dyzx1 + (double)(1));
                        var__luzi_dyzy1 = (double)(1);
                        if (LCompareEqual(b, "B"))
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lxdayan[(int)(var__luzi_dyzx1)])))), ((int)(((double)(var__luzi_lydayan[(int)(var__luzi_dyzy1)])))), (int)(2), System.Drawing.Color.FromArgb(255, 255, 0, 0), false);
                        }
                        else
                        {
                            __luzi_main.circle(__luzi_main.foreGraphics, ((int)(((double)(var__luzi_lxdayan[(int)(var__luzi_dyzx1)])))), ((int)(((double)(var__luzi_lydayan[(int)(var__luzi_dyzy1)])))), (int)(2), System.Drawing.Color.FromArgb(255, 0, 0, 255), false);
                        }
                        
                    }
                    
                    // Passes the settled cell and letter to __luzi_tianxie9dyz, with the
                    // coordinates cast to byte.
                    __luzi_tianxie9dyz((byte)(var__luzi_dyzx1), (byte)(var__luzi_dyzy1), b);
                    {
                        // Keeps the loop bound x and the index string c in step.
                        double ax = x = x + 1;
                        c = ax.ToString(cul);
                    }
                    
                }
                
                an = "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "_luzi_drawdayanzaistr");
                an = "";
            }
            
            return an;
        }
        /// <summary>
        /// Builds the next derived letter as __luzi_drawdayanzai does, but compares columns two
        /// apart instead of adjacent ones, appends to var__luzi_xlstr and redraws through
        /// __luzi_drawxiaolustr. It also reads the main grid's cursor, so it must follow
        /// __luzi_drawdalubps.
        /// </summary>
        private string __luzi_drawxiaolu(string var__luzi_bpstr)
        {
            string b;
            try
            {
                if (LCompareEqual(var__luzi_y1.ToString(cul), "1"))
                {
                    // On row 1 the values for columns x1-1 and x1-3 are compared as strings: with
                    // the cursor at column 6, that is columns 5 and 3; equal gives "B", different
                    // gives "P".
                    if (__luzi_getballscount(var__luzi_x1 - 1, var__luzi_bpstr) == __luzi_getballscount(var__luzi_x1 - 3, var__luzi_bpstr))
                    {
                        var__luzi_xlstr = var__luzi_xlstr + "B";
                    }
                    else
                    {
                        var__luzi_xlstr = var__luzi_xlstr + "P";
                    }
                    
                }
                else if (double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul) - 2, var__luzi_bpstr), cul) >= double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul), var__luzi_bpstr), cul))
                {
                    // Within a column, the current column's value is checked against the one two
                    // columns back: if the earlier value is at least as large, the letter is "B",
                    // for instance 4 against 3.
                    var__luzi_xlstr = var__luzi_xlstr + "B";
                }
                else if ((double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul), var__luzi_bpstr), cul) - double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul) - 2, var__luzi_bpstr), cul)).ToString(cul) == "1")
                {
                    // Exactly one more than two columns back gives "P" (3 then 4); a larger gap
                    // falls through to "B".
                    var__luzi_xlstr = var__luzi_xlstr + "P";
                }
                else
                {
                    var__luzi_xlstr = var__luzi_xlstr + "B";
                }
                
                // Replays the whole var__luzi_xlstr string onto its grid.
                __luzi_drawxiaolustr(var__luzi_xlstr);
                b = "";
            }
            catch (Exception ex)
            {
                // Reports the error under this method's label and still returns an empty string.
                ShowError(ex, "_luzi_drawxiaolu");
                b = "";
            }
            
            return b;
        }
    }
}
