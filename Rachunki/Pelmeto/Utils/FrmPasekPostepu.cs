/*
 * Runs background work behind a modal progress window. The caller attaches a DoWork handler to
 * Worker and may put its inputs into ListaObiektow. Showing the form starts the worker, and
 * progress reports move the bar and replace the label text. On completion the window shows any
 * error, sets DialogResult to OK and closes itself. The user cannot close it earlier, because
 * every close is cancelled until the worker finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Wątek roboczy okna postępu; ListaObiektow przekazuje dane do DoWork
    /// </summary>
    public class WorkerPasek : BackgroundWorker
    {
        /// <summary>
        /// Inputs for DoWork, which must read them from here because RunWorkerAsync is started
        /// without an argument.
        /// </summary>
        public List<object> ListaObiektow = new List<object>();

        public WorkerPasek()
        {
            WorkerReportsProgress = true;
        }
    }

    /// <summary>
    /// Okno postępu: uruchamia Worker po pokazaniu, pokazuje postęp i zamyka się po zakończeniu pracy
    /// </summary>
    public class FrmPasekPostepu : Form
    {
        public WorkerPasek Worker = new WorkerPasek();
        private Label lblOpis = new Label();
        private ProgressBar pbPasek = new ProgressBar();
        private bool zakonczony;

        public FrmPasekPostepu(string tytul)
        {
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 80);
            lblOpis.Location = new Point(12, 10);
            lblOpis.Size = new Size(396, 20);
            lblOpis.Text = tytul;
            pbPasek.Location = new Point(12, 38);
            pbPasek.Size = new Size(396, 24);
            Controls.Add(lblOpis);
            Controls.Add(pbPasek);

            Worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
            Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            // Starting on Shown means the window is visible before the work begins.
            Shown += (s, e) => Worker.RunWorkerAsync();
            // Cancels every close, including Alt+F4, until completion sets zakonczony.
            FormClosing += (s, e) => e.Cancel = !zakonczony;
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Clamped to 0–100 because ProgressBar.Value throws outside its range; e.g. a report
            // of 130 shows as 100.
            pbPasek.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            if (e.UserState != null)
                lblOpis.Text = e.UserState.ToString();
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                MsgU.ErrorStandart(e.Error.Message);
            // The flag must be set before Close, or the FormClosing handler would cancel this
            // close as well; DialogResult is OK even after an error.
            zakonczony = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
