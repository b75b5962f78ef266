using System;
using System.Collections.Generic;
using System.Linq;

using GuiClr.Containers;

namespace GuiClr.App
{
    /// <summary>
    /// The privileges a subject (group, user) is given on one object of the site, overriding what it
    /// holds on the object's parents.
    /// </summary>
    public class AccessInfo
    {
        public AccessInfo(Gid objectId, Gid subjectId, VmsGroupPrivileges privileges)
        {
            ObjectId = objectId;
            SubjectId = subjectId;
            VmsPrivileges = privileges;
        }

        public Gid ObjectId { get; private set; }

        public Gid SubjectId { get; private set; }

        public VmsGroupPrivileges VmsPrivileges { get; private set; }
    }

    /// <summary>
    /// The access overrides of a cluster (object, subject, privileges) and the site tree they apply
    /// to. A subject holds on an object what the closest override on the object or its parents
    /// gives it.
    /// </summary>
    public class AccessInfos
    {
        private readonly List<AccessInfo> m_overrides = new List<AccessInfo>();
        private SiteObject m_site;

        public void SetSite(SiteView site)
        {
            m_site = site;
        }

        /// <summary>
        /// Adds an override, replacing the one the subject had on that object.
        /// </summary>
        public void Set(AccessInfo info)
        {
            Remove(info.ObjectId, info.SubjectId);
            m_overrides.Add(info);
        }

        public void Remove(Gid objectId, Gid subjectId)
        {
            m_overrides.RemoveAll(a => a.ObjectId.Equals(objectId) && a.SubjectId.Equals(subjectId));
        }

        public AccessInfo GetOverride(Gid objectId, Gid subjectId)
        {
            return m_overrides.FirstOrDefault(a => a.ObjectId.Equals(objectId) && a.SubjectId.Equals(subjectId));
        }

        public IEnumerable<AccessInfo> GetOverridesForSubject(Gid subjectId)
        {
            return m_overrides.Where(a => a.SubjectId.Equals(subjectId)).ToList();
        }

        public IEnumerable<AccessInfo> GetOverridesForObject(Gid objectId)
        {
            return m_overrides.Where(a => a.ObjectId.Equals(objectId)).ToList();
        }

        /// <summary>
        /// What the subject holds on each object of the site that one of its overrides reaches (the
        /// object's own or a parent's); with no site yet, what its overrides give.
        /// </summary>
        public IEnumerable<Tuple<Gid, VmsGroupPrivileges>> GetEffective(Gid subjectId)
        {
            var effective = new List<Tuple<Gid, VmsGroupPrivileges>>();
            if (m_site == null)
            {
                foreach (AccessInfo info in GetOverridesForSubject(subjectId))
                    effective.Add(Tuple.Create(info.ObjectId, info.VmsPrivileges));
            }
            else
                AddEffective_(m_site, subjectId, null, effective);
            return effective;
        }

        private void AddEffective_(SiteObject obj, Gid subjectId, VmsGroupPrivileges inherited, IList<Tuple<Gid, VmsGroupPrivileges>> effective)
        {
            AccessInfo info = GetOverride(obj.Id, subjectId);
            VmsGroupPrivileges privileges = info != null ? info.VmsPrivileges : inherited;
            if (privileges != null)
                effective.Add(Tuple.Create(obj.Id, privileges));
            foreach (IHierarchicalObject child in obj.Children)
            {
                SiteObject childObj = child as SiteObject;
                if (childObj != null)
                    AddEffective_(childObj, subjectId, privileges, effective);
            }
        }
    }
}
