/*
 * Keeps a set of TqSystem instances and gathers one kind of resource from all of them. Systems are
 * queried one after another, and each system's items are appended in the set's enumeration order,
 * which HashSet does not define.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading.Tasks;

namespace Tranquility.Net
{
    public class MSA
    {
        private readonly HashSet<TqSystem> _tqSystems;

        public MSA()
        {
            _tqSystems = new HashSet<TqSystem>();
        }

        public void AddSystem(TqSystem tqSystem)
        {
            _tqSystems.Add(tqSystem);
        }

        public void RemoveSystem(TqSystem tqSystem)
        {
            _tqSystems.Remove(tqSystem);
        }

        public void RemoveAllSystems()
        {
            _tqSystems.Clear();
        }

        public ImmutableHashSet<TqSystem> GetAllSystems()
        {
            // Returns a snapshot, so later changes to the set don't affect it.
            return _tqSystems.ToImmutableHashSet();
        }

        public async Task<ImmutableList<TResource>> CollectAsync<TResource, TCollection>(string rel)
            where TResource : TqResource
            where TCollection : TqResourceCollection
        {
            List<TResource> collectedItems = new List<TResource>();
            // Changing the set while an await is pending makes the next loop step throw. A failing
            // fetch aborts the whole call.
            foreach (TqSystem tqSystem in _tqSystems)
            {
                TCollection collection = await tqSystem.UseRel(rel).GetAsync<TCollection>();
                collectedItems.AddRange(collection.GetItems<TResource>());
            }
            return ImmutableList.ToImmutableList(collectedItems);
        }
    }
}
