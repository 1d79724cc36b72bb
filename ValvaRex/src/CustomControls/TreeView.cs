using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace ValvaRex.CustomControls
{   
    /// <summary>
    /// Tree level item data store container.
    /// </summary>
    /// <typeparam name="T">Type of item</typeparam>
    public class TreeLevelItem<T>
    {
        #region Backing fields
        /// <summary>
        /// A node keeps a link to its parent only. Children are found by scanning the adapter's
        /// flat list.
        /// </summary>
        private T _Item;
        private TreeLevelItem<T> _Parent;
        /// <summary>
        /// Starts out false, so every node below the roots is hidden until its parent is toggled.
        /// </summary>
        private bool _IsExpanded;
        #endregion

        #region Properties
        /// <summary>
        /// User item.
        /// </summary>
        public T Item
        {
            get { return _Item; }
        }
        /// <summary>
        /// Flag that shows whether current tree level item is expanded, otherwise false.
        /// </summary>
        public bool IsExpanded
        {
            get { return _IsExpanded; }            
        }
        /// <summary>
        /// Parent tree level item.
        /// </summary>
        public TreeLevelItem<T> Parent
        {
            get { return _Parent; }
        }
        #endregion

        /// <summary>
        /// Initializes new tree level item.
        /// </summary>
        /// <param name="item">User item</param>
        /// <param name="parent">Parent instance</param>
        public TreeLevelItem(T item, TreeLevelItem<T> parent)
        {
            _Item = item;
            _Parent = parent;
        }

        /// <summary>
        /// Toggles node to expanded/collapsed state.
        /// </summary>
        public void Toggle()
        {
            _IsExpanded = !_IsExpanded;
        }
    }
    
    /// <summary>
    /// Standard list view for tree control.
    /// </summary>
    [Register("valvarex.customControls.TreeView")]
    public class TreeView : ListView
    {
        #region Constructors
        public TreeView(Context context) : base(context)
        {
            // Every constructor hooks the click handler, including the one used when inflating
            // from layout XML and the one using a JNI handle.
            ItemClick += OnItemClickInternal;
        }
        public TreeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            ItemClick += OnItemClickInternal;
        }
        public TreeView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            ItemClick += OnItemClickInternal;
        }
        public TreeView(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            ItemClick += OnItemClickInternal;
        }
        #endregion

        /// <summary>
        /// Internal click item handler to toggle node state on click event.
        /// </summary>
        /// <param name="sender">sender instance</param>
        /// <param name="args">Event arguments</param>
        private void OnItemClickInternal(object sender, ItemClickEventArgs args)
        {
            // This assumes the adapter is a TreeViewBaseAdapter. Any other adapter gives null
            // here, and the next line throws.
            TreeViewBaseAdapter adapter = Adapter as TreeViewBaseAdapter;
            // The position is an index into the visible (filtered) rows, not into the full tree.
            adapter.Toggle(args.Position);
            adapter.NotifyDataSetChanged();
        }
    }

    /// <summary>
    /// Adapter model which represents abstract base for tree view.
    /// </summary>
    /// <typeparam name="T">Element type collection</typeparam>
    public abstract class TreeViewBaseAdapter<T> : TreeViewBaseAdapter
    {      
        #region Backing fields
        private PropertyInfo _ChildrenPropertyInfo;
        private Type _GenericType;
        private IList<TreeLevelItem<T>> _Items;
        private IList<TreeLevelItem<T>> _FilteredItems;
        #endregion

        public abstract override View GetView(int position, View convertView, ViewGroup parent);

        #region Constructors
        /// <summary>
        /// Creates instance of tree adapter.
        /// </summary>
        /// <param name="tree">Models collection</param>
        public TreeViewBaseAdapter(IList<T> tree) : base()
        {
            // The child list is found by reflection: T must have exactly one public read/write
            // property that is assignable to IList<T>.
            _GenericType = typeof(T);            
            var foundProperty = _GenericType.GetProperties(BindingFlags.Instance | BindingFlags.Public).
                Where(p => 
                typeof(IList<T>).IsAssignableFrom(p.PropertyType) && 
                p.GetGetMethod(false) != null && 
                p.GetSetMethod(false) != null
                );
            // Where never returns null, so only the count matters here. Zero matching properties,
            // or two or more, throws.
            if(foundProperty == null || foundProperty.Count() != 1)
            {
                throw new System.ArgumentException("Invalid tree structure", "firstLevel");
            }
            _ChildrenPropertyInfo = foundProperty.FirstOrDefault();
            _Items = new List<TreeLevelItem<T>>();          
            // Builds a pre-order flat list: each node comes right before its descendants.
            // FilterItems relies on this order.
            ParseGenericInstance(tree, null, _Items);
            _FilteredItems = FilterItems();
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Parses generic property and creates current tree instance with items received as tree level items.
        /// </summary>
        /// <param name="children">Current node children</param>
        /// <param name="parent">Parent node</param>
        /// <param name="returnList">Return resulted list</param>
        private void ParseGenericInstance(IList<T> children, TreeLevelItem<T> parent, IList<TreeLevelItem<T>> returnList)
        {            
            children.ToList().ForEach(l =>
            {
                TreeLevelItem<T> parentItem = new TreeLevelItem <T> (l, parent);
                returnList.Add(parentItem);
                // A null child list marks a leaf. An empty list also adds nothing.
                var list = _ChildrenPropertyInfo.GetValue(l) as IList<T>;
                if(list != null)
                {
                    ParseGenericInstance(list, parentItem, returnList);
                }
            });
        }
        /// <summary>
        /// Filter current instance items.
        /// </summary>
        /// <returns>Returns flattened collection of items</returns>
        private IList<TreeLevelItem<T>> FilterItems()
        {
            List<TreeLevelItem<T>> flatten = new List<TreeLevelItem<T>>();
            foreach (var item in _Items)
            {
                bool flag = false;
                if(item.Parent == null)
                {
                    flatten.Add(item);
                }
                else
                {
                    // A node is visible only if every ancestor is expanded. One collapsed ancestor
                    // anywhere up the chain hides it.
                    TreeLevelItem<T> parent = item;
                    while ((parent = parent.Parent) != null)
                    {
                        if (!parent.IsExpanded)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        flatten.Add(item);
                    }
                }                
            }
            return flatten;
        }
        #endregion

        /// <summary>
        /// Changes current data set and notifies underlying adapter that tree need to toggle with new data.
        /// </summary>
        public override async void NotifyDataSetChanged()
        {
            // Filtering runs on a worker thread. The await returns to the calling context, so the
            // base notify runs after _FilteredItems has been replaced.
            var filtered = await Task.Run(() => 
            {
                return FilterItems();
            });
            _FilteredItems = filtered;
            base.NotifyDataSetChanged();
        }

        #region Overrides
        public override int Count
        {
            get { return _FilteredItems.Count(); }
        }

        /// <summary>
        /// Sealed as null: callers must use GetAdapterItem or GetTreeItem to get the T value.
        /// </summary>
        public sealed override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public T GetAdapterItem(int position)
        {
            return _FilteredItems[position].Item;
        }

        public TreeLevelItem<T> GetTreeItem(int position)
        {
            return _FilteredItems[position];
        }       
       /// <summary>
       /// Check whether element at specified position is a leaf element.
       /// </summary>
       /// <param name="position">Adapter instancepPosition</param>
       /// <returns>Returns true if item is a leaf element, false otherwise.</returns>
        public bool IsLeafElement(int position)
        {
            var el = GetTreeItem(position);
            return IsLeafElement(el);
        }
        /// <summary>
        /// Retrieves ancestors count for current element at specified position.
        /// </summary>
        /// <param name="position">Adapter instance position</param>
        /// <returns>Returns ancestors count</returns>
        public int GetAncestorsCount(int position)
        {
            int cnt = 0;
            var currentItem = GetTreeItem(position);
            // Walking up counts the depth. Because a row is visible only when all its ancestors
            // are expanded, each ancestor is found in the filtered list. Example: a grandchild
            // returns 2.
            while(currentItem.Parent != null)
            {
                currentItem = _FilteredItems.FirstOrDefault(m => m.Equals(currentItem.Parent));
                cnt++;
            }
            return cnt;
        }
        /// <summary>
        /// Check whether element is a leaf element.
        /// </summary>
        /// <param name="item">Tree item instance</param>
        /// <returns>Returns true if item is a leaf element, false otherwise.</returns>
        public bool IsLeafElement(TreeLevelItem<T> item)
        {
            // A node is a leaf when no item in the full list names it as parent, whatever its
            // expanded state.
            return !_Items.Any(i => i.Parent == item);
        }
        /// <summary>
        /// Check whether element is a leaf element.
        /// </summary>
        /// <param name="item">Tree item instance</param>
        /// <returns>Returns true if item is a leaf element, false otherwise.</returns>
        public bool IsLeafElement(T item)
        {
            // Matches by Equals on T. If nothing matches, found is null, and then only items with
            // no parent count, so the result is false whenever the tree has any root item.
            var found = _Items.FirstOrDefault(i => i.Item.Equals(item));
            return IsLeafElement(found);
        }
        /// <summary>
        /// Every row reports id 0, so Android cannot tell rows apart by id.
        /// </summary>
        public override long GetItemId(int position)
        {
            return 0;
        }
        public override void Toggle(int position)
        {
            _FilteredItems[position].Toggle();
        }
        /// <summary>
        /// Changes stored items in adapter, need to call NotifyDataSetChanged after.
        /// </summary>
        /// <param name="tree">New tree collection</param>
        public void SetItems(IList<T> tree)
        {          
            // Replaces the tree but keeps no expanded state: every new node starts collapsed.
            var items = new List<TreeLevelItem<T>>();
            ParseGenericInstance(tree, null, items);
            _Items = items;
            _FilteredItems = FilterItems();
        }
        #endregion
    }

    /// <summary>
    /// Provides base untyped class for base tree view adapter.
    /// </summary>
    public abstract class TreeViewBaseAdapter : BaseAdapter
    {
        public abstract override Java.Lang.Object GetItem(int position);
        public abstract override long GetItemId(int position);
        public abstract override int Count { get; }
        public abstract override View GetView(int position, View convertView, ViewGroup parent);
        public abstract void Toggle(int position);
    }
}
