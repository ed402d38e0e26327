// Stand-in for the Krypton control suite (a third-party suite that no registry serves): the typed collections
// that the designer code fills. Owners hook Inserted/Removed to keep their view up to date at run time.
using System;
using System.Collections.ObjectModel;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonCollection<T> : Collection<T>
    {
        internal event Action<T> Inserted;
        internal event Action<T> Removed;
        internal event EventHandler Changed;

        public void AddRange(T[] items)
        {
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (Inserted != null) Inserted(item);
            OnChanged();
        }

        protected override void SetItem(int index, T item)
        {
            T old = this[index];
            base.SetItem(index, item);
            if (Removed != null) Removed(old);
            if (Inserted != null) Inserted(item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            T old = this[index];
            base.RemoveItem(index);
            if (Removed != null) Removed(old);
            OnChanged();
        }

        protected override void ClearItems()
        {
            T[] old = new T[Count];
            CopyTo(old, 0);
            base.ClearItems();
            if (Removed != null) foreach (T item in old) Removed(item);
            OnChanged();
        }

        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>The items of a context menu, of a menu item group or of a sub-menu.</summary>
    public class KryptonContextMenuCollection : KryptonCollection<KryptonContextMenuItemBase>
    {
        /// <summary>Handlers look up the item that raised an event (an object sender).</summary>
        public int IndexOf(object item)
        {
            KryptonContextMenuItemBase k = item as KryptonContextMenuItemBase;
            return k == null ? -1 : base.IndexOf(k);
        }
    }
}
