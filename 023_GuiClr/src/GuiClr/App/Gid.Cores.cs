/*
 * Wraps native identifier blocks for many entity kinds in managed classes. Most kinds have three
 * levels: a Core class that owns the native pointer and frees it from its finalizer, a Base class
 * that adds read-only parent ids such as ToClusterGid and ToServerGid, and a leaf class that
 * reports its GidType and offers constructors and factories. Most factories turn a uuid into a new
 * native block through GidProtoConvert.NewBlock, and the wrapper that receives the block owns it
 * from then on. Shared Gid code reaches every kind through the NativeBaseGid_ override, which
 * converts the typed pointer to the common base pointer with two Module1 calls. The device, group,
 * installer and access-control classes add queries that read the native block or compare its
 * string form.
 */
#region Using Directives

using System;

using EagleClr;

#endregion

namespace GuiClr.App
{
    #region SiteGroupGid

    /// <summary>
    /// Owns one native SiteGroupGidInterop block from construction until finalization. The pointer
    /// is stored as given and never replaced. The same pointer must not be handed to a second
    /// wrapper, or both finalizers would delete it.
    /// </summary>
    public class SiteGroupGidCore: Gid
    {
        /// <summary>
        /// Null until the constructor assigns it. A wrapper built over a null pointer skips the
        /// release in its finalizer.
        /// </summary>
        unsafe CmnSys.SiteGroupGidInterop* m_gid = null;

