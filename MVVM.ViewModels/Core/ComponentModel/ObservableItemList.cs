/*
 * Abstract change-tracking collection for reference-type items that carries an
 * IItemListControlProvider, through which selected items can be read as a list or selected by
 * index or predicate.
 */
using System;
using System.Collections.Generic;

namespace MVVM.ViewModels
{
    public interface IItemListControlProvider<T> where T : class
    {
        List<T> GetSelectedItems();
        void SelectedItem(int index);
        void SelectedItem(Func<T, bool> predicate);
    }

    public abstract class ObservableItemList<T> : ObservableMemoCollection<T> where T : class
    {
        public IItemListControlProvider<T> ItemListControlProvider { get; set; }

        public ObservableItemList()
        {
            this.Init();
        }

        private void Init()
        {
        }
    }
}
