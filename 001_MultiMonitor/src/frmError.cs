/*
 * Shows a fixed-border dialog with no icon or taskbar entry: a panel holds a crimson message label
 * and two group boxes of labels and images. Most text, sizes and positions come from the form's
 * resource file through ApplyResources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MultiMonitor
{
    public class frmError : Form
    {
        private IContainer components = null;
        private Panel pnError;
        private GroupBox gbError;
        private PictureBox pic2;
        private PictureBox pic3;
        private Label lblPrimary4;
        private PictureBox pic4;
        private Label lblPrimary3;
        private Label lblPrimary2;
        private GroupBox gbRight;
        private Label lblRequire;
        private PictureBox pic1;
        private Label lblPrimary;
        private Label lblMsg;

        public frmError()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended during setup and resumed at the end, so the controls are arranged
        /// once, using the final values from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmError));
            this.pnError = new Panel();
            this.gbError = new GroupBox();
            this.lblPrimary4 = new Label();
            this.pic2 = new PictureBox();
            this.pic3 = new PictureBox();
            this.pic4 = new PictureBox();
            this.lblPrimary3 = new Label();
            this.lblPrimary2 = new Label();
            this.gbRight = new GroupBox();
            this.lblRequire = new Label();
            this.pic1 = new PictureBox();
            this.lblPrimary = new Label();
            this.lblMsg = new Label();
            this.pnError.SuspendLayout();
            this.gbError.SuspendLayout();
            ((ISupportInitialize)this.pic2).BeginInit();
            ((ISupportInitialize)this.pic3).BeginInit();
            ((ISupportInitialize)this.pic4).BeginInit();
            this.gbRight.SuspendLayout();
            ((ISupportInitialize)this.pic1).BeginInit();
            this.SuspendLayout();
            componentResourceManager.ApplyResources(this.pnError, "pnError");
            this.pnError.Controls.Add(this.gbError);
            this.pnError.Controls.Add(this.gbRight);
            this.pnError.Controls.Add(this.lblMsg);
            this.pnError.Name = "pnError";
            this.gbError.Controls.Add(this.lblPrimary4);
            this.gbError.Controls.Add(this.pic2);
            this.gbError.Controls.Add(this.pic3);
            this.gbError.Controls.Add(this.pic4);
            this.gbError.Controls.Add(this.lblPrimary3);
            this.gbError.Controls.Add(this.lblPrimary2);
            this.gbError.ForeColor = Color.OrangeRed;
            componentResourceManager.ApplyResources(this.gbError, "gbError");
            this.gbError.Name = "gbError";
            this.gbError.TabStop = false;
            componentResourceManager.ApplyResources(this.lblPrimary4, "lblPrimary4");
            this.lblPrimary4.Name = "lblPrimary4";
            this.pic2.Image = Properties.Resources.FirstSecond;
            componentResourceManager.ApplyResources(this.pic2, "pic2");
            this.pic2.Name = "pic2";
            this.pic2.TabStop = false;
            this.pic3.Image = Properties.Resources.SecondFirst;
            componentResourceManager.ApplyResources(this.pic3, "pic3");
            this.pic3.Name = "pic3";
            this.pic3.TabStop = false;
            this.pic4.Image = Properties.Resources.SecondFirst;
            componentResourceManager.ApplyResources(this.pic4, "pic4");
            this.pic4.Name = "pic4";
            this.pic4.TabStop = false;
            componentResourceManager.ApplyResources(this.lblPrimary3, "lblPrimary3");
            this.lblPrimary3.Name = "lblPrimary3";
            componentResourceManager.ApplyResources(this.lblPrimary2, "lblPrimary2");
            this.lblPrimary2.Name = "lblPrimary2";
            this.gbRight.Controls.Add(this.lblRequire);
            this.gbRight.Controls.Add(this.pic1);
            this.gbRight.Controls.Add(this.lblPrimary);
            this.gbRight.ForeColor = Color.RoyalBlue;
            componentResourceManager.ApplyResources(this.gbRight, "gbRight");
            this.gbRight.Name = "gbRight";
            this.gbRight.TabStop = false;
            componentResourceManager.ApplyResources(this.lblRequire, "lblRequire");
            this.lblRequire.ForeColor = Color.MidnightBlue;
            this.lblRequire.Name = "lblRequire";
            this.pic1.Image = Properties.Resources.FirstSecond;
            componentResourceManager.ApplyResources(this.pic1, "pic1");
            this.pic1.Name = "pic1";
            this.pic1.TabStop = false;
            componentResourceManager.ApplyResources(this.lblPrimary, "lblPrimary");
            this.lblPrimary.Name = "lblPrimary";
            componentResourceManager.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.ForeColor = Color.Crimson;
            this.lblMsg.Name = "lblMsg";
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnError);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(frmError);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pnError.ResumeLayout(false);
            this.pnError.PerformLayout();
            this.gbError.ResumeLayout(false);
            ((ISupportInitialize)this.pic2).EndInit();
            ((ISupportInitialize)this.pic3).EndInit();
            ((ISupportInitialize)this.pic4).EndInit();
            this.gbRight.ResumeLayout(false);
            this.gbRight.PerformLayout();
            ((ISupportInitialize)this.pic1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
