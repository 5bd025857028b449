using System;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Komunikaty standardowe programu
    /// </summary>
    public class MsgU
    {
        public static void ErrorStandart(string tekst)
        {
            MessageBox.Show(tekst, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void UwagaStandart(string tekst)
        {
            MessageBox.Show(tekst, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult PytanieStandart(string tekst)
        {
            return MessageBox.Show(tekst, "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static void ErrorSfera(Exception ex)
        {
            ErrorStandart("Błąd Sfery: " + (ex.InnerException ?? ex).Message);
        }
    }
}
