using CmnSys;

using EagleClr;
using EagleCs;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    ///<summary>Contains important information about an existing login session.</summary>
    public struct LoginResultOtherSession
    {
        /// <summary>A unique global ID for the session.</summary>
        LoginSessionGid m_id;
        /// <summary>A name for the login session.</summary>
        string m_name;
        /// <summary>The machine from which the user logged in.</summary>
        string m_machineName;
        /// <summary>The time of the original login to a session - when it was created.</summary>
        TimeSpan m_loginTime;

        /// <summary>Constructs a login session container.</summary>
        public LoginResultOtherSession(LoginSessionGid id, string name, string machineName, TimeSpan loginTime)
        {
            m_id = id;
            m_name = name;
            m_machineName = machineName;
            m_loginTime = loginTime;
        }

        /// <summary>A unique global ID for the session.</summary>
        public LoginSessionGid Id { get { return m_id; } }

        /// <summary>A name for the login session.</summary>
        public string Name { get { return m_name; } }

        /// <summary>The machine from which the user logged in.</summary>
        public string MachineName { get { return m_machineName; } }

        /// <summary>The time of the original login to a session - when it was created.</summary>
        public TimeSpan LoginTime { get { return m_loginTime; } }
    }

    /// <summary>
    /// Mutable pair of a cluster id and its timeout; instances are shared by reference in the list.
    /// </summary>
    public class ClusterTimeout_t
    {
        public ClusterGid clusterGid;
        public TimeSpan timeout;
    }

    /// <summary>
    /// Linked list of per-cluster login timeouts; duplicates of a cluster are not prevented.
    /// </summary>
    public class ClusterLoginTimeoutWarnList : LinkedList<ClusterTimeout_t>
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ContainsCluster(ClusterGid gid)
        {
            // Linear scan; stops at the first entry whose clusterGid equals gid under the ==
            // operator, and an empty list gives false.
            var iEnumerator = GetEnumerator();
            if (iEnumerator.MoveNext())
            {
                do
                {
                    if (iEnumerator.Current.clusterGid == gid)
                    {
                        return true;
                    }
                }
                while (iEnumerator.MoveNext());
            }

            return false;
        }
    }
}
