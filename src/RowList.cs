using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace vspd
{
    /// <summary>
    /// A row of an editable list that knows the list it stands in, so that it can tell a key the
    /// list holds twice.
    /// </summary>
    public abstract class ListRow : ObservableObject
    {
        internal IEnumerable<ListRow> list;

        protected abstract string Key { get; }

        protected bool IsTwice => list != null && list.Count(r => r.Key == Key) > 1;
    }

    public class RowList<T> : ObservableCollection<T> where T : ListRow
    {
        public RowList()
        {
        }

        public RowList(IEnumerable<T> rows)
        {
            foreach (var row in rows)
                Add(row);
        }

        protected override void InsertItem(int index, T item)
        {
            item.list = this;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].list = null;
            base.RemoveItem(index);
        }
    }
}
