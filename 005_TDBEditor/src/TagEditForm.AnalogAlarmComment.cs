using DevExpress.XtraEditors;
using System;

namespace TDBEditor
{
    public partial class TagEditForm : XtraForm
    {
        /// <summary>
        /// Lets the user pick an alarm comment for one slot, chosen by status, button and alarm
        /// type. On OK it saves group, row and preview text to that slot and shows the preview on
        /// the button.
        /// </summary>
        private void SetAnalogAlarmComment(DevExpress.XtraEditors.ButtonEdit btnComment, AlarmStatus status)
        {
            // The grid must hold an AnalogAlarmSettings here. Any other type throws on this cast.
            AnalogAlarmSettings _TagInfo = (AnalogAlarmSettings)prgAnalogAlarm.SelectedObject;
            string _strGroupIndex = string.Empty;
            string _strRowIndex = string.Empty;
            string _strPriview = string.Empty;
            // The index picks the alarm set: 0 maps the first two buttons to HiHi and Hi, 1 to
            // major and minor deviation, and 2 maps only the first button to RoC. With no
            // selection it is -1, so nothing matches.
            int iAlaramType = cboAnalogAlarmType.SelectedIndex;
            // Matching relies on each repository item's Name equalling its field name. A button
            // whose Name matches none of the four leaves both strings empty.
            string strBtnName = btnComment.Properties.Name;

            // Only on-alarm comments depend on the button and alarm type. Off and ack comments are
            // shared across the whole tag.
            switch (status)
            {
                case AlarmStatus.OffAlarm:
                    _strGroupIndex = _TagInfo.OffCommentGroup;
                    _strRowIndex = _TagInfo.OffCommnetRow;
                    break;
                case AlarmStatus.OnAlarm:
                    if (strBtnName.Equals(nameof(repoBtnOnComment)))
                    {
                        if (iAlaramType.Equals(0))
                        {
                            _strGroupIndex = _TagInfo.AlarmHiHi.OnCommentGroup;
                            _strRowIndex = _TagInfo.AlarmHiHi.OnCommnetRow;
                        }
                        else if (iAlaramType.Equals(1))
                        {
                            _strGroupIndex = _TagInfo.AlarmMajorDeviation.OnCommentGroup;
                            _strRowIndex = _TagInfo.AlarmMajorDeviation.OnCommnetRow;
                        }
                        else if (iAlaramType.Equals(2))
                        {
                            _strGroupIndex = _TagInfo.AlarmRoC.OnCommentGroup;
                            _strRowIndex = _TagInfo.AlarmRoC.OnCommnetRow;
                        }
                    }
                    else if (strBtnName.Equals(nameof(repoBtnOnComment1)))
                    {
                        if (iAlaramType.Equals(0))
                        {
                            _strGroupIndex = _TagInfo.AlarmHi.OnCommentGroup;
                            _strRowIndex = _TagInfo.AlarmHi.OnCommnetRow;
                        }
                        else if (iAlaramType.Equals(1))
                        {
                            _strGroupIndex = _TagInfo.AlarmMinorDeviation.OnCommentGroup;
                            _strRowIndex = _TagInfo.AlarmMinorDeviation.OnCommnetRow;
                        }
                    }
                    else if (strBtnName.Equals(nameof(repoBtnOnComment2)))
                    {
                        _strGroupIndex = _TagInfo.AlarmLo.OnCommentGroup;
                        _strRowIndex = _TagInfo.AlarmLo.OnCommnetRow;
                    }
                    else if (strBtnName.Equals(nameof(repoBtnOnComment3)))
                    {
                        _strGroupIndex = _TagInfo.AlarmLoLo.OnCommentGroup;
                        _strRowIndex = _TagInfo.AlarmLoLo.OnCommnetRow;
                    }
                    break;
                case AlarmStatus.AckAlarm:
                    _strGroupIndex = _TagInfo.AckCommentGroup;
                    _strRowIndex = _TagInfo.AckCommnetRow;
                    break;
                // Other statuses open the dialog empty and store nothing.
                default:
                    break;
            }

            // The dialog is seeded with the slot's current group and row, or empty strings when no
            // slot matched.
            using (CommentForm dlgSet = new CommentForm(_strGroupIndex, _strRowIndex) { StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen })
            {
                // Any result other than OK leaves the settings and the caption untouched.
                if (dlgSet.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // These branches must pick the same slot as the read switch above. Otherwise
                    // one slot's values would be saved into another. The dialog's fields are read
                    // here, before the using block disposes it.
                    if (status.Equals(AlarmStatus.OffAlarm))
                    {
                        _TagInfo.OffCommentGroup = dlgSet._strGroupIndex;
                        _TagInfo.OffCommnetRow = dlgSet._strRowIndex;
                        _TagInfo.OffLabel = dlgSet._strPreview;
                        _strPriview = _TagInfo.OffLabel;
                    }
                    else if (status.Equals(AlarmStatus.OnAlarm))
                    {
                        if (strBtnName.Equals(nameof(repoBtnOnComment)))
                        {
                            if (iAlaramType.Equals(0))
                            {
                                _TagInfo.AlarmHiHi.OnCommentGroup = dlgSet._strGroupIndex;
                                _TagInfo.AlarmHiHi.OnCommnetRow = dlgSet._strRowIndex;
                                _TagInfo.AlarmHiHi.Label = dlgSet._strPreview;
                                _strPriview = _TagInfo.AlarmHiHi.Label;
                            }
                            else if (iAlaramType.Equals(1))
                            {
                                _TagInfo.AlarmMajorDeviation.OnCommentGroup = dlgSet._strGroupIndex;
                                _TagInfo.AlarmMajorDeviation.OnCommnetRow = dlgSet._strRowIndex;
                                _TagInfo.AlarmMajorDeviation.Label = dlgSet._strPreview;
                                _strPriview = _TagInfo.AlarmMajorDeviation.Label;
                            }
                            else if (iAlaramType.Equals(2))
                            {
                                _TagInfo.AlarmRoC.OnCommentGroup = dlgSet._strGroupIndex;
                                _TagInfo.AlarmRoC.OnCommnetRow = dlgSet._strRowIndex;
                                _TagInfo.AlarmRoC.Label = dlgSet._strPreview;
                                _strPriview = _TagInfo.AlarmRoC.Label;
                            }
                        }
                        else if (strBtnName.Equals(nameof(repoBtnOnComment1)))
                        {
                            if (iAlaramType.Equals(0))
                            {
                                _TagInfo.AlarmHi.OnCommentGroup = dlgSet._strGroupIndex;
                                _TagInfo.AlarmHi.OnCommnetRow = dlgSet._strRowIndex;
                                _TagInfo.AlarmHi.Label = dlgSet._strPreview;
                                _strPriview = _TagInfo.AlarmHi.Label;
                            }
                            else if (iAlaramType.Equals(1))
                            {
                                _TagInfo.AlarmMinorDeviation.OnCommentGroup = dlgSet._strGroupIndex;
                                _TagInfo.AlarmMinorDeviation.OnCommnetRow = dlgSet._strRowIndex;
                                _TagInfo.AlarmMinorDeviation.Label = dlgSet._strPreview;
                                _strPriview = _TagInfo.AlarmMinorDeviation.Label;
                            }
                        }
                        else if (strBtnName.Equals(nameof(repoBtnOnComment2)))
                        {
                            _TagInfo.AlarmLo.OnCommentGroup = dlgSet._strGroupIndex;
                            _TagInfo.AlarmLo.OnCommnetRow = dlgSet._strRowIndex;
                            _TagInfo.AlarmLo.Label = dlgSet._strPreview;
                            _strPriview = _TagInfo.AlarmLo.Label;
                        }
                        else if (strBtnName.Equals(nameof(repoBtnOnComment3)))
                        {
                            _TagInfo.AlarmLoLo.OnCommentGroup = dlgSet._strGroupIndex;
                            _TagInfo.AlarmLoLo.OnCommnetRow = dlgSet._strRowIndex;
                            _TagInfo.AlarmLoLo.Label = dlgSet._strPreview;
                            _strPriview = _TagInfo.AlarmLoLo.Label;
                        }
                    }
                    else if (status.Equals(AlarmStatus.AckAlarm))
                    {
                        _TagInfo.AckCommentGroup = dlgSet._strGroupIndex;
                        _TagInfo.AckCommnetRow = dlgSet._strRowIndex;
                        _TagInfo.AckLabel = dlgSet._strPreview;
                        _strPriview = _TagInfo.AckLabel;
                    }

                    //refresh PropertyGridControl
                    prgAnalogAlarm.SelectedObject = _TagInfo;
                    // If OK was pressed but no slot matched, the caption is set to an empty
                    // string.
                    btnComment.Text = _strPriview;
                }
            }
        }

        /// <summary>
        /// Designer components are released only on an explicit dispose, never from the finalizer.
        /// The base call comes last so the form's own handle cleanup still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
