/*
 * Two painting modes, Brush and Fill, with implicit values 0 and 1.
 */
namespace Polybrush {

	public enum z_PaintMode
	{
		Brush,
		Fill
	}
}
