// Replacement for GMap.NET, written for this project: a list that reports its changes and takes a lock on each change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace GMap.NET.ObjectModel
{
    public enum NotifyCollectionChangedAction { Add, Remove, Replace, Move, Reset }

    public class NotifyCollectionChangedEventArgs : EventArgs
    {
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList newItems, IList oldItems)
        {
            Action = action; NewItems = newItems; OldItems = oldItems;
        }
        public NotifyCollectionChangedAction Action { get; }
        /// <summary>The added items; null when nothing was added.</summary>
        public IList NewItems { get; }
        public IList OldItems { get; }
    }

    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);

    public class ObservableCollectionThreadSafe<T> : Collection<T>
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        /// <summary>Called before CollectionChanged; the owners use it to link items to themselves.</summary>
        internal Action<NotifyCollectionChangedEventArgs> Changed;
        readonly object sync = new object();

        protected override void InsertItem(int index, T item)
        {
            lock (sync) base.InsertItem(index, item);
            Raise(NotifyCollectionChangedAction.Add, new[] { item }, null);
        }

        protected override void RemoveItem(int index)
        {
            T old;
            lock (sync) { old = this[index]; base.RemoveItem(index); }
            Raise(NotifyCollectionChangedAction.Remove, null, new[] { old });
        }

        protected override void SetItem(int index, T item)
        {
            T old;
            lock (sync) { old = this[index]; base.SetItem(index, item); }
            Raise(NotifyCollectionChangedAction.Replace, new[] { item }, new[] { old });
        }

        protected override void ClearItems()
        {
            T[] old;
            lock (sync) { old = new T[Count]; CopyTo(old, 0); base.ClearItems(); }
            Raise(NotifyCollectionChangedAction.Reset, null, old);
        }

        /// <summary>A copy of the items, safe to walk while others change the list.</summary>
        internal List<T> Snapshot() { lock (sync) return new List<T>(this); }

        void Raise(NotifyCollectionChangedAction a, IList added, IList removed)
        {
            var e = new NotifyCollectionChangedEventArgs(a, added, removed);
            Changed?.Invoke(e);
            CollectionChanged?.Invoke(this, e);
        }
    }
}
