/*
 * Holds the free-text reason for a search, a selection flag and an enabled flag that comes from
 * configuration, with a fixed limit of 1000 characters shown as a remaining count. Setting the
 * text raises change notifications for both the text and the remaining count, so bound views stay
 * in step.
 */
using GuiClr.App;
using GuiClr.Configs;

namespace GuiClr.Search
{
    public class ReasonForSearchRegion : ProxyBase, IFacetRegion
    {
        public ReasonForSearchRegion()
        {
            m_reasonForSearch = "";
        }

        public string ReasonForSearch
        {
            get { return m_reasonForSearch; }
            set
            {
                // CharactersRemaining is derived from the text, so it is notified together with
                // it; e.g. 250 characters leaves 750.
                SetValue_(ref m_reasonForSearch, value, "ReasonForSearch", "CharactersRemaining");
            }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                SetValue_(ref m_isSelected, value, () => IsSelected);
            }
        }

        public bool IsEnabled
        {
            // Read from configuration on each get, and no change notification is raised for it.
            get { return ((GuiManager)GuiManager.Instance).ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableReasonForSearch); }
        }

        public int MaxCharacters { get { return k_maxCharacters; } }

        /// <summary>
        /// The setter does not cap the length, so a 1200-character text gives -200.
        /// </summary>
        public int CharactersRemaining { get { return MaxCharacters - ReasonForSearch.Length; } }

        private const int k_maxCharacters = 1000;
        private bool m_isSelected;
        private string m_reasonForSearch;
    }
}
