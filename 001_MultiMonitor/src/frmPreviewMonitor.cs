/*
 * Borderless black window that shows one label, such as a monitor number, centred in large type,
 * and closes itself after a few seconds using a Forms timer started on load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MultiMonitor
{
    public partial class frmPreviewMonitor : Form
    {
        private Timer _timer;
        private DateTime _dateTime;
        private string _strLabel;

        public frmPreviewMonitor( string strLabel )
        {
            InitializeComponent();

            _strLabel = strLabel;
        }


        private void frmPreviewMonitor_Load( object sender, EventArgs e )
        {
            Rectangle bounds = this.Bounds;
            this.lblMonitor.Text = _strLabel;
            Size textSize = TextRenderer.MeasureText(_strLabel, this.lblMonitor.Font);
            // The label is centred by measuring its text in its font against the window bounds.
            this.lblMonitor.Location = new Point(bounds.Width / 2 - textSize.Width / 2, bounds.Height / 2 - textSize.Height / 2);
            _dateTime = DateTime.Now;
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 1500;
            _timer.Tick += new EventHandler( Timer_Tick );
            _timer.Start();
        }


        private void Timer_Tick( object sender, EventArgs args )
        {
            TimeSpan ts = DateTime.Now.Subtract( _dateTime );
            // Seconds is the whole-seconds part of the span. The first tick at about 1.5 s gives
            // 1, so the window closes on the second tick, about 3 s after load.
            if ( ts.Seconds > 1 )
            {
                _timer.Stop();
                _timer.Dispose();
                this.Close();
            }
        }
    }
}
