using System;
using System.Windows.Forms;
using Sfera;

namespace Pelmeto.Utils
{
    public delegate void StatusChangeSub(StatusChangeArgs e);

    /// <summary>
    /// Stan połączenia z systemem ERP (Sfera)
    /// </summary>
    public class StatusChangeArgs : EventArgs
    {
        public bool Polaczony;
        public string Operator;
        public string Podmiot;
        public string Firma;
    }

    /// <summary>
    /// Połączenie z systemem ERP (Sfera) i jego operacje
    /// </summary>
    public class SferaU
    {
        public static event StatusChangeSub OnStatusChangeSub;
        public static ErpSession Sesja;

        public static bool Polaczony
        {
            get { return Sesja != null && Sesja.Connected; }
        }

        /// <summary>Łączy z systemem ERP (gdy nie jest połączony); błąd połączenia jako wyjątek</summary>
        public static ErpSession Polacz(string polaczenie)
        {
            if (!Polaczony)
            {
                Sesja = new ErpSession(polaczenie);
                Sesja.StatusChanged += ZmianaStatusu;
                Sesja.Connect();
            }
            return Sesja;
        }

        static void ZmianaStatusu(bool polaczony, string operatorNazwa, string podmiot)
        {
            if (OnStatusChangeSub == null)
                return;
            StatusChangeArgs e = new StatusChangeArgs { Polaczony = polaczony, Operator = operatorNazwa, Podmiot = podmiot, Firma = Sesja.Company };
            // okna zmieniamy tylko z ich wątku
            foreach (StatusChangeSub sub in OnStatusChangeSub.GetInvocationList())
            {
                Control okno = sub.Target as Control;
                if (okno != null && okno.InvokeRequired)
                    okno.Invoke(sub, e);
                else
                    sub(e);
            }
        }

        public static void DokumentOtworz(string numer)
        {
            try
            {
                Sesja.OpenDocument(numer);
            }
            catch (Exception ex)
            {
                MsgU.ErrorSfera(ex);
            }
        }
    }
}
