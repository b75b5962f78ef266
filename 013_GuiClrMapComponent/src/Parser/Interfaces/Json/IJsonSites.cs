/*
 * Holds the site list as concrete JsonSite objects rather than the site interface.
 */
using System.Collections.Generic;
using GuiClr.MapComponent.Parser.Json;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonSites
    {
        List<JsonSite> Sites { get; }
    }
}
