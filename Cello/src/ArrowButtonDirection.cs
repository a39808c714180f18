/*
 * The four directions an arrow button can point.
 */
namespace Cello
{
	public enum ArrowButtonDirection
	{
		Up,
		Down,
		Left,
		Right
	}
}
