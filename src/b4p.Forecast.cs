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
				var written = false;
				var column = var__luzi_y.ToString(cul);
				while (true)
				{
					if (column == "1")
					{
						var__luzi_xl[var__luzi_x, 1] = var__luzi_bp;
						written = true;
					}
					else if (column == "2")
					{
						var__luzi_xl[var__luzi_x, 2] = var__luzi_bp;
						written = true;
					}
					else if (column == "3")
					{
						var__luzi_xl[var__luzi_x, 3] = var__luzi_bp;
						written = true;
					}
					else if (column == "4")
					{
						var__luzi_xl[var__luzi_x, 4] = var__luzi_bp;
						written = true;
					}
					else if (column == "5")
					{
						var__luzi_xl[var__luzi_x, 5] = var__luzi_bp;
						written = true;
					}
					else if (column == "6")
					{
						var__luzi_xl[var__luzi_x, 6] = var__luzi_bp;
						written = true;
					}

					if (written || !(column == ""))
					{
						break;
					}

					column = "0";
				}

				return "";
			}
			catch (Exception ex)
			{
				// Any exception, such as a row index outside the grid, is reported under the
				// method's label, and the result is still empty.
				ShowError(ex, "_luzi_tianxie9xl");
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
				var written = false;
				var column = var__luzi_y.ToString(cul);
				while (true)
				{
					if (column == "1")
					{
						var__luzi_jy[var__luzi_x, 1] = var__luzi_bp;
						written = true;
					}
					else if (column == "2")
					{
						var__luzi_jy[var__luzi_x, 2] = var__luzi_bp;
						written = true;
					}
					else if (column == "3")
					{
						var__luzi_jy[var__luzi_x, 3] = var__luzi_bp;
						written = true;
					}
					else if (column == "4")
					{
						var__luzi_jy[var__luzi_x, 4] = var__luzi_bp;
						written = true;
					}
					else if (column == "5")
					{
						var__luzi_jy[var__luzi_x, 5] = var__luzi_bp;
						written = true;
					}
					else if (column == "6")
					{
						var__luzi_jy[var__luzi_x, 6] = var__luzi_bp;
						written = true;
					}

					if (written || !(column == ""))
					{
						break;
					}

					column = "0";
				}

				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_luzi_tianxie9jy");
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
			var secondLast = "";
			var last = "";
			var result = "";
			try
			{
				if (var__luzi_str10.Length > 1.0)
				{
					last = var__luzi_str10[(int)(var__luzi_str10.Length - 1.0)].ToString(cul);
					secondLast = var__luzi_str10[(int)(var__luzi_str10.Length - 2.0)].ToString(cul);
					if (CompareEqual(secondLast, last))
					{
						result = "1";
					}
					else
					{
						result = "0";
					}
				}
				else
				{
					result = "9";
				}

				return result;
			}
			catch (Exception ex)
			{
				ShowError(ex, "_luzi_c1100");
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
			var previous = "";
			var current = "";
			var rawWindow = "";
			var zfTrack = "";
			var zfWindow = "";
			var prevZf = "";
			var secondTrack = "";
			var signal = "";
			var secondWindow = "";
			var lastZf = "";
			var rawDigits = "";
			var forecast = "";
			var zfDigits = "";
			var secondDigits = "";
			var rawSignal = "";
			var zfSignal = "";
			var secondSignal = "";
			var digitsAdded = 0.0;
			var rawCooldown = 0.0;
			var zfCooldown = 0.0;
			var secondCooldown = 0.0;
			var position = "";

			try
			{
				rawCooldown = 0.0;
				zfCooldown = 0.0;
				secondCooldown = 0.0;
				// rawSignal, zfSignal and secondSignal hold the signals of the raw, Z/F and
				// second-order tracks for the current position; "2" means that track gave none.
				rawSignal = "2";
				zfSignal = "2";
				secondSignal = "2";
				position = "1";
				double length = var__luzi_bpstr.Length;
				// position is the text form of the 1-based position counter and is parsed again in
				// every test. Positions run from 1 to Length, so an empty input skips the loop and
				// returns an empty string.
				var counter = position == "" ? 0.0 : double.Parse(position, cul);
				for (; counter <= length; counter += 1.0, position = counter.ToString(cul))
				{
					digitsAdded = 0.0;
					// From position 2 on, previous holds the character before; at position 1 it
					// stays empty, so no Z/F entry is made.
					if ((position == "" ? 0.0 : double.Parse(position, cul)) > 1.0)
					{
						current = var__luzi_bpstr[(int)((position == "" ? 0.0 : double.Parse(position, cul)) - 1.0)].ToString(cul);
						previous = var__luzi_bpstr[(int)((position == "" ? 0.0 : double.Parse(position, cul)) - 2.0)].ToString(cul);
					}
					else
					{
						current = var__luzi_bpstr[(int)((position == "" ? 0.0 : double.Parse(position, cul)) - 1.0)].ToString(cul);
					}

					// Cooldown for the raw track: rawCooldown counts positions since the last
					// accepted window. At a count of 3, a window can be read early if the last
					// forecast character is "0" (an empty forecast has none) and the window is a
					// known pattern. At 4 the track always reopens, so windows normally do not
					// overlap; a match at position 3 reopens at position 6.
					if ((position == "" ? 0.0 : double.Parse(position, cul)) > 3.0 && rawCooldown > 0.0)
					{
						rawCooldown += 1.0;
						if (forecast.Length > 0 && forecast[(int)(forecast.Length - 1.0)].ToString(cul) == "0" && LCompareEqual(rawCooldown.ToString(cul), "3") && (Other.SubString(var__luzi_bpstr, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 3.0), 3) == "BBB" || Other.SubString(var__luzi_bpstr, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 3.0), 3) == "PPP" || Other.SubString(var__luzi_bpstr, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 3.0), 3) == "BBP" || Other.SubString(var__luzi_bpstr, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 3.0), 3) == "PPB"))
						{
							rawCooldown = 0.0;
						}

						if (LCompareEqual(rawCooldown.ToString(cul), "4"))
						{
							rawCooldown = 0.0;
						}
					}

					// While the track is open, reads the three characters starting at offset
					// position−3. BBB or PPP adds "1" to rawDigits, and BBP or PPB adds "0". Any
					// other window adds nothing and keeps the track open for the next position.
					// Once rawDigits has two digits, its pair result becomes rawSignal.
					if ((position == "" ? 0.0 : double.Parse(position, cul)) > 2.0 && LCompareEqual(rawCooldown.ToString(cul), "0"))
					{
						rawWindow = Other.SubString(var__luzi_bpstr, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 3.0), 3);
						if (LCompareEqual(rawWindow, "BBB") || LCompareEqual(rawWindow, "PPP"))
						{
							rawDigits += "1";
							digitsAdded += 1.0;
							rawCooldown = 1.0;
							if (__luzi_c1100(rawDigits) != "9")
							{
								signal = __luzi_c1100(rawDigits);
								rawSignal = signal;
							}
						}
						else if (LCompareEqual(rawWindow, "BBP") || LCompareEqual(rawWindow, "PPB"))
						{
							rawDigits += "0";
							digitsAdded += 1.0;
							rawCooldown = 1.0;
							if (__luzi_c1100(rawDigits) != "9")
							{
								signal = __luzi_c1100(rawDigits);
								rawSignal = signal;
							}
						}
					}

					// Adds Z when the current result repeats the previous one and F otherwise, so
					// zfTrack is one character shorter than the number of positions read.
					if (!LCompareEqual(previous, ""))
					{
						if (CompareEqual(previous, current))
						{
							zfTrack += "Z";
						}
						else
						{
							zfTrack += "F";
						}

						// Applies the same cooldown as the raw track, shifted by one position
						// because zfTrack lags the input by one.
						if ((position == "" ? 0.0 : double.Parse(position, cul)) - 1.0 > 3.0 && zfCooldown > 0.0)
						{
							zfCooldown += 1.0;
							if (zfDigits.Length > 0 && zfDigits[(int)(zfDigits.Length - 1.0)].ToString(cul) == "0" && LCompareEqual(zfCooldown.ToString(cul), "3") && (Other.SubString(zfTrack, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 1.0 - 3.0), 3) == "ZZZ" || Other.SubString(zfTrack, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 1.0 - 3.0), 3) == "FFF" || Other.SubString(zfTrack, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 1.0 - 3.0), 3) == "ZZF" || Other.SubString(zfTrack, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 1.0 - 3.0), 3) == "FFZ"))
							{
								zfCooldown = 0.0;
							}

							if (LCompareEqual(zfCooldown.ToString(cul), "4"))
							{
								zfCooldown = 0.0;
							}
						}
					}

					// ZZZ or FFF adds "1" to zfDigits, and ZZF or FFZ adds "0"; the pair result of
					// zfDigits becomes zfSignal.
					if (zfTrack.Length > 0.0 && (position == "" ? 0.0 : double.Parse(position, cul)) - 1.0 > 2.0 && LCompareEqual(zfCooldown.ToString(cul), "0"))
					{
						zfWindow = Other.SubString(zfTrack, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 1.0 - 3.0), 3);
						if (LCompareEqual(zfWindow, "ZZZ") || LCompareEqual(zfWindow, "FFF"))
						{
							zfDigits += "1";
							digitsAdded += 1.0;
							zfCooldown = 1.0;
							if (__luzi_c1100(zfDigits) != "9")
							{
								signal = __luzi_c1100(zfDigits);
								zfSignal = signal;
							}
						}
						else if (LCompareEqual(zfWindow, "ZZF") || LCompareEqual(zfWindow, "FFZ"))
						{
							zfDigits += "0";
							digitsAdded += 1.0;
							zfCooldown = 1.0;
							if (__luzi_c1100(zfDigits) != "9")
							{
								signal = __luzi_c1100(zfDigits);
								zfSignal = signal;
							}
						}
					}

					// Second-order track: compares the last two Z/F entries, so secondTrack lags
					// the input by two positions and uses the same windows and cooldown with that
					// offset.
					if (zfTrack.Length > 1.0)
					{
						lastZf = zfTrack[(int)(zfTrack.Length - 1.0)].ToString(cul);
						prevZf = zfTrack[(int)(zfTrack.Length - 2.0)].ToString(cul);
						if (CompareEqual(prevZf, lastZf))
						{
							secondTrack += "Z";
						}
						else
						{
							secondTrack += "F";
						}

						if ((position == "" ? 0.0 : double.Parse(position, cul)) - 2.0 > 3.0 && secondCooldown > 0.0)
						{
							secondCooldown += 1.0;
							if (secondDigits.Length > 0 && secondDigits[(int)(secondDigits.Length - 1.0)].ToString(cul) == "0" && LCompareEqual(secondCooldown.ToString(cul), "3") && (Other.SubString(secondTrack, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 2.0 - 3.0), 3) == "ZZZ" || Other.SubString(secondTrack, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 2.0 - 3.0), 3) == "FFF" || Other.SubString(secondTrack, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 2.0 - 3.0), 3) == "ZZF" || Other.SubString(secondTrack, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 2.0 - 3.0), 3) == "FFZ"))
							{
								secondCooldown = 0.0;
							}

							if (LCompareEqual(secondCooldown.ToString(cul), "4"))
							{
								secondCooldown = 0.0;
							}
						}
					}

					// Window digits go to secondDigits, and its pair result goes to secondSignal.
					if (secondTrack.Length > 0.0 && (position == "" ? 0.0 : double.Parse(position, cul)) - 2.0 > 2.0 && LCompareEqual(secondCooldown.ToString(cul), "0"))
					{
						secondWindow = Other.SubString(secondTrack, (int)((position == "" ? 0.0 : double.Parse(position, cul)) - 2.0 - 3.0), 3);
						if (LCompareEqual(secondWindow, "ZZZ") || LCompareEqual(secondWindow, "FFF"))
						{
							secondDigits += "1";
							digitsAdded += 1.0;
							secondCooldown = 1.0;
							if (__luzi_c1100(secondDigits) != "9")
							{
								signal = __luzi_c1100(secondDigits);
								secondSignal = signal;
							}
						}
						else if (LCompareEqual(secondWindow, "ZZF") || LCompareEqual(secondWindow, "FFZ"))
						{
							secondDigits += "0";
							digitsAdded += 1.0;
							secondCooldown = 1.0;
							if (__luzi_c1100(secondDigits) != "9")
							{
								signal = __luzi_c1100(secondDigits);
								secondSignal = signal;
							}
						}
					}

					// signal holds the last signal written at this position, and later tracks
					// override earlier ones. digitsAdded counts the digits appended at this
					// position. When it is more than one, every signal other than "2" must match,
					// or "X" is recorded. A track that appended a digit without a pair result keeps
					// "2" and does not block agreement.
					if (signal.Length.ToString(cul) == "1")
					{
						if (digitsAdded > 1.0)
						{
							if ((CompareEqual(rawSignal, zfSignal) || LCompareEqual(rawSignal, "2") || LCompareEqual(zfSignal, "2")) && (CompareEqual(rawSignal, secondSignal) || LCompareEqual(rawSignal, "2") || LCompareEqual(secondSignal, "2")) && (CompareEqual(zfSignal, secondSignal) || LCompareEqual(zfSignal, "2") || LCompareEqual(secondSignal, "2")))
							{
								if (LCompareEqual(signal, "1"))
								{
									forecast += "1";
								}
								else if (LCompareEqual(signal, "0"))
								{
									forecast += "0";
								}
							}
							else
							{
								forecast += "X";
							}
						}
						else if (LCompareEqual(signal, "1"))
						{
							forecast += "1";
						}
						else if (LCompareEqual(signal, "0"))
						{
							forecast += "0";
						}
					}

					// Clears the per-position signals so that a signal from this position is not
					// merged again at the next one.
					signal = "";
					rawSignal = "2";
					zfSignal = "2";
					secondSignal = "2";
				}

				return forecast;
			}
			catch (Exception ex)
			{
				// Any exception drops the partial forecast and returns an empty string.
				ShowError(ex, "_luzi_yuchebps");
			}

			return "";
		}
	}
}
