/*
 * Maps attribute keys to DelegateList holders, each carrying one multicast IotaHandler. The
 * indexer getter creates an empty holder on first access, which makes map["val"] += handler work:
 * the getter yields the holder, operator + combines into it and returns the same instance, and the
 * setter stores it back. GetDelegate returns null for unknown keys without creating entries.
 */
using System.Collections.Generic;

using GuiClr.App;
using GuiClr.Iotas;

namespace GuiClr.ControlTemplates
{
    public class DelegateMap
    {
        public DelegateList this[string index]
        {
            get
            {
                // This creation on read is what lets += and -= be used on a key nobody has touched
                // before.
                if (!m_delegates.ContainsKey(index))
                {
                    m_delegates[index] = new DelegateList();
                }
                return m_delegates[index];
            }
            set
            {
                m_delegates[index] = value;
            }
        }

        public GuiClr.App.IotaHandler GetDelegate(string index)
        {
            if (!m_delegates.ContainsKey(index))
            {
                return null;
            }
            return m_delegates[index].pDelegate;
        }

        private readonly Dictionary<string, DelegateList> m_delegates = new Dictionary<string, DelegateList>();
    }

    public class DelegateList
    {
        public GuiClr.App.IotaHandler pDelegate;

        /// <summary>
        /// Mutates and returns the left operand, so map[key] += h updates the stored holder in
        /// place.
        /// </summary>
        static public DelegateList operator +(DelegateList pInstance, GuiClr.App.IotaHandler pDelegate)
        {
            if(pInstance.pDelegate == null)
            {
                pInstance.pDelegate = pDelegate;
            }else
            {
                pInstance.pDelegate += pDelegate;
            }
            return pInstance;
        }

        static public DelegateList operator -(DelegateList pInstance, GuiClr.App.IotaHandler pDelegate)
        {
            if(pInstance.pDelegate != null)
            {
                // Removing the last handler leaves pDelegate null, and GetDelegate then returns
                // null for that key.
                pInstance.pDelegate -= pDelegate;
            }
            return pInstance;
        }
    }
}
