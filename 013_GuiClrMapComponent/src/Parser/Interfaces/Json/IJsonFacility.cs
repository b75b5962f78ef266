/*
 * JSON facility record holding a version, an id, a file date, a mode typed by JsonFacility, and
 * its footprint, with a validity check.
 */
using System;
using GuiClr.MapComponent.Parser.Json;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonFacility
    {
        string Version { get; }
        string Id { get; }
        DateTime FileDate { get; }
        JsonFacility.JsonFacilityMode Mode { get; }
        IJsonFootPrint FootPrint { get; }

        bool IsValid();
    }
}
