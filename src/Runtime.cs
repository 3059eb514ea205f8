/*
 * Helper classes of the program: the name-to-object table, the stream wrappers that CloseProgram
 * closes as IStream, the routine delegates that htSubs holds, and Other, which reads embedded
 * bitmaps, bytes of a file and substrings, and starts other programs.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;

namespace Telnorel
{
	public delegate string del0();
	public delegate string del1(string a);
	public delegate string del2(string a, string b);
	public delegate string del3(string a, string b, string c);

	public class CHtControls : Hashtable { }

	public class CCompareNumbers : IComparer
	{
		public int Compare(object x, object y)
		{
			return double.Parse(x.ToString(), b4p.cul).CompareTo(double.Parse(y.ToString(), b4p.cul));
		}
	}

	public interface IStream
	{
		void Close();
	}

	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path, Encoding encoding) : base(path, encoding) { }
	}

	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) { }
	}

	public class CStreamRandom : FileStream, IStream
	{
		public CStreamRandom(string path, FileMode mode, FileAccess access) : base(path, mode, access) { }
	}

	public class Other
	{
		public Other(b4p owner) { }

		public Bitmap GetBitmapFromResource(string name)
		{
			using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
				return new Bitmap(new Bitmap(s));
		}

		public Bitmap GetBitmapFromString(object image)
		{
			return (Bitmap)image;
		}

		/// <summary>The byte at pos, or 0 past the end of the file.</summary>
		public int GetByte(FileStream stream, long pos)
		{
			stream.Seek(pos, SeekOrigin.Begin);
			int b = stream.ReadByte();
			return b < 0 ? 0 : b;
		}

		/// <summary>Up to length characters from start; fewer when the text ends first.</summary>
		public string SubString(string s, int start, int length)
		{
			return s.Substring(start, Math.Min(length, s.Length - start));
		}

		public void Shell(string file, string args)
		{
			Process.Start(file, args);
		}
	}
}
