/*
 * Holds DataSource items, stamps each added one with this collection as its owner, and tells an
 * optional DataSourceSelector about adds, removals and clears. Calls through
 * ICollection<DataSource> reach these hiding methods, but calls through a List<DataSource>
 * reference skip them and send no notice.
 */
using System.Collections.Generic;

namespace TekScopeUtility.Controls
{
    internal class DataSourceCollection : List<DataSource>, ICollection<DataSource>
    {
        internal DataSourceSelector _owner;

        public DataSourceSelector Owner => _owner;

        /// <summary>
        /// Starts with room for 24 items.
        /// </summary>
        internal DataSourceCollection() : base(24) { }

        public new void Add(DataSource item)
        {
            item._owner = this;
            base.Add(item);
            if (_owner != null)
            {
                _owner.DataSourceAdded(item);
            }
        }

        public new void AddRange(IEnumerable<DataSource> collection)
        {
            // Notifies the selector once per item, in enumeration order.
            foreach (DataSource i in collection)
            {
                i._owner = this;
                base.Add(i);
                if (_owner != null)
                {
                    _owner.DataSourceAdded(i);
                }
            }
        }

        public new void Clear()
        {
            base.Clear();
            if (_owner != null)
            {
                _owner.DataSourcesCleared();
            }
        }

        public new bool Remove(DataSource item)
        {
            // Items not found raise no notice.
            bool removed = base.Remove(item);
            if (removed && _owner != null)
            {
                _owner.DataSourceRemoved(item);
            }

            return removed;
        }
    }
}
