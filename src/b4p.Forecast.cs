/*
 * Writes a marker into one of two grids and turns a string of B and P results into a forecast
 * string. The two writers store a value at a given row and at column 1 to 6 of var__luzi_xl or
 * var__luzi_jy. The forecast method builds three sequences from the results: the raw results, a
 * Z/F sequence that records whether each result repeats the one before it, and the same Z/F
 * comparison applied to that sequence. It reads each sequence in three-character windows to build
 * digit tracks. It passes each track's last two digits to the pair helper and merges the signals
 * that come back at each position. Any exception is reported through ShowError and gives an empty
 * string.
 */
using System;

namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Stores the marker in column y of row x of var__luzi_xl when y is 1 to 6; any other y,
		/// including 0, leaves the grid unchanged. The loop body runs once because a byte's text is
		/// never empty, and the method always returns an empty string.
		/// </summary>
		private string __luzi_tianxie9xl(byte var__luzi_x, byte var__luzi_y, string var__luzi_bp)
		{
			try
			{
				var num = false;
				var text = var__luzi_y.ToString(cul);
				while (true)
				{
					if (text == "1")
					{
						var__luzi_xl[var__luzi_x, 1] = var__luzi_bp;
						num = true;
					}
					else if (text == "2")
					{
						var__luzi_xl[var__luzi_x, 2] = var__luzi_bp;
						num = true;
					}
					else if (text == "3")
					{
						var__luzi_xl[var__luzi_x, 3] = var__luzi_bp;
						num = true;
					}
					else if (text == "4")
					{
						var__luzi_xl[var__luzi_x, 4] = var__luzi_bp;
						num = true;
					}
					else if (text == "5")
					{
						var__luzi_xl[var__luzi_x, 5] = var__luzi_bp;
						num = true;
					}
					else if (text == "6")
					{
						var__luzi_xl[var__luzi_x, 6] = var__luzi_bp;
						num = true;
					}

					if (num || !(text == ""))
					{
						break;
					}

					text = "0";
				}

				return "";
			}
			catch (Exception t)
			{
				// Any exception, such as a row index outside the grid, is reported under the
				// method's label, and the result is still empty.
				ShowError(t, "_luzi_tianxie9xl");
			}

			return "";
		}

		/// <summary>
		/// Does the same column 1 to 6 write as the xl variant, but into var__luzi_jy.
		/// </summary>
		private string __luzi_tianxie9jy(byte var__luzi_x, byte var__luzi_y, string var__luzi_bp)
		{
			try
			{
				var num = false;
				var text = var__luzi_y.ToString(cul);
				while (true)
				{
					if (text == "1")
					{
						var__luzi_jy[var__luzi_x, 1] = var__luzi_bp;
						num = true;
					}
					else if (text == "2")
					{
						var__luzi_jy[var__luzi_x, 2] = var__luzi_bp;
						num = true;
					}
					else if (text == "3")
					{
						var__luzi_jy[var__luzi_x, 3] = var__luzi_bp;
						num = true;
					}
					else if (text == "4")
					{
						var__luzi_jy[var__luzi_x, 4] = var__luzi_bp;
						num = true;
					}
					else if (text == "5")
					{
						var__luzi_jy[var__luzi_x, 5] = var__luzi_bp;
						num = true;
					}
					else if (text == "6")
					{
						var__luzi_jy[var__luzi_x, 6] = var__luzi_bp;
						num = true;
					}

					if (num || !(text == ""))
					{
						break;
					}

					text = "0";
				}

				return "";
			}
			catch (Exception t)
			{
				ShowError(t, "_luzi_tianxie9jy");
			}

			return "";
		}

		/// <summary>
		/// Returns "1" when CompareEqual finds the last two characters equal, "0" when they differ,
		/// and "9" when the string has fewer than two characters; for example "10" gives "0", "011"
		/// gives "1" and "1" gives "9".
		/// </summary>
		private string __luzi_c1100(string var__luzi_str10)
		{
			var text = "";
			var text2 = "";
			var text3 = "";
			try
			{
				if (var__luzi_str10.Length > 1.0)
				{
					text2 = var__luzi_str10[(int)(var__luzi_str10.Length - 1.0)].ToString(cul);
					text = var__luzi_str10[(int)(var__luzi_str10.Length - 2.0)].ToString(cul);
					if (CompareEqual(text, text2))
					{
						text3 = "1";
					}
					else
					{
						text3 = "0";
					}
				}
				else
				{
					text3 = "9";
				}

				return text3;
			}
			catch (Exception t)
			{
				ShowError(t, "_luzi_c1100");
			}

			// Reached only after an exception, such as a null input, so callers get an empty
			// string instead of one of the three codes.
			return "";
		}

		/// <summary>
		/// Produces one character for each position at which a track gives a signal: "1" when that
		/// track's last two window digits match, "0" when they differ, and "X" when tracks that
		/// signal at the same position disagree.
		/// </summary>
		private string __luzi_yuchebps(string var__luzi_bpstr)
		{
			var text = "";
			var text2 = "";
			var text3 = "";
			var text4 = "";
			var text5 = "";
			var text6 = "";
			var text7 = "";
			var text8 = "";
			var text9 = "";
			var text10 = "";
			var text11 = "";
			var text12 = "";
			var text13 = "";
			var text14 = "";
			var text15 = "";
			var text16 = "";
			var text17 = "";
			var num = 0.0;
			var num2 = 0.0;
			var num3 = 0.0;
			var num4 = 0.0;
			var text18 = "";

			try
			{
				num2 = 0.0;
				num3 = 0.0;
				num4 = 0.0;
				// text15, text16 and text17 hold the signals of the raw, Z/F and second-order
				// tracks for the current position; "2" means that track gave none.
				text15 = "2";
				text16 = "2";
				text17 = "2";
				text18 = "1";
				double num5 = var__luzi_bpstr.Length;
				// text18 is the text form of the 1-based position counter and is parsed again in
				// every test. Positions run from 1 to Length, so an empty input skips the loop and
				// returns an empty string.
				var num6 = text18 == "" ? 0.0 : double.Parse(text18, cul);
				for (; num6 <= num5; num6 += 1.0, text18 = num6.ToString(cul))
				{
					num = 0.0;
					// From position 2 on, text holds the previous character; at position 1 it
					// stays empty, so no Z/F entry is made.
					if ((text18 == "" ? 0.0 : double.Parse(text18, cul)) > 1.0)
					{
						text2 = var__luzi_bpstr[(int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 1.0)].ToString(cul);
						text = var__luzi_bpstr[(int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 2.0)].ToString(cul);
					}
					else
					{
						text2 = var__luzi_bpstr[(int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 1.0)].ToString(cul);
					}

					// Cooldown for the raw track: num2 counts positions since the last accepted
					// window. At a count of 3, a window can be read early if the last forecast
					// character is "0" (an empty forecast has none) and the window is a known
					// pattern. At 4 the track always reopens, so windows normally do not overlap;
					// a match at position 3 reopens at position 6.
					if ((text18 == "" ? 0.0 : double.Parse(text18, cul)) > 3.0 && num2 > 0.0)
					{
						num2 += 1.0;
						if (text12.Length > 0 && text12[(int)(text12.Length - 1.0)].ToString(cul) == "0" && LCompareEqual(num2.ToString(cul), "3") && (Other.SubString(var__luzi_bpstr, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 3.0), 3) == "BBB" || Other.SubString(var__luzi_bpstr, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 3.0), 3) == "PPP" || Other.SubString(var__luzi_bpstr, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 3.0), 3) == "BBP" || Other.SubString(var__luzi_bpstr, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 3.0), 3) == "PPB"))
						{
							num2 = 0.0;
						}

						if (LCompareEqual(num2.ToString(cul), "4"))
						{
							num2 = 0.0;
						}
					}

					// While the track is open, reads the three characters starting at offset
					// position−3. BBB or PPP adds "1" to text11, and BBP or PPB adds "0". Any
					// other window adds nothing and keeps the track open for the next position.
					// Once text11 has two digits, its pair result becomes text15.
					if ((text18 == "" ? 0.0 : double.Parse(text18, cul)) > 2.0 && LCompareEqual(num2.ToString(cul), "0"))
					{
						text3 = Other.SubString(var__luzi_bpstr, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 3.0), 3);
						if (LCompareEqual(text3, "BBB") || LCompareEqual(text3, "PPP"))
						{
							text11 += "1";
							num += 1.0;
							num2 = 1.0;
							if (__luzi_c1100(text11) != "9")
							{
								text8 = __luzi_c1100(text11);
								text15 = text8;
							}
						}
						else if (LCompareEqual(text3, "BBP") || LCompareEqual(text3, "PPB"))
						{
							text11 += "0";
							num += 1.0;
							num2 = 1.0;
							if (__luzi_c1100(text11) != "9")
							{
								text8 = __luzi_c1100(text11);
								text15 = text8;
							}
						}
					}

					// Adds Z when the current result repeats the previous one and F otherwise, so
					// text4 is one character shorter than the number of positions read.
					if (!LCompareEqual(text, ""))
					{
						if (CompareEqual(text, text2))
						{
							text4 += "Z";
						}
						else
						{
							text4 += "F";
						}

						// Applies the same cooldown as the raw track, shifted by one position
						// because text4 lags the input by one.
						if ((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 1.0 > 3.0 && num3 > 0.0)
						{
							num3 += 1.0;
							if (text13.Length > 0 && text13[(int)(text13.Length - 1.0)].ToString(cul) == "0" && LCompareEqual(num3.ToString(cul), "3") && (Other.SubString(text4, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 1.0 - 3.0), 3) == "ZZZ" || Other.SubString(text4, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 1.0 - 3.0), 3) == "FFF" || Other.SubString(text4, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 1.0 - 3.0), 3) == "ZZF" || Other.SubString(text4, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 1.0 - 3.0), 3) == "FFZ"))
							{
								num3 = 0.0;
							}

							if (LCompareEqual(num3.ToString(cul), "4"))
							{
								num3 = 0.0;
							}
						}
					}

					// ZZZ or FFF adds "1" to text13, and ZZF or FFZ adds "0"; the pair result of
					// text13 becomes text16.
					if (text4.Length > 0.0 && (text18 == "" ? 0.0 : double.Parse(text18, cul)) - 1.0 > 2.0 && LCompareEqual(num3.ToString(cul), "0"))
					{
						text5 = Other.SubString(text4, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 1.0 - 3.0), 3);
						if (LCompareEqual(text5, "ZZZ") || LCompareEqual(text5, "FFF"))
						{
							text13 += "1";
							num += 1.0;
							num3 = 1.0;
							if (__luzi_c1100(text13) != "9")
							{
								text8 = __luzi_c1100(text13);
								text16 = text8;
							}
						}
						else if (LCompareEqual(text5, "ZZF") || LCompareEqual(text5, "FFZ"))
						{
							text13 += "0";
							num += 1.0;
							num3 = 1.0;
							if (__luzi_c1100(text13) != "9")
							{
								text8 = __luzi_c1100(text13);
								text16 = text8;
							}
						}
					}

					// Second-order track: compares the last two Z/F entries, so text7 lags the
					// input by two positions and uses the same windows and cooldown with that
					// offset.
					if (text4.Length > 1.0)
					{
						text10 = text4[(int)(text4.Length - 1.0)].ToString(cul);
						text6 = text4[(int)(text4.Length - 2.0)].ToString(cul);
						if (CompareEqual(text6, text10))
						{
							text7 += "Z";
						}
						else
						{
							text7 += "F";
						}

						if ((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 2.0 > 3.0 && num4 > 0.0)
						{
							num4 += 1.0;
							if (text14.Length > 0 && text14[(int)(text14.Length - 1.0)].ToString(cul) == "0" && LCompareEqual(num4.ToString(cul), "3") && (Other.SubString(text7, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 2.0 - 3.0), 3) == "ZZZ" || Other.SubString(text7, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 2.0 - 3.0), 3) == "FFF" || Other.SubString(text7, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 2.0 - 3.0), 3) == "ZZF" || Other.SubString(text7, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 2.0 - 3.0), 3) == "FFZ"))
							{
								num4 = 0.0;
							}

							if (LCompareEqual(num4.ToString(cul), "4"))
							{
								num4 = 0.0;
							}
						}
					}

					// Window digits go to text14, and its pair result goes to text17.
					if (text7.Length > 0.0 && (text18 == "" ? 0.0 : double.Parse(text18, cul)) - 2.0 > 2.0 && LCompareEqual(num4.ToString(cul), "0"))
					{
						text9 = Other.SubString(text7, (int)((text18 == "" ? 0.0 : double.Parse(text18, cul)) - 2.0 - 3.0), 3);
						if (LCompareEqual(text9, "ZZZ") || LCompareEqual(text9, "FFF"))
						{
							text14 += "1";
							num += 1.0;
							num4 = 1.0;
							if (__luzi_c1100(text14) != "9")
							{
								text8 = __luzi_c1100(text14);
								text17 = text8;
							}
						}
						else if (LCompareEqual(text9, "ZZF") || LCompareEqual(text9, "FFZ"))
						{
							text14 += "0";
							num += 1.0;
							num4 = 1.0;
							if (__luzi_c1100(text14) != "9")
							{
								text8 = __luzi_c1100(text14);
								text17 = text8;
							}
						}
					}

					// text8 holds the last signal written at this position, and later tracks
					// override earlier ones. num counts the digits appended at this position. When
					// it is more than one, every signal other than "2" must match, or "X" is
					// recorded. A track that appended a digit without a pair result keeps "2" and
					// does not block agreement.
					if (text8.Length.ToString(cul) == "1")
					{
						if (num > 1.0)
						{
							if ((CompareEqual(text15, text16) || LCompareEqual(text15, "2") || LCompareEqual(text16, "2")) && (CompareEqual(text15, text17) || LCompareEqual(text15, "2") || LCompareEqual(text17, "2")) && (CompareEqual(text16, text17) || LCompareEqual(text16, "2") || LCompareEqual(text17, "2")))
							{
								if (LCompareEqual(text8, "1"))
								{
									text12 += "1";
								}
								else if (LCompareEqual(text8, "0"))
								{
									text12 += "0";
								}
							}
							else
							{
								text12 += "X";
							}
						}
						else if (LCompareEqual(text8, "1"))
						{
							text12 += "1";
						}
						else if (LCompareEqual(text8, "0"))
						{
							text12 += "0";
						}
					}

					// Clears the per-position signals so that a signal from this position is not
					// merged again at the next one.
					text8 = "";
					text15 = "2";
					text16 = "2";
					text17 = "2";
				}

				return text12;
			}
			catch (Exception t)
			{
				// Any exception drops the partial forecast and returns an empty string.
				ShowError(t, "_luzi_yuchebps");
			}

			return "";
		}
	}
}
