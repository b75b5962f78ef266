/*
 * Turns a rule parameter that refers to system-tree objects (devices, web links, saved views,
 * monitors or maps) into display text. The constructor uses the entity flags to pick localized
 * strings and resource keys once. ToString reads either a single gid or a list of gids from the
 * native parameter through GetObjectGid_ or GetObjectGidList_, and it resolves each name with
 * GetObjectName_ against the application's system catalog. It then joins the result to a localized
 * format with %. RemoveUnknownGids_ drops saved-view references that are no longer in the catalog,
 * but only when the parameter shows monitors alone.
 */
using Owl;
using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.SavedViews;
using GuiClr.SystemTree;

namespace GuiClr.Client.RuleMgmt
{

    internal partial class RuleParamSystemTreeObject : RuleParam
    {
        /// <summary>
        /// Chooses the single-gid path or the list path in ToString.
        /// </summary>
        private Boolean m_bSingleObjectSelection;
        /// <summary>
        /// Read by RemoveUnknownGids_ as an exact value, while the constructor tests its flags one
        /// at a time.
        /// </summary>
        private GuiClr.SystemTree.EntityTypes m_entitiesToShow;
        /// <summary>
        /// Returned for an empty list when the rule setting is an action; m_allString is returned
        /// for other settings.
        /// </summary>
        private String m_allActionString;
        private String m_allString;
        /// <summary>
        /// These two hold resource keys, not text, and ToString looks them up each time it formats.
        /// </summary>
        private String m_objectIdsSingular;
        private String m_objectIdsPlural;
        /// <summary>
        /// Returned when single selection finds no gid.
        /// </summary>
        private String m_nonSpecified;
        
