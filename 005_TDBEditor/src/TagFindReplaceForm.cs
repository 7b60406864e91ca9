/*
 * Drives a find-and-replace dialog over a tree of tag groups. It moves focus in two TreeList
 * controls to each hit and edits a tag's name, description, device, address or real-tag flag in
 * place. Find Next and Replace step one tag at a time and share currentPosID as their resume
 * point, while Replace All walks the chosen group recursively through ReplaceAll and counts
 * successes in nReplaceCount. ReplaceNext performs the edit for both paths and relies on
 * checkReplaceTagName to reject bad names. Find and replace texts are kept as most-recent-first
 * lists of at most ten in Database, mirrored in the two combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Text.RegularExpressions;
using static TDBEditor.Database;

namespace TDBEditor
{
    public partial class TagFindReplaceForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Uuid of the tag last found or replaced. FindNext turns it back into a tag and hands that
        /// tag to FindinGroupEx as the starting point; an empty value makes the next search start
        /// over.
        /// </summary>
        private string currentPosID = string.Empty;
        /// <summary>
        /// Root group from the caller, searched for Look In index 0 and used to resolve
        /// currentPosID in FindNext.
        /// </summary>
        private GroupTag _findBase;
        /// <summary>
        /// Group that was selected when the dialog opened, searched for Look In indices 1 and 2.
        /// </summary>
        private GroupTag _findSelected;
        /// <summary>
        /// Group that is actually searched or replaced; the constructor and SetFindArea switch it
        /// between the two above.
        /// </summary>
        private GroupTag _findGroup;

        /// <summary>
        /// Both trees must be assigned before any button is clicked, because the handlers focus the
        /// found group and tag nodes in them by key ID.
        /// </summary>
        public TreeList groupTree;
        public TreeList tagTree;
        /// <summary>
        /// Set after each successful single replace and after every Replace All, even one that
        /// changed nothing.
        /// </summary>
        public bool _bModified = false;
        
        /// <summary>
        /// Last text pushed to the find history; searching again with the same text skips the
        /// history update.
        /// </summary>
        private string strPreFindWhat = string.Empty;
        private string strPreReplaceWith = string.Empty;

        /// <summary>
        /// bFindNext and bReplaceNext record which button last set currentPosID, so switching from
        /// Find Next to Replace or back clears the position and starts over.
        /// </summary>
        private bool bFindNext = false;
        private bool bReplaceNext = false;

        /// <summary>
        /// Incremented by ReplaceNext on each success and shown by Replace All in its summary
        /// message.
        /// </summary>
        private int nReplaceCount = 0;
        
        /// <summary>
        /// If the current group's tagName is null, the search starts at the base group; otherwise
        /// it starts at the current group.
        /// </summary>
        public TagFindReplaceForm(GroupTag _baseGroup, GroupTag _currentGroup)
        {
            InitializeComponent();

            _findBase = _baseGroup;            
            _findSelected = _currentGroup;

            if (_currentGroup.tagName == null)
            {
                _findGroup = _baseGroup;
            }
            else
            {
                _findGroup = _currentGroup;
            }
        }

        
        private void TagFindReplaceForm_Load(object sender, EventArgs e)
        {
            // Search By index 0 covers every field: name, description, device and address.
            this.cboSearchBy.Text = this.cboSearchBy.Properties.Items[0].ToString();

            // This is a reference comparison, so the dialog opens on the selected group only when
            // the caller passed a group other than the base.
            if (_findBase != _findSelected)
            {
                this.cboLookIn.Text = this.cboLookIn.Properties.Items[1].ToString();   //Default find in selected Group
            }
            else
            {
                this.cboLookIn.Text = this.cboLookIn.Properties.Items[0].ToString();   //Default find in base Group
            }           

            // The combos are filled in the same order as the shared history lists, so index i in a
            // combo matches index i in its list, which the String List methods rely on.
            int count = Database.FindWhatStr.Count;
            for (int i = 0; i < count; i++)
            {
                this.cboFindWhat.Properties.Items.Add(Database.FindWhatStr[i].ToString());
            }

            int countReplace = Database.ReplaceWithStr.Count;
            for (int i = 0; i < countReplace; i++)
            {
                this.cboReplaceWith.Properties.Items.Add(Database.ReplaceWithStr[i].ToString());
            }            
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            // A Replace since the last Find Next leaves currentPosID on a replaced tag, and
            // clearing it makes this search start over.
            if (bReplaceNext)
            {
                currentPosID = string.Empty;
                bReplaceNext = false;
            }

            string strFindWhat = this.cboFindWhat.Text;

            Tagbase findTag = FindNext(strFindWhat);
            if (null == findTag)
            {
                // With no hit, the position is cleared so the next press starts again from the
                // beginning.
                DevExpress.XtraEditors.XtraMessageBox.Show(Program.resManager.GetString("Msg_No_More_Find_Tag"),
                    Program.resManager.GetString("Msg_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                currentPosID = string.Empty;
                bFindNext = false;
                return;
            }

            // The group node is found by the tag's groupID and the tag node by its uuid.
            groupTree.SetFocusedNode(groupTree.FindNodeByKeyID(findTag.groupID));
            tagTree.SetFocusedNode(tagTree.FindNodeByKeyID(findTag.uuid));          
            currentPosID = findTag.uuid;
            bFindNext = true;
        }

        
        /// <summary>
        /// Records findWhat in the history, then searches _findGroup with the current Search By
        /// index, starting from the tag named by currentPosID when one is set. Returns null when
        /// nothing matches or Look In has no selection.
        /// </summary>
        private Tagbase FindNext(string findWhat)
        {
            SetFindWhatStringList(findWhat, strPreFindWhat);
            strPreFindWhat = findWhat;

            Tagbase find = null;
            Tagbase findNext = null;

            if (!currentPosID.Equals(string.Empty))
            {
                // The last position is looked up from _findBase, so it resolves in whichever child
                // group it lies.
                findNext = _findBase.FindTag(currentPosID, "", false);
            }

            int findBy = cboSearchBy.SelectedIndex;
            int findArea = cboLookIn.SelectedIndex;

            // Look In 1 passes false to FindinGroupEx, while 0 and 2 pass true. ReplaceAll uses
            // the same split and stays out of child groups only for area 1.
            if (findArea.Equals(1))
            {
                find = _findGroup.FindinGroupEx(findWhat, _findGroup.tags, findBy, findNext, false);
            }

            if (findArea.Equals(0) || findArea.Equals(2))
            {
                find = _findGroup.FindinGroupEx(findWhat, _findGroup.tags, findBy, findNext, true);
            }
            return find;
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // Switching from Find Next to Replace restarts the search, so the first match from the
            // beginning is replaced, which need not be the tag now focused.
            if (bFindNext)
            {
                currentPosID = string.Empty;
                bFindNext = false;
            }

            string strFindWhat = this.cboFindWhat.Text;
            string strReplaceWith = this.cboReplaceWith.Text;

            // Empty find text returns focus to the box. Identical find and replace text returns
            // without doing anything, not even a history update.
            if (strFindWhat.Equals(string.Empty))
            {
                this.cboFindWhat.Focus();
                return;
            }
            if (strFindWhat.Equals(strReplaceWith))
            {
                return;
            }

            SetReplaceWithStringList(strReplaceWith, strPreReplaceWith);
            strPreReplaceWith = strReplaceWith;

            // FindNext also records the find text in the find history.
            Tagbase findTag = FindNext(strFindWhat);
            if (null == findTag)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Program.resManager.GetString("Msg_No_More_Tag_to_Replace"),
                    Program.resManager.GetString("Msg_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                currentPosID = string.Empty;
                bReplaceNext = false;
                return;
            }

            // The tag is edited in the group that holds it: _findGroup, or the tag's own group
            // when it sits in a child group.
            GroupTag findLastGroup = _findGroup;
            if (findTag.group != null && findTag.groupID != _findGroup.uuid)
            {
                findLastGroup = findTag.group as GroupTag;
            }

            groupTree.SetFocusedNode(groupTree.FindNodeByKeyID(findLastGroup.uuid));
            tagTree.SetFocusedNode(tagTree.FindNodeByKeyID(findTag.uuid));


            // Whether the replace fails or succeeds, this tag becomes the current position, so the
            // next Replace moves past it instead of retrying it.
            if (!ReplaceNext(findLastGroup, findTag, strFindWhat, strReplaceWith))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Program.resManager.GetString("Msg_Replace_With_Invalid_Format"),
                   Program.resManager.GetString("Msg_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                TagDbEditor.RefreshReplaceData(groupTree, tagTree, findLastGroup);

                _bModified = true;
            }
            currentPosID = findTag.uuid;
            bReplaceNext = true;
        }

        /// <summary>
        /// Rewrites the fields chosen by Search By on the entry of groupTag.tags whose uuid matches
        /// replaceTag. Returns false when that tag is not in the list or its new name is rejected.
        /// In mode 0 a rejected name returns before the description, device or address is touched,
        /// so nothing changes. Each field replaces every occurrence, ignoring case.
        /// </summary>
        private bool ReplaceNext(GroupTag groupTag, Tagbase replaceTag, string findWhat, string replaceWith)
        {
            int ix = groupTag.tags.FindIndex(s => s.uuid == replaceTag.uuid);
            if (ix < 0)
            {
                return false;
            }

            // Every field below matches the find text literally, as the search does: "A.1" does
            // not match "AB1".
            findWhat = Regex.Escape(findWhat);

            string strReplace = string.Empty;            

            if (cboSearchBy.SelectedIndex == 0 || cboSearchBy.SelectedIndex == 1)
            {   //Name
                // The find text is matched ignoring case, as the search does, and the replace text
                // is upper-cased. For example, find "abc" with replace "x" turns "ABC_1" and
                // "abc_1" into "X_1". The other fields below keep the replace text as typed.
                strReplace = Regex.Replace(replaceTag.tagName, findWhat, replaceWith.ToUpper(), RegexOptions.IgnoreCase);
                // The name is checked after replacement. For example, if the group already holds
                // "X_1", renaming "ABC_1" to "X_1" fails.
                if (checkReplaceTagName(groupTag, replaceTag.tagName, strReplace))
                {
                    groupTag.tags[ix].tagName = strReplace;
                    // A group tag's name is also held in TagDbEditor._group, found there by uuid
                    // and kept in step here.
                    if (replaceTag is GroupTag)
                    {

                        //record new tag name
                        int n = TagDbEditor._group.FindIndex(s => s.uuid == replaceTag.uuid);
                        TagDbEditor._group[n].tagName = groupTag.tags[ix].tagName;
                    }
                }
                else
                {
                    return false;                    
                }
            }

            if (cboSearchBy.SelectedIndex == 0 || cboSearchBy.SelectedIndex == 2)
            {  //Description
                strReplace = Regex.Replace(replaceTag.description, findWhat, replaceWith, RegexOptions.IgnoreCase);
                groupTag.tags[ix].description = strReplace;
            }

            // Device is rewritten in modes 0 and 3 and address in modes 0 and 4. Tags that are not
            // digital, analog or string tags have none of these fields and are skipped here.
            if (cboSearchBy.SelectedIndex == 0 || cboSearchBy.SelectedIndex == 3 || cboSearchBy.SelectedIndex == 4 || cboSearchBy.SelectedIndex == 5)
            {
                if (replaceTag is DigitalTag)
                {
                    DigitalTag resTag = replaceTag as DigitalTag;
                    if (cboSearchBy.SelectedIndex != 4 && cboSearchBy.SelectedIndex != 5)
                    {    //Device
                        strReplace = Regex.Replace(resTag.device, findWhat, replaceWith, RegexOptions.IgnoreCase);
                        ((DigitalTag)groupTag.tags[ix]).device = strReplace;
                    }

                    if (cboSearchBy.SelectedIndex != 3 && cboSearchBy.SelectedIndex != 5)
                    {   //Property
                        strReplace = Regex.Replace(resTag.address, findWhat, replaceWith, RegexOptions.IgnoreCase);
                        ((DigitalTag)groupTag.tags[ix]).address = strReplace;
                    }

                    // Only in mode 5: any replace text other than "0" sets isRealTag to true, and
                    // "0" sets it to false.
                    if (cboSearchBy.SelectedIndex == 5)
                    {
                        ((DigitalTag)groupTag.tags[ix]).isRealTag = replaceWith.Equals("0") ? false : true;
                    }
                }
                else if (replaceTag is AnalogTag)
                {
                    AnalogTag resTag = replaceTag as AnalogTag;

                    if (cboSearchBy.SelectedIndex != 4 && cboSearchBy.SelectedIndex != 5)
                    {   //Device
                        strReplace = Regex.Replace(resTag.device, findWhat, replaceWith, RegexOptions.IgnoreCase);
                        ((AnalogTag)groupTag.tags[ix]).device = strReplace;
                    }

                    if (cboSearchBy.SelectedIndex != 3 && cboSearchBy.SelectedIndex != 5)
                    {   //Property
                        strReplace = Regex.Replace(resTag.address, findWhat, replaceWith, RegexOptions.IgnoreCase);
                        ((AnalogTag)groupTag.tags[ix]).address = strReplace;
                    }

                    if (cboSearchBy.SelectedIndex == 5)
                    {
                        ((AnalogTag)groupTag.tags[ix]).isRealTag = replaceWith.Equals("0") ? false : true;
                    }
                }
                else if (replaceTag is StringTag)
                {
                    StringTag resTag = replaceTag as StringTag;

                    if (cboSearchBy.SelectedIndex != 4 && cboSearchBy.SelectedIndex != 5)
                    {   //Device
                        strReplace = Regex.Replace(resTag.device, findWhat, replaceWith, RegexOptions.IgnoreCase);
                        ((StringTag)groupTag.tags[ix]).device = strReplace;
                    }

                    if (cboSearchBy.SelectedIndex != 3 && cboSearchBy.SelectedIndex != 5)
                    {   //Property
                        strReplace = Regex.Replace(resTag.address, findWhat, replaceWith, RegexOptions.IgnoreCase);
                        ((StringTag)groupTag.tags[ix]).address = strReplace;
                    }

                    if (cboSearchBy.SelectedIndex == 5)
                    {
                        ((StringTag)groupTag.tags[ix]).isRealTag = replaceWith.Equals("0") ? false : true;
                    }
                }
            }

            // Only successful replaces are counted, so failures inside Replace All do not show in
            // its total.
            nReplaceCount++;
            return true;
        }

        /// <summary>
        /// Clears the position and the count, applies the same empty and identical-text guards as
        /// Replace, then replaces throughout the chosen group and reports how many tags changed.
        /// </summary>
        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            currentPosID = string.Empty;
            nReplaceCount = 0;

            string strFindWhat = this.cboFindWhat.Text;
            string strReplaceWith = this.cboReplaceWith.Text;

            if (strFindWhat.Equals(string.Empty))
            {
                this.cboFindWhat.Focus();
                return;
            }

            if (strFindWhat.Equals(strReplaceWith))
            {
                return;
            }

            // Only the replace history is updated here; the find text enters its history only
            // through FindNext.
            SetReplaceWithStringList(strReplaceWith, strPreReplaceWith);
            strPreReplaceWith = strReplaceWith;

            GroupTag replaceGroup = _findGroup;
            int byItem = cboSearchBy.SelectedIndex;
            int findArea = cboLookIn.SelectedIndex;
            ReplaceAll(replaceGroup, strFindWhat, strReplaceWith, byItem, findArea);
            // The trees are refreshed from the group where the replace began.
            TagDbEditor.RefreshReplaceData(groupTree, tagTree, replaceGroup);
            if (nReplaceCount > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(Program.resManager.GetString("Msg_Replace_All_Tags"), nReplaceCount));
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Program.resManager.GetString("Msg_No_More_Tag_to_Replace"),
                Program.resManager.GetString("Msg_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            _bModified = true;
        }


        /// <summary>
        /// Visits each entry of groupTag.tags, tests the field chosen by byItem with a
        /// case-insensitive substring search and hands matches to ReplaceNext, ignoring its result.
        /// When findArea is not 1, each child GroupTag is then walked the same way after its own
        /// entry has been checked.
        /// </summary>
        private void ReplaceAll(GroupTag groupTag, string findWhat, string replaceWith, int byItem, int findArea)
        {
            string resDevice = string.Empty;
            string resAddress = string.Empty;
            bool resRealTag = false;

            foreach (Tagbase tagBase in groupTag.tags)
            {
                // Device, address and flag are read only in the modes that use them. Other tag
                // kinds get empty strings and false, so they never match in modes 3 or 4, since
                // the caller rules out empty find text.
                if (byItem == 0 || byItem == 3 || byItem == 4 || byItem == 5)
                {
                    if (tagBase is DigitalTag)
                    {
                        DigitalTag resTag = tagBase as DigitalTag;
                        resDevice = resTag.device;
                        resAddress = resTag.address;
                        resRealTag = resTag.isRealTag;
                    }
                    else if (tagBase is AnalogTag)
                    {
                        AnalogTag resTag = tagBase as AnalogTag;
                        resDevice = resTag.device;
                        resAddress = resTag.address;
                        resRealTag = resTag.isRealTag;
                    }
                    else if (tagBase is StringTag)
                    {
                        StringTag resTag = tagBase as StringTag;
                        resDevice = resTag.device;
                        resAddress = resTag.address;
                        resRealTag = resTag.isRealTag;
                    }
                    else
                    {
                        resDevice = string.Empty;
                        resAddress = string.Empty;
                        resRealTag = false;
                    }
                }

                // Mode 0 replaces when any of the four fields contains the text, and ReplaceNext
                // then rewrites all four, including the name.
                if (byItem == 0)
                {
                    if (tagBase.tagName.IndexOf(findWhat, StringComparison.OrdinalIgnoreCase) >= 0
                        || tagBase.description.IndexOf(findWhat, StringComparison.OrdinalIgnoreCase) >= 0
                        || resDevice.IndexOf(findWhat, StringComparison.OrdinalIgnoreCase) >= 0
                        || resAddress.IndexOf(findWhat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        ReplaceNext(groupTag, tagBase, findWhat, replaceWith);
                    }
                }
                else  if (byItem == 1)
                {
                    if (tagBase.tagName.IndexOf(findWhat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        ReplaceNext(groupTag, tagBase, findWhat, replaceWith);
                    }
                }
                else if (byItem == 2)
                {
                    if (tagBase.description.IndexOf(findWhat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        ReplaceNext(groupTag, tagBase, findWhat, replaceWith);
                    }
                }
                else if (byItem == 3)
                {
                    if (resDevice.IndexOf(findWhat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        ReplaceNext(groupTag, tagBase, findWhat, replaceWith);
                    }
                }
                else if (byItem == 4)
                {
                    if (resAddress.IndexOf(findWhat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        ReplaceNext(groupTag, tagBase, findWhat, replaceWith);
                    }
                }
                else if (byItem == 5)   //RealTag
                {
                    // Mode 5 acts only on tags with both a device and an address, and treats the
                    // find text as a flag value: "0" selects tags whose isRealTag is false, "1"
                    // those where it is true, and other text matches none. For example, find "0"
                    // with replace "1" sets the flag on each such tag that had it cleared.
                    if (!resDevice.Equals("") && !resAddress.Equals(""))  //Check interface tag
                    {
                        if (findWhat.Equals("0") && resRealTag.Equals(false))
                        {
                            ReplaceNext(groupTag, tagBase, findWhat, replaceWith);
                        }
                        else if (findWhat.Equals("1") && resRealTag.Equals(true))
                        {
                            ReplaceNext(groupTag, tagBase, findWhat, replaceWith);
                        }
                    }
                }

                if (findArea != 1)
                {
                    GroupTag tag = tagBase as GroupTag;
                    if (tag != null)
                    {
                        ReplaceAll(tag, findWhat, replaceWith, byItem, findArea);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts replaceName only if its first character fails IsNumChar, every character is a
        /// letter, digit or underscore, and, when the name changes, no entry in groupTag.tags
        /// already holds it with the same case. An empty name passes all three tests, and an
        /// unchanged name skips the duplicate scan.
        /// </summary>
        private bool checkReplaceTagName(GroupTag groupTag, string findName, string replaceName)
        {
            if (!replaceName.Equals("") && IsNumChar(replaceName[0]))
            {
                return false;
            }

            // \p{L} admits letters of any script, so "測試_1" passes while "A-1" and "A 1" do not.
            if (!Regex.IsMatch(replaceName, @"^[\p{L}0-9_]*$"))
            {
                return false;
            }
            if (!Object.Equals(findName, replaceName))
            {
                foreach (Tagbase tagBase in groupTag.tags)
                {
                    if (Object.Equals(replaceName, tagBase.tagName))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog, returning OK whether or not
        /// anything changed.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Changing the field being searched discards the position so the next search starts over.
        /// </summary>
        private void cboSearchBy_Properties_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPosID = string.Empty;
        }

        private void cboLookIn_Properties_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit cboArea = sender as DevExpress.XtraEditors.ComboBoxEdit;
            // SelectedIndex -1 means no item is chosen, and _findGroup is then left as it was.
            if (cboArea.SelectedIndex != -1)
            {
                SetFindArea(cboArea);
            }
        }
        
       /// <summary>
       /// Index 0 searches from the base group, and 1 and 2 both use the selected group even when
       /// its tagName is null, unlike the constructor's choice. The position is cleared either way.
       /// </summary>
       private void SetFindArea(DevExpress.XtraEditors.ComboBoxEdit cboArea)
        {
            int findArea = cboArea.SelectedIndex;

            //Find in All Groups
            if (findArea.Equals(0))
            {
                _findGroup = _findBase;
            }

            //Find in Selected Groups, Find in Selected Group
            if (findArea.Equals(1) || findArea.Equals(2))
            {
                _findGroup = _findSelected;
            }
            currentPosID = string.Empty;
        }

       #region String List

       /// <summary>
       /// Keeps the find history most-recent-first with at most ten entries, editing
       /// Database.FindWhatStr and the combo items together at the same index. Text equal to the
       /// previous call's is skipped, and an existing copy is moved to the front. Example: with ten
       /// entries and new text, index 9 is dropped and the text inserted at 0, leaving ten. With
       /// the text already at index 4, that copy is removed, leaving nine, and nothing else is
       /// dropped.
       /// </summary>
       private void SetFindWhatStringList(string findWhat, string oldFind)
       {
           if (oldFind == findWhat)
               return;

           int count = Database.FindWhatStr.Count;
           for (int i = 0; i < count; i++)
           {
               if (Database.FindWhatStr[i].Equals(findWhat))
               {
                   Database.FindWhatStr.Remove(Database.FindWhatStr[i]);
                   cboFindWhat.Properties.Items.RemoveAt(i);
                   count = count - 1;
                   break;
               }
           }
           // count was lowered after a removal, so a full list that already held the text is not
           // trimmed a second time.
           if (count >= 10)
           {
               Database.FindWhatStr.Remove(Database.FindWhatStr[9]);
               cboFindWhat.Properties.Items.RemoveAt(9);
           }
           Database.FindWhatStr.Insert(0, findWhat);
           cboFindWhat.Properties.Items.Insert(0, findWhat);
       }

       /// <summary>
       /// Same rules as SetFindWhatStringList, applied to Database.ReplaceWithStr and the replace
       /// combo.
       /// </summary>
       private void SetReplaceWithStringList(string replaceWith, string oldReplace)
       {
           if (oldReplace == replaceWith)
               return;

           int count = Database.ReplaceWithStr.Count;
           for (int i = 0; i < count; i++)
           {
               if (Database.ReplaceWithStr[i].Equals(replaceWith))
               {
                   Database.ReplaceWithStr.Remove(Database.ReplaceWithStr[i]);
                   cboReplaceWith.Properties.Items.RemoveAt(i);
                   count = count - 1;
                   break;
               }
           }
           if (count >= 10)
           {
               Database.ReplaceWithStr.Remove(Database.ReplaceWithStr[9]);
               cboReplaceWith.Properties.Items.RemoveAt(9);
           }
           Database.ReplaceWithStr.Insert(0, replaceWith);
           cboReplaceWith.Properties.Items.Insert(0, replaceWith);
       }
       #endregion   // End of String List
    }
}
