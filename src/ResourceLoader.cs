using System;
using System.Collections;
using System.Text;

namespace A {
	public class ResourceLoader {
		// the strings of a, separated by a zero byte, keyed by their number.
		public static Hashtable D(ref byte[] a, object b, Type c) {
			Hashtable d=new Hashtable();
			string[] e=Encoding.UTF8.GetString(a).Split('\0');
			for (short f=0; f<e.Length; f++)
				d[f]=e[f];
			return d;
		}
	}
}
