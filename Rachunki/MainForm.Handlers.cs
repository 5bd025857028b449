/*
 * Handles the main window's events: it shows the SQL connection state and a clock in the status
 * bar, reconnects on a timer, and routes menu, link and key events to shared actions such as
 * LoadTable, OpenDocument and RunBatchOperation. Data refresh goes through RefreshData, which can
 * save the grid layout first, then RefreshView, which picks a grid loader by currentTable and
 * reads the date range and filter editors. On closing, the form returns to the NieWybrano view
 * while the connection is open. After the form closes, the tray icon is hidden and the connection
 * is closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using Pelmeto;
using Pelmeto.Utils;

public sealed partial class MainForm : FrmStandart
{
	/// <summary>Łączy z serwerem SQL wskazanym w ustawieniach</summary>
	private bool TryConnect(bool pokazBlad)
	{
		// Returns whatever MsSqlU.Polacz reports. OnCheckTimerTick passes false, so periodic
		// reconnect attempts run with pokazBlad off.
		return MsSqlU.Polacz(pokazBlad);
	}

	private void OnConnectStateChange(object sender, StateChangeEventArgs e)
	{
		// The caption joins the server name and the new state, for example "MsSql Server: srv
		// (Open)". The item starts hidden and becomes visible on the first state change.
		this.connectionStatusItem.Caption = "MsSql Server: " + MsSqlU.Polaczenie.DataSource + " (" + e.CurrentState + ")";
		this.connectionStatusItem.Visibility = BarItemVisibility.Always;
	}

	private void OnClockTimerTick(object sender, EventArgs e)
	{
		// The userStatusItem caption serves as a clock, refreshed on each tick to the second.
		this.userStatusItem.Caption = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
	}

	/// <summary>Okno logowania po starcie (raz)</summary>
	private void OnShortTimerTick(object sender, EventArgs e)
	{
		((Timer)sender).Tag = SaverConfigU.Login;
		// The sending timer's Tag is set before the shared start-up handler runs.
		this.ShowLoginOnStart(sender, e);
	}

	/// <summary>Okno ustawień po starcie (raz)</summary>
	private void OnLongTimerTick(object sender, EventArgs e)
	{
		((Timer)sender).Tag = SaverConfigU.FileName;
		// The Tag is set the same way as in OnShortTimerTick, but this timer passes
		// SaverConfigU.FileName.
		this.OnStartupTimerTick(sender, e);
	}

	/// <summary>Sprawdza połączenie z serwerem i przywraca je, gdy zostało zerwane</summary>
	private void OnCheckTimerTick(object sender, EventArgs e)
	{
		// Any state other than Open triggers a reconnect, including Closed, Broken and Connecting.
		if (MsSqlU.Polaczenie.State != ConnectionState.Open)
			this.TryConnect(false);
	}

	/// <summary>Zapamiętuje układ i odświeża dane bieżącego widoku</summary>
	public void RefreshData(bool zapiszUklad, bool przywrocUklad)
	{
		// Layout is saved only when requested and a table is selected, since NieWybrano has no
		// grid to save. The same flag is passed on as przygotujWidok.
		if (zapiszUklad && this.currentTable != eTabl.NieWybrano)
			GridLoader.SaveGridLayout(this.currentTable, this.gridView);
		this.RefreshView(zapiszUklad, przywrocUklad);
	}

	/// <summary>Wczytuje dane bieżącego widoku do tabeli</summary>
	public void RefreshView(bool przygotujWidok, bool przywrocUklad)
	{
		// The navigation bar is shown only on the start screen, when no table is chosen.
		this.navBar.Visible = this.currentTable == eTabl.NieWybrano;
		try
		{
			// Any table not listed here leaves the grid as it is.
			switch (this.currentTable)
			{
				case eTabl.Zest_Rfz_RejestrFaktur:
				case eTabl.Zzzqa_Rfz_Pamietanie:
					GridLoader.LoadReportGrid(this.mainGrid, przygotujWidok, przywrocUklad, this.currentTable, this.DateFrom.DateTime, this.DateTo.DateTime, true);
					break;
				case eTabl.Zzzqa_Anz_SzablonyKont:
					GridLoader.LoadHyperlinkGrid(this.mainGrid, przygotujWidok, przywrocUklad, this.currentTable);
					break;
				case eTabl.Zzzqa_Ama_WydanieZewn:
					GridLoader.FillProductionGrid(this.mainGrid, przygotujWidok, przywrocUklad, this.currentTable, EnumTexts.OrderStatusFilter.All,
						this.TextBox2.Text.Length > 0 ? EnumTexts.DeadlineFilter.Overdue : EnumTexts.DeadlineFilter.All, 0, this.DateFrom.DateTime, this.DateTo.DateTime);
					break;
				case eTabl.Zzzqa_Ama_UstUslug:
					GridLoader.ConfigureTransportGrid(this.mainGrid, new List<object> { this.LookUpPrimary.EditValue });
					break;
				case eTabl.Zzzqa_Ama_Dziennik:
					// This loader always gets false, false, whatever flags RefreshView received.
					GridLoader.LoadSpecificationGrid(this.mainGrid, false, false, this.currentTable, null, this.LookUpPrimary.Text, this.LookUpSecondary.Text,
						string.Empty, this.TextBox1.Text, this.DateFrom.DateTime, this.DateTo.DateTime);
					break;
			}
		}
		catch (Exception ex)
		{
			// An exception from any loader is shown as a message, and the grid keeps its previous
			// content.
			MsgU.ErrorStandart(ex.Message);
		}
	}

	private void RunStepOne()
	{
		this.LoadTable(eTabl.Zzzqa_Ama_UstUslug);
	}

	private void RunStepTwo()
	{
		this.LoadTable(eTabl.Zzzqa_Rfz_Pamietanie);
	}

	private void ShowInvoices(object sender, EventArgs e)
	{
		this.OpenDocument(sender, e);
	}

	/// <summary>Drukuje dokumenty zaznaczonych wierszy</summary>
	private void OpenPrint(object sender, EventArgs e)
	{
		try
		{
			string uwaga = this.ValidateRowSelection(this.mainGrid);
			// A non-empty message means the selection is invalid, and nothing is printed.
			// Otherwise the print kind depends on the table: WydanieZewn for
			// Zzzqa_Ama_WydanieZewn, ZlecenieNaklejka for every other table.
			if (uwaga.Length > 0)
				MsgU.UwagaStandart(uwaga);
			else
				this.PrintDocuments((this.mainGrid.DataSource as DataTable).Select(ResourceStrings.Get(809378489) + 2),
					this.currentTable == eTabl.Zzzqa_Ama_WydanieZewn ? PrintKind.WydanieZewn : PrintKind.ZlecenieNaklejka, string.Empty);
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}
	}

	private void OpenPreview(object sender, EventArgs e)
	{
		this.PrintInvoiceRegister(sender, null);
	}

	private void OpenHome(object sender, EventArgs e)
	{
		this.LoadTable(eTabl.NieWybrano);
	}

	private void OpenSend(object sender, EventArgs e)
	{
		this.RunBatchOperation(sender, null);
	}

	private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e) { this.ExitApplication(sender, e); }

	private void barEdytuj_ItemClick(object sender, ItemClickEventArgs e) { this.OpenFiscalYearForm(sender, null); }

	private void bOperacja_ItemClick(object sender, ItemClickEventArgs e) { this.RunBatchOperation(sender, null); }

	/// <summary>
	/// Passing true, true saves and restores the layout. barButtonItem4 passes false, false and
	/// only reloads the data.
	/// </summary>
	private void bPrzelicz_ItemClick(object sender, ItemClickEventArgs e) { this.RefreshData(true, true); }

	private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e) { CzasU.SetOkresMies(this.DateFrom, this.DateTo, 0); }

	private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e) { GridLoader.SaveGridLayout(this.currentTable, this.gridView); }

	private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e) { this.LoadTable(eTabl.NieWybrano); }

	private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e) { this.RefreshData(false, false); }

	private void btnWykonajAnalize_ItemClick(object sender, ItemClickEventArgs e) { this.RefreshData(true, true); }

	private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e) { this.PrintInvoiceRegister(sender, null); }

	private void bRachunek_ItemClick(object sender, ItemClickEventArgs e) { this.OpenPrint(sender, e); }

	private void bFaktura_ItemClick(object sender, ItemClickEventArgs e) { this.OpenDocument(sender, e); }

	private void csunbarButton_OpenLink(object sender, OpenLinkEventArgs e) { this.LoadTable(eTabl.NieWybrano); }

	private void cbWyszukaj_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Only Enter triggers a refresh. cePoTerminie_KeyPress delegates here, so both boxes
		// behave alike.
		if (e.KeyChar == (char)Keys.Enter)
			this.RefreshData(true, true);
	}

	private void cePoTerminie_KeyPress(object sender, KeyPressEventArgs e)
	{
		this.cbWyszukaj_KeyPress(sender, e);
	}

	private void dateEdit1_EditValueChanged(object sender, EventArgs e)
	{
		// Keeps the range ordered. For example, if DateFrom is set to the 10th while DateTo is the
		// 5th, DateTo moves to the 10th.
		if (this.DateFrom.DateTime > this.DateTo.DateTime)
			this.DateTo.DateTime = this.DateFrom.DateTime;
	}

	private void dateEdit2_EditValueChanged(object sender, EventArgs e)
	{
		// This mirrors dateEdit1. A DateTo earlier than DateFrom pulls DateFrom back to match it.
		if (this.DateTo.DateTime < this.DateFrom.DateTime)
			this.DateFrom.DateTime = this.DateTo.DateTime;
	}

	private void barkody_rozrachunki_EditValueChanging(object sender, ChangingEventArgs e)
	{
		// A change to null is cancelled, so the lookup cannot be cleared.
		e.Cancel = e.NewValue == null;
	}

	/// <summary>Przy zamknięciu zapamiętuje filtry i układ bieżącego widoku</summary>
	private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// This is skipped when no table is shown, or when the connection is not Open.
		if (this.currentTable != eTabl.NieWybrano && MsSqlU.Polaczenie.State == ConnectionState.Open)
			this.LoadTable(eTabl.NieWybrano);
	}

	private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		// The tray icon is hidden first so it does not stay in the notification area after the
		// form is gone.
		this.trayIcon.Visible = false;
		MsSqlU.Polaczenie.Close();
	}
}
