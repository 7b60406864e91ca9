namespace MultiMonitor
{
    partial class frmPreviewMonitor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnPreview = new System.Windows.Forms.Panel();
            this.lblMonitor = new System.Windows.Forms.Label();
            this.pnPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnPreview
            // 
            this.pnPreview.BackColor = System.Drawing.Color.Black;
            this.pnPreview.Controls.Add(this.lblMonitor);
            this.pnPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPreview.Location = new System.Drawing.Point(0, 0);
            this.pnPreview.Margin = new System.Windows.Forms.Padding(0);
            this.pnPreview.Name = "pnPreview";
            this.pnPreview.Padding = new System.Windows.Forms.Padding(85, 75, 0, 0);
            this.pnPreview.Size = new System.Drawing.Size(680, 300);
            this.pnPreview.TabIndex = 0;
            // 
            // lblMonitor
            // 
            this.lblMonitor.AutoSize = true;
            this.lblMonitor.BackColor = System.Drawing.Color.Black;
            this.lblMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 99F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonitor.ForeColor = System.Drawing.Color.White;
            this.lblMonitor.Location = new System.Drawing.Point(85, 75);
            this.lblMonitor.Margin = new System.Windows.Forms.Padding(0);
            this.lblMonitor.Name = "lblMonitor";
            this.lblMonitor.Size = new System.Drawing.Size(525, 149);
            this.lblMonitor.TabIndex = 0;
            this.lblMonitor.Text = "Primary";
            this.lblMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmPreviewMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 300);
            this.ControlBox = false;
            this.Controls.Add(this.pnPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPreviewMonitor";
            this.Text = "frmPreviewMonitor";
            this.TransparencyKey = System.Drawing.Color.Red;
            this.Load += new System.EventHandler(this.frmPreviewMonitor_Load);
            this.pnPreview.ResumeLayout(false);
            this.pnPreview.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnPreview;
        private System.Windows.Forms.Label lblMonitor;
    }
}
