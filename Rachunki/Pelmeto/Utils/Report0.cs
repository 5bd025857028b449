using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Pelmeto.Utils.enu;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Raport bazowy: stopka strony (linia, informacja o programie, numer strony), stopka raportu (sporządził) oraz drukowanie
    /// </summary>
    public class Report0 : XtraReport
    {
        protected DetailBand Detail;
        protected PageFooterBand PageFooter;
        protected ReportFooterBand ReportFooter;
        protected XRLabel lblWygenerowano;
        protected XRLabel lblSporzadzil;
        protected XRPageInfo xrPageInfo1;
        protected XRLine xrLine1;
        protected string _data = "dd.MM.yyyy";

        public Report0()
        {
            this.Detail = new DetailBand();
            this.PageFooter = new PageFooterBand();
            this.ReportFooter = new ReportFooterBand();
            this.lblWygenerowano = new XRLabel();
            this.lblSporzadzil = new XRLabel();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrLine1 = new XRLine();

            this.xrLine1.LocationFloat = new PointFloat(0F, 10F);
            this.xrLine1.SizeF = new SizeF(1900F, 5F);
            this.xrLine1.ForeColor = Color.Gray;

            this.lblWygenerowano.LocationFloat = new PointFloat(0F, 25F);
            this.lblWygenerowano.SizeF = new SizeF(1500F, 68F);
            this.lblWygenerowano.Font = new Font("Tahoma", 6F);
            this.lblWygenerowano.ForeColor = Color.Gray;
            this.lblWygenerowano.Multiline = true;

            this.xrPageInfo1.LocationFloat = new PointFloat(1550F, 25F);
            this.xrPageInfo1.SizeF = new SizeF(350F, 40F);
            this.xrPageInfo1.Format = "Strona {0} z {1}";
            this.xrPageInfo1.TextAlignment = TextAlignment.TopRight;

            this.lblSporzadzil.LocationFloat = new PointFloat(0F, 0F);
            this.lblSporzadzil.SizeF = new SizeF(1200F, 52F);
            this.lblSporzadzil.Text = "Sporządził: " + Environment.UserName;
            this.lblSporzadzil.TextAlignment = TextAlignment.MiddleLeft;

            this.Detail.HeightF = 0F;
            this.PageFooter.HeightF = 100F;
            this.PageFooter.Controls.AddRange(new XRControl[] { this.xrLine1, this.lblWygenerowano, this.xrPageInfo1 });
            this.ReportFooter.HeightF = 52F;
            this.ReportFooter.Controls.Add(this.lblSporzadzil);
            this.Bands.AddRange(new Band[] { this.Detail, this.PageFooter, this.ReportFooter });
        }

        /// <summary>Tekst wartości na wydruku: data w formacie _data, kwota z trzema miejscami po przecinku</summary>
        protected string Tekst(object wartosc)
        {
            return wartosc is DateTime ? ((DateTime)wartosc).ToString(_data) : wartosc is decimal ? ((decimal)wartosc).ToString("N3") : Convert.ToString(wartosc);
        }

        /// <summary>
        /// Drukuje raport na drukarce, pokazuje podgląd albo zapisuje plik PDF o podanej nazwie w katalogu
        /// </summary>
        public static void Drukowanie(XtraReport report, SposobDruku sposob, string katalog, string nazwa, bool wyborDrukarki, IWin32Window owner)
        {
            Control okno = owner as Control;
            if (sposob != SposobDruku.PlikPdf && okno != null && okno.InvokeRequired)
            {
                // wywołanie z wątku roboczego: okna tylko w wątku okna głównego
                okno.Invoke(new Action(() => Drukowanie(report, sposob, katalog, nazwa, wyborDrukarki, owner)));
                return;
            }
            switch (sposob)
            {
                case SposobDruku.Drukarka:
                    if (wyborDrukarki)
                        report.PrintDialog(owner);
                    else
                        report.Print();
                    break;
                case SposobDruku.Podglad:
                    report.ShowPreviewDialog(owner);
                    break;
                default:
                    foreach (char znak in Path.GetInvalidFileNameChars())
                        nazwa = nazwa.Replace(znak, '_');
                    report.ExportToPdf(Path.Combine(katalog ?? string.Empty, (nazwa.Length > 0 ? nazwa : "Raport") + ".pdf"));
                    break;
            }
        }
    }
}
