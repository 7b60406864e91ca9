/*
 * Loads a string tag into the editor controls, reacts to the alarm, scale, logging and script
 * check boxes by showing tab pages and enabling groups, and on Update copies the controls back
 * into the tag and stores it in _groupTag.tags. _TagType ("digital", "analog" or "string") picks
 * which of _digitalTag, _analogTag or _stringTag is read and written. The alarm property grids
 * prgDigitalAlarm and prgAnalogAlarm hold DigitalAlarmSettings or AnalogAlarmSettings objects,
 * which SetCheckAssignAlarm creates when the alarm box is checked. SetDigitalTagData and
 * SetAnalogTagData later read those objects, so they rely on that call having run first.
 * btnUpdate_Click replaces the tag with the same uuid, or appends it if there is none, and then
 * sets DialogResult.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static Global.ScriptConstraint;

namespace TDBEditor
{
    public partial class TagEditForm : DevExpress.XtraEditors.XtraForm
    {
        //실제 Tag 설정 
        #region String Tag
        private void GetStringTagData()
        {
            // The data type combo is forced to "STRING" here rather than read from the tag.
            cboDataType.Text = "STRING";
            memoDescription.Text = _stringTag.description;
            cboDevice.Text = _stringTag.device;
            txtAddress.Text = _stringTag.address;
            
            memoStringInit.EditValue = _stringTag.initValue;
            // The write-init and virtual flags are taken from the tag only when both device and
            // address are non-empty; otherwise both boxes are cleared. The save methods apply the
            // same rule, and the virtual box is the inverse of isRealTag.
            if (_stringTag.device.Equals("") == false &&
                _stringTag.address.Equals("") == false)
            {
                chkWriteInitValue.EditValue = _stringTag.writeInitValue;
                chkVirtualTag.EditValue = !_stringTag.isRealTag;
            }
            else
            {
                chkWriteInitValue.EditValue = false;
                chkVirtualTag.EditValue = false;
            }
            chkSaveElement.EditValue = _stringTag.saveElement;
            sptStringLength.EditValue = _stringTag.length;
            chkExecuteScript.EditValue = _stringTag.runAction;

            // The script text is loaded only when runAction is set; otherwise rtbEventScript keeps
            // whatever text it already held.
            if (_stringTag.runAction)
                rtbEventScript.Text = _stringTag.action;
                
            // For a virtual tag, or when the first device entry (index 0) is selected, the length
            // spinner is locked at 200, overriding the value set a few lines above. In every other
            // case the tag's own length is restored and can be edited.
            if (chkVirtualTag.Checked || cboDevice.SelectedIndex == 0)
            {
                sptStringLength.Enabled = false;
                sptStringLength.EditValue = 200;
            }
            else
            {
                sptStringLength.Enabled = true;
                sptStringLength.EditValue = _stringTag.length;
            }

        }
        #endregion
        //알람 체크 이벤트
        #region Alarm Type Change Event
        private void chkAssignAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // This is a thin handler, so SetCheckAssignAlarm can also be called directly with the
            // check box.
            CheckEdit check_edit = sender as CheckEdit;
            SetCheckAssignAlarm(check_edit);
        }

        private void SetCheckAssignAlarm(CheckEdit checkEdit)
        {
            // Only "digital" and "analog" tags have an alarm tab; for any other _TagType this
            // method does nothing.
            bool is_check = checkEdit.Checked;
            if (_TagType.Equals("digital"))
            {
                // Unchecking only hides the tab. SelectedObject and its settings are kept, so
                // checking the box again shows the same values.
                xtraTabDigitalAlarmPage.PageVisible = is_check;
                if (is_check)
                {
                    // The settings object is created only the first time. RetrieveFields builds
                    // the grid rows from its properties, and the GetRowByFieldName lookups below
                    // need those rows to exist.
                    if (prgDigitalAlarm.SelectedObject == null)
                    {
                        DigitalAlarmSettings alarmSettings = new DigitalAlarmSettings();
                        this.prgDigitalAlarm.SelectedObject = alarmSettings;
                        this.prgDigitalAlarm.RetrieveFields();
                    }

                    // Defaults apply when the tag has no stored alarm: type index 1, enabled,
                    // level index 0 (saved as level 1, because SetDigitalTagData adds 1), zone 0
                    // and delay 0.
                    if (_digitalTag.digitalAlarm == null)
                    {
                        cboDigitalAlarmType.SelectedIndex = 1;
                        chkDigitalAlarmEnable.EditValue = true;
                        cboDigitalAlarmLevel.SelectedIndex = 0;
                        cboDigitalAlarmZone.SelectedIndex = 0;
                        sptDigitalAlarmDelayTime.EditValue = 0;
                    }

                    // The form's comment check editors are attached to the on, ack and off comment
                    // rows each time the box is checked.
                    prgDigitalAlarm.GetRowByFieldName("OnUseComment").Properties.RowEdit = repoChkOnComment;
                    prgDigitalAlarm.GetRowByFieldName("AckUseComment").Properties.RowEdit = repoChkAckComment;
                    prgDigitalAlarm.GetRowByFieldName("OffUseComment").Properties.RowEdit = repoChkOffComment;
                    DevExpress.XtraVerticalGrid.Rows.BaseRow useSignRow = prgDigitalAlarm.GetRowByFieldName("UseSign");
                    DevExpress.XtraVerticalGrid.Rows.BaseRow twoFactorRow = prgDigitalAlarm.GetRowByFieldName("TwoFactor");
                    DevExpress.XtraVerticalGrid.Rows.BaseRow authGroupRow = prgDigitalAlarm.GetRowByFieldName("AuthGroup");
                    // With Part11 on, the three sign rows form a chain: UseSign controls whether
                    // the TwoFactor row is shown, and TwoFactor controls the AuthGroup row and its
                    // value.
                    if (Part11)
                    {
                        var alarmSettings = prgDigitalAlarm.SelectedObject as DigitalAlarmSettings;

                        // A new repository editor and handler are created each time this branch
                        // runs.
                        RepositoryItemCheckEdit repoElectronicSign = new RepositoryItemCheckEdit();

                        repoElectronicSign.EditValueChanged += (sender, e) => {
                            CheckEdit check = sender as CheckEdit;

                            // BeginInvoke posts the update to the form's message queue, so it runs
                            // after the current EditValueChanged handler has returned.
                            BeginInvoke(new MethodInvoker(() => {
                                if (check.Checked)
                                {
                                    twoFactorRow.Visible = true;
                                }
                                else
                                {
                                    // Turning the signature off also clears TwoFactor and
                                    // AuthGroup in the settings and hides both rows. This keeps
                                    // the ackData saved later from holding two-factor values
                                    // without a signature.
                                    alarmSettings.TwoFactor = false;
                                    alarmSettings.AuthGroup = string.Empty;
                                    twoFactorRow.Visible = authGroupRow.Visible = false;
                                }
                            }));
                        };
                        useSignRow.Properties.RowEdit = repoElectronicSign;

                        RepositoryItemCheckEdit repoElectronicSign2 = new RepositoryItemCheckEdit();
                        repoElectronicSign2.EditValueChanged += (sender, e) => {
                            CheckEdit check = sender as CheckEdit;

                            BeginInvoke(new MethodInvoker(() => {
                                 // Turning two-factor on shows the group row and preselects "A";
                                 // turning it off hides the row and clears the value.
                                 authGroupRow.Visible = check.Checked;
                                 alarmSettings.AuthGroup = check.Checked?"A":string.Empty;
                                }));
                        };
                        twoFactorRow.Properties.RowEdit = repoElectronicSign2;

                        // The starting visibility follows the current settings: the TwoFactor row
                        // stays hidden unless UseSign is already true.
                        if (!alarmSettings.UseSign)
                        {
                            twoFactorRow.Visible = false;
                        }

                        // The group editor is a combo of the sixteen letters A to P with its text
                        // box hidden, so a value can only be picked from the list.
                        RepositoryItemComboBox cbo = new RepositoryItemComboBox();
                        cbo.TextEditStyle = TextEditStyles.HideTextEditor;
                        string values = "ABCDEFGHIJKLMNOP";
                        cbo.Items.AddRange(values.ToCharArray());
                        authGroupRow.Properties.RowEdit = cbo;
                        if (!alarmSettings.TwoFactor)
                        {
                            authGroupRow.Visible = false;
                        }
                    }
                    else
                    {
                        // Without Part11 all three rows are hidden, but the settings values are
                        // left as they are and are still copied at save.
                        twoFactorRow.Visible = useSignRow.Visible = authGroupRow.Visible = false;
                    }
                }
            }
            else if (_TagType.Equals("analog"))
            {
                // The analog branch follows the same pattern as the digital one, with its own tab,
                // grid and settings type.
                xtraTabAnalogAlarmPage.PageVisible = is_check;
                if (is_check)
                {
                    if (prgAnalogAlarm.SelectedObject == null)
                    {
                        AnalogAlarmSettings alarmSettings = new AnalogAlarmSettings();
                        this.prgAnalogAlarm.SelectedObject = alarmSettings;
                        this.prgAnalogAlarm.RetrieveFields();
                    }

                    // Only two levels below the first top-level row are searched. Every row there
                    // whose Name contains "Value" (case-sensitive) gets the shared spinner editor
                    // repoSptAnalogAlarmOnValue.
                    for (int i = 0; i < prgAnalogAlarm.Rows[0].ChildRows.Count; i++)
                    {
                        DevExpress.XtraVerticalGrid.Rows.BaseRow baseRow = prgAnalogAlarm.Rows[0].ChildRows[i];
                        for (int j = 0; j < baseRow.ChildRows.Count; j++)
                        {
                            if (baseRow.ChildRows[j].Name.IndexOf("Value") != -1)
                            {
                                baseRow.ChildRows[j].Properties.RowEdit = repoSptAnalogAlarmOnValue;
                            }
                        }
                    }

                    // Analog defaults: type index 0, enabled, level index 0, zone 0, delay 0 and
                    // hysteresis 0.
                    if (_analogTag.analogAlarm == null)
                    {
                        cboAnalogAlarmType.SelectedIndex = 0;
                        chkAnalogAlarmEnable.EditValue = true;
                        cboAnalogAlarmLevel.SelectedIndex = 0;
                        cboAnalogAlarmZone.SelectedIndex = 0;
                        sptAnalogAlarmDelayTime.EditValue = 0;
                        sptAnalogAlarmHysteresis.EditValue = 0;
                    }
                    // These rows are wired the same way as in the digital branch above.
                    DevExpress.XtraVerticalGrid.Rows.BaseRow useSignRow = prgAnalogAlarm.GetRowByFieldName("UseSign");
                    DevExpress.XtraVerticalGrid.Rows.BaseRow twoFactorRow = prgAnalogAlarm.GetRowByFieldName("TwoFactor");
                    DevExpress.XtraVerticalGrid.Rows.BaseRow authGroupRow = prgAnalogAlarm.GetRowByFieldName("AuthGroup");
                    if (Part11)
                    {
                        var alarmSettings = prgAnalogAlarm.SelectedObject as AnalogAlarmSettings;

                        RepositoryItemCheckEdit repoElectronicSign = new RepositoryItemCheckEdit();
                        repoElectronicSign.EditValueChanged += (sender, e) =>
                        {
                            CheckEdit check = sender as CheckEdit;

                            BeginInvoke(new MethodInvoker(() => {
                                if (check.Checked)
                                {
                                    twoFactorRow.Visible = true;
                                }
                                else
                                {
                                    alarmSettings.TwoFactor = false;
                                    alarmSettings.AuthGroup = string.Empty;
                                    twoFactorRow.Visible = authGroupRow.Visible = false;
                                }
                            }));
                        };
                        useSignRow.Properties.RowEdit = repoElectronicSign;

                        RepositoryItemCheckEdit repoElectronicSign2 = new RepositoryItemCheckEdit();
                        repoElectronicSign2.EditValueChanged += (sender, e) =>
                        {
                            CheckEdit check = sender as CheckEdit;

                            BeginInvoke(new MethodInvoker(() => {
                                authGroupRow.Visible = check.Checked;
                                alarmSettings.AuthGroup = check.Checked ? "A" : string.Empty;
                            }));
                        };
                        twoFactorRow.Properties.RowEdit = repoElectronicSign2;

                        if (!alarmSettings.UseSign)
                        {
                            twoFactorRow.Visible = false;
                        }

                        RepositoryItemComboBox cbo = new RepositoryItemComboBox();
                        cbo.TextEditStyle = TextEditStyles.HideTextEditor;
                        string values = "ABCDEFGHIJKLMNOP";
                        cbo.Items.AddRange(values.ToCharArray());
                        authGroupRow.Properties.RowEdit = cbo;
                        if (!alarmSettings.TwoFactor)
                        {
                            authGroupRow.Visible = false;
                        }
                    }
                    else
                    {
                        twoFactorRow.Visible = useSignRow.Visible = authGroupRow.Visible = false;
                    }

                    // This is called last, after the grid editors and any default type index have
                    // been set, so it sees the final combo state.
                    SetAnalogAlarmType(cboAnalogAlarmType);
                }
            }
        }
        #endregion
        //스케일 관련 체크 이벤트 
        #region Scale Mode Check Changed Event
        private void chkScaleMode_CheckedChanged(object sender, EventArgs e)
        {
            // Scale mode and raw data exclude each other: checking either box clears the other, so
            // at most one stays checked.
            if (sender == chkScaleMode)
            {
                groupCtrlScale.Enabled = chkScaleMode.Checked;

                if (chkScaleMode.Checked)
                {
                    // The other box is cleared before the decimal-point controls are enabled. If
                    // clearing it re-enters this handler and disables them for a non-FLOAT type,
                    // the next two lines enable them again.
                    chkRawData.Checked = false;
                    lblFloatDecimalPoint.Enabled = true;
                    sptDecimalPoint.Enabled = true;
                }
                else
                {
                    // A FLOAT tag keeps the decimal-point controls enabled even with both boxes
                    // off. Other types have them only while scale or raw mode is on.
                    if (cboDataType.Text.Equals("FLOAT") == false)
                    {
                        lblFloatDecimalPoint.Enabled = false;
                        sptDecimalPoint.Enabled = false;
                    }
                        
                }

            }
            else if (sender == chkRawData)
            {
                groupControl2.Enabled = chkRawData.Checked;

                if (chkRawData.Checked)
                {
                    // This mirrors the scale branch: the order of clearing first and enabling
                    // after is what leaves the decimal point enabled.
                    chkScaleMode.Checked = false;
                    lblFloatDecimalPoint.Enabled = true;
                    sptDecimalPoint.Enabled = true;
                }
                else
                {
                    if (cboDataType.Text.Equals("FLOAT") == false)
                    {
                        lblFloatDecimalPoint.Enabled = false;
                        sptDecimalPoint.Enabled = false;
                    }
                }

            }
        }
        #endregion
        //로그 체크 이벤트 
        #region Logging Check Changed Event
        private void OnDataLoggingCheckedChanged(object sender, EventArgs e)
        {
            // Turning logging off also blanks the log model text. The save methods store an empty
            // logModel in that case anyway.
            if (chkDataLogging.Checked)
            {
                cboLogModel.Enabled = true;
            }
            else
            {
                cboLogModel.Enabled = false;
                cboLogModel.Text = string.Empty;
            }
        }
        #endregion
        //기타 체크 이벤트 
        #region Extend Setting Check Changed Event

        private void SetCheckGroupBox(CheckEdit checkBox, GroupControl groupBox)
        {
            // A check box inside its group is moved into the group's parent, so disabling the
            // group does not disable the box that re-enables it. Its position keeps the same
            // screen spot: a box at (8,0) inside a group at (12,100) moves to (20,100).
            if (checkBox.Parent == groupBox)
            {
                groupBox.Parent.Controls.Add(checkBox);
                checkBox.Location = new Point(checkBox.Left + groupBox.Left, checkBox.Top + groupBox.Top);
                checkBox.BringToFront();
            }
            // The group's enabled state follows the box on every call, including the first.
            groupBox.Enabled = checkBox.Checked;
        }

        private void chkExecuteScript_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit check_edit = sender as CheckEdit;
            SetCheckExecuteScript(check_edit);
        }

        private void SetCheckExecuteScript(CheckEdit checkEdit)
        {
            bool is_check = checkEdit.Checked;

            // The script tab follows the box. chkIgnoreInitValueofRealTag is hidden for string
            // tags and shown otherwise, and its visibility is not changed when the box is
            // unchecked.
            xtraTabTagScriptPage.PageVisible = is_check;

            if (is_check)
            {
                if (EditTag is Database.StringTag)
                {
                    chkIgnoreInitValueofRealTag.Visible = false;
                }
                else
                {
                    chkIgnoreInitValueofRealTag.Visible = true;
                }
            }
        }
        #endregion

        //저장 
        #region Update Button Click Event Handler
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            
            // An empty name only moves focus and returns. DialogResult is not set, so the form
            // stays open. A name of only spaces passes this check.
            if (txtTagName.Text.Equals(""))
            {
                txtTagName.Focus();
                return;
            }
            // The edited tag is looked up by uuid in the group list. For example, index 2 means
            // the list entry at 2 is replaced, and -1 means the tag is appended as new.
            int index = _groupTag.tags.FindIndex(s => s.uuid == EditTag.uuid);
            // Each branch copies the controls into its tag, sets the tag's group back-reference
            // and stores it. For an unrecognised _TagType nothing is stored, but DialogResult is
            // still set to OK.
            if (_TagType.Equals("digital"))
            {
                SetDigitalTagData();
                _digitalTag.group = _groupTag;
                if (index != -1)
                {
                    _groupTag.tags[index] = _digitalTag;
                }
                else
                {
                    _groupTag.tags.Add(_digitalTag);
                }
            }
            else if (_TagType.Equals("analog"))
            {
                // Only the analog path can refuse to save: it shows the "alarm not defined"
                // message and returns with the form still open.
                if (SetAnalogTagData() == false)
                {
                    XtraMessageBox.Show(Program.resManager.GetString("Msg_Alarm_NotDefined"), Program.resManager.GetString("Msg_Error"),
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                _analogTag.group = _groupTag;
                if (index != -1)
                {
                    _groupTag.tags[index] = _analogTag;
                }
                else
                {
                    _groupTag.tags.Add(_analogTag);
                }

            }
            else if (_TagType.Equals("string"))
            {
                SetStringTagData();
                _stringTag.group = _groupTag;
                if (index != -1)
                {
                    _groupTag.tags[index] = _stringTag;
                }
                else
                {
                    _groupTag.tags.Add(_stringTag);
                }
            }
            // Setting DialogResult on a modal form closes it with OK.
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Set Add Tag Data
        private void SetDigitalTagData()
        {
            _digitalTag.tagName = txtTagName.Text;
            _digitalTag.description = memoDescription.Text;
            _digitalTag.device = cboDevice.Text;
            _digitalTag.address = txtAddress.Text;
            // The digital init value comes from the toggle switch's EditValue, converted to bool.
            _digitalTag.initValue = Convert.ToBoolean(tglswDigitalInit.EditValue);

            // This is the same rule GetStringTagData uses when loading: without both a device and
            // an address, the tag is saved as neither real nor write-init.
            if (_digitalTag.device.Equals("") == false &&
                _digitalTag.address.Equals("")== false)
            {
                _digitalTag.writeInitValue = Convert.ToBoolean(chkWriteInitValue.EditValue);
                _digitalTag.isRealTag = !Convert.ToBoolean(chkVirtualTag.EditValue);
            }
            else
            {
                _digitalTag.writeInitValue = false;
                _digitalTag.isRealTag = false;
            }

            _digitalTag.saveElement = Convert.ToBoolean(chkSaveElement.EditValue);

            _digitalTag.offLabel = txtOffLabel.Text;
            _digitalTag.onLabel = txtOnLabel.Text;
            _digitalTag.reverseValue = Convert.ToBoolean(chkReverseValue.EditValue);
            _digitalTag.isReportData = Convert.ToBoolean(chkIsDigitalReportData.EditValue);
            _digitalTag.runAction = Convert.ToBoolean(chkExecuteScript.EditValue);

            // When the script box is off, action and ignoreInitAction are left with whatever
            // values the tag already had.
            if (_digitalTag.runAction)
            {
                _digitalTag.action = rtbEventScript.Text;
                _digitalTag.ignoreInitAction = Convert.ToBoolean(chkIgnoreInitValueofRealTag.EditValue);
            }

            if (Convert.ToBoolean(chkAssignAlarm.EditValue))
            {
                var alarmSettings = prgDigitalAlarm.SelectedObject as DigitalAlarmSettings;

                // AlarmLevel is stored one above the combo index (index 0 gives level 1).
                // AlarmDelay is the spinner value times 10, and Convert.ToInt32 rounds half to
                // even first, so 2.5 gives 2 and then 20.
                _digitalTag.digitalAlarm = new Database.DigitalAlarm()
                {
                    AlarmType = cboDigitalAlarmType.SelectedIndex,
                    AlarmEnable = Convert.ToBoolean(chkDigitalAlarmEnable.EditValue),
                    AlarmLevel = cboDigitalAlarmLevel.SelectedIndex + 1,
                    AlarmZone = cboDigitalAlarmZone.SelectedIndex,
                    AlarmDelay = Convert.ToInt32(sptDigitalAlarmDelayTime.Value) * 10
                };

                // Off data is copied only when the alarm type is not DeAct; ack and on data are
                // copied for every type.
                if (!cboDigitalAlarmType.SelectedIndex.Equals((int)DAType.DeAct))
                {
                    _digitalTag.digitalAlarm.offData.useComment = alarmSettings.OffUseComment;
                    _digitalTag.digitalAlarm.offData.group = alarmSettings.OffCommentGroup;
                    _digitalTag.digitalAlarm.offData.comment = alarmSettings.OffCommentRow;
                    _digitalTag.digitalAlarm.offData.label = alarmSettings.OffLabel;
                    _digitalTag.digitalAlarm.offData.action = alarmSettings.OffAction;
                }
                _digitalTag.digitalAlarm.ackData.useComment = alarmSettings.AckUseComment;
                _digitalTag.digitalAlarm.ackData.group = alarmSettings.AckCommentGroup;
                _digitalTag.digitalAlarm.ackData.comment = alarmSettings.AckCommentRow;
                _digitalTag.digitalAlarm.ackData.label = alarmSettings.AckLabel;
                _digitalTag.digitalAlarm.ackData.action = alarmSettings.AckAction;
                _digitalTag.digitalAlarm.ackData.ackAllEnable = alarmSettings.AckAllEnable;
                _digitalTag.digitalAlarm.ackData.useSign = alarmSettings.UseSign;
                _digitalTag.digitalAlarm.ackData.twoFactor = alarmSettings.TwoFactor;
                _digitalTag.digitalAlarm.ackData.authGroup = alarmSettings.AuthGroup;
                _digitalTag.digitalAlarm.onData.useComment = alarmSettings.OnUseComment;
                _digitalTag.digitalAlarm.onData.group = alarmSettings.OnCommentGroup;
                _digitalTag.digitalAlarm.onData.comment = alarmSettings.OnCommentRow;
                _digitalTag.digitalAlarm.onData.label = alarmSettings.OnLabel;
                _digitalTag.digitalAlarm.onData.action = alarmSettings.OnAction;
            }
            else
            {
                _digitalTag.digitalAlarm = null;
            }
            // The log model is kept only while logging is checked; otherwise an empty string is
            // stored.
            if (chkDataLogging.Checked)
            {
                _digitalTag.logModel = cboLogModel.Text;
            }
            else
            {
                _digitalTag.logModel = string.Empty;
            }
        }

        /// <summary>
        /// Copies the controls into _analogTag. Returns false only when an alarm is assigned but no
        /// threshold entry could be built from the settings; otherwise returns true.
        /// </summary>
        private bool SetAnalogTagData()
        {
            _analogTag.tagName = txtTagName.Text;
            _analogTag.description = memoDescription.Text;
            // Unlike the digital tag, the analog tag stores the data type text from the combo.
            _analogTag.dataType = cboDataType.Text;
            _analogTag.device = cboDevice.Text;
            _analogTag.address = txtAddress.Text;

            _analogTag.initValue = Convert.ToDouble(sptAnalogInit.Value);

            if (_analogTag.device.Equals("") == false &&
                _analogTag.address.Equals("") == false)
            {
                _analogTag.writeInitValue = Convert.ToBoolean(chkWriteInitValue.EditValue);
                _analogTag.isRealTag = !Convert.ToBoolean(chkVirtualTag.EditValue);
            }
            else
            {
                _analogTag.writeInitValue = false;
                _analogTag.isRealTag = false;
            }

            _analogTag.saveElement = Convert.ToBoolean(chkSaveElement.EditValue);

            _analogTag.deadBand = Convert.ToDouble(sptDeadband.Value);
            _analogTag.powerFactor = Convert.ToBoolean(chkPowerFactor.EditValue);
            _analogTag.unit = cboUnit.Text;
            // FLOAT tags read the engineering range from text boxes with float.Parse, which uses
            // the current culture and throws on text that is not a number. Other types read the
            // range from spinners.
            if (cboDataType.Text.Equals("FLOAT"))
            {
                _analogTag.engMin = float.Parse(txtEngineeringMin.Text);
                _analogTag.engMax = float.Parse(txtEngineeringMax.Text);
            }
            else
            {
                _analogTag.engMin = Convert.ToDouble(sptEngineeringMin.Value);
                _analogTag.engMax = Convert.ToDouble(sptEngineeringMax.Value);
            }
            _analogTag.decimalPoint = (double)sptDecimalPoint.Value;

            // Raw mode stores the raw spinners. Scale mode stores the scale and offset spinners in
            // rawMin and rawMax. With neither mode on, rawMin and rawMax keep their previous
            // values.
            if (chkRawData.Checked)
            {
                _analogTag.rawMin = Convert.ToDouble(sptRawMin.Value);
                _analogTag.rawMax = Convert.ToDouble(sptRawMax.Value);
            }
            else if (chkScaleMode.Checked)
            {
                _analogTag.rawMin = Convert.ToDouble(sptScale.Value);
                _analogTag.rawMax = Convert.ToDouble(sptOffset.Value);
            }

            // setScale is true if either mode is on; scaleMode then tells which of the two it was.
            _analogTag.setScale = (chkRawData.Checked || chkScaleMode.Checked) ? true : false;
            _analogTag.scaleMode = chkScaleMode.Checked;
            
            _analogTag.isReportData = chkIsAnalogReportData.Checked;

            _analogTag.manualResetAcc = chkResetAccValueManually.Checked;
            
            _analogTag.runAction = chkExecuteScript.Checked;

            // As in the digital tag, the script fields are written only when the script box is
            // checked.
            if (_analogTag.runAction)
            {
                _analogTag.action = rtbEventScript.Text;
                _analogTag.ignoreInitAction = Convert.ToBoolean(chkIgnoreInitValueofRealTag.EditValue);
            }

            if (chkAssignAlarm.Checked)
            {
                var alarmSettings = prgAnalogAlarm.SelectedObject as AnalogAlarmSettings;
                
                // Level and delay use the same arithmetic as the digital alarm, plus hysteresis
                // taken straight from its spinner.
                _analogTag.analogAlarm = new Database.AnalogAlarm()
                {
                    AlarmType = cboAnalogAlarmType.SelectedIndex,
                    AlarmEnable = Convert.ToBoolean(chkAnalogAlarmEnable.EditValue),
                    AlarmLevel = cboAnalogAlarmLevel.SelectedIndex + 1,
                    AlarmZone = cboAnalogAlarmZone.SelectedIndex,
                    AlarmDelay = Convert.ToInt32(sptAnalogAlarmDelayTime.Value) * 10,
                    AlarmHysteresis = Convert.ToDouble(sptAnalogAlarmHysteresis.Value)
                };

                // Unlike the digital alarm, analog off and ack data are copied for every alarm
                // type.
                _analogTag.analogAlarm.offData.useComment = alarmSettings.OffUseComment;
                _analogTag.analogAlarm.offData.group = alarmSettings.OffCommentGroup;
                _analogTag.analogAlarm.offData.comment = alarmSettings.OffCommentRow;
                _analogTag.analogAlarm.offData.label = alarmSettings.OffLabel;
                _analogTag.analogAlarm.offData.action = alarmSettings.OffAction;
                _analogTag.analogAlarm.ackData.useComment = alarmSettings.AckUseComment;
                _analogTag.analogAlarm.ackData.group = alarmSettings.AckCommentGroup;
                _analogTag.analogAlarm.ackData.comment = alarmSettings.AckCommentRow;
                _analogTag.analogAlarm.ackData.label = alarmSettings.AckLabel;
                _analogTag.analogAlarm.ackData.action = alarmSettings.AckAction;
                _analogTag.analogAlarm.ackData.ackAllEnable = alarmSettings.AckAllEnable;
                _analogTag.analogAlarm.ackData.useSign = alarmSettings.UseSign;
                _analogTag.analogAlarm.ackData.twoFactor = alarmSettings.TwoFactor;
                _analogTag.analogAlarm.ackData.authGroup = alarmSettings.AuthGroup;

                // For the Level type, each entry's index is its position in the HiHi, Hi, Lo, LoLo
                // array, and empty values are skipped. If only Hi and LoLo are set, two entries
                // are added with indexes 1 and 3. Only this branch copies Included.
                if (cboAnalogAlarmType.SelectedIndex.Equals((int)AAType.Level))
                {
                    ValueType[] values = { alarmSettings.AlarmHiHi, alarmSettings.AlarmHi, alarmSettings.AlarmLo, alarmSettings.AlarmLoLo };
                    for (int i = 0; i < values.Length; i++)
                    {
                        ValueType val = values[i];
                        if (val.Value.HasValue)
                        {
                            double value = val.Value.GetValueOrDefault();
                            _analogTag.analogAlarm.onData.Add(new Database.AnalogAlarm.OnAlarm()
                            {
                                index = i,
                                value = value,
                                useComment = val.OnUseComment,
                                group = val.OnCommentGroup,
                                comment = val.OnCommentRow,
                                label = val.Label,
                                action = val.Action,
                                included = val.Included
                            }
                            );
                        }

                    }
                }
                else if (cboAnalogAlarmType.SelectedIndex.Equals((int)AAType.Deviation))
                {
                    // For the Deviation type, target is written only when a reference value is
                    // present. Major deviation gets index 0 and minor gets index 1.
                    DeviationType[] deviations = { alarmSettings.AlarmMajorDeviation, alarmSettings.AlarmMinorDeviation };
                    var targetVal = alarmSettings.AlarmDeviationRefValue;

                    if (targetVal.HasValue)
                    {
                        double target = targetVal.GetValueOrDefault();
                        _analogTag.analogAlarm.target = target;
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        var val = deviations[i].Value;
                        if (val.HasValue)
                        {
                            double value = val.GetValueOrDefault();
                            _analogTag.analogAlarm.onData.Add(new Database.AnalogAlarm.OnAlarm()
                            {
                                index = i,
                                value = value,
                                useComment = deviations[i].OnUseComment,
                                group = deviations[i].OnCommentGroup,
                                comment = deviations[i].OnCommentRow,
                                label = deviations[i].Label,
                                action = deviations[i].Action
                            }
                            );
                        }
                    }
                }
                else if (cboAnalogAlarmType.SelectedIndex.Equals((int)AAType.RoC))
                {
                    // For the rate-of-change type there is at most one entry, always with index 0.
                    var rocVal = alarmSettings.AlarmRoC.Value;
                    if (rocVal.HasValue)
                    {
                        double roc = rocVal.GetValueOrDefault();
                        _analogTag.analogAlarm.onData.Add(new Database.AnalogAlarm.OnAlarm()
                        {
                            index = 0,
                            value = roc,
                            useComment = alarmSettings.AlarmRoC.OnUseComment,
                            group = alarmSettings.AlarmRoC.OnCommentGroup,
                            comment = alarmSettings.AlarmRoC.OnCommentRow,
                            label = alarmSettings.AlarmRoC.Label,
                            action = alarmSettings.AlarmRoC.Action
                        }
                        );
                    }
                }

                // If no entry was added, because every value was empty or the type matched none of
                // the three branches, the method returns false and btnUpdate_Click shows an error.
                if (_analogTag.analogAlarm.onData.Count == 0)
                {
                    return false;
                }

            }
            else
            {
                _analogTag.analogAlarm = null;
            }

            // Logging follows the same rule as the digital tag: an empty logModel when unchecked.
            if (chkDataLogging.Checked)
            {
                _analogTag.logModel = cboLogModel.Text;
            }
            else
            {
                _analogTag.logModel = string.Empty;
            }
            // The method reaches true either with no alarm assigned (analogAlarm set to null) or
            // with at least one alarm entry.
            return true;
        }
        #endregion
    }
}
