/*
 * Edits the SQL Server connection settings held in SaverConfigU. The constructor fills four text
 * boxes and a Windows-authentication check box from those values. Clicking OK copies the values
 * back and calls SaverConfigU.Zapisz, while Cancel leaves them untouched. The plik argument only
 * appears in the window title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Ustawienia połączenia z serwerem SQL zapisywane w pliku ustawień
    /// </summary>
    public class FrmOpcje : FrmStandart
    {
        private TextBox txtSerwer = new TextBox();
        private TextBox txtBaza = new TextBox();
        private TextBox txtLogin = new TextBox();
        private TextBox txtHaslo = new TextBox();
        private CheckBox chkAutent = new CheckBox();

        public FrmOpcje(string plik)
        {
            Text = "Ustawienia: " + plik;
            ClientSize = new Size(320, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            string[] opisy = { "Serwer:", "Baza:", "Login:", "Hasło:" };
            TextBox[] pola = { txtSerwer, txtBaza, txtLogin, txtHaslo };
            // Each label and box pair takes a 30-pixel row: Serwer at y 12, Baza at 42, Login at
            // 72, Hasło at 102. Labels sit 3 pixels lower so they line up with the text.
            for (int i = 0; i < pola.Length; i++)
            {
                Controls.Add(new Label { Text = opisy[i], Location = new Point(12, 15 + 30 * i), AutoSize = true });
                pola[i].SetBounds(100, 12 + 30 * i, 205, 20);
                Controls.Add(pola[i]);
            }
            txtSerwer.Text = SaverConfigU.Serwer;
            txtBaza.Text = SaverConfigU.Baza;
            txtLogin.Text = SaverConfigU.Login;
            txtHaslo.Text = SaverConfigU.Haslo;
            // Masks the password while it is shown and edited.
            txtHaslo.UseSystemPasswordChar = true;
            chkAutent.Text = "Autentykacja Windows";
            chkAutent.Checked = SaverConfigU.AutentWindows;
            chkAutent.SetBounds(100, 132, 205, 20);
            Controls.Add(chkAutent);
            btnOk.Location = new Point(149, 168);
            btnCancel.Location = new Point(230, 168);
            btnOk.Click += btnOk_Click;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Values are stored as typed, without testing the connection, and login and password
            // are kept even when Windows authentication is checked.
            SaverConfigU.Serwer = txtSerwer.Text;
            SaverConfigU.Baza = txtBaza.Text;
            SaverConfigU.Login = txtLogin.Text;
            SaverConfigU.Haslo = txtHaslo.Text;
            SaverConfigU.AutentWindows = chkAutent.Checked;
            SaverConfigU.Zapisz();
        }
    }
}
