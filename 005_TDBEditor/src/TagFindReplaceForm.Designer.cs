namespace TDBEditor
{
    partial class TagFindReplaceForm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagFindReplaceForm));
      this.lblFindWhat = new System.Windows.Forms.Label();
      this.lblReplaceWith = new System.Windows.Forms.Label();
      this.lblLookIn = new System.Windows.Forms.Label();
      this.lblSearch = new System.Windows.Forms.Label();
      this.cboFindWhat = new DevExpress.XtraEditors.ComboBoxEdit();
      this.cboReplaceWith = new DevExpress.XtraEditors.ComboBoxEdit();
      this.cboLookIn = new DevExpress.XtraEditors.ComboBoxEdit();
      this.cboSearchBy = new DevExpress.XtraEditors.ComboBoxEdit();
      this.btnFindNext = new DevExpress.XtraEditors.SimpleButton();
      this.btnReplace = new DevExpress.XtraEditors.SimpleButton();
      this.btnReplaceAll = new DevExpress.XtraEditors.SimpleButton();
      this.btnClose = new DevExpress.XtraEditors.SimpleButton();
      this.cboFindWhat.Properties.BeginInit();
      this.cboReplaceWith.Properties.BeginInit();
      this.cboLookIn.Properties.BeginInit();
      this.cboSearchBy.Properties.BeginInit();
      this.SuspendLayout();
      // 
      // lblFindWhat
      // 
      resources.ApplyResources(this.lblFindWhat, "lblFindWhat");
      this.lblFindWhat.Name = "lblFindWhat";
      // 
      // lblReplaceWith
      // 
      resources.ApplyResources(this.lblReplaceWith, "lblReplaceWith");
      this.lblReplaceWith.Name = "lblReplaceWith";
      // 
      // lblLookIn
      // 
      resources.ApplyResources(this.lblLookIn, "lblLookIn");
      this.lblLookIn.Name = "lblLookIn";
      // 
      // lblSearch
      // 
      resources.ApplyResources(this.lblSearch, "lblSearch");
      this.lblSearch.Name = "lblSearch";
      // 
      // cboFindWhat
      // 
      resources.ApplyResources(this.cboFindWhat, "cboFindWhat");
      this.cboFindWhat.Name = "cboFindWhat";
      this.cboFindWhat.Properties.Appearance.Options.UseFont = true;
      this.cboFindWhat.Properties.AutoComplete = false;
      this.cboFindWhat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboFindWhat.Properties.Buttons"))))});
      // 
      // cboReplaceWith
      // 
      resources.ApplyResources(this.cboReplaceWith, "cboReplaceWith");
      this.cboReplaceWith.Name = "cboReplaceWith";
      this.cboReplaceWith.Properties.Appearance.Options.UseFont = true;
      this.cboReplaceWith.Properties.AutoComplete = false;
      this.cboReplaceWith.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboReplaceWith.Properties.Buttons"))))});
      // 
      // cboLookIn
      // 
      resources.ApplyResources(this.cboLookIn, "cboLookIn");
      this.cboLookIn.Name = "cboLookIn";
      this.cboLookIn.Properties.Appearance.Options.UseFont = true;
      this.cboLookIn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboLookIn.Properties.Buttons"))))});
      this.cboLookIn.Properties.Items.AddRange(new object[] {
            resources.GetString("cboLookIn.Properties.Items"),
            resources.GetString("cboLookIn.Properties.Items1"),
            resources.GetString("cboLookIn.Properties.Items2")});
      this.cboLookIn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.cboLookIn.Properties.SelectedIndexChanged += new System.EventHandler(this.cboLookIn_Properties_SelectedIndexChanged);
      // 
      // cboSearchBy
      // 
      resources.ApplyResources(this.cboSearchBy, "cboSearchBy");
      this.cboSearchBy.Name = "cboSearchBy";
      this.cboSearchBy.Properties.Appearance.Options.UseFont = true;
      this.cboSearchBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSearchBy.Properties.Buttons"))))});
      this.cboSearchBy.Properties.Items.AddRange(new object[] {
            resources.GetString("cboSearchBy.Properties.Items"),
            resources.GetString("cboSearchBy.Properties.Items1"),
            resources.GetString("cboSearchBy.Properties.Items2"),
            resources.GetString("cboSearchBy.Properties.Items3"),
            resources.GetString("cboSearchBy.Properties.Items4"),
            resources.GetString("cboSearchBy.Properties.Items5")});
      this.cboSearchBy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.cboSearchBy.Properties.SelectedIndexChanged += new System.EventHandler(this.cboSearchBy_Properties_SelectedIndexChanged);
      // 
      // btnFindNext
      // 
      this.btnFindNext.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.btnFindNext, "btnFindNext");
      this.btnFindNext.Name = "btnFindNext";
      this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
      // 
      // btnReplace
      // 
      this.btnReplace.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.btnReplace, "btnReplace");
      this.btnReplace.Name = "btnReplace";
      this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
      // 
      // btnReplaceAll
      // 
      this.btnReplaceAll.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.btnReplaceAll, "btnReplaceAll");
      this.btnReplaceAll.Name = "btnReplaceAll";
      this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
      // 
      // btnClose
      // 
      this.btnClose.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.btnClose, "btnClose");
      this.btnClose.Name = "btnClose";
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // TagFindReplaceForm
      // 
      this.Appearance.Options.UseFont = true;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnReplaceAll);
      this.Controls.Add(this.btnReplace);
      this.Controls.Add(this.btnFindNext);
      this.Controls.Add(this.cboSearchBy);
      this.Controls.Add(this.cboLookIn);
      this.Controls.Add(this.cboReplaceWith);
      this.Controls.Add(this.cboFindWhat);
      this.Controls.Add(this.lblSearch);
      this.Controls.Add(this.lblLookIn);
      this.Controls.Add(this.lblReplaceWith);
      this.Controls.Add(this.lblFindWhat);
      this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("TagFindReplaceForm.IconOptions.SvgImage")));
      this.Name = "TagFindReplaceForm";
      this.Load += new System.EventHandler(this.TagFindReplaceForm_Load);
      this.cboFindWhat.Properties.EndInit();
      this.cboReplaceWith.Properties.EndInit();
      this.cboLookIn.Properties.EndInit();
      this.cboSearchBy.Properties.EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFindWhat;
        private System.Windows.Forms.Label lblReplaceWith;
        private System.Windows.Forms.Label lblLookIn;
        private System.Windows.Forms.Label lblSearch;
        private DevExpress.XtraEditors.ComboBoxEdit cboFindWhat;
        private DevExpress.XtraEditors.ComboBoxEdit cboReplaceWith;
        private DevExpress.XtraEditors.ComboBoxEdit cboLookIn;
        private DevExpress.XtraEditors.ComboBoxEdit cboSearchBy;
        private DevExpress.XtraEditors.SimpleButton btnFindNext;
        private DevExpress.XtraEditors.SimpleButton btnReplace;
        private DevExpress.XtraEditors.SimpleButton btnReplaceAll;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
