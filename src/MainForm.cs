using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

namespace ScanndyDownload
{
	/// <summary>
	/// Main form of application
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        // data members
        private ResourceManager grm;
        private int dllRunning;
        
		private int comPort;
        private string dataPath;
        private string LastUsedDataPath;
        private uint lastValidDatasetNumber;
        
        private bool initStart;
        private bool initInProgress;

        /// <summary>
        /// Constructor
        /// Initialisation of the mani form window.
        /// </summary>
		public MainForm()
		{
            bool initialized = false;
            try
            {
                Splash spl;
                System.Version myVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                // show logo window
                spl = new Splash(myVer.ToString(3));
                spl.Show(this);
                Application.DoEvents();

                // after initialisation window is started hidden
                this.Visible = false;
                this.Enabled = false;

                // initialize application context
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                dllRunning = 0;
                initStart = true;
                initInProgress = false;
                lastValidDatasetNumber = 0;
                this.Text += myVer.ToString(3);
                try
                {
                    // create resource manager for string array files
                    grm = new ResourceManager("ScanndyDownload.Strings", System.Reflection.Assembly.GetExecutingAssembly());
                    GetSerialPortNames();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.ToString(), grm.GetString("strError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.Enabled = true; // user interface is accepted now
                
                // restore user settings
                LoadSettings();

                // initialization finished, show main window
                this.Visible = true;

                // hide splash window
                spl.Close();
                initialized = true;
            }
            finally
            {
                // release resources if initialisation failed
                if (!initialized)
                    base.Dispose(true);
            }
        }

		#region MainForm Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
			}
            base.Dispose(false);
		}

        // releases the components of the form
        private void DisposeComponents()
        {
            if (components != null)
                components.Dispose();
        }
		#endregion

