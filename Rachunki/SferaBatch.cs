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
			SqlConnectionStringBuilder polaczenie = new SqlConnectionStringBuilder(MsSqlU.Polaczenie.ConnectionString);
			if (!polaczenie.IntegratedSecurity)
				polaczenie.Password = SaverConfigU.Haslo;
			return SferaU.Polacz(polaczenie.ConnectionString);
		}
		catch (Exception ex)
		{
			MsgU.ErrorSfera(ex);
			return null;
		}
	}

	public static void ProcessTemplates(object sender, DoWorkEventArgs e)
	{
		NaWierszach(sender as WorkerPasek, (sesja, id) => sesja.ProcessTemplate(id));
	}

	public static void ChangeProperty(object sender, DoWorkEventArgs e)
	{
		WorkerPasek worker = sender as WorkerPasek;
		ChangeKind rodzaj = (ChangeKind)worker.ListaObiektow[1];
		int wartosc = Convert.ToInt32(worker.ListaObiektow[2]);
		bool wlacz = (bool)worker.ListaObiektow[3];
		// nie wybrano grupy (-1) / cechy (0)
		if (rodzaj != ChangeKind.SklepInternet && wartosc < (rodzaj == ChangeKind.GrupaDodaj ? 0 : 1))
			return;
		NaWierszach(worker, (sesja, id) =>
		{
			switch (rodzaj)
			{
				case ChangeKind.GrupaDodaj:
					sesja.SetGroup(id, wartosc);
					break;
				case ChangeKind.CechaDodaj:
					sesja.AddFeature(id, wartosc);
					break;
				case ChangeKind.CechaUsun:
					sesja.RemoveFeature(id, wartosc);
					break;
				case ChangeKind.SklepInternet:
					sesja.SetInternetShop(id, wlacz);
					break;
			}
		});
	}

	/// <summary>Zmiana w systemie ERP dla każdego wiersza z listy okna postępu; błąd wiersza nie przerywa pracy</summary>
	static void NaWierszach(WorkerPasek worker, Action<ErpSession, int> zmiana)
	{
		DataRow[] wiersze = worker.ListaObiektow[0] as DataRow[];
		ErpSession sesja = Connect();
		if (sesja == null)
			return;
		for (int i = 0; i < wiersze.Length; i++)
		{
			try
			{
				worker.ReportProgress(i * 100 / wiersze.Length, (i + 1) + " / " + wiersze.Length);
				zmiana(sesja, (int)wiersze[i][ResourceStrings.Get(809373354)]);
			}
			catch (Exception ex)
			{
				MsgU.ErrorSfera(ex);
			}
		}
		worker.ReportProgress(100, wiersze.Length + " / " + wiersze.Length);
	}
}
