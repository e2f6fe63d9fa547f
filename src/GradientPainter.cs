using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace B {
	public class GradientPainter: IDisposable {
		// the graphics of the paint event, not disposed here
		private Graphics g;
		private Brush h;
		public GradientPainter(Graphics a) {g=a;}
		// the logo: the icon over a bitmap of its size filled with b.
		public static Bitmap E(Icon a, Color b) {
			Bitmap c=new Bitmap(a.Width, a.Height);
			using (Graphics d=Graphics.FromImage(c)) {
				d.Clear(b);
				d.DrawIcon(a, 0, 0);
			}
			return c;
		}
		// fill a with a gradient from b to c, vertical when d is set.
		public void B(Rectangle a, Color b, Color c, bool d) {
			h=new LinearGradientBrush(a, b, c, d ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal);
			g.FillRectangle(h, a);
		}
		public void Dispose() {
			if (h != null)
				h.Dispose();
		}
	}
}
