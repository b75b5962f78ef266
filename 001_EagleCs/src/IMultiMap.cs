/*
 * Declares a map in which each key holds several values, enumerable as key-to-sequence pairs and
 * indexed by key.
 */
using System.Collections.Generic;


namespace EagleCs
{
  // マルチ値マップ
  public interface IMultiMap<Key, Value> : IEnumerable<KeyValuePair<Key, IEnumerable<Value>>>
  {
    void Add(Key key, Value value);
    void Remove(Key key, Value value);

    bool ContainsKey(Key key);
    bool Contains(Key key, Value value);

    IEnumerable<Value> this[Key key] { get; }
  }
}
