using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using App.Banner;

// the host program: a form that shows the banner.
class Program {
	static void Main(string[] a) {
		Form f=new Form();
		MenuItem m=new MenuItem("Background image");
		f.Menu=new MainMenu(new MenuItem[] {m});
		f.ClientSize=new Size(400, 480);
		// the table: strings 0 to 8.
		byte[] t=Encoding.UTF8.GetBytes("SplashBanner\0\0Example host program\0Version 1.0\0Close\0Visit the project page\0.\0DejaVu Sans\0Background");
		// the first argument is the path of a close bitmap.
		SplashBanner s=new SplashBanner(t, -Color.Black.ToArgb(), (Icon)SystemIcons.Application.Clone(), a.Length > 0 ? new Bitmap(a[0]) : null, -Color.White.ToArgb(), -Color.SteelBlue.ToArgb(), new WaitCallback(L), m);
		m.Click+=new EventHandler(delegate {
			m.Checked=!m.Checked;
			s.Invalidate();
		});
		s.Disposed+=new EventHandler(delegate {f.Close();});
		s.Size=f.ClientSize;
		f.Controls.Add(s);
		Application.Run(f);
	}
	// the link callback
	static void L(object a) {Console.WriteLine("link clicked");}
}
