/*
 * Shows a semi-transparent waiting overlay with a spinner, which closes itself after five seconds
 * unless Timeout is called first. When the timer ticks, the form closes and then tells the main
 * form to reset its spinning counter. Timeout instead stops the timer and turns the overlay into a
 * message that the user dismisses with OK.
 */
using System;
using System.Windows.Forms;

namespace DRASAFEN.Dialogs.DLExplorer {
    public partial class SpinningProgressForm : Form {
        #region DECLARATIONS
        DLExplorerForm _mainForm;
        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and can close the form
        /// directly.
        /// </summary>
        Timer _timer = new Timer();
        #endregion

        #region CONSTRUCTOR
        public SpinningProgressForm(DLExplorerForm mainForm) {
            InitializeComponent();

            this._mainForm = mainForm;

            this.Opacity = 0.7D;
            this._spinningProgress.AutoIncrement = true;
            this._btnProgressOK.Visible = false;
            this._lblProgressMessage.Text = "";
            this._lblProgressMessage.Visible = false;

            // Language Support
            this._lblProgressStatus.Text        = this._mainForm.Language.GetString("_lblProgressStatus");

            _timer.Tick += new EventHandler(TimerEventProcessor);

            // Sets the timer interval to 5 seconds.
            _timer.Interval = 5000;
            _timer.Start();
        }
        #endregion

        #region TIMER
        // This is the method to run when the timer is raised.
        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs) {
            // The timer is stopped first so that only one tick acts.
            _timer.Stop();

            this.Close();

            this._mainForm.ZeroSpinningCounter();
        }

        /// <summary>
        /// Stopping the timer keeps the five-second tick from closing the form while the message is
        /// on screen, and stopping AutoIncrement freezes the spinner.
        /// </summary>
        public void Timeout(string message) {
            _timer.Stop();

            this.Opacity = 0.9;
            this._spinningProgress.AutoIncrement = false;
            this._btnProgressOK.Visible = true;
            this._lblProgressMessage.Text = message;
            this._lblProgressMessage.Visible = true;
        }
        #endregion

        #region METHODS
        private void _btnProgressOK_Click(object sender, EventArgs e) {
            _timer.Stop();
            this.Close();
        }
        #endregion
    }
}
