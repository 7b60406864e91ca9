// Stand-in for the DevExpress WinForms suite (not served): the property grid. It shows its
// SelectedObject in a WinForms PropertyGrid, and RetrieveFields builds its rows from the
// object's properties: a category row for each category (by caption), a row for each property
// (caption: its display name; field name: its name), and child rows for the properties of a
// property whose converter expands it (field name "Parent.Child").
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertyGridView { Classic, Office }

    public enum PropertySort { NoSort, Alphabetical, Categorized }

    public class OptionsBehaviorProps
    {
        public PropertySort PropertySort { get; set; }
    }

    public class OptionsViewProps
    {
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
    }

    public class PropertyGridControl : Control, ISupportInitialize
    {
        readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };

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
        }

        public PropertyGridView ActiveViewType { get; set; }
        public OptionsBehaviorProps OptionsBehavior { get; } = new OptionsBehaviorProps();
        public OptionsViewProps OptionsView { get; } = new OptionsViewProps();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BaseRowCollection Rows { get; } = new BaseRowCollection();

        public event CellValueChangedEventHandler CellValueChanged;

        public object SelectedObject
        {
            get { return _grid.SelectedObject; }
            set { _grid.SelectedObject = value; }
        }

        /// <summary>Builds the rows anew from the selected object's properties.</summary>
        public void RetrieveFields()
        {
            Rows.Clear();
            if (SelectedObject == null)
            {
                return;
            }
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(SelectedObject).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable))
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
                object target = SelectedObject;
                foreach (string name in fieldName.Split('.'))
                {
                    target = target?.GetType().GetProperty(name)?.GetValue(target);
                }
                return target;
            }
            set
            {
                string[] names = fieldName.Split('.');
                object target = SelectedObject;
                for (int i = 0; i < names.Length - 1; i++)
                {
                    target = target?.GetType().GetProperty(names[i])?.GetValue(target);
                }
                var property = target?.GetType().GetProperty(names[names.Length - 1]);
                property?.SetValue(target, value == null ? null : TypeDescriptor.GetConverter(Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType).ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, value is string ? value : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)));
                _grid.Refresh();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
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
        internal BaseRow(PropertyGridControl grid, string name, string caption, string fieldName)
        {
            Name = name;
            Properties = new RowProperties(grid, caption, fieldName);
        }

        public string Name { get; set; }
        public RowProperties Properties { get; }
        public BaseRowCollection ChildRows { get; } = new BaseRowCollection();
        public bool Visible { get; set; } = true;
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
