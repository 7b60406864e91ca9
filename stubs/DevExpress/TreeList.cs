// Stand-in for the DevExpress WinForms suite (not served): a tree list. It is a tree view whose
// nodes carry the row objects of its DataSource: a row whose ParentFieldName value is the
// KeyFieldName value of another row hangs below that row. Each node reads the values of the
// columns added with Columns.AddField.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    using DevExpress.XtraTreeList.Nodes;

    public class TreeListColumn
    {
        public string FieldName { get; set; }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        public TreeListColumn AddField(string fieldName)
        {
            var column = new TreeListColumn { FieldName = fieldName };
            Add(column);
            return column;
        }
    }

    public class TreeList : TreeView
    {
        object _dataSource;

        public TreeList()
        {
            HideSelection = false;
        }

        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();

        public new TreeListNodes Nodes => new TreeListNodes(base.Nodes);

        public TreeListNode FocusedNode => SelectedNode as TreeListNode;

        public event EventHandler FocusedNodeChanged;

        /// <summary>The rows, an IEnumerable; setting it builds the nodes anew.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                BeginUpdate();
                base.Nodes.Clear();
                var rows = value == null ? new List<object>() : ((IEnumerable)value).Cast<object>().ToList();
                var nodes = new Dictionary<string, TreeListNode>();
                foreach (object row in rows)
                {
                    nodes[Convert.ToString(TreeListNode.ValueOf(row, KeyFieldName))] = new TreeListNode(row);
                }
                foreach (object row in rows)
                {
                    TreeListNode node = nodes[Convert.ToString(TreeListNode.ValueOf(row, KeyFieldName))];
                    // Column values are joined into the node's single line of text here, whereas
                    // DevExpress shows each column as a cell of its own under a header.
                    node.Text = string.Join("    ", Columns.Select(column => Convert.ToString(node.GetValue(column.FieldName))));
                    string parent = Convert.ToString(TreeListNode.ValueOf(row, ParentFieldName));
                    if (parent != null && nodes.TryGetValue(parent, out TreeListNode parentNode) && parentNode != node)
                    {
                        ((TreeNode)parentNode).Nodes.Add(node);
                    }
                    else
                    {
                        base.Nodes.Add(node);
                    }
                }
                ExpandAll();
                EndUpdate();
            }
        }

        public TreeListNode FindNodeByKeyID(object keyID)
        {
            return Find(Nodes, Convert.ToString(keyID));
        }

        TreeListNode Find(TreeListNodes nodes, string key)
        {
            foreach (TreeListNode node in nodes)
            {
                if (Convert.ToString(node.GetValue(KeyFieldName)) == key)
                {
                    return node;
                }
                TreeListNode child = Find(node.Nodes, key);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        public void SetFocusedNode(TreeListNode node)
        {
            SelectedNode = node;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            FocusedNodeChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        public TreeListNode(object row)
        {
            Row = row;
        }

        /// <summary>The row object the node shows.</summary>
        public object Row { get; }

        public TreeList TreeList => TreeView as TreeList;

        public new TreeListNodes Nodes => new TreeListNodes(base.Nodes);

        public object GetValue(object field)
        {
            return ValueOf(Row, Convert.ToString(field));
        }

        internal static object ValueOf(object row, string field)
        {
            return row.GetType().GetProperty(field)?.GetValue(row);
        }
    }

    public class TreeListNodes : IEnumerable
    {
        readonly TreeNodeCollection _nodes;

        internal TreeListNodes(TreeNodeCollection nodes)
        {
            _nodes = nodes;
        }

        public int Count => _nodes.Count;

        public TreeListNode this[int index] => (TreeListNode)_nodes[index];

        public IEnumerator GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }
    }
}
