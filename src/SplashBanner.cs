using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using A;
using B;

namespace App.Banner {
	public class SplashBanner: Control {
		private const short idbitmap=7;
		private const short cforegr=2;
		private const short ctextid=4;
		private const short cmargin=20;
		private const short cmyhead=56;
		private Hashtable table;
		// the callback for the link
		private WaitCallback callback;
		// the background image
		private Image background;
		// the menu item that selects the background image
		private MenuItem item;
		private Bitmap Load(short a) {
			Assembly f=Assembly.GetExecutingAssembly();
			string g=f.GetModules()[0].Name;
			// This keeps the name up to the last separator. If there is none, the prefix is empty.
			g=g.Substring(0, g.LastIndexOf(F(6))+1);
			ResourceManager h=new ResourceManager(g+F(0), f);
			Bitmap q=(Bitmap)h.GetObject(F(a));
			h.ReleaseAllResources();
			return q;
		}
		public SplashBanner(byte[] a, int b, Icon c, Bitmap d, int e, int f, WaitCallback g, MenuItem h) {
			// load all embedded strings.
			table=ResourceLoader.D(ref a, null, typeof(SplashBanner));
			// The colour arguments arrive negated. Opaque colours have negative ARGB values, so
			// opaque black (-16777216) is passed as 16777216.
			BackColor=Color.FromArgb(-e);
			ForeColor=Color.FromArgb(-b);
			// Layout only runs when a parent is assigned, so Size must be set before then. Later
			// resizes do not move the children.
			ParentChanged+=new EventHandler(Arrange);
			Font=new Font(F(7), 11F, FontStyle.Regular);
			line2=new Label();
			link=new Label();
			about=new PictureBox();
			line1=new Label();
			logo=new PictureBox();
			close=new ImageButton();
			// load the about image.
			about.Image=Load(0);
			about.Size=about.Image.Size;
			about.SizeMode=PictureBoxSizeMode.CenterImage;
			about.Cursor=Cursors.Hand;
			about.Click+=new EventHandler(K);
			callback=g;
			// load the logo.
			logo.Image=GradientPainter.E(c, BackColor);
			// The icon is disposed here, so the caller must not use it afterwards.
			c.Dispose();
			logo.Size=new Size(48, 48);
			logo.SizeMode=PictureBoxSizeMode.StretchImage;
			// a close button with a bitmap.
			if (d != null) {
				close.A=d;
				close.ForeColor=Color.Black;
				close.Size=close.A.Size;
			}
			// just a close box with text...
			else {
				close.ForeColor=ForeColor;
				close.Size=new Size(56, 24);
				close.Text=F(4);
			}
			close.BackColor=Color.FromArgb(-f);
			close.Click+=new EventHandler(G);
			line2.Font=line1.Font=close.Font=Font;
			link.Text=F(5);
			link.Cursor=Cursors.Hand;
			link.Font=new Font(Font, FontStyle.Italic);
			link.ForeColor=Color.Blue;
			link.MouseMove+=new MouseEventHandler(I);
			link.MouseLeave+=new EventHandler(J);
			link.Click+=new EventHandler(K);
			line2.Text=F(3);
			line1.Text=F(2);
			link.TextAlign=ContentAlignment.TopCenter;
			line2.TextAlign=ContentAlignment.TopRight;
			line1.TextAlign=ContentAlignment.TopRight;
			line2.ForeColor=line1.ForeColor=ForeColor;
			Controls.Add(close);
			Controls.Add(logo);
			Controls.Add(about);
			Controls.Add(link);
			Controls.Add(line2);
			Controls.Add(line1);
			Paint+=Draw;
			// load the background image.
			background=Load(8);
			item=h;
		}
		private Label line2;
		// the link
		private Label link;
		// the close button
		private ImageButton close;
		// the logo
		private PictureBox logo;
		// embedded bitmap
		private PictureBox about;
		private Label line1;
		private void Draw(object a, PaintEventArgs b) {
			// item must not be null.
			if (item.Checked && background != null)
				// paint the image in the clipping rectangle.
				b.Graphics.DrawImage(background, b.ClipRectangle, b.ClipRectangle, GraphicsUnit.Pixel);
			else {
				using (GradientPainter f=new GradientPainter(b.Graphics)) {
					f.B(new Rectangle(2, 2, Width-4, Height-4), close.BackColor, BackColor, true);
				}
			}
		}
		// return an embedded string
		private string F(short a) {return (string)table[a];}
		private void G(object a, EventArgs b) {
			// After this, F returns null.
			table.Clear();
			// get rid of the dialog itself.
			Dispose();
		}
		private void Arrange(object a, EventArgs b) {
			if (Parent != null) {
				// horizontal position of the logo and the about image.
				int f=Width-about.Size.Width>>1;
				// line in which the logo and the first text start.
				int g=(Height>>1)-10;
				int h=40;
				int q=8;
				logo.Location=new Point(f, g);
				// The shift binds after the subtraction, so this is 4/5 of (g - image height - 7).
				// For g=90 and a height of 30 that gives 42.
				about.Location=new Point(f, (g-about.Image.Height-7 << 2)/5);
				link.Size=new Size(Width-h, h+q);
				h+=2;
				line2.Size=line1.Size=new Size(Width-((f << 1)+h), Font.Height);
				line1.Location=new Point(f+h, g);
				line2.Location=new Point(f+h, line1.Bottom);
				close.Location=new Point(Width-close.Size.Width >> 1, Height-close.Height-about.Top+7);
				link.Location=new Point(cmargin, g+close.Top >> 1);
			}
		}
		private void I(object a, MouseEventArgs b) {
			// underline the link once, and dispose the font it replaces.
			if (!link.Font.Underline) {
				Font c=link.Font;
				link.Font=new Font(Font, FontStyle.Italic | FontStyle.Underline);
				c.Dispose();
			}
		}
		private void J(object a, EventArgs b) {
			// font without the underline; the underlined one is disposed.
			if (link.Font.Underline) {
				Font c=link.Font;
				link.Font=new Font(Font, FontStyle.Italic);
				c.Dispose();
			}
		}
		// callback of the link and the about image.
		private void K(object a, EventArgs b) {ThreadPool.QueueUserWorkItem(callback, null);}
	}
}
