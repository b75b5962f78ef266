namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Flags representing the analytic object types.
	/// </summary>
	[System.Flags]
	public enum AnalyticObjectTypes
	{
		/// <summary>
		/// Unknown type.
		/// </summary>
		Unknown =       0x00000000,
		/// <summary>
		/// Person type.
		/// </summary>
		Person =        0x00000001,
		/// <summary>
		/// Vehicle type.
		/// </summary>
		Vehicle =       0x00000002,
		/// <summary>
		/// Suspicious type.
		/// </summary>
		Suspicious =    0x00000004,
		/// <summary>
		/// Boat type.
		/// </summary>
		Boat =          0x00000008,
		/// <summary>
		/// Face type.
		/// </summary>
		Face =          0x00000010,
		// The analytics setup pages' (021) names: no type ticked, a person (human) and a vehicle.
		None = Unknown,
		Nothing = Unknown,
		person = Person,
		Human = Person,
		vehicle = Vehicle,
	}
}
