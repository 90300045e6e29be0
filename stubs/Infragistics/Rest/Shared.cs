// Stand-in for the Infragistics library: the shared base types (Infragistics.Shared) the program names.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>Spin step of a date/time editor: an amount of one date part (default one day).</summary>
    public class DateTimeIncrement
    {
        public DateTimeIncrement() { Days = 1; }
        public int Years { get; set; }
        public int Months { get; set; }
        public int Days { get; set; }
        public int Hours { get; set; }
        public int Minutes { get; set; }
        public int Seconds { get; set; }

        /// <summary>Adds this increment <paramref name="times"/> times to a date.</summary>
        public DateTime AddTo(DateTime date, int times = 1)
        {
            return date.AddYears(Years * times).AddMonths(Months * times).AddDays(Days * times)
                       .AddHours(Hours * times).AddMinutes(Minutes * times).AddSeconds(Seconds * times);
        }
    }

    /// <summary>Replacement texts for the library's own strings (button captions, prompts), by resource name.</summary>
    public class ResourceCustomizer
    {
        private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        public void SetCustomizedString(string name, string value) { _strings[name] = value; }
        public void ResetCustomizedString(string name) { _strings.Remove(name); }
        public string GetCustomizedString(string name) { string s; return _strings.TryGetValue(name, out s) ? s : null; }
    }

    /// <summary>Base of objects owned by a control, with a key and a tag.</summary>
    public abstract class SubObjectBase : IDisposable
    {
        public object Tag { get; set; }
        public virtual void Dispose() { }
    }

    public abstract class KeyedSubObjectBase : SubObjectBase
    {
        protected KeyedSubObjectBase() { }
        protected KeyedSubObjectBase(string key) { Key = key; }
        public virtual string Key { get; set; }
        public override string ToString() { return Key ?? base.ToString(); }
    }

    /// <summary>A list of owned objects; a derived list may keep its items elsewhere and override these members.</summary>
    public abstract class SubObjectsCollectionBase : IEnumerable
    {
        protected readonly ArrayList List = new ArrayList();
        public virtual int Count { get { return List.Count; } }
        public virtual IEnumerator GetEnumerator() { return List.GetEnumerator(); }
        public virtual void CopyTo(Array array, int index) { foreach (object o in this) array.SetValue(o, index++); }
    }

    public abstract class DisposableObjectCollectionBase : SubObjectsCollectionBase, IDisposable
    {
        public virtual void Dispose() { foreach (object o in List) (o as IDisposable)?.Dispose(); }
    }

    /// <summary>A list of keyed objects, reachable by index or key (keys compare without case).</summary>
    public abstract class KeyedSubObjectsCollectionBase : SubObjectsCollectionBase
    {
        public virtual bool Exists(string key) { return IndexOf(key) >= 0; }
        public virtual int IndexOf(string key)
        {
            int i = 0;
            foreach (object o in this)
            {
                if (string.Equals((o as KeyedSubObjectBase)?.Key, key, StringComparison.OrdinalIgnoreCase)) return i;
                i++;
            }
            return -1;
        }
    }
}
