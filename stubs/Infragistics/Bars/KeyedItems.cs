// Stand-in for the Infragistics Windows Forms library: a small keyed list that the toolbar, tab, explorer bar and
// status bar collections of this stand-in share.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Items kept in order and found by index or by key (case-insensitive, as the callers use it).</summary>
    public abstract class KeyedItemsCollection<T> : IEnumerable<T>, IList where T : class
    {
        protected readonly List<T> items = new List<T>();

        protected abstract string KeyOf(T item);
        protected virtual void OnAdded(T item) { }
        protected virtual void OnRemoved(T item) { }
        protected virtual void OnChanged() { }

        public int Count => items.Count;
        public T this[int index] => items[index];
        public T this[string key]
        {
            get
            {
                T item = Find(key);
                if (item == null) throw new KeyNotFoundException("Key not found: " + key);
                return item;
            }
        }

        internal T Find(string key)
        {
            if (key == null) return null;
            foreach (T item in items)
                if (string.Equals(KeyOf(item), key, StringComparison.OrdinalIgnoreCase)) return item;
            return null;
        }

        public bool Exists(string key) => Find(key) != null;
        public bool Contains(string key) => Find(key) != null;
        public bool Contains(T item) => items.Contains(item);
        public int IndexOf(T item) => items.IndexOf(item);
        public int IndexOf(string key) => items.IndexOf(Find(key));

        public virtual T Add(T item)
        {
            items.Add(item);
            OnAdded(item);
            OnChanged();
            return item;
        }

        public virtual void Insert(int index, T item)
        {
            items.Insert(index, item);
            OnAdded(item);
            OnChanged();
        }

        public void AddRange(T[] range)
        {
            if (range == null) return;
            foreach (T item in range) { items.Add(item); OnAdded(item); }
            OnChanged();
        }

        public void Remove(T item)
        {
            if (items.Remove(item)) { OnRemoved(item); OnChanged(); }
        }

        public void Remove(string key) { T item = Find(key); if (item != null) Remove(item); }
        public void RemoveAt(int index) => Remove(items[index]);

        public void Clear()
        {
            T[] old = items.ToArray();
            items.Clear();
            foreach (T item in old) OnRemoved(item);
            OnChanged();
        }

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();

        // IList, for code and designers that treat the collection as a plain list
        object IList.this[int index] { get => items[index]; set => throw new NotSupportedException(); }
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        int IList.Add(object value) { Add((T)value); return items.Count - 1; }
        bool IList.Contains(object value) => items.Contains(value as T);
        int IList.IndexOf(object value) => items.IndexOf(value as T);
        void IList.Insert(int index, object value) => Insert(index, (T)value);
        void IList.Remove(object value) => Remove(value as T);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => items;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
    }
}
