/*
 * Tests that ObservableMemoCollection tracks removed, edited and newly added items and passes them
 * to the SubmitChangedItems override when AcceptChanges runs. ItemList records each call's lists
 * in public fields and returns Result, so a test can make a submit fail. Items raise
 * PropertyChanged when Name is set, which is how the collection notices edits to items it already
 * holds.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MVVM.ViewModels;
using Xunit;

namespace MVVM.ViewModels.Tests
{
    public class ObservableMemoCollectionTests
    {
        /// <summary>
        /// Raising PropertyChanged on every Name set is what lets the collection mark an original
        /// item as edited.
        /// </summary>
        class Item : INotifyPropertyChanged
        {
            string _Name;
            public string Name
            {
                get { return _Name; }
                set
                {
                    _Name = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("Name"));
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        class ItemList : ObservableMemoCollection<Item>
        {
            public bool Result = true;
            public int Calls;
            public List<Item> Removed;
            public Dictionary<int, Item> Edited;
            public Dictionary<int, Item> Created;

            public ItemList(List<Item> items) : base(items)
            {
            }

            /// <summary>
            /// Copies are taken so that the recorded contents reflect submit time, even if the
            /// passed collections change afterwards.
            /// </summary>
            protected override bool SubmitChangedItems(bool isChanged, List<Item> removeList, IDictionary<int, Item> editList, IDictionary<int, Item> newCreateList)
            {
                Calls++;
                Removed = new List<Item>(removeList);
                Edited = new Dictionary<int, Item>(editList);
                Created = new Dictionary<int, Item>(newCreateList);
                return Result;
            }
        }

        /// <summary>
        /// These are fresh for every test, because xUnit creates a new class instance for each
        /// test.
        /// </summary>
        Item a = new Item(), b = new Item(), c = new Item(), d = new Item();

        [Fact]
        public void AcceptChangesHandsOverRemovedEditedAndNewItemsThenResets()
        {
            ItemList list = new ItemList(new List<Item> { a, b, c });
            list.Add(d);
            a.Name = "edited";
            list.Remove(b);

            // The final order is a(0), c(1), d(2) once b is removed, so a is reported as edited at
            // 0 and d as created at 2.
            list.AcceptChanges();
            Assert.Equal(new[] { b }, list.Removed);
            Assert.Equal(new Dictionary<int, Item> { { 0, a } }, list.Edited);
            Assert.Equal(new Dictionary<int, Item> { { 2, d } }, list.Created);

            int notChanged = 0;
            list.PropertyNotChange += (sender, e) => notChanged++;
            // With nothing pending, a second AcceptChanges raises PropertyNotChange and skips the
            // submit, so Calls stays at one.
            list.AcceptChanges();
            Assert.Equal(1, notChanged);
            Assert.Equal(1, list.Calls);
        }

        [Fact]
        public void FailedSubmitKeepsChangesAndRemovedNewItemIsNotReported()
        {
            ItemList list = new ItemList(new List<Item> { a });
            list.Add(b);
            list.Add(c);
            list.Remove(b);
            list.Result = false;

            // The failing submit keeps the pending changes, so the second call submits them again.
            list.AcceptChanges();
            list.Result = true;
            list.AcceptChanges();
            Assert.Equal(2, list.Calls);
            // b was added and removed before any submit, so it is never reported as removed, and c
            // sits at index 1 after a.
            Assert.Empty(list.Removed);
            Assert.Equal(new Dictionary<int, Item> { { 1, c } }, list.Created);
        }

        [Fact]
        public void MoveKeepsEachStateWithItsItem()
        {
            ItemList list = new ItemList(new List<Item> { a, b });
            list.Add(c);
            a.Name = "edited";
            // Moving c from 2 to 0 gives c, a, b, and RemoveAt(2) then drops b. The edited and
            // created states follow their items to indexes 1 and 0.
            list.Move(2, 0);
            list.RemoveAt(2);

            list.AcceptChanges();
            Assert.Equal(new[] { b }, list.Removed);
            Assert.Equal(new Dictionary<int, Item> { { 1, a } }, list.Edited);
            Assert.Equal(new Dictionary<int, Item> { { 0, c } }, list.Created);
        }
    }
}
