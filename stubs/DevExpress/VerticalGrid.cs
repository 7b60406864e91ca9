// Stand-in for the DevExpress WinForms suite (not served): the property grid. It shows its
// SelectedObject in a WinForms PropertyGrid, and RetrieveFields builds its rows from the
// object's properties: a category row for each category (by caption), a row for each property
// (caption: its display name; field name: its name), and child rows for the properties of a
// property whose converter expands it (field name "Parent.Child"). Hidden rows leave the
// PropertyGrid. When the selected row has a check or button repository item as its RowEdit, the
// grid shows that editor (a CheckEdit or ButtonEdit named after the item) below the
// PropertyGrid, writes its value into the row and raises the item's events with it as sender.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertyGridView { Classic, Office }

    public enum PropertySort { NoSort, Alphabetical, Categorized }

    public class OptionsBehaviorProps
    {
        /// <summary>
        /// Nothing in this stub reads PropertySort, so the PropertyGrid keeps its own ordering; in
        /// DevExpress this setting decides how the rows are ordered.
        /// </summary>
        public PropertySort PropertySort { get; set; }
    }

    public class OptionsViewProps
    {
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
    }

    /// <summary>
    /// Rows are edited in the stock WinForms PropertyGrid, and a check or button RowEdit appears as
    /// a separate control docked under it; DevExpress instead draws repository editors inside the
    /// row's own value cell.
    /// </summary>
    public class PropertyGridControl : Control, ISupportInitialize
    {
        readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };
        object _selectedObject;
        RowFilter _filter;
        Control _editor;

        public PropertyGridControl()
        {
            Controls.Add(_grid);
            _grid.PropertyValueChanged += (sender, e) =>
            {
                BaseRow row = GetRowByFieldName(FieldPath(e.ChangedItem));
                if (row != null)
                {
                    CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, e.ChangedItem.Value));
                }
            };
            _grid.SelectedGridItemChanged += (sender, e) => ShowEditor(e.NewSelection == null ? null : GetRowByFieldName(FieldPath(e.NewSelection)));
        }

        /// <summary>
        /// Only stored here, with no effect on the display; in DevExpress it switches the control
        /// between its Classic and Office views.
        /// </summary>
        public PropertyGridView ActiveViewType { get; set; }
        public OptionsBehaviorProps OptionsBehavior { get; } = new OptionsBehaviorProps();
        public OptionsViewProps OptionsView { get; } = new OptionsViewProps();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BaseRowCollection Rows { get; } = new BaseRowCollection();

        public event CellValueChangedEventHandler CellValueChanged;

        public object SelectedObject
        {
            get { return _selectedObject; }
            set
            {
                if (_filter != null)
                {
                    TypeDescriptor.RemoveProvider(_filter, _selectedObject);
                    _filter = null;
                }
                _selectedObject = value;
                if (value != null)
                {
                    _filter = new RowFilter(TypeDescriptor.GetProvider(value), this);
                    TypeDescriptor.AddProvider(_filter, value);
                }
                ShowEditor(null);
                _grid.SelectedObject = value;
            }
        }

        /// <summary>Shows the selected object again, after a row was hidden or shown.</summary>
        internal void RefreshGrid()
        {
            _grid.SelectedObject = null;
            _grid.SelectedObject = _selectedObject;
        }

        /// <summary>
        /// Lays the row's check or button editor below the PropertyGrid, or removes the editor
        /// shown before.
        /// </summary>
        void ShowEditor(BaseRow row)
        {
            if (_editor != null)
            {
                Controls.Remove(_editor);
                _editor.Dispose();
                _editor = null;
            }
            RepositoryItem item = row?.Properties.RowEdit;
            if (item is RepositoryItemCheckEdit)
            {
                var check = new CheckEdit { Checked = Convert.ToBoolean(row.Properties.Value) };
                check.Properties.Caption = row.Properties.Caption;
                check.CheckedChanged += (sender, e) => EditorChanged(row, item, check.Checked, check);
                check.Properties.Name = item.Name;
                _editor = check;
            }
            else if (item is RepositoryItemButtonEdit buttonItem)
            {
                var button = new ButtonEdit { Text = Convert.ToString(row.Properties.Value) };
                button.Properties.Buttons.AddRange(buttonItem.Buttons.ToArray());
                button.Properties.ButtonClick += (sender, e) => buttonItem.RaiseButtonClick(button, e.Button);
                button.Properties.Name = item.Name;
                _editor = button;
            }
            if (_editor != null)
            {
                _editor.Dock = DockStyle.Bottom;
                Controls.Add(_editor);
            }
        }

        void EditorChanged(BaseRow row, RepositoryItem item, object value, Control editor)
        {
            row.Properties.Value = value;
            item.RaiseEditValueChanged(editor);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, value));
        }

        /// <summary>Builds the rows anew from the selected object's properties.</summary>
        public void RetrieveFields()
        {
            Rows.Clear();
            if (SelectedObject == null)
            {
                return;
            }
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(SelectedObject.GetType()).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable))
            {
                BaseRow category = Rows.FirstOrDefault(row => row.Properties.Caption == property.Category);
                if (category == null)
                {
                    category = new BaseRow(this, "category" + Rows.Count, property.Category, null);
                    Rows.Add(category);
                }
                category.ChildRows.Add(PropertyRow(property, SelectedObject, ""));
            }
        }

        BaseRow PropertyRow(PropertyDescriptor property, object owner, string parentPath)
        {
            string path = parentPath + property.Name;
            var row = new BaseRow(this, "row" + path, property.DisplayName, path);
            object value = owner == null ? null : property.GetValue(owner);
            if (value != null && property.Converter is ExpandableObjectConverter)
            {
                foreach (PropertyDescriptor child in property.Converter.GetProperties(value).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable))
                {
                    row.ChildRows.Add(PropertyRow(child, value, path + "."));
                }
            }
            return row;
        }

        static string FieldPath(GridItem item)
        {
            string path = item.PropertyDescriptor?.Name;
            for (GridItem parent = item.Parent; parent != null && parent.PropertyDescriptor != null; parent = parent.Parent)
            {
                path = parent.PropertyDescriptor.Name + "." + path;
            }
            return path;
        }

        IEnumerable<BaseRow> AllRows(IEnumerable<BaseRow> rows)
        {
            foreach (BaseRow row in rows)
            {
                yield return row;
                foreach (BaseRow child in AllRows(row.ChildRows))
                {
                    yield return child;
                }
            }
        }

        public BaseRow GetRowByCaption(string caption)
        {
            return AllRows(Rows).FirstOrDefault(row => row.Properties.Caption == caption);
        }

        public BaseRow GetRowByFieldName(string fieldName)
        {
            return AllRows(Rows).FirstOrDefault(row => row.Properties.FieldName == fieldName);
        }

        /// <summary>Reads or writes a value of the selected object by its dotted field name.</summary>
        internal object this[string fieldName]
        {
            get
            {
                object owner = Owner(fieldName, out string name);
                return owner?.GetType().GetProperty(name)?.GetValue(owner);
            }
            set
            {
                object target = Owner(fieldName, out string name);
                // A value of another type goes through the property's own converter, as an edit
                // typed into the PropertyGrid does.
                PropertyDescriptor property = TypeDescriptor.GetProperties(target.GetType())[name];
                if (value != null && !property.PropertyType.IsInstanceOfType(value) && Nullable.GetUnderlyingType(property.PropertyType)?.IsInstanceOfType(value) != true)
                {
                    value = property.Converter.ConvertFrom(new GridContext(target, property), System.Globalization.CultureInfo.InvariantCulture, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                }
                property.SetValue(target, value);
                _grid.Refresh();
            }
        }

        /// <summary>The object that holds the last property of a dotted field name, and that property's name.</summary>
        object Owner(string fieldName, out string name)
        {
            string[] names = fieldName.Split('.');
            object owner = SelectedObject;
            for (int i = 0; i < names.Length - 1; i++)
            {
                owner = owner?.GetType().GetProperty(names[i])?.GetValue(owner);
            }
            name = names[names.Length - 1];
            return owner;
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas the DevExpress control holds back
        /// layout and updates between the two calls.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>The owner and property of a value being converted.</summary>
        class GridContext : ITypeDescriptorContext
        {
            public GridContext(object instance, PropertyDescriptor property)
            {
                Instance = instance;
                PropertyDescriptor = property;
            }

            public IContainer Container => null;
            public object Instance { get; }
            public PropertyDescriptor PropertyDescriptor { get; }

            public object GetService(Type serviceType) => null;

            public bool OnComponentChanging() => true;

            public void OnComponentChanged()
            {
            }
        }

        /// <summary>Leaves the properties of hidden rows, and of hidden categories, out of the PropertyGrid.</summary>
        class RowFilter : TypeDescriptionProvider
        {
            readonly PropertyGridControl _owner;

            public RowFilter(TypeDescriptionProvider parent, PropertyGridControl owner) : base(parent)
            {
                _owner = owner;
            }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                return new Filtered(base.GetTypeDescriptor(objectType, instance), _owner);
            }

            class Filtered : CustomTypeDescriptor
            {
                readonly PropertyGridControl _owner;

                public Filtered(ICustomTypeDescriptor parent, PropertyGridControl owner) : base(parent)
                {
                    _owner = owner;
                }

                public override PropertyDescriptorCollection GetProperties()
                {
                    return Visible(base.GetProperties());
                }

                public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
                {
                    return Visible(base.GetProperties(attributes));
                }

                PropertyDescriptorCollection Visible(PropertyDescriptorCollection properties)
                {
                    return new PropertyDescriptorCollection(properties.Cast<PropertyDescriptor>().Where(property =>
                        !_owner.Rows.Any(category => category.ChildRows.Any(row => row.Properties.FieldName == property.Name && !(row.Visible && category.Visible)))).ToArray());
                }
            }
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        readonly PropertyGridControl _grid;

        internal RowProperties(PropertyGridControl grid, string caption, string fieldName)
        {
            _grid = grid;
            Caption = caption;
            FieldName = fieldName;
        }

        public string Caption { get; set; }
        public string FieldName { get; set; }
        public RepositoryItem RowEdit { get; set; }

        /// <summary>The selected object's value that the row shows.</summary>
        public object Value
        {
            get { return FieldName == null ? null : _grid[FieldName]; }
            set { _grid[FieldName] = value; }
        }
    }

    public class BaseRow
    {
        readonly PropertyGridControl _grid;
        bool _visible = true;

        internal BaseRow(PropertyGridControl grid, string name, string caption, string fieldName)
        {
            _grid = grid;
            Name = name;
            Properties = new RowProperties(grid, caption, fieldName);
        }

        public string Name { get; set; }
        public RowProperties Properties { get; }
        public BaseRowCollection ChildRows { get; } = new BaseRowCollection();

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                _grid.RefreshGrid();
            }
        }
    }

    public class BaseRowCollection : Collection<BaseRow>
    {
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, object value)
        {
            Row = row;
            Value = value;
        }

        public BaseRow Row { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
