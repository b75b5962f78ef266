/*
 * Binds one path in a DirectoryViewVC to a local Iota value. The constructor normalizes the path
 * to start with '/', takes a reference on the view and subscribes to ViewChanged; Dispose
 * unsubscribes and releases that reference. Each incoming entry for the path refreshes the
 * attribute map, the original, current and default values, and fires ValueChanged,
 * AttributeChanged and any per-key DelegateMap handler, followed by EntryReceived. Writing Value
 * either just marks the view as having pending changes or, in submit-immediately mode, sends the
 * entry right away. CancelPendingChanges goes back to the last received value.
 */
using System;
using System.Collections.Generic;

using GuiClr.Iotas;
using GuiClr.ControlTemplates;
namespace GuiClr.App
{
    public class IotaParameterProxy:IDisposable
    {
        public IotaParameterProxy(App.DirectoryViewVC pDirectoryViewVC, string p_viewPath, bool bSubmitImmediately, bool bPrivate)
        :this(pDirectoryViewVC, p_viewPath, bSubmitImmediately)
        {
            // Runs after the chained constructor, which resets m_bPrivate to false, so this
            // assignment is the one that sticks.
            m_bPrivate = bPrivate;
        }

        public IotaParameterProxy(App.DirectoryViewVC pDirectoryViewVC, string p_viewPath, bool bSubmitImmediately)
        {
            m_pDirectoryViewVC = pDirectoryViewVC;
            m_bSuppressViewUpdate = false;
            m_bSubmitImmediately = bSubmitImmediately;
            m_bNeedsCommit = false;
            m_bReceived = false;
            m_bPrivate = false;

            m_pDirectoryPath = p_viewPath;

            m_attributeMap = new Dictionary<string, Iota>();

            // The length check keeps an empty path empty, avoiding an index error. For example
            // "cam/zoom" becomes "/cam/zoom", while "/cam/zoom" stays as it is. A null path throws
            // here.
            if (m_pDirectoryPath.Length > 0)
            {
                if (m_pDirectoryPath[0] != '/')
                {
                        m_pDirectoryPath = "/" + m_pDirectoryPath;
                }
            }

            // The reference count taken here is released in Destruct_. pDirectoryViewVC is
            // dereferenced unconditionally, so it must not be null.
            m_pDirectoryViewVC.IncreaseRefCount();

            this.Construct_();
        }

        /* You should not modify m_pValue directly!  Instead, use .Value = */
        public Iota Value
        {
            get { return m_pValue; }
            set
            {
                if (m_pDirectoryViewVC != null)
                {
                    // NeedsCommit is raised only when the new value differs under !=; writing the
                    // same value leaves it unchanged.
                    if (m_pValue != value)
                    m_bNeedsCommit = true;

                    m_pValue = value;
                    if (false == m_bSubmitImmediately)
                    {
                        m_pDirectoryViewVC.SetChangesPending();
                    }

                    // With SuppressViewUpdate set, the local value and flags still change, but no
                    // request is sent.
                    if ((true == m_bSubmitImmediately) && (false == m_bSuppressViewUpdate))
                    {
                        DirectoryEntry entry = new DirectoryEntry();
                        entry.Path = m_pDirectoryPath;
                        entry.Attributes = new Dictionary<string, Iota>();
                        // In private mode the value goes out under "privateVal". Otherwise it goes
                        // under "val", with any PrivateValue sent alongside it in the same entry.
                        entry.Attributes.Add( m_bPrivate ? "privateVal" : "val", value);

                        if(!m_bPrivate && m_pPrivateValue != null)
                            entry.Attributes.Add("privateVal", m_pPrivateValue);

                        List<DirectoryEntry> entryList = new List<DirectoryEntry>();
                        entryList.Add(entry);
                        // Once an entry for this path has been received, the list is passed as the
                        // second Request argument; before that, as the third.
                        if (m_bReceived)
                        {
                            m_pDirectoryViewVC.Request(false, entryList, null, null, null);
                        }
                        else
                        {
                            m_pDirectoryViewVC.Request(false, null, entryList, null, null);
                        }
                    }

                    return;
                }

                return;
            }
        }

        public Iota PrivateValue
        {
            get { return m_pPrivateValue; }
            // Setting PrivateValue never sends a request by itself. It only travels with the next
            // immediate Value write in non-private mode.
            set
            {
                if (m_pDirectoryViewVC != null)
                {
                    if (m_pPrivateValue != value)
                        m_bNeedsCommit = true;

                    m_pPrivateValue = value;
                    if (false == m_bSubmitImmediately)
                    {
                        m_pDirectoryViewVC.SetChangesPending();
                    }

                    return;
                }

                return;
            }
        }

        public Iota DefaultValue
        {
            get { return m_pDefaultValue; }
            set { m_pDefaultValue = value; }
        }

        public void SetToDefault()
        {
            // Acts only when a default exists and differs under Equals: default 5 with value 5
            // does nothing. It goes through the Value setter, so the change is submitted or marked
            // pending, and then the "val" attribute and ValueChanged notifications fire.
            if(m_pDefaultValue != null && !m_pDefaultValue.Equals(m_pValue))
            {
                Value = m_pDefaultValue;
                OnAttributeChanged_("val", m_pDefaultValue);
                raise_ValueChanged();
            }
        }

