/*
 * Runs the fieldbus tab. It fills a list with a fixed AcquisitionTime row plus one row per
 * formula, then writes values into it from a single snapshot or from a stream. Starting a stream
 * asks the connection to begin the transfer and starts two threads. One thread keeps receiving
 * network data. The other reads snapshots, can write each one to the CSV log, and posts it to the
 * UI thread. Both threads loop while m_bStreaming is true; StopStreaming clears the flag, waits
 * for the threads, closes the log and stops the transfer.
 */
namespace GenDaqApiDotNet
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Threading;
    using System.Collections.Generic;
    using GenDaq.Api;
    using Enums = GenDaq.Api.Enums;
    using System.IO;

    public class FieldbusUserControl : BaseTabUserControl
    {
        private IContainer components;
        private FieldbusControl fieldbusControl1;
        /// <summary>
        /// Stop flag shared by both worker threads and the UI thread. Clearing it ends each loop
        /// after its current pass.
        /// </summary>
        private bool m_bStreaming;
        private Label label2;
        private Thread m_ReadingSocketThread;
        private Thread m_ReadingRingBufferThread;
        /// <summary>
        /// Formula count returned when streaming started. It sets how many value rows are updated
        /// and logged for each snapshot.
        /// </summary>
        private int m_FormulaCount;
        /// <summary>
        /// Rate in Hz chosen when streaming started. It sets how long the ring-buffer thread sleeps
        /// when no snapshot is ready.
        /// </summary>
        private int m_updaterate;
        private ListView listView1;
        /// <summary>
        /// Formula count recorded by the last LoadFieldBus call, or -1 until it has run. The
        /// reading thread stops streaming if the device count differs from this value.
        /// </summary>
        private int m_listViewitemsCount = -1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private string m_FileName;
        private StreamWriter m_LogFile;
        private bool m_bLogging;
        /// <summary>
        /// True while an update posted with BeginInvoke has not yet run. This keeps at most one
        /// display update queued. Snapshots that arrive in the meantime are still logged but not
        /// shown.
        /// </summary>
        private bool m_bUpdatePending;
        /// <summary>
        /// True while a message box is open. Further errors from the worker loops are then dropped
        /// instead of opening more dialogs.
        /// </summary>
        private bool _bBusyMsg;

        public FieldbusUserControl()
        {
            this.InitializeComponent();
            // The reflection call is skipped when the designer hosts the control.
            if (!IsInDesignMode)
            {
                SetDoubleBuffered(listView1);                
            }
        }

        private bool IsInDesignMode
        {
            get
            {
                // DesignMode is not yet set during construction, so the license usage mode is
                // checked as well.
                if (this.DesignMode) { return true; }
                return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            }
        }

        /// <summary>
        /// SetDoubleBuffered enables the DoubleBuffered property on a control.
        /// Use this method to improve visual performance 
        /// </summary>        
        public static void SetDoubleBuffered(Control control)
        {
            // Set instance non-public property with name "DoubleBuffered" to true
            typeof(Control).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty
                | System.Reflection.BindingFlags.Instance 
                | System.Reflection.BindingFlags.NonPublic, 
                null, control, new object[] { true });
        }      

        internal override void PageSelected()
        {
            base.PageSelected();
        }

        internal void Disconnect()
        {
            if (fieldbusControl1.Status == FieldbusControl.FieldbusStatus.Streaming)
            {
                m_bStreaming = false;

                // Waits at most 100 ms for each thread. The loops end the next time they check
                // m_bStreaming.
                m_ReadingSocketThread.Join(100);
                m_ReadingRingBufferThread.Join(100);
                if (m_LogFile != null)
                    m_LogFile.Dispose();
                // The panel goes back to Idle, so Start works again after the next connect.
                fieldbusControl1.Status = FieldbusControl.FieldbusStatus.Idle;
            }
        }

        public void CallBackFunction_ReceiveData()
        {
            // Errors are reported and the loop keeps going; only clearing m_bStreaming ends it.
            // ShowMessage blocks this thread until the message box is closed.
            while (m_bStreaming)
            {
                try
                {
                    // receive and process incoming network messages
                    ParentMainForm.GenDaqConnection.ReceiveFieldBusData();
                }
                catch (Exception ex)
                {
                    // Once streaming was stopped (a disconnect closes the stream under this
                    // thread), the error is expected and not shown.
                    if (m_bStreaming)
                    {
                        string msg = "Problem receiving field bus data: " + ex.Message;
                        ShowMessage(msg, "Problem receiving field bus data");
                    }
                }
            }
        }

        public void CallBackFunction_ReadRingBuffer()
        {
            // Sleep time in ms when no snapshot is ready, found by integer division and clamped to
            // at least 1. For example, 10 Hz gives 50 ms, 1 Hz gives 500 ms, and 1000 or 2000 Hz
            // give 0, which becomes 1.
            int sleepTime = Math.Max(1, 500 / m_updaterate);

            int nCount;

            try
            {
                ParentMainForm.GenDaqConnection.GetFieldBusFormulaCount(out nCount);            
            }
            catch (Exception ex)
            {
                string msg = "Problem reading from the fieldbus formula count: " + ex.Message;
                ShowMessage(msg, "Fieldbus data problem");                
                ThreadSafe_StopStreaming();
                return;
            }

            // The list rows were built for m_listViewitemsCount formulas. A different device count
            // would misplace values by index, so streaming stops.
            if (nCount != m_listViewitemsCount)
            {
                ThreadSafe_StopStreaming();
                return;
            }

            while (m_bStreaming)
            {
                try
                {
                    double dTimestamp;
                    float[] values;
                    bool overrun;
                    // A non-null values array is a new snapshot; null means nothing is buffered
                    // yet, and the thread sleeps.
                    ParentMainForm.GenDaqConnection.ReadNextSnapshot(Enums.GhsFunctionCallType.NonBlocking, out dTimestamp, out values, out overrun);

                    if(values != null)
                    {
                        // A snapshot whose length differs from the count read at start also ends
                        // streaming.
                        if (nCount != values.Length)
                        {
                            ThreadSafe_StopStreaming();
                            return;
                        }

                        // Logging runs on this thread for every snapshot, before the display
                        // update, which may be skipped.
                        if (m_bLogging)
                        {
                            WriteLogEntry(m_FormulaCount, dTimestamp, values, overrun);
                        }

                        ThreadSafe_UpdateFieldBusData(m_FormulaCount, dTimestamp, values, overrun);
                    }
                    else
                    {
                        Thread.Sleep(sleepTime);
                    }

                }
                catch (Exception ex)
                {
                    // Once streaming was stopped (a disconnect closes the stream under this
                    // thread), the error is expected and not shown.
                    if (m_bStreaming)
                    {
                        string msg = "Problem reading from the ring buffer: " + ex.Message;
                        ShowMessage(msg, "Problem reading from the ring buffer");
                    }
                }
            }
        }

        private void ThreadSafe_StopStreaming()
        {
            if (this.IsDisposed || this.Disposing)
                return;

            // Called from the reading thread, so Invoke blocks it until StopStreaming runs on the
            // UI thread. Passing false stops StopStreaming from joining the reading thread, which
            // is the thread now waiting inside Invoke.
            if (listView1.InvokeRequired)
            {
                var d = new StopStreamingDelegate(ThreadSafe_StopStreaming);
                this.Invoke(d, new object[] { });
            }
            else
            {
                StopStreaming(false);
            }
        }        

        private void ThreadSafe_UpdateFieldBusData(int nCount, double dTimestamp, float[] values, bool overrun)
        {
            if (m_bStreaming == false)
                return;

            if (this.IsDisposed || this.Disposing)
                return;

            if (values == null)
                return;

            // a BeginInvoke to this function call may be pending while we have set m_bStreaming to false
            // check for this and discard this function call            

            if (m_bUpdatePending == false)
            {
                // Set before posting and cleared by UpdateFieldBusData, so snapshots that arrive
                // meanwhile skip the display.
                m_bUpdatePending = true;
                var d = new UpdateFieldBusDataDelegate(UpdateFieldBusData);
                this.BeginInvoke(d, new object[] { nCount, dTimestamp, values, overrun });
            }
        }

        private delegate void UpdateFieldBusDataDelegate(int count, double timestamp, float[] values, bool overrun);

        private void UpdateFieldBusData(int nCount, double dTimestamp, float[] values,bool overrun)
        {
            // Runs on the UI thread, so state is checked again: streaming may have stopped between
            // posting and running. Row 0 is the AcquisitionTime row, and formula i is row 1 + i.
            if(m_bStreaming == true && this.IsDisposed == false && this.Disposing == false && values != null && ParentMainForm.AcquisitionActive == true)
            {
                listView1.Items[0].SubItems[2].Text = dTimestamp.ToString("0.000000");
                for (int i = 0; i < nCount; i++)
                {
                    if (values != null && i < values.Length)
                    {
                        listView1.Items[1 + i].SubItems[2].Text = values[i].ToString("0.000000");
                    }
                }           
            }

            // Cleared even when the display was skipped, so later snapshots can be posted again.
            m_bUpdatePending = false;
        }

        private delegate void ShowMessageDelegate(string msg, string title);

        private void ShowMessage(string msg, string title)
        {
            if (_bBusyMsg)
                return;

            if (this.IsDisposed || this.Disposing)
                return;

            // Worker threads get here first. Invoke makes them wait until the user closes the box,
            // and _bBusyMsg is changed only on the UI thread.
            if (this.InvokeRequired == true)
            {
                var d = new ShowMessageDelegate(ShowMessage);
                this.Invoke(d, new object[] { msg, title });
            }
            else
            {
                _bBusyMsg = true;
                MessageBox.Show(this, msg, title);
                _bBusyMsg = false;
            }
        }

        private void FieldbusControl1_OnStartStreamingClick(object sender, EventArgs e)
        {
            // Logging starts only if the box is ticked and acquisition is active. StartStreaming
            // creates the file and its header row once the transfer runs and the rows match it,
            // before the threads start, so the header comes before any data row.
            m_bLogging = fieldbusControl1.LogDataActive && ParentMainForm.AcquisitionActive;

            StartStreaming();
        }

        private void StartStreaming()
        {
            // Parses the selected string, for example "500" to 500. m_updaterate keeps the chosen
            // value, because updateRate is passed by ref to the connection.
            int updateRate = Int32.Parse(fieldbusControl1.GetUpdateRate().ToString());
            
            m_updaterate = updateRate;
            int formulaCount = 0;

            if (ParentMainForm.IsConnected(false) == false)
                return;
            
            try
            {
                //init and start the server and fill formulaCount/description for the callback function
                ParentMainForm.GenDaqConnection.InitiateFieldBusDataTransfer(ref updateRate, out formulaCount);

                //reinit listview when formula count changed since last streaming session
                if (formulaCount != listView1.Items.Count - 1)
                {
                    // Items are removed back to front so the remaining indexes stay valid. Only
                    // Groups[1] rows go, which keeps the AcquisitionTime row; that is why the
                    // count compared above leaves out one row.
                    for (int i = listView1.Items.Count - 1; i >= 0; i--)
                    {
                        if (listView1.Items[i].Group == listView1.Groups[1])
                            listView1.Items.RemoveAt(i);
                    }
                    LoadFieldBus();
                }

                if (m_bLogging)
                {
                    CreateLogFile();
                }

                m_FormulaCount = formulaCount;

                // Status and the flag are set before the threads start, so the panel disables its
                // controls first and a stop that comes before a thread runs is not undone by it.
                fieldbusControl1.Status = FieldbusControl.FieldbusStatus.Streaming;
                m_bStreaming = true;

                //listen for the responses to our requests                
                m_ReadingSocketThread = new Thread(new ThreadStart(CallBackFunction_ReceiveData));
                m_ReadingSocketThread.Start();

                //thread to read values from the ring buffer
                m_ReadingRingBufferThread = new Thread(new ThreadStart(CallBackFunction_ReadRingBuffer));
                m_ReadingRingBufferThread.Start();
            }

            catch (GhsApiException ex)
            {
                // If a session is already running on the device, it is stopped here and Status
                // returns to Idle. The user must press Start again.
                if (ex.ReturnValue == Enums.GhsReturnValue.GHSReturnValue_FieldBusError_FieldBusEnabled)
                {
                    string msg = "Streaming already active\n (" + ex.Message + ")\nStopping previous session";
                    MessageBox.Show(this, msg, "Problem Starting Streaming");
                    StopStreaming();
                }
                else
                {
                    string msg = "Problem starting streaming: " + ex.Message;
                    MessageBox.Show(this, msg, "Problem Starting Streaming");
                }
            }

            catch (Exception ex)
            {
                string msg = "Problem starting streaming: " + ex.Message;
                MessageBox.Show(this, msg, "Problem Starting Streaming");
            }
        }

        private void FieldbusControl1_OnSingleSnapshotClick(object sender, EventArgs e)
        {
            if (ParentMainForm.IsConnected(false) == false)
                return;

            //Get a fieldbus snapshot
            try
            {
                double dTimestamp;
                int formulaCount;
                float[] values;

                ParentMainForm.GenDaqConnection.RequestFieldBusSnapshot(out dTimestamp, out formulaCount, out values);

                //reinit listview when formula count changed since last snapshot
                if (formulaCount != listView1.Items.Count - 1)
                {
                    for (int i = listView1.Items.Count - 1; i >= 0; i--)
                    {
                        if (listView1.Items[i].Group == listView1.Groups[1])
                            listView1.Items.RemoveAt(i);
                    }
                    LoadFieldBus();
                }

                listView1.Items[0].SubItems[2].Text = dTimestamp.ToString("0.000");
                for (int i = 0; i < formulaCount; i++)
                {
                    listView1.Items[1 + i].SubItems[2].Text = values[i].ToString("0.000000");
                }
            }

            catch (Exception ex)
            {
                string msg = "Problem Requesting Snapshot: " + ex.Message;
                MessageBox.Show(this, msg, "Problem Requesting Snapshot");
            }
        }

        private void FieldbusControl1_OnStopStreamingClick(object sender, EventArgs e)
        {
            StopStreaming();
        }

        /// <summary>
        /// waitForReadingthread is false only when the reading thread itself asks to stop. Each
        /// join waits at most 5 s. StopFieldBusDataTransfer is called even when not streaming.
        /// Status goes back to Idle even if stopping threw an error.
        /// </summary>
        private void StopStreaming(bool waitForReadingthread = true)
        {
            if (ParentMainForm.IsConnected(false) == false)
                return;

            try
            {
                if (fieldbusControl1.Status == FieldbusControl.FieldbusStatus.Streaming)
                {
                    m_bStreaming = false;

                    m_ReadingSocketThread.Join(5000);

                    if (waitForReadingthread)
                    {
                        m_ReadingRingBufferThread.Join(5000);
                    }

                    // Closed once the reading thread is done, so it never writes to a closed log.
                    if (m_LogFile != null)
                        m_LogFile.Dispose();
                }

                ParentMainForm.GenDaqConnection.StopFieldBusDataTransfer();
            }

            catch (Exception ex)
            {
                string msg = "Problem stopping streaming: " + ex.Message;
                MessageBox.Show(this, msg, "Problem Stopping Streaming");
            }

            fieldbusControl1.Status = FieldbusControl.FieldbusStatus.Idle;
        }

        internal void LoadFieldBus()
        {
            int formulaCount = 0;

            if (ParentMainForm.IsConnected(false) == false)
                return;

            //Get the field bus formula count
            try
            {
                ParentMainForm.GenDaqConnection.GetFieldBusFormulaCount(out formulaCount);
            }
            catch (Exception ex)
            {
                string msg = "Problem Loading field bus tab : " + ex.Message;
                MessageBox.Show(this, msg, "Problem Getting Formula count");
            }

            // If reading the count failed, formulaCount is still 0. In that case the recorded
            // count is 0 and no rows are added.
            m_listViewitemsCount = formulaCount;

            // report formulaName and engineeringUnit values for display
            try
            {
                string formulaName;
                string engineeringUnit;

                // add method list as received
                for (int i = 0; i < formulaCount; i++)
                {
                    ParentMainForm.GenDaqConnection.GetFieldBusFormulaNameAndUnit(i, out formulaName, out engineeringUnit);

                    // Column 0 is the zero-width spacer, so the name, value and unit sit in
                    // subitems 1, 2 and 3.
                    ListViewItem item = new ListViewItem(new string[] { "", formulaName, "", engineeringUnit }, -1);

                    item.Group = listView1.Groups[1];

                    listView1.Items.Add(item);
                }
            }

            catch (Exception ex)
            {
                string msg = "Problem Loading field bus tab : " + ex.Message;
                MessageBox.Show(this, msg, "Problem Getting formula name and units");
            }

        }

        internal void ClearFieldBusTab()
        {
            List<ListViewItem> toRemove = new List<ListViewItem>();
            // The items are copied into a list first, because removing them from listView1 while
            // looping over the group's collection would change that collection during the loop.
            // m_listViewitemsCount is left as it was.
            foreach (ListViewItem item in listView1.Groups[1].Items)
            {
                toRemove.Add(item);
            }
            foreach (ListViewItem itemRemove in toRemove)
            {
                listView1.Items.Remove(itemRemove);
            }
        }

        private void btnHelpFieldBus_Click(object sender, EventArgs e)
        {
            this.ParentMainForm.ShowRtfHelpDialog(Properties.Resources.GenDAQFieldBus);
        }

        private void CreateLogFile()
        {
            m_FileName = fieldbusControl1.LogDataFile;
            // new StreamWriter(path) overwrites any file already at that path.
            m_LogFile = new StreamWriter(m_FileName);

            // The loop is inclusive, so it writes row 0 (AcquisitionTime) plus one name per
            // formula. For example, two formulas give "AcquisitionTime;F1;F2;Overrun".
            for (int i = 0; i <= m_listViewitemsCount; i++)
            {
                m_LogFile.Write(listView1.Items[i].SubItems[1].Text + ";");
            }
            m_LogFile.WriteLine("Overrun");
        }

        private void WriteLogEntry(int nCount, double dTimestamp, float[] values, bool overrun)
        {
            if (m_bStreaming == false)
                return;

            if (this.IsDisposed || this.Disposing)
                return;

            if (values == null)
                return;

            if (m_bLogging == false)
                return;

            try
            {
                // Each data row is the timestamp, each value and then True or False for overrun,
                // separated by semicolons, for example "12.500000;1.000000;2.500000;False".
                m_LogFile.Write(dTimestamp.ToString("0.000000") + ";");
                for (int i = 0; i < nCount; i++)
                {
                    if (i < values.Length)
                    {
                        m_LogFile.Write(values[i].ToString("0.000000") + ";");
                    }
                }
                m_LogFile.WriteLine(overrun.ToString());
            }
            catch
            {
                // Any write failure stops streaming through the UI thread.
                ThreadSafe_StopStreaming();
            }
        }

        private delegate void StopStreamingDelegate();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the list with a zero-width spacer column first, then Name, Value and Unit.
        /// Groups[1] holds the formula rows, and the fixed AcquisitionTime row is item 0 in
        /// Groups[0].
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ColumnHeader columnHeaderSpacer;
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Reserved channels", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Asynchronous formulas", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "AcquisitionTime",
            "",
            "seconds"}, -1);
            this.fieldbusControl1 = new GenDaqApiDotNet.FieldbusControl();
            this.label2 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeaderSpacer = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // columnHeaderSpacer
            // 
            columnHeaderSpacer.Text = "";
            columnHeaderSpacer.Width = 0;
            // 
            // fieldbusControl1
            // 
            this.fieldbusControl1.Location = new System.Drawing.Point(3, 13);
            this.fieldbusControl1.LogDataActive = false;
            this.fieldbusControl1.LogDataFile = "";
            this.fieldbusControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.fieldbusControl1.Name = "fieldbusControl1";
            this.fieldbusControl1.Size = new System.Drawing.Size(141, 376);
            this.fieldbusControl1.Status = GenDaqApiDotNet.FieldbusControl.FieldbusStatus.Idle;
            this.fieldbusControl1.TabIndex = 1;
            this.fieldbusControl1.OnStartStreamingClick += new System.EventHandler(this.FieldbusControl1_OnStartStreamingClick);
            this.fieldbusControl1.OnStopStreamingClick += new System.EventHandler(this.FieldbusControl1_OnStopStreamingClick);
            this.fieldbusControl1.OnSingleSnapshotClick += new System.EventHandler(this.FieldbusControl1_OnSingleSnapshotClick);
            this.fieldbusControl1.OnHelpClick += new System.EventHandler(this.btnHelpFieldBus_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(150, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Fieldbus Output";
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeaderSpacer,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            listViewGroup1.Header = "Reserved channels";
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "Asynchronous formulas";
            listViewGroup2.Name = "listViewGroup2";
            this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.listView1.HideSelection = false;
            listViewItem1.Group = listViewGroup1;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listView1.Location = new System.Drawing.Point(153, 43);
            this.listView1.Name = "listView1";
            this.listView1.RightToLeftLayout = true;
            this.listView1.Size = new System.Drawing.Size(609, 347);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 278;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 105;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Unit";
            this.columnHeader3.Width = 110;
            // 
            // FieldbusUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fieldbusControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FieldbusUserControl";
            this.Size = new System.Drawing.Size(787, 482);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
