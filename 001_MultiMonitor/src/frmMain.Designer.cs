namespace MultiMonitor
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.gbPreview = new System.Windows.Forms.GroupBox();
            this.lblMonitor = new System.Windows.Forms.Label();
            this.btnIdentify = new System.Windows.Forms.Button();
            this.btnError = new System.Windows.Forms.Button();
            this.pnPreview = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbSetStartingPage = new System.Windows.Forms.GroupBox();
            this.lstMonitors = new MultiMonitor.MyListView();
            this.colNo = new System.Windows.Forms.ColumnHeader();
            this.colStartingPage = new System.Windows.Forms.ColumnHeader();
            this.lblCount = new System.Windows.Forms.Label();
            this.nudMonitor = new System.Windows.Forms.NumericUpDown();
            this.lblPrjPath = new System.Windows.Forms.Label();
            this.txtPrjPath = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.tabSetting = new System.Windows.Forms.TabControl();
            this.pgMultiMonitor = new System.Windows.Forms.TabPage();
            this.gbPreview.SuspendLayout();
            this.gbSetStartingPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitor)).BeginInit();
            this.tabSetting.SuspendLayout();
            this.pgMultiMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPreview
            // 
            this.gbPreview.Controls.Add(this.lblMonitor);
            this.gbPreview.Controls.Add(this.btnIdentify);
            this.gbPreview.Controls.Add(this.btnError);
            this.gbPreview.Controls.Add(this.pnPreview);
            resources.ApplyResources(this.gbPreview, "gbPreview");
            this.gbPreview.Name = "gbPreview";
            this.gbPreview.TabStop = false;
            // 
            // lblMonitor
            // 
            resources.ApplyResources(this.lblMonitor, "lblMonitor");
            this.lblMonitor.ForeColor = System.Drawing.Color.Red;
            this.lblMonitor.Name = "lblMonitor";
            // 
            // btnIdentify
            // 
            resources.ApplyResources(this.btnIdentify, "btnIdentify");
            this.btnIdentify.Name = "btnIdentify";
            this.btnIdentify.UseVisualStyleBackColor = true;
            this.btnIdentify.Click += new System.EventHandler(this.OnIdentifyBtnClick);
            // 
            // btnError
            // 
            resources.ApplyResources(this.btnError, "btnError");
            this.btnError.Name = "btnError";
            this.btnError.UseVisualStyleBackColor = true;
            this.btnError.Click += new System.EventHandler(this.btnError_Click);
            // 
            // pnPreview
            // 
            resources.ApplyResources(this.pnPreview, "pnPreview");
            this.pnPreview.BackColor = System.Drawing.Color.Black;
            this.pnPreview.Name = "pnPreview";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbSetStartingPage
            // 
            this.gbSetStartingPage.Controls.Add(this.lstMonitors);
            this.gbSetStartingPage.Controls.Add(this.lblCount);
            this.gbSetStartingPage.Controls.Add(this.nudMonitor);
            resources.ApplyResources(this.gbSetStartingPage, "gbSetStartingPage");
            this.gbSetStartingPage.Name = "gbSetStartingPage";
            this.gbSetStartingPage.TabStop = false;
            // 
            // lstMonitors
            // 
            this.lstMonitors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstMonitors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNo,
            this.colStartingPage});
            resources.ApplyResources(this.lstMonitors, "lstMonitors");
            this.lstMonitors.FullRowSelect = true;
            this.lstMonitors.GridLines = true;
            this.lstMonitors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstMonitors.HideSelection = false;
            this.lstMonitors.MultiSelect = false;
            this.lstMonitors.Name = "lstMonitors";
            this.lstMonitors.UseCompatibleStateImageBehavior = false;
            this.lstMonitors.View = System.Windows.Forms.View.Details;
            // 
            // colNo
            // 
            resources.ApplyResources(this.colNo, "colNo");
            // 
            // colStartingPage
            // 
            resources.ApplyResources(this.colStartingPage, "colStartingPage");
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            // 
            // nudMonitor
            // 
            resources.ApplyResources(this.nudMonitor, "nudMonitor");
            this.nudMonitor.Name = "nudMonitor";
            this.nudMonitor.ValueChanged += new System.EventHandler(this.nudMonitor_ValueChanged);
            // 
            // lblPrjPath
            // 
            resources.ApplyResources(this.lblPrjPath, "lblPrjPath");
            this.lblPrjPath.Name = "lblPrjPath";
            // 
            // txtPrjPath
            // 
            resources.ApplyResources(this.txtPrjPath, "txtPrjPath");
            this.txtPrjPath.Name = "txtPrjPath";
            this.txtPrjPath.ReadOnly = true;
            // 
            // btnFolder
            // 
            resources.ApplyResources(this.btnFolder, "btnFolder");
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.pgMultiMonitor);
            resources.ApplyResources(this.tabSetting, "tabSetting");
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.SelectedIndex = 0;
            // 
            // pgMultiMonitor
            // 
            this.pgMultiMonitor.Controls.Add(this.gbPreview);
            this.pgMultiMonitor.Controls.Add(this.gbSetStartingPage);
            resources.ApplyResources(this.pgMultiMonitor, "pgMultiMonitor");
            this.pgMultiMonitor.Name = "pgMultiMonitor";
            this.pgMultiMonitor.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabSetting);
            this.Controls.Add(this.txtPrjPath);
            this.Controls.Add(this.lblPrjPath);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.gbPreview.ResumeLayout(false);
            this.gbPreview.PerformLayout();
            this.gbSetStartingPage.ResumeLayout(false);
            this.gbSetStartingPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitor)).EndInit();
            this.tabSetting.ResumeLayout(false);
            this.pgMultiMonitor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
