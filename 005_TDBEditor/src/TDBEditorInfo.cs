/*
 * Counts the tags in the tree under _baseGroup and shows the totals in ten value labels. A caller
 * sets _baseGroup and then calls InitTagCnt. InitTagCnt clears every counter and passes each
 * direct child to CalcTagCnt, which recurses into groups. It then calls SetValues to copy the
 * totals into the labels. When _baseGroup is null, the counters are cleared but the labels keep
 * whatever text they already had.
 */
using System.ComponentModel;
using System.Windows.Forms;
using TDBEditor.Properties;

namespace TDBEditor
{
  public class TDBEditorInfo : DevExpress.XtraEditors.XtraForm
  {
		/// <summary>
		/// This is a struct held in a field, so the this.tagCnts.x++ writes change it in place;
		/// counting into a local copy would leave the field untouched.
		/// </summary>
		public TagCnts tagCnts;
		/// <summary>
		/// Root of the walk; only its descendants are counted, never the root group itself.
		/// </summary>
		public Database.GroupTag _baseGroup;

        public TDBEditorInfo()
		{
			InitializeComponent();
			MinimizeBox = false;
			MaximizeBox = false;
		}

		/// <summary>
		/// Zeroing first keeps repeated calls from adding onto the previous totals.
		/// </summary>
		public void InitTagCnt()
		{
			this.tagCnts.totalTagCnt = 0;
			this.tagCnts.groupTagCnt = 0;
			this.tagCnts.digitalTagCnt = 0;
			this.tagCnts.analogTagCnt = 0;
			this.tagCnts.stringTagCnt = 0;
			this.tagCnts.digitalAlarmCnt = 0;
			this.tagCnts.analogAlarmCnt = 0;
			this.tagCnts.loggingCnt = 0;
			this.tagCnts.realTagCnt = 0;
			this.tagCnts.virtualTagCnt = 0;
			if (this._baseGroup != null)
			{
                foreach (Database.Tagbase sdbTag in this._baseGroup.tags)
				{
					this.CalcTagCnt(sdbTag);
				}
                this.SetValues();
			}
		}

        /// <summary>
        /// Adds one to the total for every node. Group nodes go into groupTagCnt and recurse, but
        /// never into the real or virtual counts. For example, a digital tag with an alarm,
        /// logModel "A" and an empty device gives total 1, digital 1, digitalAlarm 1, logging 1 and
        /// virtual 1.
        /// </summary>
        public void CalcTagCnt(Database.Tagbase pTag)
		{
			this.tagCnts.totalTagCnt++;
			// The type string picks both the counter and the cast, so it must match the concrete
			// class of the node.
			if (pTag.type == "group")
			{
				this.tagCnts.groupTagCnt++;
                foreach (Database.Tagbase sdbTag in ((Database.GroupTag)pTag).tags)
				{
					this.CalcTagCnt(sdbTag);
				}
				return;
			}
			if (pTag.type == "digital")
			{
				this.tagCnts.digitalTagCnt++;
                Database.DigitalTag sdbdtag = (Database.DigitalTag)pTag;
                if (sdbdtag.digitalAlarm != null)
				{
					this.tagCnts.digitalAlarmCnt++;
				}
                // Logging is counted only when logModel is neither null nor empty.
                if (sdbdtag.logModel != null && sdbdtag.logModel != string.Empty)
				{
					this.tagCnts.loggingCnt++;
				}
                // A tag is real only when it has a non-empty device and isRealTag is set; every
                // other case counts as virtual. So for each non-group tag exactly one of real or
                // virtual grows.
                if (sdbdtag.device != null && sdbdtag.device != string.Empty)
				{
                    if (sdbdtag.isRealTag)
					{
						this.tagCnts.realTagCnt++;
						return;
					}
					this.tagCnts.virtualTagCnt++;
					return;
				}
				else
				{
					this.tagCnts.virtualTagCnt++;
					return;
				}
            }
			if (pTag.type == "analog")
			{
				this.tagCnts.analogTagCnt++;
                Database.AnalogTag sdbAtag = (Database.AnalogTag)pTag;
                if (sdbAtag.analogAlarm != null)
				{
					this.tagCnts.analogAlarmCnt++;
				}
                if (sdbAtag.logModel != null && sdbAtag.logModel != string.Empty)
				{
					this.tagCnts.loggingCnt++;
				}
                if (sdbAtag.device != null && sdbAtag.device != string.Empty)
				{
                    if (sdbAtag.isRealTag)
					{
						this.tagCnts.realTagCnt++;
						return;
					}
					this.tagCnts.virtualTagCnt++;
					return;
				}
				else
				{
					this.tagCnts.virtualTagCnt++;
					return;
				}
            }
			// Any type other than group, digital or analog reaches this point and is cast to
			// StringTag. String tags add no alarm or logging counts.
			this.tagCnts.stringTagCnt++;
            Database.StringTag sdbStag = (Database.StringTag)pTag;
            if (sdbStag.device != null && sdbStag.device != string.Empty)
			{
                if (sdbStag.isRealTag)
				{
					this.tagCnts.realTagCnt++;
					return;
				}
				this.tagCnts.virtualTagCnt++;
				return;
			}
			else
			{
				this.tagCnts.virtualTagCnt++;
			}
		}

