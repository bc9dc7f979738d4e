/*
 * Shows a fixed 500×294 topmost splash image on a separate thread and closes it after five
 * seconds. ShowSplash starts a thread running ShowMe, and ShowMe's ShowDialog call supplies the
 * message loop that the form's WinForms timer needs. The timer starts in OnLoad, and its tick
 * calls Close, which ends ShowDialog and lets the thread finish.
 */
namespace WindLDR.UserControls {
    using global::System;
    using global::System.ComponentModel;
    using global::System.Threading;
    using global::WindLDR.Globals.Functions;
    using global::UserControls.Properties;
    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    ///     Splash screen
    /// </summary>
    public class SplashNV4 : System.Windows.Forms.Form {
        /// <summary>
        ///     Thread that shows the splash screen
        /// </summary>
        public static Thread instanceCaller;

        private IContainer components;

        private readonly Timer timer = new Timer();

        /// <summary>
        /// Private, so the form is created only through ShowSplash on its own thread.
        /// </summary>
        private SplashNV4() {
            this.InitializeComponent();

            this.timer.Interval = 5000;
            this.timer.Enabled = false;
            this.timer.Tick += this.timer_Tick;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // Starting the timer on load makes the five seconds count from when the form loads,
            // not from construction.
            this.timer.Enabled = true;
            this.timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e) => this.Close();

        private static void ShowMe() {
            var frm = new SplashNV4();
            frm.ShowDialog();
        }

        /// <summary>
        ///     Displays the splash screen.
        /// </summary>
        public static void ShowSplash() {
            // Each call replaces the static reference with a new thread.
            instanceCaller = new Thread(ShowMe);
            // The culture is set before Start, so the splash thread uses it from the beginning.
            instanceCaller.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(instanceCaller);
            instanceCaller.Start();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            //
            // SplashNV4
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Resources.SplashNV4;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(500, 294);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 294);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 294);
            this.Name = "SplashNV4";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
