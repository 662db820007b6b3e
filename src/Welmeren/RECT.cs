/*
 * Rectangle held as four int edges: left, top, right, bottom.
 */
namespace Welmeren
{
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
}
