/*
 * Direction options: brush normal, vertex normal, or fixed world-style axes.
 */
namespace Polybrush {
	public enum z_Direction {
		BrushNormal,
		VertexNormal,
		Up,
		Right,
		Forward
	}
}
