/*
 * Lets the user choose how a printout is produced (printer, print preview or a PDF file saved to a
 * folder) and how many copies, and exposes the choice through read-only properties. When a
 * registry key name is given, the last choice is read from the per-user application registry on
 * open and written back on an accepted close. The radio buttons control which folder controls are
 * enabled. An OK close with the file option and a visible folder box is refused until that folder
 * exists.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Pelmeto.Utils.enu;

namespace Pelmeto.Utils.enu
{
    /// <summary>
    /// Sposób wydruku; wartości od 3 w górę to zapis do pliku w katalogu
    /// </summary>
    public enum SposobDruku
    {
        /// <summary>
        /// These numbers are written to the registry by Zapisz and cast back in Wczytaj, so
        /// renumbering them changes how saved choices are read.
        /// </summary>
        Drukarka = 1,
        Podglad = 2,
        PlikPdf = 3
    }
}

namespace Pelmeto.Utils
{
    /// <summary>
    /// Okno wyboru sposobu wydruku: drukarka, podgląd lub plik w katalogu, ilość kopii
    /// </summary>
    public class FrmSposobDruku : FrmStandart
    {
        private RadioButton rbDrukarka = new RadioButton();
        private RadioButton rbPodglad = new RadioButton();
        private RadioButton rbPlik = new RadioButton();
        private NumericUpDown nudKopie = new NumericUpDown();
        private TextBox txtKatalog = new TextBox();
        private Button btnKatalog = new Button();
        private CheckBox chkNiePytaj = new CheckBox();
        /// <summary>
        /// Registry subkey name; null or empty turns off both loading and saving of the choice.
        /// </summary>
        private string klucz;

        public SposobDruku SposobDruku
        {
            // File wins over preview, which wins over printer; if no option is checked the result
            // is Drukarka.
            get { return rbPlik.Checked ? SposobDruku.PlikPdf : rbPodglad.Checked ? SposobDruku.Podglad : SposobDruku.Drukarka; }
        }
        /// <summary>
        /// The spin box limits keep this within 1..99.
        /// </summary>
        public int IloscKopii { get { return (int)nudKopie.Value; } }
        public string Katalog { get { return txtKatalog.Text; } }
        /// <summary>
        /// Reflects the check box captioned as opening the folder after saving.
        /// </summary>
        public bool NiePytaj { get { return chkNiePytaj.Checked; } }

        /// <param name="tytul">tytuł okna</param>
        /// <param name="katalog">katalog zapisu plików</param>
        /// <param name="opis">tekst nad wyborem</param>
        /// <param name="pokazKopie">czy można podać ilość kopii</param>
        /// <param name="pokazPlik">czy można zapisać do pliku</param>
        /// <param name="iloscKopii">domyślna ilość kopii</param>
        /// <param name="pokazKatalog">czy katalog wybiera się w tym oknie</param>
        /// <param name="klucz">klucz, pod którym zapamiętywany jest wybór</param>
        public FrmSposobDruku(string tytul, string katalog, string opis, bool pokazKopie, bool pokazPlik, int iloscKopii, bool pokazKatalog = false, string klucz = null)
        {
            this.klucz = klucz;
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 230);

            Label lblOpis = new Label { Text = opis, Location = new Point(12, 9), Size = new Size(376, 20) };
            rbDrukarka.Text = "Drukarka";
            rbPodglad.Text = "Podgląd wydruku";
            rbPlik.Text = "Plik PDF w katalogu";
            rbDrukarka.Checked = true;
            int y = 32;
            // The options stack 24 pixels apart at y 32, 56 and 80, and every check change re-runs
            // UstawDostepnosc.
            foreach (RadioButton rb in new[] { rbDrukarka, rbPodglad, rbPlik })
            {
                rb.Location = new Point(12, y);
                rb.Size = new Size(200, 22);
                rb.CheckedChanged += (s, e) => UstawDostepnosc();
                y += 24;
            }
            // Hiding rbPlik does not uncheck it; Wczytaj checks it only when pokazPlik is true.
            rbPlik.Visible = pokazPlik;
            Label lblKopie = new Label { Text = "Ilość kopii:", Location = new Point(230, 35), Size = new Size(80, 20), Visible = pokazKopie };
            nudKopie.Location = new Point(315, 32);
            nudKopie.Size = new Size(70, 22);
            nudKopie.Minimum = 1;
            nudKopie.Maximum = 99;
            // The default is clamped into the spin box range, e.g. 0 becomes 1 and 150 becomes 99,
            // because setting Value outside Minimum..Maximum throws.
            nudKopie.Value = Math.Max(1, Math.Min(99, iloscKopii));
            nudKopie.Visible = pokazKopie;
            // Folder controls are shown only when file output is offered and the folder is picked
            // in this window; otherwise Katalog still returns the katalog text passed in.
            Label lblKatalog = new Label { Text = "Katalog:", Location = new Point(12, 112), Size = new Size(376, 18), Visible = pokazPlik && pokazKatalog };
            txtKatalog.Location = new Point(12, 132);
            txtKatalog.Size = new Size(340, 22);
            txtKatalog.Text = katalog;
            txtKatalog.Visible = pokazPlik && pokazKatalog;
            btnKatalog.Text = "...";
            btnKatalog.Location = new Point(356, 131);
            btnKatalog.Size = new Size(32, 23);
            btnKatalog.Visible = pokazPlik && pokazKatalog;
            btnKatalog.Click += new EventHandler(this.btnKatalog_Click);
            chkNiePytaj.Text = "Otwórz katalog po zapisaniu";
            chkNiePytaj.Location = new Point(12, 160);
            chkNiePytaj.Size = new Size(376, 22);
            chkNiePytaj.Visible = pokazPlik;
            btnOk.Location = new Point(232, 195);
            btnCancel.Location = new Point(313, 195);
            Controls.AddRange(new Control[] { lblOpis, rbDrukarka, rbPodglad, rbPlik, lblKopie, nudKopie, lblKatalog, txtKatalog, btnKatalog, chkNiePytaj });

            // Saved settings are loaded only after every control exists. The explicit
            // UstawDostepnosc call also covers the case where loading changed no option.
            Wczytaj(pokazPlik);
            UstawDostepnosc();
        }

        private void UstawDostepnosc()
        {
            // The folder box, browse button and check box are editable only while the file option
            // is selected.
            txtKatalog.Enabled = btnKatalog.Enabled = chkNiePytaj.Enabled = rbPlik.Checked;
        }

        private void btnKatalog_Click(object sender, EventArgs e)
        {
            // The browser opens at the current text, and the text is replaced only when the user
            // confirms.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = txtKatalog.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtKatalog.Text = dialog.SelectedPath;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // The folder check is skipped when the folder box is hidden, so a folder supplied
                // by the caller is not checked here. Every other OK close saves the choice.
                if (rbPlik.Checked && txtKatalog.Visible && !Directory.Exists(txtKatalog.Text))
                {
                    MsgU.UwagaStandart("Wskaż istniejący katalog zapisu plików.");
                    e.Cancel = true;
                }
                else
                    Zapisz();
            }
            // Called even after cancelling, so base handling and FormClosing subscribers still run
            // and see e.Cancel.
            base.OnFormClosing(e);
        }

        // ostatni wybór pamiętany w rejestrze użytkownika pod kluczem podanym przez wywołującego
        private void Wczytaj(bool pokazPlik)
        {
            // Without a key nothing is restored and the constructor defaults stay.
            if (string.IsNullOrEmpty(klucz))
                return;
            try
            {
                using (RegistryKey rejestr = Application.UserAppDataRegistry.OpenSubKey(klucz))
                {
                    if (rejestr == null)
                        return;
                    // A missing value defaults to 1 (Drukarka). The (int) unboxing expects the
                    // DWORD values Zapisz writes; a value of another type throws and ends in the
                    // catch.
                    SposobDruku sposob = (SposobDruku)(int)rejestr.GetValue("SposobDruku", 1);
                    rbPodglad.Checked = sposob == SposobDruku.Podglad;
                    // A saved PDF choice is ignored when file output is not offered, so the
                    // printer option checked in the constructor remains.
                    rbPlik.Checked = sposob == SposobDruku.PlikPdf && pokazPlik;
                    // A folder passed by the caller takes precedence; the saved folder is used
                    // only when none was given.
                    if (txtKatalog.Text.Length == 0)
                        txtKatalog.Text = (string)rejestr.GetValue("Katalog", string.Empty);
                    // Stored as 1 or 0 because the registry has no boolean type.
                    chkNiePytaj.Checked = (int)rejestr.GetValue("NiePytaj", 0) == 1;
                }
            }
            catch (Exception ex)
            {
                // Registry errors are shown but not rethrown, so the dialog still opens with its
                // defaults.
                MsgU.ErrorStandart(ex.Message);
            }
        }

        private void Zapisz()
        {
            if (string.IsNullOrEmpty(klucz))
                return;
            try
            {
                // CreateSubKey opens the key or creates it, so the first save works without an
                // existing entry.
                using (RegistryKey rejestr = Application.UserAppDataRegistry.CreateSubKey(klucz))
                {
                    // The enum is stored as its number, which Wczytaj casts back.
                    rejestr.SetValue("SposobDruku", (int)SposobDruku);
                    rejestr.SetValue("Katalog", Katalog);
                    rejestr.SetValue("NiePytaj", NiePytaj ? 1 : 0);
                }
            }
            catch (Exception ex)
            {
                // A failed save is only reported; the close still goes ahead.
                MsgU.ErrorStandart(ex.Message);
            }
        }
    }
}
