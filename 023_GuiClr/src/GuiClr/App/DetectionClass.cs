namespace GuiClr.App
{
    /// <summary>
    /// Values 5 and 6 are not used; face is 7.
    /// </summary>
    public enum DetectionClass
    {
        unknown = 0,
        person = 1,
        vehicle = 2,
        suspicious = 3,
        weapon = 4,
        face = 7,
        /// <summary>One past the highest class, as the native enum's MaxValue.</summary>
        MaxValue = 8,
        // The names 029's overlays, menus and object type picker use; a non-target detection has a value of its own.
        Person = person,
        Vehicle = vehicle,
        MrdcPerson = person,
        MrdcVehicle = vehicle,
        Unclassified = unknown,
        NonTarget = 5,
        // The names 034's facet search compares an uploaded image's object class with.
        Human = person,
        Car = vehicle,
        Face = face,
        // The native names 034's classified-object search uses.
        eClass_Person = person,
        eClass_Vehicle = vehicle,
        // The names the motion detection page (021) builds its object type tree with.
        HumanType = person,
        VehicleType = vehicle,
    }
}
