/*
 * Shared types for the system tree: a read-only view of a node's client reference objects and node
 * type, the factory contract tree nodes are built through, flag enums for entity types, gid and
 * device handler delegates, and checkbox-sync behaviours.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Commands;
using GuiClr.Configs;
using GuiClr.Containers;
using GuiClr.SystemTree.GeoReferencedTree;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;

namespace GuiClr.SystemTree {
    public interface IRefNodeContainer

    {
        ClientRefObject ClientRefObject
        {
            get;
        }

        ClientRefObjects ClientRefObjectList
        {
            get;
        }

        NodeType NodeType
        {
            get;
        }
    }

    /// <summary>
    /// Passed to the cluster tree nodes as their node factory. It builds nodes either from site
    /// objects or from gids, with a separate check for whether a gid should get a node at all.
    /// </summary>
    public interface INodeTreeFactory
    {
        TreeNode CreateSiteNodeFromSiteObject(SiteObject siteObject, IViewState viewState);
        TreeNode CreateTreeNode(IViewState viewState, Gid gid);
        bool ShouldCreateTreeNode(IViewState viewState, Gid gid);
    }

    [Flags]
    public enum EntityTypes
    {
        None = 0x0000,
        camera = 0x0001,           // Camera is a replacement name for the overloaded word Device
        client = 0x0002,
        digitalInput = 0x0004,
        digitalOutput = 0x0008,
        textSource = 0x0010,
        view = 0x0020,
        map = 0x0040,
        webLink = 0x0080,
        speaker = 0x0100,
        ioBoard = 0x0200,
        monitor = 0x0400,
        analyticChannel = 0x0800,
        accessControlRoot = 0x1000,
        door = 0x2000,
        presenceDetector = 0x4000,
        accessControlPanel = 0x8000,
        accessControlSubpanel = 0x10000,
        accessControlInput = 0x20000,
        all = 0xFFFF,
        // The names 034's search tasks pick their tree's entities by: the video domain's cameras, the
        // access-control root and its door devices.
        VIDEO_DOMAIN = camera,
        /// <summary>
        /// These aliases share values with accessControlRoot and door, so each pair names the same
        /// flag.
        /// </summary>
        AccessControlRoot = accessControlRoot,
        AccessControlDevice = door
    }

    public delegate void GidHandler(Gid gid);
    public delegate void DeviceAndBoolHandler(DeviceGid deviceId, bool bParam);
    public enum HierarchicalCheckboxBehaviours
    {
        None = 0x00,
        SyncParentAndChildren = 0x01,
        SyncChildrenOnly = 0x02,
    }

    public enum DuplicateDevicesCheckboxBehaviours
    {
        None = 0x00,
        SyncDuplicatesOnCheck = 0x01,
    }
}
