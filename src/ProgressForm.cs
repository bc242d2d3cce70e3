using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BibliographicLint
{
    /// <summary>
    /// Runs a piece of work on a BackgroundWorker while it shows a progress bar, the text the work
    /// reports as its user state, and a cancel button. ShowDialog returns OK when the work completes,
    /// Cancel when it was cancelled and Abort when it threw; Result and Error hold what it left.
    /// </summary>
    public partial class ProgressForm : Form
    {
        private object m_argument;

        public object Result { get; private set; }

        public Exception Error { get; private set; }

        public ProgressForm(string caption, DoWorkEventHandler doWork, object argument)
        {
            InitializeComponent();
            this.Text = caption;
            m_argument = argument;
            this.backgroundWorker.DoWork += doWork;
        }

        private void ProgressForm_Shown(object sender, EventArgs e)
        {
            this.backgroundWorker.RunWorkerAsync(m_argument);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.buttonCancel.Enabled = false;
            this.backgroundWorker.CancelAsync();
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The work may report more than 100 once its time is up.
            this.progressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            this.labelMessage.Text = Convert.ToString(e.UserState);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Error = e.Error;
                this.DialogResult = DialogResult.Abort;
            }
            else if (e.Cancelled)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                Result = e.Result;
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
