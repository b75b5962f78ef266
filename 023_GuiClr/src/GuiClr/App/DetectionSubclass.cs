/*
 * Object subclasses, numbered in blocks of a thousand. Human subclasses start at 1000 and vehicle
 * subclasses at 2000, and each thousands digit equals DetectionClass's person (1) or vehicle (2).
 * The members after endOfVehicle are aliases for other parts and add no new values.
 */
namespace GuiClr.App
{
    public enum DetectionSubclass
    {
        /// <summary>
        /// Zero is the unknown value for both blocks and is also the enum's default.
        /// </summary>
        unknown = 0,

        // person subclass
        humanUnknown = 1000,
        humanBody = 1001,
        humanFace = 1002,
        /// <summary>
        /// This is one past humanFace, so the human block spans 1000 to 1002.
        /// </summary>
        endOfHuman = 1003,

        // vehicle subclass
        vehicleUnknown = 2000,
        vehicleBicycle = 2001,
        vehicleMotorcycle = 2002,
        vehicleCar = 2003,
        vehicleBoat = 2004,
        vehicleTruck = 2005,
        vehicleBus = 2006,
        /// <summary>
        /// This is one past vehicleBus (2006), so the vehicle block spans 2000 to 2006. A new
        /// subclass at 2007 would take this value.
        /// </summary>
        endOfVehicle = 2007,
        // The names 029's overlays and object type picker use.
        Bicycle = vehicleBicycle,
        Motorcycle = vehicleMotorcycle,
        Car = vehicleCar,
        Truck = vehicleTruck,
        Bus = vehicleBus,
        Boat = vehicleBoat,
        VehicleBicycle = vehicleBicycle,
        VehicleMotorcycle = vehicleMotorcycle,
        VehicleCar = vehicleCar,
        VehicleTruck = vehicleTruck,
        VehicleBus = vehicleBus,
        VehicleBoat = vehicleBoat,
        MrdsVehicleBicycle = vehicleBicycle,
        MrdsVehicleMotorcycle = vehicleMotorcycle,
        MrdsVehicleCar = vehicleCar,
        MrdsVehicleTruck = vehicleTruck,
        MrdsVehicleBus = vehicleBus,
        MrdsVehicleBoat = vehicleBoat,
        // The native names 034's classified-object search uses.
        eSubclass_CivilianVehicle_Bicycle = vehicleBicycle,
        eSubclass_CivilianVehicle_Motorcycle = vehicleMotorcycle,
        eSubclass_CivilianVehicle_Car = vehicleCar,
        eSubclass_CivilianVehicle_Boat = vehicleBoat,
        eSubclass_CivilianVehicle_Truck = vehicleTruck,
        eSubclass_CommercialVehicle_Bus = vehicleBus,
        // The names the motion detection page (021) builds its object type tree with.
        BicyclingType = vehicleBicycle,
        MotorcyclingType = vehicleMotorcycle,
        CarType = vehicleCar,
        BoatType = vehicleBoat,
        TruckType = vehicleTruck,
        BusType = vehicleBus
    }
}
