namespace Polybrush {
	/// <summary>
	/// Where does the paint object come from (imported into Polybrush from a file, instantiated from a prefab, or part of the live scene).
	/// </summary>
	public enum z_ModelSource
	{
		/// <summary>
		/// Imported is 0, so it is the default value.
		/// </summary>
		Imported,
		Asset,
		Scene
	}
}
