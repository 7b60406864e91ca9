/*
 * Lets the user pick a comment group and one of its rows, previewing the row's text. The group
 * list is filled from Comment.commentList in order, so a list index is also an index into that
 * list. Choosing a group refills the row list and clears the preview, and choosing a row fills the
 * preview. The constructor's preselection relies on these two events firing one after the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TDBEditor
{
    /// <summary>
    /// Picks an alarm comment: a group of Comment.commentList and one of its rows. On OK the
    /// group id, the row and the row's text (the preview) are in the public fields.
    /// </summary>
    public partial class CommentForm : DevExpress.XtraEditors.XtraForm
    {
        public string _strGroupIndex;
        public string _strRowIndex;
        public string _strPreview = string.Empty;

        public CommentForm(string groupIndex, string rowIndex)
        {
            InitializeComponent();

            _strGroupIndex = groupIndex;
            _strRowIndex = rowIndex;

            List<Comment> groups = Comment.commentList ?? new List<Comment>();
            foreach (Comment group in groups)
            {
                lstGroups.Items.Add(group.name);
            }
            // FindIndex gives -1 for an unknown group id, which leaves nothing selected. A real
            // index fires lstGroups_SelectedIndexChanged, which fills lstRows, so the row lookup
            // below must come after it.
            lstGroups.SelectedIndex = groups.FindIndex(group => group.id == groupIndex);
            lstRows.SelectedIndex = lstRows.Items.IndexOf(rowIndex);
        }

        private Comment SelectedGroup => lstGroups.SelectedIndex < 0 ? null : Comment.commentList[lstGroups.SelectedIndex];

        /// <summary>
        /// The texts of a row, column by column.
        /// </summary>
        private string RowText(string row)
        {
            // The row's cells are joined in tableList order with single spaces, so the texts
            // "High" and "alarm" give "High alarm".
            return string.Join(" ", SelectedGroup.tableList.Where(cell => cell.row == row).Select(cell => cell.text));
        }

        private void lstGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstRows.Items.Clear();
            if (SelectedGroup != null)
            {
                // Distinct keeps each row once, in the order of its first cell.
                foreach (string row in SelectedGroup.tableList.Select(cell => cell.row).Distinct())
                {
                    lstRows.Items.Add(row);
                }
            }
            txtPreview.Text = string.Empty;
        }

        private void lstRows_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPreview.Text = lstRows.SelectedIndex < 0 ? string.Empty : RowText((string)lstRows.SelectedItem);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no row chosen, OK does nothing, and the dialog stays open with its fields
            // unchanged.
            if (lstRows.SelectedIndex < 0)
            {
                return;
            }
            _strGroupIndex = SelectedGroup.id;
            _strRowIndex = (string)lstRows.SelectedItem;
            _strPreview = txtPreview.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
