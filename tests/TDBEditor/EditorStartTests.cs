/*
 * Starts the tag database editor through its real entry point and inspects the window it opens,
 * and also checks a few parts that work without the window. RunEditor is shared with the
 * find/replace tests. A WinForms timer ticks inside the message loop that Main runs and closes any
 * windows that appear before the editor. Once the editor is visible, the timer hands it to a
 * callback and closes it so that Main returns. Static state such as Program.Editor, the device
 * list, the log models and the comment list stays filled after a run, and the first test reads it
 * after the editor has closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using TDBEditor;
using Xunit;

namespace Tests.TDBEditor
{
    [Collection("Forms")]
    public class EditorStartTests
    {
        /// <summary>
        /// Runs the program's Main and calls inspect with the main window once it is shown; the
        /// window is then closed. Windows shown before it (message boxes) are closed and their
        /// texts returned.
        /// </summary>
        internal static List<string> RunEditor(string database, Action<TagDbEditor> inspect)
        {
            // Cleared so that an editor left over from an earlier run is not taken for this run's
            // window.
            Program.Editor = null;
            Exception failure = null;
            var texts = new List<string>();
            // Windows already open are remembered, so only new ones are collected as this run's
            // messages.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                if (Program.Editor == null || !Program.Editor.Visible)
                {
                    // Until the editor is visible, anything new on screen is a start-up message.
                    // Its text is kept and the window is closed so that Main can go on.
                    texts.AddRange(Ui.CloseWindows(before));
                    return;
                }
                timer.Stop();
                try
                {
                    // An exception from the callback is stored rather than thrown. One thrown
                    // inside a timer tick would reach the message loop instead of failing the
                    // test.
                    inspect(Program.Editor);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                // Closing the editor ends the message loop, so the Invoke below returns.
                Program.Editor.Close();
            };
            timer.Start();
            // Main gets the database path as its only argument and runs on this thread until its
            // windows are closed.
            typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new[] { database } });
            timer.Dispose();
            if (failure != null)
            {
                throw failure;
            }
            return texts;
        }

        internal static IEnumerable<string> Texts(TreeListNodes nodes)
        {
            return nodes.Cast<TreeListNode>().Select(node => node.Text);
        }

        [Fact]
        public void StartShowsTheGroupTreeUnderTheProjectNameAndTheFocusedGroupsTags()
        {
            string folder = TdbFiles.Create();
            RunEditor(Path.Combine(folder, "tags.json"), editor =>
            {
                TreeList groupTree = Ui.Find<TreeList>(editor, "groupTree");
                TreeList tagTree = Ui.Find<TreeList>(editor, "tagTree");
                Assert.Equal("tags.json", editor.ProjectName);
                Assert.Contains("demo", editor.Text);

                // The group tree has one root named after the file, holding AREA1, which holds
                // TANK. The root is focused at start, so the tag tree lists the root's own
                // entries, AREA1 and MESSAGE.
                TreeListNode root = groupTree.Nodes[0];
                Assert.Equal(new[] { "tags.json" }, Texts(groupTree.Nodes));
                Assert.Equal(new[] { "AREA1" }, Texts(root.Nodes));
                Assert.Equal(new[] { "TANK" }, Texts(root.Nodes[0].Nodes));
                Assert.Same(root, groupTree.FocusedNode);
                Assert.Equal(new[] { "AREA1", "MESSAGE" }, tagTree.Nodes.Cast<TreeListNode>().Select(node => node.GetValue("tagName")));

                // Focusing g1 (AREA1) switches the tag tree to that group's entries, PUMP_RUN and
                // TANK.
                groupTree.SetFocusedNode(groupTree.FindNodeByKeyID("g1"));
                Assert.Equal(new[] { "PUMP_RUN", "TANK" }, tagTree.Nodes.Cast<TreeListNode>().Select(node => node.GetValue("tagName")));
                Assert.Equal(3, TagDbEditor._group.Count);
            });

            // After the editor has closed, the loaders' static lists still hold what start-up read
            // from the folder.
            Assert.Equal(new[] { "PLC1" }, Device.deviceList.Select(device => device.name));
            Assert.Equal(new[] { "hourly" }, DataLogger.LogModels);
            Assert.Equal("Pumps", Comment.commentList.Single().name);
        }

        [Fact]
        public void AMissingDatabaseEndsWithTheMessage()
        {
            // A missing file ends Main after the FailedToOpenFile message, and Program.Editor is
            // never set.
            var texts = RunEditor(Path.Combine(Path.GetTempPath(), "no such database.json"), editor => { });
            Assert.Contains(Program.resManager.GetString("FailedToOpenFile"), texts);
            Assert.Null(Program.Editor);
        }

        [Fact]
        public void TheLicenceCheckRefusesAndTheKeyStaysDemo()
        {
            var key = new LicenseKey();
            Assert.False(key.CheckKey());
            Assert.Equal(global::ZenroTix.KeyLock.KeyType.demo, key.Type);
        }

        [Fact]
        public void InfoCountsTagsByKindAndRealOrVirtual()
        {
            var group = new Database.GroupTag { tagName = "AREA" };
            group.tags.Add(new Database.DigitalTag { tagName = "A", device = "PLC1.ST1", address = "M1", isRealTag = true });
            group.tags.Add(new Database.DigitalTag { tagName = "B" });
            var root = new Database.GroupTag();
            root.tags.Add(group);

            // Expected counts for this tree: the total of 3 is AREA and its two tags, with the
            // root itself not counted. There is 1 group and 2 digital tags. A, with a device, an
            // address and isRealTag, is the 1 real tag, and B is the 1 virtual one.
            using (var info = new TDBEditorInfo { _baseGroup = root })
            {
                info.InitTagCnt();
                string[] values = Enumerable.Range(1, 10).Select(i => Ui.Find<Label>(info, "lblValue" + i).Text).ToArray();
                // total, group, digital, analog, string, real, virtual, digital alarm, analog alarm, logging
                Assert.Equal(new[] { "3", "1", "2", "0", "0", "1", "1", "0", "0", "0" }, values);
            }
        }
    }
}
