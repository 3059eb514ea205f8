/*
 * Builds two derived trend boards from strings of B and P letters: a circle board drawn by
 * __luzi_drawxiaolustr and a slash board drawn by __luzi_drawjiayoustr. Each draw method clears
 * its board and then replays the whole string from the first letter. As it goes, it moves a
 * column/row cursor and a right-shift counter held in class fields, and hands each placed cell to
 * a __luzi_tianxie9 call. __luzi_drawjiayou picks the next slash-board letter by comparing run
 * lengths from __luzi_getballscount and __luzi_getballscols, appends it to var__luzi_jystr and
 * redraws that board. Every method catches its own exceptions, reports them through ShowError
 * under its name, and returns an empty string.
 */
namespace Telnorel {
using System;
using System.Drawing;
using Telnorel.EnhancedControls;

public partial class b4p{

    /// <summary>
    /// Replays the letter string onto the circle board, one mark per letter. A repeat of the
    /// previous letter continues the current streak down or along the grid. A changed letter starts
    /// a new column at row 1. The first letter is drawn where the cursor stands. The column is held
    /// in var__luzi_xlx1, the row (1 to 6) in var__luzi_xly1, and var__luzi_zuopianyi_xl counts
    /// columns the cursor has stepped left along row 6.
    /// </summary>
    private string __luzi_drawxiaolustr(String var__luzi_bpstr){
        string prevBall = "";
        string curBall = "";
        string indexStr = "";
        string firstCell = "";
        string stepStr = "";
        string leftCell = "";
        string rowCell2 = "";
        string rowCell3 = "";
        string rowCell4 = "";
        string rowCell5 = "";
        string rowCell6 = "";
        string scanCell = "";
        double lastIndex, index, step1, limit1, counter1, limit2, counter2, step3, limit3, counter3, limit4, counter4;
        try {
            // Clears before replaying, so calling this again with a longer string redraws every
            // mark rather than only the newest. The first letter is drawn at the cursor as it
            // stands after this call.
            __luzi_clear("XiaoLu");
            indexStr = "1";
            lastIndex = var__luzi_bpstr.Length;
            index = (indexStr == "" ? 0 : double.Parse(indexStr, cul));
            // The loop is 1-based and runs from 1 to the string length inclusive, reading letter i
            // at index i - 1. With an empty string the loop never runs, so only the clear happens.
            while (index <= lastIndex) {
                // From the second letter on, prevBall is the letter just before curBall. On the
                // first pass prevBall keeps its initial "", which routes that letter to the
                // first-letter branch.
                if ((indexStr == "" ? 0 : double.Parse(indexStr, cul)) > 1) {
                    curBall = var__luzi_bpstr[(int)((indexStr == "" ? 0 : double.Parse(indexStr, cul)) - 1)].ToString(cul);
                    prevBall = var__luzi_bpstr[(int)((indexStr == "" ? 0 : double.Parse(indexStr, cul)) - 2)].ToString(cul);
                } else {
                    curBall = var__luzi_bpstr[(int)((indexStr == "" ? 0 : double.Parse(indexStr, cul)) - 1)].ToString(cul);
                }
                // Same letter as the previous one, so the mark extends the current streak.
                if (CompareEqual(prevBall, curBall)) {
                    // Reads the row-1 cell of the current column. If it holds "0", the cursor only
                    // moves one column right before the mark is drawn.
                    string firstValue = var__luzi_xl[(int)var__luzi_xlx1, 1];
                    firstCell = firstValue;
                    if (LCompareEqual(firstValue == null ? "" : firstCell, "0")) {
                        var__luzi_xlx1++;
                    } else {
                        // Row 6 is the bottom, so the streak can't go further down.
                        // var__luzi_zuopianyi_xl then decides whether the cursor steps right,
                        // steps left, or shifts a block of marks right.
                        if (LCompareEqual(var__luzi_xly1.ToString(cul), "6")) {
                            // Column 1 has no left neighbour to test, so any pending left steps
                            // are settled here at once.
                            if (LCompareEqual(var__luzi_xlx1.ToString(cul), "1")) {
                                if (var__luzi_zuopianyi_xl > 0) {
                                    stepStr = var__luzi_zuopianyi_xl.ToString(cul);
                                    // The counter runs from the offset down to 1 in steps of -1,
                                    // so the body runs offset times; an offset of 2 runs with
                                    // counters 2 and 1.
                                    step1 = -1;
                                    limit1 = 1;
                                    counter1 = stepStr == "" ? 0 : double.Parse(stepStr, cul);
                                    while (step1 > 0 ? counter1 <= limit1 : counter1 >= limit1) {
                                        // Computes the pixel box of cell (x, y): columns are 0.75%
                                        // of var__luzi_dx wide starting at 37% of it, rows are 2%
                                        // of var__luzi_dy high starting at 26%, inset one pixel on
                                        // each side. With dx = 1000 and column 3 the box spans x
                                        // pixels 386 to 391 (391.5 truncated). The box is drawn in
                                        // transColor, and the cursor then advances right.
                                        __luzi_main.line(__luzi_main.foreGraphics, (int)((var__luzi_xlx1 - 1) * 0.0075 * var__luzi_dx + 0.37 * var__luzi_dx + 1), (int)((var__luzi_xly1 - 1) * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy + 1), (int)(var__luzi_xlx1 * 0.0075 * var__luzi_dx + 0.37 * var__luzi_dx - 1), (int)(var__luzi_xly1 * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy - 1), transColor, true, true);
                                        var__luzi_xlx1++;
                                        stepStr = (counter1 = counter1 + step1).ToString(cul);
                                    }
                                    stepStr = "1";
                                    // Runs offset + 1 times, moving right before each draw. After
                                    // the offset cells above are painted over, the marks land in
                                    // the offset + 1 columns that follow.
                                    limit2 = var__luzi_zuopianyi_xl + 1;
                                    counter2 = stepStr == "" ? 0 : double.Parse(stepStr, cul);
                                    while (counter2 <= limit2) {
                                        var__luzi_xlx1++;
                                        // B is drawn red; any other letter is drawn blue.
                                        if (LCompareEqual(curBall, "B")) {
                                            __luzi_main.circle(__luzi_main.foreGraphics, (int)var__luzi_lxxiaolu[(int)var__luzi_xlx1], (int)var__luzi_lyxiaolu[(int)var__luzi_xly1], 2, System.Drawing.Color.FromArgb(-65536), true);
                                        } else {
                                            __luzi_main.circle(__luzi_main.foreGraphics, (int)var__luzi_lxxiaolu[(int)var__luzi_xlx1], (int)var__luzi_lyxiaolu[(int)var__luzi_xly1], 2, System.Drawing.Color.FromArgb(-16776961), true);
                                        }
                                        stepStr = (counter2 = counter2 + 1).ToString(cul);
                                    }
                                    // -1 records that the shift has been applied. While it stays
                                    // -1, later row-6 marks step straight right through the branch
                                    // below.
                                    var__luzi_zuopianyi_xl = -1;
                                } else {
                                    var__luzi_xlx1++;
                                }
                            } else if (LCompareEqual(var__luzi_zuopianyi_xl.ToString(cul), (-1).ToString(cul))) {
                                var__luzi_xlx1++;
                            } else {
                                // Checks the cell to the left in row 6. If it holds "0", the
                                // cursor moves into it and the offset counts one more step. For
                                // example, at column 7 with offset 0 and two "0" cells to the
                                // left, two more equal letters bring the cursor to column 5 with
                                // offset 2.
                                string leftValue = var__luzi_xl[(int)(var__luzi_xlx1 - 1), (int)var__luzi_xly1];
                                leftCell = leftValue;
                                if (LCompareEqual(leftValue == null ? "" : leftCell, "0")) {
                                    var__luzi_xlx1--;
                                    var__luzi_zuopianyi_xl++;
                                } else if (var__luzi_zuopianyi_xl > 0) {
                                    stepStr = var__luzi_zuopianyi_xl.ToString(cul);
                                    step3 = -1;
                                    limit3 = 1;
                                    counter3 = stepStr == "" ? 0 : double.Parse(stepStr, cul);
                                    while (step3 > 0 ? counter3 <= limit3 : counter3 >= limit3) {
                                        __luzi_main.line(__luzi_main.foreGraphics, (int)((var__luzi_xlx1 - 1) * 0.0075 * var__luzi_dx + 0.37 * var__luzi_dx + 1), (int)((var__luzi_xly1 - 1) * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy + 1), (int)(var__luzi_xlx1 * 0.0075 * var__luzi_dx + 0.37 * var__luzi_dx - 1), (int)(var__luzi_xly1 * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy - 1), transColor, true, true);
                                        var__luzi_xlx1++;
                                        stepStr = (counter3 = counter3 + step3).ToString(cul);
                                    }
                                    stepStr = "1";
                                    limit4 = var__luzi_zuopianyi_xl + 1;
                                    counter4 = stepStr == "" ? 0 : double.Parse(stepStr, cul);
                                    while (counter4 <= limit4) {
                                        var__luzi_xlx1++;
                                        if (LCompareEqual(curBall, "B")) {
                                            __luzi_main.circle(__luzi_main.foreGraphics, (int)var__luzi_lxxiaolu[(int)var__luzi_xlx1], (int)var__luzi_lyxiaolu[(int)var__luzi_xly1], 2, System.Drawing.Color.FromArgb(-65536), true);
                                        } else {
                                            __luzi_main.circle(__luzi_main.foreGraphics, (int)var__luzi_lxxiaolu[(int)var__luzi_xlx1], (int)var__luzi_lyxiaolu[(int)var__luzi_xly1], 2, System.Drawing.Color.FromArgb(-16776961), true);
                                        }
                                        stepStr = (counter4 = counter4 + 1).ToString(cul);
                                    }
                                    var__luzi_zuopianyi_xl = -1;
                                } else {
                                    // Left cell taken and no steps pending, so the cursor moves
                                    // one column right.
                                    var__luzi_xlx1++;
                                }
                            }
                        }
                        // For rows 1 to 5, the cursor goes down a row if the cell below holds "0";
                        // otherwise it turns right and stays in the same row. After the row-6
                        // branch above the row is still 6, so none of these tests apply.
                        if (LCompareEqual(var__luzi_xly1.ToString(cul), "1")) {
                            string value2 = var__luzi_xl[(int)var__luzi_xlx1, 2];
                            rowCell2 = value2;
                            if (LCompareEqual(value2 == null ? "" : rowCell2, "0")) {
                                var__luzi_xly1++;
                            } else {
                                var__luzi_xlx1++;
                            }
                        } else if (LCompareEqual(var__luzi_xly1.ToString(cul), "2")) {
                            string value3 = var__luzi_xl[(int)var__luzi_xlx1, 3];
                            rowCell3 = value3;
                            if (LCompareEqual(value3 == null ? "" : rowCell3, "0")) {
                                var__luzi_xly1++;
                            } else {
                                var__luzi_xlx1++;
                            }
                        } else if (LCompareEqual(var__luzi_xly1.ToString(cul), "3")) {
                            string value4 = var__luzi_xl[(int)var__luzi_xlx1, 4];
                            rowCell4 = value4;
                            if (LCompareEqual(value4 == null ? "" : rowCell4, "0")) {
                                var__luzi_xly1++;
                            } else {
                                var__luzi_xlx1++;
                            }
                        } else if (LCompareEqual(var__luzi_xly1.ToString(cul), "4")) {
                            string value5 = var__luzi_xl[(int)var__luzi_xlx1, 5];
                            rowCell5 = value5;
                            if (LCompareEqual(value5 == null ? "" : rowCell5, "0")) {
                                var__luzi_xly1++;
                            } else {
                                var__luzi_xlx1++;
                            }
                        } else if (LCompareEqual(var__luzi_xly1.ToString(cul), "5")) {
                            string value6 = var__luzi_xl[(int)var__luzi_xlx1, 6];
                            rowCell6 = value6;
                            if (LCompareEqual(value6 == null ? "" : rowCell6, "0")) {
                                var__luzi_xly1++;
                            } else {
                                var__luzi_xlx1++;
                            }
                        }
                    }
                    // Draws the mark at the final cell, using pixel centres from
                    // var__luzi_lxxiaolu (indexed by column) and var__luzi_lyxiaolu (indexed by
                    // row), with 2 as the size argument.
                    if (LCompareEqual(curBall, "B")) {
                        __luzi_main.circle(__luzi_main.foreGraphics, (int)var__luzi_lxxiaolu[(int)var__luzi_xlx1], (int)var__luzi_lyxiaolu[(int)var__luzi_xly1], 2, System.Drawing.Color.FromArgb(-65536), true);
                    } else {
                        __luzi_main.circle(__luzi_main.foreGraphics, (int)var__luzi_lxxiaolu[(int)var__luzi_xlx1], (int)var__luzi_lyxiaolu[(int)var__luzi_xly1], 2, System.Drawing.Color.FromArgb(-16776961), true);
                    }
                } else if (LCompareEqual(prevBall, "")) {
                    if (LCompareEqual(curBall, "B")) {
                        __luzi_main.circle(__luzi_main.foreGraphics, (int)var__luzi_lxxiaolu[(int)var__luzi_xlx1], (int)var__luzi_lyxiaolu[(int)var__luzi_xly1], 2, System.Drawing.Color.FromArgb(-65536), true);
                    } else {
                        __luzi_main.circle(__luzi_main.foreGraphics, (int)var__luzi_lxxiaolu[(int)var__luzi_xlx1], (int)var__luzi_lyxiaolu[(int)var__luzi_xly1], 2, System.Drawing.Color.FromArgb(-16776961), true);
                    }
                } else {
                    // Letter changed, so a new column starts at row 1. With left steps pending,
                    // the cursor first jumps right by that many columns and the offset is set to
                    // -1; for example, column 5 with offset 2 goes to 7, and the increment below
                    // makes it 8.
                    if (var__luzi_zuopianyi_xl > 0) {
                        var__luzi_xlx1 += var__luzi_zuopianyi_xl;
                        var__luzi_zuopianyi_xl = -1;
                    } else {
                        // Otherwise the cursor walks left while the row-1 cell holds "0", stopping
                        // on the nearest column whose row-1 cell is anything else, starting at the
                        // current column itself. Example: at column 9, with columns 9 and 8
                        // holding "0" in row 1 and column 7 not, it stops at 7 and the new column
                        // is 8.
                        while (true) {
                            string scanValue = var__luzi_xl[(int)var__luzi_xlx1, 1];
                            scanCell = scanValue;
                            if (!LCompareEqual(scanValue == null ? "" : scanCell, "0")) break;
                            var__luzi_xlx1--;
                        }
                    }
                    var__luzi_xlx1++;
                    var__luzi_xly1 = 1;
                    if (LCompareEqual(curBall, "B")) {
                        __luzi_main.circle(__luzi_main.foreGraphics, (int)var__luzi_lxxiaolu[(int)var__luzi_xlx1], (int)var__luzi_lyxiaolu[(int)var__luzi_xly1], 2, System.Drawing.Color.FromArgb(-65536), true);
                    } else {
                        __luzi_main.circle(__luzi_main.foreGraphics, (int)var__luzi_lxxiaolu[(int)var__luzi_xlx1], (int)var__luzi_lyxiaolu[(int)var__luzi_xly1], 2, System.Drawing.Color.FromArgb(-16776961), true);
                    }
                }
                // Runs for every letter whichever branch placed it. It passes the final cursor,
                // narrowed to byte, together with the letter to __luzi_tianxie9xl.
                __luzi_tianxie9xl((byte)var__luzi_xlx1, (byte)var__luzi_xly1, curBall);
                indexStr = (index = index + 1).ToString(cul);
            }
            return "";

        } catch (System.Exception __ex) {
            // An exception stops the replay part-way. Marks already drawn remain, and the method
            // name is reported through ShowError.
            ShowError(__ex, "_luzi_drawxiaolustr");
            return "";
        }
    }

