/*
 * Shows one database tag in an editable dialog and fills its controls from that tag. The
 * constructor fills the fixed choice lists: alarm types, zones, levels 1 to 15, data types,
 * device.station names and units. It also keeps the tag, casts it to the digital, analog or string
 * class that its type string names, and shows or hides the alarm and logging parts to match. The
 * Load handler later copies the tag's values into the controls through the matching Get…TagData
 * method, then runs the alarm, script and data-logging handlers so dependent controls follow the
 * loaded check states. The Get methods read the typed fields set in the constructor, so they rely
 * on construction having finished first.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using static Global.ScriptConstraint;

namespace TDBEditor
{
    public partial class TagEditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Typed view of EditTag, set only when the type string is "digital"; it stays null for
        /// every other type, and only GetDigitalTagData reads it.
        /// </summary>
        private Database.DigitalTag _digitalTag;

        /// <summary>
        /// Typed view of EditTag, set only when the type string is "analog"; GetAnalogTagData reads
        /// it, including its analogAlarm and onData entries.
        /// </summary>
        private Database.AnalogTag _analogTag;

        /// <summary>
        /// Typed view of EditTag, set only when the type string is "string"; for the other types it
        /// remains null.
        /// </summary>
        private Database.StringTag _stringTag;

        /// <summary>
        /// Group tag passed to the constructor alongside the edited tag.
        /// </summary>
        private Database.GroupTag _groupTag;

        /// <summary>
        /// Tag name captured at construction; Load copies it into the name box.
        /// </summary>
        private string _TagName;

        /// <summary>
        /// Type string captured at construction; both the constructor and Load branch on it with
        /// exact, case-sensitive comparisons against "digital", "analog" and "string".
        /// </summary>
        private string _TagType;

        private System.ComponentModel.IContainer components;
        private ComboBoxEdit cboDevice;
        private CheckEdit chkSaveElement;
        private CheckEdit chkWriteInitValue;
        private MemoEdit memoDescription;
        private Label lblDigitalInitValue;
        private ToggleSwitch tglswDigitalInit;
        private TextEdit txtAddress;
        private Label lblAddress;
        private ComboBoxEdit cboDataType;
        private Label lblDataType;
        private TextEdit txtTagName;
        private XtraTabControl xtraTabCtrl;
        private XtraTabPage xtraTabDigitalPage;
        private TextEdit txtOnLabel;
        private TextEdit txtOffLabel;
        private Label labelOnLabel;
        private Label labelOffLabel;
        private CheckEdit chkReverseValue;
        private SimpleButton btnUpdate;
        private SimpleButton btnCancel;
        private XtraTabPage xtraTabDigitalAlarmPage;
        private CheckEdit chkAssignAlarm;
        private ComboBoxEdit cboDigitalAlarmZone;
        private ComboBoxEdit cboDigitalAlarmLevel;
        private ComboBoxEdit cboDigitalAlarmType;
        private Label lblDigitalAlarmDelayTime;
        private Label lblDigitalAlarmZone;
        private Label lblDigitalAlarmLevel;
        private Label lblDigitalAlarmType;
        private XtraTabPage xtraTabAnalogAlarmPage;
        private XtraTabPage xtraTabAnalogPage;
        private PropertyGridControl prgAnalogAlarm;
        private Label lblAnalogAlarmHysteresis;
        private ComboBoxEdit cboAnalogAlarmZone;
        private ComboBoxEdit cboAnalogAlarmLevel;
        private ComboBoxEdit cboAnalogAlarmType;
        private Label lblAnalogAlarmDelayTime;
        private Label lblAnalogAlarmZone;
        private Label lblAnalogAlarmLevel;
        private Label lblAnalogAlarmType;
        private ComboBoxEdit cboUnit;
        private Label lblAnalogUnit;
        private Label lblAnalogDeadband;
        private Label lblAnalogInitValue;
        private GroupControl groupControl2;
        private GroupControl grcEngineeringData;
        private Label lblAnalogOffset;
        private CheckEdit chkRawData;
        private CheckEdit chkScaleMode;
        private CheckEdit chkPowerFactor;
        private Label lblAnalogEngMaxVal;
        private Label lblAnalogEngMinVal;
        private Label lblAnalogRawMaxVal;
        private Label lblAnalogRawMinVal;
        private GroupControl groupCtrlScale;
        private Label lblAnalogScale;
        private XtraTabPage xtraTabStringPage;
        private CheckEdit chkDataLogging;
        private CheckEdit chkExecuteScript;
        private Label lblStringInitValue;
        private Label lblStringLength;
        private MemoEdit memoStringInit;
        private ComboBoxEdit cboLogModel;
        private XtraTabPage xtraTabTagScriptPage;
        private Label lblActionValueChanged;
        private RichTextBox rtbEventScript;
        private CheckEdit chkIgnoreInitValueofRealTag;
        private CheckEdit chkIsDigitalReportData;
        private CheckEdit chkIsAnalogReportData;
        private CheckEdit chkResetAccValueManually;
        private PropertyGridControl prgDigitalAlarm;
        private RepositoryItemColorPickEdit repoClrAlarmOnColor;
        private SpinEdit sptDeadband;
        private SpinEdit sptEngineeringMax;
        private SpinEdit sptEngineeringMin;
        private SpinEdit sptRawMax;
        private SpinEdit sptRawMin;
        private SpinEdit sptOffset;
        private SpinEdit sptScale;
        private SpinEdit sptStringLength;
        private SpinEdit sptDigitalAlarmDelayTime;
        private SpinEdit sptAnalogAlarmDelayTime;
        private SpinEdit sptAnalogAlarmHysteresis;
        private SpinEdit sptAnalogInit;
        private RepositoryItemSpinEdit repoSptAnalogAlarmOnValue;
        private CheckEdit chkDigitalAlarmEnable;
        private CheckEdit chkAnalogAlarmEnable;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit txtEngineeringMax;
        private TextEdit txtEngineeringMin;
        private RepositoryItemButtonEdit repoBtnOnComment;
        private RepositoryItemCheckEdit repoChkOnComment;
        private RepositoryItemCheckEdit repoChkAckComment;
        private RepositoryItemCheckEdit repoChkOffComment;
        private RepositoryItemButtonEdit repoBtnAckComment;
        private RepositoryItemButtonEdit repoBtnOffComment;
        private RepositoryItemCheckEdit repoChkOnComment1;
        private RepositoryItemCheckEdit repoChkOnComment2;
        private RepositoryItemCheckEdit repoChkOnComment3;
        private RepositoryItemButtonEdit repoBtnOnComment1;
        private RepositoryItemButtonEdit repoBtnOnComment2;
        private RepositoryItemButtonEdit repoBtnOnComment3;
        private Label lblTagName;
        private Label lblDevice;
        private Label lblTagDescription;
        private CheckEdit chkVirtualTag;
        private SpinEdit sptDecimalPoint;
        private Label lblFloatDecimalPoint;
        private Label lblDigitalAlarmDelayTimeUnit;
        private Label lblAnalogAlarmDelayTimeUnit;

        /// <summary>
        /// The tag being edited, taken as-is from the constructor argument; the typed fields hold
        /// this same object after the cast.
        /// </summary>
        public Database.Tagbase EditTag
        {
            get;
            set;
        }

        /// <summary>
        /// When true, Load makes the tag name box read-only.
        /// </summary>
        public bool External
        {
            get;
            set;
        }

        public static bool Part11
        {
            get;
            set;
        }

        /// <summary>
        /// The tag must not be null and must carry a type string, because both are dereferenced
        /// before any check. A type other than the three known strings leaves all typed fields
        /// null, and Load then fills none of the type-specific controls.
        /// </summary>
        public TagEditForm(Database.Tagbase tag, Database.GroupTag baseGroup)
        {
            this.InitializeComponent();

            for (int i = 0; i < Database.DigitalAlarmTypeStr.Length; i++)
            {
                this.cboDigitalAlarmType.Properties.Items.Add(Database.DigitalAlarmTypeStr[i]);
            }
            for (int i = 0; i < Database.AnalogAlarmTypeStr.Length; i++)
            {
                this.cboAnalogAlarmType.Properties.Items.Add(Database.AnalogAlarmTypeStr[i]);
            }

            for (int i = 0; i < Database.AlarmZoneStr.Length; i++)
            {
                this.cboDigitalAlarmZone.Properties.Items.Add(Database.AlarmZoneStr[i]);
                this.cboAnalogAlarmZone.Properties.Items.Add(Database.AlarmZoneStr[i]);
            }
            // Levels are added as the integers 1 through 15, so list index and level differ by
            // one; GetDigitalTagData and GetAnalogTagData subtract 1 from the stored level when
            // selecting, e.g. level 3 selects index 2.
            for (int i = 1; i < 16; i++)
            {
                this.cboDigitalAlarmLevel.Properties.Items.Add(i);
                this.cboAnalogAlarmLevel.Properties.Items.Add(i);
            }
            this.EditTag = tag;
            this._groupTag = baseGroup;
            this._TagName = this.EditTag.tagName;
            this._TagType = this.EditTag.type;
            // The type string alone decides the cast, so it must match the object's real class.
            // Each alarm tab is visible only when the tag already carries an alarm object.
            if (this._TagType.Equals("digital"))
            {
                this._digitalTag = (Database.DigitalTag)this.EditTag;
                this.xtraTabDigitalAlarmPage.PageVisible = (this._digitalTag.digitalAlarm != null);
            }
            else if (this._TagType.Equals("analog"))
            {
                this._analogTag = (Database.AnalogTag)this.EditTag;
                this.xtraTabAnalogAlarmPage.PageVisible = (this._analogTag.analogAlarm != null);
            }
            else if (this._TagType.Equals("string"))
            {
                // String tags get neither alarms nor data logging, so the assign-alarm checkbox,
                // the logging checkbox and the log model list are all hidden.
                this._stringTag = (Database.StringTag)this.EditTag;
                this.chkAssignAlarm.Visible = false;
                this.chkDataLogging.Visible = (this.cboLogModel.Visible = false);
            }
            for (int i = 0; i < Database.DataTypeStr.Length; i++)
            {
                this.cboDataType.Properties.Items.Add(Database.DataTypeStr[i]);
            }
            // With a device list present, the first entry is an empty string so a tag can be left
            // without a device. Every station of every device follows as "deviceName.stationName",
            // in list order; e.g. device "PLC1" with stations "A" and "B" adds "PLC1.A" and
            // "PLC1.B".
            if (Device.deviceList != null)
            {
                this.cboDevice.Properties.Items.Add("");
                for (int i = 0; i < Device.deviceList.Count; i++)
                {
                    foreach (Device.station station in Device.deviceList[i].stations)
                    {
                        string item = string.Format("{0}.{1}", Device.deviceList[i].name, station.name);
                        this.cboDevice.Properties.Items.Add(item);
                    }
                }
            }
            // Six fixed unit symbols come first in the unit list, ahead of the generated run
            // below.
            this.cboUnit.Properties.Items.Add("℃");
            this.cboUnit.Properties.Items.Add("℉");
            this.cboUnit.Properties.Items.Add("ℓ");
            this.cboUnit.Properties.Items.Add("Ø");
            this.cboUnit.Properties.Items.Add("Ω");
            this.cboUnit.Properties.Items.Add("Å");
            // Incrementing the char after each add appends 94 consecutive code points, starting at
            // this literal and ending 93 positions after it.
            char unit = '㎀';
            for (int i = 0; i < 94; i++)
            {
                this.cboUnit.Properties.Items.Add(unit.ToString());
                unit++;
            }
            // Subscribed here, before Load sets the logging checkbox, so loading a tag whose
            // logging state differs from the default also raises the handler.
            this.chkDataLogging.CheckedChanged += this.OnDataLoggingCheckedChanged;
        }

        /// <summary>
        /// Resource manager bound to this form's own resources, created once per form instance.
        /// </summary>
        private readonly ResourceManager resManager = new ResourceManager(typeof(TagEditForm));

        /// <summary>
        /// Runs once when the form is first shown, after the constructor has filled the lists and
        /// set the typed tag fields.
        /// </summary>
        private void TagEditForm_Load(object sender, EventArgs e)
        {
            this.txtTagName.ReadOnly = this.External;
            // Disabling a group control also disables its child controls. The scale-mode checkbox
            // is therefore moved out to the group's parent, with the group's offset added so it
            // keeps the same screen position, and brought to the front so it stays visible and
            // clickable over the group's header.
            this.groupCtrlScale.Parent.Controls.Add(this.chkScaleMode);
            this.chkScaleMode.Location = new Point(
                this.chkScaleMode.Left + this.groupCtrlScale.Left,
                this.chkScaleMode.Top + this.groupCtrlScale.Top);
            this.chkScaleMode.BringToFront();
            // The scale group starts disabled even for tags that use scaling; its checkbox, now
            // outside the group, stays usable.
            this.groupCtrlScale.Enabled = false;
            // Same move as for the scale checkbox: the raw-data checkbox leaves the group, is
            // shifted by the group's offset and is brought to the front, so disabling the group
            // does not disable it.
            this.groupControl2.Parent.Controls.Add(this.chkRawData);
            this.chkRawData.Location = new Point(
                this.chkRawData.Left + this.groupControl2.Left,
                this.chkRawData.Top + this.groupControl2.Top);
            this.chkRawData.BringToFront();
            this.groupControl2.Enabled = false;
            // Log models are added here rather than in the constructor, so the list is built from
            // DataLogger.LogModels each time a form loads.
            foreach (string logModel in DataLogger.LogModels)
            {
                this.cboLogModel.Properties.Items.Add(logModel);
            }
            this.txtTagName.Text = this._TagName;
            // Exactly one Get method runs, chosen by the same type strings the constructor used
            // for the casts; an unknown type runs none.
            if (this._TagType.Equals("digital"))
            {
                this.GetDigitalTagData();
            }
            else if (this._TagType.Equals("analog"))
            {
                this.GetAnalogTagData();
            }
            else if (this._TagType.Equals("string"))
            {
                this.GetStringTagData();
            }
            // These three calls come after the Get method so they see the check states just
            // loaded. Calling the logging handler directly makes it run even when loading left the
            // checkbox unchanged, since then no CheckedChanged event fires.
            this.SetCheckAssignAlarm(this.chkAssignAlarm);
            this.SetCheckExecuteScript(this.chkExecuteScript);
            this.OnDataLoggingCheckedChanged(null, null);
        }

        private void GetDigitalTagData()
        {
            // Digital tags are always shown with the data type "BOOL" instead of a value read from
            // the tag.
            this.cboDataType.Text = "BOOL";
            this.memoDescription.Text = this._digitalTag.description;
            this.cboDevice.Text = this._digitalTag.device;
            this.txtAddress.Text = this._digitalTag.address;
            this.tglswDigitalInit.EditValue = this._digitalTag.initValue;
            // The write-init and virtual flags are shown only when the tag has both a device and
            // an address. With either one empty, both boxes are forced unchecked, whatever the tag
            // stores.
            if (!this._digitalTag.device.Equals("") && !this._digitalTag.address.Equals(""))
            {
                this.chkWriteInitValue.EditValue = this._digitalTag.writeInitValue;
                // The virtual checkbox shows the inverse of isRealTag, e.g. isRealTag true leaves
                // it unchecked.
                this.chkVirtualTag.EditValue = !this._digitalTag.isRealTag;
            }
            else
            {
                this.chkWriteInitValue.EditValue = false;
                this.chkVirtualTag.EditValue = false;
            }
            this.chkSaveElement.EditValue = this._digitalTag.saveElement;
            this.txtOffLabel.Text = this._digitalTag.offLabel;
            this.txtOnLabel.Text = this._digitalTag.onLabel;
            this.chkReverseValue.EditValue = this._digitalTag.reverseValue;
            this.chkExecuteScript.Checked = this._digitalTag.runAction;
            // The script text and ignore-initial-value flag are loaded only when the tag runs an
            // action, so the script box and flag keep their designer values otherwise.
            if (this._digitalTag.runAction)
            {
                this.rtbEventScript.Text = this._digitalTag.action;
                this.chkIgnoreInitValueofRealTag.EditValue = this._digitalTag.ignoreInitAction;
            }
            // The assign-alarm box reflects whether an alarm object exists, and only then are the
            // alarm controls filled from it.
            this.chkAssignAlarm.Checked = (this._digitalTag.digitalAlarm != null);
            if (this.chkAssignAlarm.Checked)
            {
                Database.DigitalAlarm digitalAlarm = this._digitalTag.digitalAlarm;
                // Alarm type and zone are stored as indexes into the lists filled from
                // Database.DigitalAlarmTypeStr and Database.AlarmZoneStr, so they select directly.
                // The level is shifted down by one because the level list starts at 1.
                this.cboDigitalAlarmType.SelectedIndex = digitalAlarm.AlarmType;
                this.chkDigitalAlarmEnable.EditValue = digitalAlarm.AlarmEnable;
                this.cboDigitalAlarmLevel.SelectedIndex = digitalAlarm.AlarmLevel - 1;
                this.cboDigitalAlarmZone.SelectedIndex = digitalAlarm.AlarmZone;
                // The stored delay is divided by 10 for display; e.g. a stored AlarmDelay of 50
                // shows as 5.
                this.sptDigitalAlarmDelayTime.EditValue = digitalAlarm.AlarmDelay / 10;
                TagEditForm.DigitalAlarmSettings digitalAlarmSettings = new TagEditForm.DigitalAlarmSettings(digitalAlarm);
                // The grid edits a DigitalAlarmSettings wrapper built from the alarm instead of
                // the alarm itself. RetrieveFields builds the rows from that object, and every
                // later caption or field-name lookup depends on those rows.
                this.prgDigitalAlarm.SelectedObject = digitalAlarmSettings;
                this.prgDigitalAlarm.RetrieveFields();
                // The alarm-off category row is found by its localized caption and is hidden when
                // the alarm type is DeAct; for every other type it is shown.
                string alarmOffCaption = Program.resManager.GetString("Category_AlarmOff");
                this.prgDigitalAlarm.GetRowByCaption(alarmOffCaption).Visible = !digitalAlarm.AlarmType.Equals((int)DAType.DeAct);
                // Each use-comment row gets its own check editor from the form, one each for on,
                // ack and off. SetCheckUseComment then receives each flag with its status and
                // matching label row, passing false for this digital grid.
                this.prgDigitalAlarm.GetRowByFieldName("OnUseComment").Properties.RowEdit = this.repoChkOnComment;
                this.prgDigitalAlarm.GetRowByFieldName("AckUseComment").Properties.RowEdit = this.repoChkAckComment;
                this.prgDigitalAlarm.GetRowByFieldName("OffUseComment").Properties.RowEdit = this.repoChkOffComment;
                this.SetCheckUseComment(digitalAlarmSettings.OnUseComment, TagEditForm.AlarmStatus.OnAlarm, "OnLabel", false);
                this.SetCheckUseComment(digitalAlarmSettings.AckUseComment, TagEditForm.AlarmStatus.AckAlarm, "AckLabel", false);
                this.SetCheckUseComment(digitalAlarmSettings.OffUseComment, TagEditForm.AlarmStatus.OffAlarm, "OffLabel", false);
            }
            // Logging is shown as on exactly when the tag names a log model; null or an empty name
            // leaves it unchecked.
            this.chkDataLogging.EditValue = !string.IsNullOrEmpty(this._digitalTag.logModel);
            this.cboLogModel.Text = this._digitalTag.logModel;
            this.chkIsDigitalReportData.EditValue = this._digitalTag.isReportData;
        }

        private void GetAnalogTagData()
        {
            this.cboDataType.Text = this._analogTag.dataType;
            this.memoDescription.Text = this._analogTag.description;
            // The device, address and write-init/virtual logic follows the same rules as in
            // GetDigitalTagData: both flags are shown only when device and address are non-empty.
            this.cboDataType.Text = this._analogTag.dataType;
            this.cboDevice.Text = this._analogTag.device;
            this.txtAddress.Text = this._analogTag.address;
            this.sptAnalogInit.EditValue = this._analogTag.initValue;
            // SpinEdit.Value is a decimal, so the stored decimal-point count is cast to decimal
            // before assignment.
            this.sptDecimalPoint.Value = (decimal)this._analogTag.decimalPoint;
            if (!this._analogTag.device.Equals("") && !this._analogTag.address.Equals(""))
            {
                this.chkWriteInitValue.EditValue = this._analogTag.writeInitValue;
                this.chkVirtualTag.EditValue = !this._analogTag.isRealTag;
            }
            else
            {
                this.chkWriteInitValue.EditValue = false;
                this.chkVirtualTag.EditValue = false;
            }
            this.chkSaveElement.EditValue = this._analogTag.saveElement;
            this.sptDeadband.EditValue = this._analogTag.deadBand;
            this.chkPowerFactor.EditValue = this._analogTag.powerFactor;
            this.cboUnit.Text = this._analogTag.unit;
            // For the data type "FLOAT" the engineering range goes into the text edits; for any
            // other data type it goes into the spin edits, and the unused pair keeps its designer
            // values.
            if (this._analogTag.dataType == "FLOAT")
            {
                this.txtEngineeringMin.EditValue = this._analogTag.engMin;
                this.txtEngineeringMax.EditValue = this._analogTag.engMax;
            }
            else
            {
                this.sptEngineeringMin.EditValue = this._analogTag.engMin;
                this.sptEngineeringMax.EditValue = this._analogTag.engMax;
            }
            // Scaling is loaded only when setScale is true, and then only one mode is checked. In
            // scale mode, rawMin holds the scale and rawMax the offset; otherwise they are the raw
            // range. With setScale false neither checkbox is checked here.
            if (this._analogTag.setScale)
            {
                if (this._analogTag.scaleMode)
                {
                    this.chkScaleMode.Checked = true;
                    this.sptScale.EditValue = this._analogTag.rawMin;
                    this.sptOffset.EditValue = this._analogTag.rawMax;
                }
                else
                {
                    this.chkRawData.Checked = true;
                    this.sptRawMin.EditValue = this._analogTag.rawMin;
                    this.sptRawMax.EditValue = this._analogTag.rawMax;
                }
            }
            this.chkResetAccValueManually.Checked = this._analogTag.manualResetAcc;
            this.chkExecuteScript.EditValue = this._analogTag.runAction;
            if (this._analogTag.runAction)
            {
                this.rtbEventScript.Text = this._analogTag.action;
                this.chkIgnoreInitValueofRealTag.EditValue = this._analogTag.ignoreInitAction;
            }
            this.chkAssignAlarm.Checked = (this._analogTag.analogAlarm != null);
            if (this.chkAssignAlarm.Checked)
            {
                Database.AnalogAlarm analogAlarm = this._analogTag.analogAlarm;
                // As in the digital case, type and zone select by their stored index, the level is
                // shifted down by one, the delay is divided by 10, and hysteresis is copied
                // unchanged.
                this.cboAnalogAlarmType.SelectedIndex = analogAlarm.AlarmType;
                this.chkAnalogAlarmEnable.EditValue = analogAlarm.AlarmEnable;
                this.cboAnalogAlarmLevel.SelectedIndex = analogAlarm.AlarmLevel - 1;
                this.cboAnalogAlarmZone.SelectedIndex = analogAlarm.AlarmZone;
                this.sptAnalogAlarmDelayTime.EditValue = analogAlarm.AlarmDelay / 10;
                this.sptAnalogAlarmHysteresis.EditValue = analogAlarm.AlarmHysteresis;
                TagEditForm.AnalogAlarmSettings analogAlarmSettings = new TagEditForm.AnalogAlarmSettings(analogAlarm);
                // Each stored on-alarm entry is copied into the settings wrapper by alarm type and
                // entry index. For Level, indexes 0 to 3 map to HiHi, Hi, Lo and LoLo; for
                // Deviation, 0 and 1 map to Major and Minor; other indexes are ignored. For RoC
                // every entry writes the same AlarmRoC, so the last entry in onData wins.
                foreach (Database.AnalogAlarm.OnAlarm onAlarm in analogAlarm.onData)
                {
                    switch (analogAlarm.AlarmType)
                    {
                        case (int)AAType.Level:
                            if (onAlarm.index == 0)
                            {
                                analogAlarmSettings.AlarmHiHi.Value = onAlarm.value;
                                analogAlarmSettings.AlarmHiHi.Included = onAlarm.included;
                                analogAlarmSettings.AlarmHiHi.OnUseComment = onAlarm.useComment;
                                analogAlarmSettings.AlarmHiHi.OnCommentGroup = onAlarm.group;
                                analogAlarmSettings.AlarmHiHi.OnCommentRow = onAlarm.comment;
                                analogAlarmSettings.AlarmHiHi.Label = onAlarm.label;
                                analogAlarmSettings.AlarmHiHi.Action = onAlarm.action;
                            }
                            else if (onAlarm.index == 1)
                            {
                                analogAlarmSettings.AlarmHi.Value = onAlarm.value;
                                analogAlarmSettings.AlarmHi.Included = onAlarm.included;
                                analogAlarmSettings.AlarmHi.OnUseComment = onAlarm.useComment;
                                analogAlarmSettings.AlarmHi.OnCommentGroup = onAlarm.group;
                                analogAlarmSettings.AlarmHi.OnCommentRow = onAlarm.comment;
                                analogAlarmSettings.AlarmHi.Label = onAlarm.label;
                                analogAlarmSettings.AlarmHi.Action = onAlarm.action;
                            }
                            else if (onAlarm.index == 2)
                            {
                                analogAlarmSettings.AlarmLo.Value = onAlarm.value;
                                analogAlarmSettings.AlarmLo.Included = onAlarm.included;
                                analogAlarmSettings.AlarmLo.OnUseComment = onAlarm.useComment;
                                analogAlarmSettings.AlarmLo.OnCommentGroup = onAlarm.group;
                                analogAlarmSettings.AlarmLo.OnCommentRow = onAlarm.comment;
                                analogAlarmSettings.AlarmLo.Label = onAlarm.label;
                                analogAlarmSettings.AlarmLo.Action = onAlarm.action;
                            }
                            else if (onAlarm.index == 3)
                            {
                                analogAlarmSettings.AlarmLoLo.Value = onAlarm.value;
                                analogAlarmSettings.AlarmLoLo.Included = onAlarm.included;
                                analogAlarmSettings.AlarmLoLo.OnUseComment = onAlarm.useComment;
                                analogAlarmSettings.AlarmLoLo.OnCommentGroup = onAlarm.group;
                                analogAlarmSettings.AlarmLoLo.OnCommentRow = onAlarm.comment;
                                analogAlarmSettings.AlarmLoLo.Label = onAlarm.label;
                                analogAlarmSettings.AlarmLoLo.Action = onAlarm.action;
                            }
                            break;
                        case (int)AAType.Deviation:
                            if (onAlarm.index == 0)
                            {
                                // Both deviation branches copy the alarm's target as the shared
                                // reference value, so it is set whenever either entry exists.
                                analogAlarmSettings.AlarmDeviationRefValue = analogAlarm.target;
                                analogAlarmSettings.AlarmMajorDeviation.Value = onAlarm.value;
                                analogAlarmSettings.AlarmMajorDeviation.OnUseComment = onAlarm.useComment;
                                analogAlarmSettings.AlarmMajorDeviation.OnCommentGroup = onAlarm.group;
                                analogAlarmSettings.AlarmMajorDeviation.OnCommentRow = onAlarm.comment;
                                analogAlarmSettings.AlarmMajorDeviation.Label = onAlarm.label;
                                analogAlarmSettings.AlarmMajorDeviation.Action = onAlarm.action;
                            }
                            else if (onAlarm.index == 1)
                            {
                                analogAlarmSettings.AlarmDeviationRefValue = analogAlarm.target;
                                analogAlarmSettings.AlarmMinorDeviation.Value = onAlarm.value;
                                analogAlarmSettings.AlarmMinorDeviation.OnUseComment = onAlarm.useComment;
                                analogAlarmSettings.AlarmMinorDeviation.OnCommentGroup = onAlarm.group;
                                analogAlarmSettings.AlarmMinorDeviation.OnCommentRow = onAlarm.comment;
                                analogAlarmSettings.AlarmMinorDeviation.Label = onAlarm.label;
                                analogAlarmSettings.AlarmMinorDeviation.Action = onAlarm.action;
                            }
                            break;
                        case (int)AAType.RoC:
                            analogAlarmSettings.AlarmRoC.Value = onAlarm.value;
                            analogAlarmSettings.AlarmRoC.OnUseComment = onAlarm.useComment;
                            analogAlarmSettings.AlarmRoC.OnCommentGroup = onAlarm.group;
                            analogAlarmSettings.AlarmRoC.OnCommentRow = onAlarm.comment;
                            analogAlarmSettings.AlarmRoC.Label = onAlarm.label;
                            analogAlarmSettings.AlarmRoC.Action = onAlarm.action;
                            break;
                    }
                }
                // The wrapper is bound only after every on-alarm entry has been copied into it,
                // and RetrieveFields then builds rows for its nested members. The nested field
                // names looked up below, such as "AlarmHi.OnUseComment", must exist for the chosen
                // alarm type.
                this.prgAnalogAlarm.SelectedObject = analogAlarmSettings;
                this.prgAnalogAlarm.RetrieveFields();
                // Only the rows that belong to the current alarm type get the check editor and a
                // SetCheckUseComment call. All of them share repoChkOnComment, and each call
                // passes true for this analog grid along with its own label row.
                switch (analogAlarm.AlarmType)
                {
                    case (int)AAType.Level:
                        this.prgAnalogAlarm.GetRowByFieldName("AlarmHiHi.OnUseComment").Properties.RowEdit = this.repoChkOnComment;
                        this.prgAnalogAlarm.GetRowByFieldName("AlarmHi.OnUseComment").Properties.RowEdit = this.repoChkOnComment;
                        this.prgAnalogAlarm.GetRowByFieldName("AlarmLo.OnUseComment").Properties.RowEdit = this.repoChkOnComment;
                        this.prgAnalogAlarm.GetRowByFieldName("AlarmLoLo.OnUseComment").Properties.RowEdit = this.repoChkOnComment;
                        this.SetCheckUseComment(analogAlarmSettings.AlarmHiHi.OnUseComment, TagEditForm.AlarmStatus.OnAlarm, "AlarmHiHi.Label", true);
                        this.SetCheckUseComment(analogAlarmSettings.AlarmHi.OnUseComment, TagEditForm.AlarmStatus.OnAlarm, "AlarmHi.Label", true);
                        this.SetCheckUseComment(analogAlarmSettings.AlarmLo.OnUseComment, TagEditForm.AlarmStatus.OnAlarm, "AlarmLo.Label", true);
                        this.SetCheckUseComment(analogAlarmSettings.AlarmLoLo.OnUseComment, TagEditForm.AlarmStatus.OnAlarm, "AlarmLoLo.Label", true);
                        break;
                    case (int)AAType.Deviation:
                        this.prgAnalogAlarm.GetRowByFieldName("AlarmMajorDeviation.OnUseComment").Properties.RowEdit = this.repoChkOnComment;
                        this.prgAnalogAlarm.GetRowByFieldName("AlarmMinorDeviation.OnUseComment").Properties.RowEdit = this.repoChkOnComment;
                        this.SetCheckUseComment(analogAlarmSettings.AlarmMajorDeviation.OnUseComment, TagEditForm.AlarmStatus.OnAlarm, "AlarmMajorDeviation.Label", true);
                        this.SetCheckUseComment(analogAlarmSettings.AlarmMinorDeviation.OnUseComment, TagEditForm.AlarmStatus.OnAlarm, "AlarmMinorDeviation.Label", true);
                        break;
                    case (int)AAType.RoC:
                        this.prgAnalogAlarm.GetRowByFieldName("AlarmRoC.OnUseComment").Properties.RowEdit = this.repoChkOnComment;
                        this.SetCheckUseComment(analogAlarmSettings.AlarmRoC.OnUseComment, TagEditForm.AlarmStatus.OnAlarm, "AlarmRoC.Label", true);
                        break;
                }
                // Ack and off comment rows are common to every analog alarm type, so they are set
                // after the type-specific rows regardless of type.
                this.prgAnalogAlarm.GetRowByFieldName("AckUseComment").Properties.RowEdit = this.repoChkAckComment;
                this.prgAnalogAlarm.GetRowByFieldName("OffUseComment").Properties.RowEdit = this.repoChkOffComment;
                this.SetCheckUseComment(analogAlarmSettings.AckUseComment, TagEditForm.AlarmStatus.AckAlarm, "AckLabel", true);
                this.SetCheckUseComment(analogAlarmSettings.OffUseComment, TagEditForm.AlarmStatus.OffAlarm, "OffLabel", true);
            }
            // As for digital tags, a non-empty log model name turns logging on and the name is
            // copied to the model list; the report-data flag is copied last.
            this.chkDataLogging.EditValue = !string.IsNullOrEmpty(this._analogTag.logModel);
            this.cboLogModel.Text = this._analogTag.logModel;
            this.chkIsAnalogReportData.Checked = this._analogTag.isReportData;
        }
    }
}
