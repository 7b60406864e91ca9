/*
 * Shows a tag database in two DevExpress trees: the group tree lists the root and every group
 * below it, and the tag tree lists the tags of the group focused there. Both trees build their
 * hierarchy from flat row lists through the uuid key and groupID parent fields. RefreshReplaceData
 * does the rebuild. It is static, reads the root from Program.Editor, and runs on load, after an
 * accepted tag dialog, and after a find/replace that reports changes. Focusing a group row refills
 * only the tag tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using ZenroTix;

namespace TDBEditor
{
    /// <summary>
    /// The main window: the group tree, the tag list of the focused group, and the commands that
    /// open the tag, find/replace and information dialogs.
    /// </summary>
    public partial class TagDbEditor : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The rows of the group tree: the root group, then every group below it (AppendGroupTable).
        /// </summary>
        public static List<Database.TagTable> _group = new List<Database.TagTable>();

        /// <summary>
        /// The root group built in Program.Main; FocusedGroup, find/replace and the info dialog all
        /// start from it.
        /// </summary>
        private Database.GroupTag _baseGroup;

        /// <summary>
        /// The database file's name; the root group is shown under it.
        /// </summary>
        public string ProjectName { get; }

        public TagDbEditor(string projectName, Database.GroupTag baseGroup, KeyLock licenseKey)
        {
            InitializeComponent();

            ProjectName = projectName;
            _baseGroup = baseGroup;
            // With resource text T, project plant.json and key type X, the title reads "T -
            // plant.json (X)".
            Text = string.Format("{0} - {1} ({2})", Program.resManager.GetString("TagDatabaseEditor"), projectName, licenseKey.Type);

            btnAddDigitalTag.Text = Program.resManager.GetString("TreeList_MenuItemAddDigitalTag");
            btnAddAnalogTag.Text = Program.resManager.GetString("TreeList_MenuItemAddAnalogTag");
            btnAddStringTag.Text = Program.resManager.GetString("TreeList_MenuItemAddStringTag");
            btnEditTag.Text = Program.resManager.GetString("TreeList_MenuItemEditTag");

            // Columns are bound by field name to the properties of the Database.TagTable rows, and
            // the group tree shows only the name.
            groupTree.Columns.AddField("tagName");
            foreach (string field in new[] { "tagName", "type", "DataType", "Device", "Address", "description" })
            {
                tagTree.Columns.AddField(field);
            }
        }

        private void TagDbEditor_Load(object sender, EventArgs e)
        {
            // This runs on Load, after Program has assigned Program.Editor, which
            // RefreshReplaceData reads. In the constructor, Program.Editor would still be null.
            RefreshReplaceData(groupTree, tagTree, _baseGroup);
        }

        /// <summary>
        /// Rebuilds _group and both trees, and focuses the given group.
        /// </summary>
        public static void RefreshReplaceData(TreeList groupTree, TreeList tagTree, Database.GroupTag group)
        {
            // Because the method is static, it takes the root from Program.Editor and not from a
            // parameter, so the group tree always starts at the main window's root.
            Database.GroupTag baseGroup = Program.Editor._baseGroup;
            // A new list replaces _group instead of clearing it, so a reference to the previous
            // list keeps the old rows.
            _group = new List<Database.TagTable>();
            _group.Add(new Database.TagTable(baseGroup));
            Database.AppendGroupTable(_group, baseGroup.tags);
            groupTree.DataSource = _group;
            // This focuses the row whose uuid matches the given group. ShowTags then fills the tag
            // tree for that group directly rather than relying on the focus event.
            groupTree.SetFocusedNode(groupTree.FindNodeByKeyID(group.uuid));
            ShowTags(tagTree, group);
        }

        private static void ShowTags(TreeList tagTree, Database.GroupTag group)
        {
            List<Database.TagTable> tags = new List<Database.TagTable>();
            Database.AppendDataTableList(tags, group.tags);
            // The tag tree gets a fresh list each time, so no rows of the group shown before
            // remain.
            tagTree.DataSource = tags;
        }

        /// <summary>
        /// The group of the focused group row; the root when nothing is focused.
        /// </summary>
        private Database.GroupTag FocusedGroup
        {
            get
            {
                // The null-conditional operator covers the whole chain, so with no focused node
                // the uuid is null and the root is returned.
                string uuid = groupTree.FocusedNode?.GetValue("uuid").ToString();
                if (uuid == null || uuid == _baseGroup.uuid)
                {
                    return _baseGroup;
                }
                // Any other row is looked up below the root by its uuid, and the cast expects it
                // to be a GroupTag.
                return (Database.GroupTag)_baseGroup.FindTag(uuid);
            }
        }

        private void groupTree_FocusedNodeChanged(object sender, EventArgs e)
        {
            ShowTags(tagTree, FocusedGroup);
        }

        private void EditInDialog(Database.Tagbase tag, Database.GroupTag group)
        {
            using (TagEditForm form = new TagEditForm(tag, group))
            {
                // Only an accepted dialog rebuilds the trees, and the using block disposes the
                // form either way.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    RefreshReplaceData(groupTree, tagTree, group);
                    // The rebuild has created new rows, so the edited tag's row is found again by
                    // its uuid and focused.
                    tagTree.SetFocusedNode(tagTree.FindNodeByKeyID(form.EditTag.uuid));
                }
            }
        }

        private void btnAddDigitalTag_Click(object sender, EventArgs e)
        {
            EditInDialog(new Database.DigitalTag(), FocusedGroup);
        }

        private void btnAddAnalogTag_Click(object sender, EventArgs e)
        {
            EditInDialog(new Database.AnalogTag(), FocusedGroup);
        }

        private void btnAddStringTag_Click(object sender, EventArgs e)
        {
            EditInDialog(new Database.StringTag(), FocusedGroup);
        }

        /// <summary>
        /// Edits the focused tag of the list; groups have no editor here.
        /// </summary>
        private void btnEditTag_Click(object sender, EventArgs e)
        {
            Database.GroupTag group = FocusedGroup;
            string uuid = tagTree.FocusedNode?.GetValue("uuid").ToString();
            // This searches only the focused group's direct tags, which are the ones ShowTags
            // bound for that group.
            Database.Tagbase tag = group.tags.Find(t => t.uuid == uuid);
            if (tag != null && !(tag is Database.GroupTag))
            {
                EditInDialog(tag, group);
            }
        }

        private void btnFindReplace_Click(object sender, EventArgs e)
        {
            using (TagFindReplaceForm form = new TagFindReplaceForm(_baseGroup, FocusedGroup))
            {
                form.groupTree = groupTree;
                form.tagTree = tagTree;
                form.ShowDialog(this);
                // FocusedGroup is read again here, after the dialog closes, so the rebuild focuses
                // whichever group row is focused now.
                if (form._bModified)
                {
                    RefreshReplaceData(groupTree, tagTree, FocusedGroup);
                }
            }
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            using (TDBEditorInfo form = new TDBEditorInfo())
            {
                // The root is set on the dialog before InitTagCnt and ShowDialog are called, in
                // that order.
                form._baseGroup = _baseGroup;
                form.InitTagCnt();
                form.ShowDialog(this);
            }
        }
    }
}
