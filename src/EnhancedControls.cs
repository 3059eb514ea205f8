/*
 * The program's own control runtime: forms, image buttons, images, text boxes, panels, labels,
 * timers and menus that know their b4p instance and their name. AddEvents wires each event to the
 * routine that htSubs holds under "<name>_<event>" (click, buttondown, buttonup, tick, close,
 * show), only where such a key exists. A form draws a back layer (graphics) and, above it, a fore
 * layer (foreGraphics) in which transColor is transparent.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Telnorel.EnhancedControls
{
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}

	/// <summary>Calls a routine of htSubs by its key; missing keys do nothing.</summary>
	internal static class Router
	{
		public static void Call(b4p owner, string key)
		{
			if (owner.htSubs[key] is del0 d) d();
		}

		/// <summary>Hooks an event to "name_evt" when htSubs holds it, or to an added run-time route.</summary>
		public static void Hook(b4p owner, string name, Hashtable extra, string evt, Action<EventHandler> add)
		{
			string key = (string)extra[evt] ?? name + "_" + evt;
			if (owner.htSubs.ContainsKey(key)) add((s, e) => Call(owner, key));
		}
	}

	public class CEnhancedForm : Form, IEnhancedControl
	{
		private readonly b4p owner;
		private readonly Hashtable extra = new Hashtable();
		private readonly Bitmap back, fore;
		private readonly ImageAttributes key = new ImageAttributes();
		public string name = "";
		public Graphics graphics, foreGraphics;
		public bool ForeLayer;

		public CEnhancedForm(b4p owner)
		{
			this.owner = owner;
			ClientSize = new Size(owner.screenX, owner.screenY);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			back = new Bitmap(owner.screenX, owner.screenY);
			fore = new Bitmap(owner.screenX, owner.screenY);
			graphics = Graphics.FromImage(back);
			foreGraphics = Graphics.FromImage(fore);
			foreGraphics.Clear(owner.transColor);
			key.SetColorKey(owner.transColor, owner.transColor);
			DoubleBuffered = true;
		}

		public Bitmap MyBitmap
		{
			set { graphics.DrawImage(value, 0, 0, back.Width, back.Height); Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawImage(back, 0, 0);
			if (ForeLayer) e.Graphics.DrawImage(fore, new Rectangle(0, 0, fore.Width, fore.Height), 0, 0, fore.Width, fore.Height, GraphicsUnit.Pixel, key);
			base.OnPaint(e);
		}

		/// <summary>The first form shown before the message loop becomes the one Application.Run shows.</summary>
		public new void Show()
		{
			if (owner.shownForm == null) {
				owner.shownForm = this;
				owner.mainForm = this;
			} else {
				base.Show();
				Activate();
			}
		}

		public void show() { Show(); }
		public void close() { Close(); }

		/// <summary>A box (filled or outlined) from corner to corner, or a line.</summary>
		public void line(Graphics g, int x1, int y1, int x2, int y2, Color color, bool box, bool fill)
		{
			var r = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
			if (box && fill) g.FillRectangle(new SolidBrush(color), r.X, r.Y, r.Width + 1, r.Height + 1);
			else if (box) g.DrawRectangle(new Pen(color), r);
			else g.DrawLine(new Pen(color), x1, y1, x2, y2);
			Invalidate();
		}

		public void circle(Graphics g, int x, int y, int radius, Color color, bool fill)
		{
			if (fill) g.FillEllipse(new SolidBrush(color), x - radius, y - radius, 2 * radius, 2 * radius);
			else g.DrawEllipse(new Pen(color), x - radius, y - radius, 2 * radius, 2 * radius);
			Invalidate();
		}

		public void drawString(Graphics g, string text, double size, int x1, int y1, int x2, int y2, Color color)
		{
			using (var font = new Font(Font.FontFamily, (float)size))
				g.DrawString(text, font, new SolidBrush(color), new RectangleF(x1, y1, x2 - x1, y2 - y1));
			Invalidate();
		}

		public void drawImage(Graphics g, Bitmap image, int x, int y)
		{
			g.DrawImage(image, x, y);
			Invalidate();
		}

		public void AddRunTimeEvent(string eventName, string subName) { extra[eventName] = subName; AddEvents(); }

		public void AddEvents()
		{
			Router.Hook(owner, name, extra, "close", h => FormClosed += (s, e) => h(s, e));
			Router.Hook(owner, name, extra, "show", h => VisibleChanged += (s, e) => { if (Visible) h(s, e); });
			Router.Hook(owner, name, extra, "click", h => Click += h);
		}
	}

	public class CEnhancedImageButton : PictureBox, IEnhancedControl
	{
		protected readonly b4p owner;
		protected readonly Hashtable extra = new Hashtable();
		public string name = "";
		public bool Transparent;
		public CEnhancedImageButton(b4p owner) { this.owner = owner; }
		public Bitmap MyBitmap { get { return (Bitmap)Image; } set { Image = value; } }
		public string imageMode { set { SizeMode = value == "cStretchImage" ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.CenterImage; } }
		public void AddRunTimeEvent(string eventName, string subName) { extra[eventName] = subName; AddEvents(); }
		public void AddEvents()
		{
			Router.Hook(owner, name, extra, "click", h => Click += h);
			Router.Hook(owner, name, extra, "buttondown", h => MouseDown += (s, e) => h(s, e));
			Router.Hook(owner, name, extra, "buttonup", h => MouseUp += (s, e) => h(s, e));
		}
	}

	public class CEnhancedImage : CEnhancedImageButton
	{
		public CEnhancedImage(b4p owner) : base(owner) { }
		public string MyImageMode { set { imageMode = value; } }
	}

	public class CEnhancedButton : Button, IEnhancedControl
	{
		private readonly b4p owner;
		private readonly Hashtable extra = new Hashtable();
		public string name = "";
		public CEnhancedButton(b4p owner) { this.owner = owner; }
		public void AddRunTimeEvent(string eventName, string subName) { extra[eventName] = subName; AddEvents(); }
		public void AddEvents() { Router.Hook(owner, name, extra, "click", h => Click += h); }
	}

	public class CEnhancedTextBox : TextBox, IEnhancedControl
	{
		private readonly b4p owner;
		private readonly Hashtable extra = new Hashtable();
		public string name = "";
		public CEnhancedTextBox(b4p owner) { this.owner = owner; }
		public bool multiline { set { Multiline = value; } }
		public void AddRunTimeEvent(string eventName, string subName) { extra[eventName] = subName; AddEvents(); }
		public void AddEvents()
		{
			Router.Hook(owner, name, extra, "gotfocus", h => GotFocus += h);
			Router.Hook(owner, name, extra, "lostfocus", h => LostFocus += h);
		}
	}

	public class CEnhancedPanel : Panel, IEnhancedControl
	{
		private readonly b4p owner;
		private readonly Hashtable extra = new Hashtable();
		public string name = "";
		public CEnhancedPanel(b4p owner) { this.owner = owner; }
		public void AddRunTimeEvent(string eventName, string subName) { extra[eventName] = subName; AddEvents(); }
		public void AddEvents() { Router.Hook(owner, name, extra, "click", h => Click += h); }
	}

	public class CEnhancedLabel : Label
	{
		public string name = "";
		public bool Transparent;
		public CEnhancedLabel(b4p owner) { }
		public bool MyEnabled { set { Enabled = value; } }
	}

	public class CEnhancedTimer : Timer, IEnhancedControl
	{
		private readonly b4p owner;
		private readonly Hashtable extra = new Hashtable();
		public string name = "";
		public CEnhancedTimer(b4p owner) { this.owner = owner; }
		public void AddRunTimeEvent(string eventName, string subName) { extra[eventName] = subName; AddEvents(); }
		public void AddEvents() { Router.Hook(owner, name, extra, "tick", h => Tick += h); }
	}

	public class CEnhancedMenu : MenuItem, IEnhancedControl
	{
		private readonly b4p owner;
		private readonly Hashtable extra = new Hashtable();
		public string name = "";
		public CEnhancedMenu(b4p owner) { this.owner = owner; }

		/// <summary>Puts this entry under the form or menu that htControls holds under parentKey.</summary>
		public void AddToObject(string parentKey)
		{
			object parent = owner.htControls[parentKey];
			if (parent is Form form) {
				Size client = form.ClientSize;
				if (form.Menu == null) form.Menu = new MainMenu();
				form.Menu.MenuItems.Add(this);
				// The form keeps its client size, so the menu bar takes no room from the controls.
				form.ClientSize = client;
			} else {
				((MenuItem)parent).MenuItems.Add(this);
			}
		}

		public void AddRunTimeEvent(string eventName, string subName) { extra[eventName] = subName; AddEvents(); }
		public void AddEvents() { Router.Hook(owner, name, extra, "click", h => Click += h); }
	}

	/// <summary>Routes events of objects that are not controls, found by name in htShemotAzamim.</summary>
	public class CEnhancedObject
	{
		private readonly b4p owner;
		private readonly Hashtable routes = new Hashtable();
		public Hashtable htShemotAzamim = new Hashtable();
		public CEnhancedObject(b4p owner) { this.owner = owner; }

		/// <summary>Finds "__module_name" (name lower-cased) in htControls.</summary>
		public object GetControlStringOrRef(string module, string name)
		{
			return owner.htControls["__" + module + "_" + name.ToLower()];
		}

		public void AddRunTimeEvent(object target, string name, string eventName, string subName)
		{
			routes[name + "_" + eventName.ToLower()] = subName;
		}

		/// <summary>Runs the routine registered for the sender's name: "name_event" in htSubs.</summary>
		public void MetapelEruim(object sender, EventArgs e)
		{
			string name = (string)htShemotAzamim[sender];
			if (name == null) return;
			foreach (DictionaryEntry de in routes)
				if (((string)de.Key).StartsWith(name + "_")) { Router.Call(owner, (string)de.Value); return; }
			foreach (string key in owner.htSubs.Keys)
				if (key.StartsWith(name + "_")) { Router.Call(owner, key); return; }
		}
	}
}
