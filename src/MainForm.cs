/*
 * Runs the main window of a scanner tool that starts scanndy.dll on a chosen COM port and baud
 * rate, polls it on each timer tick, and moves datasets between a scanner memory bank and a text
 * file. Downloads and uploads run through delegate BeginInvoke on pool threads. These workers read
 * options that the UI thread copied into fields beforehand, hold scanndyLock while they call the
 * library, and post progress and button state back with BeginInvoke. The static flags
 * Scanndy.stopTransfer and Scanndy.transferRunning are shared between handlers and workers:
 * starting a transfer clears the first and sets the second, stopping sets the first, and
 * ShowProgress with an empty record and zero counts clears the second. The state of a fixed set of
 * controls is read from the registry during construction and written back when the window closes.
 */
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
using System.Text;
using Microsoft.Win32;

namespace ScanndyDownload
{
	/// <summary>
	/// Main form of application
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        // data members
        private ResourceManager grm;
        /// <summary>
        /// Nonzero only between a successful initSCANNDYDll in InitScanndyDll and the next
        /// ExitScanndyDll; the tick poll, the debug switch and the close handler test it before
        /// calling the library.
        /// </summary>
        private int dllRunning;
        
		/// <summary>
		/// Port number taken from the selected port list item and passed to initSCANNDYDll.
		/// </summary>
		private int comPort;
        private string dataPath;
        private string LastUsedDataPath;
        /// <summary>
        /// Number of the last dataset ScdyRead wrote to the file; the constructor and a restart
        /// reset it to 0.
        /// </summary>
        private uint lastValidDatasetNumber;
        
        /// <summary>
        /// Stays true until the first timer tick, which then connects; this way the connection is
        /// made after the window is shown, not inside the constructor.
        /// </summary>
        private bool initStart;
        /// <summary>
        /// Set for the whole of InitScanndyDll so that the tick skips its status poll while the
        /// library is being restarted.
        /// </summary>
        private bool initInProgress;

        // options of the data transfer, read on the UI thread before the worker thread starts
        private string dlDelim;
        /// <summary>
        /// Milliseconds to sleep between two dataset reads; 0 when the delay checkbox is off.
        /// </summary>
        private int dlDelay;
        /// <summary>
        /// When true, each written line is prefixed with the dataset number and the separator.
        /// </summary>
        private bool dlId;
        private bool dlNotify;
        /// <summary>
        /// When true, the target bank is erased once before the first line is written.
        /// </summary>
        private bool ulErase;
        private bool ulNotify;
        // held by the worker thread while it calls scanndy.dll, so that the library is not stopped under it
        private readonly object scanndyLock = new object();

