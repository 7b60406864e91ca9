/*
 * Handles editing events of the tag form that let the user edit one tag. It copies the form's
 * controls into a string tag and checks a new tag name. It also switches the tag being edited, and
 * the tab pages shown, when the data type changes. It shows or hides alarm grid rows for the
 * selected alarm type, and it swaps in-place editors so comment check boxes and comment buttons
 * appear. The data-type handler keeps one tag object per kind in _digitalTag, _analogTag and
 * _stringTag, creates each only on first use, and points EditTag at the current one. The analog
 * comment handlers depend on SetAnalogAlarmType having first given the OnUseComment rows their
 * named check-box items.
 */
#region using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System.Text.RegularExpressions;
using System.Text;
using DevExpress.XtraEditors.Controls;
using static Global.ScriptConstraint;

#endregion using

namespace TDBEditor
{
    public partial class TagEditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copies the editors into _stringTag, which must already exist. It is created the first
        /// time cboDataType_SelectedIndexChanged selects the String type.
        /// </summary>
        private void SetStringTagData()
        {
            // Text values are copied as the controls hold them, without trimming or checking.
            _stringTag.tagName = txtTagName.Text;
            _stringTag.description = memoDescription.Text;
            _stringTag.device = cboDevice.Text;
            _stringTag.address = txtAddress.Text;
            _stringTag.initValue = memoStringInit.Text;
            // Convert.ToBoolean returns false for a null EditValue, so a check editor that was
            // never set counts as unchecked.
            _stringTag.saveElement = System.Convert.ToBoolean(chkSaveElement.EditValue);

            // A tag can only be real, or write its initial value, when both device and address are
            // non-empty. For example, a tag with a device but an empty address gets isRealTag
            // false whatever chkVirtualTag shows.
            if ((!_stringTag.device.Equals("")) && (!_stringTag.address.Equals("")))
            {
                _stringTag.writeInitValue = System.Convert.ToBoolean(chkWriteInitValue.EditValue);
                _stringTag.isRealTag = !System.Convert.ToBoolean(chkVirtualTag.EditValue);
            }
            else
            {
                _stringTag.writeInitValue = false;
                _stringTag.isRealTag = false;
            }

            // Convert.ToInt16 rounds the spin editor's decimal value to the nearest whole number
            // and throws OverflowException outside the Int16 range.
            _stringTag.length = System.Convert.ToInt16(sptStringLength.Value);
            _stringTag.runAction = System.Convert.ToBoolean(chkExecuteScript.EditValue);

            // The script text is copied only when script execution is checked; otherwise action
            // keeps the value it already had.
            if (_stringTag.runAction)
            {
                _stringTag.action = rtbEventScript.Text;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it and returns Cancel to the
            // caller.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Cancelling here keeps the editor from accepting the new name; txtTagName_InvalidValue
        /// supplies the message text shown for the rejected value.
        /// </summary>
        private void txtTagName_Properties_Validating(object sender, CancelEventArgs e)
        {
            // When External is set, every name check is skipped and any text is accepted.
            if (External)
            {
                return;
            }
            DevExpress.XtraEditors.TextEdit textEdit = sender as DevExpress.XtraEditors.TextEdit;
            // Convert.ToString turns a null edit value into an empty string, so the Equals("")
            // test below is also safe for null.
            string oldValue = Convert.ToString(textEdit.OldEditValue);
            string newValue = Convert.ToString(textEdit.EditValue);

            if (oldValue.Equals(""))
            {
                // An empty old value falls back to the tag's stored name, so keeping the tag's own
                // name is not reported as a duplicate of itself.
                oldValue = EditTag.tagName;
            }

            //첫글자에 숫자일때
            //영어,숫자,언어
            if (!newValue.Equals("") && Database.IsNumChar(newValue[0]) && (int.TryParse(newValue, out int num)))
            {
                // Rejects a name that starts with a digit and parses wholly as an int, such as
                // "123". A name like "1abc" fails int.TryParse and goes on to the pattern check.
                e.Cancel = true;
            }
            else
            {
                // Allows only Unicode letters, the digits 0 to 9 and underscore. "Tank_1" passes,
                // while "Tank-1" or "Tank 1" is cancelled. Because the pattern uses *, an empty
                // name also matches.
                if (Regex.IsMatch(newValue, @"^[\p{L}0-9_]*$"))
                {
                    // The duplicate scan runs only when the name changed. It compares against
                    // every tag in _groupTag.tags with ordinal, case-sensitive string equality, so
                    // "Tank" and "tank" are not treated as duplicates.
                    if (!object.Equals(oldValue, newValue))
                    {
                        foreach (Database.Tagbase tagBase in _groupTag.tags)
                        {
                            if (object.Equals(newValue, tagBase.tagName))
                            {
                                e.Cancel = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void txtTagName_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            // The error text comes from the program's resource manager, so it follows the current
            // UI culture.
            e.ErrorText = Program.resManager.GetString("Msg_Validating_TagName");
        }

        private void cboDigitalAlarmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit cboEdit = sender as DevExpress.XtraEditors.ComboBoxEdit;
            // SelectedIndex is -1 when the combo has no selection, and then the grid rows are left
            // as they are.
            if (cboEdit.SelectedIndex != -1)
            {
                SetDigitalAlarmType(cboEdit);
            }
        }
        private void SetDigitalAlarmType(DevExpress.XtraEditors.ComboBoxEdit cboEdit)
        {
            string strReactionAlarm = Program.resManager.GetString("Category_AlarmOff");
            // The row whose caption is the localized Category_AlarmOff text is hidden only when
            // the selected index equals DAType.DeAct, and shown for every other index. This relies
            // on the combo item order matching DAType.
            prgDigitalAlarm.GetRowByCaption(strReactionAlarm).Visible = !cboEdit.SelectedIndex.Equals(Convert.ToInt32(DAType.DeAct));
        }

        /// <summary>
        /// Same guard as the digital combo; the row switching itself is done by SetAnalogAlarmType.
        /// </summary>
        private void cboAnalogAlarmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit cboEdit = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (cboEdit.SelectedIndex != -1)
            {
                SetAnalogAlarmType(cboEdit);
            }
        }

        /// <summary>
        /// Compares the combo index directly with VarType values, so the item order in cboDataType
        /// must match that enum. Int32 edits a digital tag, String edits a string tag, and every
        /// other index edits an analog tag.
        /// </summary>
        private void cboDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            int selectedIndex = (sender as DevExpress.XtraEditors.ComboBoxEdit).SelectedIndex;

            if (selectedIndex.Equals((int)VarType.Int32))
            {
                // The per-type object is built from the current EditTag only once and keeps the
                // same uuid. Switching the type away and back reuses the cached object, so values
                // entered for each type survive the round trip.
                if (_digitalTag == null)
                {
                    _digitalTag = new Database.DigitalTag(EditTag);
                    _digitalTag.uuid = EditTag.uuid;
                }
                EditTag = _digitalTag;
                _TagType = _digitalTag.type;

                xtraTabDigitalPage.PageVisible = true;
                // The digital alarm page and the assign-alarm check both follow whether the
                // digital tag already has an alarm object.
                xtraTabDigitalAlarmPage.PageVisible = _digitalTag.digitalAlarm != null ? true : false;
                chkAssignAlarm.EditValue = (_digitalTag.digitalAlarm != null);

                xtraTabAnalogPage.PageVisible = false;
                xtraTabAnalogAlarmPage.PageVisible = false;
                xtraTabStringPage.PageVisible = false;

                chkAssignAlarm.Visible = true;
                chkDataLogging.Visible = cboLogModel.Visible = true;
                // chkIgnoreInitValueofRealTag is shown again only while the script page is
                // visible; when the page is hidden, its visibility is left unchanged.
                if(xtraTabTagScriptPage.PageVisible == true)
                {
                    this.chkIgnoreInitValueofRealTag.Visible = true;
                }

            }
            else if (selectedIndex.Equals((int)VarType.String))
            {
                if (_stringTag == null)
                {
                    _stringTag = new Database.StringTag(EditTag);
                    _stringTag.uuid = EditTag.uuid;
                }

                EditTag = _stringTag;
                _TagType = _stringTag.type;

                xtraTabDigitalPage.PageVisible = false;
                xtraTabDigitalAlarmPage.PageVisible = false;
                xtraTabAnalogPage.PageVisible = false;
                xtraTabAnalogAlarmPage.PageVisible = false;
                xtraTabStringPage.PageVisible = true;

                chkAssignAlarm.Visible = false;
                chkDataLogging.Visible = cboLogModel.Visible = false;
                // The initial-value memo is limited to the stored length of the string tag.
                this.memoStringInit.Properties.MaxLength = _stringTag.length;

                if (this.xtraTabTagScriptPage.PageVisible == true)
                {
                    this.chkIgnoreInitValueofRealTag.Visible = false;
                }

                // A virtual tag, or device index 0, fixes the length at 200 and locks the spin
                // editor. Otherwise the editor is unlocked and shows the tag's stored length.
                if (chkVirtualTag.Checked || cboDevice.SelectedIndex == 0)
                {
                    //string tag 타입일 경우
                    sptStringLength.Enabled = false;
                    sptStringLength.EditValue = 200;
                }
                else
                {
                    //string tag 타입일 경우
                    sptStringLength.Enabled = true;
                    sptStringLength.EditValue = _stringTag.length;
                }
            }
            else
            {
                // Every type that is neither Int32 nor String reaches this branch, so Float and
                // the other numeric VarType values all share one analog tag object.
                if (_analogTag == null)
                {
                    _analogTag = new Database.AnalogTag(EditTag);
                    _analogTag.uuid = EditTag.uuid;
                }
                EditTag = _analogTag;
                _TagType = _analogTag.type;

                xtraTabDigitalPage.PageVisible = false;
                xtraTabDigitalAlarmPage.PageVisible = false;
                xtraTabAnalogPage.PageVisible = true;
                // As on the digital side, the alarm page and the assign check follow whether
                // analogAlarm exists.
                xtraTabAnalogAlarmPage.PageVisible = _analogTag.analogAlarm != null ? true : false;
                chkAssignAlarm.EditValue = (_analogTag.analogAlarm != null);

                xtraTabStringPage.PageVisible = false;

                chkAssignAlarm.Visible = true;
                chkDataLogging.Visible = cboLogModel.Visible = true;
                if (this.xtraTabTagScriptPage.PageVisible == true)
                {
                    this.chkIgnoreInitValueofRealTag.Visible = true;
                }

                if (selectedIndex.Equals((int)VarType.Float))
                {
                    this.txtEngineeringMin.Visible = true;
                    this.txtEngineeringMax.Visible = true;
                    this.sptEngineeringMin.Visible = false;
                    this.sptEngineeringMax.Visible = false;
                    // Float uses text editors, while the integer branch below uses spin editors.
                    // Both take the minimum as stored and index the tables by the combo index.
                    this.txtEngineeringMin.EditValue = Database.DataTypeMin[selectedIndex];
                    this.txtEngineeringMax.EditValue = Database.DataTypeMax[selectedIndex];
                    this.lblFloatDecimalPoint.Enabled = true;
                    this.sptDecimalPoint.Enabled = true;
                }
                else
                {
                    // Integer types use the spin editors, and the decimal-point setting is enabled
                    // only while raw data or scale mode is checked.
                    this.txtEngineeringMin.Visible = false;
                    this.txtEngineeringMax.Visible = false;
                    this.sptEngineeringMin.Visible = true;
                    this.sptEngineeringMax.Visible = true;
                    this.sptEngineeringMin.EditValue = Database.DataTypeMin[selectedIndex];
                    this.sptEngineeringMax.EditValue = Database.DataTypeMax[selectedIndex];
                    if ((this.chkRawData.Checked == true) || (this.chkScaleMode.Checked == true))
                    {
                        this.lblFloatDecimalPoint.Enabled = true;
                        this.sptDecimalPoint.Enabled = true;
                    }
                    else
                    {
                        this.lblFloatDecimalPoint.Enabled = false;
                        this.sptDecimalPoint.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only text that float.TryParse can read in the current culture. "1e3" passes as
        /// 1000, while "abc" or an empty string cancels the edit.
        /// </summary>
        private void txtEngineeringValue_Properties_Validating(object sender, CancelEventArgs e)
        {
            float floatEngine;
            string strValue = Convert.ToString((sender as DevExpress.XtraEditors.TextEdit).EditValue);
            if (!float.TryParse(strValue, out floatEngine))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checking this box turns data logging off, locks it, and clears the log model. Unchecking
        /// only unlocks both controls; it does not restore the earlier logging choice or log model.
        /// </summary>
        private void ReportData_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
            {
                this.chkDataLogging.Checked = false;
                this.chkDataLogging.Enabled = false;
                this.cboLogModel.Text = "";
                this.cboLogModel.Enabled = false;
            }
            else
            {
                this.chkDataLogging.Enabled = true;
                this.cboLogModel.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the grid rows for the selected alarm type and hides the rest. HiHi, Hi, Lo and
        /// LoLo are found by literal caption, and the other rows by localized resource captions. It
        /// then gives each OnUseComment row one of the shared check-box items. Their names are what
        /// repoChkOnComment_EditValueChanged uses to find the matching label row. An index that
        /// matches no case changes no rows, but the Ack and Off rows below are still assigned.
        /// </summary>
        private void SetAnalogAlarmType(DevExpress.XtraEditors.ComboBoxEdit cboEdit)
        {
            string strReferenceValue = Program.resManager.GetString("DspName_RefValue");
            string strMajorDeviation = Program.resManager.GetString("DspName_MajorDev");
            string strMinorDeviation = Program.resManager.GetString("DspName_MinorDev");
            string strRateOfChange = Program.resManager.GetString("DspName_RocValue");

            switch (cboEdit.SelectedIndex)
            {
                case (int)AAType.Level:
                    prgAnalogAlarm.GetRowByCaption("HiHi").Visible = true;
                    prgAnalogAlarm.GetRowByCaption("Hi").Visible = true;
                    prgAnalogAlarm.GetRowByCaption("Lo").Visible = true;
                    prgAnalogAlarm.GetRowByCaption("LoLo").Visible = true;
                    prgAnalogAlarm.GetRowByCaption(strReferenceValue).Visible = false;
                    prgAnalogAlarm.GetRowByCaption(strMajorDeviation).Visible = false;
                    prgAnalogAlarm.GetRowByCaption(strMinorDeviation).Visible = false;
                    prgAnalogAlarm.GetRowByCaption(strRateOfChange).Visible = false;

                    this.prgAnalogAlarm.GetRowByFieldName("AlarmHiHi.OnUseComment").Properties.RowEdit = this.repoChkOnComment;
                    this.prgAnalogAlarm.GetRowByFieldName("AlarmHi.OnUseComment").Properties.RowEdit = this.repoChkOnComment1;
                    this.prgAnalogAlarm.GetRowByFieldName("AlarmLo.OnUseComment").Properties.RowEdit = this.repoChkOnComment2;
                    this.prgAnalogAlarm.GetRowByFieldName("AlarmLoLo.OnUseComment").Properties.RowEdit = this.repoChkOnComment3;
                    break;
                case (int)AAType.Deviation:
                    prgAnalogAlarm.GetRowByCaption("HiHi").Visible = false;
                    prgAnalogAlarm.GetRowByCaption("Hi").Visible = false;
                    prgAnalogAlarm.GetRowByCaption("Lo").Visible = false;
                    prgAnalogAlarm.GetRowByCaption("LoLo").Visible = false;
                    prgAnalogAlarm.GetRowByCaption(strReferenceValue).Visible = true;
                    prgAnalogAlarm.GetRowByCaption(strMajorDeviation).Visible = true;
                    prgAnalogAlarm.GetRowByCaption(strMinorDeviation).Visible = true;
                    prgAnalogAlarm.GetRowByCaption(strRateOfChange).Visible = false;

                    // The same check items are reused across types: repoChkOnComment serves HiHi,
                    // MajorDeviation or RoC, and repoChkOnComment1 serves Hi or MinorDeviation.
                    // The check handler tells them apart by the current alarm-type index.
                    this.prgAnalogAlarm.GetRowByFieldName("AlarmMajorDeviation.OnUseComment").Properties.RowEdit = this.repoChkOnComment;
                    this.prgAnalogAlarm.GetRowByFieldName("AlarmMinorDeviation.OnUseComment").Properties.RowEdit = this.repoChkOnComment1;
                    break;
                case (int)AAType.RoC:
                    prgAnalogAlarm.GetRowByCaption("HiHi").Visible = false;
                    prgAnalogAlarm.GetRowByCaption("Hi").Visible = false;
                    prgAnalogAlarm.GetRowByCaption("Lo").Visible = false;
                    prgAnalogAlarm.GetRowByCaption("LoLo").Visible = false;
                    prgAnalogAlarm.GetRowByCaption(strReferenceValue).Visible = false;
                    prgAnalogAlarm.GetRowByCaption(strMajorDeviation).Visible = false;
                    prgAnalogAlarm.GetRowByCaption(strMinorDeviation).Visible = false;
                    prgAnalogAlarm.GetRowByCaption(strRateOfChange).Visible = true;

                    this.prgAnalogAlarm.GetRowByFieldName("AlarmRoC.OnUseComment").Properties.RowEdit = this.repoChkOnComment;
                    break;
            }

            // The Ack and Off comment checks apply to every analog alarm type, so they are set
            // outside the switch.
            this.prgAnalogAlarm.GetRowByFieldName("AckUseComment").Properties.RowEdit = this.repoChkAckComment;
            this.prgAnalogAlarm.GetRowByFieldName("OffUseComment").Properties.RowEdit = this.repoChkOffComment;
        }

        /// <summary>
        /// Shared by the four OnUseComment check items. The editor's Parent tells which grid it
        /// belongs to, and Properties.Name tells which item fired. Digital alarms always use
        /// OnLabel. For analog alarms, the item name and the alarm type together give the label
        /// field. For example, repoChkOnComment1 with Deviation selected gives
        /// AlarmMinorDeviation.Label. repoChkOnComment1 under RoC matches no branch and leaves the
        /// field name empty.
        /// </summary>
        private void repoChkOnComment_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit chk = sender as DevExpress.XtraEditors.CheckEdit;
            string strEditTag = chk.Properties.Name;
            bool isUseComment = chk.Checked;

            if (chk.Parent.Equals(prgDigitalAlarm))
            {
                SetCheckUseComment(isUseComment, AlarmStatus.OnAlarm, "OnLabel");
            }
            else if (chk.Parent.Equals(prgAnalogAlarm))
            {
                string strFieldName = string.Empty;
                int analogAlarmType = this.cboAnalogAlarmType.SelectedIndex;
                if (strEditTag.Equals("repoChkOnComment"))
                {
                    if (analogAlarmType.Equals((int)AAType.Level))
                    {
                        strFieldName = "AlarmHiHi.Label";
                    }
                    else if (analogAlarmType.Equals((int)AAType.Deviation))
                    {
                        strFieldName = "AlarmMajorDeviation.Label";
                    }
                    else if (analogAlarmType.Equals((int)AAType.RoC))
                    {
                        strFieldName = "AlarmRoC.Label";
                    }
                }
                else if(strEditTag.Equals("repoChkOnComment1"))
                {
                    if (analogAlarmType.Equals((int)AAType.Level))
                    {
                        strFieldName = "AlarmHi.Label";
                    }
                    else if (analogAlarmType.Equals((int)AAType.Deviation))
                    {
                        strFieldName = "AlarmMinorDeviation.Label";
                    }
                }
                else if(strEditTag.Equals("repoChkOnComment2"))
                {
                    // repoChkOnComment2 and repoChkOnComment3 are only assigned in Level mode, so
                    // they map to Lo and LoLo without checking the type.
                    strFieldName = "AlarmLo.Label";
                }
                else if(strEditTag.Equals("repoChkOnComment3"))
                {
                    strFieldName = "AlarmLoLo.Label";
                }
                
                SetCheckUseComment(isUseComment, AlarmStatus.OnAlarm, strFieldName, true);
            }
        }

        private void repoChkAckComment_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit chk = sender as DevExpress.XtraEditors.CheckEdit;
            bool isUseComment = chk.Checked;
            // Both grids use the same field name, AckLabel, so only the grid has to be chosen.
            bool isAnalogAlarm = (chk.Parent.Equals(prgAnalogAlarm)) ? true : false;

            SetCheckUseComment(isUseComment, AlarmStatus.AckAlarm, "AckLabel", isAnalogAlarm);
        }

        private void repoChkOffComment_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit chk = sender as DevExpress.XtraEditors.CheckEdit;
            bool isUseComment = chk.Checked;
            // Same pattern as the Ack handler, using the OffLabel row.
            bool isAnalogAlarm = (chk.Parent.Equals(prgAnalogAlarm)) ? true : false;

            SetCheckUseComment(isUseComment, AlarmStatus.OffAlarm, "OffLabel", isAnalogAlarm);
        }

        /// <summary>
        /// Turns a label row into a comment button when isUseComment is true, and clears the row's
        /// custom editor when it is false. For analog On alarms, the field name selects one of four
        /// button items that parallel the four check items; a field name outside those four changes
        /// nothing. Status values not listed fall to default and do nothing.
        /// </summary>
        private void SetCheckUseComment(bool isUseComment, AlarmStatus status, string fieldName = "", bool isAnalogAlarm = false)
        {
            switch (status)
            {
                default:
                    break;
                case AlarmStatus.OffAlarm:
                    if (isAnalogAlarm)
                    {
                        prgAnalogAlarm.GetRowByFieldName(fieldName).Properties.RowEdit = (isUseComment) ? repoBtnOffComment : null;
                    }
                    else
                    {
                        prgDigitalAlarm.GetRowByFieldName(fieldName).Properties.RowEdit = (isUseComment) ? repoBtnOffComment : null;
                    }
                    break;
                case AlarmStatus.OnAlarm:
                    if (isAnalogAlarm)
                    {
                        if (fieldName.Equals("AlarmHiHi.Label") || fieldName.Equals("AlarmMajorDeviation.Label") || fieldName.Equals("AlarmRoC.Label"))
                        {
                            prgAnalogAlarm.GetRowByFieldName(fieldName).Properties.RowEdit = (isUseComment) ? repoBtnOnComment : null;
                        }
                        else if(fieldName.Equals("AlarmHi.Label") || fieldName.Equals("AlarmMinorDeviation.Label"))
                        {
                            prgAnalogAlarm.GetRowByFieldName(fieldName).Properties.RowEdit = (isUseComment) ? repoBtnOnComment1 : null;
                        }
                        else if (fieldName.Equals("AlarmLo.Label"))
                        {
                            prgAnalogAlarm.GetRowByFieldName(fieldName).Properties.RowEdit = (isUseComment) ? repoBtnOnComment2 : null;
                        }
                        else if(fieldName.Equals("AlarmLoLo.Label"))
                        {
                            prgAnalogAlarm.GetRowByFieldName(fieldName).Properties.RowEdit = (isUseComment) ? repoBtnOnComment3 : null;
                        }
                    }
                    else
                    {
                        // Digital alarms have only one On label, so they always use
                        // repoBtnOnComment.
                        prgDigitalAlarm.GetRowByFieldName(fieldName).Properties.RowEdit = (isUseComment) ? repoBtnOnComment : null;
                    }
                    break;
                case AlarmStatus.AckAlarm:
                    if (isAnalogAlarm)
                    {
                        prgAnalogAlarm.GetRowByFieldName(fieldName).Properties.RowEdit = (isUseComment) ? repoBtnAckComment : null;
                    }
                    else
                    {
                        prgDigitalAlarm.GetRowByFieldName(fieldName).Properties.RowEdit = (isUseComment) ? repoBtnAckComment : null;
                    }
                    break;
            }
        }

        /// <summary>
        /// The clicked in-place editor's Parent decides whether the digital or the analog comment
        /// setter handles the click. A button outside both grids does nothing.
        /// </summary>
        private void repoBtnOnComment_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit btnComment = sender as DevExpress.XtraEditors.ButtonEdit;

            if (btnComment.Parent.Equals(prgDigitalAlarm))
            {
                SetDigitalAlarmComment(btnComment, AlarmStatus.OnAlarm);
            }
            else if(btnComment.Parent.Equals(prgAnalogAlarm))
            {
                SetAnalogAlarmComment(btnComment, AlarmStatus.OnAlarm);
            }
        }
        
        /// <summary>
        /// Same dispatch as the On button, for acknowledge comments.
        /// </summary>
        private void repoBtnAckComment_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit btnComment = sender as DevExpress.XtraEditors.ButtonEdit;

            if (btnComment.Parent.Equals(prgDigitalAlarm))
            {
                SetDigitalAlarmComment(btnComment, AlarmStatus.AckAlarm);
            }
            else if (btnComment.Parent.Equals(prgAnalogAlarm))
            {
                SetAnalogAlarmComment(btnComment, AlarmStatus.AckAlarm);
            }
        }

        /// <summary>
        /// Same dispatch as the On button, for off comments.
        /// </summary>
        private void repoBtnOffComment_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit btnComment = sender as DevExpress.XtraEditors.ButtonEdit;

            if (btnComment.Parent.Equals(prgDigitalAlarm))
            {
                SetDigitalAlarmComment(btnComment, AlarmStatus.OffAlarm);
            }
            else if(btnComment.Parent.Equals(prgAnalogAlarm))
            {
                SetAnalogAlarmComment(btnComment, AlarmStatus.OffAlarm);
            }
        }

        /// <summary>
        /// Reads the current comment group and row for the given status from the digital grid's
        /// SelectedObject, which must be a DigitalAlarmSettings or the cast throws. It opens
        /// CommentForm preset with those values. On OK it writes the chosen group, row and preview
        /// text back for that status; on any other result nothing changes.
        /// </summary>
        private void SetDigitalAlarmComment(DevExpress.XtraEditors.ButtonEdit btnComment, AlarmStatus status)
        {
            DigitalAlarmSettings editAlarm = (DigitalAlarmSettings)prgDigitalAlarm.SelectedObject;
            string strGroupIndex = string.Empty;
            string strRowIndex = string.Empty;
            string strLabel = string.Empty;

            switch (status)
            {
                case AlarmStatus.OffAlarm:
                    strGroupIndex = editAlarm.OffCommentGroup;
                    strRowIndex = editAlarm.OffCommentRow;
                    break;
                case AlarmStatus.OnAlarm:
                    strGroupIndex = editAlarm.OnCommentGroup;
                    strRowIndex = editAlarm.OnCommentRow;
                    break;
                case AlarmStatus.AckAlarm:
                    strGroupIndex = editAlarm.AckCommentGroup;
                    strRowIndex = editAlarm.AckCommentRow;
                    break;
            }

            // The form is created in the using block, so it is disposed when the dialog closes.
            using (CommentForm dialogForm = new CommentForm(strGroupIndex, strRowIndex) { StartPosition = FormStartPosition.CenterScreen })
            {
                if(dialogForm.ShowDialog() == DialogResult.OK)
                {
                    if (status.Equals(AlarmStatus.OffAlarm))
                    {
                        editAlarm.OffCommentGroup = dialogForm._strGroupIndex;
                        editAlarm.OffCommentRow = dialogForm._strRowIndex;
                        editAlarm.OffLabel = dialogForm._strPreview;
                        strLabel = editAlarm.OffLabel;
                    }
                    else if (status.Equals(AlarmStatus.OnAlarm))
                    {
                        editAlarm.OnCommentGroup = dialogForm._strGroupIndex;
                        editAlarm.OnCommentRow = dialogForm._strRowIndex;
                        editAlarm.OnLabel = dialogForm._strPreview;
                        strLabel = editAlarm.OnLabel;
                    }
                    else if (status.Equals(AlarmStatus.AckAlarm))
                    {
                        editAlarm.AckCommentGroup = dialogForm._strGroupIndex;
                        editAlarm.AckCommentRow = dialogForm._strRowIndex;
                        editAlarm.AckLabel = dialogForm._strPreview;
                        strLabel = editAlarm.AckLabel;
                    }

                    //실코멘트 넣기
                    prgDigitalAlarm.SelectedObject = editAlarm;
                    // Reassigning SelectedObject refreshes the grid from the updated settings, and
                    // setting the button text makes the open in-place editor show the new label at
                    // once.
                    btnComment.Text = strLabel;
                }
            }
        }

        /// <summary>
        /// Reacts only to top-level analog alarm fields: the name contains "Alarm" and has no dot.
        /// For a change to "AlarmHi", it builds "AlarmHi.OnUseComment", "AlarmHi.Label" and
        /// "AlarmHi.Value". It then reassigns that row's check item, rebuilds the label editor from
        /// the check state, and sets the spin editor for the value row. Nested fields and names
        /// without "Alarm" fall through with no effect.
        /// </summary>
        private void prgAnalogAlarm_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            bool isUseComment = false;

            // field Name
            string strFieldName = e.Row.Properties.FieldName;
            string strUseFieldName = strFieldName + ".OnUseComment";
            string strLabelFieldName = strFieldName + ".Label";
            string strValueFieldName = strFieldName + ".Value";

            // alarm 최상위 항목의 경우
            if (strFieldName.IndexOf("Alarm") != -1 && strFieldName.IndexOf(".") == -1)
            {
                // alarm Check 항목이 아닌경우
                if(strFieldName.Equals("AlarmDeviationRefValue"))
                {
                    // The reference value is a top-level Alarm field but has no OnUseComment,
                    // Label or Value sub-rows, so it is skipped.
                    return;
                }
                else
                {
                    // On 메세지 사용
                    if (strFieldName.Equals("AlarmHiHi") || strFieldName.Equals("AlarmMajorDeviation") || strFieldName.Equals("AlarmRoC"))
                    {
                        prgAnalogAlarm.GetRowByFieldName(strUseFieldName).Properties.RowEdit = repoChkOnComment;
                    }
                    else if(strFieldName.Equals("AlarmHi")||strFieldName.Equals("AlarmMinorDeviation"))
                    {
                        prgAnalogAlarm.GetRowByFieldName(strUseFieldName).Properties.RowEdit = repoChkOnComment1;
                    }
                    else if(strFieldName.Equals("AlarmLo"))
                    {
                        prgAnalogAlarm.GetRowByFieldName(strUseFieldName).Properties.RowEdit = repoChkOnComment2;
                    }
                    else if(strFieldName.Equals("AlarmLoLo"))
                    {
                        prgAnalogAlarm.GetRowByFieldName(strUseFieldName).Properties.RowEdit = repoChkOnComment3;
                    }

                    // 사용항목 체크 하위 항목
                    isUseComment = (prgAnalogAlarm.GetRowByFieldName(strUseFieldName).Properties.Value.Equals(true)) ? true : false;
                    // The check state comes from the OnUseComment row's current value, so the
                    // label editor matches it. For example, AlarmLo with its use row true gets
                    // repoBtnOnComment2 on AlarmLo.Label.
                    SetCheckUseComment(isUseComment, AlarmStatus.OnAlarm, strLabelFieldName, true);

                    // On 값 Type Setting
                    prgAnalogAlarm.GetRowByFieldName(strValueFieldName).Properties.RowEdit = repoSptAnalogAlarmOnValue;
                }
            }
        }

        private void sptStringLength_EditValueChanged(object sender, EventArgs e)
        {
            // Keeps the initial-value memo limit in step with the length spin editor.
            // Convert.ToInt16 rounds the spin value, so 12.6 becomes a limit of 13.
            this.memoStringInit.Properties.MaxLength = Convert.ToInt16(sptStringLength.Value);
        }

        private void cboDevice_Properties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Device index 0 locks the virtual and write-initial-value checks but leaves their
            // checked state as it was.
            if ((sender as DevExpress.XtraEditors.ComboBoxEdit).SelectedIndex.Equals(0))
            {
                chkVirtualTag.Enabled = false;
                chkWriteInitValue.Enabled = false;
            }
            else
            {
                chkVirtualTag.Enabled = true;
                chkWriteInitValue.Enabled = true;
            }
        }

        private void chkVirtualTag_CheckedChanged(object sender, EventArgs e)
        {
            // Only string tags react. Checking virtual locks the length at 200, and unchecking
            // unlocks it with the tag's stored length.
            if(cboDataType.SelectedIndex.Equals((int)VarType.String))
            {
                if (chkVirtualTag.Checked)
                {
                    //string tag 타입일 경우
                    sptStringLength.Enabled = false;
                    sptStringLength.EditValue = 200;
                }
                else
                {
                    //string tag 타입일 경우
                    sptStringLength.Enabled = true;
                    // The value restored is _stringTag.length, so a length typed before the switch
                    // to 200 is not brought back.
                    sptStringLength.EditValue = _stringTag.length;
                }
            }
        }

        private void cboDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Repeats the data-type handler's length rule whenever the device changes while the
            // String type is selected.
            if (cboDataType.SelectedIndex.Equals((int)VarType.String))
            {
                if (chkVirtualTag.Checked || cboDevice.SelectedIndex == 0)
                {
                    //string tag 타입일 경우
                    sptStringLength.Enabled = false;
                    // A virtual tag, or the first device entry, fixes the length at 200.
                    sptStringLength.EditValue = 200;
                }
                else
                {
                    //string tag 타입일 경우
                    sptStringLength.Enabled = true;
                    // Unlocking restores the length stored on the tag, not the 200 shown while the
                    // spin editor was locked.
                    sptStringLength.EditValue = _stringTag.length;
                }
            }
        }
    }
}
