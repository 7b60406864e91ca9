/*
 * Tests drive the frmMain window through its controls, each against a fresh temporary project
 * folder. The constructor gives every test two empty page files, A.PGX and b.pgx, plus a
 * designEi.dat data file. Start opens the form on that folder. The tests then find controls by
 * name through the Ui helper and read the monitor list as rows of text. Dispose closes every form
 * the application still has open and deletes the folder. The test therefore needs no cleanup of
 * its own, but it also takes down any form opened by other code.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MultiMonitor;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.MultiMonitor
{
    /// <summary>
    /// xUnit runs test classes that share a collection name one after another, never in parallel.
    /// This matters because Dispose closes every open form of the process.
    /// </summary>
    [Collection("Forms")]
    public class FrmMainTests : IDisposable
    {
        readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly string _dataFile;
        frmMain _form;

        public FrmMainTests()
        {
            Directory.CreateDirectory(_folder);
            File.WriteAllText(Path.Combine(_folder, "A.PGX"), "");
            File.WriteAllText(Path.Combine(_folder, "b.pgx"), "");
            _dataFile = Path.Combine(_folder, "designEi.dat");
            // Monitor1 names the page in lower case with its extension, and Monitor3 names a page
            // that has no file. The start test expects only the first to survive.
            File.WriteAllText(_dataFile, "[Frame]\nX=10\nMonitor1=a.pgx\nMonitor3=GONE\n[InitPage]\nInitPage=A\n");
        }

        public void Dispose()
        {
            // The list is copied first because closing a form removes it from
            // Application.OpenForms while the loop would still be walking it.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            Directory.Delete(_folder, true);
        }

        frmMain Start(string folder)
        {
            // The folder is passed with each space written as "[sp]" and with a trailing
            // backslash, the same space encoding SendFolder uses.
            _form = new frmMain(new[] { folder.Replace(" ", "[sp]") + "\\" });
            _form.Show();
            Ui.Pump(100);
            return _form;
        }

        MyListView List => Ui.Find<MyListView>(_form, "lstMonitors");

        /// <summary>
        /// Each list item becomes a pair: its own text (the monitor number) and its first subitem
        /// (the page).
        /// </summary>
        string[][] Rows => List.Items.Cast<ListViewItem>().Select(item => new[] { item.Text, item.SubItems[1].Text }).ToArray();

        void PickInCell(int row, int col, string text)
        {
            ListViewItem item = List.Items[row];
            // The click lands 5 pixels right of the start of column col and 3 pixels below the
            // item's top. For example, col 1 with a first column 40 wide gives x = item left + 45.
            int x = item.Bounds.Left + List.Columns.Cast<ColumnHeader>().Take(col).Sum(column => column.Width) + 5;
            Ui.Call(List, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, item.Bounds.Top + 3, 0));
            // The mouse-up must have made exactly one ComboBox visible beside the list. Choosing
            // an entry is then expected to hide it again.
            ComboBox combo = List.Parent.Controls.OfType<ComboBox>().Single(box => box.Visible);
            combo.SelectedIndex = combo.Items.IndexOf(text);
            Assert.False(combo.Visible);
        }

        [Fact]
        public void StartListsUpperCasePagesAndKeepsOnlySavedPagesThatExist()
        {
            Start(_folder);

            Assert.Equal(_folder, Ui.Find<TextBox>(_form, "txtPrjPath").Text);
            // a.pgx from Monitor1 is expected as A, matching the upper-case page on disk, while
            // Monitor3=GONE yields no row.
            Assert.Equal(new[] { new[] { "1", "A" } }, Rows);
            string data = File.ReadAllText(_dataFile);
            // Starting rewrites the data file: the missing page's entry and the unrelated X key
            // are dropped, and Monitor1 keeps the text it was read with.
            Assert.DoesNotContain("Monitor3", data);
            Assert.DoesNotContain("X=", data);
            Assert.Contains("Monitor1=a.pgx", data);
        }

        [Fact]
        public void PreviewHasALabelledButtonPerScreenThatShowsItsLabelOnThatScreen()
        {
            Start(_folder);
            // Single() presumes a machine with one screen, so the preview holds exactly one
            // button.
            Button screen = Ui.Find<Panel>(_form, "pnPreview").Controls.OfType<Button>().Single();
            Assert.Equal("Primary", screen.Text);
            Assert.Equal(string.Format("{0} x {1}", Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height), screen.Controls[0].Text);

            screen.PerformClick();

            Form shown = Ui.OpenForms<frmPreviewMonitor>().Single();
            // The preview window is expected 50 pixels right of the screen's left edge.
            Assert.Equal(Screen.PrimaryScreen.Bounds.X + 50, shown.Left);
            Assert.Equal("Primary", Ui.Find<Label>(shown, "lblMonitor").Text);
        }

        [Fact]
        public void IdentifyShowsEveryScreenLabelForAboutThreeSeconds()
        {
            Start(_folder);
            Ui.Find<Button>(_form, "btnIdentify").PerformClick();
            Assert.Equal(Screen.AllScreens.Length, Ui.OpenForms<frmPreviewMonitor>().Count());

            // The two pumps of 1800 and then 2000 bracket the roughly three seconds in the test's
            // name: the labels must still be open after the first and gone after the second.
            Ui.Pump(1800);
            Assert.NotEmpty(Ui.OpenForms<frmPreviewMonitor>());
            Ui.Pump(2000);
            Assert.Empty(Ui.OpenForms<frmPreviewMonitor>());
        }

        [Fact]
        public void SaveWritesValidRowsToTheJsonAndEveryNumberedRowToTheDataFile()
        {
            Start(_folder);
            Ui.Find<NumericUpDown>(_form, "nudMonitor").Value = 3;
            Assert.Equal(3, List.Items.Count);
            PickInCell(1, 0, "2");
            PickInCell(1, 1, "B");
            // Monitor numbers index the screens, the primary being 0; a number past the last
            // screen is left out of the JSON.
            List.Items[2].Text = "0";
            // The rows are now 1/A, 2/B and 0/B. With only the primary screen present, just the
            // last row reaches the JSON, which is why the message expects one page.
            PickInCell(2, 1, "B");

            var messages = Ui.CloseWindowsOpenedBy(() => Ui.Find<Button>(_form, "btnSave").PerformClick(), _form);

            Assert.Contains(messages, text => text != null && text.Contains("Multi-monitor settings: 1 start page(s) saved."));
            JArray monitors = (JArray)JObject.Parse(File.ReadAllText(Path.Combine(_folder, "MultiMonitorCfg.json")))["monitors"];
            // The JSON is compared as serialized text, so the property names, their case and their
            // order (page, X, Y, Width, Height) must all match.
            Assert.Equal(JToken.FromObject(new[] { new { page = "B", X = Screen.PrimaryScreen.Bounds.X, Y = Screen.PrimaryScreen.Bounds.Y, Width = Screen.PrimaryScreen.Bounds.Width, Height = Screen.PrimaryScreen.Bounds.Height } }).ToString(), monitors.ToString());
            string data = File.ReadAllText(_dataFile);
            Assert.Contains("Monitor1=A", data);
            Assert.Contains("Monitor2=B", data);
            // Pages are written back as the list shows them, in upper case. Monitor0 is expected
            // to be absent even though its row is filled in.
            Assert.DoesNotContain("Monitor0", data);
        }

        [Fact]
        public void CopyDataMessageReloadsFromTheSentFolder()
        {
            Start(_folder);
            string other = Path.Combine(_folder, "other project");
            Directory.CreateDirectory(other);
            File.WriteAllText(Path.Combine(other, "MAIN.PGX"), "");
            File.WriteAllText(Path.Combine(other, "designEi.dat"), "[Frame]\nMonitor2=Main\nMonitor4=Main\n");

            SendFolder(other);

            Assert.Equal(other, Ui.Find<TextBox>(_form, "txtPrjPath").Text);
            // Both saved monitors show the same page, and both rows are kept. Main is shown
            // upper-cased to match MAIN.PGX.
            Assert.Equal(new[] { new[] { "2", "MAIN" }, new[] { "4", "MAIN" } }, Rows);
        }

        [Fact]
        public void ReloadIntoAFolderWithoutSavedPagesKeepsNoRowOfTheLastFolder()
        {
            Start(_folder);
            string other = Path.Combine(_folder, "other");
            Directory.CreateDirectory(other);
            File.WriteAllText(Path.Combine(other, "A.PGX"), "");

            SendFolder(other);

            // The list is expected to fall back to one blank row rather than keep 1/A from the
            // first folder.
            Assert.Equal(new[] { new[] { "", "" } }, Rows);
        }

        /// <summary>
        /// Builds a WM_COPYDATA message (0x004A) by hand. Its block holds a zero pointer-sized tag,
        /// then the byte count of the UTF-16 text including its terminator at offset IntPtr.Size,
        /// then the text pointer at twice that offset. For example, a 4-character path gives (4 +
        /// 1) * 2 = 10 bytes. WndProc is called directly, so the form has read both buffers before
        /// they are freed.
        /// </summary>
        void SendFolder(string folder)
        {
            string sent = folder.Replace(" ", "[sp]");
            IntPtr text = Marshal.StringToHGlobalUni(sent);
            IntPtr data = Marshal.AllocHGlobal(IntPtr.Size * 3);
            Marshal.WriteIntPtr(data, IntPtr.Zero);
            Marshal.WriteInt32(data, IntPtr.Size, (sent.Length + 1) * 2);
            Marshal.WriteIntPtr(data, IntPtr.Size * 2, text);
            Message m = Message.Create(_form.Handle, 0x004A, IntPtr.Zero, data);
            Ui.Call(_form, "WndProc", m);
            Marshal.FreeHGlobal(data);
            Marshal.FreeHGlobal(text);
        }

        [Fact]
        public void HelpButtonOpensTheArrangementDialog()
        {
            Start(_folder);
            Ui.Find<Button>(_form, "btnError").PerformClick();
            Form help = Ui.OpenForms<frmError>().Single();
            Assert.True(help.Visible);
        }

        [Fact]
        public void DisplayChangeRebuildsThePreviewAndCancelCloses()
        {
            Start(_folder);
            Panel preview = Ui.Find<Panel>(_form, "pnPreview");
            preview.Controls.Clear();
            // The preview is emptied first, so the per-screen count shows the handler rebuilt it
            // rather than leaving the old buttons.
            Ui.Call(_form, "DisplaySettingsChanged", null, EventArgs.Empty);
            Assert.Equal(Screen.AllScreens.Length, preview.Controls.Count);

            Ui.Find<Button>(_form, "btnCancel").PerformClick();
            Assert.False(_form.Visible);
        }
    }
}