        /// <summary>
        /// The label order differs from the struct field order: lblValue6 and lblValue7 show real
        /// and virtual, and lblValue8 to lblValue10 show the alarm and logging counts.
        /// </summary>
        public void SetValues()
		{
            this.lblValue1.Text = this.tagCnts.totalTagCnt.ToString();
			this.lblValue2.Text = this.tagCnts.groupTagCnt.ToString();
            this.lblValue3.Text = this.tagCnts.digitalTagCnt.ToString();
            this.lblValue4.Text = this.tagCnts.analogTagCnt.ToString();
            this.lblValue5.Text = this.tagCnts.stringTagCnt.ToString();
            this.lblValue6.Text = this.tagCnts.realTagCnt.ToString();
            this.lblValue7.Text = this.tagCnts.virtualTagCnt.ToString();
            this.lblValue8.Text = this.tagCnts.digitalAlarmCnt.ToString();
            this.lblValue9.Text = this.tagCnts.analogAlarmCnt.ToString();
            this.lblValue10.Text = this.tagCnts.loggingCnt.ToString();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Plain counters that InitTagCnt resets and CalcTagCnt fills; none of them is ever
        /// decremented.
        /// </summary>
        public struct TagCnts
        {
            public int totalTagCnt; // 태그 갯수
            public int groupTagCnt; // 그룹 태그 갯수
            public int digitalTagCnt; // 디지털 태그 갯수
            public int analogTagCnt; // 아날로그 태그 갯수
            public int stringTagCnt; // 문자열 태그 갯수
            public int digitalAlarmCnt; // 디지털 경보 메시지
            public int analogAlarmCnt; // 아날로그 경보 상하한
            public int loggingCnt; // 로그 설정
            public int realTagCnt; // 현장 태그 갯수
            public int virtualTagCnt; // 가공 태그 갯수
        }


        #region Windows Form Designer generated code

        private System.Windows.Forms.Label lblTotalTag;
        private System.Windows.Forms.Label lblGroupTag;
        private System.Windows.Forms.Label lblDigitalTag;
        private System.Windows.Forms.Label lblAnalogTag;
        private System.Windows.Forms.Label lblStringTag;
        private System.Windows.Forms.Label lblRealTag;
        private System.Windows.Forms.Label lblVirtualTag;
        private System.Windows.Forms.Label lblDigitalAlarm;
        private System.Windows.Forms.Label lblAnalogAlarm;
        private System.Windows.Forms.Label lblDataLog;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label lblValue10;
        private System.Windows.Forms.Label lblValue9;
        private System.Windows.Forms.Label lblValue8;
        private System.Windows.Forms.Label lblValue7;
        private System.Windows.Forms.Label lblValue6;
        private System.Windows.Forms.Label lblValue5;
        private System.Windows.Forms.Label lblValue4;
        private System.Windows.Forms.Label lblValue3;
        private System.Windows.Forms.Label lblValue2;
        private System.Windows.Forms.Label lblValue1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright1;
        private System.Windows.Forms.Label lblCopyright2;

        private IContainer components;

        /// <summary>
        /// Text, position and size come from the form's resources through ApplyResources, keyed by
        /// each control's name. BeginInit and SuspendLayout are paired with EndInit and
        /// ResumeLayout at the end, so layout runs once after all controls are set up.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDBEditorInfo));
            this.lblTotalTag = new System.Windows.Forms.Label();
            this.lblGroupTag = new System.Windows.Forms.Label();
            this.lblDigitalTag = new System.Windows.Forms.Label();
            this.lblAnalogTag = new System.Windows.Forms.Label();
            this.lblStringTag = new System.Windows.Forms.Label();
            this.lblRealTag = new System.Windows.Forms.Label();
            this.lblVirtualTag = new System.Windows.Forms.Label();
            this.lblDigitalAlarm = new System.Windows.Forms.Label();
            this.lblAnalogAlarm = new System.Windows.Forms.Label();
            this.lblDataLog = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lblValue10 = new System.Windows.Forms.Label();
            this.lblValue9 = new System.Windows.Forms.Label();
            this.lblValue8 = new System.Windows.Forms.Label();
            this.lblValue7 = new System.Windows.Forms.Label();
            this.lblValue6 = new System.Windows.Forms.Label();
            this.lblValue5 = new System.Windows.Forms.Label();
            this.lblValue4 = new System.Windows.Forms.Label();
            this.lblValue3 = new System.Windows.Forms.Label();
            this.lblValue2 = new System.Windows.Forms.Label();
            this.lblValue1 = new System.Windows.Forms.Label();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright1 = new System.Windows.Forms.Label();
            this.lblCopyright2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.lblTotalTag, "lblTotalTag");
            this.lblTotalTag.Name = "lblTotalTag";

