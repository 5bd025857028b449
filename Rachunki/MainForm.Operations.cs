/*
 * Carries out MainForm's actions on the records shown in mainGrid: deleting and opening the
 * focused row, batch changes on rows matched by a selection filter, printing, navigation, desktop
 * shortcuts, tray behaviour and a cell tooltip. Most actions first check GetCurrentTable and do
 * nothing for other tables. Each one then either runs a command through MsSqlU or hands the work
 * to a FrmPasekPostepu. That form's Worker gets its inputs as an ordered ListaObiektow list plus a
 * DoWork handler, and the handler reads the list by index. After a change the grid is reloaded
 * with RefreshData(true, true), and each action catches its own exceptions and shows them through
 * MsgU.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using DevExpress.XtraReports.UI;
using Pelmeto;
using Pelmeto.Utils;
using Pelmeto.Utils.enu;

public sealed partial class MainForm : FrmStandart
{
	#region Rfz

	/// <summary>
	/// Deletes the focused template row after a yes/no prompt, and only while the current table is
	/// Zzzqa_Anz_SzablonyKont.
	/// </summary>
	private void DeleteTemplate(object sender, EventArgs e)
	{
		try
		{
			// Negative row handles in the DevExpress grid are not data rows, so nothing is read or
			// deleted for them.
			if (this.gridView.FocusedRowHandle >= 0)
			{
				// usuwanie wiersza
				int idWiersza = (int)this.gridView.GetFocusedRowCellValue(ResourceStrings.Get(809373354));

				// A row id of 0 is skipped, so no command is sent for it.
				if (idWiersza != 0)
				{
					eTabl tabela = this.GetCurrentTable();
					if (tabela == eTabl.Zzzqa_Anz_SzablonyKont)
					{
						if (MsgU.PytanieStandart(ResourceStrings.Get(809381741)) == DialogResult.Yes)
						{
							// The command is built from the table name, the company SkId and the
							// row id. The grid is reloaded only when ExeCom returns true, so a
							// failed delete leaves the view unchanged.
							if (MsSqlU.ExeCom(ResourceStrings.Get(809373300) + eTabl.Zzzqa_Anz_SzablonyKont + ResourceStrings.Get(809373390) + AppSettings.CompanyInfo.SkId + ResourceStrings.Get(809373392) + idWiersza) == true)
								this.RefreshData(true, true);
						}
					}
				}

			}
		}
		catch (Exception ex)
		{
			// Any exception, such as a failed cast of the id cell, ends here as a message box
			// instead of reaching the event loop.
			MsgU.ErrorStandart(ex.Message);
		}

	}

	/// <summary>
	/// Opens the focused invoice through SferaU.DokumentOtworz, only for Zest_Rfz_RejestrFaktur and
	/// only when SferaBatch.Connect returns a non-null value.
	/// </summary>
	private void OpenDocument(object sender, EventArgs e)
	{
		try
		{
			if (this.gridView.FocusedRowHandle >= 0)
			{
				int idWiersza = (int)this.gridView.GetFocusedRowCellValue(ResourceStrings.Get(809373354));

				eTabl tabela = this.GetCurrentTable();

				if (tabela == eTabl.Zest_Rfz_RejestrFaktur)
				{
					// faktura
					if (SferaBatch.Connect() != null)
					{
						// The document is found by the value of the document-number column, not by
						// the id read above.
						SferaU.DokumentOtworz((string)this.gridView.GetFocusedRowCellValue(GeneralUtils.Get(GeneralUtils.SqlParameter.DocumentNumber)));
						// The grid is reloaded after the open call returns.
						this.RefreshData(true, true);
					}
				}
			}
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}
	}

	/// <summary>
	/// Runs SferaBatch.ProcessTemplates on the progress form's worker for every template row that
	/// matches the selection filter, after a confirmation.
	/// </summary>
	private void RunBatchOperation(object sender, OpenLinkEventArgs e)
	{
		try
		{
			if (this.GetCurrentTable() == eTabl.Zzzqa_Anz_SzablonyKont)
			{
				// Rows are picked with DataTable.Select on the bound table, not from grid focus,
				// so a matching row counts even when the grid is not showing it.
				DataRow[] zaznaczone = (this.mainGrid.DataSource as DataTable).Select(ResourceStrings.Get(809381676));
				// pusta lista 
				if (zaznaczone.Length > 0)
				{
					if (MsgU.PytanieStandart(ResourceStrings.Get(809381636)) == DialogResult.Yes)
					{
						if (SferaBatch.Connect() != null)
						{
							FrmPasekPostepu pasek = new FrmPasekPostepu(ResourceStrings.Get(809381039));
							// The DataRow array is slot 0 of ListaObiektow, the only input this
							// handler gets.
							pasek.Worker.ListaObiektow.Add(zaznaczone);

							pasek.Worker.DoWork += new DoWorkEventHandler(SferaBatch.ProcessTemplates);
							// ShowDialog blocks until the progress form closes, so the reload
							// below sees the processed data.
							pasek.ShowDialog();
						}
						// The reload runs after a confirmed yes even when Connect returned null
						// and nothing was processed.
						this.RefreshData(true, true);
					}
				}
				else
				{
					// With no matching rows a warning is shown instead of starting an empty batch.
					MsgU.UwagaStandart(ResourceStrings.Get(809381020));
				}
			}
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}
	}

	/// <summary>
	/// Opens FiscalYearForm for the focused template against a separate database, using connection
	/// settings stored in that template's own row.
	/// </summary>
	private void OpenFiscalYearForm(object sender, OpenLinkEventArgs e)
	{
		try
		{
			if (this.gridView.FocusedRowHandle >= 0)
			{
				if (this.GetCurrentTable() == eTabl.Zzzqa_Anz_SzablonyKont)
				{
					int idSzablonu = (int)this.gridView.GetFocusedRowCellValue(this.gridView.Columns[ResourceStrings.Get(809373354)]);

					DataRow szablon = MsSqlU.ExeComToDataRow(ResourceStrings.Get(809372699) + eTabl.Zzzqa_Anz_SzablonyKont + ResourceStrings.Get(809373390) + AppSettings.CompanyInfo.SkId + ResourceStrings.Get(809373392) + idSzablonu);
					// Server, database, authentication flag, login and password come from the
					// template row, and the password goes through SzyfrHaslaU.OdKoduj. The using
					// block disposes the connection once the form closes, so FiscalYearForm must
					// not keep it beyond that point.
					using (SqlConnection polaczenie = MsSqlU.Polacz((string)szablon[AppSettings.CompanyInfo.SkRewSerwer.ToString()], (string)szablon[AppSettings.CompanyInfo.SkRewBaza.ToString()], (bool)szablon[AppSettings.CompanyInfo.SkRewAutent.ToString()], (string)szablon[AppSettings.CompanyInfo.SkRewLogin.ToString()], SzyfrHaslaU.OdKoduj((string)szablon[AppSettings.CompanyInfo.SkRewHaslo.ToString()])))
					if (polaczenie.State == ConnectionState.Open)
					{
						// rok obrotowy
						int idRoku = MsSqlU.ExeComToInt(ResourceStrings.Get(809373417) + GeneralUtils.FiscalYearColumns.Id + ResourceStrings.Get(809373435) + GeneralUtils.SqlOperator.FiscalYears
							+ ResourceStrings.Get(809373390) + GeneralUtils.FiscalYearColumns.Symbol + ResourceStrings.Get(809373392) + ConvertHelper.ToSqlString(szablon[AppSettings.CompanyInfo.SkSymbolRokObrotowy.ToString()])
							, polaczenie);
						// The year id is looked up by the template's symbol in the target
						// database. A value of 0 or below means no match, and the warning then
						// names the symbol.
						if (idRoku > 0)
						{
							// The form gets the template id, the year id and the open connection,
							// and the using block disposes it when the dialog closes.
							using (FiscalYearForm okno = new FiscalYearForm(idSzablonu, idRoku, polaczenie))
								okno.ShowDialog();
						}
						else
							MsgU.UwagaStandart(ResourceStrings.Get(809374744) + szablon[AppSettings.CompanyInfo.SkSymbolRokObrotowy.ToString()] + ResourceStrings.Get(809370691));
					}
				}
			}
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}
	}

	/// <summary>
	/// Adds every matching row to a group picked from a lookup, through SferaBatch.ChangeProperty
	/// with ChangeKind.GrupaDodaj.
	/// </summary>
	private void AddToGroup(object sender, OpenLinkEventArgs e)
	{
		try
		{
			if (this.GetCurrentTable() == eTabl.Zzzqa_Anz_SzablonyKont)
			{
				DataRow[] zaznaczone = (this.mainGrid.DataSource as DataTable).Select(ResourceStrings.Get(809381676));
				// pusta lista 
				if (zaznaczone.Length > 0)
				{
					DataTable grupy = MsSqlU.ExeComToDataTable(
						ResourceStrings.Get(809373417) + GeneralUtils.GroupColumns.Id + ResourceStrings.Get(809380988) + GeneralUtils.GroupColumns.Name +
						ResourceStrings.Get(809380939) + GeneralUtils.SqlOperator.Groups + ResourceStrings.Get(809380899) + GeneralUtils.GroupColumns.Name);
					// Two synthetic entries are added. First 0 with BrakCombo goes in at index 0,
					// then -1 with NieWybrCombo is inserted above it, so the list starts -1, 0 and
					// then the queried groups.
					DataRow wiersz = grupy.NewRow();
					wiersz[ResourceStrings.Get(809373354)] = 0;
					wiersz[ResourceStrings.Get(809373174)] = ConstU.BrakCombo;
					grupy.Rows.InsertAt(wiersz, 0);
					wiersz = grupy.NewRow();
					wiersz[ResourceStrings.Get(809373354)] = -1;
					wiersz[ResourceStrings.Get(809373174)] = ConstU.NieWybrCombo;
					grupy.Rows.InsertAt(wiersz, 0);
					if (grupy.Rows.Count > 0)
					{
						// okno z wyborem 
						FrmLookInput wybor = new FrmLookInput(ResourceStrings.Get(809380914), string.Empty, ResourceStrings.Get(809381353), grupy, ResourceStrings.Get(809373174), string.Empty, ResourceStrings.Get(809373354), null, true);
						// Whatever EditValue holds after OK, including a synthetic -1 or 0, is
						// passed on unchanged.
						if (wybor.ShowDialog() == DialogResult.OK)
						{
							FrmPasekPostepu pasek = new FrmPasekPostepu(ResourceStrings.Get(809381292));
							// ChangeProperty takes four slots in this order: rows, ChangeKind,
							// chosen value, flag. ChangeCharacteristic and SetInternetShopStatus
							// fill the same order.
							pasek.Worker.ListaObiektow.Add(zaznaczone);
							pasek.Worker.ListaObiektow.Add(SferaBatch.ChangeKind.GrupaDodaj);
							pasek.Worker.ListaObiektow.Add(wybor.EditValue);
							pasek.Worker.ListaObiektow.Add(false);
							pasek.Worker.DoWork += new DoWorkEventHandler(SferaBatch.ChangeProperty);
							pasek.ShowDialog();
							this.RefreshData(true, true);
						}
					}
				}
				else
				{
					MsgU.UwagaStandart(ResourceStrings.Get(809381020));
				}
			}
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}
	}

	private void AddCharacteristic(object sender, OpenLinkEventArgs e)
	{
		// dodaj cechę 
		this.ChangeCharacteristic(SferaBatch.ChangeKind.CechaDodaj);
	}

	private void RemoveCharacteristic(object sender, OpenLinkEventArgs e)
	{
		// usun cechę 
		this.ChangeCharacteristic(SferaBatch.ChangeKind.CechaUsun);
	}

	/// <summary>
	/// Shared by AddCharacteristic and RemoveCharacteristic. zmiana picks the prompt and progress
	/// texts and goes to ChangeProperty, so one path serves both adding and removing.
	/// </summary>
	private void ChangeCharacteristic(SferaBatch.ChangeKind zmiana)
	{
		try
		{
			if (this.GetCurrentTable() == eTabl.Zzzqa_Anz_SzablonyKont)
			{
				DataRow[] zaznaczone = (this.mainGrid.DataSource as DataTable).Select(ResourceStrings.Get(809381676));
				// pusta lista 
				if (zaznaczone.Length > 0)
				{
					// wybierz cechę 
					DataTable cechy = MsSqlU.ExeComToDataTable(
						ResourceStrings.Get(809373417) + GeneralUtils.SqlView.Id + ResourceStrings.Get(809380988) + GeneralUtils.SqlView.Name +
						ResourceStrings.Get(809380939) + GeneralUtils.SqlOperator.Characteristics + ResourceStrings.Get(809380899) + GeneralUtils.SqlView.Name
						);
					// Only one placeholder is added here, id 0 with NieWybrCombo at the top,
					// unlike the two added in AddToGroup.
					DataRow wiersz = cechy.NewRow();
					wiersz[ResourceStrings.Get(809373354)] = 0;
					wiersz[ResourceStrings.Get(809373174)] = ConstU.NieWybrCombo;
					cechy.Rows.InsertAt(wiersz, 0);
					if (cechy.Rows.Count > 0)
					{
						// okno z wyborem 
						FrmLookInput wybor = new FrmLookInput(ResourceStrings.Get(809381235), string.Empty,
							ResourceStrings.Get(809381185) + (zmiana == SferaBatch.ChangeKind.CechaDodaj ? ResourceStrings.Get(809378529) : ResourceStrings.Get(809381122)), cechy, ResourceStrings.Get(809373174),
							ResourceStrings.Get(809373354)
							);
						if (wybor.ShowDialog() == DialogResult.OK)
						{
							// < dodawanie / usuwanie > 
							FrmPasekPostepu pasek = new FrmPasekPostepu((zmiana == SferaBatch.ChangeKind.CechaDodaj ? ResourceStrings.Get(809378556) : ResourceStrings.Get(809371953)) + ResourceStrings.Get(809378504));
							// Same four-slot order as AddToGroup, with the flag slot set to false.
							pasek.Worker.ListaObiektow.Add(zaznaczone);
							pasek.Worker.ListaObiektow.Add(zmiana);
							pasek.Worker.ListaObiektow.Add(wybor.EditValue);
							pasek.Worker.ListaObiektow.Add(false);
							pasek.Worker.DoWork += new DoWorkEventHandler(SferaBatch.ChangeProperty);

							pasek.ShowDialog();
							this.RefreshData(true, true);
						}
					}
				}
				else
				{
					MsgU.UwagaStandart(ResourceStrings.Get(809381020));
				}
			}
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}
	}

	/// <summary>
	/// Returns an empty string when the grid's DataTable has at least one row matching a filter
	/// built from a resource string and the number 2, and otherwise a message text.
	/// </summary>
	private string ValidateRowSelection(GridPodstawowy grid)
	{
		if (grid.DataSource is DataTable)
		{
			DataTable dane = grid.DataSource as DataTable;
			DataRow[] zaznaczone = dane.Select(ResourceStrings.Get(809378489) + 2);
			if (zaznaczone.Count() < 1)
			{
				return ResourceStrings.Get(809378422);
			}
			else
			{
				return string.Empty;
			}

		}
		else
			return ResourceStrings.Get(809381020);
	}

	#endregion Rfz

	#region Nav

	private void DisableInternetShop(object sender, EventArgs e)
	{
		this.SetInternetShopStatus(false);
	}

	private void EnableInternetShop(object sender, EventArgs e)
	{
		this.SetInternetShopStatus(true);
	}

	/// <summary>
	/// wlacz picks the progress caption and fills the flag slot. The value slot is 0 because no
	/// item is chosen, and unlike RunBatchOperation no confirmation is asked.
	/// </summary>
	private void SetInternetShopStatus(bool wlacz)
	{
		try
		{
			if (this.GetCurrentTable() == eTabl.Zzzqa_Anz_SzablonyKont)
			{
				DataRow[] zaznaczone = (this.mainGrid.DataSource as DataTable).Select(ResourceStrings.Get(809381676));
				// pusta lista 
				if (zaznaczone.Length > 0)
				{
					FrmPasekPostepu pasek = new FrmPasekPostepu((wlacz ? ResourceStrings.Get(809378326) : ResourceStrings.Get(809378361)) + ResourceStrings.Get(809378787));
					pasek.Worker.ListaObiektow.Add(zaznaczone);
					pasek.Worker.ListaObiektow.Add(SferaBatch.ChangeKind.SklepInternet);
					pasek.Worker.ListaObiektow.Add(0);
					pasek.Worker.ListaObiektow.Add(wlacz);
					pasek.Worker.DoWork += new DoWorkEventHandler(SferaBatch.ChangeProperty);
					pasek.ShowDialog();
					// odswież dane
					this.RefreshData(true, true);
				}
				else
					MsgU.UwagaStandart(ResourceStrings.Get(809381020));
			}
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}
	}

	#endregion Nav

	#region Drukuj

	/// <summary>
	/// Prints the monthly summary of the invoice register for the DateFrom–DateTo range. The
	/// Zzzqa_Ama_WydanieZewn case and all other tables fall through with nothing printed.
	/// </summary>
	private void PrintInvoiceRegister(object sender, OpenLinkEventArgs e)
	{
		try
		{
			switch (this.GetCurrentTable())
			{
				case eTabl.Zzzqa_Ama_WydanieZewn:
					break;
				case eTabl.Zest_Rfz_RejestrFaktur:
					FrmSposobDruku druk = new FrmSposobDruku(ResourceStrings.Get(809378756), string.Empty, ResourceStrings.Get(809378715), true, true, 1, true, eTabl.Zzzqa_Rfz_Ustawienia.ToString());
					if (druk.ShowDialog() == DialogResult.OK)
					{
						int kopia = 1;
						// Builds one report per copy, each with its copy number. With IloscKopii
						// 3, reports are built for kopia 1, 2 and 3.
						while (kopia <= druk.IloscKopii)
						{
							MonthlySummaryReport raport = new MonthlySummaryReport(this.mainGrid, this.DateFrom.DateTime, this.DateTo.DateTime, kopia);
							Report0.Drukowanie(raport, druk.SposobDruku, druk.Katalog, raport.DisplayName, false, this);
							kopia++;
						}
						// Output modes ordered at or after PlikPdf count as file output, and with
						// NiePytaj set the Katalog folder is opened afterwards.
						if (druk.SposobDruku >= SposobDruku.PlikPdf && druk.NiePytaj)
						{
							Process.Start(druk.Katalog);
						}
					}
					break;
			}
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}
	}

	/// <summary>
	/// Asks for print options for the given rows and PrintKind, then runs RunPrintJob on a progress
	/// form. parametr is passed through unchanged.
	/// </summary>
	private void PrintDocuments(DataRow[] zaznaczone, PrintKind rodzaj, string parametr)
	{
		// The current user's settings row supplies the folder used last time.
		DataRow ustawienia = MsSqlU.ExeComToDataRow(
			ResourceStrings.Get(809372699) + eTabl.Zzzqa_Rfz_Ustawienia
			+ ResourceStrings.Get(809373390) + AppSettings.UserInfo.UsId + ResourceStrings.Get(809371206));
		string tytul = ResourceStrings.Get(809378756);
		if (rodzaj == PrintKind.Zlecenie) tytul = ResourceStrings.Get(809378626); else if (rodzaj == PrintKind.ZlecenieNaklejka) tytul = ResourceStrings.Get(809378608);
		FrmSposobDruku druk = new FrmSposobDruku(tytul, string.Empty, ResourceStrings.Get(809378715), true, true, 2);
		if (druk.ShowDialog() == DialogResult.OK)
		{
			// katalog 
			bool drukuj = true;
			string katalog = string.Empty;
			// For file output the folder is asked every time, starting from the stored one, and
			// the choice is saved back. Cancelling the folder dialog cancels printing. For other
			// modes katalog stays empty.
			if (druk.SposobDruku >= SposobDruku.PlikPdf)
			{
				// brak wskazania katalogu --> wskaż
				FolderBrowserDialog dialog = new FolderBrowserDialog();
				dialog.SelectedPath = ustawienia[AppSettings.UserInfo.UsKatalog.ToString()].ToString();
				dialog.Description = ResourceStrings.Get(809378035);
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					katalog = dialog.SelectedPath;
					// zapisuje do bazy...
					MsSqlU.ExeCom(ResourceStrings.Get(809373146) + eTabl.Zzzqa_Rfz_Ustawienia + ResourceStrings.Get(809373100)
						+ AppSettings.UserInfo.UsKatalog + ResourceStrings.Get(809373392) + ConvertHelper.ToSqlString(dialog.SelectedPath)
						+ ResourceStrings.Get(809373390) + AppSettings.UserInfo.UsId + ResourceStrings.Get(809371206));
				}
				else
					drukuj = false;
			}
			if (drukuj)
			{
				string opis = ResourceStrings.Get(809377942);
				if (rodzaj == PrintKind.Zlecenie) opis = ResourceStrings.Get(809377877); else if (rodzaj == PrintKind.ZlecenieNaklejka) opis = ResourceStrings.Get(809377808);
				FrmPasekPostepu pasek = new FrmPasekPostepu(opis);
				// Seven slots, which RunPrintJob reads by index 0 to 6 in exactly this order.
				// NiePytaj is passed as the open-folder flag.
				pasek.Worker.ListaObiektow.Add(zaznaczone);
				pasek.Worker.ListaObiektow.Add(katalog);
				pasek.Worker.ListaObiektow.Add(druk.SposobDruku);
				pasek.Worker.ListaObiektow.Add(rodzaj);
				pasek.Worker.ListaObiektow.Add(parametr);
				pasek.Worker.ListaObiektow.Add(druk.NiePytaj);
				pasek.Worker.ListaObiektow.Add(druk.IloscKopii);
				pasek.Worker.DoWork += new DoWorkEventHandler(this.RunPrintJob);
				pasek.ShowDialog();
			}
		}
	}

	/// <summary>
	/// Runs on the progress form's worker. It prints each row according to PrintKind and reports
	/// progress.
	/// </summary>
	private void RunPrintJob(object sender, DoWorkEventArgs e)
	{
		WorkerPasek worker = sender as WorkerPasek;
		DataRow[] wiersze = worker.ListaObiektow[0] as DataRow[];
		string katalog = (string)worker.ListaObiektow[1];
		SposobDruku sposob = (SposobDruku)worker.ListaObiektow[2];
		PrintKind rodzaj = (PrintKind)worker.ListaObiektow[3];
		string parametr = (string)worker.ListaObiektow[4];
		bool otworzKatalog = (bool)worker.ListaObiektow[5];
		int iloscKopii = (int)worker.ListaObiektow[6];
		// krok goes up twice per row, before and after printing, and progress is krok * 50 /
		// count, so it reaches 100 on the last row. With 4 rows, row 1 reports 12 then 25, row 2
		// reports 37 then 50, and row 4 reports 87 then 100. With no rows the loop never runs.
		int krok = 0;
		foreach (DataRow wiersz in wiersze)
		{
			// Each row has its own try, so a failure is shown by MsgU.ErrorSfera and the loop
			// moves on to the next row.
			try
			{
				string opis = ResourceStrings.Get(809378229);
				if (rodzaj == PrintKind.Zlecenie)
					opis = ResourceStrings.Get(809378200);
				else if (rodzaj == PrintKind.ZlecenieNaklejka)
					opis = ResourceStrings.Get(809378172);
				// After the increment, krok / 2 + 1 is the 1-based row number: krok 1 gives 1 and
				// krok 3 gives 2.
				string postep = opis + ((krok = krok + 1) / 2 + 1) + ResourceStrings.Get(809378082) + wiersze.Length + ResourceStrings.Get(809378088) + wiersz[AppSettings.GetColumnName(AppSettings.ProductionOrderColumns.ZpNumerPelny)];
				worker.ReportProgress(krok * 50 / wiersze.Length, postep);
				XtraReport raport = null;
				switch (rodzaj)
				{
					case PrintKind.WydanieZewn:
						int kopia = 1;
						while (kopia <= iloscKopii)
						{
							// External issue: one report per copy, built from the row id and the
							// copy number.
							raport = new ExternalIssueReport((int)wiersz[ResourceStrings.Get(809373354)], kopia);
							Report0.Drukowanie(raport, sposob, katalog, raport.DisplayName, false, this);
							kopia++;
						}
						break;
					case PrintKind.Zlecenie:
						break;
					case PrintKind.ZlecenieNaklejka:
						// Label printing loads the order's items by order id and prints one
						// ProductionLabelReport for each item row.
						DataTable pozycje = MsSqlU.ExeComToDataTable(ResourceStrings.Get(809373417) + AppSettings.PlanItemColumns.ZpiId
							+ ResourceStrings.Get(809380988) + AppSettings.PlanItemColumns.ZpiIlosc
							+ ResourceStrings.Get(809373435) + eTabl.Zzzqa_Ama_ZlecProdItem
							+ ResourceStrings.Get(809373390) + AppSettings.PlanItemColumns.ZpiIdZlecProd + ResourceStrings.Get(809373392)
							+ wiersz[ResourceStrings.Get(809373354)]);
						foreach (DataRow pozycja in pozycje.Rows)
						{
							raport = new ProductionLabelReport((int)pozycja[ResourceStrings.Get(809373354)], ReportDefinitions.LabelType.Item);
							Report0.Drukowanie(raport, sposob, katalog, raport.DisplayName, false, this);
						}
						break;
				}
				worker.ReportProgress((krok = krok + 1) * 50 / wiersze.Length, postep + ResourceStrings.Get(809378111));
			}
			catch (Exception ex)
			{
				MsgU.ErrorSfera(ex);
			}
		}
		// Opens the folder once after all rows, under the same rule as the print dialog.
		if (sposob >= SposobDruku.PlikPdf && otworzKatalog)
		{
			Process.Start(katalog);
		}

	}

	#endregion Drukuj

	/// <summary>
	/// Stops the timer first so it cannot tick again while the modal login is open. The timer's Tag
	/// string goes to LoginForm, and any result other than OK ends the process with code 0.
	/// </summary>
	private void ShowLoginOnStart(object sender, EventArgs e)
	{
		((Timer)sender).Stop();
		LoginForm logowanie = new LoginForm(((Timer)sender).Tag.ToString());
		if (logowanie.ShowDialog() != DialogResult.OK)
		{
			Environment.Exit(0);
		}
	}

	/// <summary>
	/// Reloads on activation only once isReady is set, then gives focus to the sender control.
	/// </summary>
	private void RefreshOnActivate(object sender, EventArgs e)
	{
		if (this.isReady)
		{
			this.RefreshData(true, true);
		}
		(sender as Control).Select();
	}

	#region Nawigacja i skróty

	/// <summary>
	/// Menu
	/// </summary>
	private void OpenTemplatesFromNav(object sender, NavBarLinkEventArgs e)
	{
		// Each menu handler loads one table through LoadTable, and the step handlers call
		// RunStepOne or RunStepTwo.
		LoadTable(eTabl.Zzzqa_Anz_SzablonyKont);
	}
	private void OpenInvoiceRegisterFromNav(object sender, NavBarLinkEventArgs e)
	{
		// Faktury

		LoadTable(eTabl.Zest_Rfz_RejestrFaktur);
	}
	private void OpenShipmentsFromNav(object sender, NavBarLinkEventArgs e)
	{
		LoadTable(eTabl.Zzzqa_Ama_WydanieZewn);
	}
	private void OpenJournalFromNav(object sender, NavBarLinkEventArgs e)
	{
		LoadTable(eTabl.Zzzqa_Ama_Dziennik);
	}
	private void StartNavStepOne(object sender, NavBarLinkEventArgs e)
	{
		RunStepOne();
	}
	private void StartNavStepTwo(object sender, NavBarLinkEventArgs e)
	{
		RunStepTwo();
	}

	/// <summary>
	/// Clicking this link does nothing.
	/// </summary>
	private void NavBarNoOp(object sender, NavBarLinkEventArgs e)
	{
	}

	/// <summary>
	/// Saves a shortcut to this executable whose arguments are the current settings from
	/// SaverConfigU.ConfigToArgsString. The file name defaults to the product name.
	/// </summary>
	private void CreateShortcutWithConfig(object sender, ItemClickEventArgs e)
	{
		try
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = ResourceStrings.Get(809378058);
			dialog.FileName = Application.ProductName;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				ShortcutManager.CreateShortcut(dialog.FileName, Application.ExecutablePath, SaverConfigU.ConfigToArgsString());
			}
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}
	}

	private void CreateShortcutWithKeys(object sender, ItemClickEventArgs e)
	{
		SaveFileDialog dialog = new SaveFileDialog();
		dialog.Filter = ResourceStrings.Get(809378058);
		dialog.FileName = Application.ProductName;
		if (dialog.ShowDialog() == DialogResult.OK)
		{
			// This shortcut's arguments carry eArgKeys.Config and SaverConfigU.FileName wrapped in
			// resource strings, instead of the serialized settings.
			ShortcutManager.CreateShortcut(dialog.FileName, Application.ExecutablePath, ResourceStrings.Get(809379552) + eArgKeys.Config + ResourceStrings.Get(809379560) + SaverConfigU.FileName + ResourceStrings.Get(809379552));
		}
	}

	#endregion Nawigacja i skróty

	#region Zasobnik

	/// <summary>
	/// Setting TopMost and then clearing it brings the restored window above others without keeping
	/// it always on top.
	/// </summary>
	private void ActivateOnLeftClick(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			this.Show();
			this.TopMost = true;
			this.TopMost = false;
			this.Activate();
		}
	}

	private void HideToTray(object sender, EventArgs e)
	{
		// Hides only while trayIcon is visible, so the left-click handler can show the window
		// again.
		if (this.trayIcon.Visible == true)
			this.Hide();
	}

	private void ExitApplication(object sender, EventArgs e)
	{
		Application.Exit();
	}

	/// <summary>
	/// Same rule for minimizing: the window hides only while trayIcon is visible.
	/// </summary>
	private void HideWhenMinimized(object sender, EventArgs e)
	{
		if (this.trayIcon.Visible == true)
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.Hide();
			}
		}
	}
	#endregion Zasobnik

	/// <summary>
	/// Supplies the tooltip for mainGrid cells.
	/// </summary>
	private void ShowCellToolTip(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
	{
		ToolTipControlInfo info = null;
		// For other controls this returns before the try, so e.Info stays as it was given.
		if (e.SelectedControl != this.mainGrid) return;
		try
		{
			GridView view = this.mainGrid.GetViewAt(e.ControlMousePosition) as GridView;
			// Returning here leaves info null, and the finally writes that null into e.Info.
			if (view == null) return;
			GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
			if (hitInfo.InRowCell)
			{
				// For one column, the tooltip text is the display text of another column in the
				// same row, keyed by row handle and column.
				if (hitInfo.Column.FieldName == ResourceStrings.Get(809379568))
				{
					info = new ToolTipControlInfo(new CellToolTipInfo(hitInfo.RowHandle, hitInfo.Column, ResourceStrings.Get(809379524)), this.gridView.GetRowCellDisplayText(hitInfo.RowHandle, ResourceStrings.Get(809379529)));
				}
				else
				{
					info = e.Info;
				}
				return;
			}

			info = e.Info;
		}
		finally
		{
			// Runs on every path through the try, so e.Info always ends up with the info chosen
			// there.
			e.Info = info;
		}
	}
}
