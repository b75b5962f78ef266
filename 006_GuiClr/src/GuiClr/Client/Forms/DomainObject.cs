/*
 * Holds one directory object's type, name, domain, sid and base DN in a struct whose fields are
 * set only by the constructor and read through get-only properties, so a value never changes after
 * it is built.
 */
using System;
using System.Windows.Forms;

using GuiClr.Controls;


namespace GuiClr.Client.Forms
{
    public struct DomainObject
    {
        private DirectoryObjectType m_type;
        private string m_name;
        private string m_domain;
        private string m_sid;
        private string m_baseDn;

        /// <summary>
        /// default(DomainObject) skips this constructor and leaves all four strings null.
        /// </summary>
        public DomainObject(DirectoryObjectType type, String name, String domain, String sid, String baseDn)
        {
            m_type   = type;
            m_name   = name;
            m_domain = domain;
            m_sid    = sid;
            m_baseDn = baseDn;
        }

        public DirectoryObjectType Type     { get { return m_type;   } }
        public String              Name     { get { return m_name;   } }
        public String              Domain   { get { return m_domain; } }
        public String              Sid      { get { return m_sid;    } }
        public String              BaseDn   { get { return m_baseDn; } }
    }
}
