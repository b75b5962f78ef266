// Stand-in for the site's server: the PbRpc services that 017 sends for cameras, besides Alarms:
// DeviceMgmt (teach and learning resets, device commands), FocusAttention and Watchlist, keeping their state in memory.
// A response's error is 0, or RpcError.NotFound for a camera, list or face the server does not hold.
using System;
using System.Collections.Generic;
using System.Linq;
using Pb.CmnSys;
using Pb.Rpc.SvcDeviceMgmt;
using Pb.Rpc.SvcWatchlist;
using FocusAttention = Pb.Rpc.Client.SvcFocusAttention;

namespace Server
{
    public class DeviceMgmtService
    {
        private readonly SiteServer m_server;
        public DeviceMgmtService(SiteServer server) { m_server = server; }

        /// <summary>Per camera (id in hex): whether a taught scene is applied, and the learning resets asked for.</summary>
        public Dictionary<string, bool> Taught { get; } = new Dictionary<string, bool>();
        public List<(string Camera, string Reset)> Resets { get; } = new List<(string, string)>();

        private int Camera_(Call call, Gid device, Action<string> change)
        {
            call.RequireSession();
            var id = SiteServer.Hex(device?.id);
            if (!m_server.Site.Cameras.Any(c => SiteServer.Hex(c.Id.ToByteArray()) == id))
                return RpcError.NotFound;
            lock (this) change(id);
            return 0;
        }

        public TeachApplyRsp TeachApply(Call call, TeachApplyReq req) => new TeachApplyRsp { error = Camera_(call, req.device_gid, id => Taught[id] = true) };
        public TeachRestoreRsp TeachRestore(Call call, TeachRestoreReq req) => new TeachRestoreRsp { error = Camera_(call, req.device_gid, id => Taught[id] = false) };
        public SelfLearningResetRsp SelfLearningReset(Call call, SelfLearningResetReq req) => new SelfLearningResetRsp { error = Camera_(call, req.device_gid, id => Resets.Add((id, "SelfLearning"))) };
        public UnusualMotionLearningResetRsp UnusualMotionLearningReset(Call call, UnusualMotionLearningResetReq req) => new UnusualMotionLearningResetRsp { error = Camera_(call, req.device_gid, id => Resets.Add((id, "UnusualMotion"))) };
        public UnusualActivityLearningResetRsp UnusualActivityLearningReset(Call call, UnusualActivityLearningResetReq req) => new UnusualActivityLearningResetRsp { error = Camera_(call, req.device_gid, id => Resets.Add((id, "UnusualActivity"))) };

        /// <summary>The device commands taken, in order: the camera or PTZ part (id in hex) and the command.</summary>
        public List<(string Device, Pb.CmnSys.DeviceCmds.DeviceCmd Cmd)> Commands { get; } = new List<(string, Pb.CmnSys.DeviceCmds.DeviceCmd)>();

        /// <summary>Commands (PTZ moves, presets, patterns, tours, menu, outputs) for a camera, its PTZ part or its digital outputs.</summary>
        public DeviceCmdRsp DeviceCmd(Call call, DeviceCmdReq req)
        {
            call.RequireSession();
            var id = SiteServer.Hex(req.device_gid?.id);
            if (!m_server.Site.Cameras.Any(c => SiteServer.Hex(c.Id.ToByteArray()) == id || (c.Ptz != null && SiteServer.Hex(c.Ptz.Id.ToByteArray()) == id)
                    || c.DigitalOutputs.Any(o => SiteServer.Hex(o.Id.ToByteArray()) == id)))
                return new DeviceCmdRsp { error = RpcError.NotFound };
            lock (this) Commands.AddRange(req.device_cmd.Select(cmd => (id, cmd)));
            return new DeviceCmdRsp();
        }
    }

    public class FocusAttentionService
    {
        public FocusAttentionService(SiteServer server) { }

        /// <summary>The focus-of-attention sessions that are active, by id in hex.</summary>
        public HashSet<string> Active { get; } = new HashSet<string>();