    /// <summary>
    /// Chooses the next slash-board letter, appends it to var__luzi_jystr and redraws that board
    /// from the whole string. In each branch the decision compares two run lengths from
    /// __luzi_getballscount.
    /// </summary>
    private string __luzi_drawjiayou(string var__luzi_bpstr){
        try {
            // When var__luzi_y1 is 1, the run lengths of columns var__luzi_x1 - 1 and var__luzi_x1
            // - 4 are compared as text: equal gives B, different gives P. Columns at 0 or below
            // count as "0" because __luzi_getballscount skips its loop for them.
            if (LCompareEqual(var__luzi_y1.ToString(cul), "1")) {
                if (__luzi_getballscount(var__luzi_x1 - 1, var__luzi_bpstr) == __luzi_getballscount(var__luzi_x1 - 4, var__luzi_bpstr)) {
                    var__luzi_jystr = var__luzi_jystr + "B";
                } else {
                    var__luzi_jystr = var__luzi_jystr + "P";
                }
            } else if (double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul) - 3, var__luzi_bpstr), cul) >= double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul), var__luzi_bpstr), cul)) {
                // Reached when var__luzi_y1 isn't 1. The test above takes c, the number of runs in
                // the string, and compares the length of run c - 3 with that of run c. If the
                // earlier run is at least as long, the letter is B; lengths 3 and 2 give B.
                var__luzi_jystr = var__luzi_jystr + "B";
            } else if ((double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul), var__luzi_bpstr), cul) - double.Parse(__luzi_getballscount(double.Parse(__luzi_getballscols(var__luzi_bpstr), cul) - 3, var__luzi_bpstr), cul)).ToString(cul) == "1") {
                // If run c is exactly one longer than run c - 3, the letter is P (for example 2
                // and 3). Two or more longer falls through to B (for example 1 and 3).
                var__luzi_jystr = var__luzi_jystr + "P";
            } else {
                var__luzi_jystr = var__luzi_jystr + "B";
            }
            // The letter is appended first, then every slash mark is redrawn from the full string.
            // In the parsing branches, a count returned as "" makes double.Parse throw, so the
            // catch reports it and nothing is appended or drawn.
            __luzi_drawjiayoustr(var__luzi_jystr);
            return "";

        } catch (System.Exception __ex) {
            ShowError(__ex, "_luzi_drawjiayou");
            return "";
        }
    }

    /// <summary>
    /// Follows the same placement rules as __luzi_drawxiaolustr step for step, but on the
    /// var__luzi_jy grid with cursor var__luzi_jyx1/var__luzi_jyy1 and offset
    /// var__luzi_zuopianyi_jy. The differences are the board origin (70% of var__luzi_dx instead of
    /// 37%) and the mark, which is a short coloured diagonal line instead of a circle.
    /// </summary>
    private string __luzi_drawjiayoustr(String var__luzi_bpstr){
        string prevBall = "";
        string curBall = "";
        string indexStr = "";
        string firstCell = "";
        string stepStr = "";
        string leftCell = "";
        string rowCell2 = "";
        string rowCell3 = "";
        string rowCell4 = "";
        string rowCell5 = "";
        string rowCell6 = "";
        string scanCell = "";
        double lastIndex, index, step1, limit1, counter1, limit2, counter2, step3, limit3, counter3, limit4, counter4;
        try {
            // Clears only the JiaYou board before the full replay.
            __luzi_clear("JiaYou");
            indexStr = "1";
            lastIndex = var__luzi_bpstr.Length;
            index = (indexStr == "" ? 0 : double.Parse(indexStr, cul));
            while (index <= lastIndex) {
                // Same 1-based reading as the circle board: prevBall stays "" on the first pass.
                if ((indexStr == "" ? 0 : double.Parse(indexStr, cul)) > 1) {
                    curBall = var__luzi_bpstr[(int)((indexStr == "" ? 0 : double.Parse(indexStr, cul)) - 1)].ToString(cul);
                    prevBall = var__luzi_bpstr[(int)((indexStr == "" ? 0 : double.Parse(indexStr, cul)) - 2)].ToString(cul);
                } else {
                    curBall = var__luzi_bpstr[(int)((indexStr == "" ? 0 : double.Parse(indexStr, cul)) - 1)].ToString(cul);
                }
                if (CompareEqual(prevBall, curBall)) {
                    // Row-1 cell test: a "0" there only moves the cursor one column right.
                    string firstValue = var__luzi_jy[(int)var__luzi_jyx1, 1];
                    firstCell = firstValue;
                    if (LCompareEqual(firstValue == null ? "" : firstCell, "0")) {
                        var__luzi_jyx1++;
                    } else {
                        // Row-6 handling: step right, step left while the left cell holds "0", or
                        // shift a block right once the left cell is taken.
                        if (LCompareEqual(var__luzi_jyy1.ToString(cul), "6")) {
                            if (LCompareEqual(var__luzi_jyx1.ToString(cul), "1")) {
                                if (var__luzi_zuopianyi_jy > 0) {
                                    stepStr = var__luzi_zuopianyi_jy.ToString(cul);
                                    step1 = -1;
                                    limit1 = 1;
                                    counter1 = stepStr == "" ? 0 : double.Parse(stepStr, cul);
                                    while (step1 > 0 ? counter1 <= limit1 : counter1 >= limit1) {
                                        // Same cell box as the circle board but starting at 70% of
                                        // var__luzi_dx. With dx = 1000 and column 3 the box spans
                                        // x pixels 716 to 721.
                                        __luzi_main.line(__luzi_main.foreGraphics, (int)((var__luzi_jyx1 - 1) * 0.0075 * var__luzi_dx + 0.7 * var__luzi_dx + 1), (int)((var__luzi_jyy1 - 1) * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy + 1), (int)(var__luzi_jyx1 * 0.0075 * var__luzi_dx + 0.7 * var__luzi_dx - 1), (int)(var__luzi_jyy1 * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy - 1), transColor, true, true);
                                        var__luzi_jyx1++;
                                        stepStr = (counter1 = counter1 + step1).ToString(cul);
                                    }
                                    stepStr = "1";
                                    limit2 = var__luzi_zuopianyi_jy + 1;
                                    counter2 = stepStr == "" ? 0 : double.Parse(stepStr, cul);
                                    while (counter2 <= limit2) {
                                        var__luzi_jyx1++;
                                        if (LCompareEqual(curBall, "B")) {
                                            // Draws a slash from lower left to upper right through
                                            // the cell centre: 0.375% of dx to each side and 1% of
                                            // dy below and above, covering one cell width and
                                            // height. With dx = 1000 the stroke runs from centre
                                            // minus 3.75 to centre plus 3.75 pixels before
                                            // truncation. B is red, other letters blue.
                                            __luzi_main.line(__luzi_main.foreGraphics, (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] - 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] + 0.01 * var__luzi_dy), (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] + 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] - 0.01 * var__luzi_dy), System.Drawing.Color.FromArgb(-65536), false, false);
                                        } else {
                                            __luzi_main.line(__luzi_main.foreGraphics, (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] - 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] + 0.01 * var__luzi_dy), (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] + 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] - 0.01 * var__luzi_dy), System.Drawing.Color.FromArgb(-16776961), false, false);
                                        }
                                        stepStr = (counter2 = counter2 + 1).ToString(cul);
                                    }
                                    var__luzi_zuopianyi_jy = -1;
                                } else {
                                    var__luzi_jyx1++;
                                }
                            } else if (LCompareEqual(var__luzi_zuopianyi_jy.ToString(cul), (-1).ToString(cul))) {
                                var__luzi_jyx1++;
                            } else {
                                // Left step in row 6. If the left cell holds "0", the cursor moves
                                // left and the offset grows by one; otherwise any pending steps
                                // trigger the paint-over and right-shift below.
                                string leftValue = var__luzi_jy[(int)(var__luzi_jyx1 - 1), (int)var__luzi_jyy1];
                                leftCell = leftValue;
                                if (LCompareEqual(leftValue == null ? "" : leftCell, "0")) {
                                    var__luzi_jyx1--;
                                    var__luzi_zuopianyi_jy++;
                                } else if (var__luzi_zuopianyi_jy > 0) {
                                    stepStr = var__luzi_zuopianyi_jy.ToString(cul);
                                    step3 = -1;
                                    limit3 = 1;
                                    counter3 = stepStr == "" ? 0 : double.Parse(stepStr, cul);
                                    while (step3 > 0 ? counter3 <= limit3 : counter3 >= limit3) {
                                        __luzi_main.line(__luzi_main.foreGraphics, (int)((var__luzi_jyx1 - 1) * 0.0075 * var__luzi_dx + 0.7 * var__luzi_dx + 1), (int)((var__luzi_jyy1 - 1) * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy + 1), (int)(var__luzi_jyx1 * 0.0075 * var__luzi_dx + 0.7 * var__luzi_dx - 1), (int)(var__luzi_jyy1 * 0.02 * var__luzi_dy + 0.26 * var__luzi_dy - 1), transColor, true, true);
                                        var__luzi_jyx1++;
                                        stepStr = (counter3 = counter3 + step3).ToString(cul);
                                    }
                                    stepStr = "1";
                                    limit4 = var__luzi_zuopianyi_jy + 1;
                                    counter4 = stepStr == "" ? 0 : double.Parse(stepStr, cul);
                                    while (counter4 <= limit4) {
                                        var__luzi_jyx1++;
                                        if (LCompareEqual(curBall, "B")) {
                                            __luzi_main.line(__luzi_main.foreGraphics, (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] - 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] + 0.01 * var__luzi_dy), (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] + 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] - 0.01 * var__luzi_dy), System.Drawing.Color.FromArgb(-65536), false, false);
                                        } else {
                                            __luzi_main.line(__luzi_main.foreGraphics, (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] - 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] + 0.01 * var__luzi_dy), (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] + 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] - 0.01 * var__luzi_dy), System.Drawing.Color.FromArgb(-16776961), false, false);
                                        }
                                        stepStr = (counter4 = counter4 + 1).ToString(cul);
                                    }
                                    var__luzi_zuopianyi_jy = -1;
                                } else {
                                    var__luzi_jyx1++;
                                }
                            }
                        }
                        // Rows 1 to 5: go down if the cell below holds "0", otherwise turn right.
                        if (LCompareEqual(var__luzi_jyy1.ToString(cul), "1")) {
                            string value2 = var__luzi_jy[(int)var__luzi_jyx1, 2];
                            rowCell2 = value2;
                            if (LCompareEqual(value2 == null ? "" : rowCell2, "0")) {
                                var__luzi_jyy1++;
                            } else {
                                var__luzi_jyx1++;
                            }
                        } else if (LCompareEqual(var__luzi_jyy1.ToString(cul), "2")) {
                            string value3 = var__luzi_jy[(int)var__luzi_jyx1, 3];
                            rowCell3 = value3;
                            if (LCompareEqual(value3 == null ? "" : rowCell3, "0")) {
                                var__luzi_jyy1++;
                            } else {
                                var__luzi_jyx1++;
                            }
                        } else if (LCompareEqual(var__luzi_jyy1.ToString(cul), "3")) {
                            string value4 = var__luzi_jy[(int)var__luzi_jyx1, 4];
                            rowCell4 = value4;
                            if (LCompareEqual(value4 == null ? "" : rowCell4, "0")) {
                                var__luzi_jyy1++;
                            } else {
                                var__luzi_jyx1++;
                            }
                        } else if (LCompareEqual(var__luzi_jyy1.ToString(cul), "4")) {
                            string value5 = var__luzi_jy[(int)var__luzi_jyx1, 5];
                            rowCell5 = value5;
                            if (LCompareEqual(value5 == null ? "" : rowCell5, "0")) {
                                var__luzi_jyy1++;
                            } else {
                                var__luzi_jyx1++;
                            }
                        } else if (LCompareEqual(var__luzi_jyy1.ToString(cul), "5")) {
                            string value6 = var__luzi_jy[(int)var__luzi_jyx1, 6];
                            rowCell6 = value6;
                            if (LCompareEqual(value6 == null ? "" : rowCell6, "0")) {
                                var__luzi_jyy1++;
                            } else {
                                var__luzi_jyx1++;
                            }
                        }
                    }
                    if (LCompareEqual(curBall, "B")) {
                        __luzi_main.line(__luzi_main.foreGraphics, (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] - 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] + 0.01 * var__luzi_dy), (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] + 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] - 0.01 * var__luzi_dy), System.Drawing.Color.FromArgb(-65536), false, false);
                    } else {
                        __luzi_main.line(__luzi_main.foreGraphics, (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] - 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] + 0.01 * var__luzi_dy), (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] + 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] - 0.01 * var__luzi_dy), System.Drawing.Color.FromArgb(-16776961), false, false);
                    }
                } else if (LCompareEqual(prevBall, "")) {
                    if (LCompareEqual(curBall, "B")) {
                        __luzi_main.line(__luzi_main.foreGraphics, (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] - 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] + 0.01 * var__luzi_dy), (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] + 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] - 0.01 * var__luzi_dy), System.Drawing.Color.FromArgb(-65536), false, false);
                    } else {
                        __luzi_main.line(__luzi_main.foreGraphics, (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] - 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] + 0.01 * var__luzi_dy), (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] + 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] - 0.01 * var__luzi_dy), System.Drawing.Color.FromArgb(-16776961), false, false);
                    }
                } else {
                    // New column at row 1, after first undoing any pending left steps.
                    if (var__luzi_zuopianyi_jy > 0) {
                        var__luzi_jyx1 += var__luzi_zuopianyi_jy;
                        var__luzi_zuopianyi_jy = -1;
                    } else {
                        // Walks left past columns whose row-1 cell holds "0"; the increment below
                        // steps one column past the stopping point.
                        while (true) {
                            string scanValue = var__luzi_jy[(int)var__luzi_jyx1, 1];
                            scanCell = scanValue;
                            if (!LCompareEqual(scanValue == null ? "" : scanCell, "0")) break;
                            var__luzi_jyx1--;
                        }
                    }
                    var__luzi_jyx1++;
                    var__luzi_jyy1 = 1;
                    if (LCompareEqual(curBall, "B")) {
                        __luzi_main.line(__luzi_main.foreGraphics, (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] - 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] + 0.01 * var__luzi_dy), (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] + 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] - 0.01 * var__luzi_dy), System.Drawing.Color.FromArgb(-65536), false, false);
                    } else {
                        __luzi_main.line(__luzi_main.foreGraphics, (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] - 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] + 0.01 * var__luzi_dy), (int)(var__luzi_lxjiayou[(int)var__luzi_jyx1] + 0.00375 * var__luzi_dx), (int)(var__luzi_lyjiayou[(int)var__luzi_jyy1] - 0.01 * var__luzi_dy), System.Drawing.Color.FromArgb(-16776961), false, false);
                    }
                }
                // Passes the final cell (narrowed to byte) and the letter to __luzi_tianxie9jy for
                // every letter.
                __luzi_tianxie9jy((byte)var__luzi_jyx1, (byte)var__luzi_jyy1, curBall);
                indexStr = (index = index + 1).ToString(cul);
            }
            return "";

        } catch (System.Exception __ex) {
            ShowError(__ex, "_luzi_drawjiayoustr");
            return "";
        }
    }

    /// <summary>
    /// Splits var__luzi_bpstr into consecutive runs, one for each grid column 1 to x, and returns
    /// the length of column x's run as text. Each column's run is the stretch of letters equal to
    /// that column's row-1 cell in var__luzi_dl. Example: "BBPPPB" with row-1 cells B, P, B gives
    /// column 1 a run of 2, column 2 a run of 3 and column 3 a run of 1, so x = 2 returns "3". An x
    /// below 1 skips the loop and returns "0".
    /// </summary>
    private string __luzi_getballscount(double var__luzi_x, string var__luzi_bpstr){
        double position = 0;
        double count = 0;
        string colStr = "";
        string cellStr = "";
        double lastCol, col;
        try {
            // position carries over between columns, so each column's run starts where the
            // previous one ended.
            position = 0;
            colStr = "1";
            lastCol = var__luzi_x;
            col = (colStr == "" ? 0 : double.Parse(colStr, cul));
            while (col <= lastCol) {
                // count restarts for each column, so only column x's count survives the loop.
                count = 0;
                while (true) {
                    string cellValue = var__luzi_dl[(int)(colStr == "" ? 0 : double.Parse(colStr, cul)), 1];
                    cellStr = cellValue;
                    // The run ends at the first letter that differs from the column's row-1 cell;
                    // a null cell is compared as "".
                    if (!(LCompareEqual(cellValue == null ? "" : cellStr, var__luzi_bpstr[(int)position].ToString(cul)))) break;
                    position++;
                    count++;
                    // Stops as soon as every letter has been consumed.
                    if (LCompareEqual(position.ToString(cul), var__luzi_bpstr.Length.ToString(cul))) break;
                }
                colStr = (col = col + 1).ToString(cul);
            }
            return count.ToString(cul);

        } catch (System.Exception __ex) {
            ShowError(__ex, "_luzi_getballscount");
            return "";
        }
    }

    /// <summary>
    /// Counts runs of equal adjacent letters: one plus the number of places where a letter differs
    /// from the next. "BBPPPB" changes after its 2nd and 5th letters, giving "3". An empty or
    /// one-letter string gives a loop limit of -2 or -1, so the loop is skipped and "1" is
    /// returned.
    /// </summary>
    private string __luzi_getballscols(string var__luzi_bpstr){
        double cols = 0;
        string indexStr = "";
        double lastIndex, index;
        try {
            cols = 1;
            indexStr = "0";
            lastIndex = var__luzi_bpstr.Length - 2;
            index = (indexStr == "" ? 0 : double.Parse(indexStr, cul));
            while (index <= lastIndex) {
                // Compares letter i with letter i + 1. The loop ends at Length - 2 so that i + 1
                // stays inside the string.
                if (var__luzi_bpstr[(int)(indexStr == "" ? 0 : double.Parse(indexStr, cul))].ToString(cul) != var__luzi_bpstr[(int)((indexStr == "" ? 0 : double.Parse(indexStr, cul)) + 1)].ToString(cul)) {
                    cols++;
                }
                indexStr = (index = index + 1).ToString(cul);
            }
            return cols.ToString(cul);

        } catch (System.Exception __ex) {
            // A failure is reported and "" is returned in place of a count.
            ShowError(__ex, "_luzi_getballscols");
            return "";
        }
    }
}
}
