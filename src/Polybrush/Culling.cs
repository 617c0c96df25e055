/*
 * Face-culling modes with distinct bit values 1, 2 and 4.
 */
namespace Polybrush {
	public enum Culling
	{
		Back 	= 1,
		Front 	= 2,
		FrontBack = 4
	}
}
