/*
 * Hands lists of client object references through .NET serialization without copying them. Each
 * ClientRefObjects registers its list in a process-wide dictionary under a fresh Guid and
 * serializes only that Guid. The deserializing constructor looks the Guid up again and ends up
 * sharing the very same List instance. Disposing the source removes the entry, after which the
 * Guid can no longer be resolved. The params classes are plain holders attached to each reference;
 * where no StreamMode is given it is StreamMode.unknown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

using CmnClient;

namespace GuiClr.App
{
    public class ClientRefObject
    {
        public ClientRefObject(Gid pId)
        {
            this.pId = pId;
        }
        public ClientRefObject(Gid pId, ClientRefObjectParams pParams)
        {
            this.pId = pId;
            this.pParams = pParams;
        }
        public Gid pId;
        public ClientRefObjectParams pParams;
    }

    [Serializable()]
    public class ClientRefObjects : ISerializable, IDisposable
    {
        /// <summary>
        /// Static, so it is shared by every instance in the process. Each value is the live list
        /// its owner keeps adding to, not a snapshot.
        /// </summary>
        public static readonly Dictionary<Guid, List<ClientRefObject>> m_dndLocalKeySource =
            new Dictionary<Guid, List<ClientRefObject>>();
        
        public List<ClientRefObject> objects;

        public Guid m_guid;

        public ClientRefObjects(SerializationInfo info, StreamingContext __unnamed001)
        {
            m_guid = (Guid)info.GetValue("guidAddress", typeof(Guid));
            objects = m_dndLocalKeySource[this.m_guid];
        }


        public ClientRefObjects()
        {
            objects = new List<ClientRefObject>();
            Guid guid = Guid.NewGuid();
            m_guid = guid;
            // Dictionary.Add throws on a duplicate key; a fresh Guid per instance keeps keys
            // distinct in practice.
            m_dndLocalKeySource.Add(m_guid, objects);
        }


        public virtual void GetObjectData(SerializationInfo info, StreamingContext __unnamed001)
        {
            // Only the key is written, so the ClientRefObject items themselves never leave this
            // process.
            info.AddValue("guidAddress", m_guid, typeof(Guid));
        }


        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // From here on, any serialized copy that carries this Guid fails in the
                // deserializing constructor.
                m_dndLocalKeySource.Remove(m_guid);
            }
            return;
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }

    // Params associated with reference managed objects
    public class ClientRefObjectParams
    {
        public ClientRefObjectParams() 
        {}
    }

    public class ClientObjectDeviceParams : ClientRefObjectParams
    {
        public ClientObjectDeviceParams(ClientObjectDeviceType_t type, RectangleF roi, StreamMode mode)
        {
            this.type = type;
            this.roi = roi;
            this.mode = mode;
        }

        public ClientObjectDeviceParams(ClientObjectDeviceType_t type, RectangleF roi)
        {
            this.type = type;
            this.roi = roi;
            this.mode = StreamMode.unknown;
        }

        /// <summary>
        /// No ROI and no stream mode: the panel shows the whole image in its own mode.
        /// </summary>
        public ClientObjectDeviceParams(ClientObjectDeviceType_t type)
            : this(type, RectangleF.Empty)
        {
        }

        public ClientObjectDeviceType_t type;
        public RectangleF roi;
        public StreamMode mode;
    }

    public class ClientObjectTextSourceParams : ClientRefObjectParams
    {
        public ClientObjectTextSourceParams() { }
        public ClientObjectTextSourceParams(StreamMode mode)
        {
            this.mode = mode;
        }
        /// <summary>
        /// The initializer covers the parameterless constructor; the other constructor overwrites
        /// it.
        /// </summary>
        public StreamMode mode = StreamMode.unknown;
    }

    public class ClientObjectDoorSwipesParams : ClientRefObjectParams
    {
        public ClientObjectDoorSwipesParams(string doorName, StreamMode mode)
        {
            this.m_mode = mode;
            this.m_doorName = doorName;
        }
        public ClientObjectDoorSwipesParams(string doorName)
        {
            this.m_mode = StreamMode.unknown;
            this.m_doorName = doorName;
        }
        public string m_doorName;
        public StreamMode m_mode;
    }
}
