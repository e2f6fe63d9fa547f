using System.Drawing;
using System.Windows.Forms;

namespace B {
	public class ImageButton: Button {
		// the bitmap shown in place of the text
		public Bitmap A {
			get {return (Bitmap)Image;}
			set {Image=value;}
		}
	}
}
