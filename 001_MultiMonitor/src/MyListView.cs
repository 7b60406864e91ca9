using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace MultiMonitor
{
    /// <summary>
    /// A list whose cells, in the columns given items, are edited by a combo box laid over the
    /// clicked cell. Choosing an item sets the cell's text and hides the combo box.
    /// </summary>
    public class MyListView : ListView
    {
        private ComboBox _combo;

        // Key = "row,col" (row -1 for every row), Value = the items offered in that cell
        private Hashtable _comboCells = new Hashtable();

        private ListViewItem.ListViewSubItem _editSubItem = null;

        public MyListView()
        {
            _combo = new ComboBox();
            _combo.DropDownStyle = ComboBoxStyle.DropDownList;
            _combo.Visible = false;
            _combo.SelectedIndexChanged += new EventHandler( combo_SelectedIndexChanged );
        }

        /// <summary>
        /// Offers the items in the cell at row and column; row -1 stands for every row.
        /// </summary>
        public void AddComboBoxCell( int row, int col, StringCollection items )
        {
            _comboCells[String.Format( "{0},{1}", row, col )] = items;
        }

        public void SetComboHide()
        {
            _editSubItem = null;
            _combo.Visible = false;
        }

        protected override void OnMouseUp( MouseEventArgs e )
        {
            base.OnMouseUp( e );

            ListViewItem item = this.GetItemAt( e.X, e.Y );
            if ( item == null )
            {
                SetComboHide();
                return;
            }

            // The column is found from the header widths, left to right.
            int left = item.Bounds.Left;
            for ( int col = 0; col < this.Columns.Count && col < item.SubItems.Count; col++ )
            {
                int width = this.Columns[col].Width;
                if ( e.X < left + width )
                {
                    StringCollection items = (StringCollection)( _comboCells[String.Format( "{0},{1}", item.Index, col )] ?? _comboCells[String.Format( "-1,{0}", col )] );
                    if ( items != null )
                    {
                        ShowCombo( item.SubItems[col], items, new Rectangle( left, item.Bounds.Top, width, item.Bounds.Height ) );
                        return;
                    }
                    break;
                }
                left += width;
            }
            SetComboHide();
        }

        private void ShowCombo( ListViewItem.ListViewSubItem subItem, StringCollection items, Rectangle bounds )
        {
            _editSubItem = null;
            _combo.Items.Clear();
            foreach ( string text in items )
            {
                _combo.Items.Add( text );
            }
            _combo.SelectedIndex = _combo.Items.IndexOf( subItem.Text );
            // The combo box lies on the list's parent, over the cell.
            _combo.Parent = this.Parent;
            bounds.Offset( this.Location );
            _combo.Bounds = bounds;
            _editSubItem = subItem;
            _combo.Visible = true;
            _combo.BringToFront();
            _combo.Focus();
        }

        private void combo_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( _editSubItem != null && _combo.SelectedIndex >= 0 )
            {
                _editSubItem.Text = _combo.Text;
                SetComboHide();
            }
        }
    }
}
