/*
 * Defines an empty class with only a no-op constructor.
 */
using System.Drawing.Imaging;

namespace MIA.Classes
{
	public class FastBitmap {
		public FastBitmap() {
		}
	}
}
