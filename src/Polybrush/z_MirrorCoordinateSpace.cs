namespace Polybrush {
	/// <summary>
	/// Which coordinate space should mirrored brush symmetry computations happen in.
	/// </summary>
	public enum z_MirrorCoordinateSpace
	{
		/// <summary>
		/// World is 0, so it is the default value.
		/// </summary>
		World,
		Camera
	}
}
