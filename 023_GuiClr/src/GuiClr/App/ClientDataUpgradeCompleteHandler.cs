/*
 * Reports upgrade completion as a dictionary that maps each cluster id to its error.
 */
using System.Collections.Generic;
using EagleClr;

namespace GuiClr.App
{
    public delegate void ClientDataUpgradeCompleteHandler(Dictionary<ClusterGid, Error> results);
}
