    namespace GuiClr.App
    {
        /// <summary>
        /// One node in the add-site tree: an id and display name, placed by its parent id and its
        /// sibling id. All four values are fixed at construction.
        /// </summary>
        public class AddSiteViewItem_t
        {
            public EntityId Id
            {
                get { return m_gid; }
            }
            public string Name
            {
                get { return m_name; }
            }
            public EntityId Parent
            {
                get { return m_parent; }
            }
            public EntityId Sibling
            {
                get { return m_sibling; }
            }

            public AddSiteViewItem_t(EntityId @object,
                                  string objectName,
                                  EntityId parent,
                                  EntityId sibling )
            {
              m_gid = @object;
              m_name = objectName;
              m_parent = parent;
              m_sibling = sibling;
            }

            private EntityId m_gid;
            private string m_name;
            private EntityId m_parent;
            private EntityId m_sibling;
        };
    }
