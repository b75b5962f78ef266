namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Flags representing the analytic object subtypes.
	/// </summary>
	[System.Flags]
	public enum AnalyticObjectSubtypes : ulong
	{
		/// <summary>
		/// Unknown subtype.
		/// </summary>
		Unknown =               0x0000000000000000,
		/// <summary>
		/// Human body subtype.
		/// </summary>
		HumanBody =             0x0000000000000001,
		/// <summary>
		/// Human face subtype.
		/// </summary>
		HumanFace =             0x0000000000000002,
		/// <summary>
		/// Vehicle bicycle subtype
		/// </summary>
		VehicleBicycle =        0x0000000001000000,
		/// <summary>
		/// Vehicle motorcycle subtype.
		/// </summary>
		VehicleMotorcycle =     0x0000000002000000,
		/// <summary>
		/// Vehicle car subtype.
		/// </summary>
		VehicleCar =            0x0000000004000000,
		/// <summary>
		/// Vehicle boat subtype.
		/// </summary>
		VehicleBoat =           0x0000000008000000,
		/// <summary>
		/// Vehicle truck subtype.
		/// </summary>
		VehicleTruck =          0x0000000010000000,
		/// <summary>
		/// Vehicle bus subtype.
		/// </summary>
		VehicleBus =            0x0000000020000000,
		// The analytics setup pages' (021) names for no subtype ticked and the vehicle subtypes.
		None = Unknown,
		Nothing = Unknown,
		Bicycle = VehicleBicycle,
		VehicleBicycling = VehicleBicycle,
		Motorcycle = VehicleMotorcycle,
		VehicleMotorcycling = VehicleMotorcycle,
		Car = VehicleCar,
		Boat = VehicleBoat,
		Truck = VehicleTruck,
		Bus = VehicleBus,
	}
}
