/*
 * Lets the user map monitor numbers to start pages for a project folder and saves that mapping.
 * The folder comes from the first command-line argument, a folder dialog, or a WM_COPYDATA
 * message. Each time a folder is loaded, makePageLists runs first, collecting the folder's .PGX
 * page names; then GetDesignEI reads designEi.dat and keeps only saved monitor entries whose page
 * still exists; then SettingData copies those entries into the list rows. InitMonitorAry orders
 * the screens, and ShowPreview draws them as scaled buttons. Saving writes MultiMonitorCfg.json
 * with each row's page and screen bounds, and rewrites the Monitor keys in designEi.dat.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Win32;
using System.Collections.Specialized;
using System.Collections.Generic;
using ZenroTix;


namespace MultiMonitor
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Caps the monitor numbers everywhere: keys Monitor1 to Monitor9 in designEi.dat, the
        /// choices 1 to 9 in the number combo, and the maximum of nudMonitor.
        /// </summary>
        private const int MAX_MONITOR = 9;

        private System.Windows.Forms.GroupBox gbPreview;
		private System.Windows.Forms.Panel pnPreview;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox gbSetStartingPage;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.NumericUpDown nudMonitor;
		private System.Windows.Forms.Label lblPrjPath;
		private System.Windows.Forms.TextBox txtPrjPath;
		private System.Windows.Forms.ColumnHeader colNo;
		private System.Windows.Forms.ColumnHeader colStartingPage;
		private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.TabControl tabSetting;
        private System.Windows.Forms.TabPage pgMultiMonitor;
        private System.Windows.Forms.Button btnIdentify;
        private System.Windows.Forms.Button btnError;

        private System.Windows.Forms.Label lblMonitor;
		/// <summary>
		/// Trailing backslashes are trimmed whenever this is set, so the "{0}\\designEi.dat" and
		/// "{0}\\MultiMonitorCfg.json" formats give exactly one separator.
		/// </summary>
		private string _strRootPath = null;
		/// <summary>
		/// _x, _y, _width and _height are filled by GetDesignEI, with defaults 0, 0, 800 and 600
		/// when a key is missing or does not parse.
		/// </summary>
		private int _x = 0;
		private int _y = 0;
		private int _width = 0;
		private int _height = 0;

        /// <summary>
        /// Windows message id for inter-process data transfer; WndProc takes the project path from
        /// it.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;

        // Key = Monitor, Value = Start Screen name
        private System.Collections.Hashtable _monitorList = null;

        /// <summary>
        /// Column 0 holds the monitor number and column 1 the page name; frmMain_Load and
        /// makePageLists give both columns their combo choices.
        /// </summary>
        private MyListView lstMonitors;

        /// <summary>
        /// Extracts the string carried by a WM_COPYDATA message; see WndProc.
        /// </summary>
        private MessageReceiver _msgReceiver;

        /// <summary>
        /// Upper-cased .PGX file names without extension from the current folder; GetDesignEI drops
        /// any saved page that is not in here.
        /// </summary>
        private ArrayList _currentPageArray;

        /// <summary>
        /// Index 0 is always the primary screen, and the rest are ordered left to right, then top
        /// to bottom (see InitMonitorAry). Monitor number N in the list refers to _monitorAry[N],
        /// which matches the preview button labels.
        /// </summary>
        private List<Screen> _monitorAry;//first variable must be a primary monitor

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// "[sp]" in the argument is turned back into spaces and trailing backslashes are removed,
        /// e.g. "C:\My[sp]Prj\" becomes "C:\My Prj"; without an argument, frmMain_Load asks for the
        /// folder.
        /// </summary>
        public frmMain( string[] args )
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if ( args.Length > 0 )
			{
				_strRootPath = args[0];
				_strRootPath = _strRootPath.Replace( "[sp]", " " );
				_strRootPath = _strRootPath.TrimEnd( new char[] { '\\' } );
			}
			else
			{
				_strRootPath = null;
			}
            _msgReceiver = new MessageReceiver();

            _monitorAry = new List<Screen>();

            // Static system event; when the display layout changes, the handler re-orders
            // _monitorAry and redraws the preview.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(DisplaySettingsChanged);

        }



		/// <summary>
		/// If no folder was given and the dialog is cancelled, the process exits after the message.
		/// makePageLists must run before GetDesignEI, which checks pages against _currentPageArray.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			if ( _strRootPath == null )
			{
				FolderBrowserDialog fbd = new FolderBrowserDialog();
				if ( fbd.ShowDialog() == DialogResult.OK )
				{
					_strRootPath = fbd.SelectedPath;
					_strRootPath = _strRootPath.TrimEnd( new char[] { '\\' } );
				}
				else
				{
                    MessageBox.Show(Program.resourceManager.GetString("MSG_NOT_SELECT_FOLDER"));
                    this.Close();
                    Environment.Exit( 0 );
				}
			}

			makePageLists();
			GetDesignEI();
            this.InitMonitorAry();//must init first then go to next steps

            StringCollection pages = new StringCollection();
            // The empty first choice lets a row's monitor number be cleared; btnSave_Click and
            // MakeMultiMonitorCfg skip rows with an empty number.
            pages.Add("");

            for (int i = 1; i <= MAX_MONITOR; i++)
            {
                pages.Add(i.ToString());
            }

            lstMonitors.AddComboBoxCell(-1, 0, pages);
		}

	
		/// <summary>
		/// If the folder does not exist, the page combo gets only the empty choice and
		/// _currentPageArray stays empty.
		/// </summary>
		private void makePageLists()
		{
            StringCollection collection = new StringCollection();
            _currentPageArray = new ArrayList();
            if ( System.IO.Directory.Exists( _strRootPath ) )
			{
                string[] p_strFiles = System.IO.Directory.GetFiles( _strRootPath );

				foreach( string strFile in p_strFiles )
				{
                    // Upper-casing makes the extension test case-insensitive, and storing names
                    // upper-cased lets GetDesignEI compare saved pages exactly.
                    if (Path.GetExtension(strFile).ToUpper() == ".PGX")
                    {
                        string page = Path.GetFileNameWithoutExtension(strFile);
                        collection.Add(page.ToUpper());

                        _currentPageArray.Add(page.ToUpper());
					}
				}
			}

            txtPrjPath.Text = _strRootPath;
            collection.Insert(0, "");

            lstMonitors.AddComboBoxCell(-1, 1, collection);
        }


		/// <summary>
		/// GetPrivateProfileString returns the number of characters copied, so 0 means the key is
		/// missing or empty, and the default is used. For example, Width=abc fails TryParse and
		/// gives 800.
		/// </summary>
		private void GetDesignEI()
		{
			string strDataFile = System.String.Format( "{0}\\designEi.dat", _strRootPath );

			StringBuilder sb = new StringBuilder( 255 );
			
			if ( Common.GetPrivateProfileString( "Frame", "X", "", sb, 255, strDataFile ) > 0 )
			{
				if ( Int32.TryParse( sb.ToString(), out _x ) == false )
				{
					_x = 0;
				}
			}
			else
			{
				_x = 0;
			}

			sb = new StringBuilder( 255 );
			if ( Common.GetPrivateProfileString( "Frame", "Y", "", sb, 255, strDataFile ) > 0 )
			{
				if ( Int32.TryParse( sb.ToString(), out _y ) == false )
				{
					_y = 0;
				}
			}
			else
			{
				_y = 0;
			}

			sb = new StringBuilder( 255 );
			if ( Common.GetPrivateProfileString( "Frame", "Width", "", sb, 255, strDataFile ) > 0 )
			{
				if ( Int32.TryParse( sb.ToString(), out _width ) == false )
				{
					_width = 800;
				}
			}
			else
			{
				_width = 800;
			}

			sb = new StringBuilder( 255 );
			if ( Common.GetPrivateProfileString( "Frame", "Height", "", sb, 255, strDataFile ) > 0 )
			{
				if ( Int32.TryParse( sb.ToString(), out _height ) == false )
				{
					_height = 600;
				}
			}
			else
			{
				_height = 600;
			}

			// Keys are int monitor numbers; SettingData sorts them to order the rows.
			_monitorList = new Hashtable();		// key = monitor number, value = StartPage
			StringBuilder p_strbPage = new StringBuilder( 255 );
            for (int i = 1; i <= MAX_MONITOR; i++)
            {
                if ( Common.GetPrivateProfileString( "Frame", String.Format( "Monitor{0}", i ), "", p_strbPage, 255, strDataFile ) > 0 )
				{
					string strPage = p_strbPage.ToString();
					// A saved value such as "Main.pgx" becomes "MAIN", matching the form stored in
					// _currentPageArray.
					strPage = Path.GetFileNameWithoutExtension( strPage.ToUpper() );

                    bool foundPage = false;
                    for (int j = 0; j < _currentPageArray.Count; j++)
                    {
                        if (strPage.Equals(_currentPageArray[j].ToString()))
                        {
                            foundPage = true;
                            _monitorList.Add(i, strPage);
                            break;
                        }
                    }
                    if (!foundPage)
                    {
                        // Writing a null value deletes the key, as in the Win32 profile API, so
                        // saved pages that no longer exist are removed from designEi.dat.
                        Common.WritePrivateProfileString("Frame", String.Format("Monitor{0}", i), null, strDataFile);
                    }
				}
			}


            // The frame keys are deleted right after being read, so they are gone from the file
            // after any folder is loaded.
            Common.WritePrivateProfileString( "Frame", "X", null, strDataFile );
			Common.WritePrivateProfileString( "Frame", "Y", null, strDataFile );
			Common.WritePrivateProfileString( "Frame", "Width", null, strDataFile );
			Common.WritePrivateProfileString( "Frame", "Height", null, strDataFile );
		}


        /// <summary>
        /// Setting nudMonitor.Value to a new value raises ValueChanged, which already resizes the
        /// rows; the loops here cover the case where the value did not change. Rows list monitors
        /// in ascending key order, e.g. keys {3, 1} give rows "1" then "3".
        /// </summary>
        private void SettingData()
        {
            this.nudMonitor.Minimum = 1;
            this.nudMonitor.Maximum = MAX_MONITOR;

            // With no saved entries, the else branch shows one blank row.
            int p_intCount = Math.Min( _monitorList.Count, MAX_MONITOR );

            if ( p_intCount > 0 )
            {
                this.nudMonitor.Value = p_intCount;

                int listViewItemCount = this.lstMonitors.Items.Count;
                if ( p_intCount > listViewItemCount )
                {
                    for ( int i = listViewItemCount; i < p_intCount; i++ )
                    {
                        ListViewItem item = this.lstMonitors.Items.Add( "" );
                        item.SubItems.Add( "" );
                    }
                }
                else if ( p_intCount < listViewItemCount )
                {
                    for ( int i = listViewItemCount - 1; i >= p_intCount; i-- )
                    {
                        this.lstMonitors.Items.RemoveAt( i );
                    }
                }

                ArrayList p_keys = new ArrayList( _monitorList.Keys );
                p_keys.Sort();
                for ( int i = 0; i < p_intCount; i++ )
                {
                    object p_objKey = p_keys[ i ];
                    this.lstMonitors.Items[i].Text = p_objKey.ToString();
                    this.lstMonitors.Items[i].SubItems[1].Text = _monitorList[p_objKey].ToString();
                }
            }
            else
            {
                this.nudMonitor.Value = 1;
                this.lstMonitors.Items[0].Text = "";
                this.lstMonitors.Items[0].SubItems[1].Text = "";
            }
        }


		/// <summary>
		/// Tag holds the index into _monitorAry that ShowPreview set. The label window opens 50 px
		/// inside the top-left corner of that screen.
		/// </summary>
		private void btnMonitor_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button p_btnSender = sender as System.Windows.Forms.Button;
			if ( p_btnSender != null && p_btnSender.Tag != null )
			{
				int p_intMonitor = (int)(p_btnSender.Tag);
				Rectangle p_rcMonitor = _monitorAry[ p_intMonitor ].Bounds;
				frmPreviewMonitor p_frmMonitor = new frmPreviewMonitor( p_btnSender.Text );
				p_frmMonitor.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				int p_intOffset = 50;
				p_frmMonitor.Location = new System.Drawing.Point( p_rcMonitor.X + p_intOffset, p_rcMonitor.Y + p_intOffset );
				p_frmMonitor.Show();
			}
		}

        private void btnError_Click( object sender, System.EventArgs e )
        {
            frmError errDlg = new frmError();
            errDlg.Show();
        }

        /// <summary>
        /// Scales the whole virtual screen, which spans every monitor, into pnPreview, keeping its
        /// aspect ratio, and lays out one button per monitor. The previous buttons are replaced on
        /// each call.
        /// </summary>
        private void ShowPreview()
		{
			int p_intX = SystemInformation.VirtualScreen.Left;
			int p_intY = SystemInformation.VirtualScreen.Top;
			int p_intWidth = SystemInformation.VirtualScreen.Width;
			int p_intHeight = SystemInformation.VirtualScreen.Height;

			Size p_sizeScreen = new Size( p_intWidth, p_intHeight );
			float p_fltScreenRatio = (float)p_intWidth / (float)p_intHeight;

            Graphics g = this.pnPreview.CreateGraphics();
            g.Dispose();

            Size p_sizePanel = this.pnPreview.Size;

            float p_fltPanelRatio = (float)p_sizePanel.Width / (float)p_sizePanel.Height;

            // The preview is rebuilt from scratch on every call, including after display changes;
            // the old buttons, their labels and their fonts are released.
            Control[] p_ctrlOld = new Control[ this.pnPreview.Controls.Count ];
            this.pnPreview.Controls.CopyTo( p_ctrlOld, 0 );
            this.pnPreview.Controls.Clear();
            foreach ( Control p_btnOld in p_ctrlOld )
            {
                Font p_fontButton = p_btnOld.Font;
                // Controls[0] is the size label that the loop below adds as each button's only
                // child.
                Font p_fontLabel = p_btnOld.Controls[ 0 ].Font;
                p_btnOld.Dispose();
                p_fontButton.Dispose();
                p_fontLabel.Dispose();
            }

			float p_fltScale = 0.0f;
            int p_intPaddingX = 0;
            int p_intPaddingY = 0;
            // A wider screen fits the panel width and is centred vertically. Example: a virtual
            // screen of 3840x1080 (ratio 3.56) in a 400x300 panel (ratio 1.33) gives scale
            // 400/3840 ≈ 0.104 and padding Y (300 − 112.5)/2 = 93.
            if (p_fltScreenRatio > p_fltPanelRatio)
            {
				p_fltScale = (float)p_sizePanel.Width / (float)p_intWidth;
				p_intPaddingY = (int)( (p_sizePanel.Height - (p_intHeight * p_fltScale)) / 2);
			}
			else
			{
				p_fltScale = (float)p_sizePanel.Height / (float)p_intHeight;
                p_intPaddingX = (int)((p_sizePanel.Width - (p_intWidth * p_fltScale)) / 2);
			}

            // A monitor left of or above the primary gives a negative virtual origin. Shifting by
            // it puts that monitor at the panel edge: Left −1920 at scale 0.104 adds 200, so that
            // monitor's x is −200 + 200 = 0.
            if(p_intX < 0)
            {
                p_intPaddingX += (int)(-p_intX * p_fltScale);
            }
            if (p_intY < 0)
            {
                p_intPaddingY += (int)(-p_intY * p_fltScale);
            }

            for (int i = 0; i < _monitorAry.Count; i++)
            {
                Screen screen = _monitorAry[i];
                Rectangle p_rcMonitor = screen.Bounds;
			    int x = (int)( p_rcMonitor.X * p_fltScale) + p_intPaddingX;
			    int y = (int)( p_rcMonitor.Y * p_fltScale) + p_intPaddingY;
			    int w = (int)( p_rcMonitor.Width * p_fltScale);
			    int h = (int)( p_rcMonitor.Height * p_fltScale);
                Button btn = new Button();
                // btnMonitor_Click uses this index to find the screen.
                btn.Tag = i;
                btn.Click += new System.EventHandler(this.btnMonitor_Click);
                btn.BackColor = System.Drawing.Color.Black;
                btn.ForeColor = System.Drawing.Color.Yellow;
                btn.Bounds = new Rectangle(x, y, w, h);
                btn.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Bold);
                // Button text matches the numbers used in the list and by OnIdentifyBtnClick:
                // index 0 is labelled as primary, and the others show their index.
                btn.Text = (i > 0) ? i.ToString() : Program.resourceManager.GetString("LABEL_PRIMARY");
                pnPreview.Controls.Add(btn);

                //监视器尺寸
                String str = String.Format(Program.resourceManager.GetString("LABEL_WIDTH_HEIGHT"), p_rcMonitor.Width, p_rcMonitor.Height);
                // LABEL_WIDTH_HEIGHT is formatted with the width as {0} and the height as {1}; the
                // label sits inside the button at 5,5.
                Label label = new Label();
                label.Parent = btn;
                label.BackColor = Color.Transparent;
                label.ForeColor = Color.White;
                Font font = new Font("Arial", 9);
                label.Font = font;
                label.Text = str;
                label.Location = new Point(5, 5);
                label.Width = 300;
                label.Height = 50;
                btn.Controls.Add(label);
            }
		}


		/// <summary>
		/// Runs after Load has filled _monitorAry and _monitorList. The preview is drawn before the
		/// rows are filled.
		/// </summary>
		private void frmMain_Shown(object sender, System.EventArgs e)
		{
			this.ShowPreview();
            this.SettingData();
		}


		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		/// <summary>
		/// MakeMultiMonitorCfg runs first, and the designEi.dat keys are written even if it
		/// returned early. All Monitor1 to Monitor9 keys are cleared and then rewritten from the
		/// rows. A row "3" with page "MAIN" gives Monitor3=MAIN; if two rows share a number, the
		/// later row's page is the one kept.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			string p_strDataFile = String.Format( "{0}\\designEi.dat", _strRootPath );

            StringBuilder p_strbInitPage = new StringBuilder(255);
            Common.GetPrivateProfileString("InitPage", "InitPage", "", p_strbInitPage, 255, p_strDataFile);


            MakeMultiMonitorCfg(_strRootPath, lstMonitors.Items);


            for ( int intMonitor = 1; intMonitor <= MAX_MONITOR; ++intMonitor )
			{
				Common.WritePrivateProfileString( "Frame", String.Format( "Monitor{0}", intMonitor ), null, p_strDataFile );
			}
			foreach( ListViewItem listViewItem in this.lstMonitors.Items )
			{
				// Rows need a positive number and a non-empty page to be stored.
				if ( listViewItem.Text.Length > 0 && Int32.Parse(listViewItem.Text) > 0 && listViewItem.SubItems[1].Text.Length > 0 )
				{
					Common.WritePrivateProfileString( "Frame", String.Format( "Monitor{0}", listViewItem.Text), listViewItem.SubItems[1].Text, p_strDataFile );
				}
			}

			// The frame keys are removed again so the file holds no X, Y, Width or Height after a
			// save.
			Common.WritePrivateProfileString( "Frame", "X", null, p_strDataFile );
			Common.WritePrivateProfileString( "Frame", "Y", null, p_strDataFile );
			Common.WritePrivateProfileString( "Frame", "Width", null, p_strDataFile );
			Common.WritePrivateProfileString( "Frame", "Height", null, p_strDataFile );
		}

		/// <summary>
		/// Uses the same reload sequence as WndProc; cancelling the dialog leaves the current
		/// folder and rows unchanged.
		/// </summary>
		private void btnFolder_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			if ( fbd.ShowDialog() == DialogResult.OK )
			{
				_strRootPath = fbd.SelectedPath;
				_strRootPath = _strRootPath.TrimEnd( new char[] { '\\' } );
                this.makePageLists();
                this.GetDesignEI();
				SettingData();
			}
		}

        protected override void WndProc( ref Message m )
        {
            // WM_COPYDATA is handled here and not passed to the base class. An empty string is
            // ignored; otherwise the path is cleaned as in the constructor and the folder is
            // reloaded.
            if ( m.Msg == WM_COPYDATA )
            {
                string receivedString = _msgReceiver.ReceiveMsg( m );

                if ( receivedString.Length > 0 )
                {
                    _strRootPath = receivedString;
                    _strRootPath = _strRootPath.Replace( "[sp]", " " );
                    _strRootPath = _strRootPath.TrimEnd( new char[] { '\\' } );
                    this.makePageLists();
                    this.GetDesignEI();
                    this.SettingData();
                }
            }
            else
            {
                base.WndProc( ref m );
            }
        }

        /// <summary>
        /// Keeps the row count equal to the value by adding blank rows or removing rows from the
        /// end, e.g. 4 rows with value 2 removes indexes 3 then 2.
        /// </summary>
        private void nudMonitor_ValueChanged( object sender, System.EventArgs e )
        {
            int p_intCount = (int)nudMonitor.Value;
            if ( p_intCount > MAX_MONITOR )
            {
                p_intCount = MAX_MONITOR;
                nudMonitor.Value = p_intCount;
            }

            int listViewItemCount = this.lstMonitors.Items.Count;
            if ( p_intCount > listViewItemCount )
            {
                for ( int i = listViewItemCount; i < p_intCount; i++ )
                {
                    ListViewItem item = this.lstMonitors.Items.Add( "" );
                    item.SubItems.Add( "" );
                }
            }
            else if ( p_intCount < listViewItemCount )
            {
                for ( int i = listViewItemCount - 1; i >= p_intCount; i-- )
                {
                    this.lstMonitors.Items.RemoveAt( i );
                }
            }

            lstMonitors.SetComboHide();
        }


        /// <summary>
        /// Only the screen order and preview are rebuilt; the rows keep their numbers, which then
        /// refer to the new order.
        /// </summary>
        private void DisplaySettingsChanged( object sender, EventArgs e )
        {
            InitMonitorAry();
            ShowPreview();
        }

        /// <summary>
        /// Insertion sort: the primary screen is always inserted at index 0. Each other screen goes
        /// before the first non-primary screen that lies further right, or at the same Left but
        /// lower; otherwise it is appended. Example: primary at 0,0 with others at Left 1920 and
        /// Left −1920 gives [primary, −1920, 1920].
        /// </summary>
        protected void InitMonitorAry()
        {
            _monitorAry.Clear();
            for (int i = 0; i < Screen.AllScreens.Length; i++)
            {
                Screen screen = Screen.AllScreens[i];
                if (screen.Primary)//first must primary monitor 
                {
                    _monitorAry.Insert(0,screen);
                }
                else
                {
                    bool breakFlag = false;
                    for (int j = 0; j < _monitorAry.Count; j++)
                    {
                        Screen sc = _monitorAry[j];
                        if (!sc.Primary)
                        {
                            if (screen.Bounds.Left < sc.Bounds.Left)
                            {
                                _monitorAry.Insert(j, screen);
                                breakFlag = true;
                                break;
                            }
                            else if (screen.Bounds.Left == sc.Bounds.Left)
                            {
                                if(screen.Bounds.Top < sc.Bounds.Top)
                                {
                                    _monitorAry.Insert(j, screen);
                                    breakFlag = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (!breakFlag)
                    {
                        _monitorAry.Add(screen);
                    }
                }
            }
        }

        /// <summary>
        /// Opens one label window on every monitor, 50 px inside its top-left corner. Windows for
        /// non-primary screens are made square, with the form height as the side, since they show
        /// only a short number.
        /// </summary>
        private void OnIdentifyBtnClick(object sender, EventArgs e)
        {
            for (int i = 0; i < _monitorAry.Count; i++)
            {
                frmPreviewMonitor p_frmMonitor = new frmPreviewMonitor((i > 0 ? i.ToString() : Program.resourceManager.GetString("LABEL_PRIMARY")));
                p_frmMonitor.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                int p_intOffset = 50;
                p_frmMonitor.Location = new System.Drawing.Point(_monitorAry[i].Bounds.X + p_intOffset, _monitorAry[i].Bounds.Y + p_intOffset);
                if (i > 0)
                {
                    p_frmMonitor.Size = new Size(p_frmMonitor.Size.Height, p_frmMonitor.Size.Height);
                }
                p_frmMonitor.Show();
            }
        }

        /// <summary>
        /// A row number is an index into _monitorAry, so with 3 screens only 0 to 2 are written and
        /// larger numbers are skipped. Rows whose text does not parse are dropped by the empty
        /// catch. A row with a number but no page is written with an empty page. If the old file
        /// cannot be deleted, nothing is written.
        /// </summary>
        private void MakeMultiMonitorCfg(string projPath, ListView.ListViewItemCollection items)
        {
            string filePath = string.Format("{0}\\MultiMonitorCfg.json", projPath);
            JObject root = new JObject();
            JArray cfgData = new JArray();
            List<JObject> cfgPages = new List<JObject>();

            FileInfo fileInfo = new FileInfo(filePath);
            if (fileInfo.Exists)
            {
                try
                {
                    fileInfo.Delete();
                }
                catch (IOException)
                {
                    MessageBox.Show(Program.resourceManager.GetString("MSG_FAIL_INIT_FILE"));
                    return;
                }
            }

            foreach (var item in lstMonitors.Items)
            {
                ListViewItem lvi = item as ListViewItem;
                if (lvi.Text != "")
                {
                    try
                    {
                        int index = int.Parse(lvi.Text);
                        if (index >= _monitorAry.Count)
                        {
                            continue;
                        }
                        else
                        {
                            cfgPages.Add(new JObject {
                                {"page", lvi.SubItems[1].Text},
                                {"X", _monitorAry[index].Bounds.X},
                                {"Y", _monitorAry[index].Bounds.Y },
                                {"Width", _monitorAry[index].Bounds.Width },
                                {"Height", _monitorAry[index].Bounds.Height }
                            });
                        }
                    }
                    catch { }               
                    
                }
            }

            // The saved count is shown before the file is written.
            MessageBox.Show(Program.resourceManager.GetString("MSG_MULTIMONITOR") + cfgPages.Count.ToString() + Program.resourceManager.GetString("MSG_PAGE_SAVED"));

            foreach (var cfg in cfgPages)
            {
                cfgData.Add(cfg);
            }

            // Result shape: {"monitors":[{"page":...,"X":...,"Y":...,"Width":...,"Height":...}]}.
            root.Add("monitors", cfgData);

            File.WriteAllText(filePath, root.ToString());
        }
    }

}
