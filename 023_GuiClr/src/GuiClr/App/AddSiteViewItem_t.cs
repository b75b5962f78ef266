    /*
     * Immutable item that pairs an object's id and name with the ids of its parent and its
     * sibling. The constructor sets all four values once, and the getters only read them back.
     */
    namespace GuiClr.App
    {
        public class AddSiteViewItem_t
        {
            public Gid Id
            {
                get { return m_gid; }
            }
            public string Name
            {
                get { return m_name; }
            }
            public Gid Parent
            {
                get { return m_parent; }
            }
            public Gid Sibling
            {
                get { return m_sibling; }
            }

            /// <summary>
            /// Each argument is stored exactly as given, with no checks, so null or default ids
            /// pass straight through.
            /// </summary>
            public AddSiteViewItem_t(Gid @object,
                                  string objectName,
                                  Gid parent,
                                  Gid sibling )
            {
              m_gid = @object;
              m_name = objectName;
              m_parent = parent;
              m_sibling = sibling;
            }

            private Gid m_gid;
            private string m_name;
            private Gid m_parent;
            private Gid m_sibling;
        };
    }