        /// <summary>
        /// Constructor
        /// Initialisation of the main form window.
        /// </summary>
		public MainForm()
		{
            // Becomes true only when the whole constructor has run; otherwise the finally block
            // disposes the half-built form.
            bool initialized = false;
            try
            {
                Splash spl;
                System.Version myVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                // show logo window
                spl = new Splash(myVer.ToString(3));
                spl.Show(this);
                // The message loop is not running yet, so DoEvents lets the splash paint before
                // the slow setup below starts.
                Application.DoEvents();

                // after initialisation window is started hidden
                this.Visible = false;
                // Input stays off until the controls and the port list exist.
                this.Enabled = false;

                // initialize application context
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                // Starts disconnected; the first timer tick sees initStart and connects.
                dllRunning = 0;
                initStart = true;
                initInProgress = false;
                lastValidDatasetNumber = 0;
                this.Text += myVer.ToString(3);
                try
                {
                    // create resource manager for string array files
                    grm = new ResourceManager("ScanndyDownload.Strings", System.Reflection.Assembly.GetExecutingAssembly());
                    // Setting SelectedIndex inside this call raises
                    // cmbxComPort_SelectedIndexChanged, which sets comPort before any connection
                    // is tried.
                    GetSerialPortNames();
                }
                catch (Exception exc)
                {
                    // A failure while listing ports is reported, but construction goes on so the
                    // window still opens.
                    MessageBox.Show(exc.ToString(), grm.GetString("strError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.Enabled = true; // user interface is accepted now
                
                // restore user settings
                LoadSettings();

                // initialization finished, show main window
                this.Visible = true;

                // hide splash window
                spl.Close();
                // Reached only when no step above threw.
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
			// With disposing true, the components are released and the finally makes sure the base
			// form is released even when that throws; the return keeps base.Dispose(false) from
			// running as well.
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
            // components is null until InitializeComponent has created the container.
            if (components != null)
                components.Dispose();
        }
		#endregion

        /// <summary>
        /// Fills the port list with the numeric part of each serial port name and selects the first
        /// entry.
        /// </summary>
        private void GetSerialPortNames()
        {
            try
            {
                // Names look like "COM3"; the sort is by string, so "COM10" comes before "COM2".
                String[] ports = SerialPort.GetPortNames();
                Array.Sort(ports);

                // get available COM ports
                cmbxComPort.Items.Clear();
                int count = ports.Length;
                for (int i = 0; i < count; i++)
                {
                    unsafe
                    {
                        // Substring(3) drops the three-letter prefix, e.g. "COM12" becomes "12";
                        // the text is copied to an unmanaged ANSI buffer because atoi takes an
                        // sbyte pointer, and the buffer is freed right after the call.
                        IntPtr valptr = Marshal.StringToHGlobalAnsi(ports[i].Substring(3)); //extract number
                        sbyte* val = (sbyte*)valptr.ToPointer();
                        int port = Scanndy.atoi(val);
                        Marshal.FreeHGlobal(valptr);
                        // Entries for which atoi yields 0 are not listed.
                        if(0 != port)
                            cmbxComPort.Items.Add(port.ToString("d"));
                    }
                }

                // count is the number of ports found, not the number of items added; when there
                // are none, the placeholder "0" is added so that index 0 can be selected.
                if (count == 0)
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
            // stopTransfer is set before taking the lock, so a worker loop ends its current
            // dataset and releases scanndyLock; exitSCANNDYDll then runs only after the worker has
            // left the library.
            btnDownloadCancel.Enabled = false;
            btnUploadStop.Enabled = false;
            Scanndy.stopTransfer = true;
            lock (scanndyLock)
                Scanndy.exitSCANNDYDll();
            // Once disconnected, port, baud rate and the port refresh can be changed again.
            dllRunning = 0;
            cmbxComPort.Enabled = true;
            cmbxComBps.Enabled = true;
            btnComRefresh.Enabled = true;
        }

        // starts scanndy.dll on the chosen COM port and baud rate
        private void InitScanndyDll()
        {
            // The finally clears this flag on every path, including the early return on an init
            // error and any exception.
            initInProgress = true;
            try
            {
                // A running library is stopped first, so that it is reopened with the currently
                // selected port and baud rate.
                if (dllRunning != 0)
                    ExitScanndyDll();
                // The baud rate is parsed from the combo text, so a non-numeric entry throws a
                // FormatException to the caller's handler; a nonzero result shows a red message
                // with port and code, and dllRunning stays 0, so the tick does not poll.
                int err = Scanndy.initSCANNDYDll(comPort, Convert.ToInt32(cmbxComBps.Text));
                if (err != 0)
                {
                    ShowStatusMsg(String.Format(grm.GetString("strInitFailed"), comPort, err), Color.Red, Color.White, 0);
                    return;
                }
                // While connected, port and baud rate are locked so they match the open library.
                dllRunning = 1;
                cmbxComPort.Enabled = false;
                cmbxComBps.Enabled = false;
                btnComRefresh.Enabled = false;
                EnableTransferButtons();
                // The library's debug logging follows the checkbox each time it starts.
                Scanndy.debugSCANNDYDll(cbxDebugLog.Checked ? 1 : 0);
            }
            finally
            {
                initInProgress = false;
            }
        }

        // enables the transfer buttons when no transfer runs; the automatic download keeps download and upload disabled
        private void EnableTransferButtons()
        {
            // Used whenever no transfer runs; in automatic download mode the timer drives
            // downloads, so manual download and upload stay off.
            btnDownload.Enabled = !cbxAutoDl.Checked;
            btnUpload.Enabled = !cbxAutoDl.Checked;
            btnConfig.Enabled = true;
            btnDownloadCancel.Enabled = false;
            btnUploadStop.Enabled = false;
        }

        // shows a message of the Strings resources
        private void ShowMessage(string key)
        {
            // The key is looked up in the Strings resources and the title is always strError.
            MessageBox.Show(grm.GetString(key), grm.GetString("strError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        // delegates for reading and writing data of the scanner
        private delegate void ScdyReadClDelegate(StreamWriter sw, string name, int tbank, int lines, bool clear, bool open, bool excel);
        /// <summary>
        /// Invoked with BeginInvoke by btnSave_Click, so ScdyRead runs on a pool thread.
        /// </summary>
        private delegate void ScdyReadDelegate(StreamWriter sw, string name, int tbank, int lines, bool clear, bool open, bool excel);
        /// <summary>
        /// Invoked with BeginInvoke by UploadScanndyData, so ScdyWrite runs on a pool thread.
        /// </summary>
        private delegate void ScdyWriteDelegate(string name, int tbank);

        // reads the datasets of a memory bank into the file (runs on a worker thread)
        private void ScdyRead(StreamWriter sw, string name, int tbank, int lines, bool clear, bool open, bool excel)
        {
            // Declared outside the try so that the erase test and the completion message both see
            // how many datasets were written.
            int done = 0;
            try
            {
                // The lock is held for the whole read, so ExitScanndyDll waits until the loop and
                // the erase have finished.
                lock (scanndyLock)
                {
                    try
                    {
                        // The separator is the delimiter text when the cbxExcel box is checked and
                        // a single space otherwise; it is used only when dlId is set.
                        string sep = excel ? dlDelim : " ";
                        // The capacity, 4096, is passed with the buffer as its size for
                        // readSCANNDY to fill.
                        StringBuilder text = new StringBuilder(4096);
                        uint number;
                        // done is also the dataset index, 0 to lines-1; the loop ends when lines
                        // are reached, when stopTransfer is set or when a read returns nonzero.
                        for (; done < lines && !Scanndy.stopTransfer; done++)
                        {
                            // The delay comes only between reads, e.g. 3 datasets with 100 ms
                            // sleep twice, 200 ms in all.
                            if (done > 0)
                                Thread.Sleep(dlDelay);
                            if (Scanndy.readSCANNDY(tbank, done, text, text.Capacity, out number) != 0)
                                break;
                            // With dlId, number 17, separator ";" and text "ABC", the line is
                            // "17;ABC"; without dlId it is just "ABC".
                            sw.WriteLine(dlId ? number.ToString() + sep + text : text.ToString());
                            lastValidDatasetNumber = number;
                            // The bar shows done+1 of lines; ShowProgress forwards itself to the
                            // UI thread.
                            ShowProgress(number.ToString() + ": " + text, lines, done + 1);
                        }
                    }
                    finally
                    {
                        // The writer is closed in the finally, so the file is complete even after
                        // a failed read and before it is opened below.
                        sw.Close();
                        if (clear && done == lines && !Scanndy.stopTransfer)
                            Scanndy.eraseSCANNDY(tbank);
                        // The empty record with zero counts hides the monitor, resets the bar and
                        // clears transferRunning, which lets the automatic download fire again.
                        ShowProgress("", 0, 0);
                        // The worker must not touch the buttons itself, so the reset is posted to
                        // the UI thread.
                        this.BeginInvoke(new MethodInvoker(EnableTransferButtons));
                    }
                }
                // Opening the file and the notice come after the lock is released, so a waiting
                // disconnect is not held up by them.
                if (open)
                    System.Diagnostics.Process.Start(name);
                if (dlNotify)
                    MessageBox.Show(String.Format(grm.GetString("strDlDone"), done, name), Application.ProductName);
            }
            catch (Exception exc)
            {
                // Errors of the worker are shown from the worker thread itself.
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // writes the lines of the file as datasets into a memory bank (runs on a worker thread)
        private void ScdyWrite(string name, int tbank)
        {
            int done = 0;
            try
            {
                lock (scanndyLock)
                {
                    try
                    {
                        // The whole file is read before the erase, so a file that cannot be read
                        // throws before the bank is touched.
                        string[] data = File.ReadAllLines(name);
                        if (ulErase)
                            Scanndy.eraseSCANNDY(tbank);
                        // Each file line becomes one dataset; the loop ends at the last line, on
                        // stopTransfer or on a nonzero write result.
                        for (; done < data.Length && !Scanndy.stopTransfer; done++)
                        {
                            if (Scanndy.writeSCANNDY(tbank, data[done]) != 0)
                                break;
                            // Numbering in the monitor is 1-based, e.g. the first line shows as
                            // "1: ...".
                            ShowProgress((done + 1).ToString() + ": " + data[done], data.Length, done + 1);
                        }
                    }
                    finally
                    {
                        // Same end-of-transfer reset as after a download, which clears
                        // transferRunning and hides the monitor.
                        ShowProgress("", 0, 0);
                        this.BeginInvoke(new MethodInvoker(EnableTransferButtons));
                    }
                }
                // done is the number of lines written, reported with the bank number.
                if (ulNotify)
                    MessageBox.Show(String.Format(grm.GetString("strUlDone"), done, tbank), Application.ProductName);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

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
            // progressBar.InvokeRequired is used to tell whether this is the UI thread; from any
            // other thread the call posts itself with BeginInvoke.
            if (progressBar.InvokeRequired == false)
            {
                // The timer is stopped so that a tick cannot overwrite the message while it is
                // shown; it is started again at the end.
                timerConnected.Stop();
                Color tmpBg, tmpFg;
                // The old text and colours are kept so that a timed message can be undone.
                string tmpText = Status.Text;
                tmpBg = Status.BackColor;
                tmpFg = Status.ForeColor;
                Status.BackColor = bg;
                Status.ForeColor = fg;
                Status.Text = msg;
                // Refresh paints now, because a timed message blocks the UI thread in the sleep
                // below.
                Status.Refresh();
                // With a timeout above 0, the UI thread sleeps that many milliseconds and then
                // restores the old text; with 0, the message stays until the next call.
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
                // The call is queued and the calling thread goes on without waiting.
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
                
                // A non-empty record shows the monitor line.
                if(rec.Length > 0) 
                {
                    if (false == Monitor.Visible)
                        Monitor.Visible = true;
                }
                else                
                {
                   // An empty record with 0 and 0 is the end-of-transfer signal and clears
                   // transferRunning; an empty record with other counts only hides the monitor.
                   if(total == 0 && done == 0)
                   {
                       Scanndy.transferRunning = false;
                   }
                   if(Monitor.Visible == true)
                       Monitor.Visible = false;
                }
                Monitor.Text = rec;
                // Maximum is set before Value so that Value is inside the new range, e.g. done 10
                // after a previous maximum of 5.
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
            // ToUInt32 throws on negative or non-numeric text; the placeholder "0" gives port 0.
            comPort = (int)Convert.ToUInt32(cmbxComPort.SelectedItem.ToString());
        }


        private void btnPathDl_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The dialog starts at the current path; CheckFileExists is off in the designer,
                // so a new file name can be entered.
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
                // Same pattern as the download path, for the file to upload.
                dlgFileUl.FileName = tbxPathUl.Text;
                if (dlgFileUl.ShowDialog() == DialogResult.OK)
                    tbxPathUl.Text = dlgFileUl.FileName;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Resets the display, asks a running worker to stop and reconnects; InitScanndyDll waits
        /// in ExitScanndyDll until the worker has left the library.
        /// </summary>
        private void btnRestart_Click(object sender, System.EventArgs e)
        {
            try
            {
                ShowProgress("", 0, 0);
                lastValidDatasetNumber = 0;
                Scanndy.stopTransfer = true;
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
                // The web address is opened by the shell with its default handler.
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
                // The relative path is resolved against the current working directory.
                System.Diagnostics.Process.Start("help\\Help.htm");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }



        /// <summary>
        /// The delimiter can be edited only while the box is checked; the designer attaches this
        /// handler to both CheckStateChanged and CheckedChanged, and each run gives the same
        /// result.
        /// </summary>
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
                // The buttons go off first; UploadScanndyData turns them back on if it cannot
                // start.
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




        /// <summary>
        /// The user's erase choice is kept in Scanndy.eraseDlBeforeAutoDl and erase is forced on;
        /// without it, countSCANNDY would stay above zero and each tick would download the same
        /// datasets again.
        /// </summary>
        private void cbxAutoDl_CheckedChanged(object sender, EventArgs e)
        {
            if (true == cbxAutoDl.Checked)
            {
                Scanndy.eraseDlBeforeAutoDl = cbxEraseScdyDataDl.Checked;
                cbxEraseScdyDataDl.Checked = true;
                cbxEraseScdyDataDl.Enabled = false;
                btnDownload.Enabled = false;
                btnUpload.Enabled = false;
            }
            else
            {
                // Turning automatic download off restores the remembered erase choice.
                cbxEraseScdyDataDl.Checked = Scanndy.eraseDlBeforeAutoDl;
                cbxEraseScdyDataDl.Enabled = true;
            }
        }

        /// <summary>
        /// With the date suffix, btnSave_Click always appends, so the write mode choice has no
        /// effect and is disabled.
        /// </summary>
        private void cbxDate_CheckedChanged(object sender, System.EventArgs e)
        {
            if(true == cbxDate.Checked)
                grpWriteMode.Enabled = false;
            else
                grpWriteMode.Enabled = true;

        }

        private void cbxDebugLog_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                // The setting is passed on only while the library runs; otherwise InitScanndyDll
                // applies it at the next start.
                if (dllRunning != 0)
                    Scanndy.debugSCANNDYDll(cbxDebugLog.Checked ? 1 : 0);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The stop flag ends the worker loop, and the reinit then restarts the library once the
        /// worker has released scanndyLock.
        /// </summary>
        private void btnDownloadCancel_Click(object sender, EventArgs e)
        {
            try{
                Scanndy.stopTransfer = true;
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
            // The delay box is editable only while its checkbox is on.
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
            try
            {
                // Only the flag is set; the worker ends its loop and its finally turns the buttons
                // back on, without restarting the library.
                Scanndy.stopTransfer = true;
                btnUploadStop.Enabled = false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // connects at the first tick, then shows whether a scanner answers and starts the automatic download
        private void timerConnected_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms on the UI thread, as set in the designer.
            try
            {
                // The first tick after start connects, and later ticks poll.
                if (initStart)
                {
                    initStart = false;
                    InitScanndyDll();
                }
                else if (dllRunning != 0 && !initInProgress)
                {
                    // A status of 0 is treated as no scanner present, shown in yellow, and ends
                    // this tick.
                    if (Scanndy.statusSCANNDY() == 0)
                    {
                        ShowStatusMsg(grm.GetString("strNoScanner"), Color.Yellow, Color.Black, 0);
                        return;
                    }
                    ShowStatusMsg(grm.GetString("strConnected"), Color.LightGreen, Color.Black, 0);
                    // An automatic download starts only when none runs and the download bank holds
                    // datasets; the timer is paused around the handler so no tick fires while its
                    // message boxes are open, and later ticks are held off by transferRunning.
                    if (cbxAutoDl.Checked && !Scanndy.transferRunning && Scanndy.countSCANNDY(Convert.ToInt32(tbxMemBankDl.Text)) > 0)
                    {
                        timerConnected.Stop();
                        btnSave_Click(sender, e);
                        timerConnected.Start();
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnComRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Lists the ports again and selects the first entry, which also updates comPort.
                GetSerialPortNames();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                // After the disconnect the tick stops polling, because dllRunning is 0.
                ExitScanndyDll();
                ShowStatusMsg(grm.GetString("strDisconnected"), SystemColors.Control, Color.Black, 0);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // downloads the datasets of the memory bank into the file on a worker thread
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Starts the download on a worker thread; the timer also calls it for automatic
            // downloads.
            try
            {
                string name = tbxPathDl.Text;
                int tbank = Convert.ToInt32(tbxMemBankDl.Text);
                bool append = rbtnAppend.Checked;
                // Checks run in this order: file path, delimiter when the delimiter box is on,
                // then scanner presence.
                if (name.Length == 0)
                {
                    ShowMessage("strNoPath");
                    return;
                }
                if (cbxExcel.Checked && tbxDelim.Text.Length == 0)
                {
                    ShowMessage("strNoDelim");
                    return;
                }
                if (Scanndy.statusSCANNDY() == 0)
                {
                    ShowMessage("strNoScanner");
                    return;
                }
                if (cbxDate.Checked)
                {
                    // The date goes before the extension in the same folder, e.g. scan.txt becomes
                    // scan_yyyy-MM-dd.txt; append is forced so several downloads on one day add to
                    // the same file.
                    name = Path.Combine(Path.GetDirectoryName(name), Path.GetFileNameWithoutExtension(name) + "_" + DateTime.Now.ToString("yyyy-MM-dd") + Path.GetExtension(name));
                    append = true;
                }
                // The options are copied into fields here so that the worker does not read
                // controls from its thread.
                dlDelim = tbxDelim.Text;
                // When the delay box is on, its text must be an integer, or the FormatException
                // lands in the catch below before anything has started.
                dlDelay = dataTransferDelayCheck.Checked ? Convert.ToInt32(dataTransferDelay.Text) : 0;
                dlId = cbxId.Checked;
                dlNotify = cbxNotifyDlDone.Checked;
                // The file is opened on the UI thread, so path or access errors show up before any
                // flag or button has changed; append false overwrites the file.
                StreamWriter sw = new StreamWriter(name, append);
                Scanndy.stopTransfer = false;
                Scanndy.transferRunning = true;
                btnDownload.Enabled = false;
                btnUpload.Enabled = false;
                btnConfig.Enabled = false;
                btnDownloadCancel.Enabled = true;
                ScdyReadDelegate srd = new ScdyReadDelegate(ScdyRead);
                // The dataset count is read here, on the UI thread, and passed as the number of
                // lines; the erase, open and delimiter choices go in as arguments.
                srd.BeginInvoke(sw, name, tbank, Scanndy.countSCANNDY(tbank), cbxEraseScdyDataDl.Checked, cbxOpenDefaultApp.Checked, cbxExcel.Checked, null, null);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // uploads the lines of the file into the memory bank on a worker thread
        private void UploadScanndyData()
        {
            string name = tbxPathUl.Text;
            if (!File.Exists(name) || Scanndy.statusSCANNDY() == 0)
            {
                // A missing file is reported in preference to a missing scanner.
                ShowMessage(File.Exists(name) ? "strNoScanner" : "strNoFile");
                EnableTransferButtons();
                return;
            }
            // The options are copied before the worker starts, as for the download.
            ulErase = cbxEraseScdyDataUl.Checked;
            ulNotify = cbxNotifyUlDone.Checked;
            Scanndy.stopTransfer = false;
            Scanndy.transferRunning = true;
            btnUploadStop.Enabled = true;
            ScdyWriteDelegate swd = new ScdyWriteDelegate(ScdyWrite);
            // The bank text is parsed on the UI thread when the call is made; a FormatException
            // reaches btnUpload_Click's handler.
            swd.BeginInvoke(name, Convert.ToInt32(tbxMemBankUl.Text), null, null);
        }

        // asks for a file to send to the scanner; empty when a transfer runs, no scanner answers or none is chosen
        private string ChooseScannerFile(string filterKey)
        {
            // Sending is refused while a transfer runs or when no scanner answers, and the empty
            // result tells the caller to do nothing.
            if (Scanndy.transferRunning || Scanndy.statusSCANNDY() == 0)
            {
                ShowMessage(Scanndy.transferRunning ? "strTransferRuns" : "strNoScanner");
                return "";
            }
            // The dialog is disposed when the block ends; its filter comes from the given resource
            // key.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = grm.GetString(filterKey);
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : "";
            }
        }

        // shows on the status line whether the scanner took a file
        private void ShowSendResult(int err, string doneKey, string failedKey)
        {
            // A result of 0 is success; any other value is shown in red with the code.
            if (err == 0)
                ShowStatusMsg(grm.GetString(doneKey), Color.LightGreen, Color.Black, 0);
            else
                ShowStatusMsg(String.Format(grm.GetString(failedKey), err), Color.Red, Color.White, 0);
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // configSCANNDY is called only when a file was chosen.
                string name = ChooseScannerFile("strConfigFilter");
                if (name.Length > 0)
                    ShowSendResult(Scanndy.configSCANNDY(name), "strConfigDone", "strConfigFailed");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnFwUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                string name = ChooseScannerFile("strFwFilter");
                // For firmware, a Yes/No question comes after the file is chosen, and only Yes
                // sends it.
                if (name.Length > 0 && MessageBox.Show(grm.GetString("strFwQuestion"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    ShowSendResult(Scanndy.firmwareSCANNDY(name), "strFwDone", "strFwFailed");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // controls whose state is kept between runs under regkey
        private Control[] SettingsControls()
        {
            // Each control's Name is its value name under regkey; on loading, the erase box is set
            // before cbxAutoDl, so the auto download handler remembers the loaded erase choice
            // before forcing it on.
            return new Control[] { cmbxComPort, cmbxComBps, tbxPathDl, tbxMemBankDl, tbxPathUl, tbxMemBankUl, tbxDelim, dataTransferDelay,
                cbxDate, cbxId, cbxExcel, cbxEraseScdyDataDl, cbxOpenDefaultApp, cbxNotifyDlDone, cbxAutoDl, dataTransferDelayCheck,
                cbxEraseScdyDataUl, cbxNotifyUlDone, cbxDebugLog, rbtnAppend, rbtnOverwrite };
        }

        // restores the user settings; where nothing was saved, the designer's values stay
        private void LoadSettings()
        {
            foreach (Control ctl in SettingsControls())
            {
                // Registry.GetValue returns the null default both when the key is missing and when
                // the name is not found, so the designer value is kept.
                object val = Registry.GetValue(regkey, ctl.Name, null);
                if (val == null)
                    continue;
                // Check states are stored as the strings "True" or "False", which
                // Convert.ToBoolean reads back.
                if (ctl is CheckBox)
                    ((CheckBox)ctl).Checked = Convert.ToBoolean(val);
                else if (ctl is RadioButton)
                    ((RadioButton)ctl).Checked = Convert.ToBoolean(val);
                else
                    ctl.Text = val.ToString();
            }
        }

        // saves the user settings
        private void SaveSettings()
        {
            // Every value is stored as a string; SetValue creates the key when it does not exist
            // yet.
            foreach (Control ctl in SettingsControls())
            {
                if (ctl is CheckBox)
                    Registry.SetValue(regkey, ctl.Name, ((CheckBox)ctl).Checked.ToString());
                else if (ctl is RadioButton)
                    Registry.SetValue(regkey, ctl.Name, ((RadioButton)ctl).Checked.ToString());
                else
                    Registry.SetValue(regkey, ctl.Name, ctl.Text);
            }
        }

        // saves the user settings and stops scanndy.dll when the window closes
        private void MainFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The settings are saved before the library is stopped, so they are written even
                // if stopping fails.
                SaveSettings();
                if (dllRunning != 0)
                    ExitScanndyDll();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), grm.GetString("strErr"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

    } // class MainForm

} // namespace ScanndyDownload
