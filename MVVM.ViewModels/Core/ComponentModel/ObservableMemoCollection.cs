/*
 * Observable collection that remembers, for each item, whether it was loaded, added or edited
 * since the last commit, and which loaded items were removed, so AcceptChanges passes only the
 * differences to a subclass's SubmitChangedItems. _ModelActionList runs parallel to the items,
 * index for index, and the insert, set, move, remove and clear overrides keep it aligned. Items
 * added while IsInitialized is false, as during InitializeItems, count as already persisted
 * (Null), and later ones count as Add. A property change on a Null item turns it into Edit.
 * IsItemsChanged and IsNotItemsPropertyChanged tell AcceptChanges whether there is anything to
 * submit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace MVVM.ViewModels
{
    public abstract class ObservableMemoCollection<T> : ObservableCollection<T>
    {
        [DefaultValue(false)]
        public bool IsInitialized { get; private set; }
        public bool IsItemsChanged { get; private set; }
        public bool IsNotItemsPropertyChanged { get; private set; }

        #region 必须继承方法

        /// <summary>
        /// 当需要提交数据时,重写了些方法,通过提供的4个参数来执行
        /// 删除、编辑、新更的操作
        /// </summary>
        /// <param name="isChanged">集合项是否发生了变化</param>
        /// <param name="removeList">被删除掉的列表</param>
        /// <param name="editList">编辑列表</param>
        /// <param name="newCreateList">新建列表</param>
        protected abstract bool SubmitChangedItems(bool isChanged, List<T> removeList, IDictionary<int, T> editList, IDictionary<int, T> newCreateList);

        #endregion

        #region 构造函数
        public ObservableMemoCollection()
            : this(new List<T>())
        { }

        #endregion

        #region 对Collection做的扩展
        /// <summary>
        /// Loaded or edited items removed since the last successful AcceptChanges; an item removed
        /// while still marked Add never reaches this list.
        /// </summary>
        List<T> _RemoveList = new List<T>();
        List<ModelAction> _ModelActionList = new List<ModelAction>();

        public ObservableMemoCollection(IEnumerable<T> collection)
            : base(collection)
        {
            // The base constructor copied the items without going through InsertItem.
            // InitializeItems clears the underlying list directly and re-adds each item through
            // InsertItem so each gets a Null entry, and SetChangedInitState then clears the
            // IsItemsChanged flag those inserts set.
            this.InitializeItems(collection);
            this.IsInitialized = true;
            this.SetChangedInitState();
        }

        public ObservableMemoCollection(List<T> list)
            : base(list)
        {
            this.InitializeItems(list);
            this.IsInitialized = true;
            this.SetChangedInitState();
        }

        public void InitializeItems(IEnumerable<T> enumerable)
        {
            this.InitializeBegin();
            this.Items.Clear();
            this.AddRange(enumerable);
            this.InitializeEnd();
        }

        public void InitializeItems(IList<T> list)
        {
            this.InitializeBegin();
            this.Items.Clear();
            this.AddRange(list);
            this.InitializeEnd();
        }

        public void InitializeItems(ICollection<T> collection)
        {
            this.InitializeBegin();
            this.Items.Clear();
            this.AddRange(collection);
            this.InitializeEnd();
        }

        /// <summary>
        /// InitializeBegin and InitializeEnd bracket loading; between them InsertItem and SetItem
        /// record Null instead of Add or Edit.
        /// </summary>
        public void InitializeBegin()
        {
            this.IsInitialized = false;
        }

        public void InitializeEnd()
        {
            this.IsInitialized = true;
        }

        public void AddRange(ICollection<T> collection)
        {
            // A null argument adds nothing. Each element goes through base.Add, and so through
            // InsertItem, raising one CollectionChanged per item.
            if (collection == null)
                return;

            foreach (var item in collection)
                base.Add(item);
        }

        public void AddRange(IEnumerable<T> enumerable)
        {
            if (enumerable == null)
                return;

            foreach (var item in enumerable)
                base.Add(item);
        }

        public void AddRange(List<T> list)
        {
            if (list == null)
                return;

            foreach (var item in list)
                base.Add(item);
        }

        protected override void RemoveItem(int index)
        {
            // this[index] is read before base.RemoveItem drops it. An item still marked Add was
            // never persisted, so it leaves without a removal record.
            if (_ModelActionList[index] != ModelAction.Add)
            {
                _RemoveList.Add(this[index]);
            }
            base.RemoveItem(index);
            _ModelActionList.RemoveAt(index);
            IsItemsChanged = true;
        }

        protected override void ClearItems()
        {
            // The flags are reset after base.ClearItems raises its notifications, so a Clear alone
            // reads as no change, and cleared items are not added to _RemoveList.
            base.ClearItems();
            _ModelActionList.Clear();
            SetChangedInitState();
        }

        public void RemoveAll()
        {
            // Unlike Clear, this removes items one at a time through RemoveItem, so each persisted
            // item is recorded for deletion.
            while (this.Count > 0)
            {
                RemoveItem(0);
            }
        }

        /// <summary>
        /// Every item must be non-null and implement INotifyPropertyChanged, or the cast or the
        /// subscription throws. The handler is attached before insertion so later property edits
        /// are tracked.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            ((INotifyPropertyChanged)item).PropertyChanged += new PropertyChangedEventHandler(Item_PropertyChanged);
            base.InsertItem(index, item);
            if (!this.IsInitialized)
                _ModelActionList.Insert(index, ModelAction.Null);
            else
                _ModelActionList.Insert(index, ModelAction.Add);
            IsItemsChanged = true;
        }

        void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Items are matched by hash code, and the first match still marked Null becomes
                // Edit. Matches already marked Add or Edit stay unchanged, so a new item is still
                // reported as new.
                if (sender.GetHashCode() == this[i].GetHashCode())
                {
                    if (_ModelActionList[i] == ModelAction.Null)
                    {
                        _ModelActionList[i] = ModelAction.Edit;
                        IsItemsChanged = true;
                        break;
                    }
                }
            }
        }

        protected override void SetItem(int index, T item)
        {
            ((INotifyPropertyChanged)item).PropertyChanged += new PropertyChangedEventHandler(Item_PropertyChanged);
            base.SetItem(index, item);
            // After loading, a replacement is recorded as Edit at that index, even over an Add
            // entry.
            if (!this.IsInitialized)
                _ModelActionList[index] = ModelAction.Null;
            else
                _ModelActionList[index] = ModelAction.Edit;
            IsItemsChanged = true;
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            // The action moves with its item so the parallel indexes stay aligned, and this
            // happens before base.MoveItem raises CollectionChanged.
            ModelAction action = _ModelActionList[oldIndex];
            _ModelActionList.RemoveAt(oldIndex);
            _ModelActionList.Insert(newIndex, action);
            base.MoveItem(oldIndex, newIndex);
            IsItemsChanged = true;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Calling base directly skips the override below, so a custom property name sets only
            // IsNotItemsPropertyChanged.
            base.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            IsNotItemsPropertyChanged = true;
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // ObservableCollection raises its Count and indexer notifications through this method
            // on collection changes, so each such change sets IsItemsChanged.
            base.OnPropertyChanged(e);
            IsItemsChanged = true;
        }

        /// <summary>
        /// 实现从UI提交数据到Model层的实体方法
        /// </summary>
        public virtual void AcceptChanges()
        {
            if (!IsItemsChanged && !IsNotItemsPropertyChanged)
            {
                OnNotChangItemsModel(this, EventArgs.Empty);
                return;
            }
            IDictionary<int, T> newCreateList = new Dictionary<int, T>();
            IDictionary<int, T> editList = new Dictionary<int, T>();
            LoopFillNewAndEditCacheList(newCreateList, editList);
            // Example: loaded [a, b], then c added, b edited and a removed gives actions [Edit,
            // Add], so editList {0: b}, newCreateList {1: c} and removeList [a]. Keys are current
            // indexes.
            bool state = SubmitChangedItems(IsItemsChanged, _RemoveList, editList, newCreateList);
            // On false nothing is reset, so a later call submits the same changes again.
            if (!state)
                return;

            // After success every item counts as persisted (Null), and the removal list is
            // emptied.
            SetChangedInitState();
            ClearModelActionList();
            ClearRemoveList();

        }
        /// <summary>
        /// 设置改变状态和属性变化状态
        /// 为false
        /// </summary>
        private void SetChangedInitState()
        {
            IsItemsChanged = false;
            IsNotItemsPropertyChanged = false;
        }

        /// <summary>
        /// 遍历填充新建列表和编辑列表
        /// 通过ModelActionList
        /// </summary>
        /// <param name="newCreateList"></param>
        /// <param name="editList"></param>
        private void LoopFillNewAndEditCacheList(IDictionary<int, T> newCreateList, IDictionary<int, T> editList)
        {
            for (int i = 0; i < this.Count; i++)
            {
                switch (_ModelActionList[i])
                {
                    case ModelAction.Add:
                        newCreateList.Add(i, this[i]);
                        break;
                    case ModelAction.Edit:
                        editList.Add(i, this[i]);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 清除编辑状态列表
        /// </summary>
        private void ClearModelActionList()
        {
            for (int i = 0; i < _ModelActionList.Count; i++)
            {
                _ModelActionList[i] = ModelAction.Null;
            }
        }

        /// <summary>
        /// 清除删除列表
        /// </summary>
        private void ClearRemoveList()
        {
            _RemoveList.Clear();
        }

        #region PropertyNotChange

        public event EventHandler PropertyNotChange;

        protected virtual void OnNotChangItemsModel(object sender, EventArgs e)
        {
            if (PropertyNotChange != null)
                PropertyNotChange(sender, e);
        }

        #endregion

        #endregion

        /// <summary>
        /// A snapshot in current order; later changes to the collection do not affect it.
        /// </summary>
        public List<T> ToList()
        {
            List<T> list = new List<T>();
            foreach (var item in this)
            {
                list.Add(item);
            }
            return list;
        }

    }
}
