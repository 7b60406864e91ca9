/*
 * Lets the user pick a comment for an analog alarm in a modal dialog, and stores the chosen group,
 * row and preview label on the alarm settings object shown in the property grid. The alarm status,
 * the name of the clicked button editor and the alarm type chosen in the combo box together decide
 * which comment fields are read before the dialog opens and written after it closes. The current
 * group and row are passed to CommentForm as its starting values. On OK, the dialog's fields are
 * copied back, the grid is re-bound and the button shows the new label. The form's Dispose
 * override also lives here.
 */
using DevExpress.XtraEditors;
using System;
using static Global.ScriptConstraint;

namespace TDBEditor
{
    public partial class TagEditForm : XtraForm
    {
        /// <summary>
        /// btnComment is the editor whose button was clicked, and status says which comment it
        /// edits: off, on or acknowledge.
        /// </summary>
        private void SetAnalogAlarmComment(DevExpress.XtraEditors.ButtonEdit btnComment, AlarmStatus status)
        {
            // A null selection gives a null editAlarm, and the first member access below then
            // throws NullReferenceException. Any object that is not AnalogAlarmSettings makes the
            // cast throw InvalidCastException.
            AnalogAlarmSettings editAlarm = (AnalogAlarmSettings)prgAnalogAlarm.SelectedObject;
            string strGroupIndex = string.Empty;
            string strRowIndex = string.Empty;
            string strLabel = string.Empty;
            // The combo's selected index is compared with AAType values, so the item order in the
            // combo must match that enum. An index of -1 (nothing selected) matches no branch.
            int iAlarmType = cboAnalogAlarmType.SelectedIndex;
            // Buttons are told apart by comparing Properties.Name with nameof of the repository
            // item fields, so each repository item's Name must stay equal to its field name.
            string strBtnName = btnComment.Properties.Name;

            switch (status)
            {
                case AlarmStatus.OffAlarm:
                    strGroupIndex = editAlarm.OffCommentGroup;
                    strRowIndex = editAlarm.OffCommentRow;
                    break;
                case AlarmStatus.OnAlarm:
                    // The first on-button maps to the highest-priority sub-alarm of each type:
                    // HiHi for Level, MajorDeviation for Deviation, RoC for rate of change.
                    if (strBtnName.Equals(nameof(repoBtnOnComment)))
                    {
                        if (iAlarmType.Equals((int)AAType.Level))
                        {
                            strGroupIndex = editAlarm.AlarmHiHi.OnCommentGroup;
                            strRowIndex = editAlarm.AlarmHiHi.OnCommentRow;
                        }
                        else if (iAlarmType.Equals((int)AAType.Deviation))
                        {
                            strGroupIndex = editAlarm.AlarmMajorDeviation.OnCommentGroup;
                            strRowIndex = editAlarm.AlarmMajorDeviation.OnCommentRow;
                        }
                        else if (iAlarmType.Equals((int)AAType.RoC))
                        {
                            strGroupIndex = editAlarm.AlarmRoC.OnCommentGroup;
                            strRowIndex = editAlarm.AlarmRoC.OnCommentRow;
                        }
                    }
                    else if (strBtnName.Equals(nameof(repoBtnOnComment1)))
                    {
                        if (iAlarmType.Equals((int)AAType.Level))
                        {
                            strGroupIndex = editAlarm.AlarmHi.OnCommentGroup;
                            strRowIndex = editAlarm.AlarmHi.OnCommentRow;
                        }
                        else if (iAlarmType.Equals((int)AAType.Deviation))
                        {
                            strGroupIndex = editAlarm.AlarmMinorDeviation.OnCommentGroup;
                            strRowIndex = editAlarm.AlarmMinorDeviation.OnCommentRow;
                        }
                    }
                    else if (strBtnName.Equals(nameof(repoBtnOnComment2)))
                    {
                        strGroupIndex = editAlarm.AlarmLo.OnCommentGroup;
                        strRowIndex = editAlarm.AlarmLo.OnCommentRow;
                    }
                    else if (strBtnName.Equals(nameof(repoBtnOnComment3)))
                    {
                        strGroupIndex = editAlarm.AlarmLoLo.OnCommentGroup;
                        strRowIndex = editAlarm.AlarmLoLo.OnCommentRow;
                    }
                    break;
                case AlarmStatus.AckAlarm:
                    strGroupIndex = editAlarm.AckCommentGroup;
                    strRowIndex = editAlarm.AckCommentRow;
                    break;
                // Any other status leaves group and row empty, and the dialog opens with no
                // starting selection.
                default:
                    break;
            }

            // The using block disposes the dialog once it closes, after its result fields have
            // been copied out below.
            using (CommentForm dlgSet = new CommentForm(strGroupIndex, strRowIndex) { StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen })
            {
                // Only OK writes anything back. Cancel or close leaves the settings and the button
                // text as they were.
                if (dlgSet.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // These branches mirror the selection branches above, so the values go back to
                    // the same sub-alarm they were read from.
                    if (status.Equals(AlarmStatus.OffAlarm))
                    {
                        editAlarm.OffCommentGroup = dlgSet._strGroupIndex;
                        editAlarm.OffCommentRow = dlgSet._strRowIndex;
                        // The dialog's preview text becomes the stored label and is also kept in
                        // strLabel for the button caption.
                        editAlarm.OffLabel = dlgSet._strPreview;
                        strLabel = editAlarm.OffLabel;
                    }
                    else if (status.Equals(AlarmStatus.OnAlarm))
                    {
                        // Example: status OnAlarm, button repoBtnOnComment and type Deviation
                        // write group, row and label to AlarmMajorDeviation.
                        if (strBtnName.Equals(nameof(repoBtnOnComment)))
                        {
                            if (iAlarmType.Equals((int)AAType.Level))
                            {
                                editAlarm.AlarmHiHi.OnCommentGroup = dlgSet._strGroupIndex;
                                editAlarm.AlarmHiHi.OnCommentRow = dlgSet._strRowIndex;
                                editAlarm.AlarmHiHi.Label = dlgSet._strPreview;
                                strLabel = editAlarm.AlarmHiHi.Label;
                            }
                            else if (iAlarmType.Equals((int)AAType.Deviation))
                            {
                                editAlarm.AlarmMajorDeviation.OnCommentGroup = dlgSet._strGroupIndex;
                                editAlarm.AlarmMajorDeviation.OnCommentRow = dlgSet._strRowIndex;
                                editAlarm.AlarmMajorDeviation.Label = dlgSet._strPreview;
                                strLabel = editAlarm.AlarmMajorDeviation.Label;
                            }
                            else if (iAlarmType.Equals((int)AAType.RoC))
                            {
                                editAlarm.AlarmRoC.OnCommentGroup = dlgSet._strGroupIndex;
                                editAlarm.AlarmRoC.OnCommentRow = dlgSet._strRowIndex;
                                editAlarm.AlarmRoC.Label = dlgSet._strPreview;
                                strLabel = editAlarm.AlarmRoC.Label;
                            }
                        }
                        else if (strBtnName.Equals(nameof(repoBtnOnComment1)))
                        {
                            if (iAlarmType.Equals((int)AAType.Level))
                            {
                                editAlarm.AlarmHi.OnCommentGroup = dlgSet._strGroupIndex;
                                editAlarm.AlarmHi.OnCommentRow = dlgSet._strRowIndex;
                                editAlarm.AlarmHi.Label = dlgSet._strPreview;
                                strLabel = editAlarm.AlarmHi.Label;
                            }
                            else if (iAlarmType.Equals((int)AAType.Deviation))
                            {
                                editAlarm.AlarmMinorDeviation.OnCommentGroup = dlgSet._strGroupIndex;
                                editAlarm.AlarmMinorDeviation.OnCommentRow = dlgSet._strRowIndex;
                                editAlarm.AlarmMinorDeviation.Label = dlgSet._strPreview;
                                strLabel = editAlarm.AlarmMinorDeviation.Label;
                            }
                        }
                        else if (strBtnName.Equals(nameof(repoBtnOnComment2)))
                        {
                            editAlarm.AlarmLo.OnCommentGroup = dlgSet._strGroupIndex;
                            editAlarm.AlarmLo.OnCommentRow = dlgSet._strRowIndex;
                            editAlarm.AlarmLo.Label = dlgSet._strPreview;
                            strLabel = editAlarm.AlarmLo.Label;
                        }
                        else if (strBtnName.Equals(nameof(repoBtnOnComment3)))
                        {
                            editAlarm.AlarmLoLo.OnCommentGroup = dlgSet._strGroupIndex;
                            editAlarm.AlarmLoLo.OnCommentRow = dlgSet._strRowIndex;
                            editAlarm.AlarmLoLo.Label = dlgSet._strPreview;
                            strLabel = editAlarm.AlarmLoLo.Label;
                        }
                    }
                    else if (status.Equals(AlarmStatus.AckAlarm))
                    {
                        // The acknowledge comment is stored on the settings object itself, not on
                        // a sub-alarm.
                        editAlarm.AckCommentGroup = dlgSet._strGroupIndex;
                        editAlarm.AckCommentRow = dlgSet._strRowIndex;
                        editAlarm.AckLabel = dlgSet._strPreview;
                        strLabel = editAlarm.AckLabel;
                    }

                    //refresh PropertyGridControl
                    prgAnalogAlarm.SelectedObject = editAlarm;
                    // If no branch matched (for example RoC with the second on-button), strLabel
                    // is still empty. The button text is then cleared while the settings stay
                    // unchanged.
                    btnComment.Text = strLabel;
                }
            }
        }

        /// <summary>
        /// The components container is disposed only when disposing is true, which means a call
        /// through Dispose() and not from a finalizer. The base form then releases its own
        /// resources.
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
