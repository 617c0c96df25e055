namespace Polybrush {

	/// <summary>
	/// Which axis (if any) should painting strokes be mirrored across.
	/// Definition is in brush space.
	/// </summary>
	public enum z_BrushMirror
	{
		/// <summary>
		/// None is 0, so it is the default value.
		/// </summary>
		None,
		X,
		Y,
		Z
	}
}
