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
		private Hashtable n;
		// the callback for the link
		private WaitCallback p;
		// the background image
		private Image w;
		// the menu item that selects the background image
		private MenuItem x;
		private Bitmap C(short a) {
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
			n=ResourceLoader.D(ref a, null, typeof(SplashBanner));
			// The colour arguments arrive negated. Opaque colours have negative ARGB values, so
			// opaque black (-16777216) is passed as 16777216.
			BackColor=Color.FromArgb(-e);
			ForeColor=Color.FromArgb(-b);
			// Layout only runs when a parent is assigned, so Size must be set before then. Later
			// resizes do not move the children.
			ParentChanged+=new EventHandler(H);
			Font=new Font(F(7), 11F, FontStyle.Regular);
			i=new Label();
			j=new Label();
			m=new PictureBox();
			o=new Label();
			l=new PictureBox();
			k=new ImageButton();
			// load the about image.
			m.Image=C(0);
			m.Size=m.Image.Size;
			m.SizeMode=PictureBoxSizeMode.CenterImage;
			m.Cursor=Cursors.Hand;
			m.Click+=new EventHandler(K);
			p=g;
			// load the logo.
			l.Image=GradientPainter.E(c, BackColor);
			// The icon is disposed here, so the caller must not use it afterwards.
			c.Dispose();
			l.Size=new Size(48, 48);
			l.SizeMode=PictureBoxSizeMode.StretchImage;
			// a close button with a bitmap.
			if (d != null) {
				k.A=d;
				k.ForeColor=Color.Black;
				k.Size=k.A.Size;
			}
			// just a close box with text...
			else {
				k.ForeColor=ForeColor;
				k.Size=new Size(56, 24);
				k.Text=F(4);
			}
			k.BackColor=Color.FromArgb(-f);
			k.Click+=new EventHandler(G);
			i.Font=o.Font=k.Font=Font;
			j.Text=F(5);
			j.Cursor=Cursors.Hand;
			j.Font=new Font(Font, FontStyle.Italic);
			j.ForeColor=Color.Blue;
			j.MouseMove+=new MouseEventHandler(I);
			j.MouseLeave+=new EventHandler(J);
			j.Click+=new EventHandler(K);
			i.Text=F(3);
			o.Text=F(2);
			j.TextAlign=ContentAlignment.TopCenter;
			i.TextAlign=ContentAlignment.TopRight;
			o.TextAlign=ContentAlignment.TopRight;
			i.ForeColor=o.ForeColor=ForeColor;
			Controls.Add(k);
			Controls.Add(l);
			Controls.Add(m);
			Controls.Add(j);
			Controls.Add(i);
			Controls.Add(o);
			Paint+=E;
			// load the background image.
			w=C(8);
			x=h;
		}
		private Label i;
		// the link
		private Label j;
		// the close button
		private ImageButton k;
		// the logo
		private PictureBox l;
		// embedded bitmap
		private PictureBox m;
		private Label o;
		private void E(object a, PaintEventArgs b) {
			// x must not be null.
			if (x.Checked && w != null)
				// paint the image in the clipping rectangle.
				b.Graphics.DrawImage(w, b.ClipRectangle, b.ClipRectangle, GraphicsUnit.Pixel);
			else {
				using (GradientPainter f=new GradientPainter(b.Graphics)) {
					f.B(new Rectangle(2, 2, Width-4, Height-4), k.BackColor, BackColor, true);
				}
			}
		}
		// return an embedded string
		private string F(short a) {return (string)n[a];}
		private void G(object a, EventArgs b) {
			// After this, F returns null.
			n.Clear();
			// get rid of the dialog itself.
			Dispose();
		}
		private void H(object a, EventArgs b) {
			if (Parent != null) {
				// horizontal position of the logo and the about image.
				int f=Width-m.Size.Width>>1;
				// line in which the logo and the first text start.
				int g=(Height>>1)-10;
				int h=40;
				int q=8;
				l.Location=new Point(f, g);
				// The shift binds after the subtraction, so this is 4/5 of (g - image height - 7).
				// For g=90 and a height of 30 that gives 42.
				m.Location=new Point(f, (g-m.Image.Height-7 << 2)/5);
				j.Size=new Size(Width-h, h+q);
				h+=2;
				i.Size=o.Size=new Size(Width-((f << 1)+h), Font.Height);
				o.Location=new Point(f+h, g);
				i.Location=new Point(f+h, o.Bottom);
				k.Location=new Point(Width-k.Size.Width >> 1, Height-k.Height-m.Top+7);
				j.Location=new Point(cmargin, g+k.Top >> 1);
			}
		}
		private void I(object a, MouseEventArgs b) {
			// underline the link once, and dispose the font it replaces.
			if (!j.Font.Underline) {
				Font c=j.Font;
				j.Font=new Font(Font, FontStyle.Italic | FontStyle.Underline);
				c.Dispose();
			}
		}
		private void J(object a, EventArgs b) {
			// font without the underline; the underlined one is disposed.
			if (j.Font.Underline) {
				Font c=j.Font;
				j.Font=new Font(Font, FontStyle.Italic);
				c.Dispose();
			}
		}
		// callback of the link and the about image.
		private void K(object a, EventArgs b) {ThreadPool.QueueUserWorkItem(p, null);}
	}
}
