using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using GuiClr;
using GuiClr.Collections;
using Xunit;

namespace Tests.Collections
{
    /// <summary>
    /// Long result lists (search results) are read from their provider a page at a time: a read
    /// loads its page, and the page before or after when it falls in that half; pages stay cached
    /// until the provider reports new items.
    /// </summary>
    public class VirtualizedCollectionTests
    {
        private sealed class Results : IItemsProvider<string>
        {
            public readonly List<string> Items = Enumerable.Range(0, 120).Select(i => "r" + i).ToList();
            public readonly List<(int start, int count)> Fetches = new List<(int, int)>();

            public event VoidHandler ItemsChanged;
            public event PropertyChangedEventHandler PropertyChanged;

            public int Count => Items.Count;

            public IList<string> FetchRange(int startIndex, int pageCount)
            {
                Fetches.Add((startIndex, pageCount));
                return Items.GetRange(startIndex, pageCount);
            }

            public void Change()
            {
                Items[110] = "new";
                ItemsChanged?.Invoke();
            }
        }

        [Fact]
        public void A_read_loads_its_page_and_the_near_neighbour_and_the_last_page_is_shorter()
        {
            var results = new Results();
            var list = new VirtualizedCollection<string>(results, 50, 60000);

            Assert.Equal(120, list.Count);
            Assert.Equal("r110", list[110].Data);
            Assert.Equal(new[] { (100, 20), (50, 50) }, results.Fetches);

            Assert.Equal("r10", list[10].Data);
            Assert.Equal("r30", list[30].Data);
            Assert.Equal("r111", list[111].Data);
            Assert.Equal(new[] { (100, 20), (50, 50), (0, 50) }, results.Fetches);
        }

        [Fact]
        public void New_items_at_the_provider_empty_the_cache_and_reset_the_list()
        {
            var results = new Results();
            var list = new VirtualizedCollection<string>(results, 50, 60000);
            Assert.Equal("r110", list[110].Data);

            var actions = new List<NotifyCollectionChangedAction>();
            list.CollectionChanged += (s, e) => actions.Add(e.Action);
            results.Change();

            Assert.Equal(NotifyCollectionChangedAction.Reset, Assert.Single(actions));
            Assert.Equal("new", list[110].Data);
            Assert.Equal(4, results.Fetches.Count);
        }
    }
}
