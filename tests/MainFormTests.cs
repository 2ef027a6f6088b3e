/*
 * Runs the real MainForm inside the test process and checks its jobs against a device folder that
 * each test creates fresh and names in SCANNDY_DEVICE, where bank N is the file bankN.txt and the
 * tests expect scanndy.log, config and firmware to appear. Controls are set and buttons pressed by
 * reading MainForm's private fields through reflection, and Start and Tick call the private timer
 * handler directly instead of waiting for the timer. WaitTransfer polls the static transferRunning
 * flag, so assertions run only after the worker thread has ended. Modal windows are answered by a
 * 50 ms timer, and the message boxes it answers are counted in messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace ScanndyDownload.Tests
{
    // the jobs of the main window, run through the real MainForm with the scanndy.dll stand-in (stubs/)
    [TestFixture]
    public class MainFormTests
    {
        /// <summary>
        /// Key under HKEY_CURRENT_USER where the form keeps one string value per control name;
        /// SetUp deletes it so every test starts from the designer's values.
        /// </summary>
        const string SettingsKey = @"Software\Fennelia\ScanndyDownload";
        /// <summary>
        /// Folder is removed with everything in it in TearDown; deleting or moving device is how a
        /// test makes the scanner stop answering.
        /// </summary>
        string folder, device;
        MainForm form;
        System.Windows.Forms.Timer answerer;
        /// <summary>
        /// Typed into every file dialog the program opens; it stays null unless a test sets it
        /// before clicking a button that opens one.
        /// </summary>
        string dialogFile;
        /// <summary>
        /// Counts message boxes answered since Start reset it.
        /// </summary>
        int messages;

        [SetUp]
        public void SetUp()
        {
            // With false, a key that does not exist yet, as on the first run, throws nothing.
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
            // A random name keeps leftovers of an earlier run from mixing into this test.
            folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            device = Path.Combine(folder, "device");
            Directory.CreateDirectory(device);
            // Points the library at this test's device folder for the whole process.
            Environment.SetEnvironmentVariable("SCANNDY_DEVICE", device);
            messages = 0;
            // A WinForms timer fires on the test thread's message loop, so Answer runs only while
            // the test pumps messages, in DoEvents or in the modal loop of a box opened by a
            // click.
            answerer = new System.Windows.Forms.Timer();
            answerer.Interval = 50;
            answerer.Tick += Answer;
            answerer.Start();
        }

        [TearDown]
        public void TearDown()
        {
            // Closing saves the settings; a test that closed the form itself sets it to null so it
            // is not closed twice.
            if (form != null)
                form.Close();
            form = null;
            answerer.Stop();
            Directory.Delete(folder, true);
        }

        // answers the windows the program opens: Yes to a message box, dialogFile to a file dialog
        void Answer(object sender, EventArgs e)
        {
            // Copied to an array so the loop is not broken when an answered window closes.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Matched by type name, since the windows the runtime uses for message boxes and
                // file dialogs are not public types.
                if (open.GetType().Name == "MessageBoxForm")
                {
                    messages++;
                    // Yes also answers confirmation questions; setting DialogResult ends the box's
                    // modal loop.
                    open.DialogResult = DialogResult.Yes;
                }
                else if (open.GetType().Name == "DialogForm")
                {
                    // The editable combo box is the file name field; First throws if the dialog
                    // has none.
                    open.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = dialogFile;
                    open.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
            }
        }

        // starts the program and its first tick, which connects
        void Start()
        {
            form = new MainForm();
            // The first tick connects, so no test waits for the real timer.
            Tick();
            // Boxes shown while connecting are not counted by the tests.
            messages = 0;
        }

        T Get<T>(string name)
        {
            // GetField returns null for a wrong name, and then GetValue throws
            // NullReferenceException.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        void Tick()
        {
            // Called as the timer would call it; DoEvents then runs the work the handler queued.
            typeof(MainForm).GetMethod("timerConnected_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        void Check(string box, bool on)
        {
            // CheckedChanged is raised only when the value changes, so setting the value a box
            // already has does nothing.
            Get<CheckBox>(box).Checked = on;
        }

        void SetText(string box, string text)
        {
            Get<TextBox>(box).Text = text;
        }

        // waits until the data transfer on the worker thread has ended
        void WaitTransfer()
        {
            // Read by reflection because the Scanndy class is internal to the program.
            FieldInfo running = typeof(MainForm).Assembly.GetType("ScanndyDownload.Scanndy").GetField("transferRunning");
            // At most 500 polls of 20 ms, about ten seconds, pumping messages so that calls the
            // worker makes onto the UI thread can complete.
            for (int i = 0; i < 500 && (bool)running.GetValue(null); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Lets UI updates the worker posted after clearing the flag run before the asserts.
            Thread.Sleep(50);
            Application.DoEvents();
            Assert.IsFalse((bool)running.GetValue(null), "transfer still running");
        }

        string Bank(int bank)
        {
            // Bank 3 is device/bank3.txt.
            return Path.Combine(device, "bank" + bank + ".txt");
        }

        string[] BankLines(int bank)
        {
            // A missing file counts as an empty bank, just like an empty one.
            return File.Exists(Bank(bank)) ? File.ReadAllLines(Bank(bank)) : new string[0];
        }

        // downloads bank 1 into data.txt in the test folder and returns the file
        string Download(params string[] bank)
        {
            // Each argument becomes one dataset of bank 1, replacing what the bank held.
            File.WriteAllLines(Bank(1), bank);
            string file = Path.Combine(folder, "data.txt");
            SetText("tbxPathDl", file);
            Click("btnDownload");
            WaitTransfer();
            return file;
        }

        [Test]
        public void Start_ShowsVersionAndRates_RestoresSettings_SavesOnClose()
        {
            // Values are saved as strings, so a checked box is "True".
            Registry.SetValue(@"HKEY_CURRENT_USER\" + SettingsKey, "tbxPathDl", "/tmp/scans.txt");
            Registry.SetValue(@"HKEY_CURRENT_USER\" + SettingsKey, "cbxId", "True");
            Registry.SetValue(@"HKEY_CURRENT_USER\" + SettingsKey, "rbtnOverwrite", "True");
            Start();
            // The caption ends with the assembly version after a V.
            StringAssert.EndsWith("V1.0.0", form.Text);
            CollectionAssert.AreEqual(new[] { "9600", "19200", "38400" }, Get<ComboBox>("cmbxComBps").Items);
            Assert.AreEqual("/tmp/scans.txt", Get<TextBox>("tbxPathDl").Text);
            Assert.IsTrue(Get<CheckBox>("cbxId").Checked);
            Assert.IsTrue(Get<RadioButton>("rbtnOverwrite").Checked);
            // Nothing saved for cbxDate, so its checked designer value stays.
            Assert.IsTrue(Get<CheckBox>("cbxDate").Checked, "designer's value where nothing was saved");
            SetText("tbxDelim", "|");
            form.Close();
            form = null;
            Assert.AreEqual("|", Registry.GetValue(@"HKEY_CURRENT_USER\" + SettingsKey, "tbxDelim", null));
        }

        [Test]
        public void ComRefresh_FillsPortListAgain()
        {
            Start();
            // A port that the refresh must drop; port controls are enabled only after
            // disconnecting.
            Get<ComboBox>("cmbxComPort").Items.Add("99");
            Click("btnDisconnect");
            Click("btnComRefresh");
            CollectionAssert.DoesNotContain(Get<ComboBox>("cmbxComPort").Items, "99");
        }

        [Test]
        public void Restart_Connects_Disconnect_EnablesPortControls()
        {
            Start();
            // The tick in Start connects; this second tick reports the status.
            Tick();
            Assert.AreEqual("Scanner connected", Get<TextBox>("Status").Text);
            Assert.IsFalse(Get<ComboBox>("cmbxComPort").Enabled);
            Click("btnDisconnect");
            Assert.AreEqual("Disconnected", Get<TextBox>("Status").Text);
            Assert.IsTrue(Get<ComboBox>("cmbxComPort").Enabled && Get<ComboBox>("cmbxComBps").Enabled && Get<Button>("btnComRefresh").Enabled);
            Tick();
            // A tick while disconnected leaves the status text alone.
            Assert.AreEqual("Disconnected", Get<TextBox>("Status").Text, "no status while disconnected");
            Click("btnRestart");
            Tick();
            Assert.AreEqual("Scanner connected", Get<TextBox>("Status").Text);
        }

        [Test]
        public void Status_WithoutScanner_SaysNoScannerAnswers()
        {
            Directory.Delete(device);
            Start();
            Tick();
            Assert.AreEqual("No scanner answers", Get<TextBox>("Status").Text);
        }

        [Test]
        public void DebugLog_RecordsCallsWhileOn()
        {
            Start();
            Check("cbxDebugLog", true);
            Tick();
            Check("cbxDebugLog", false);
            Tick();
            string[] log = File.ReadAllLines(Path.Combine(device, "scanndy.log"));
            // The tick after the log was switched off adds no line, so only one statusSCANNDY()
            // appears.
            CollectionAssert.AreEqual(new[] { "debugSCANNDYDll(1)", "statusSCANNDY()", "debugSCANNDYDll(0)" }, log);
        }

        [Test]
        public void Download_WithIdAndExcel_WritesNumberedLinesAndErasesBank()
        {
            Start();
            Check("cbxDate", false);
            Check("cbxId", true);
            Check("cbxExcel", true);
            SetText("tbxDelim", ";");
            // With numbering and delimiter ";", the datasets 4711, 0815 and 42 become 1;4711,
            // 2;0815 and 3;42.
            string file = Download("4711", "0815", "42");
            CollectionAssert.AreEqual(new[] { "1;4711", "2;0815", "3;42" }, File.ReadAllLines(file));
            // With cbxEraseScdyDataDl at its start value, bank 1 is erased after a download.
            Assert.IsEmpty(BankLines(1));
            Assert.IsTrue(Get<Button>("btnDownload").Enabled);
        }

        [Test]
        public void Download_AppendKeepsAndOverwriteReplacesEarlierLines()
        {
            Start();
            Check("cbxDate", false);
            // Append is the start mode, so this line must survive the first download.
            File.WriteAllLines(Path.Combine(folder, "data.txt"), new[] { "old" });
            Download("a", "b");
            CollectionAssert.AreEqual(new[] { "old", "a", "b" }, File.ReadAllLines(Path.Combine(folder, "data.txt")));
            Get<RadioButton>("rbtnOverwrite").Checked = true;
            string file = Download("c");
            CollectionAssert.AreEqual(new[] { "c" }, File.ReadAllLines(file));
        }

        [Test]
        public void Download_WithDate_AppendsToFileOfTheDay()
        {
            Start();
            Get<RadioButton>("rbtnOverwrite").Checked = true;
            Download("a");
            // Even in overwrite mode the file of the day grows: a then b.
            Download("b");
            string file = Path.Combine(folder, "data_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            CollectionAssert.AreEqual(new[] { "a", "b" }, File.ReadAllLines(file));
        }

        [Test]
        public void Download_Cancel_KeepsBank()
        {
            Start();
            Check("cbxDate", false);
            // A 1000 ms delay per dataset keeps the transfer running long enough for Cancel,
            // pressed after 200 ms, to land in the middle of it.
            Check("dataTransferDelayCheck", true);
            SetText("dataTransferDelay", "1000");
            Check("cbxDebugLog", true);
            File.WriteAllLines(Bank(1), new[] { "a", "b", "c" });
            SetText("tbxPathDl", Path.Combine(folder, "data.txt"));
            Click("btnDownload");
            Thread.Sleep(200);
            Click("btnDownloadCancel");
            WaitTransfer();
            CollectionAssert.AreEqual(new[] { "a", "b", "c" }, BankLines(1));
            Assert.Less(File.ReadAllLines(Path.Combine(folder, "data.txt")).Length, 3);
            string[] log = File.ReadAllLines(Path.Combine(device, "scanndy.log"));
            // No readSCANNDY may follow exitSCANNDYDll in the log.
            Assert.IsFalse(log.SkipWhile(line => line != "exitSCANNDYDll()").Any(line => line.StartsWith("readSCANNDY")), "read after the library was stopped");
        }

        [Test]
        public void Download_RefusesEmptyPathEmptyDelimiterAndMissingScanner()
        {
            Start();
            File.WriteAllLines(Bank(1), new[] { "a" });
            // Three refusals, each with one message box: no path, Excel output with an empty
            // delimiter, and no scanner.
            Click("btnDownload");
            SetText("tbxPathDl", Path.Combine(folder, "data.txt"));
            Check("cbxExcel", true);
            SetText("tbxDelim", "");
            Click("btnDownload");
            Check("cbxExcel", false);
            Directory.Move(device, device + ".away");
            Click("btnDownload");
            Directory.Move(device + ".away", device);
            Assert.AreEqual(3, messages);
            // GetFiles lists files only, so the device folder does not count; no output file may
            // exist.
            Assert.IsEmpty(Directory.GetFiles(folder));
            CollectionAssert.AreEqual(new[] { "a" }, BankLines(1));
        }

        [Test]
        public void AutoDownload_EmptiesFilledBankByItself()
        {
            Start();
            Check("cbxDate", false);
            // The automatic download erases the bank even with this box cleared.
            Check("cbxEraseScdyDataDl", false);
            Check("cbxAutoDl", true);
            File.WriteAllLines(Bank(1), new[] { "a", "b" });
            SetText("tbxPathDl", Path.Combine(folder, "data.txt"));
            // This tick sees the filled bank and starts the download by itself.
            Tick();
            WaitTransfer();
            CollectionAssert.AreEqual(new[] { "a", "b" }, File.ReadAllLines(Path.Combine(folder, "data.txt")));
            Assert.IsEmpty(BankLines(1));
            // The download button stays disabled while automatic download is on.
            Assert.IsFalse(Get<Button>("btnDownload").Enabled);
        }

        // uploads the lines into bank 2 and returns what the bank holds then
        string[] Upload(bool erase, params string[] lines)
        {
            string file = Path.Combine(folder, "upload.txt");
            File.WriteAllLines(file, lines);
            // The upload controls sit on the second tab.
            Get<TabControl>("tabControl1").SelectedIndex = 1;
            Check("cbxEraseScdyDataUl", erase);
            SetText("tbxMemBankUl", "2");
            SetText("tbxPathUl", file);
            Click("btnUpload");
            WaitTransfer();
            return BankLines(2);
        }

        [Test]
        public void Upload_WithEraseReplaces_WithoutEraseAppends()
        {
            Start();
            File.WriteAllLines(Bank(2), new[] { "old" });
            CollectionAssert.AreEqual(new[] { "a", "b", "c" }, Upload(true, "a", "b", "c"));
            // Without erase, d goes behind the three datasets of the first upload.
            CollectionAssert.AreEqual(new[] { "a", "b", "c", "d" }, Upload(false, "d"));
            Assert.IsTrue(Get<Button>("btnUpload").Enabled);
        }

        [Test]
        public void Upload_MissingFile_ShowsMessageAndLeavesBank()
        {
            Start();
            File.WriteAllLines(Bank(2), new[] { "old" });
            Get<TabControl>("tabControl1").SelectedIndex = 1;
            SetText("tbxPathUl", Path.Combine(folder, "missing.txt"));
            Click("btnUpload");
            // A single box for the missing file, and both transfer buttons enabled again
            // afterwards.
            Assert.AreEqual(1, messages);
            CollectionAssert.AreEqual(new[] { "old" }, BankLines(2));
            Assert.IsTrue(Get<Button>("btnUpload").Enabled && Get<Button>("btnDownload").Enabled);
        }

        [Test]
        public void UploadStop_EndsUploadBeforeFurtherDatasets()
        {
            // the upload waits on a pipe until Stop is pressed, so that no dataset can be written before it
            Start();
            string pipe = Path.Combine(folder, "upload.pipe");
            // Opening a FIFO for reading blocks until a writer opens it, so the upload cannot read
            // a line before Stop is pressed.
            Process.Start("mkfifo", pipe).WaitForExit();
            Get<TabControl>("tabControl1").SelectedIndex = 1;
            Check("cbxEraseScdyDataUl", false);
            SetText("tbxMemBankUl", "2");
            SetText("tbxPathUl", pipe);
            Click("btnUpload");
            Click("btnUploadStop");
            // Only now can the upload read a line, after the stop flag is set.
            Process.Start("sh", "-c 'echo a > " + pipe + "'").WaitForExit();
            WaitTransfer();
            Assert.IsEmpty(BankLines(2));
        }

        [Test]
        public void Config_ReachesScannerByteForByte()
        {
            Start();
            dialogFile = Path.Combine(folder, "scanner.cfg");
            File.WriteAllBytes(dialogFile, new byte[] { 1, 0, 255, 10, 13 });
            Click("btnConfig");
            // The bytes sent must equal the file in device/config exactly.
            CollectionAssert.AreEqual(File.ReadAllBytes(dialogFile), File.ReadAllBytes(Path.Combine(device, "config")));
        }

        [Test]
        public void FwUpdate_WithEmptyFile_IsRefused()
        {
            Start();
            // The firmware the scanner holds before the attempt, which must remain unchanged.
            File.WriteAllText(Path.Combine(device, "firmware"), "v1");
            Check("cbxDebugLog", true);
            dialogFile = Path.Combine(folder, "empty.bin");
            File.WriteAllText(dialogFile, "");
            Click("btnFwUpdate");
            Assert.AreEqual("v1", File.ReadAllText(Path.Combine(device, "firmware")));
            // The library is still called with the empty file's path, and the scanner keeps its
            // firmware.
            StringAssert.Contains("firmwareSCANNDY(" + dialogFile + ")", File.ReadAllText(Path.Combine(device, "scanndy.log")));
        }

        [Test]
        public void PathDl_TakesFileChosenInDialog()
        {
            Start();
            dialogFile = Path.Combine(folder, "chosen.txt");
            // The timer types dialogFile into the dialog and presses Open.
            Click("btnPathDl");
            Assert.AreEqual(dialogFile, Get<TextBox>("tbxPathDl").Text);
        }
    }
}
