/*
 * Sends map-related commands and queries to a cluster over RPC and turns the replies into results
 * for caller-supplied callbacks. Each public method builds a request message from domain objects
 * and sends it through the injected IRpcClient, then passes the HTTP reply to one of three private
 * handlers in a continuation. Each handler first checks the HTTP status. It then reads a
 * length-prefixed protobuf header followed by the response body, and checks the header and the
 * response's own error before invoking the callback. Command calls report a dictionary of failures
 * keyed by gid. Queries rebuild buildings, levels and outdoor devices through IMapFactory and the
 * geo-located entity controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App;
using GuiClr.MapComponent.Interfaces;
using GuiClr.Rpc;
using GuiClr.Rpc.Maps;
using GuiClr.Rpc.ProtoBufHelpers;
using Newtonsoft.Json.Linq;

namespace GuiClr.MapComponent
{
    public class MapsRpcClient : IMapsRpcClient
    {
        /// <summary>
        /// Timeout in seconds, written onto the RPC client once in the constructor.
        /// </summary>
        private const float k_requestTimeout_s = 10f;
        private readonly IRalvibexLogger m_logger;
        private readonly IMapFactory m_mapFactory;
        private readonly IGeoLocatedEntityObjectController m_geoLocatedEntityObjectController;
        private readonly IRpcClient m_rpcClient;

        public MapsRpcClient(IMapFactory mapFactory,
            IGeoLocatedEntityObjectController geoLocatedEntityObjectController,
            IRpcClient rpcClient, IRalvibexLogger logger)
        {
            // All four dependencies are required; a null one makes construction fail with
            // ArgumentNullException carrying that parameter's name.
            m_mapFactory = mapFactory ?? throw new ArgumentNullException("mapFactory");
            m_geoLocatedEntityObjectController = geoLocatedEntityObjectController ?? throw new ArgumentNullException("geoLocatedEntityObjectController");
            m_rpcClient = rpcClient ?? throw new ArgumentNullException("rpcClient");
            m_logger = logger ?? throw new ArgumentNullException("logger");

            // The timeout is set on the injected client object itself rather than passed with each
            // request.
            m_rpcClient.RequestTimeout_s = k_requestTimeout_s;
        }

        /// <summary>
        /// Flattens every building and each of its level infos into AddBuilding messages and sends
        /// them together as one AddBuildingsReq to the given cluster. Level entity gids are
        /// converted with 'as DeviceGid', so a gid of any other type becomes a null entry in the
        /// list.
        /// </summary>
        public async Task AddBuildings(MapsCommandRspFn resultHandler, ClusterInfo targetCluster, IEnumerable<IBuilding> buildings)
        {
            var reqBuildings = new List<AddBuilding>();
            foreach (var building in buildings)
            {
                var reqLevelInfos = new List<BuildingLevelInfo>();
                foreach (var levelInfo in building.LevelInfos)
                {
                    // A missing JSON object is sent as the text "{}" so the field always holds a
                    // JSON object; Formatting.None writes it on one line without indentation.
                    var imgTransform = "{}";
                    if (levelInfo.Level.ImgTransform != null)
                    {
                        imgTransform = levelInfo.Level.ImgTransform.ToString(Newtonsoft.Json.Formatting.None);
                    }
                
                    var settings = "{}";
                    if (levelInfo.Level.Settings != null)
                    {
                        settings = levelInfo.Level.Settings.ToString(Newtonsoft.Json.Formatting.None);
                    }
                
                    // The ordinal sits beside the Level in BuildingLevelInfo. The bounds are
                    // copied corner by corner into an RPC MapBoundsInfo.
                    reqLevelInfos.Add(new BuildingLevelInfo(
                        new Rpc.Maps.Level(levelInfo.Level.LevelGid, 
                            levelInfo.Level.Entities.Select(entity => entity.Gid as DeviceGid).ToList(), 
                            levelInfo.Level.FmtId, levelInfo.Level.GeoLabel, levelInfo.Level.Name, levelInfo.Level.Coordinates, levelInfo.Level.Source,
                            levelInfo.Level.SourceType, levelInfo.Level.Profile, settings, imgTransform, new Rpc.Maps.MapBoundsInfo(levelInfo.Level.Bounds.SouthWestLat, levelInfo.Level.Bounds.SouthWestLon,levelInfo.Level.Bounds.NorthEastLat, levelInfo.Level.Bounds.NorthEastLon),
                            levelInfo.Level.UseRaster), levelInfo.Ordinal));
                }

                reqBuildings.Add(
                    new AddBuilding(building.BuildingGid, reqLevelInfos, building.Name, building.Address, building.Outline, building.FmtId));
            }

            var addBuildingRequest = new AddBuildingsReq(reqBuildings);
            // The awaited task is the continuation, so this method completes only after the
            // response handler, and with it resultHandler, has run.
            await m_rpcClient?.SendMessage(targetCluster.Id, addBuildingRequest).ContinueWith(rpcReq =>
            {
                HandleCommandsRsp_<AddBuildingsRsp>(rpcReq.Result, targetCluster.Id, addBuildingRequest.MethodName, resultHandler);
            });
        }

        /// <summary>
        /// Sends a single building deletion to the given cluster; the reply goes through the same
        /// failure-dictionary handler as the other commands.
        /// </summary>
        public async Task DeleteBuilding(MapsCommandRspFn resultHandler, ClusterGid targetClusterId,
            MapBuildingGid buildingGid)
        {
            var addBuildingRequest = new DeleteBuildingReq(buildingGid);
            await m_rpcClient?.SendMessage(targetClusterId, addBuildingRequest).ContinueWith(rpcReq =>
            {
                HandleCommandsRsp_<DeleteBuildingRsp>(rpcReq.Result, targetClusterId, addBuildingRequest.MethodName, resultHandler);
            });
        }

        /// <summary>
        /// No cluster id is passed in; the target cluster comes from the level gid via
        /// ToClusterGid, and the same value keys the failure dictionary. The fourth
        /// SetCameraLocation value is 0.0 for every camera.
        /// </summary>
        public async Task SetCameraLocations(MapsCommandRspFn resultHandler, MapLevelGid levelGid,
            IEnumerable<IGeoLocatedEntity> geoLocatedEntities)
        {
            var reqLocations = new List<SetCameraLocation>();
            foreach (var geoLocatedEntity in geoLocatedEntities)
                reqLocations.Add(
                    new SetCameraLocation(geoLocatedEntity.Gid as DeviceGid, geoLocatedEntity.Latitude, geoLocatedEntity.Longitude, 0.0));

            var setCameraLocationsReq = new SetCameraLocationsReq(reqLocations, levelGid);
            await m_rpcClient?.SendMessage(levelGid.ToClusterGid, setCameraLocationsReq).ContinueWith(rpcReq =>
            {
                HandleCommandsRsp_<SetCameraLocationsRsp>(rpcReq.Result, levelGid.ToClusterGid, setCameraLocationsReq.MethodName, resultHandler);
            });
        }
        
        /// <summary>
        /// Same conversion as SetCameraLocations, but the request carries no level and is addressed
        /// to an explicit cluster.
        /// </summary>
        public async Task SetCameraLocationsNoLevel(MapsCommandRspFn resultHandler, ClusterGid targetClusterId, IEnumerable<IGeoLocatedEntity> geoLocatedEntities)
        {
            var reqLocations = new List<SetCameraLocation>();
            foreach (var geoLocatedEntity in geoLocatedEntities)
                reqLocations.Add(
                    new SetCameraLocation(geoLocatedEntity.Gid as DeviceGid, geoLocatedEntity.Latitude, geoLocatedEntity.Longitude, 0.0));

            var setCameraLocationsNoLevelReq = new SetCameraLocationNonMapsReq(reqLocations);
            await m_rpcClient?.SendMessage(targetClusterId, setCameraLocationsNoLevelReq).ContinueWith(rpcReq =>
            {
                HandleCommandsRsp_<SetCameraLocationNonMapsRsp>(rpcReq.Result, targetClusterId, setCameraLocationsNoLevelReq.MethodName, resultHandler);
            });
        }
        
        public async Task ResetCameraLocations(MapsCommandRspFn resultHandler, ClusterGid targetClusterId,
           IEnumerable<DeviceGid> resetDeviceIds, MapLevelGid levelGid)
        {
            // ToList enumerates the device ids once, when the request is built.
            var resetCameraLocationsReq = new ResetCameraLocationsReq(resetDeviceIds.ToList(), levelGid);
            await m_rpcClient?.SendMessage(targetClusterId, resetCameraLocationsReq).ContinueWith(rpcReq =>
            {
                HandleCommandsRsp_<ResetCameraLocationsRsp>(rpcReq.Result, targetClusterId, resetCameraLocationsReq.MethodName, resultHandler);
            });
        }

        public async Task ResetCameraLocationsNoLevel(MapsCommandRspFn resultHandler, ClusterGid targetClusterId, IEnumerable<DeviceGid> resetDeviceIds)
        {
            var resetCameraLocationsReq = new ResetCameraLocationsNoLevelReq(resetDeviceIds.ToList());
            await m_rpcClient?.SendMessage(targetClusterId, resetCameraLocationsReq).ContinueWith(rpcReq =>
            {
                HandleCommandsRsp_<ResetCameraLocationsRsp>(rpcReq.Result, targetClusterId, resetCameraLocationsReq.MethodName, resultHandler);
            });
        }

        /// <summary>
        /// Copies each entity's rotation, width, height and distance from FovInfo into one
        /// SetCameraFov entry, all sent in one request.
        /// </summary>
        public async Task SetCamerasFov(MapsCommandRspFn resultHandler, ClusterGid targetClusterId,
            IEnumerable<IEntityFov> entityFovs)
        {
            var reqLocations = new List<SetCameraFov>();
            foreach (var entityFov in entityFovs)
                reqLocations.Add(new SetCameraFov(entityFov.Gid as DeviceGid, entityFov.FovInfo.Rotation, entityFov.FovInfo.Width, entityFov.FovInfo.Height, entityFov.FovInfo.Distance));

            var setCamerasFovReq = new SetCamerasFovReq(reqLocations);
            await m_rpcClient?.SendMessage(targetClusterId, setCamerasFovReq).ContinueWith(rpcReq =>
            {
                HandleCommandsRsp_<SetCamerasFovRsp>(rpcReq.Result, targetClusterId, setCamerasFovReq.MethodName, resultHandler);
            });
        }

        /// <summary>
        /// The request has no parameters; the cluster's full building list comes back through
        /// HandleGetBuildingsRsp_.
        /// </summary>
        public async Task GetBuildings(GetBuildingsRspFn resultHandler, ClusterInfo targetCluster)
        {
            var req = new GetBuildingsReq();

            await m_rpcClient?.SendMessage(targetCluster.Id, req).ContinueWith(rpcReq =>
            {
                HandleGetBuildingsRsp_(rpcReq.Result, targetCluster.Id, req.MethodName, resultHandler);
            });
        }

        public async Task GetOutdoorDevices(GetOutdoorDevicesRspFn resultHandler, ClusterInfo targetCluster)
        {
            var req = new GetOutdoorDevicesReq();

            await m_rpcClient?.SendMessage(targetCluster.Id, req).ContinueWith(rpcReq =>
            {
                HandleGetOutDoorDevicesRsp_(rpcReq.Result, targetCluster.Id, req.MethodName, resultHandler);
            });
        }
        
        /// <summary>
        /// Returns failures as a dictionary that always contains an entry for the cluster gid. That
        /// entry holds the transport error, or the header/response error, or Error.Success, so
        /// callers must check values rather than emptiness. Example: HTTP 200, a valid header and a
        /// camera response with two device errors give three entries: the cluster mapped to Success
        /// plus the two devices.
        /// </summary>
        private void HandleCommandsRsp_<TRsp>(System.Net.Http.HttpResponseMessage httpResponseMessage, ClusterGid clusterGid, string requestName, MapsCommandRspFn cb) where TRsp : IProtoBufRpcResponse
        {
            var failed = new Dictionary<Gid, Error>();

            if (!IsHttpResponseSuccess_(httpResponseMessage, clusterGid, requestName, out var err))
            {
                failed[clusterGid] = err;
            }
            else
            {
                var serRsp = DeserializeResponse_<TRsp>(clusterGid, httpResponseMessage.Content, out var rspHdr);

                failed[clusterGid] = IsRpcResponseHeaderValid_(clusterGid, rspHdr, serRsp, requestName);

                // Only responses implementing IMapCameraLocationResponse carry per-item errors.
                // These are added after the cluster entry, so a specific error keyed by the
                // cluster gid would replace it.
                if (serRsp is IMapCameraLocationResponse mapCameraLocationRsp && mapCameraLocationRsp.SpecificErrors != null)
                {
                    foreach (var specificError in mapCameraLocationRsp.SpecificErrors)
                    {
                        failed[specificError.Key] = specificError.Value;
                    }
                }
            }

            cb?.Invoke(failed);
        }

        /// <summary>
        /// The callback always receives a list; it is empty when the HTTP check or header
        /// validation fails, and both of those paths return early.
        /// </summary>
        private void HandleGetBuildingsRsp_(System.Net.Http.HttpResponseMessage httpResponseMessage, ClusterGid clusterGid, string requestName, GetBuildingsRspFn cb)
        {
            var outBuildings = new List<IBuilding>();

            if (!IsHttpResponseSuccess_(httpResponseMessage, clusterGid, requestName, out var err))
            {
                cb?.Invoke(err, outBuildings);
                return;
            }

            var serRsp = DeserializeResponse_<GetBuildingsRsp>(clusterGid, httpResponseMessage.Content, out var rspHdr);

            var error = IsRpcResponseHeaderValid_(clusterGid, rspHdr, serRsp, requestName);
            if (error.IsFailure())
            {
                cb?.Invoke(error, outBuildings);
                return;
            }

            foreach (var building in serRsp.Buildings)
            {
                m_logger?.Debug(
                    "Got building info - BuildingGid: {0}; Address: {1}; Name: {2}; Outline: {3}; FmtId {4}",
                    building.BuildingGid.ToString(), building.Address, building.Name, building.Outline, building.FmtId);

                var outLevelInfos = new List<IBuildingLevelInfo>();
                
                // Each level is rebuilt as a factory Level wrapped in a building level info;
                // device gids are resolved to geo-located entities first.
                foreach (var levelInfo in building.LevelInfos)
                {
                    var entities = new List<IGeoLocatedEntity>();
                    foreach (var deviceId in levelInfo.Level.DeviceGids)
                    {
                        // The entity comes from the GuiManager singleton's system catalog. When
                        // the controller throws ArgumentException, only that device is skipped and
                        // logged, and the level is still built. A null result is skipped silently.
                        var entity = GuiManager.Instance.SystemCatalog.GetEntity(deviceId);
                        try
                        {
                            var geoLocatedEntity = m_geoLocatedEntityObjectController?.GetGeoLocatedEntity(entity, false);
                            if (geoLocatedEntity != null)
                            {
                                entities.Add(geoLocatedEntity);
                            }
                        }
                        catch (ArgumentException)
                        {
                            m_logger.Error(
                                "Could not create an entity associated to level! Invalid arguments to factory - {0}", levelInfo.Level.LevelGid.ToString());
                        }
                    }

                    // A null or empty string becomes an empty JObject, so the factory always
                    // receives an object; non-empty text is parsed as JSON.
                    var settings = JObject.Parse("{}");
                    if (!string.IsNullOrEmpty(levelInfo.Level.Settings))
                    {
                        settings = JObject.Parse(levelInfo.Level.Settings);
                    }

                    var imgTransform = JObject.Parse("{}");
                    if (!string.IsNullOrEmpty(levelInfo.Level.ImgTransform))
                    {
                        imgTransform = JObject.Parse(levelInfo.Level.ImgTransform);
                    }

                    var outLevel = m_mapFactory?.CreateLevel(levelInfo.Level.LevelGid, levelInfo.Level.FmtId, string.Empty, levelInfo.Level.GeoLabel, levelInfo.Level.Name, levelInfo.Level.Coordinates, entities,
                        levelInfo.Level.Source, levelInfo.Level.SourceType, levelInfo.Level.Profile, settings, imgTransform, levelInfo.Level.Bounds, levelInfo.Level.UseRaster);

                    // An ArgumentException here drops only this level, with an error logged; the
                    // building is still created from the remaining levels.
                    try
                    {
                        outLevelInfos.Add(m_mapFactory?.CreateBuildingLevelInfo(levelInfo.Ordinal, outLevel));
                        m_logger.Debug("Level info retrieved - {0}", levelInfo.Level.LevelGid.ToString());
                    }
                    catch (ArgumentException)
                    {
                        m_logger.Error("Unable to create building level info - {0}", levelInfo.Level.LevelGid.ToString());
                    }
                }


                // A building that the factory rejects ends the whole query. Example: with three
                // buildings where the second throws, the callback gets Error.InvalidArgument and a
                // list holding only the first, and the third is never processed.
                try
                {
                    outBuildings.Add(m_mapFactory?.CreateBuilding(building.BuildingGid, building.FmtId, building.Name, building.Address,
                        building.Outline, outLevelInfos));
                }
                catch (ArgumentException)
                {
                    m_logger.Error("Unable to create building");
                    cb?.Invoke(Error.InvalidArgument, outBuildings);
                    return;
                }
            }


            // Reached only when every building was created; a list in which levels or devices were
            // skipped still reports Success.
            cb?.Invoke(Error.Success, outBuildings);
        }

        /// <summary>
        /// Follows the same check order as the buildings handler, and the list is empty on any
        /// early failure. Each outdoor device is created by the factory from its device gid alone.
        /// </summary>
        private void HandleGetOutDoorDevicesRsp_(System.Net.Http.HttpResponseMessage httpResponseMessage, ClusterGid clusterGid, string requestName, GetOutdoorDevicesRspFn cb)
        {
            var outOutdoorDevices = new List<IOutdoorDevice>();

            if (!IsHttpResponseSuccess_(httpResponseMessage, clusterGid, requestName, out var err))
            {
                cb?.Invoke(err, outOutdoorDevices);
                return;
            }

            var serRsp = DeserializeResponse_<GetOutdoorDevicesRsp>(clusterGid, httpResponseMessage.Content, out var rspHdr);

            var error = IsRpcResponseHeaderValid_(clusterGid, rspHdr, serRsp, requestName);
            if (error.IsFailure())
            {
                cb?.Invoke(error, outOutdoorDevices);
                return;
            }

            foreach (var outdoorDevice in serRsp.OutdoorDevices)
            {
                outOutdoorDevices.Add(m_mapFactory?.CreateOutdoorDevice(outdoorDevice.DeviceGid));
            }

            cb?.Invoke(Error.Success, outOutdoorDevices);
        }

        /// <summary>
        /// Success means a 2xx status with non-null content. Any other case is logged and mapped:
        /// 408 Request Timeout gives Error.Timeout, and everything else, such as a 500 or a 200
        /// with no content, gives Error.DestinationUnreachable.
        /// </summary>
        private bool IsHttpResponseSuccess_(System.Net.Http.HttpResponseMessage httpResponseMessage,
            ClusterGid clusterGid, string requestName, out Error error)
        {
            error = Error.Success;

            if (!httpResponseMessage.IsSuccessStatusCode || httpResponseMessage.Content == null)
            {
                m_logger.Error("RPC Request '{0}' on cluster {1} failed due to error: {2}, {3}",
                    requestName, clusterGid.UuidString(), httpResponseMessage.StatusCode.ToString(), httpResponseMessage.ReasonPhrase);

                // Current hack to indicate to the caller that there was a communication failure (as opposed to a control system error)
                if (httpResponseMessage.StatusCode == HttpStatusCode.RequestTimeout)
                {
                    error = Error.Timeout;
                }
                else
                {
                    error = Error.DestinationUnreachable;
                }
            
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns an Error instead of a bool, with Success when nothing is wrong. Priority order:
        /// an application error in the header wins, then a failing response.Error, and otherwise
        /// RpcError, which covers a missing header or a null response. Example: a header with an
        /// application error and a response that also failed yields the header's code.
        /// </summary>
        private Error IsRpcResponseHeaderValid_(ClusterGid clusterGid, ProtoBufResponseHeader rspHeader, IProtoBufRpcResponse response, string requestName)
        {
            var responseError = Error.Success;
            
            if (rspHeader == null || rspHeader.ApplicationError != null || response == null || response.Error.IsFailure())
            {
                // A reason text exists only for header application errors; the other cases log an
                // empty reason.
                var responseErrorReason = "";

                if (rspHeader?.ApplicationError != null)
                {
                    // The numeric code from the header is cast straight to the Error enum.
                    responseError = (Error)rspHeader.ApplicationError.ErrorCode;
                    responseErrorReason = rspHeader.ApplicationError.ErrorReason;
                }
                else if (response != null && response.Error.IsFailure())
                {
                    responseError = response.Error;
                }
                else
                {
                    responseError = Error.RpcError;
                }

                m_logger.Error("RPC Request '{0}' on cluster {1} failed due to error: {2}, {3}",
                    requestName, clusterGid.UuidString(), responseError, responseErrorReason);
            }

            return responseError;
        }

        /// <summary>
        /// Expects the stream to hold a Base128 length-prefixed ProtoBufResponseHeader followed by
        /// the response body up to the end. The content is read synchronously by blocking on
        /// ReadAsStreamAsync.
        /// </summary>
        private TRsp DeserializeResponse_<TRsp>(ClusterGid clusterGid, System.Net.Http.HttpContent rspContent, out ProtoBufResponseHeader rspHdr)
        {
            rspHdr = null;
            TRsp response = default(TRsp);

            using (var stream = rspContent.ReadAsStreamAsync().Result)
            {
                try
                {
                    rspHdr = ProtoBuf.Serializer.DeserializeWithLengthPrefix<ProtoBufResponseHeader>(stream, ProtoBuf.PrefixStyle.Base128);
                    // The body is read with an unqualified Serializer, not ProtoBuf.Serializer,
                    // which is given a SerializationContext built from the cluster gid.
                    response = Serializer.Deserialize<TRsp>(stream, new SerializationContext(clusterGid));
                }
                catch (System.OverflowException e)
                {
                    m_logger?.Error($"Failed to deserialize response header due to Overflow exception: {e.Message}");
                }
            }

            return response;
        }
    }
}
