/*
 * Dialog that asks for a SQL Server login and password. It closes with OK only after a connection
 * opened with those credentials reaches the Open state. The server, database and
 * Windows-authentication setting come from SaverConfigU; this form supplies only the login and
 * password.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelmeto.Utils;

/// <summary>
/// Logowanie do serwera SQL: OK tylko gdy połączenie z podanym loginem i hasłem się udało
/// </summary>
public sealed class LoginForm : FrmStandart
{
    private TextBox txtLogin = new TextBox();
    private TextBox txtHaslo = new TextBox();

    /// <summary>
    /// The login box is filled with the value passed in; the password box always starts empty.
    /// </summary>
    public LoginForm(string login)
    {
        Text = "Logowanie";
        ClientSize = new Size(300, 110);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Controls.Add(new Label { Text = "Login:", Location = new Point(12, 15), AutoSize = true });
        Controls.Add(new Label { Text = "Hasło:", Location = new Point(12, 45), AutoSize = true });
        txtLogin.SetBounds(90, 12, 195, 20);
        txtLogin.Text = login;
        txtHaslo.SetBounds(90, 42, 195, 20);
        txtHaslo.UseSystemPasswordChar = true;
        Controls.Add(txtLogin);
        Controls.Add(txtHaslo);
        btnOk.Location = new Point(129, 78);
        btnCancel.Location = new Point(210, 78);
        // With no DialogResult set on the button, clicking OK does not close the form by itself.
        // Only btnOk_Click can close it, by setting DialogResult to OK.
        btnOk.DialogResult = DialogResult.None;
        btnOk.Click += btnOk_Click;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        // The connection is opened only as a test and is disposed at the end of the using block.
        // If it is not Open, the dialog stays open so the user can try again.
        using (var pol = MsSqlU.Polacz(SaverConfigU.Serwer, SaverConfigU.Baza, SaverConfigU.AutentWindows, txtLogin.Text, txtHaslo.Text))
        {
            if (pol.State == ConnectionState.Open)
                DialogResult = DialogResult.OK;
        }
    }
}
