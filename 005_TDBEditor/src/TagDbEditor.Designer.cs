namespace TDBEditor
{
    partial class TagDbEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagDbEditor));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnAddDigitalTag = new System.Windows.Forms.ToolStripButton();
            this.btnAddAnalogTag = new System.Windows.Forms.ToolStripButton();
            this.btnAddStringTag = new System.Windows.Forms.ToolStripButton();
            this.btnEditTag = new System.Windows.Forms.ToolStripButton();
            this.btnFindReplace = new System.Windows.Forms.ToolStripButton();
            this.btnInfo = new System.Windows.Forms.ToolStripButton();
            this.groupTree = new DevExpress.XtraTreeList.TreeList();
            this.tagTree = new DevExpress.XtraTreeList.TreeList();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddDigitalTag,
            this.btnAddAnalogTag,
            this.btnAddStringTag,
            this.btnEditTag,
            this.btnFindReplace,
            this.btnInfo});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // btnAddDigitalTag
            // 
            this.btnAddDigitalTag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddDigitalTag.Name = "btnAddDigitalTag";
            this.btnAddDigitalTag.Click += new System.EventHandler(this.btnAddDigitalTag_Click);
            // 
            // btnAddAnalogTag
            // 
            this.btnAddAnalogTag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddAnalogTag.Name = "btnAddAnalogTag";
            this.btnAddAnalogTag.Click += new System.EventHandler(this.btnAddAnalogTag_Click);
            // 
            // btnAddStringTag
            // 
            this.btnAddStringTag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddStringTag.Name = "btnAddStringTag";
            this.btnAddStringTag.Click += new System.EventHandler(this.btnAddStringTag_Click);
            // 
            // btnEditTag
            // 
            this.btnEditTag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnEditTag.Name = "btnEditTag";
            this.btnEditTag.Click += new System.EventHandler(this.btnEditTag_Click);
            // 
            // btnFindReplace
            // 
            this.btnFindReplace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.btnFindReplace, "btnFindReplace");
            this.btnFindReplace.Name = "btnFindReplace";
            this.btnFindReplace.Click += new System.EventHandler(this.btnFindReplace_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.btnInfo, "btnInfo");
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // groupTree
            // 
            resources.ApplyResources(this.groupTree, "groupTree");
            this.groupTree.KeyFieldName = "uuid";
            this.groupTree.Name = "groupTree";
            this.groupTree.ParentFieldName = "groupID";
            this.groupTree.FocusedNodeChanged += new System.EventHandler(this.groupTree_FocusedNodeChanged);
            // 
            // tagTree
            // 
            resources.ApplyResources(this.tagTree, "tagTree");
            this.tagTree.KeyFieldName = "uuid";
            this.tagTree.Name = "tagTree";
            this.tagTree.ParentFieldName = "groupID";
            // 
            // TagDbEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tagTree);
            this.Controls.Add(this.groupTree);
            this.Controls.Add(this.toolStrip);
            this.Name = "TagDbEditor";
            this.Load += new System.EventHandler(this.TagDbEditor_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnAddDigitalTag;
        private System.Windows.Forms.ToolStripButton btnAddAnalogTag;
        private System.Windows.Forms.ToolStripButton btnAddStringTag;
        private System.Windows.Forms.ToolStripButton btnEditTag;
        private System.Windows.Forms.ToolStripButton btnFindReplace;
        private System.Windows.Forms.ToolStripButton btnInfo;
        private DevExpress.XtraTreeList.TreeList groupTree;
        private DevExpress.XtraTreeList.TreeList tagTree;
    }
}