        private void GetSerialPortNames()
        {
            try
            {
                String[] ports = SerialPort.GetPortNames();
                Array.Sort(ports);

                // get available COM ports
                cmbxComPort.Items.Clear();
                int i = ports.GetLength(0);
                for (int ii = 0; ii < i; ii++)
                {
                    unsafe
                    {
                        IntPtr valptr = Marshal.StringToHGlobalAnsi((ports[ii].Substring(3))); //extract number
                        sbyte* val = (sbyte*)valptr.ToPointer();
                        int po = Module1.atoi(val);
                        Marshal.FreeHGlobal(valptr);
                        if(0 != po)
                            cmbxComPort.Items.Add(po.ToString("d"));
                    }
                }

                if (i == 0)
                {
                    MessageBox.Show("No ports available", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbxComPort.Items.Add("0");
                }

                // use the first (maybe only available) port as default
                cmbxComPort.SelectedIndex = 0;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        // stops scanndy.dll and releases all resources
        private void ExitScanndyDll()
        {
            btnDownloadCancel.Enabled = false;
            btnUploadStop.Enabled = false;
            Module1.exitSCANNDYDll();
            dllRunning = 0;
            cmbxComPort.Enabled = true;
            cmbxComBps.Enabled = true;
            btnComRefresh.Enabled = true;
        }

        // delegates for reading and writing data of the scanner
        private delegate void ScdyReadClDelegate(StreamWriter sw, string name, int tbank, int lines, bool clear, bool open, bool excel);
        private delegate void ScdyReadDelegate(StreamWriter sw, string name, int tbank, int lines, bool clear, bool open, bool excel);
        private delegate void ScdyWriteDelegate(string name, int tbank);

        //-------- display messages on the window -----------

        // delegate for ShowStatusMsg
        delegate void ShowStatusDelegate(string msg, Color bg, Color fg, int timeout);
        // display message in status line of the window
        //   msg     - message string
        //   bg      - back ground color
        //   fg      - fore ground color
        //   timeout - duration of showing message in mS
        private void ShowStatusMsg(string msg, Color bg, Color fg, int timeout)
        {
            if (progressBar.InvokeRequired == false)
            {
                timerConnected.Stop();
                Color tmpBg, tmpFg;
                string tmpText = Status.Text;
                tmpBg = Status.BackColor;
                tmpFg = Status.ForeColor;
                Status.BackColor = bg;
                Status.ForeColor = fg;
                Status.Text = msg;
                Status.Refresh();
                if (timeout > 0)
                {
                    Thread.Sleep(timeout);
                    Status.BackColor = tmpBg;
                    Status.ForeColor = tmpFg;
                    Status.Text = tmpText;
                }
                timerConnected.Start();
            }
            else
            {
                ShowStatusDelegate msd = new ShowStatusDelegate(ShowStatusMsg);
                this.BeginInvoke(msd, new object[] { msg, bg, fg, timeout });
            }
        }

        // delegate for ShowProgress
        delegate void ShowProgressDelegate(string rec, int total, int done);
        // displays progress of setup and data transfer
        //   rec   - record (e.g. dataset number) that should be displayed (empty for setup progress)
        //   total - maximum value of progress bar
        //   done  - current value of progress bar
        private void ShowProgress(string rec, int total, int done)
        {
            if (progressBar.InvokeRequired == false)
            {
                
                if(rec.Length > 0) 
                {
                    if (false == Monitor.Visible)
                        Monitor.Visible = true;
                }
                else                
                {
                   if(total == 0 && done == 0)
                   {
                       Module1.dl = false;
                   }
                   if(Monitor.Visible == true)
                       Monitor.Visible = false;
                }
                Monitor.Text = rec;
                progressBar.Maximum = total;
                progressBar.Value = done;
            }
            else
            {
                ShowProgressDelegate spd = new ShowProgressDelegate(ShowProgress);
                this.BeginInvoke(spd, new object[] { rec, total, done });
            }
        }

        private void cmbxComPort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            comPort = (int)Convert.ToUInt32(cmbxComPort.SelectedItem.ToString());
        }


        private void btnPathDl_Click(object sender, System.EventArgs e)
        {
            try
            {
                dlgFileDl.FileName = tbxPathDl.Text;
                if (dlgFileDl.ShowDialog() == DialogResult.OK)
                    tbxPathDl.Text = dlgFileDl.FileName;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnPathUl_Click(object sender, System.EventArgs e)
        {
            try
            {
                dlgFileUl.FileName = tbxPathUl.Text;
                if (dlgFileUl.ShowDialog() == DialogResult.OK)
                    tbxPathUl.Text = dlgFileUl.FileName;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnRestart_Click(object sender, System.EventArgs e)
        {
            try
            {
                ShowProgress("", 0, 0);
                lastValidDatasetNumber = 0;
                Module1.dd = true;
                InitScanndyDll();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("www.fennelia.com");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("help\\Help.htm");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }



        private void cbxExcel_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbxExcel.Checked == true)
                tbxDelim.Enabled = true;
            else
                tbxDelim.Enabled = false;
        }

        private void cmbxComBps_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                btnDownload.Enabled = false;
                btnUpload.Enabled = false;
                btnConfig.Enabled = false;
                UploadScanndyData();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }




        private void cbxAutoDl_CheckedChanged(object sender, EventArgs e)
        {
            if (0 == (Module1.dm & 1u))
            {
                Module1.dm |= 1u;
                bool resetDm = false;
                try
                {
                    Module1.df = false;
                    resetDm = true;
                }
                finally
                {
                    if (!resetDm)
                    {
                        Module1.dm &= ~1u;
                    }
                }
            }

            if (true == cbxAutoDl.Checked)
            {
                Module1.df = cbxEraseScdyDataDl.Checked;
                cbxEraseScdyDataDl.Checked = true;
                cbxEraseScdyDataDl.Enabled = false;
                btnDownload.Enabled = false;
                btnUpload.Enabled = false;
            }
            else
            {
                cbxEraseScdyDataDl.Checked = Module1.df;
                cbxEraseScdyDataDl.Enabled = true;
            }
        }

        private void cbxDate_CheckedChanged(object sender, System.EventArgs e)
        {
            if(true == cbxDate.Checked)
                grpWriteMode.Enabled = false;
            else
                grpWriteMode.Enabled = true;

        }

        private void cbxDebugLog_CheckedChanged_1(object sender, EventArgs e)
        {
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void btnDownloadCancel_Click(object sender, EventArgs e)
        {
            try{
                Module1.dd = true;
                btnDownloadCancel.Enabled = false;
                InitScanndyDll();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void dataTransferCheckChanged(object sender, EventArgs e)
        {
            if (dataTransferDelayCheck.Checked == true)
                dataTransferDelay.Enabled = true;
            else
                dataTransferDelay.Enabled = false;
        }

        private void label7_Click(object sender, EventArgs e)
        {

        }
        private void btnDownloadResume_Click(object sender, EventArgs e)
        {

     
        }

        private void btnUploadStop_Click(object sender, EventArgs e)
        {
            
            
        }

    } // class MainForm

} // namespace ScanndyDownload
