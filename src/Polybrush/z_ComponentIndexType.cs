namespace Polybrush
{
	/// <summary>
	/// Parameter for selection methods - tells them whether to use Color, Vector, or Index methods
	/// </summary>
	public enum z_ComponentIndexType
	{
		/// <summary>
		/// Vector is 0, so it is the default value.
		/// </summary>
		Vector,
		Color,
		Index
	}
}