        /// <summary>
        /// Protected, so only SiteGroupGidBase and its subclasses build one. There is no null
        /// check, so a null id yields a wrapper whose NativeGid is null.
        /// </summary>
        protected unsafe SiteGroupGidCore(CmnSys.SiteGroupGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// Runs on the finalizer thread at a time the garbage collector chooses. The native block
        /// therefore lives at least as long as this object is reachable and is freed only after
        /// that; this class offers no earlier release.
        /// </summary>
        ~SiteGroupGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Hands the block to Module1.bjxx, typed as CmnSys.uj, before deleting it, so that call
        /// sees the block while it is still allocated. Reversing the two would pass freed memory.
        /// The null test makes a wrapper over a null pointer a no-op.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjxx((CmnSys.uj*) m_gid);
                // Frees the block with a size of 16 bytes, the size every kind in this section is
                // released with.
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Raw pointer into the block this wrapper frees in its finalizer. It stays valid only
        /// while the wrapper is reachable. A caller that keeps using the pointer after its last use
        /// of the wrapper must keep the wrapper alive, for example with GC.KeepAlive.
        /// </summary>
        public unsafe CmnSys.SiteGroupGidInterop* NativeGid { get { return m_gid; }  }

        /// <summary>
        /// This converts the typed identifier into the common base Gid through two native calls, so
        /// shared Gid code can handle every kind the same way.
        /// </summary>
        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // The inner call takes the typed pointer and its result feeds the outer one. The
            // getter caches nothing, so both calls run on every read.
            get { return Module1.bkgf(Module1.bjxw(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Adds the cluster parent. Its only constructor does not assign ToClusterGid, so every
    /// SiteGroupGidBase reads it as null.
    /// </summary>
    public class SiteGroupGidBase: SiteGroupGidCore
    {
        #region Construction

        /// <summary>
        /// Public pass-through; ownership of id moves to the new object exactly as in the Core
        /// constructor.
        /// </summary>
        public unsafe SiteGroupGidBase(CmnSys.SiteGroupGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        /// <summary>
        /// A getter-only auto-property can be assigned only in this class's own constructors, so
        /// subclasses cannot fill it in.
        /// </summary>
        public override ClusterGid ToClusterGid { get; }

        #endregion
    }

    
    /// <summary>
    /// EagleAPI SiteGroupGid wrapper manager.
    /// </summary>
    public class SiteGroupGid: SiteGroupGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block and takes ownership of it, so the caller must not free it or
        /// wrap it again.
        /// </summary>
        public unsafe SiteGroupGid(CmnSys.SiteGroupGidInterop* id): base(id)
        {
        } 

        /// <summary>
        /// A new id. Ids here are plain 16-byte uuids with no parent part (see Module1.Ids.cs), so a
        /// new one is a fresh random uuid; the cluster adds nothing to it.
        /// </summary>
        public static unsafe SiteGroupGid Generate(ClusterGid clusterGid)
        {
            // Guid.NewGuid gives a random uuid, so repeated calls give distinct ids. clusterGid is
            // not read, and the result's ToClusterGid is null.
            return new SiteGroupGid((CmnSys.SiteGroupGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()));
        }

        #endregion

        #region General

        /// <summary>
        /// Constant for the class: every SiteGroupGid reports SiteGroup, whatever its block holds.
        /// </summary>
        public override GidType Type { get { return GidType.SiteGroup; } }

        #endregion
    }

    #endregion

    #region LoginSessionGid

    /// <summary>
    /// Same ownership pattern as the site-group Core, for a LoginSessionGidInterop block: the
    /// constructor stores the pointer and the finalizer frees it.
    /// </summary>
    public class LoginSessionGidCore: Gid
    {
        unsafe CmnSys.LoginSessionGidInterop* m_gid = null;

        /// <summary>
        /// Stores the pointer without copying or checking it; the new object is now the block's
        /// only owner.
        /// </summary>
        protected unsafe LoginSessionGidCore(CmnSys.LoginSessionGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// The only release path for this kind; nothing frees the block while the wrapper is still
        /// reachable.
        /// </summary>
        ~LoginSessionGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjxz receives the pointer typed as CmnSys.tb before the 16-byte delete, and both
        /// steps are skipped for a null pointer.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjxz((CmnSys.tb*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Valid only while this wrapper is reachable, because the finalizer deletes the block it
        /// points to.
        /// </summary>
        public unsafe CmnSys.LoginSessionGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Converts from the typed pointer to the base Gid pointer through Module1.bjxy and
            // then Module1.bkge, recomputed on each read.
            get { return Module1.bkge(Module1.bjxy(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Has two constructors. The public one leaves ToClusterGid null; the protected one records the
    /// cluster.
    /// </summary>
    public class LoginSessionGidBase: LoginSessionGidCore
    {
        #region Construction

        public unsafe LoginSessionGidBase(CmnSys.LoginSessionGidInterop* id): base(id)
        {
        }

        /// <summary>
        /// A session id that the login service handed out, within its cluster.
        /// </summary>
        protected unsafe LoginSessionGidBase(CmnSys.LoginSessionGidInterop* id, ClusterGid clusterGid): base(id)
        {
            // The only place ToClusterGid gets a value for this kind. A null clusterGid is stored
            // as null without a check.
            ToClusterGid = clusterGid;
        }

        #endregion

        #region General

        public override ClusterGid ToClusterGid { get; }

        #endregion
    }
    
    /// <summary>
    /// EagleAPI LoginSessionGid wrapper manager.
    /// </summary>
    public class LoginSessionGid: LoginSessionGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block with no cluster, so ToClusterGid reads null.
        /// </summary>
        public unsafe LoginSessionGid(CmnSys.LoginSessionGidInterop* id): base(id)
        {
        } 

        /// <summary>
        /// sessionId.ToGuid() turns the uuid into a System.Guid before NewBlock builds the block.
        /// The protected base constructor then records clusterGid, so ToClusterGid returns exactly
        /// the object passed in.
        /// </summary>
        public unsafe LoginSessionGid(EagleCs.Uuid sessionId, ClusterGid clusterGid): base((CmnSys.LoginSessionGidInterop*)GidProtoConvert.NewBlock(sessionId.ToGuid()), clusterGid)
        {
        }

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every LoginSessionGid reports LoginSession.
        /// </summary>
        public override GidType Type { get { return GidType.LoginSession; } }

        #endregion
    }

    #endregion

    #region DataStoreGid

    /// <summary>
    /// Owns a DataStoreGidInterop block the same way the other Core classes own theirs.
    /// </summary>
    public class DataStoreGidCore: Gid
    {
        unsafe CmnSys.DataStoreGidInterop* m_gid = null;

        /// <summary>
        /// Takes ownership of id; a null id gives a wrapper whose finalizer does nothing.
        /// </summary>
        protected unsafe DataStoreGidCore(CmnSys.DataStoreGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// Frees the block only once the wrapper is unreachable and the garbage collector runs this
        /// finalizer.
        /// </summary>
        ~DataStoreGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjyb gets the still-allocated block, typed as CmnSys.uk, before delete releases
        /// its 16 bytes.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyb((CmnSys.uk*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Raw pointer valid only while this wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.DataStoreGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Two-step conversion to the base pointer through Module1.bjya and then Module1.bkgd.
            get { return Module1.bkgd(Module1.bjya(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Declares both a server and a cluster parent, but its only constructor sets neither, so both
    /// read null on every DataStoreGidBase.
    /// </summary>
    public class DataStoreGidBase: DataStoreGidCore
    {
        #region Construction

        public unsafe DataStoreGidBase(CmnSys.DataStoreGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        /// <summary>
        /// Getter-only and never assigned by this class's constructor.
        /// </summary>
        public ServerGid ToServerGid { get; }

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }

    
    /// <summary>
    /// EagleAPI DataStoreGid wrapper manager.
    /// </summary>
    public class DataStoreGid: DataStoreGidBase
    {
        #region Construction

        /// <summary>
        /// The only constructor of the leaf class. It wraps an existing block and gives the
        /// instance no parents.
        /// </summary>
        public unsafe DataStoreGid(CmnSys.DataStoreGidInterop* id): base(id)
        {
        } 

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every DataStoreGid reports DataStore.
        /// </summary>
        public override GidType Type { get { return GidType.DataStore; } }

        #endregion
    }

    #endregion

    #region DeviceGid

    /// <summary>
    /// Owns a DeviceGidInterop block; DeviceGid builds its string and root and virtual queries on
    /// top of this pointer.
    /// </summary>
    public class DeviceGidCore: Gid
    {
        unsafe CmnSys.DeviceGidInterop* m_gid = null;

        /// <summary>
        /// Protected; the device's parent ids are added by DeviceGidBase, not here.
        /// </summary>
        protected unsafe DeviceGidCore(CmnSys.DeviceGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// Runs once the device wrapper is unreachable. Any pointer taken from NativeGid earlier is
        /// invalid after this.
        /// </summary>
        ~DeviceGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The release call here takes the pointer typed as CmnSys.ClientContext, then the 16-byte
        /// delete follows.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyd((CmnSys.ClientContext*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// DeviceIdString, IsRoot, IsVirtual and IsUniversal all read through this pointer, so none
        /// of them can be used after finalization.
        /// </summary>
        public unsafe CmnSys.DeviceGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Module1.bjyc turns the typed pointer into the value that bkgc takes. DeviceIdString
            // and the Is queries also start from bjyc.
            get { return Module1.bkgc(Module1.bjyc(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Holds the three parent ids of a device. They are set together by the protected constructor,
    /// or all left null by the public one.
    /// </summary>
    public class DeviceGidBase: DeviceGidCore
    {
        #region Construction

        /// <summary>
        /// Wraps a block with no parents: ToDataStoreGid, ToServerGid and ToClusterGid all read
        /// null.
        /// </summary>
        public unsafe DeviceGidBase(CmnSys.DeviceGidInterop* id): base(id)
        {
        }

        /// <summary>
        /// Stores the three parents exactly as passed, without cross-checking them. Nothing here
        /// makes the server's cluster match clusterGid.
        /// </summary>
        protected unsafe DeviceGidBase(CmnSys.DeviceGidInterop* id, DataStoreGid dataStoreGid, ServerGid serverGid, ClusterGid clusterGid): base(id)
        {
            ToDataStoreGid = dataStoreGid;
            ToServerGid = serverGid;
            ToClusterGid = clusterGid;
        }

        #endregion

        #region General

        /// <summary>
        /// Getter-only; set only by the protected constructor above.
        /// </summary>
        public DataStoreGid ToDataStoreGid { get; }

        public ServerGid ToServerGid { get; }

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI DeviceGid wrapper manager.
    /// </summary>
    public class DeviceGid: DeviceGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block. Parents, root and universal links all start unset, so the root
        /// and universal getters return this.
        /// </summary>
        public unsafe DeviceGid(CmnSys.DeviceGidInterop* id): base(id)
        {
        } 

        /// <summary>
        /// A device's id over its uuid (GidFactory): the id's value is the device's uuid alone; the
        /// data store, server and cluster are kept as its parents (the catalog groups devices by
        /// them). The name adds nothing to it.
        /// </summary>
        public unsafe DeviceGid(EagleClr.Uuid id, string deviceName, EagleClr.Uuid serverId, EagleClr.Uuid dataStoreId, EagleClr.Uuid clusterId)
            : base((CmnSys.DeviceGidInterop*)GidProtoConvert.NewBlock(id), (DataStoreGid)GidProtoConvert.Create(GidType.DataStore, new Guid(dataStoreId.ToByteArray())),
                new ServerGid(serverId, new ClusterGid(clusterId)), new ClusterGid(clusterId))
        {
        }

        /// <summary>
        /// A device's id as a cluster's catalog names it. Ids here carry no parent part (see
        /// Module1.Ids.cs), so the new id is a copy of the device's and the cluster adds nothing.
        /// </summary>
        public static unsafe DeviceGid Create(DeviceGid device, ClusterGid clusterGid)
        {
            // Guid.Parse throws FormatException if GidAsString is not in a uuid form, and a null
            // device throws NullReferenceException. The new block is separate from the device's,
            // so each wrapper frees its own. clusterGid is not read, and the copy's parents and
            // root links start unset.
            return new DeviceGid((CmnSys.DeviceGidInterop*)GidProtoConvert.NewBlock(Guid.Parse(device.GidAsString)));
        }

        /// <summary>
        /// A new id: a fresh random uuid (ids here have no parent part, so the cluster, when
        /// given, adds nothing to it).
        /// </summary>
        public static unsafe DeviceGid Generate(ClusterGid clusterGid = null)
        {
            // clusterGid defaults to null and is not read. The new device has no parents and is
            // its own root and universal device.
            return new DeviceGid((CmnSys.DeviceGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()));
        }

        /// <summary>
        /// A device's id from its id string (DeviceIdString), as the setup pages' device lists
        /// (021) hold them; ids here have no parent part, so the server or site adds nothing.
        /// </summary>
        public static unsafe DeviceGid DeviceGidFromString(string deviceId, Gid context)
        {
            // deviceId must parse as a uuid: Guid.Parse throws ArgumentNullException for null and
            // FormatException for any other unparsable text. context is not read.
            return new DeviceGid((CmnSys.DeviceGidInterop*)GidProtoConvert.NewBlock(Guid.Parse(deviceId)));
        }

        #endregion

        #region General

        /// <summary>
        /// Reads from the native block through bjyc, bnct and bnbg, then converts the result with
        /// StdStringToSystemString. The string is rebuilt on every read. StringFromDeviceGid runs
        /// the same chain on a given device.
        /// </summary>
        public unsafe string DeviceIdString { get { return Owl.StringOps.StdStringToSystemString(Module1.bnbg(Module1.bnct(Module1.bjyc(NativeGid)))); } }

        /// <summary>
        /// Fixed per class: every DeviceGid reports Device.
        /// </summary>
        public override GidType Type { get { return GidType.Device; } }

        /// <summary>
        /// The root device (the camera or encoder) this device belongs to, and the universal id
        /// it stands under; a device whose id names neither is its own.
        /// </summary>
        public DeviceGid ToRootDeviceGid { get { return m_rootDeviceGid ?? this; } internal set { m_rootDeviceGid = value; } }

        /// <summary>
        /// The id string of the root device, under which its root-wide settings sit (029's IR LED
        /// adjustment).
        /// </summary>
        public string RootString { get { return ToRootDeviceGid.DeviceIdString; } }

        /// <summary>The entity's own id string, as the arbitrary events page (021) keys heads by.</summary>
        public string EntityString { get { return DeviceIdString; } }

        /// <summary>
        /// Same fallback as ToRootDeviceGid: until code in this assembly sets a value, the device
        /// reports itself, and setting null restores that.
        /// </summary>
        public DeviceGid ToUniversalDeviceGid { get { return m_universalDeviceGid ?? this; } internal set { m_universalDeviceGid = value; } }

        /// <summary>
        /// Backing field for ToRootDeviceGid. Null means no separate root was set, and the getter
        /// turns that into this.
        /// </summary>
        private DeviceGid m_rootDeviceGid;
        /// <summary>
        /// Backing field for ToUniversalDeviceGid, with the same null-means-self rule.
        /// </summary>
        private DeviceGid m_universalDeviceGid;

        /// <summary>
        /// The live device a replay device stands for (026 ViewState, 019 Clip, 018 export). Ids
        /// here carry no replay part, so a device is its own.
        /// </summary>
        public DeviceGid ToNonReplayDeviceGid { get { return this; } }

        /// <summary>
        /// Returns what bnem gives after bjyc and bnct. It reads the native block and not
        /// ToRootDeviceGid, so the two answer independently: a device can report IsRoot false while
        /// ToRootDeviceGid still returns itself.
        /// </summary>
        public unsafe bool IsRoot { get { return Module1.bnem(Module1.bnct(Module1.bjyc(NativeGid))); } }

        /// <summary>
        /// Both this and IsUniversal require bneq to hold for the bmyh and bmyg results. They split
        /// on bmyf, which must fail here and hold there, so from the same answers the two cannot
        /// both be true. The &amp;&amp; operator stops at the first false test, and the later
        /// native calls are then skipped.
        /// </summary>
        public unsafe bool IsVirtual { get { return Module1.bneq(Module1.bmyh(Module1.bjyc(NativeGid))) && Module1.bneq(Module1.bmyg(Module1.bjyc(NativeGid))) && !Module1.bneq(Module1.bmyf(Module1.bjyc(NativeGid))); } }

        /// <summary>
        /// Worked case: if the bmyh, bmyg and bmyf tests all give true, IsUniversal is true and
        /// IsVirtual is false. If only the bmyf test gives false, the reverse holds. If the bmyh
        /// test gives false, both are false.
        /// </summary>
        public unsafe bool IsUniversal { get { return Module1.bneq(Module1.bmyh(Module1.bjyc(NativeGid))) && Module1.bneq(Module1.bmyg(Module1.bjyc(NativeGid))) && Module1.bneq(Module1.bmyf(Module1.bjyc(NativeGid))); } }

        #endregion

        #region Methods

        /// <summary>
        /// Static form of DeviceIdString for a given device. A null gid throws
        /// NullReferenceException when NativeGid is read.
        /// </summary>
        public unsafe static string StringFromDeviceGid(DeviceGid gid)
        {
			return Owl.StringOps.StdStringToSystemString(Module1.bnbg(Module1.bnct(Module1.bjyc(gid.NativeGid))));
        }

        #endregion
    }

    #endregion

    #region TextSource

    /// <summary>
    /// Owns a TextSourceGidInterop block with the same construct-then-finalize lifetime as the
    /// device Core.
    /// </summary>
    public class TextSourceGidCore: Gid
    {
        unsafe CmnSys.TextSourceGidInterop* m_gid = null;

        /// <summary>
        /// Takes ownership of id; the caller must not free it afterwards.
        /// </summary>
        protected unsafe TextSourceGidCore(CmnSys.TextSourceGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// The block is freed only here, once the wrapper is unreachable.
        /// </summary>
        ~TextSourceGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjyf takes the pointer typed as CmnSys.um before the 16-byte delete; a null
        /// pointer skips both.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyf((CmnSys.um*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Valid only while this wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.TextSourceGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer reached through Module1.bjye and then Module1.bkgb.
            get { return Module1.bkgb(Module1.bjye(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Holds the data store, server and cluster parents. Like a device, it has a parentless public
    /// constructor and a protected one that fills all three.
    /// </summary>
    public class TextSourceGidBase: TextSourceGidCore
    {
        #region Construction

        public unsafe TextSourceGidBase(CmnSys.TextSourceGidInterop* id): base(id)
        {
        }

        /// <summary>
        /// Records the three parents as given, unchecked. Among the constructors here, only
        /// TextSourceGid's uuid constructor calls it.
        /// </summary>
        protected unsafe TextSourceGidBase(CmnSys.TextSourceGidInterop* id, DataStoreGid dataStoreGid, ServerGid serverGid, ClusterGid clusterGid): base(id)
        {
            ToDataStoreGid = dataStoreGid;
            ToServerGid = serverGid;
            ToClusterGid = clusterGid;
        }

        #endregion

        #region General

        /// <summary>
        /// Getter-only; null unless the protected constructor received a data store.
        /// </summary>
        public DataStoreGid ToDataStoreGid { get; }

        public ServerGid ToServerGid { get; }

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI TextSourceGid wrapper manager.
    /// </summary>
    public class TextSourceGid: TextSourceGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block with all parents null.
        /// </summary>
        public unsafe TextSourceGid(CmnSys.TextSourceGidInterop* id): base(id)
        {
        } 

        /// <summary>
        /// A text source's id over its uuid, below its data store, server and cluster as a
        /// device's id is.
        /// </summary>
        public unsafe TextSourceGid(EagleClr.Uuid id, EagleClr.Uuid serverId, EagleClr.Uuid dataStoreId, EagleClr.Uuid clusterId)
            : base((CmnSys.TextSourceGidInterop*)GidProtoConvert.NewBlock(id), (DataStoreGid)GidProtoConvert.Create(GidType.DataStore, new Guid(dataStoreId.ToByteArray())),
                new ServerGid(serverId, new ClusterGid(clusterId)), new ClusterGid(clusterId))
        {
        }

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every TextSourceGid reports TextSource.
        /// </summary>
        public override GidType Type { get { return GidType.TextSource; } }

        #endregion
    }

    #endregion

    #region AlarmGid

    /// <summary>
    /// Owns an AlarmGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class AlarmGidCore: Gid
    {
        unsafe CmnSys.AlarmGidInterop* m_gid = null;

        /// <summary>
        /// Stores the pointer as given and takes ownership of it.
        /// </summary>
        protected unsafe AlarmGidCore(CmnSys.AlarmGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// The only place this kind's block is freed.
        /// </summary>
        ~AlarmGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The block is handed to Module1.bjyh, typed as CmnSys.un, before the 16-byte delete, and
        /// only when the pointer is non-null.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyh((CmnSys.un*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Raw pointer valid only while this wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.AlarmGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Typed-to-base conversion through Module1.bjyg and then Module1.bkga.
            get { return Module1.bkga(Module1.bjyg(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// The cluster parent is set only by the two-argument constructor.
    /// </summary>
    public class AlarmGidBase: AlarmGidCore
    {
        #region Construction

        /// <summary>
        /// Leaves ToClusterGid null.
        /// </summary>
        public unsafe AlarmGidBase(CmnSys.AlarmGidInterop* id): base(id)
        {
        }

        /// <summary>
        /// An alarm id in the cluster the alarm is raised in, which ToClusterGid gives back (the
        /// alarm manager sends its requests there).
        /// </summary>
        public unsafe AlarmGidBase(CmnSys.AlarmGidInterop* id, ClusterGid clusterGid): base(id)
        {
            // Stores clusterGid unchecked, so passing null here is the same as using the
            // one-argument constructor.
            ToClusterGid = clusterGid;
        }

        #endregion

        #region General

        /// <summary>
        /// Getter-only; can be assigned only by the constructors above.
        /// </summary>
        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI AlarmGid wrapper manager.
    /// </summary>
    public partial class AlarmGid: AlarmGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block with no cluster.
        /// </summary>
        public unsafe AlarmGid(CmnSys.AlarmGidInterop* id): base(id)
        {
        } 

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every AlarmGid reports Alarm.
        /// </summary>
        public override GidType Type { get { return GidType.Alarm; } }

        #endregion

        #region Static

        /// <summary>
        /// Builds a new alarm id in the given cluster from a fresh random uuid.
        /// </summary>
        public static AlarmGid Generate(ClusterGid clusterGid)
        {
            // Uuid.Generate supplies the uuid, and both it and clusterGid go to the AlarmGid
            // constructor that takes the pair. Unlike most Generate methods here, this one does
            // not call GidProtoConvert.NewBlock itself.
            return new AlarmGid(Uuid.Generate(), clusterGid);
        }

        #endregion
    }

    #endregion

    #region RuleGid

    /// <summary>
    /// Owns a RuleGidInterop block; the constructor stores it and the finalizer frees it.
    /// </summary>
    public class RuleGidCore: Gid
    {
        unsafe CmnSys.RuleGidInterop* m_gid = null;

        protected unsafe RuleGidCore(CmnSys.RuleGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// Frees the block once the wrapper is collected; there is no earlier release.
        /// </summary>
        ~RuleGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjyj, typed as CmnSys.uo, runs on the live block before delete frees 16 bytes.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyj((CmnSys.uo*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Pointer valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.RuleGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjyi and then Module1.bkfz.
            get { return Module1.bkfz(Module1.bjyi(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Only one constructor, and it sets no cluster, so ToClusterGid reads null on every rule id.
    /// </summary>
    public class RuleGidBase: RuleGidCore
    {
        #region Construction

        public unsafe RuleGidBase(CmnSys.RuleGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI RuleGid wrapper manager.
    /// </summary>
    public class RuleGid: RuleGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block; this is the leaf class's only constructor.
        /// </summary>
        public unsafe RuleGid(CmnSys.RuleGidInterop* id): base(id)
        {
        } 

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every RuleGid reports Rule.
        /// </summary>
        public override GidType Type { get { return GidType.Rule; } }

        #endregion
    }

    #endregion

    #region BookmarkGid

    /// <summary>
    /// Owns a BookmarkGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class BookmarkGidCore: Gid
    {
        unsafe CmnSys.BookmarkGidInterop* m_gid = null;

        /// <summary>
        /// Takes ownership of the pointer it is given.
        /// </summary>
        protected unsafe BookmarkGidCore(CmnSys.BookmarkGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// The bookmark block is released only from here.
        /// </summary>
        ~BookmarkGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjyl, typed as CmnSys.uq, runs before the 16-byte delete; a null pointer skips
        /// both.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyl((CmnSys.uq*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Pointer valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.BookmarkGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjyk and then Module1.bkfy.
            get { return Module1.bkfy(Module1.bjyk(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Its only constructor sets no cluster, so ToClusterGid reads null for every bookmark id,
    /// including one built with a cluster argument.
    /// </summary>
    public class BookmarkGidBase: BookmarkGidCore
    {
        #region Construction

        public unsafe BookmarkGidBase(CmnSys.BookmarkGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI BookmarkGid wrapper manager.
    /// </summary>
    public class BookmarkGid: BookmarkGidBase
    {
        #region Construction

        /// <summary>
        /// Also the target of the uuid constructor, which chains here with the block from NewBlock.
        /// </summary>
        public unsafe BookmarkGid(CmnSys.BookmarkGidInterop* id): base(id)
        {
        } 

        /// <summary>
        /// An id over the given uuid (GidFactory, the bookmark adapter): ids here have no parent
        /// part, so the cluster adds nothing to it.
        /// </summary>
        public unsafe BookmarkGid(EagleClr.Uuid id, ClusterGid clusterGid) : this((CmnSys.BookmarkGidInterop*)GidProtoConvert.NewBlock(id))
        {
        }

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every BookmarkGid reports Bookmark.
        /// </summary>
        public override GidType Type { get { return GidType.Bookmark; } }

        #endregion
    }

    #endregion

    #region TeachMarkerGid

    /// <summary>
    /// Owns a TeachMarkerGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class TeachMarkerGidCore: Gid
    {
        unsafe CmnSys.TeachMarkerGidInterop* m_gid = null;

        /// <summary>
        /// Stores the pointer and takes ownership of it.
        /// </summary>
        protected unsafe TeachMarkerGidCore(CmnSys.TeachMarkerGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// Frees the block once the garbage collector finalizes the wrapper.
        /// </summary>
        ~TeachMarkerGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjzw, typed as CmnSys.vi, sees the block before delete frees its 16 bytes.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjzw((CmnSys.vi*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.TeachMarkerGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjzv and then Module1.bkfg.
            get { return Module1.bkfg(Module1.bjzv(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Declares server and cluster parents, but its only constructor sets neither.
    /// </summary>
    public class TeachMarkerGidBase: TeachMarkerGidCore
    {
        #region Construction

        public unsafe TeachMarkerGidBase(CmnSys.TeachMarkerGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        public ServerGid ToServerGid { get; }

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI TeachMarkerGid wrapper manager.
    /// </summary>
    public class TeachMarkerGid: TeachMarkerGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block; this is also the path Generate takes.
        /// </summary>
        public unsafe TeachMarkerGid(CmnSys.TeachMarkerGidInterop* id): base(id)
        {
        } 

        /// <summary>
        /// A new id. Ids here are plain 16-byte uuids with no parent part (see Module1.Ids.cs), so a
        /// new one is a fresh random uuid; the server adds nothing to it.
        /// </summary>
        public static unsafe TeachMarkerGid Generate(ServerGid serverGid)
        {
            // serverGid is not read, so both ToServerGid and ToClusterGid of the result are null.
            return new TeachMarkerGid((CmnSys.TeachMarkerGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()));
        }

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every TeachMarkerGid reports TeachMarker.
        /// </summary>
        public override GidType Type { get { return GidType.TeachMarker; } }

        #endregion
    }

    #endregion

    #region UserGid

    /// <summary>
    /// Owns a UserGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class UserGidCore: Gid
    {
        unsafe CmnSys.UserGidInterop* m_gid = null;

        /// <summary>
        /// Takes ownership of id without copying it.
        /// </summary>
        protected unsafe UserGidCore(CmnSys.UserGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// Releases the block when the wrapper is finalized.
        /// </summary>
        ~UserGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjyn, typed as CmnSys.ur, runs on the still-allocated block, and then the
        /// 16-byte delete follows.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyn((CmnSys.ur*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.UserGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjym and then Module1.bkfx.
            get { return Module1.bkfx(Module1.bjym(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Has a parentless public constructor and one that records the user's cluster.
    /// </summary>
    public class UserGidBase: UserGidCore
    {
        #region Construction

        public unsafe UserGidBase(CmnSys.UserGidInterop* id): base(id)
        {
        }

        /// <summary>
        /// A user id in the cluster whose directory holds the user, which ToClusterGid gives back.
        /// </summary>
        public unsafe UserGidBase(CmnSys.UserGidInterop* id, ClusterGid clusterGid): base(id)
        {
            // Stored unchecked; null is kept as null.
            ToClusterGid = clusterGid;
        }

        #endregion

        #region General

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI UserGid wrapper manager.
    /// </summary>
    public class UserGid: UserGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block with no cluster.
        /// </summary>
        public unsafe UserGid(CmnSys.UserGidInterop* id): base(id)
        {
        } 

        /// <summary>
        /// An id over the given uuid (GidFactory, the bookmark adapter) in the given cluster.
        /// </summary>
        public unsafe UserGid(EagleClr.Uuid id, ClusterGid clusterGid) : base((CmnSys.UserGidInterop*)GidProtoConvert.NewBlock(id), clusterGid)
        {
        }

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every UserGid reports User.
        /// </summary>
        public override GidType Type { get { return GidType.User; } }

        #endregion
    }

    #endregion

    #region LockGid

    /// <summary>
    /// Owns a LockGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class LockGidCore: Gid
    {
        unsafe CmnSys.LockGidInterop* m_gid = null;

        /// <summary>
        /// Stores the pointer as given; the new object owns it.
        /// </summary>
        protected unsafe LockGidCore(CmnSys.LockGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// The lock id's block is freed only here.
        /// </summary>
        ~LockGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjyp, typed as CmnSys.us, runs before the 16-byte delete; both are skipped for
        /// null.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyp((CmnSys.us*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Pointer valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.LockGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjyo and then Module1.bkfw.
            get { return Module1.bkfw(Module1.bjyo(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Declares server and cluster parents; its only constructor assigns neither, so both read
    /// null.
    /// </summary>
    public class LockGidBase: LockGidCore
    {
        #region Construction

        public unsafe LockGidBase(CmnSys.LockGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        public ServerGid ToServerGid { get; }

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI LockGid wrapper manager.
    /// </summary>
    public class LockGid: LockGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block; this is the leaf class's only constructor.
        /// </summary>
        public unsafe LockGid(CmnSys.LockGidInterop* id): base(id)
        {
        } 

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every LockGid reports Lock.
        /// </summary>
        public override GidType Type { get { return GidType.Lock; } }

        #endregion
    }

    #endregion

    #region NotificationGid

    /// <summary>
    /// Owns a NotificationGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class NotificationGidCore: Gid
    {
        unsafe CmnSys.NotificationGidInterop* m_gid = null;

        /// <summary>
        /// Takes ownership of id.
        /// </summary>
        protected unsafe NotificationGidCore(CmnSys.NotificationGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// Frees the block once the wrapper is finalized.
        /// </summary>
        ~NotificationGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjyr, typed as CmnSys.ut, sees the live block before delete frees its 16 bytes.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyr((CmnSys.ut*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.NotificationGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjyq and then Module1.bkfv.
            get { return Module1.bkfv(Module1.bjyq(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Server and cluster parents are declared, but the only constructor leaves both null.
    /// </summary>
    public class NotificationGidBase: NotificationGidCore
    {
        #region Construction

        public unsafe NotificationGidBase(CmnSys.NotificationGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        public ServerGid ToServerGid { get; }

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI NotificationGid wrapper manager.
    /// </summary>
    public class NotificationGid: NotificationGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block with no parents.
        /// </summary>
        public unsafe NotificationGid(CmnSys.NotificationGidInterop* id): base(id)
        {
        } 

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every NotificationGid reports Notification.
        /// </summary>
        public override GidType Type { get { return GidType.Notification; } }

        #endregion
    }

    #endregion

    #region QueryGid

    /// <summary>
    /// Owns a QueryGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class QueryGidCore: Gid
    {
        unsafe CmnSys.QueryGidInterop* m_gid = null;

        /// <summary>
        /// Stores the pointer and takes ownership of it.
        /// </summary>
        protected unsafe QueryGidCore(CmnSys.QueryGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// The query block is released only from here.
        /// </summary>
        ~QueryGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjyt, typed as CmnSys.uu, runs before the 16-byte delete; a null pointer skips
        /// both.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyt((CmnSys.uu*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Pointer valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.QueryGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjys and then Module1.bkfu.
            get { return Module1.bkfu(Module1.bjys(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Its only constructor sets no cluster, so ToClusterGid reads null for every query id.
    /// </summary>
    public class QueryGidBase: QueryGidCore
    {
        #region Construction

        public unsafe QueryGidBase(CmnSys.QueryGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI QueryGid wrapper manager.
    /// </summary>
    public class QueryGid: QueryGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block; this is the leaf class's only constructor.
        /// </summary>
        public unsafe QueryGid(CmnSys.QueryGidInterop* id): base(id)
        {
        } 

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every QueryGid reports Query.
        /// </summary>
        public override GidType Type { get { return GidType.Query; } }

        #endregion
    }

    #endregion

    #region LinkGid

    /// <summary>
    /// Owns a LinkGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class LinkGidCore: Gid
    {
        unsafe CmnSys.LinkGidInterop* m_gid = null;

        /// <summary>
        /// Takes ownership of id.
        /// </summary>
        protected unsafe LinkGidCore(CmnSys.LinkGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// Frees the block once the wrapper is collected.
        /// </summary>
        ~LinkGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjyv, typed as CmnSys.uv, runs on the live block, and then delete frees 16
        /// bytes.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyv((CmnSys.uv*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.LinkGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjyu and then Module1.bkft.
            get { return Module1.bkft(Module1.bjyu(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Its only constructor sets no cluster, so ToClusterGid reads null on every link id.
    /// </summary>
    public class LinkGidBase: LinkGidCore
    {
        #region Construction

        public unsafe LinkGidBase(CmnSys.LinkGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI LinkGid wrapper manager.
    /// </summary>
    public class LinkGid: LinkGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block; this is also the path Generate takes.
        /// </summary>
        public unsafe LinkGid(CmnSys.LinkGidInterop* id): base(id)
        {
        } 

        /// <summary>
        /// The link's segment in a directory path ("/Setup/Links/Active/<uuid>", 019 LinksManager).
        /// </summary>
        public string PathString => GidAsString;

        /// <summary>
        /// A new id. Ids here are plain 16-byte uuids with no parent part (see Module1.Ids.cs), so a
        /// new one is a fresh random uuid; the cluster adds nothing to it.
        /// </summary>
        public static unsafe LinkGid Generate(ClusterGid clusterGid)
        {
            // The cluster is not read. The new link's ToClusterGid is null, and its PathString is
            // whatever GidAsString yields for the fresh uuid.
            return new LinkGid((CmnSys.LinkGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()));
        }

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every LinkGid reports Link.
        /// </summary>
        public override GidType Type { get { return GidType.Link; } }

        #endregion
    }

    #endregion

    #region GroupGid

    /// <summary>
    /// Owns a GroupGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class GroupGidCore: Gid
    {
        unsafe CmnSys.GroupGidInterop* m_gid = null;

        /// <summary>
        /// Stores the pointer as given; the new object owns it.
        /// </summary>
        protected unsafe GroupGidCore(CmnSys.GroupGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// The group block is freed only here.
        /// </summary>
        ~GroupGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjyx, typed as CmnSys.uw, runs before the 16-byte delete; both are skipped for
        /// null.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyx((CmnSys.uw*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Pointer valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.GroupGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjyw and then Module1.bkfs.
            get { return Module1.bkfs(Module1.bjyw(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Has a parentless public constructor and one that records the group's cluster.
    /// </summary>
    public class GroupGidBase: GroupGidCore
    {
        #region Construction

        public unsafe GroupGidBase(CmnSys.GroupGidInterop* id): base(id)
        {
        }

        /// <summary>
        /// A group id in the cluster whose directory holds the group, which ToClusterGid gives back.
        /// </summary>
        public unsafe GroupGidBase(CmnSys.GroupGidInterop* id, ClusterGid clusterGid): base(id)
        {
            // Stored unchecked; a null cluster is kept as null.
            ToClusterGid = clusterGid;
        }

        #endregion

        #region General

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI GroupGid wrapper manager.
    /// </summary>
    public class GroupGid: GroupGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block with no cluster.
        /// </summary>
        public unsafe GroupGid(CmnSys.GroupGidInterop* id): base(id)
        {
        } 

        /// <summary>
        /// An id over the given uuid in the given cluster.
        /// </summary>
        public unsafe GroupGid(Guid id, ClusterGid clusterGid): base((CmnSys.GroupGidInterop*)GidProtoConvert.NewBlock(id), clusterGid)
        {
        }

        /// <summary>
        /// A new id in the cluster. Ids here are plain 16-byte uuids with no parent part (see
        /// Module1.Ids.cs), so a new one is a fresh random uuid.
        /// </summary>
        public static GroupGid Generate(ClusterGid clusterGid)
        {
            // Goes through the Guid constructor, so NewBlock builds the block and the cluster is
            // recorded. Two calls give different random ids.
            return new GroupGid(Guid.NewGuid(), clusterGid);
        }

        /// <summary>
        /// The same group id placed on another cluster: the group's uuid in that cluster.
        /// </summary>
        public static GroupGid CreateGroupOnCluster(GroupGid group, ClusterGid clusterGid)
        {
            // Worked case: a group whose GidAsString is some uuid string S gives a new block
            // parsed from S, owned by the new object, with ToClusterGid set to clusterGid. The
            // source group and its block are untouched. Guid.Parse throws FormatException if S is
            // not in a uuid form.
            return new GroupGid(Guid.Parse(group.GidAsString), clusterGid);
        }

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every GroupGid reports Group.
        /// </summary>
        public override GidType Type { get { return GidType.Group; } }

        /// <summary>
        /// Whether this is the built-in "others" group: the subject of an object's override that
        /// holds for every user its other overrides don't name. It is known by a fixed id,
        /// OthersGroupId (no other scheme for it appears in the code).
        /// </summary>
        public bool IsOthersGroup { get { return GidAsString == OthersGroupId; } }

        /// <summary>
        /// Compared with GidAsString by ordinal, case-sensitive ==, so a group matches only when
        /// its string form is exactly this text. An uppercase or brace-wrapped form of the same
        /// uuid would not match.
        /// </summary>
        public const string OthersGroupId = "00000000-0000-0000-0000-000000000001";

        #endregion
    }

    #endregion

    #region ClientApplicationGid

    /// <summary>
    /// Owns a ClientApplicationGidInterop block under the shared Core lifetime rules. The leaf
    /// class derives from it directly, with no Base class between.
    /// </summary>
    public class ClientApplicationGidCore: Gid
    {
        unsafe CmnSys.ClientApplicationGidInterop* m_gid = null;

        /// <summary>
        /// Takes ownership of id.
        /// </summary>
        protected unsafe ClientApplicationGidCore(CmnSys.ClientApplicationGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// Frees the block once the wrapper is finalized.
        /// </summary>
        ~ClientApplicationGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjzf, typed as CmnSys.va, sees the live block before delete frees its 16 bytes.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjzf((CmnSys.va*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.ClientApplicationGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjze and then Module1.bkfp.
            get { return Module1.bkfp(Module1.bjze(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// EagleAPI ClientApplicationGid wrapper manager.
    /// </summary>
    public class ClientApplicationGid: ClientApplicationGidCore
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block. This kind declares no ToClusterGid or ToServerGid of its own.
        /// </summary>
        public unsafe ClientApplicationGid(CmnSys.ClientApplicationGidInterop* id): base(id)
        {
        } 

        /// <summary>
        /// clientId.ToGuid() feeds NewBlock, and the resulting block is owned by the new object.
        /// </summary>
        public unsafe ClientApplicationGid(EagleCs.Uuid clientId): base((CmnSys.ClientApplicationGidInterop*)GidProtoConvert.NewBlock(clientId.ToGuid()))
        {
        }

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every ClientApplicationGid reports ClientApplication.
        /// </summary>
        public override GidType Type { get { return GidType.ClientApplication; } }

        #endregion
    }

    #endregion

    #region BackupGid

    /// <summary>
    /// Owns a BackupGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class BackupGidCore: Gid
    {
        unsafe CmnSys.BackupGidInterop* m_gid = null;

        /// <summary>
        /// Stores the pointer and takes ownership of it.
        /// </summary>
        protected unsafe BackupGidCore(CmnSys.BackupGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// The backup block is released only from here.
        /// </summary>
        ~BackupGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjyz, typed as CmnSys.ux, runs before the 16-byte delete; a null pointer skips
        /// both.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjyz((CmnSys.ux*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Pointer valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.BackupGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjyy and then Module1.bkfr.
            get { return Module1.bkfr(Module1.bjyy(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Declares server and cluster parents; its only constructor assigns neither.
    /// </summary>
    public class BackupGidBase: BackupGidCore
    {
        #region Construction

        public unsafe BackupGidBase(CmnSys.BackupGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        public ServerGid ToServerGid { get; }

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI BackupGid wrapper manager.
    /// </summary>
    public class BackupGid: BackupGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block with no parents.
        /// </summary>
        public unsafe BackupGid(CmnSys.BackupGidInterop* id): base(id)
        {
        } 

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every BackupGid reports Backup.
        /// </summary>
        public override GidType Type { get { return GidType.Backup; } }

        #endregion
    }

    #endregion

    #region RecordingScheduleTemplateGid

    /// <summary>
    /// Owns a RecordingScheduleTemplateGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class RecordingScheduleTemplateGidCore: Gid
    {
        unsafe CmnSys.RecordingScheduleTemplateGidInterop* m_gid = null;

        /// <summary>
        /// Takes ownership of id.
        /// </summary>
        protected unsafe RecordingScheduleTemplateGidCore(CmnSys.RecordingScheduleTemplateGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// Frees the block once the wrapper is collected.
        /// </summary>
        ~RecordingScheduleTemplateGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjzb, typed as CmnSys.uy, runs on the live block, and then delete frees 16
        /// bytes.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjzb((CmnSys.uy*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.RecordingScheduleTemplateGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjza and then Module1.bkfq.
            get { return Module1.bkfq(Module1.bjza(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Server and cluster parents are declared, but the only constructor leaves both null.
    /// </summary>
    public class RecordingScheduleTemplateGidBase: RecordingScheduleTemplateGidCore
    {
        #region Construction

        public unsafe RecordingScheduleTemplateGidBase(CmnSys.RecordingScheduleTemplateGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        public ServerGid ToServerGid { get; }

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI RecordingScheduleTemplateGid wrapper manager.
    /// </summary>
    public class RecordingScheduleTemplateGid: RecordingScheduleTemplateGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block; this is the leaf class's only constructor.
        /// </summary>
        public unsafe RecordingScheduleTemplateGid(CmnSys.RecordingScheduleTemplateGidInterop* id): base(id)
        {
        } 

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every RecordingScheduleTemplateGid reports RecordingScheduleTemplate.
        /// </summary>
        public override GidType Type { get { return GidType.RecordingScheduleTemplate; } }

        #endregion
    }

    #endregion

    #region LicenseGid

    /// <summary>
    /// Owns a LicenseGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class LicenseGidCore: Gid
    {
        unsafe CmnSys.LicenseGidInterop* m_gid = null;

        /// <summary>
        /// Stores the pointer as given; the new object owns it.
        /// </summary>
        protected unsafe LicenseGidCore(CmnSys.LicenseGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// The license block is freed only here.
        /// </summary>
        ~LicenseGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjzd, typed as CmnSys.uz, runs before the 16-byte delete; both are skipped for
        /// null.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjzd((CmnSys.uz*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Pointer valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.LicenseGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjzc and then Module1.bkfo.
            get { return Module1.bkfo(Module1.bjzc(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Declares server and cluster parents; its only constructor sets neither, so both read null.
    /// </summary>
    public class LicenseGidBase: LicenseGidCore
    {
        #region Construction

        public unsafe LicenseGidBase(CmnSys.LicenseGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        public ServerGid ToServerGid { get; }

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI LicenseGid wrapper manager.
    /// </summary>
    public class LicenseGid: LicenseGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block with no parents.
        /// </summary>
        public unsafe LicenseGid(CmnSys.LicenseGidInterop* id): base(id)
        {
        } 

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every LicenseGid reports License.
        /// </summary>
        public override GidType Type { get { return GidType.License; } }

        #endregion
    }

    #endregion

    #region InstallerGid

    /// <summary>
    /// Owns an InstallerGidInterop block under the shared Core lifetime rules; InstallerGid.IsEmpty
    /// reads it through NativeGid.
    /// </summary>
    public class InstallerGidCore: Gid
    {
        unsafe CmnSys.InstallerGidInterop* m_gid = null;

        /// <summary>
        /// Takes ownership of id.
        /// </summary>
        protected unsafe InstallerGidCore(CmnSys.InstallerGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// Frees the block once the wrapper is finalized.
        /// </summary>
        ~InstallerGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bjzy, typed as CmnSys.vj, sees the live block before delete frees its 16 bytes.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bjzy((CmnSys.vj*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Valid only while the wrapper is reachable, which matters to IsEmpty as well.
        /// </summary>
        public unsafe CmnSys.InstallerGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Module1.bjzx turns the typed pointer into the value bkff takes; IsEmpty also starts
            // from bjzx.
            get { return Module1.bkff(Module1.bjzx(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Its only constructor sets no cluster, so ToClusterGid reads null on every installer id.
    /// </summary>
    public class InstallerGidBase: InstallerGidCore
    {
        #region Construction

        public unsafe InstallerGidBase(CmnSys.InstallerGidInterop* id): base(id)
        {
        }

        #endregion

        #region General

        public override ClusterGid ToClusterGid { get; }     

        #endregion
    }
    
    /// <summary>
    /// EagleAPI InstallerGid wrapper manager.
    /// </summary>
    public class InstallerGid: InstallerGidBase
    {
        #region Construction

        /// <summary>
        /// Wraps an existing block; this is the leaf class's only constructor.
        /// </summary>
        public unsafe InstallerGid(CmnSys.InstallerGidInterop* id): base(id)
        {
        } 

        #endregion

        #region General

        /// <summary>
        /// Fixed per class: every InstallerGid reports Installer.
        /// </summary>
        public override GidType Type { get { return GidType.Installer; } }

        /// <summary>
        /// True only when the bnbh tests on both the bncf and bnce results hold. When the first
        /// test is false, &amp;&amp; skips the second native read.
        /// </summary>
        public unsafe bool IsEmpty { get { return Module1.bnbh(Module1.bncf(Module1.bjzx(NativeGid))) && Module1.bnbh(Module1.bnce(Module1.bjzx(NativeGid))); } }

        #endregion
    }

    #endregion

    #region AccessControlGid

    /// <summary>
    /// Owns an AccessControlGidInterop block under the shared Core lifetime rules.
    /// </summary>
    public class AccessControlGidCore: Gid
    {
        unsafe CmnSys.AccessControlGidInterop* m_gid = null;

        /// <summary>
        /// Stores the pointer and takes ownership of it.
        /// </summary>
        protected unsafe AccessControlGidCore(CmnSys.AccessControlGidInterop* id)
        {
            m_gid = id;
        }

        #region Destruction

        /// <summary>
        /// The access-control block is released only from here.
        /// </summary>
        ~AccessControlGidCore()
        {
            ReleaseNativeGid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1.bkaa, typed as CmnSys.vk, runs before the 16-byte delete; a null pointer skips
        /// both.
        /// </summary>
        unsafe void ReleaseNativeGid()
        {
            if (null != m_gid)
            {
                Module1.bkaa((CmnSys.vk*) m_gid);
                Module1.delete((void*) m_gid, 16ul);
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Pointer valid only while the wrapper is reachable.
        /// </summary>
        public unsafe CmnSys.AccessControlGidInterop* NativeGid { get { return m_gid; }  }

        protected unsafe override CmnSys.Gid* NativeBaseGid_
        {
            // Base pointer through Module1.bjzz and then Module1.bkfe.
            get { return Module1.bkfe(Module1.bjzz(m_gid)); }
        }

        #endregion
    }

    /// <summary>
    /// Holds the cluster parent and the link to the access-control root. The cluster is set only by
    /// the two-argument constructor, and the root link only through the internal setter.
    /// </summary>
    public class AccessControlGidBase: AccessControlGidCore
    {
        #region Construction

        /// <summary>
        /// Leaves ToClusterGid null and the root link unset.
        /// </summary>
        public unsafe AccessControlGidBase(CmnSys.AccessControlGidInterop* id): base(id)
        {
        }

        /// <summary>
        /// An access control id in the cluster whose site reports it, which ToClusterGid gives back
        /// (the catalog files roots by it, and the permission checks look there).
        /// </summary>
        public unsafe AccessControlGidBase(CmnSys.AccessControlGidInterop* id, ClusterGid clusterGid): base(id)
        {
            // Stored unchecked; a null cluster is kept as null.
            ToClusterGid = clusterGid;
        }

        #endregion

        #region General

        /// <summary>
        /// Getter-only; can be assigned only by the constructors above.
        /// </summary>
        public override ClusterGid ToClusterGid { get; }

        /// <summary>
        /// The access-control root (the panel's controller) this entity belongs to; a root is its
        /// own.
        /// </summary>
        public AccessControlGid ToAccessControlRootGid { get { return m_rootGid ?? this as AccessControlGid; } internal set { m_rootGid = value; } }

        /// <summary>
        /// Backing field for ToAccessControlRootGid. While it is null, the getter falls back to
        /// "this as AccessControlGid", which gives null when the instance is not an
        /// AccessControlGid, so the property can return null. Setting it back to null restores that
        /// fallback.
        /// </summary>
        private AccessControlGid m_rootGid;     

        #endregion
    }

    #endregion
}
