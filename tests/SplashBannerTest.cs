/*
 * Tests SplashBanner with NUnit. N builds each banner from a zero-separated string table and a
 * 16x16 icon, then hosts it on a new form. Protected handlers such as OnClick are raised through
 * reflection by R, and P renders the control with DrawToBitmap to read a single pixel. W counts
 * only callbacks that run on thread-pool threads, which lets Link wait on n for asynchronous link
 * callbacks. The menu item h and the counter n are fields shared by every banner this fixture
 * instance builds.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

using App.Banner;

[TestFixture]
public class SplashBannerTest {
	private MenuItem h=new MenuItem();
	private int n;
	// a banner of 400x200 on a form; the close colour is red and the back colour blue.
	private SplashBanner N(string a, Bitmap d) {
		byte[] t=Encoding.UTF8.GetBytes("SplashBanner\0\0one\0two\0Close\0link\0.\0DejaVu Sans\0"+a);
		// an icon with one black pixel at 3,3, the rest transparent
		Bitmap i=new Bitmap(16, 16);
		i.SetPixel(3, 3, Color.Black);
		// Each colour is passed as its negated ARGB value, so black's -16777216 goes in as
		// 16777216.
		SplashBanner s=new SplashBanner(t, -Color.Black.ToArgb(), Icon.FromHandle(i.GetHicon()), d, -Color.Blue.ToArgb(), -Color.Red.ToArgb(), new WaitCallback(W), h);
		s.Size=new Size(400, 200);
		new Form().Controls.Add(s);
		return s;
	}
	private void W(object a) {
		// A callback run synchronously on the test thread is not counted, so Link fails unless
		// both clicks dispatch to the pool.
		if (Thread.CurrentThread.IsThreadPoolThread)
			Interlocked.Increment(ref n);
	}
	// raise a protected event method of a control.
	private static void R(Control a, string b, EventArgs c) {
		a.GetType().GetMethod(b, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(a, new object[] {c});
	}
	private static Color P(SplashBanner a, int x, int y) {
		Bitmap b=new Bitmap(a.Width, a.Height);
		a.DrawToBitmap(b, new Rectangle(0, 0, a.Width, a.Height));
		return b.GetPixel(x, y);
	}
	[Test]
	public void Show() {
		SplashBanner s=N("Background", null);
		// The asserts fix the child order: close button 0, logo 1, title image 2, link 3, then the
		// table's second and first strings.
		Assert.AreEqual("link", s.Controls[3].Text);
		Assert.AreEqual("two", s.Controls[4].Text);
		Assert.AreEqual("one", s.Controls[5].Text);
		Assert.AreEqual("DejaVu Sans", s.Controls[5].Font.Name);
		PictureBox m=(PictureBox)s.Controls[2];
		Assert.AreEqual(new Size(240, 30), m.Image.Size);
		Assert.AreEqual(42, m.Top);
		PictureBox l=(PictureBox)s.Controls[1];
		Assert.AreEqual(new Size(48, 48), l.Size);
		Assert.AreEqual(Color.Blue.ToArgb(), ((Bitmap)l.Image).GetPixel(0, 0).ToArgb());
		Assert.AreEqual(Color.Black.ToArgb(), ((Bitmap)l.Image).GetPixel(3, 3).ToArgb());
	}
	[Test]
	public void Background() {
		SplashBanner s=N("Background", null);
		Color c=P(s, 5, 3);
		// A reddish top and a bluish bottom show a vertical gradient from the close colour to the
		// back colour.
		Assert.That(c.R > 240 && c.B < 15, c.ToString());
		c=P(s, 5, 196);
		Assert.That(c.B > 240 && c.R < 15, c.ToString());
		h.Checked=true;
		Assert.AreEqual(Color.White.ToArgb(), P(s, 5, 3).ToArgb());
		c=P(N("None", null), 5, 3);
		Assert.That(c.R > 240 && c.B < 15, c.ToString());
	}
	[Test]
	public void Close() {
		SplashBanner s=N("Background", null);
		Assert.AreEqual("Close", s.Controls[0].Text);
		Assert.AreEqual(new Size(56, 24), s.Controls[0].Size);
		Assert.AreEqual(new Size(20, 10), N("Background", new Bitmap(20, 10)).Controls[0].Size);
		Control f=s.Parent;
		R(s.Controls[0], "OnClick", EventArgs.Empty);
		Assert.That(s.IsDisposed);
		Assert.That(!f.Controls.Contains(s));
	}
	[Test]
	public void Link() {
		SplashBanner s=N("Background", null);
		Control j=s.Controls[3];
		Font f=j.Font;
		MouseEventArgs e=new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0);
		R(j, "OnMouseMove", e);
		Font g=j.Font;
		// more moves keep the font; the replaced one is disposed.
		R(j, "OnMouseMove", e);
		Assert.AreSame(g, j.Font);
		// Font.ToHfont throws ArgumentException on a disposed font, which shows that the first
		// font was disposed.
		Assert.Throws<ArgumentException>(delegate {f.ToHfont();});
		Assert.AreEqual(FontStyle.Italic | FontStyle.Underline, j.Font.Style);
		R(j, "OnMouseLeave", EventArgs.Empty);
		Assert.AreEqual(FontStyle.Italic, j.Font.Style);
		R(j, "OnClick", EventArgs.Empty);
		R(s.Controls[2], "OnClick", EventArgs.Empty);
		for (int i=0; i < 100 && n < 2; i++)
			Thread.Sleep(50);
		// The extra wait lets any third callback arrive, so the exact count of 2 is checked.
		Thread.Sleep(100);
		Assert.AreEqual(2, n);
	}
}