        public RuleParamSystemTreeObject(Boolean bSingleObjectSelection, GuiClr.SystemTree.EntityTypes entitiesToShow) : base()
        {
            this.m_bSingleObjectSelection = bSingleObjectSelection;
            this.m_entitiesToShow = entitiesToShow;

            // If any lookup throws before the end of the try block, the finally block disposes the
            // base before the exception propagates.
            Boolean bConstructed = false;
            try
            {
                // The flags are tested in order and the first match wins, so a value that also
                // carries MapsOnly still gets the device strings; if no branch matches, all five
                // strings stay null.
                if (entitiesToShow.HasFlag(GuiClr.SystemTree.EntityTypes.DevicesOnly))
                {
                    m_allActionString = Localization.GetString("RuleParamSystemTreeListDeviceAllAction");
                    m_allString = Localization.GetString("RuleParamSystemTreeListDeviceAll");
                    m_objectIdsSingular = "RuleParamSystemTreeListDevice";
                    m_objectIdsPlural = "RuleParamSystemTreeListDevicePlural";
                    m_nonSpecified = Localization.GetString("RuleParamSystemTreeListDeviceAllAction");
                }
                else if (entitiesToShow.HasFlag(GuiClr.SystemTree.EntityTypes.WebLinkOnly))
                {
                    m_allActionString = Localization.GetString("RuleParamSystemTreeListWebLinkAllAction");
                    m_allString = Localization.GetString("RuleParamSystemTreeListWebLinkAll");
                    m_objectIdsSingular = "RuleParamSystemTreeListWebLink";
                    m_objectIdsPlural = "RuleParamSystemTreeListWebLinkPlural";
                    m_nonSpecified = Localization.GetString("RuleParamSystemTreeListWebLinkName");
                }
                else if (entitiesToShow.HasFlag(GuiClr.SystemTree.EntityTypes.SavedViewsOnly))
                {
                    m_allActionString = Localization.GetString("RuleParamSystemTreeListSavedViewAllAction");
                    m_allString = Localization.GetString("RuleParamSystemTreeListSavedViewAll");
                    m_objectIdsSingular = "RuleParamSystemTreeListSavedView";
                    m_objectIdsPlural = "RuleParamSystemTreeListSavedViewPlural";
                    m_nonSpecified = Localization.GetString("RuleParamSystemTreeListSavedViewName");
                }
                else if (entitiesToShow.HasFlag(GuiClr.SystemTree.EntityTypes.MonitorsOnly))
                {
                    m_allActionString = Localization.GetString("RuleParamSystemTreeListMonitorAllAction");
                    m_allString = Localization.GetString("RuleParamSystemTreeListMonitorAll");
                    m_objectIdsSingular = "RuleParamSystemTreeListMonitor";
                    m_objectIdsPlural = "RuleParamSystemTreeListMonitorPlural";
                    m_nonSpecified = Localization.GetString("RuleParamSystemTreeListMonitorName");
                }
                else if (entitiesToShow.HasFlag(GuiClr.SystemTree.EntityTypes.MapsOnly))
                {
                    m_allActionString = Localization.GetString("RuleParamSystemTreeListMapAllAction");
                    m_allString = Localization.GetString("RuleParamSystemTreeListMapAll");
                    m_objectIdsSingular = "RuleParamSystemTreeListMap";
                    m_objectIdsPlural = "RuleParamSystemTreeListMapPlural";
                    m_nonSpecified = Localization.GetString("RuleParamSystemTreeListMapName");
                }
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Both paths reach the empty Cleanup_, and the finally blocks make sure the base disposal
        /// runs.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        
        private void Destroy_()
        {
            Cleanup_();
        }
        
        private void Cleanup_()
        {
        }

        /// <summary>
        /// Example: a list holding two device gids named A and B gives the plural device format
        /// combined with "A, B".
        /// </summary>
        public override unsafe String ToString(std.caf* pParam)
        {
            if (m_bSingleObjectSelection)
            {
                var v_gid = GetObjectGid_(pParam);
                // A missing gid shows the not-specified text rather than the unknown-value text
                // from GetObjectName_.
                if (v_gid == null)
                {
                    return this.m_nonSpecified;
                }
                return Localization.GetString(this.m_objectIdsSingular) % GetObjectName_(v_gid);
            }
            else
            {
                var v_lGids = GetObjectGidList_(pParam);
                // An empty list means all objects, worded as an action or as a condition depending
                // on Type.
                if (v_lGids.Count == 0)
                {
                    return Type == RuleSettingType_t.TYPE_ACTION ? m_allActionString : m_allString;
                }
                else if (v_lGids.Count == 1)
                {
                    return Localization.GetString(m_objectIdsSingular) % GetObjectName_(v_lGids[0]);
                }
                else
                {
                    String names = "";
                    // The separator is added only between names; for three names A, B and C this
                    // gives "A, B, C" with no trailing comma.
                    for (int i = 0; i < v_lGids.Count; i++)
                    {
                        names += GetObjectName_(v_lGids[i]);
                        if(i + 1 < v_lGids.Count)
                        {
                            names += ", ";
                        }
                    }
                    return Localization.GetString(m_objectIdsPlural) % names;
                }
            }
        }
        
        /// <summary>
        /// Picks the catalog lookup from the gid's type and casts the gid to match. A null gid, an
        /// unlisted type or a failed lookup all return the unknown-value text.
        /// </summary>
        private String GetObjectName_(GuiClr.App.Gid gid)
        {
            IEntityInfo v_entityInfo = null;
            WebLinkInfo v_webLinkInfo = null;
            ISavedViewInfo v_savedViewInfo = null, v_savedView = null;
            MapInfo v_mapInfo = null;
            IAccessControlEntityStatus v_accessControlEntityStatus = null;

            GuiClr.App.ISystemCatalog v_catalog;
            v_catalog = GuiClr.App.GuiManagerBase.Instance.SystemCatalog;
            if (gid != null)
            {
                if (gid.Type == GuiClr.App.GidType.DEVICE)
                {
                    v_entityInfo = v_catalog.GetEntity((DeviceGid)gid);
                    if (v_entityInfo != null)
                        return v_entityInfo.Name;
                }
                if (gid.Type == GuiClr.App.GidType.WEBLINK)
                {
                    v_webLinkInfo = v_catalog.GetWebLink((WebLinkGid)gid);
                    if (v_webLinkInfo != null)
                        return v_webLinkInfo.Name;
                }
                if (gid.Type == GuiClr.App.GidType.SAVED_VIEW)
                {
                    v_savedView = v_catalog.GetSavedView((SavedViewGid)gid);
                    if (v_savedView != null)
                        return v_savedView.Name;
                }
                if (gid.Type == GuiClr.App.GidType.SHARED_VIEW_SESSION)
                {
                    // A shared view session is named after the saved view it converts to.
                    v_savedViewInfo = v_catalog.GetSavedView(((SharedViewSessionGid)gid).ToSavedViewGid);
                    if (v_savedViewInfo != null)
                        return v_savedViewInfo.Name;
                }
                if (gid.Type == GuiClr.App.GidType.MAP)
                {
                    v_mapInfo = v_catalog.GetMap((MapGid)gid);
                    if (v_mapInfo != null)
                        return v_mapInfo.Name;
                }
                if (gid.Type == GuiClr.App.GidType.ACCESS_CONTROL_ENTITY)
                {
                    v_accessControlEntityStatus = v_catalog.GetAccessControlEntityStatus((AccessControlGid)gid);
                    if (v_accessControlEntityStatus != null)
                        return v_accessControlEntityStatus.Name;
                }
            }
            return Localization.GetString("RuleParamUnknownValue");
        }

        /// <summary>
        /// This method will remove any saved view gids that have 
        /// been deleted and are not in the catalog
        /// </summary>
        private void RemoveUnknownGids_(List<GuiClr.App.Gid> gids)
        {
            if (gids != null)
            {
                // Uses equality rather than HasFlag, so a combined flag value skips the pruning
                // altogether.
                if (m_entitiesToShow == EntityTypes.MonitorsOnly)
                {
                    var catalog = GuiManagerBase.Instance.SystemCatalog;
                    ISavedViewInfo v_savedView = null, v_savedViewInfo = null;
                    for (int i = 0; i < gids.Count; i++)
                    {
                        var gid = gids[i];
                        // Gids of other types are kept without any lookup.
                        if (gid.Type == GidType.SAVED_VIEW)
                        {
                            v_savedView = catalog.GetSavedView((SavedViewGid)gid);
                            if (v_savedView == null)
                            {
                                gids.RemoveAt(i);
                                // Stepping i back after RemoveAt makes the element that moved into
                                // slot i get checked; with [A, B, C] and A missing, i becomes -1
                                // and then 0, which is B.
                                i--;
                            }
                        }
                        else if (gid.Type == GidType.SHARED_VIEW_SESSION)
                        {
                            // A shared view session counts as unknown when the saved view it maps
                            // to is missing.
                            v_savedViewInfo = catalog.GetSavedView(((SharedViewSessionGid)gid).ToSavedViewGid);
                            if (v_savedViewInfo == null)
                            {
                                gids.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
            }
        }
    }
}
