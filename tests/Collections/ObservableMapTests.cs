using System.ComponentModel;
using GuiClr.Containers;
using Xunit;

namespace Tests.Collections
{
    /// <summary>
    /// Setup and search lists keep their entries in an ObservableMap by key, show only those that
    /// pass the filter, and relay each entry's changes once.
    /// </summary>
    public class ObservableMapTests
    {
        private sealed class Entry : INotifyPropertyChanged
        {
            public bool Shown;

            public event PropertyChangedEventHandler PropertyChanged;

            public void Change()
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Shown)));
            }
        }

        [Fact]
        public void A_hidden_entry_added_again_under_its_key_relays_each_change_once()
        {
            var map = new ObservableMap<int, Entry>();
            map.Filter = e => e.Shown;
            var entry = new Entry();
            int relayed = 0;
            map.CollectionItemPropertyChanged += (s, e) => ++relayed;

            map.Add(1, entry);
            map.Add(1, entry);
            entry.Change();

            Assert.Equal(1, relayed);
            Assert.Equal(0, map.Count);
        }
    }
}
