// Stand-in for the Infragistics UltraListView, which no package registry here serves.
// Only the types and members that FormMain uses, doing their work on WinForms' own ListView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
}

namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle { List, Details }

    public enum CheckBoxStyle { None, CheckBox }

    public delegate void ItemCheckStateChangedEventHandler(object sender, ItemCheckStateChangedEventArgs e);

    public class ItemCheckStateChangedEventArgs : EventArgs
    {
        public ItemCheckStateChangedEventArgs(UltraListViewItem item) { Item = item; }

        public UltraListViewItem Item { get; }
    }

    public class UltraListViewItem
    {
        internal readonly ListViewItem ListItem = new ListViewItem { ImageIndex = 0 };
        private object _value;

        public UltraListViewItem(string key)
        {
            Key = key;
            ListItem.Tag = this;
        }

        public string Key { get; }

        /// <summary>The value shown in the list.</summary>
        public object Value
        {
            get { return _value; }
            set { _value = value; ListItem.Text = value?.ToString(); }
        }

        /// <summary>Setting it raises the owning list's ItemCheckStateChanged, as a click does.</summary>
        public CheckState CheckState
        {
            get { return ListItem.Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { ListItem.Checked = value == CheckState.Checked; }
        }
    }

    public class UltraListViewItemSettings
    {
        private readonly ListView _list;
        private Image _defaultImage;

        internal UltraListViewItemSettings(ListView list) { _list = list; }

        public DefaultableBoolean AllowEdit
        {
            get { return _list.LabelEdit ? DefaultableBoolean.True : DefaultableBoolean.False; }
            set { _list.LabelEdit = value == DefaultableBoolean.True; }
        }

        /// <summary>The image shown beside every item.</summary>
        public Image DefaultImage
        {
            get { return _defaultImage; }
            set
            {
                _defaultImage = value;
                _list.SmallImageList = new ImageList();
                if (value != null)
                {
                    _list.SmallImageList.Images.Add(value);
                }
            }
        }
    }

    public class UltraListViewViewSettings
    {
        private readonly UltraListView _owner;
        private CheckBoxStyle _checkBoxStyle;

        internal UltraListViewViewSettings(UltraListView owner) { _owner = owner; }

        public CheckBoxStyle CheckBoxStyle
        {
            get { return _checkBoxStyle; }
            set { _checkBoxStyle = value; _owner.ApplyView(); }
        }

        /// <summary>
        /// ColumnWidth is only stored in this stub and nothing reads it, so it never changes the
        /// ListView's column. In Infragistics, the list view settings use it to size the columns.
        /// </summary>
        public int ColumnWidth { get; set; }
    }

    public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly ListView _list;

        internal UltraListViewItemsCollection(ListView list) { _list = list; }

        public void Add(UltraListViewItem item) { _list.Items.Add(item.ListItem); }

        public void Clear() { _list.Items.Clear(); }

        public IEnumerator<UltraListViewItem> GetEnumerator()
        {
            return _list.Items.Cast<ListViewItem>().Select(listItem => (UltraListViewItem)listItem.Tag).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraListView : Control, ISupportInitialize
    {
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, HideSelection = false };
        private UltraListViewStyle _view;

        public UltraListView()
        {
            _list.Columns.Add(string.Empty, -2);
            _list.HeaderStyle = ColumnHeaderStyle.None;
            _list.ItemChecked += (sender, e) => ItemCheckStateChanged?.Invoke(this, new ItemCheckStateChangedEventArgs((UltraListViewItem)e.Item.Tag));
            Items = new UltraListViewItemsCollection(_list);
            ItemSettings = new UltraListViewItemSettings(_list);
            ViewSettingsDetails = new UltraListViewViewSettings(this);
            ViewSettingsList = new UltraListViewViewSettings(this);
            Controls.Add(_list);
            ApplyView();
        }

        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;

        public UltraListViewItemsCollection Items { get; }

        public IEnumerable<UltraListViewItem> CheckedItems
        {
            get { return Items.Where(item => item.CheckState == CheckState.Checked).ToList(); }
        }

        public UltraListViewItemSettings ItemSettings { get; }

        public UltraListViewViewSettings ViewSettingsDetails { get; }

        public UltraListViewViewSettings ViewSettingsList { get; }

        public UltraListViewStyle View
        {
            get { return _view; }
            set { _view = value; ApplyView(); }
        }

        internal void ApplyView()
        {
            UltraListViewViewSettings settings = _view == UltraListViewStyle.Details ? ViewSettingsDetails : ViewSettingsList;
            _list.View = _view == UltraListViewStyle.Details ? System.Windows.Forms.View.Details : System.Windows.Forms.View.List;
            _list.CheckBoxes = settings.CheckBoxStyle == CheckBoxStyle.CheckBox;
        }

        public void BeginInit() { _list.BeginUpdate(); }

        public void EndInit() { _list.EndUpdate(); }
    }
}
