using System;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Pelmeto;
using Pelmeto.Utils;

/// <summary>
/// Wydruk wydania zewnętrznego: nagłówek dokumentu, oznaczenie egzemplarza i tabela pozycji
/// </summary>
public sealed class ExternalIssueReport : Report0
{
	public ExternalIssueReport(int id, int copy)
	{
		DataTable _dok = MsSqlU.WierszeTabeli(eTabl.Zzzqa_Ama_WydanieZewn, AppSettings.ReleaseColumns.WzId, id);
		DataTable _poz = MsSqlU.WierszeTabeli(eTabl.Zzzqa_Ama_WydanieZewnItem, AppSettings.ReleaseItemColumns.WziIdWydaniaZewn, id);
		if (_dok.Rows.Count == 0)
			throw new Exception("Brak danych wydania zewnętrznego " + id);
		DataRow _wz = _dok.Rows[0];

		string _numer = _wz[AppSettings.ReleaseColumns.WzNumerPelny.ToString()].ToString();
		DisplayName = "Wydanie zewnętrzne " + _numer + (copy > 1 ? " kopia " + copy : string.Empty);

		ReportHeaderBand _nag = new ReportHeaderBand();
		_nag.HeightF = 200F;
		_nag.Controls.Add(Etykieta("Wydanie zewnętrzne " + _numer, 0F, 70F, 14F, TextAlignment.TopCenter));
		_nag.Controls.Add(Etykieta(copy == 1 ? "Oryginał" : "Kopia", 70F, 45F, 9F, TextAlignment.TopRight));
		_nag.Controls.Add(Etykieta("Data wydania: " + Tekst(_wz[AppSettings.ReleaseColumns.WzData.ToString()]), 70F, 45F, 9F, TextAlignment.TopLeft));

		XRTable _t = new XRTable();
		_t.Borders = BorderSide.All;
		_t.Font = new Font("Tahoma", 8F);
		_t.TextAlignment = TextAlignment.MiddleLeft;
		_t.Padding = new PaddingInfo(10, 10, 5, 5, 254F);
		_t.LocationFloat = new PointFloat(0F, 140F);
		_t.SizeF = new SizeF(1900F, 5F);
		XRTableRow _r = new XRTableRow();
		_t.Rows.Add(_r);
		foreach (DataColumn _k in _poz.Columns)
			_r.Cells.Add(new XRTableCell { Text = _k.Caption, Font = new Font("Tahoma", 8F, FontStyle.Bold) });
		foreach (DataRow _w in _poz.Rows)
		{
			_r = new XRTableRow();
			_t.Rows.Add(_r);
			foreach (object _v in _w.ItemArray)
			{
				XRTableCell _c = new XRTableCell { Text = Tekst(_v) };
				if (_v is decimal || _v is int)
					_c.TextAlignment = TextAlignment.MiddleRight;
				_r.Cells.Add(_c);
			}
		}
		_nag.Controls.Add(_t);

		Bands.Add(_nag);
		lblSporzadzil.Text += "          Odebrał: ............................................";
		lblWygenerowano.Text = LicenseInfo.LoadLicenseText();
	}

	static XRLabel Etykieta(string tekst, float gora, float wysokosc, float rozmiar, TextAlignment wyrownanie)
	{
		XRLabel _l = new XRLabel();
		_l.Text = tekst;
		_l.Font = new Font("Tahoma", rozmiar, FontStyle.Bold);
		_l.LocationFloat = new PointFloat(0F, gora);
		_l.SizeF = new SizeF(1900F, wysokosc);
		_l.TextAlignment = wyrownanie;
		return _l;
	}
}
