// Stand-in for the native client engine's import of exported recordings (the engine is a host
// program that is not rebuilt here; see README). It opens the data store an export wrote (the
// export job stand-in, stubs/Engine/ExportJobNativeImpl.cs) and mounts it in the catalog: the
// store at the file's path and, under it, each camera of its clips as a root device with its camera
// entity (its own id within the store, the exported camera's name), so the tree lists them and they
// can be put in a view; closing the files takes them out again. A file that is not such an export
// is not mounted and OpenFile throws, as the drop handler (018 ViewWindow) expects of a file it
// cannot open; the open dialog shows the failure. A store written with a password is password
// protected; authenticating or extracting a store ends at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using EagleClr;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public class ImportManager : IImportManager, IDisposable
    {
        private readonly Dictionary<string, ImportedStore_> m_openFiles = new Dictionary<string, ImportedStore_>();

        public void OpenFile()
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog { CheckFileExists = true })
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        OpenFile(dialog.FileName);
                    }
                    catch (InvalidDataException e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message, Localization.GetString("MainWindowTitle"));
                    }
                }
            }
        }

        public void OpenFile(string fileName)
        {
            if (m_openFiles.ContainsKey(fileName))
            {
                return;
            }

            JObject export;
            try
            {
                export = JObject.Parse(File.ReadAllText(fileName));
            }
            catch (JsonException)
            {
                export = null;
            }
            if (export?["store"] == null || export["clips"] == null)
            {
                throw new InvalidDataException(fileName + ": " + nameof(Error.InvalidFormat));
            }

            var store = new ImportedStore_
            {
                Info = new DataStoreInfo((DataStoreGid)GidProtoConvert.Create(GidType.DataStore, (Guid)export["store"]), fileName),
                IsPasswordProtected = (bool)export["password"]
            };
            foreach (JToken camera in export["clips"].SelectMany(c => c["cameras"]))
            {
                Guid id = StoreDeviceId_((Guid)export["store"], (Guid)camera["id"]);
                if (store.Cameras.Any(r => Guid.Parse(r.Id.GidAsString) == id))
                    continue;
                string name = (string)camera["name"] ?? (string)camera["id"];
                // The camera is a root (its id's low half empty, as DeviceGid.IsRoot reads it) with
                // its recorded camera part tied to it, as a site's cameras are.
                byte[] rootId = id.ToByteArray();
                Array.Clear(rootId, 8, 8);
                Func<Guid, DeviceGid> device = deviceId => new DeviceGid(new Uuid(deviceId), name, new Uuid((Guid?)camera["server"] ?? Guid.Empty), new Uuid((Guid)export["store"]), new Uuid((Guid?)camera["cluster"] ?? Guid.Empty));
                DeviceGid root = device(new Guid(rootId));
                DeviceGid part = device(id);
                part.ToRootDeviceGid = root;
                store.Roots.Add(new RootInfo(root, name, RootType.Camera, new JObject { ["manufacturer"] = (string)camera["manufacturer"] ?? string.Empty }));
                store.Cameras.Add(new EntityInfoCamera(part, new JObject { ["name"] = name, ["recorded"] = true }));
            }
            m_openFiles[fileName] = store;
            Catalog_.ReportStore_(store.Info, store.Roots, store.Cameras);
        }

        public void CloseFiles()
        {
            foreach (ImportedStore_ store in m_openFiles.Values)
            {
                Catalog_.RemoveStore_(store.Info.Id, store.Roots.Select(r => r.Id).Concat(store.Cameras.Select(c => c.Id)));
            }
            m_openFiles.Clear();
        }

        public IAsyncOperation Authenticate(DataStoreGid dataStoreId, DataStoreAuthenticationHandler handler)
        {
            handler?.Invoke(new AuthenticationProgress { progress = 1.0f });
            return new FinishedOperation_();
        }

        public void Extract(DataStoreGid dataStoreId, string destinationPath)
        {
        }

        public Boolean IsPasswordProtected()
        {
            return m_openFiles.Values.Any(s => s.IsPasswordProtected);
        }

        public void Dispose()
        {
            CloseFiles();
        }

        private static SystemCatalog Catalog_ => (SystemCatalog)GuiManagerBase.Instance.SystemCatalog;

        /// <summary>
        /// A camera's id within a store: ids here carry no parent part, so the store's own id is
        /// folded into the exported camera's to keep it apart from the live camera.
        /// </summary>
        private static Guid StoreDeviceId_(Guid store, Guid camera)
        {
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(store.ToByteArray().Concat(camera.ToByteArray()).ToArray()));
            }
        }

        private sealed class ImportedStore_
        {
            public DataStoreInfo Info;
            public bool IsPasswordProtected;
            public readonly List<IRootInfo> Roots = new List<IRootInfo>();
            public readonly List<IEntityInfo> Cameras = new List<IEntityInfo>();
        }

        private sealed class FinishedOperation_ : IAsyncOperation
        {
            public void Cancel()
            {
            }
        }
    }

    public partial class DataStoreInfo
    {
        internal DataStoreInfo(DataStoreGid id, string path)
        {
            m_id = id;
            m_path = path;
        }
    }

    public partial class SystemCatalog
    {
        /// <summary>
        /// Mounts an opened store: its root devices and entities, then the store itself.
        /// </summary>
        internal void ReportStore_(DataStoreInfo store, IEnumerable<IRootInfo> roots, IEnumerable<IEntityInfo> entities)
        {
            Report_(m_rootInfos.Notify.Invoke, roots, r => GetRoot(r.Id) != null, new List<DeviceGid>());
            Report_(m_entityInfos.Notify.Invoke, entities, e => GetEntity(e.Id) != null, new List<DeviceGid>());
            Report_(m_dataStoreInfos.Notify.Invoke, new[] { store }, s => GetDataStore(s.Id) != null, new List<DataStoreGid>());
        }

        internal void RemoveStore_(DataStoreGid store, IEnumerable<DeviceGid> devices)
        {
            RemoveDevices_(devices);
            m_dataStoreInfos.Notify(new List<DataStoreInfo>(), new List<DataStoreInfo>(), new List<DataStoreInfo>(), new List<DataStoreGid> { store });
        }
    }
}
