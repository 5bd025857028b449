/*
 * Shows a modal dialog with one DevExpress lookup list bound to a DataTable and exposes the chosen
 * row's valueMember through EditValue. The constructor lays out the labels and the list above the
 * OK and Cancel buttons inherited from FrmStandart. It preselects the given value, or the first
 * row if that value is not found, and then hooks the closing handler. When the dialog is marked as
 * required, that handler refuses an OK close until a real item other than the not-selected
 * placeholder is chosen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Okno wyboru jednej wartości ze słownika (lista rozwijana)
    /// </summary>
    public class FrmLookInput : FrmStandart
    {
        private Label lblOpis = new Label();
        private Label lblEtykieta = new Label();
        private LookUpEdit lookUp = new LookUpEdit();
        /// <summary>
        /// Set once in the constructor and read only when the form closes.
        /// </summary>
        private bool wymagany;

        /// <summary>
        /// Short form with no extra column, no preselected value and no requirement to pick an
        /// item.
        /// </summary>
        public FrmLookInput(string tytul, string opis, string etykieta, DataTable dane, string displayMember, string valueMember)
            : this(tytul, opis, etykieta, dane, displayMember, string.Empty, valueMember, null, false)
        {
        }

        /// <param name="kolumnaOpis">Dodatkowa kolumna listy (pusta: brak)</param>
        /// <param name="wartosc">Wartość wybrana na starcie (null: pierwsza pozycja)</param>
        /// <param name="wymagany">OK tylko po wybraniu pozycji innej niż ConstU.NieWybrCombo</param>
        public FrmLookInput(string tytul, string opis, string etykieta, DataTable dane, string displayMember, string kolumnaOpis, string valueMember, object wartosc, bool wymagany)
        {
            this.wymagany = wymagany;
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 120);
            lblOpis.SetBounds(12, 8, 336, 20);
            lblOpis.Text = opis;
            // The description label is hidden when opis is empty; opis must not be null, since
            // Length is read here.
            lblOpis.Visible = opis.Length > 0;
            lblEtykieta.SetBounds(12, 30, 336, 18);
            lblEtykieta.Text = etykieta;
            lookUp.SetBounds(12, 50, 336, 21);
            btnOk.Location = new Point(192, 87);
            btnCancel.Location = new Point(273, 87);
            Controls.Add(lblOpis);
            Controls.Add(lblEtykieta);
            Controls.Add(lookUp);

            lookUp.Properties.ShowHeader = false;
            lookUp.Properties.DataSource = dane;
            lookUp.Properties.DisplayMember = displayMember;
            lookUp.Properties.ValueMember = valueMember;
            // The header is hidden and the display column is always listed; a second column is
            // added only for a non-empty kolumnaOpis, which must not be null either.
            lookUp.Properties.Columns.Add(new LookUpColumnInfo(displayMember, 0));
            if (kolumnaOpis.Length > 0)
                lookUp.Properties.Columns.Add(new LookUpColumnInfo(kolumnaOpis, 0));
            lookUp.EditValue = wartosc;
            // A null wartosc, or one missing from the valueMember column, leaves ItemIndex
            // negative, so the first row is selected instead.
            if (lookUp.ItemIndex < 0)
                lookUp.ItemIndex = 0;
            FormClosing += new FormClosingEventHandler(FrmLookInput_FormClosing);
        }

        /// <summary>Wybrana wartość (kolumna valueMember)</summary>
        public object EditValue
        {
            get { return lookUp.EditValue; }
        }

        private void FrmLookInput_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Checked only for OK closes: with wymagany set, no selection or the text
            // ConstU.NieWybrCombo shows a warning and cancels the close, so the dialog stays open.
            if (DialogResult == DialogResult.OK && wymagany && (lookUp.ItemIndex < 0 || lookUp.Text == ConstU.NieWybrCombo))
            {
                MsgU.UwagaStandart("Wybierz pozycję z listy.");
                e.Cancel = true;
            }
        }
    }
}
