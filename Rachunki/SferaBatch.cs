using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Pelmeto.Utils;
using Sfera;

/// <summary>
/// Operacje systemu ERP (Sfera) na zaznaczonych wierszach, wykonywane w oknie postępu
/// </summary>
public static class SferaBatch
{
	public enum ChangeKind { GrupaDodaj, CechaDodaj, CechaUsun, SklepInternet }

	/// <summary>Połączenie z systemem ERP; null gdy się nie udało</summary>
	public static ErpSession Connect()
	{
		try
		{
			// otwarte połączenie nie pokazuje hasła
			SqlConnectionStringBuilder _csb = new SqlConnectionStringBuilder(MsSqlU.Polaczenie.ConnectionString);
			if (!_csb.IntegratedSecurity)
				_csb.Password = SaverConfigU.Haslo;
			return SferaU.Polacz(_csb.ConnectionString);
		}
		catch (Exception ex)
		{
			MsgU.ErrorSfera(ex);
			return null;
		}
	}

	public static void ProcessTemplates(object sender, DoWorkEventArgs e)
	{
		NaWierszach(sender as WorkerPasek, (_s, _id) => _s.ProcessTemplate(_id));
	}

	public static void ChangeProperty(object sender, DoWorkEventArgs e)
	{
		WorkerPasek _w = sender as WorkerPasek;
		ChangeKind _k = (ChangeKind)_w.ListaObiektow[1];
		int _wart = Convert.ToInt32(_w.ListaObiektow[2]);
		bool _fl = (bool)_w.ListaObiektow[3];
		// nie wybrano grupy (-1) / cechy (0)
		if (_k != ChangeKind.SklepInternet && _wart < (_k == ChangeKind.GrupaDodaj ? 0 : 1))
			return;
		NaWierszach(_w, (_s, _id) =>
		{
			switch (_k)
			{
				case ChangeKind.GrupaDodaj:
					_s.SetGroup(_id, _wart);
					break;
				case ChangeKind.CechaDodaj:
					_s.AddFeature(_id, _wart);
					break;
				case ChangeKind.CechaUsun:
					_s.RemoveFeature(_id, _wart);
					break;
				case ChangeKind.SklepInternet:
					_s.SetInternetShop(_id, _fl);
					break;
			}
		});
	}

	/// <summary>Zmiana w systemie ERP dla każdego wiersza z listy okna postępu; błąd wiersza nie przerywa pracy</summary>
	static void NaWierszach(WorkerPasek _w, Action<ErpSession, int> _zmiana)
	{
		DataRow[] _ca = _w.ListaObiektow[0] as DataRow[];
		ErpSession _s = Connect();
		if (_s == null)
			return;
		for (int _i = 0; _i < _ca.Length; _i++)
		{
			try
			{
				_w.ReportProgress(_i * 100 / _ca.Length, (_i + 1) + " / " + _ca.Length);
				_zmiana(_s, (int)_ca[_i][ResourceStrings.Get(809373354)]);
			}
			catch (Exception ex)
			{
				MsgU.ErrorSfera(ex);
			}
		}
		_w.ReportProgress(100, _ca.Length + " / " + _ca.Length);
	}
}