            resources.ApplyResources(this.lblGroupTag, "lblGroupTag");
            this.lblGroupTag.Name = "lblGroupTag";

            resources.ApplyResources(this.lblDigitalTag, "lblDigitalTag");
            this.lblDigitalTag.Name = "lblDigitalTag";

            resources.ApplyResources(this.lblAnalogTag, "lblAnalogTag");
            this.lblAnalogTag.Name = "lblAnalogTag";

            resources.ApplyResources(this.lblStringTag, "lblStringTag");
            this.lblStringTag.Name = "lblStringTag";

            resources.ApplyResources(this.lblRealTag, "lblRealTag");
            this.lblRealTag.Name = "lblRealTag";

            resources.ApplyResources(this.lblVirtualTag, "lblVirtualTag");
            this.lblVirtualTag.Name = "lblVirtualTag";

            resources.ApplyResources(this.lblDigitalAlarm, "lblDigitalAlarm");
            this.lblDigitalAlarm.Name = "lblDigitalAlarm";

            resources.ApplyResources(this.lblAnalogAlarm, "lblAnalogAlarm");
            this.lblAnalogAlarm.Name = "lblAnalogAlarm";

            resources.ApplyResources(this.lblDataLog, "lblDataLog");
            this.lblDataLog.Name = "lblDataLog";

            this.groupControl1.Controls.Add(this.lblValue10);
            this.groupControl1.Controls.Add(this.lblValue9);
            this.groupControl1.Controls.Add(this.lblValue8);
            this.groupControl1.Controls.Add(this.lblValue7);
            this.groupControl1.Controls.Add(this.lblValue6);
            this.groupControl1.Controls.Add(this.lblValue5);
            this.groupControl1.Controls.Add(this.lblValue4);
            this.groupControl1.Controls.Add(this.lblValue3);
            this.groupControl1.Controls.Add(this.lblValue2);
            this.groupControl1.Controls.Add(this.lblValue1);
            this.groupControl1.Controls.Add(this.lblTotalTag);
            this.groupControl1.Controls.Add(this.lblDataLog);
            this.groupControl1.Controls.Add(this.lblGroupTag);
            this.groupControl1.Controls.Add(this.lblAnalogAlarm);
            this.groupControl1.Controls.Add(this.lblDigitalTag);
            this.groupControl1.Controls.Add(this.lblDigitalAlarm);
            this.groupControl1.Controls.Add(this.lblAnalogTag);
            this.groupControl1.Controls.Add(this.lblVirtualTag);
            this.groupControl1.Controls.Add(this.lblStringTag);
            this.groupControl1.Controls.Add(this.lblRealTag);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";

            resources.ApplyResources(this.lblValue10, "lblValue10");
            this.lblValue10.Name = "lblValue10";

            resources.ApplyResources(this.lblValue9, "lblValue9");
            this.lblValue9.Name = "lblValue9";

            resources.ApplyResources(this.lblValue8, "lblValue8");
            this.lblValue8.Name = "lblValue8";

            resources.ApplyResources(this.lblValue7, "lblValue7");
            this.lblValue7.Name = "lblValue7";

            resources.ApplyResources(this.lblValue6, "lblValue6");
            this.lblValue6.Name = "lblValue6";

            resources.ApplyResources(this.lblValue5, "lblValue5");
            this.lblValue5.Name = "lblValue5";

            resources.ApplyResources(this.lblValue4, "lblValue4");
            this.lblValue4.Name = "lblValue4";

            resources.ApplyResources(this.lblValue3, "lblValue3");
            this.lblValue3.Name = "lblValue3";

            resources.ApplyResources(this.lblValue2, "lblValue2");
            this.lblValue2.Name = "lblValue2";

            resources.ApplyResources(this.lblValue1, "lblValue1");
            this.lblValue1.Name = "lblValue1";

            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.EditValue = global::TDBEditor.Properties.Resources.Database;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;

            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";

            resources.ApplyResources(this.lblCopyright1, "lblCopyright1");
            this.lblCopyright1.Name = "lblCopyright1";

            resources.ApplyResources(this.lblCopyright2, "lblCopyright2");
            this.lblCopyright2.Name = "lblCopyright2";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCopyright2);
            this.Controls.Add(this.lblCopyright1);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.groupControl1);
            this.IconOptions.ShowIcon = false;
            this.IconOptions.SvgImage = global::TDBEditor.Properties.Resources.DBInfo;
            this.Name = "TDBEditorInfo";

            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
