/*
 * Decides whether use may continue by reading a stored month and year code from Data.quanonex in
 * b4pdir and comparing them with today's date. __ini_checkdate opens the file through htStreams,
 * reads both values, then closes and deletes the stream entry. It then derives today's month, and
 * the year modulo 255, from a dateFormat string. A matching year code with a month difference
 * below 1 sets var__ini_checkflag to "quanonex". A missing file or a failed check sets "soltebex",
 * and a failed check also deletes the file and shows a message box.
 */
namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Carries the outcome of __ini_checkdate, "quanonex" or "soltebex"; the method's own
		/// return value is empty on both the normal and the exception path.
		/// </summary>
		private string var__ini_checkflag;
		private string __ini_checkdate()
		{
			string storedMonth = "";
			string storedYearCode = "";
			string today = "";
			string year = "";
			string month = "";
			string monthDiff = "";
			string result;
			try
			{
				if(System.IO.File.
					Exists(System.IO.Path.Combine(b4pdir,"Data.quanonex")).
					ToString(cul).ToLower(cul) == "true")
				{
					htStreams.Add("_ini_c1",new CStreamRandom(System.IO.Path.Combine(b4pdir,"Data.quanonex"),System.IO.FileMode.OpenOrCreate,System.IO.FileAccess.ReadWrite));
					storedMonth = Other.
						GetByte((System.IO.FileStream)htStreams["_ini_c1"],0).
						ToString(cul);
					storedYearCode = Other.
						GetByte((System.IO.FileStream)htStreams["_ini_c1"],4).
						ToString(cul);
					// The stream is closed and removed from htStreams before the date checks, so
					// the file is no longer held open when the delete calls below run.
					if (htStreams.Contains("_ini_c1"))
					{
						((IStream)htStreams["_ini_c1"]).Close();
						htStreams.Remove("_ini_c1");System.GC.Collect();
					}
					today = new System.DateTime((long)(double)System.DateTime.Now.Ticks).ToString(dateFormat,cul);
					// These offsets assume dateFormat puts a two-digit month at index 0 and a
					// four-digit year at index 6, as in MM/dd/yyyy; another format yields wrong
					// values or an exception.
					year = Other.SubString(today,6,4);
					month = Other.SubString(today,0,2);
					// For example, 2024 % 255 gives 239, which must equal storedYearCode for the
					// check to pass.
					year = ((year == "" ? 0 : double.Parse(year,cul)) % 255).ToString(cul);
					monthDiff = ((month == "" ? 0 : double.Parse(month,cul)) - (storedMonth == "" ? 0 : double.Parse(storedMonth,cul))).ToString(cul);
					if (CompareEqual(year,storedYearCode))
					{
						// With a stored month of 5, today's month 5 gives 0 and passes, while 6
						// gives 1 and fails; a negative difference also passes.
						if ((monthDiff == "" ? 0 : double.Parse(monthDiff,cul)) < 1)
						{
							var__ini_checkflag = "quanonex";
						}
						else
						{
							System.IO.File.
								Delete(System.IO.Path.Combine(b4pdir,"Data.quanonex"));
							((System.Windows.Forms.DialogResult)System.
								Windows.
								Forms.
								MessageBox.
								Show("Please connect QQ:100000001!","",System.
									Windows.
									Forms.
									MessageBoxButtons.OK,System.
									Windows.
									Forms.
									MessageBoxIcon.Question,System.
									Windows.
									Forms.
									MessageBoxDefaultButton.Button1)).
								ToString(cul);
							var__ini_checkflag = "soltebex";
						}
					}
					else
					{
						System.IO.File.Delete(System.IO.Path.Combine(b4pdir,"Data.quanonex"));
						((System.Windows.Forms.DialogResult)System.
							Windows.
							Forms.
							MessageBox.
							Show("Please connect QQ:100000001!","",System.
								Windows.
								Forms.
								MessageBoxButtons.OK,System.
								Windows.
								Forms.
								MessageBoxIcon.Question,System.
								Windows.
								Forms.
								MessageBoxDefaultButton.Button1)).
							ToString(cul);
						var__ini_checkflag = "soltebex";
					}
				}
				else
				{
					var__ini_checkflag = "soltebex";
				}
				result = "";
			}
			catch (System.Exception ex)
			{
				// Any exception, such as a parse failure, is reported here and leaves
				// var__ini_checkflag unchanged.
				ShowError(ex,"_ini_checkdate");
				result = "";
			}
			return result;
			
		}
	}
}
