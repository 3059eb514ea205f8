/*
 * Walks the result string one character at a time and draws, column by column, a stack of rows on
 * __luzi_main.foreGraphics: a coloured dot per result, then rows derived from streams built up as
 * the loop goes. p2 records whether each result repeats the one before it (Z or F), and ps1
 * records whether each p2 entry repeats its predecessor. p1, q2 and s3 collect 1/0 marks taken
 * from three-character windows of bpstr, p2 and ps1. The counters dark1 to dark3 space those
 * windowed marks out, and kkk and y1 to y3 record what each row produced in the current step so
 * the last row can compare them. The board is cleared first, __luzi_xunhuanzfadd is called with
 * each growing prefix, and an empty string is returned.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel
{
	public partial class b4p
	{
		private string __luzi_drawyuchebps(string var__luzi_bpstr)
		{
			string var__luzi_s1= "";
			// c1 stays empty while var_i is 1, and that is what keeps the Z/F row from drawing
			// until a previous result exists.
			string var__luzi_c1= "";
			string var__luzi_p1= "";
			string var__luzi_p2= "";
			string var__luzi_p3= "";
			string var__luzi_p4= "";
			string var__luzi_ps1= "";
			string var__luzi_c2= "";
			string var__luzi_q2= "";
			string var__luzi_q3= "";
			string var__luzi_s3= "";
			// "2" means the row set nothing in the current step; the conflict test further down
			// ignores any row still holding "2".
			string var__luzi_y1= "";
			string var__luzi_y2= "";
			string var__luzi_y3= "";
			// Number of windowed rows (p1, q2, s3) that placed a mark in the current step; reset
			// at the start of every iteration.
			double var__luzi_kkk= 0;
			// Spacing counters for the three windowed rows: 0 lets the row evaluate its window, 1
			// is set right after a mark, and each later step adds one until the counter returns to
			// 0.
			double var__luzi_dark1= 0;
			double var__luzi_dark2= 0;
			double var__luzi_dark3= 0;
			// Latest non-"9" result of __luzi_c1100 in this step; later rows overwrite earlier
			// ones, and it is emptied at the end of each step.
			string var__luzi_zbq1= "";

			try
			{
				var__luzi_dark1 = 0; // 错列开始
				var__luzi_dark2 = 0;
				var__luzi_dark3 = 0;
				var__luzi_y1 = "2";
				var__luzi_y2 = "2";
				var__luzi_y3 = "2";
				__luzi_clear("YuChe");
				double var_i;
				// var_i is 1-based, so var__luzi_lxyuche needs at least Length+1 entries and
				// var__luzi_lyyuche is read at indexes 1 to 7. An empty string skips the loop, and
				// a null string throws on Length inside the try.
				var_i = 1;
				while(var_i <= var__luzi_bpstr.Length)
				{
					var__luzi_kkk = 0;
					if (var_i > 1)
					{
						// s1 is the current result and c1 the one before it.
						var__luzi_s1 = Convert.ToString(var__luzi_bpstr[(int)(var_i-1)], System.Globalization.CultureInfo.InvariantCulture);
						var__luzi_c1 = Convert.ToString(var__luzi_bpstr[(int)(var_i-2)], System.Globalization.CultureInfo.InvariantCulture);
					}
					else
						var__luzi_s1 = Convert.ToString(var__luzi_bpstr[(int)(var_i-1)], System.Globalization.CultureInfo.InvariantCulture);
// 大路
					if (LCompareEqual(var__luzi_s1, "B"))
					{
						// Any character that LCompareEqual does not match with "B" is drawn blue
						// in the else branch.
						__luzi_main.circle(__luzi_main.foreGraphics, (int)(var__luzi_lxyuche[(int)(var_i)]), (int)var__luzi_lyyuche[1], 5, System.Drawing.Color.FromArgb(unchecked((int)0xffff0000)), true);
					}
					else
					{
						__luzi_main.circle(__luzi_main.foreGraphics, (int)var__luzi_lxyuche[(int)(var_i)], (int)var__luzi_lyyuche[1], 5, System.Drawing.Color.FromArgb(unchecked((int)0xff0000ff)), true);
					}
					// Example: a mark at var_i 3 sets dark1 to 1, steps 4 and 5 raise it to 2 and
					// 3, and step 6 brings it to 4, which resets it to 0. The check at the next
					// block then lets step 6 mark again.
					if (var_i > 3 && var__luzi_dark1 > 0)
					{
						var__luzi_dark1 = var__luzi_dark1 + 1;
						// Early release: if the last p1 mark was "0", the row can evaluate again
						// at count 3 instead of 4, but only when the current window is one of the
						// four markable patterns.
						if (Convert.ToString(var__luzi_p1[(int)(var__luzi_p1.Length-1)], System.Globalization.CultureInfo.InvariantCulture) == "0" && LCompareEqual(var__luzi_dark1.ToString(cul), "3"))
						{
							if (this.Other.SubString(var__luzi_bpstr, (int)(var_i-3), 3) == "BBB" || this.Other.SubString(var__luzi_bpstr, (int)(var_i-3), 3) == "PPP" || this.Other.SubString(var__luzi_bpstr, (int)(var_i-3), 3) == "BBP" || this.Other.SubString(var__luzi_bpstr, (int)(var_i-3), 3) == "PPB")
								var__luzi_dark1 = 0;
						}
						if (LCompareEqual(var__luzi_dark1.ToString(cul), "4"))
							var__luzi_dark1 = 0;
					}
					// Only BBB/PPP (mark "1") and BBP/PPB (mark "0") place a mark. Any other
					// window leaves dark1 at 0, so the next step tries again.
					if (var_i > 2 && LCompareEqual(var__luzi_dark1.ToString(cul), "0"))
					{
						var__luzi_c2 = this.Other.SubString(var__luzi_bpstr, (int)(var_i-3), 3);
						if (LCompareEqual(var__luzi_c2, "BBB") || LCompareEqual(var__luzi_c2, "PPP"))
						{
							__luzi_main.drawString(__luzi_main.foreGraphics, "1", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[1]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[2]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xffff0000))); 	// 红色文字
							var__luzi_p1 = var__luzi_p1 + "1";
							var__luzi_kkk = var__luzi_kkk + 1;
							var__luzi_dark1 = 1;
							// A "9" from __luzi_c1100 leaves zbq1 and y1 unchanged, so this row
							// counts in kkk but takes no part in the final comparison.
							if (__luzi_c1100(var__luzi_p1) != "9")
							{
								var__luzi_zbq1 = __luzi_c1100(var__luzi_p1);
								var__luzi_y1 = var__luzi_zbq1;
							}
						}
						else if (LCompareEqual(var__luzi_c2, "BBP") || LCompareEqual(var__luzi_c2, "PPB"))
						{
							__luzi_main.drawString(__luzi_main.foreGraphics, "0", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[1]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[2]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xff0000ff))); 	// 蓝色文字
							var__luzi_p1 = var__luzi_p1 + "0";
							var__luzi_kkk = var__luzi_kkk + 1;
							var__luzi_dark1 = 1;
							if (__luzi_c1100(var__luzi_p1) != "9")
							{
								var__luzi_zbq1 = __luzi_c1100(var__luzi_p1);
								var__luzi_y1 = var__luzi_zbq1;
							}
						}
					}
// 大眼仔
					if (!LCompareEqual(var__luzi_c1, ""))
					{
						// Each step from the second onward appends exactly one Z or F, so
						// p2.Length equals var_i-1. That is why the row 2 and row 3 logic indexes
						// with var_i-1.
						if (CompareEqual(var__luzi_c1, var__luzi_s1))
						{
							__luzi_main.drawString(__luzi_main.foreGraphics, "+", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[2]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[3]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xffff0000)));
							var__luzi_p2 =var__luzi_p2+"Z";
						}
						else
						{
							__luzi_main.drawString(__luzi_main.foreGraphics, "-", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[2]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[3]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xff0000ff))); 	// 蓝色减号
							var__luzi_p2 = var__luzi_p2+"F";
						}
						// Same spacing rule as dark1, applied to the ZZZ/FFF/ZZF/FFZ windows of p2
						// and to the last q2 mark.
						if (var_i-1 > 3 && var__luzi_dark2 > 0)
						{
							var__luzi_dark2 = var__luzi_dark2 + 1;
							if (Convert.ToString(var__luzi_q2[(int)(var__luzi_q2.Length-1)], System.Globalization.CultureInfo.InvariantCulture) == "0" && LCompareEqual(var__luzi_dark2.ToString(cul), "3"))
							{
								if (this.Other.SubString(var__luzi_p2, (int)(var_i-1-3), 3) == "ZZZ" || this.Other.SubString(var__luzi_p2, (int)(var_i-1-3), 3) == "FFF" || this.Other.SubString(var__luzi_p2, (int)(var_i-1-3), 3) == "ZZF" || this.Other.SubString(var__luzi_p2, (int)(var_i-1-3), 3) == "FFZ")
									var__luzi_dark2 = 0;
							}
							if (LCompareEqual(var__luzi_dark2.ToString(cul), "4"))
								var__luzi_dark2 = 0;
						}
					}
					if (var__luzi_p2.Length > 0)
					{
// 状八
						if (var_i-1 > 2 && LCompareEqual(var__luzi_dark2.ToString(cul), "0"))
						{
							// The window is taken from p2 at offset var_i-4. For example, at var_i
							// 4 it covers the first three Z/F entries.
							var__luzi_q3 = this.Other.SubString(var__luzi_p2, (int)(var_i-1-3), 3);
							if (LCompareEqual(var__luzi_q3, "ZZZ") || LCompareEqual(var__luzi_q3, "FFF"))
							{
								__luzi_main.drawString(__luzi_main.foreGraphics, "1", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[3]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[4]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xffff0000))); 	// 红色文字
								var__luzi_q2 = var__luzi_q2 + "1";
								var__luzi_kkk = var__luzi_kkk + 1;
								var__luzi_dark2 = 1;
								if (__luzi_c1100(var__luzi_q2) != "9")
								{
									var__luzi_zbq1 = __luzi_c1100(var__luzi_q2);
									var__luzi_y2 = var__luzi_zbq1;
								}
							}
							else if (LCompareEqual(var__luzi_q3, "ZZF") || LCompareEqual(var__luzi_q3, "FFZ"))
							{
								__luzi_main.drawString(__luzi_main.foreGraphics, "0", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[3]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[4]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xff0000ff))); 	// 蓝色文字
								var__luzi_q2 = var__luzi_q2 + "0";
								var__luzi_kkk = var__luzi_kkk + 1;
								var__luzi_dark2 = 1;
								if (__luzi_c1100(var__luzi_q2) != "9")
								{
									var__luzi_zbq1 = __luzi_c1100(var__luzi_q2);
									var__luzi_y2 = var__luzi_zbq1;
								}
							}
						}
					}
					// The row needs two p2 entries, so it starts at var_i 3. ps1 then grows by one
					// per step and its length is var_i-2.
					if (var__luzi_p2.Length > 1)
					{
						var__luzi_p3 = Convert.ToString(var__luzi_p2[(int)(var__luzi_p2.Length-1)], System.Globalization.CultureInfo.InvariantCulture);
						var__luzi_p4 = Convert.ToString(var__luzi_p2[(int)(var__luzi_p2.Length-2)], System.Globalization.CultureInfo.InvariantCulture);
						if (CompareEqual(var__luzi_p4, var__luzi_p3))
						{
							__luzi_main.drawString(__luzi_main.foreGraphics, "+", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[4]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[5]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xffff0000)));
							var__luzi_ps1 =var__luzi_ps1+"Z";
						}
						else
						{
							__luzi_main.drawString(__luzi_main.foreGraphics, "-", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[4]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[5]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xff0000ff)));	// 蓝色减号
							var__luzi_ps1 = var__luzi_ps1+"F";
						}
						// Spacing rule for the s3 row, checked against the windows of ps1.
						if (var_i-2 > 3 && var__luzi_dark3 > 0)
						{
							var__luzi_dark3 = var__luzi_dark3 + 1;
							if (Convert.ToString(var__luzi_s3[(int)(var__luzi_s3.Length-1)], System.Globalization.CultureInfo.InvariantCulture) == "0" && LCompareEqual(var__luzi_dark3.ToString(cul), "3"))
							{
								if (this.Other.SubString(var__luzi_ps1, (int)(var_i-2-3), 3) == "ZZZ" || this.Other.SubString(var__luzi_ps1, (int)(var_i-2-3), 3) == "FFF" || this.Other.SubString(var__luzi_ps1, (int)(var_i-2-3), 3) == "ZZF" || this.Other.SubString(var__luzi_ps1, (int)(var_i-2-3), 3) == "FFZ")
									var__luzi_dark3 = 0;
							}
							if (LCompareEqual(var__luzi_dark3.ToString(cul), "4"))
								var__luzi_dark3 = 0;
						}
					}
					if (var__luzi_ps1.Length > 0)
					{
// 状八
						if (var_i-2 > 2 && LCompareEqual(var__luzi_dark3.ToString(cul), "0"))
						{
							// s1 is reused for the ps1 window. It is reloaded at the top of every
							// iteration, so the next dot still gets its colour from bpstr.
							var__luzi_s1 = this.Other.SubString(var__luzi_ps1, (int)(var_i-2-3), 3);
							if (LCompareEqual(var__luzi_s1, "ZZZ") || LCompareEqual(var__luzi_s1, "FFF"))
							{
								__luzi_main.drawString(__luzi_main.foreGraphics, "1", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[5]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[6]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xffff0000))); 	// 红色文字
								var__luzi_s3 = var__luzi_s3 + "1";
								var__luzi_kkk = var__luzi_kkk + 1;
								var__luzi_dark3 = 1;
								if (__luzi_c1100(var__luzi_s3) != "9")
								{
									var__luzi_zbq1 = __luzi_c1100(var__luzi_s3);
									var__luzi_y3 = var__luzi_zbq1;
								}
							}
							else if (LCompareEqual(var__luzi_s1, "ZZF") || LCompareEqual(var__luzi_s1, "FFZ"))
							{
								__luzi_main.drawString(__luzi_main.foreGraphics, "0", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[5]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[6]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xff0000ff))); 	// 蓝色文字
								var__luzi_s3 = var__luzi_s3 + "0";
								var__luzi_kkk = var__luzi_kkk + 1;
								var__luzi_dark3 = 1;
								if (__luzi_c1100(var__luzi_s3) != "9")
								{
									var__luzi_zbq1 = __luzi_c1100(var__luzi_s3);
									var__luzi_y3 = var__luzi_zbq1;
								}
							}
						}
					}
// 空心
					if (Convert.ToString(var__luzi_zbq1.Length, System.Globalization.CultureInfo.InvariantCulture) == "1")
					{
						// With two or more rows marking in the same step, their __luzi_c1100
						// results are compared before anything is drawn.
						if (var__luzi_kkk > 1)
						{
							// A yellow "X" is drawn when any two rows set in this step hold
							// different values. For example, y1 "1", y2 "0", y3 "2" gives an X; y1
							// "1", y2 "1" gives no X, and zbq1 is drawn instead.
							if ((!CompareEqual(var__luzi_y1, var__luzi_y2) && !LCompareEqual(var__luzi_y1, "2") && !LCompareEqual(var__luzi_y2, "2")) || (!CompareEqual(var__luzi_y1, var__luzi_y3) && !LCompareEqual(var__luzi_y1, "2") && !LCompareEqual(var__luzi_y3, "2")) || (!CompareEqual(var__luzi_y2, var__luzi_y3) && !LCompareEqual(var__luzi_y2, "2") && !LCompareEqual(var__luzi_y3, "2")))
							{
								__luzi_main.drawString(__luzi_main.foreGraphics, "X", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[6]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[6]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xffffff00)));
							}
							else if (LCompareEqual(var__luzi_zbq1, "1"))
							{
								__luzi_main.drawString(__luzi_main.foreGraphics, "1", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[6]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[7]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xffff0000))); 	// 大红色
							}
							else if (LCompareEqual(var__luzi_zbq1, "0"))
							{
								__luzi_main.drawString(__luzi_main.foreGraphics, "0", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[6]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[6]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xff0000ff))); 	// 大蓝色
							}
						}
						else if (LCompareEqual(var__luzi_zbq1, "1"))
						{
							// With at most one marking row, zbq1 is drawn directly: "1" in red,
							// "0" in blue.
							__luzi_main.drawString(__luzi_main.foreGraphics, "1", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[6]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[7]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xffff0000))); 	// 大红色
						}
						else if (LCompareEqual(var__luzi_zbq1, "0"))
						{
							__luzi_main.drawString(__luzi_main.foreGraphics, "0", 8, (int)(var__luzi_lxyuche[(int)(var_i-1)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[6]) + 0.02 * var__luzi_dy), (int)(var__luzi_lxyuche[(int)(var_i)] + 0.005 * var__luzi_dx), (int)((var__luzi_lyyuche[6]) + 0.02 * var__luzi_dy), System.Drawing.Color.FromArgb(unchecked((int)0xff0000ff))); 	// 大蓝色
						}
					}
					// These reset per step so that a value from a previous column never reaches
					// the comparison above.
					var__luzi_zbq1 = "";
					var__luzi_y1 = "2";
					var__luzi_y2 = "2";
					var__luzi_y3 = "2";
					// Called for every step, with the prefix running from the start up to and
					// including the current result, but only when the whole string has more than
					// two results.
					if (var__luzi_bpstr.Length > 2)
					{
						__luzi_xunhuanzfadd(this.Other.SubString(var__luzi_bpstr, 0, (int)(var_i)));
					}
					var_i = var_i + 1;
				}
				// The method returns an empty string on both paths; it is used for its drawing and
				// its calls.
				return "";
			}
			catch(Exception __pl_erremm0)
			{
				// Any exception in the loop, including an index beyond the coordinate arrays, ends
				// the drawing at that column and is passed to ShowError.
				ShowError(__pl_erremm0, "_luzi_drawyuchebps");
				return "";
			}
		}
	}
}
