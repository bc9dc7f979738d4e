/*
 * Shows a small progress dialog with no control box. Its value comes from two sources: reports
 * marshalled to the UI thread, and a one-second timer that also runs the health checks. The timer
 * starts only once the form is shown and stops when it closes. Call Initial or InitialAssociation
 * before showing it, so the owner and messages are set. ResetAssociation can change the limit and
 * the handler while the bar runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WindOINV3.CDC;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Progress of the simulator's start and of its association with the ladder program (written
    /// from SimulatorFormHandler, which creates it through DialogFactory). The caller moves the bar through BackThread.ReportProgress from any
    /// thread; 100 closes it. While it is open, it asks IsFWProcessWorkCorrectly and
    /// IsMonitorWorkCorrectly every tick: a runtime process that has gone shows the first error
    /// message, a failed monitor the second, and both close the bar and the simulator window.
    /// During an association the bar also moves on by itself, one percent a tick, up to its limit:
    /// reaching it is the time-out, which calls AssociationErrorHandler and closes the bar.
    /// </summary>
    public class SimulatorProcessBar : Form
    {
        /// <summary>
        /// True means the watched part is working; false starts the error path in the timer tick.
        /// </summary>
        public delegate bool CheckWorkCorrectly();

        private IContainer components = null;
        private ProgressBar progressBar;
        private Timer checkTimer;
        private Form ownerForm;
        private string fwErrorMessage;
        private string monitorErrorMessage;
        private bool isAssociation;
        /// <summary>
        /// Used only when isAssociation is set.
        /// </summary>
        private int maxPercent = 100;

        public BackgroundWorker BackThread;
        public Action AssociationErrorHandler;
        public event CheckWorkCorrectly IsFWProcessWorkCorrectly;
        public event CheckWorkCorrectly IsMonitorWorkCorrectly;

        public SimulatorProcessBar()
        {
            InitializeComponent();
            // WorkerReportsProgress must be true, or ReportProgress throws
            // InvalidOperationException.
            BackThread = new BackgroundWorker();
            BackThread.WorkerReportsProgress = true;
            BackThread.ProgressChanged += new ProgressChangedEventHandler(BackThread_ProgressChanged);
        }

        /// <summary>
        /// Leaves isAssociation false, so ticks only run the health checks and never advance the
        /// bar.
        /// </summary>
        public void Initial(Form owner, string errMsg1, string errMsg2, eOIType oiType)
        {
            this.ownerForm = owner;
            this.fwErrorMessage = errMsg1;
            this.monitorErrorMessage = errMsg2;
        }

        public void InitialAssociation(Form owner, string errMsg1, string errMsg2, eOIType oiType, bool isStart, int maxPercent)
        {
            Initial(owner, errMsg1, errMsg2, oiType);
            this.isAssociation = true;
            this.maxPercent = maxPercent;
            this.Text = isStart ? "Starting simulation" : "Stopping simulation";
        }

        /// <summary>
        /// Sets a new limit for the association's time-out and the handler that it calls.
        /// </summary>
        public void ResetAssociation(int maxPercent, Action errorHandler)
        {
            this.maxPercent = maxPercent;
            this.AssociationErrorHandler = errorHandler;
        }

        private void BackThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // If the form has no window handle yet, the report is dropped, because BeginInvoke
            // needs one.
            if (this.InvokeRequired)
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new Action(() => SetProgress(e.ProgressPercentage)));
                }
                return;
            }
            SetProgress(e.ProgressPercentage);
        }

        private void SetProgress(int percent)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // ProgressBar.Value throws outside 0..100, so 120 becomes 100 and -5 becomes 0.
            this.progressBar.Value = Math.Min(Math.Max(percent, 0), 100);
            // Tests the raw value, so 150 also closes the form.
            if (percent >= 100)
            {
                this.Close();
            }
        }

        private void checkTimer_Tick(object sender, EventArgs e)
        {
            string message = null;
            // The monitor check runs only if the FW check passes. With several subscribers, only
            // the last one's result counts.
            if (IsFWProcessWorkCorrectly != null && !IsFWProcessWorkCorrectly())
            {
                message = this.fwErrorMessage;
            }
            else if (IsMonitorWorkCorrectly != null && !IsMonitorWorkCorrectly())
            {
                message = this.monitorErrorMessage;
            }

            if (message != null)
            {
                // Stopping first keeps further ticks from re-entering while MessageBox pumps
                // messages.
                this.checkTimer.Stop();
                this.Close();
                MessageBox.Show(message, this.ownerForm == null ? string.Empty : this.ownerForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (this.ownerForm != null && !this.ownerForm.IsDisposed)
                {
                    this.ownerForm.Close();
                }
            }
            else if (this.isAssociation)
            {
                // For example, with maxPercent 30 and no reports from 0, the time-out comes after
                // 30 ticks, about 30 s. Reports that push the value to the limit or past it end
                // the association on the next tick.
                if (this.progressBar.Value < this.maxPercent)
                {
                    this.progressBar.Value++;
                }
                else
                {
                    this.checkTimer.Stop();
                    // The bar is closed before the handler runs.
                    this.Close();
                    if (AssociationErrorHandler != null)
                    {
                        AssociationErrorHandler();
                    }
                }
            }
        }

        private void SimulatorProcessBar_Shown(object sender, EventArgs e)
        {
            this.checkTimer.Start();
        }

        private void SimulatorProcessBar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Also stops the timer when SetProgress closes the form.
            this.checkTimer.Stop();
        }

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
            this.components = new Container();
            this.progressBar = new ProgressBar();
            this.checkTimer = new Timer(this.components);
            this.SuspendLayout();
            //
            // progressBar
            //
            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 23);
            this.progressBar.TabIndex = 0;
            //
            // checkTimer
            //
            this.checkTimer.Interval = 1000;
            this.checkTimer.Tick += new EventHandler(this.checkTimer_Tick);
            //
            // SimulatorProcessBar
            //
            this.ClientSize = new System.Drawing.Size(324, 47);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimulatorProcessBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Simulation";
            this.Shown += new EventHandler(this.SimulatorProcessBar_Shown);
            this.FormClosed += new FormClosedEventHandler(this.SimulatorProcessBar_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
