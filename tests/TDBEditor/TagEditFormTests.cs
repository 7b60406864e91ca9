/*
 * Drives the tag edit dialog on digital, analog and string tags and checks what its Update button
 * writes back into a group. The constructor loads devices, log models and comments from a test
 * folder into the loaders' static lists, which the dialog's combo boxes and comment picker read.
 * xUnit builds a new instance for each test, so each test starts from that data and an empty AREA
 * group. Open shows the dialog on a tag with _group as its destination, Get finds controls on it
 * by name, and Update presses the button. SelectRow and PickComment reach into the alarm property
 * grids and the comment dialog.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using TDBEditor;
using Xunit;

namespace Tests.TDBEditor
{
    [Collection("Forms")]
    public class TagEditFormTests : IDisposable
    {
        /// <summary>
        /// The group the dialog adds to or edits in. Tests put existing tags here so that duplicate
        /// names and in-place updates can be checked.
        /// </summary>
        readonly Database.GroupTag _group = new Database.GroupTag { tagName = "AREA" };
        TagEditForm _form;

        public TagEditFormTests()
        {
            string folder = TdbFiles.Create();
            Device.GetDeviceData(Path.Combine(folder, "device.json"));
            DataLogger.LoadDataLoggerJson(Path.Combine(folder, "logmodel.json"));
            Comment.GetCommentData(Path.Combine(folder, "comment.json"));
        }

        public void Dispose()
        {
            Ui.CloseWindows();
        }

        /// <summary>Opens the dialog on the tag as the main window's Add and Edit commands do.</summary>
        TagEditForm Open(Database.Tagbase tag)
        {
            _form = new TagEditForm(tag, _group);
            _form.Show();
            Ui.Pump(50);
            return _form;
        }

        T Get<T>(string name) where T : Control => Ui.Find<T>(_form, name);

        void Update() => Get<SimpleButton>("btnUpdate").PerformClick();

        /// <summary>Selects the PropertyGrid row with the caption, as a click on it does.</summary>
        static void SelectRow(PropertyGridControl grid, string category, string caption)
        {
            // The DevExpress grid hosts a WinForms PropertyGrid. Its selected item is used only as
            // a place to climb from to the root of the item tree.
            PropertyGrid inner = grid.Controls.OfType<PropertyGrid>().Single();
            GridItem root = inner.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            GridItem categoryItem = root.GridItems.Cast<GridItem>().Single(item => item.Label == category);
            // Setting SelectedGridItem brings up the row's in-place editor, which the test then
            // finds among the grid's controls.
            inner.SelectedGridItem = categoryItem.GridItems.Cast<GridItem>().Single(item => item.Label == caption);
        }

        [Fact]
        public void EditingADigitalTagWritesItsFieldsAndAlarmBack()
        {
            var tag = new Database.DigitalTag { tagName = "RUN", device = "PLC1.ST1", address = "M1", onLabel = "ON", digitalAlarm = new Database.DigitalAlarm { AlarmType = 1 } };
            tag.digitalAlarm.onData.label = "started";
            _group.tags.Add(tag);
            Open(tag);
            var grid = Get<PropertyGridControl>("prgDigitalAlarm");
            Assert.Equal("ON", Get<TextEdit>("txtOnLabel").Text);
            Assert.Equal("PLC1.ST1", Get<ComboBoxEdit>("cboDevice").Text);
            // The alarm grid shows the on-alarm label taken from the tag's alarm.
            Assert.Equal("started", grid.GetRowByFieldName("OnLabel").Properties.Value);

            Get<TextEdit>("txtOnLabel").Text = "RUNNING";
            Get<ComboBoxEdit>("cboDevice").Text = "PLC1.ST2";
            Get<ComboBoxEdit>("cboDigitalAlarmType").SelectedIndex = 4;
            // Choosing alarm type 4 hides the AlarmOff category.
            Assert.False(grid.GetRowByCaption(Program.resManager.GetString("Category_AlarmOff")).Visible);
            grid.GetRowByFieldName("OnLabel").Properties.Value = "pump started";
            // A delay of 3 is stored as 30 in AlarmDelay.
            Get<SpinEdit>("sptDigitalAlarmDelayTime").Value = 3;
            Update();

            var saved = (Database.DigitalTag)_group.tags.Single();
            // Update changes the tag in place: it keeps its uuid, stays the only tag, and the
            // dialog result becomes OK.
            Assert.Equal(tag.uuid, saved.uuid);
            Assert.Equal(new object[] { "RUNNING", "PLC1.ST2", 4, 30, "pump started" }, new object[] { saved.onLabel, saved.device, saved.digitalAlarm.AlarmType, saved.digitalAlarm.AlarmDelay, saved.digitalAlarm.onData.label });
            Assert.Equal(DialogResult.OK, _form.DialogResult);
        }

        [Fact]
        public void AddingAnAnalogTagWithScalingAndALevelAlarmAppendsIt()
        {
            Open(new Database.AnalogTag());
            Get<TextEdit>("txtTagName").Text = "LEVEL";
            Get<ComboBoxEdit>("cboDataType").Text = "INT16";
            // Checking raw data sets setScale, and the raw maximum is saved as 4000.0.
            Get<CheckEdit>("chkRawData").Checked = true;
            Get<SpinEdit>("sptRawMax").Value = 4000;
            Get<CheckEdit>("chkAssignAlarm").Checked = true;
            // Assigning an alarm adds the analog alarm tab.
            Assert.Contains(Get<TabControl>("xtraTabCtrl").TabPages.Cast<TabPage>(), page => page.Name == "xtraTabAnalogAlarmPage");

            // No limit set: refused, and the dialog stays open.
            var messages = Ui.CloseWindowsOpenedBy(Update, _form);
            Assert.Contains(Program.resManager.GetString("Msg_Alarm_NotDefined"), messages);
            Assert.Empty(_group.tags);

            // A limit typed into the HiHi row goes through the alarm converter.
            var grid = Get<PropertyGridControl>("prgAnalogAlarm");
            // The caption row takes text and converts it, so "90" shows as the double 90.0 under
            // AlarmHiHi.Value.
            grid.GetRowByCaption("HiHi").Properties.Value = "90";
            Assert.Equal(90.0, grid.GetRowByFieldName("AlarmHiHi.Value").Properties.Value);
            Update();

            // The new tag is appended with its scaling and one limit, at index 0 with the value
            // 90.0, and its group is set to _group.
            var saved = (Database.AnalogTag)_group.tags.Single();
            Assert.Equal(new object[] { "LEVEL", "INT16", true, 4000.0 }, new object[] { saved.tagName, saved.dataType, saved.setScale, saved.rawMax });
            var limit = saved.analogAlarm.onData.Single();
            Assert.Equal(new object[] { 0, 90.0 }, new object[] { limit.index, limit.value });
            Assert.Same(_group, saved.group);
        }

        [Fact]
        public void DeviationLimitsTypedWithADotOrAShownCommaReadTheSameInACommaCulture()
        {
            var alarm = new Database.AnalogAlarm { AlarmType = 1 };
            alarm.onData.Add(new Database.AnalogAlarm.OnAlarm { index = 0, value = 10 });
            var tag = new Database.AnalogTag { tagName = "FLOW", analogAlarm = alarm };
            _group.tags.Add(tag);
            CultureInfo culture = CultureInfo.CurrentCulture;
            // A comma-decimal culture is set for the dialog and restored in finally, so later
            // tests run under the original culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Open(tag);
                var grid = Get<PropertyGridControl>("prgAnalogAlarm");
                // "12.5" must read as 12.5, not 125, even though de-DE uses the dot to group
                // thousands.
                grid.GetRowByFieldName("AlarmMajorDeviation").Properties.Value = "12.5";
                Assert.Equal(12.5, grid.GetRowByFieldName("AlarmMajorDeviation.Value").Properties.Value);
                // "7,5", written with the culture's own comma, also gives 7.5, and this later
                // value is the one Update saves.
                grid.GetRowByFieldName("AlarmMajorDeviation").Properties.Value = "7,5";
                Update();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            Assert.Equal(7.5, ((Database.AnalogTag)_group.tags.Single()).analogAlarm.onData.Single().value);
        }

        [Fact]
        public void EditingAStringTagWritesItsLengthAndInitialValue()
        {
            // A device that device.json does not list is kept.
            var tag = new Database.StringTag { tagName = "MESSAGE", device = "PLC9.ST1", address = "D100", isRealTag = true, length = 20, initValue = "idle" };
            _group.tags.Add(tag);
            Open(tag);
            Assert.Equal(20, Get<SpinEdit>("sptStringLength").Value);
            Assert.Equal("idle", Get<MemoEdit>("memoStringInit").Text);
            // String tags take no alarm, so the alarm box is hidden.
            Assert.False(Get<CheckEdit>("chkAssignAlarm").Visible);

            Get<SpinEdit>("sptStringLength").Value = 64;
            Get<MemoEdit>("memoStringInit").Text = "running";
            Update();
            var saved = (Database.StringTag)_group.tags.Single();
            Assert.Equal(new object[] { 64, "running", "PLC9.ST1" }, new object[] { saved.length, saved.initValue, saved.device });
        }

        [Fact]
        public void TheDataTypeSwitchesTheEngineeringEditors()
        {
            Open(new Database.AnalogTag());
            Get<TabControl>("xtraTabCtrl").SelectedTab = Get<TabPage>("xtraTabAnalogPage");
            Get<ComboBoxEdit>("cboDataType").Text = "INT8";
            Get<ComboBoxEdit>("cboDataType").Text = "FLOAT";
            // For FLOAT the spin editors are hidden, and text boxes hold the full float range from
            // float.MinValue to float.MaxValue.
            Assert.True(Get<TextEdit>("txtEngineeringMin").Visible);
            Assert.False(Get<SpinEdit>("sptEngineeringMin").Visible);
            Assert.Equal(float.MinValue, float.Parse(Get<TextEdit>("txtEngineeringMin").Text));
            Assert.Equal(float.MaxValue, float.Parse(Get<TextEdit>("txtEngineeringMax").Text));

            // For INT16 the spin editors come back with the 16-bit range, -32768 to 32767.
            Get<ComboBoxEdit>("cboDataType").Text = "INT16";
            Assert.False(Get<TextEdit>("txtEngineeringMin").Visible);
            Assert.Equal(new[] { -32768m, 32767m }, new[] { Get<SpinEdit>("sptEngineeringMin").Value, Get<SpinEdit>("sptEngineeringMax").Value });
        }

        [Fact]
        public void AnOnAlarmCommentIsPickedOnOkAndLeftOnCancel()
        {
            var tag = new Database.DigitalTag { tagName = "RUN", digitalAlarm = new Database.DigitalAlarm() };
            _group.tags.Add(tag);
            Open(tag);
            var grid = Get<PropertyGridControl>("prgDigitalAlarm");
            string onCategory = Program.resManager.GetString("Category_AlarmOn");

            // Checking Use Comment in the on-alarm category swaps the label row's editor for a
            // button editor that opens the comment picker.
            SelectRow(grid, onCategory, Program.resManager.GetString("DspName_UseComment"));
            CheckEdit useComment = grid.Controls.OfType<CheckEdit>().Single();
            Assert.Equal("repoChkOnComment", useComment.Properties.Name);
            useComment.Checked = true;
            Assert.Equal("repoBtnOnComment", grid.GetRowByFieldName("OnLabel").Properties.RowEdit.Name);

            SelectRow(grid, onCategory, Program.resManager.GetString("DspName_Label"));
            ButtonEdit pick = grid.Controls.OfType<ButtonEdit>().Single();
            // Cancel leaves the label unset; it may be null or empty, hence the ?? "".
            PickComment(pick, "btnCancel");
            Assert.Equal("", grid.GetRowByFieldName("OnLabel").Properties.Value ?? "");

            // OK takes the first group's second row, Pump overload. Update then saves group 1 and
            // row 2 as strings, with useComment on.
            PickComment(pick, "btnOK");
            Assert.Equal("Pump overload", grid.GetRowByFieldName("OnLabel").Properties.Value);
            Update();
            var on = ((Database.DigitalTag)_group.tags.Single()).digitalAlarm.onData;
            Assert.Equal(new object[] { true, "1", "2", "Pump overload" }, new object[] { on.useComment, on.group, on.comment, on.label });
        }

        /// <summary>Presses the row's button and, in the comment dialog, picks the second row of the first group.</summary>
        static void PickComment(ButtonEdit pick, string button)
        {
            // The timer does the picking while the button's click is still running. Each tick
            // looks for a visible CommentForm, then stops the timer, selects the rows and presses
            // the chosen button, which lets the click return.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Ui.OpenForms<CommentForm>().SingleOrDefault();
                if (dialog != null && dialog.Visible)
                {
                    timer.Stop();
                    Ui.Find<ListBox>(dialog, "lstGroups").SelectedIndex = 0;
                    Ui.Find<ListBox>(dialog, "lstRows").SelectedIndex = 1;
                    Ui.Find<SimpleButton>(dialog, button).PerformClick();
                }
            };
            timer.Start();
            pick.PerformClick();
            timer.Dispose();
        }

        [Fact]
        public void EmptyInvalidAndDuplicateNamesAreRefused()
        {
            // RUN already exists in the group, so it serves as the duplicate name below.
            _group.tags.Add(new Database.DigitalTag { tagName = "RUN" });
            Open(new Database.DigitalTag());
            // With an empty name, Update leaves the result at None and adds nothing.
            Update();
            Assert.Equal(DialogResult.None, _form.DialogResult);
            Assert.Single(_group.tags);

            // Each name is refused with the same message: a leading digit, a hyphen, and the name
            // of a tag already in the group.
            foreach (string name in new[] { "123", "A-B", "RUN" })
            {
                Get<TextEdit>("txtTagName").Text = name;
                Assert.False(_form.ValidateChildren());
                Assert.Equal(Program.resManager.GetString("Msg_Validating_TagName"), Get<TextEdit>("txtTagName").ErrorText);
            }
            // A press on Update moves the focus there first; the refused name keeps it in the box
            // on every press, also after the box is entered again.
            for (int press = 0; press < 2; press++)
            {
                // Update is pressed only when the focus really moved to the button. Either way, no
                // tag may be added and the result must stay None.
                if (Get<SimpleButton>("btnUpdate").Focus())
                {
                    Update();
                }
                Ui.Pump(50);
            }
            Assert.Equal(DialogResult.None, _form.DialogResult);
            Assert.Single(_group.tags, tag => tag.tagName == "RUN");
            // A valid name that is not yet in use passes validation.
            Get<TextEdit>("txtTagName").Text = "STOP";
            Assert.True(_form.ValidateChildren());
        }
    }
}
