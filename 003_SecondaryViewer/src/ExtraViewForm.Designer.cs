namespace SecondaryViewer
{
    partial class ExtraViewForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtraViewForm));
            this.webPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.IconBt = new System.Windows.Forms.Button();
            this.backBt = new System.Windows.Forms.Button();
            this.refreshBt = new System.Windows.Forms.Button();
            this.forwardBt = new System.Windows.Forms.Button();
            this.ExitBt = new System.Windows.Forms.Button();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // webPanel
            // 
            resources.ApplyResources(this.webPanel, "webPanel");
            this.webPanel.Name = "webPanel";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.Desktop;
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.IconBt, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.backBt, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.ExitBt, 6, 0);
            this.tableLayoutPanel.Controls.Add(this.refreshBt, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.forwardBt, 4, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // IconBt
            // 
            resources.ApplyResources(this.IconBt, "IconBt");
            this.IconBt.BackColor = System.Drawing.SystemColors.Desktop;
            this.IconBt.BackgroundImage = global::SecondaryViewer.Properties.Resources.icon;
            this.IconBt.Name = "IconBt";
            this.IconBt.UseVisualStyleBackColor = false;
            this.IconBt.Click += new System.EventHandler(this.IconBt_Click);
            // 
            // backBt
            // 
            resources.ApplyResources(this.backBt, "backBt");
            this.backBt.BackgroundImage = global::SecondaryViewer.Properties.Resources.arrow_left;
            this.backBt.Name = "backBt";
            this.backBt.UseVisualStyleBackColor = true;
            this.backBt.Click += new System.EventHandler(this.backBt_Click);
            // 
            // refreshBt
            // 
            resources.ApplyResources(this.refreshBt, "refreshBt");
            this.refreshBt.BackgroundImage = global::SecondaryViewer.Properties.Resources.reset;
            this.refreshBt.Name = "refreshBt";
            this.refreshBt.UseVisualStyleBackColor = true;
            this.refreshBt.Click += new System.EventHandler(this.refreshBt_Click);
            // 
            // forwardBt
            // 
            resources.ApplyResources(this.forwardBt, "forwardBt");
            this.forwardBt.BackgroundImage = global::SecondaryViewer.Properties.Resources.arrow_right;
            this.forwardBt.Name = "forwardBt";
            this.forwardBt.UseVisualStyleBackColor = true;
            this.forwardBt.Click += new System.EventHandler(this.forwardBt_Click);
            // 
            // ExitBt
            // 
            resources.ApplyResources(this.ExitBt, "ExitBt");
            this.ExitBt.BackgroundImage = global::SecondaryViewer.Properties.Resources.shutdown;
            this.ExitBt.Name = "ExitBt";
            this.ExitBt.UseVisualStyleBackColor = true;
            this.ExitBt.Click += new System.EventHandler(this.ExitBt_Click);
            // 
            // ExtraViewForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.webPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.Name = "extraViewForm";
            this.Load += new System.EventHandler(this.webViewer_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel webPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Button IconBt;
        private System.Windows.Forms.Button backBt;
        private System.Windows.Forms.Button refreshBt;
        private System.Windows.Forms.Button forwardBt;
        private System.Windows.Forms.Button ExitBt;
    }
}
