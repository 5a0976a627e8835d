/*
 * Two-level map from a T1 key, then a T2 key, to T3. The indexer adds an empty inner dictionary on
 * first access, so reading a new outer key never fails.
 */
using System.Collections.Generic;

public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{
    public new Dictionary<T2, T3> this[T1 key]
    {
        get
        {
            if (!ContainsKey(key))
                Add(key, new Dictionary<T2, T3>());
            Dictionary<T2, T3> inner;
            TryGetValue(key, out inner);

            return inner;
        }
    }

    
    /// <summary>
    /// Unlike the indexer, this check adds no entries.
    /// </summary>
    public bool ContainsKey(T1 key1, T2 key2)
    {
        Dictionary<T2, T3> inner;
        TryGetValue(key1, out inner);
        if (inner == null) return false;
        return inner.ContainsKey(key2);
    }
}
