/*
 * Keeps a key-value map bounded by a limit and evicts the key least recently added or updated.
 * _seq orders keys most recent first and _map holds the values; Add, Remove, Clear and the Limit
 * setter change both together. Reading through GetMap leaves the order unchanged.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Standard.Managed
{
    public class LruMap<TKey, T>
    {
        private LinkedList<TKey> _seq = new LinkedList<TKey>();
        private Dictionary<TKey, T> _map = new Dictionary<TKey, T>();
        private int _limit;

        public int Limit
        {
            get { return _limit; }
            set
            {
                _limit = value;
                // Lowering the limit drops keys from the tail until the count fits; five entries
                // with Limit set to 3 lose the two oldest.
                while (_limit < _seq.Count)
                {
                    _map.Remove(_seq.Last.Value);
                    _seq.RemoveLast();
                }
            }
        }

        public LruMap()
        {
            // With no limit given, the map holds up to 1024 entries.
            _limit = 1024;
        }

        public LruMap(int limit)
        {
            _limit = limit;
        }

        public Dictionary<TKey, T> GetMap()
        {
            return _map;
        }

        public bool Add(TKey key, T value)
        {
            bool oldkey = _map.ContainsKey(key);
            // Re-adding a key moves it to the front; LinkedList.Remove finds it by a linear
            // search.
            if (oldkey)
                _seq.Remove(key);
            _seq.AddFirst(key);

            if (oldkey)
                _map[key] = value;
            else
                _map.Add(key, value);

            // One add grows the count by at most one, so a single tail removal restores the limit;
            // with limit 2, adding a, b, c evicts a.
            if (_limit < _seq.Count)
            {
                _map.Remove(_seq.Last.Value);
                _seq.RemoveLast();
            }
            // True means the key was new.
            return !oldkey;
        }

        /// <summary>
        /// garbage receives the replaced value on an update or the evicted value when an insert
        /// overflows, and is left unchanged otherwise.
        /// </summary>
        public bool Add(TKey key, T value, ref T garbage)
        {
            bool oldkey = _map.ContainsKey(key);
            if (oldkey)
                _seq.Remove(key);
            _seq.AddFirst(key);

            if (oldkey)
            {
                garbage = _map[key];
                _map[key] = value;
            }
            else
            {
                _map.Add(key, value);                
            }
            if (_limit < _seq.Count)
            {
                garbage = _map[_seq.Last.Value];
                _map.Remove(_seq.Last.Value);
                _seq.RemoveLast();
            }
            return !oldkey;
        }

        public bool Remove(TKey key)
        {
            bool res = _map.Remove(key);
            if (res)
                _seq.Remove(key);
            return res;
        }

        public void Clear()
        {
            _seq.Clear();
            _map.Clear();
        }

        public int Count
        {
            get { return _seq.Count; }
        }
    }
}
