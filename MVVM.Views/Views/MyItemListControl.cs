/*
 * Wraps a WPF ListView so view models can read and set its selection through a typed interface,
 * converting its untyped items to T with as-casts.
 */
using System;
using System.Collections.Generic;
using MVVM.ViewModels;

namespace MVVM.Views
{
    public class MyItemListControl<T> : IItemListControlProvider<T> where T : class
    {
        private System.Windows.Controls.ListView _ListView;
        public MyItemListControl(System.Windows.Controls.ListView lv)
        {
            _ListView = lv;
        }
        public List<T> GetSelectedItems()
        {
            List<T> Items = new List<T>();
            foreach (object item in _ListView.SelectedItems)
            {
                // Selected items that are not a T are added as null, so the list holds one entry
                // per selected row.
                Items.Add(item as T);
            }
            return Items;
        }

        public void SelectedItem(int index)
        {
            _ListView.SelectedIndex = index;
        }

        public void SelectedItem(Func<T, bool> predicate)
        {
            foreach (object item in _ListView.Items)
            {
                T model = item as T;
                if (model == null) continue;
                if (predicate(model))
                {
                    // Each match overwrites SelectedItem, so the last matching item in the list
                    // ends up selected.
                    _ListView.SelectedItem = item;
                    continue;
                }
            }
        }
    }
}
