/*
 * Exercises the tag find/replace dialog against a running editor loaded from the test database.
 * Open builds the dialog as the editor's command does, giving it the editor's base group and both
 * tree controls. A find therefore focuses nodes in the editor itself, and a replace changes the
 * same tag objects the editor holds. Focused reads back the uuid of the focused node in either
 * tree, which is how each hit is checked. As the tests use it, search-by index 1 matches names,
 * index 2 matches descriptions and index 0 matches all fields.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using TDBEditor;
using Xunit;

namespace Tests.TDBEditor
{
    [Collection("Forms")]
    public class FindReplaceTests
    {
        /// <summary>
        /// Opens the find/replace dialog on the running editor's trees, as its command does,
        /// with the find text, replace text and search-by mode typed in.
        /// </summary>
        static TagFindReplaceForm Open(TagDbEditor editor, string findWhat, string replaceWith, int searchBy)
        {
            // _baseGroup is private on the editor, so it is read by name and then passed as both
            // constructor arguments.
            var baseGroup = (Database.GroupTag)Ui.Field(editor, "_baseGroup");
            var form = new TagFindReplaceForm(baseGroup, baseGroup)
            {
                groupTree = Ui.Find<TreeList>(editor, "groupTree"),
                tagTree = Ui.Find<TreeList>(editor, "tagTree")
            };
            form.Show();
            Ui.Find<ComboBoxEdit>(form, "cboFindWhat").Text = findWhat;
            Ui.Find<ComboBoxEdit>(form, "cboReplaceWith").Text = replaceWith;
            Ui.Find<ComboBoxEdit>(form, "cboSearchBy").SelectedIndex = searchBy;
            return form;
        }

        static string Focused(TagDbEditor editor, string tree)
        {
            // Returns null when the tree has no focused node.
            return (string)Ui.Find<TreeList>(editor, tree).FocusedNode?.GetValue("uuid");
        }

        [Fact]
        public void FindNextWalksNestedGroupsAndFocusesEachHitThenWarns()
        {
            string folder = TdbFiles.Create();
            EditorStartTests.RunEditor(Path.Combine(folder, "tags.json"), editor =>
            {
                TagFindReplaceForm form = Open(editor, "pump", "", 1);
                // A new dialog searches the entire database by default.
                Assert.Equal("Entire database", Ui.Find<ComboBoxEdit>(form, "cboLookIn").Text);
                SimpleButton findNext = Ui.Find<SimpleButton>(form, "btnFindNext");

                // Matching ignores case. "pump" first hits PUMP_RUN (d1) in AREA1 (g1), then
                // PUMP_LEVEL (a1) in TANK (g2), a group nested inside g1. The third press finds
                // nothing more and shows the warning.
                findNext.PerformClick();
                Assert.Equal(new[] { "g1", "d1" }, new[] { Focused(editor, "groupTree"), Focused(editor, "tagTree") });
                findNext.PerformClick();
                Assert.Equal(new[] { "g2", "a1" }, new[] { Focused(editor, "groupTree"), Focused(editor, "tagTree") });
                var messages = Ui.CloseWindowsOpenedBy(findNext.PerformClick, editor, form);
                Assert.Contains(Program.resManager.GetString("Msg_No_More_Find_Tag"), messages);

                // The history outlives the dialog.
                form.Close();
                // A new dialog lists "pump" first in its find history, so the history outlives the
                // closed dialog.
                TagFindReplaceForm again = Open(editor, "", "", 0);
                Assert.Equal("pump", Ui.Find<ComboBoxEdit>(again, "cboFindWhat").Properties.Items[0]);
                again.Close();
            });
        }

        [Fact]
        public void ReplaceRenamesTheNextHitAndRefusesAnInvalidNameAndReplaceAllCounts()
        {
            string folder = TdbFiles.Create();
            EditorStartTests.RunEditor(Path.Combine(folder, "tags.json"), editor =>
            {
                TagFindReplaceForm form = Open(editor, "pump", "motor", 1);
                // Replace changes only the next hit: PUMP_RUN becomes MOTOR_RUN in upper case
                // while PUMP_LEVEL stays. The editor's tag tree shows the new name, and the dialog
                // marks itself modified.
                Ui.Find<SimpleButton>(form, "btnReplace").PerformClick();
                var baseGroup = (Database.GroupTag)Ui.Field(editor, "_baseGroup");
                Assert.Equal("MOTOR_RUN", baseGroup.FindTag("d1").tagName);
                Assert.Equal("PUMP_LEVEL", baseGroup.FindTag("a1").tagName);
                Assert.Contains("MOTOR_RUN", Ui.Find<TreeList>(editor, "tagTree").Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(node => node.GetValue("tagName")));
                Assert.True(form._bModified);

                // A name may not start with a digit.
                Ui.Find<ComboBoxEdit>(form, "cboReplaceWith").Text = "1";
                // Replacing "pump" with "1" in PUMP_LEVEL would give 1_LEVEL, which starts with a
                // digit. The rename is refused with a message and the stored name does not change.
                var messages = Ui.CloseWindowsOpenedBy(Ui.Find<SimpleButton>(form, "btnReplace").PerformClick, editor, form);
                Assert.Contains(Program.resManager.GetString("Msg_Replace_With_Invalid_Format"), messages);
                Assert.Equal("PUMP_LEVEL", baseGroup.FindTag("a1").tagName);

                // Replace All changes every match of the description in all groups.
                Ui.Find<ComboBoxEdit>(form, "cboFindWhat").Text = "p";
                Ui.Find<ComboBoxEdit>(form, "cboReplaceWith").Text = "P";
                Ui.Find<ComboBoxEdit>(form, "cboSearchBy").SelectedIndex = 2;
                // Replace All on descriptions, with "p" replaced by "P", must report 2 changed
                // tags. Within each matching description every p is replaced, as "PumP running"
                // shows.
                messages = Ui.CloseWindowsOpenedBy(Ui.Find<SimpleButton>(form, "btnReplaceAll").PerformClick, editor, form);
                Assert.Contains(string.Format(Program.resManager.GetString("Msg_Replace_All_Tags"), 2), messages);
                Assert.Equal("PumP running", baseGroup.FindTag("d1").description);
                Assert.Equal("oPerator text", baseGroup.FindTag("s1").description);
                form.Close();
            });
        }

        [Fact]
        public void ReplaceInAllFieldsTakesTheFindTextLiterallyAndKeepsTheRealTagFlag()
        {
            string folder = TdbFiles.Create();
            EditorStartTests.RunEditor(Path.Combine(folder, "tags.json"), editor =>
            {
                var run = (Database.DigitalTag)((Database.GroupTag)Ui.Field(editor, "_baseGroup")).FindTag("d1");
                // The description is given regex-like characters and isRealTag is turned off. The
                // replace must then match "(main)" as plain text and must leave the flag as it
                // was.
                run.description = "pump (main)";
                run.isRealTag = false;
                TagFindReplaceForm form = Open(editor, "(main)", "(spare)", 0);
                Ui.Find<SimpleButton>(form, "btnReplace").PerformClick();
                Assert.Equal("pump (spare)", run.description);
                Assert.False(run.isRealTag);
                form.Close();
            });
        }
    }
}
