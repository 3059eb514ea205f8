/*
 * Stand-ins for small outside libraries the program uses: Bitwise (string to UTF-8 bytes),
 * BinaryFile (writes bytes to a stream), FormLib (password boxes), Door (holds a control),
 * ProgressBar and Common.Crypto (created by the login form).
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Bitwise
{
	public class Bitwise
	{
		public byte[] StringToBytes(string s, int start, int count)
		{
			return Encoding.UTF8.GetBytes(s.Substring(start, count));
		}
	}
}

namespace BinaryFile
{
	public class BinaryFile
	{
		private readonly Stream stream;
		public BinaryFile(Stream stream, bool unicode) { this.stream = stream; }
		public void WriteBytes(byte[] data) { stream.Write(data, 0, data.Length); stream.Flush(); }
	}
}

namespace FormLib
{
	public class FormLib
	{
		public FormLib(Form form, object owner) { }
		public void SetPasswordTextBox(TextBox box) { box.PasswordChar = '*'; }
	}
}

namespace Door
{
	public class Object
	{
		public Control Value;
		public Object(bool b) { }
		public void FromControl(Control control) { Value = control; }
	}
}

namespace ProgressBar
{
	public class ProgressBar : System.Windows.Forms.ProgressBar
	{
		public ProgressBar(Form form, int left, int top, int width, int height)
		{
			SetBounds(left, top, width, height);
			form.Controls.Add(this);
		}
	}
}

namespace Common
{
	public class Crypto { }
}