        public FocusAttention.ActivationRsp FocusAttentionActivation(Call call, FocusAttention.ActivationReq req)
        {
            call.RequireSession();
            lock (Active) Active.Add(SiteServer.Hex(req.session_id));
            return new FocusAttention.ActivationRsp();
        }

        public FocusAttention.DeactivationRsp FocusAttentionDeactivation(Call call, FocusAttention.DeactivationReq req)
        {
            call.RequireSession();
            lock (Active) return new FocusAttention.DeactivationRsp { error = Active.Remove(SiteServer.Hex(req.session_id)) ? 0 : RpcError.NotFound };
        }
    }

    public class WatchlistService
    {
        public class WatchList
        {
            public string Name, Description;
            public HashSet<string> Faces = new HashSet<string>();
        }

        public class Face
        {
            public string Name, Description;
        }

        public WatchlistService(SiteServer server) { }

        /// <summary>Face watch lists and faces by their id in hex.</summary>
        public Dictionary<string, WatchList> Lists { get; } = new Dictionary<string, WatchList>();
        public Dictionary<string, Face> Faces { get; } = new Dictionary<string, Face>();

        private int Do_(Call call, Func<bool> change)
        {
            call.RequireSession();
            lock (this) return change() ? 0 : RpcError.NotFound;
        }

        private static string Id_(Gid gid) => SiteServer.Hex(gid?.id);

        private string NewFace_(string name, string description)
        {
            var id = SiteServer.Hex(SiteServer.UuidBytes(Guid.NewGuid()));
            Faces[id] = new Face { Name = name, Description = description };
            return id;
        }

        public AddFaceWatchListRsp AddFaceWatchList(Call call, AddFaceWatchListReq req) =>
            new AddFaceWatchListRsp { error = Do_(call, () => { if (Lists.ContainsKey(Id_(req.list_gid))) return false; Lists[Id_(req.list_gid)] = new WatchList { Name = req.name, Description = req.description }; return true; }) };

        public ModifyFaceWatchListRsp ModifyFaceWatchList(Call call, ModifyFaceWatchListReq req) =>
            new ModifyFaceWatchListRsp { error = Do_(call, () => Lists.ContainsKey(Id_(req.watch_list?.gid))) };

        public RemoveFaceWatchListRsp RemoveFaceWatchList(Call call, RemoveFaceWatchListReq req) =>
            new RemoveFaceWatchListRsp { error = Do_(call, () => Lists.Remove(Id_(req.list_gid))) };

        public AddFaceRsp AddFace(Call call, AddFaceReq req) =>
            new AddFaceRsp { overall_error = Do_(call, () => NewFace_(req.name, req.description) != null) };

        public AddFaceWatchlistItemRsp AddFaceWatchlistItem(Call call, AddFaceWatchlistItemReq req) =>
            new AddFaceWatchlistItemRsp { overall_error = Do_(call, () => Lists.TryGetValue(Id_(req.list_gid), out var list) && list.Faces.Add(NewFace_(req.short_description, req.long_description))) };

        public ModifyFaceRsp ModifyFace(Call call, ModifyFaceReq req) =>
            new ModifyFaceRsp { error = Do_(call, () => { if (!Faces.TryGetValue(Id_(req.face?.face_gid), out var face)) return false; face.Name = req.face.name; face.Description = req.face.description; return true; }) };

        public RemoveFaceWatchListItemRsp RemoveFaceWatchListItem(Call call, RemoveFaceWatchListItemReq req) =>
            new RemoveFaceWatchListItemRsp { error = Do_(call, () => Lists.TryGetValue(Id_(req.list_gid), out var list) && list.Faces.Remove(Id_(req.face_gid))) };

        public MoveFaceRsp MoveFace(Call call, MoveFaceReq req) =>
            new MoveFaceRsp { error = Do_(call, () => Lists.TryGetValue(Id_(req.sender_list_gid), out var from) && Lists.TryGetValue(Id_(req.receiver_list_gid), out var to) && from.Faces.Remove(Id_(req.face_gid)) && to.Faces.Add(Id_(req.face_gid))) };
    }
}
