/*
 * Base dialog that supplies OK and Cancel buttons setting DialogResult, bound to Enter and Esc and
 * anchored bottom-right, and centres itself on its owner. Subclasses position the buttons and add
 * their own controls.
 */
using System;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Okno standardowe: przyciski OK i Anuluj w prawym dolnym rogu
    /// </summary>
    public class FrmStandart : Form
    {
        protected Button btnOk;
        protected Button btnCancel;

        public FrmStandart()
        {
            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Size = new System.Drawing.Size(75, 23);
            // The anchor keeps the buttons in the corner when the form is resized.
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel = new Button();
            btnCancel.Text = "Anuluj";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