        public Iota GetAttribute(string key)
        {
            Iota value = null;
            // Only keys received through ViewChanged are present; any other key yields null.
            if (m_attributeMap.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }

        public bool SuppressViewUpdate
        {
            get { return (m_bSuppressViewUpdate); }
            set { m_bSuppressViewUpdate = (bool)value; }
        }


        public string Path { get { return m_pDirectoryPath; } }

        public bool NeedsCommit
        {
            get { return m_bNeedsCommit; }
            set { m_bNeedsCommit = (bool)value; }
        }
        public bool Received
        {
            get { return m_bReceived; }
        }
        public bool Private
        {
            get { return m_bPrivate; }
        }

        /// <summary>
        /// Restores the last received "val" and does nothing if none has arrived yet. It writes
        /// m_pValue directly, so no request is sent and the view is not told about pending changes.
        /// ValueChanged fires before the attribute notification here.
        /// </summary>
        public void CancelPendingChanges()
        {
            Iota pOriginalValue = m_pOriginalValue;

            if (pOriginalValue != null)
            {
                Iota pCurrentValue = m_pValue;

                if ((pCurrentValue == null) || !(pCurrentValue == pOriginalValue))
                {
                    m_pValue = m_pOriginalValue;

                    raise_ValueChanged();
                    OnAttributeChanged_("val", m_pValue);
                }
            }

            return;
        }


        public event AttributeChangedHandler AttributeChanged;
        protected void raise_AttributeChanged(string value0, Iota value1)
        {
            if (AttributeChanged != null)
            {
                AttributeChanged(value0, value1);
            }
            return;
        }
        public event VoidHandler ValueChanged;
        protected void raise_ValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged();
            }
            return;
        }
        public event VoidHandler EntryReceived;
        protected void raise_EntryReceived()
        {
            if (EntryReceived != null)
            {
                EntryReceived();
            }
            return;
        }


        /// <summary>
        /// Created lazily, so OnAttributeChanged_ skips the delegate lookup until a caller first
        /// subscribes, e.g. Attribute["def"] += handler.
        /// </summary>
        public DelegateMap Attribute
        {
            get
            {
                if(m_delegateMap == null)
                {
                    m_delegateMap = new DelegateMap();
                }
                return m_delegateMap;
            }
        }

        protected void Construct_()
        {
            if (m_pDirectoryViewVC != null)
            {
                m_pDirectoryViewVC.ViewChanged += new ViewChangedHandler(ViewChangedHandler_);
            }
        }

        protected void Destruct_()
        {
            if (m_pDirectoryViewVC != null)
            {
                // A new delegate instance works for removal because delegates compare by target
                // and method.
                m_pDirectoryViewVC.ViewChanged -= new ViewChangedHandler(ViewChangedHandler_);
                m_pDirectoryViewVC.DecreaseRefCount();
            }
        }

        protected void ViewChangedHandler_(object pObj, App.ViewChanged viewChanged)
        {
            if (viewChanged.AddModified != null)
            {
                foreach (DirectoryEntry pEntry in viewChanged.AddModified)
                {
                    // The comparison is exact and case-sensitive against the normalized path. The
                    // break applies only the first matching entry in each change.
                    if (pEntry.Path.Equals(m_pDirectoryPath))
                    {
                        foreach (KeyValuePair<string, Iota> kvp in pEntry.Attributes)
                        {
                            // Every key lands in the attribute map and is announced. "val" also
                            // sets both the original and the current value, giving
                            // CancelPendingChanges its baseline, and "def" replaces the default.
                            m_attributeMap[kvp.Key] = kvp.Value;
                            if(kvp.Key == "val")
                            {
                                var iota = kvp.Value;
                                m_pOriginalValue = iota;
                                m_pValue = iota;
                                raise_ValueChanged();
                            }
                            if(kvp.Key == "def")
                            {
                                m_pDefaultValue = kvp.Value;
                            }
                            OnAttributeChanged_(kvp.Key, kvp.Value);
                        }
                        m_bReceived = true;
                        raise_EntryReceived();
                        break;
                    }
                }
            }
        }

        protected void OnAttributeChanged_(string pKey, Iota pNewValue)
        {
            // The event fires first, then the single delegate registered for this key, if any.
            raise_AttributeChanged(pKey, pNewValue);

            if(m_delegateMap != null)
            {
                var pDelegate = m_delegateMap.GetDelegate(pKey);
                if(pDelegate != null)
                {
                    pDelegate(pNewValue);
                }
            }

            return;
        }

        protected DirectoryViewVC m_pDirectoryViewVC;

        protected Iota m_pOriginalValue;
        protected Iota m_pValue;
        protected Iota m_pDefaultValue;
        protected Iota m_pPrivateValue;

        protected bool m_bSuppressViewUpdate;
        protected bool m_bSubmitImmediately;
        protected bool m_bNeedsCommit;
        protected bool m_bReceived;
        protected bool m_bPrivate;

        protected string m_pDirectoryPath;
        protected readonly Dictionary<string, Iota> m_attributeMap;
        protected DelegateMap m_delegateMap;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both paths unsubscribe from the view and give back the reference taken in the
                // constructor.
                this.Destruct_();
            }else {
                this.Destruct_();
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

    /// <summary>
    /// Adds a device id to the proxy; the base class itself never reads it.
    /// </summary>
    public class GidIotaParameterProxy : IotaParameterProxy
    {
        public GidIotaParameterProxy(DeviceGid pGid, App.DirectoryViewVC pDirectoryViewVC, string p_viewPath, bool bSubmitImmediately)
        : base(pDirectoryViewVC, p_viewPath, bSubmitImmediately)
        {
            m_pGid = pGid;
        }

        public DeviceGid IotaGid
        {
            get { return m_pGid; }
            set { m_pGid = value; }
        }

        protected DeviceGid m_pGid;
    }
}
