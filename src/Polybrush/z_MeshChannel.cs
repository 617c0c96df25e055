namespace Polybrush
{
	/// <summary>
	/// Which mesh component (uv0 - uv4, vertex color, or tangent) should a brush or texture operation target.
	/// </summary>
	public enum z_MeshChannel
	{
		/// <summary>
		/// -1 means no channel. The default value 0 is UV0, not Null.
		/// </summary>
		Null = -1,
		UV0 = 0,
		/// <summary>
		/// Values are slot positions, not UV numbers: UV2 is 1 and UV4 is 3.
		/// </summary>
		UV2 = 1,
		UV3 = 2,
		UV4 = 3,
		Color = 4,
		Tangent = 5
	};
}
