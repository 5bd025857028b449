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

	private void DeleteTemplate(object sender, EventArgs e)
	{
		try
		{
			if (this.gridView.FocusedRowHandle >= 0)
			{
				// usuwanie wiersza
				int _wlAp = (int)this.gridView.GetFocusedRowCellValue(ResourceStrings.Get(809373354));

				if (_wlAp != 0)
				{
					eTabl _zd = this.GetCurrentTable();
					if (_zd == eTabl.Zzzqa_Anz_SzablonyKont)
					{
						if (MsgU.PytanieStandart(ResourceStrings.Get(809381741)) == DialogResult.Yes)
						{
							if (MsSqlU.ExeCom(ResourceStrings.Get(809373300) + eTabl.Zzzqa_Anz_SzablonyKont + ResourceStrings.Get(809373390) + AppSettings.CompanyInfo.SkId + ResourceStrings.Get(809373392) + _wlAp) == true)
								this.RefreshData(true, true);
						}
					}
				}

			}
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}

	}

	private void OpenDocument(object sender, EventArgs e)
	{
		try
		{
			if (this.gridView.FocusedRowHandle >= 0)
			{
				int _wlAp = (int)this.gridView.GetFocusedRowCellValue(ResourceStrings.Get(809373354));

				eTabl _zd = this.GetCurrentTable();

				if (_zd == eTabl.Zest_Rfz_RejestrFaktur)
				{
					// faktura
					if (SferaBatch.Connect() != null)
					{
						SferaU.DokumentOtworz((string)this.gridView.GetFocusedRowCellValue(GeneralUtils.Get(GeneralUtils.SqlParameter.DocumentNumber)));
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

	private void RunBatchOperation(object sender, OpenLinkEventArgs e)
	{
		try
		{
			if (this.GetCurrentTable() == eTabl.Zzzqa_Anz_SzablonyKont)
			{
				DataRow[] _ck3 = (this.mainGrid.DataSource as DataTable).Select(ResourceStrings.Get(809381676));
				// pusta lista 
				if (_ck3.Length > 0)
				{
					if (MsgU.PytanieStandart(ResourceStrings.Get(809381636)) == DialogResult.Yes)
					{
						if (SferaBatch.Connect() != null)
						{
							FrmPasekPostepu _ialx = new FrmPasekPostepu(ResourceStrings.Get(809381039));
							_ialx.Worker.ListaObiektow.Add(_ck3);

							_ialx.Worker.DoWork += new DoWorkEventHandler(SferaBatch.ProcessTemplates);
							_ialx.ShowDialog();
						}
						this.RefreshData(true, true);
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

	private void OpenFiscalYearForm(object sender, OpenLinkEventArgs e)
	{
		try
		{
			if (this.gridView.FocusedRowHandle >= 0)
			{
				if (this.GetCurrentTable() == eTabl.Zzzqa_Anz_SzablonyKont)
				{
					int _pea = (int)this.gridView.GetFocusedRowCellValue(this.gridView.Columns[ResourceStrings.Get(809373354)]);

					DataRow _xi = MsSqlU.ExeComToDataRow(ResourceStrings.Get(809372699) + eTabl.Zzzqa_Anz_SzablonyKont + ResourceStrings.Get(809373390) + AppSettings.CompanyInfo.SkId + ResourceStrings.Get(809373392) + _pea);
					using (SqlConnection _c0 = MsSqlU.Polacz((string)_xi[AppSettings.CompanyInfo.SkRewSerwer.ToString()], (string)_xi[AppSettings.CompanyInfo.SkRewBaza.ToString()], (bool)_xi[AppSettings.CompanyInfo.SkRewAutent.ToString()], (string)_xi[AppSettings.CompanyInfo.SkRewLogin.ToString()], SzyfrHaslaU.OdKoduj((string)_xi[AppSettings.CompanyInfo.SkRewHaslo.ToString()])))
					if (_c0.State == ConnectionState.Open)
					{
						// rok obrotowy
						int _wlAc = MsSqlU.ExeComToInt(ResourceStrings.Get(809373417) + GeneralUtils.FiscalYearColumns.Id + ResourceStrings.Get(809373435) + GeneralUtils.SqlOperator.FiscalYears
							+ ResourceStrings.Get(809373390) + GeneralUtils.FiscalYearColumns.Symbol + ResourceStrings.Get(809373392) + ConvertHelper.ToSqlString(_xi[AppSettings.CompanyInfo.SkSymbolRokObrotowy.ToString()])
							, _c0);
						if (_wlAc > 0)
						{
							using (FiscalYearForm _fy = new FiscalYearForm(_pea, _wlAc, _c0))
								_fy.ShowDialog();
						}
						else
							MsgU.UwagaStandart(ResourceStrings.Get(809374744) + _xi[AppSettings.CompanyInfo.SkSymbolRokObrotowy.ToString()] + ResourceStrings.Get(809370691));
					}
				}
			}
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}
	}

	private void AddToGroup(object sender, OpenLinkEventArgs e)
	{
		try
		{
			if (this.GetCurrentTable() == eTabl.Zzzqa_Anz_SzablonyKont)
			{
				DataRow[] _ck3 = (this.mainGrid.DataSource as DataTable).Select(ResourceStrings.Get(809381676));
				// pusta lista 
				if (_ck3.Length > 0)
				{
					DataTable _c0 = MsSqlU.ExeComToDataTable(
						ResourceStrings.Get(809373417) + GeneralUtils.GroupColumns.Id + ResourceStrings.Get(809380988) + GeneralUtils.GroupColumns.Name +
						ResourceStrings.Get(809380939) + GeneralUtils.SqlOperator.Groups + ResourceStrings.Get(809380899) + GeneralUtils.GroupColumns.Name);
					DataRow _jl = _c0.NewRow();
					_jl[ResourceStrings.Get(809373354)] = 0;
					_jl[ResourceStrings.Get(809373174)] = ConstU.BrakCombo;
					_c0.Rows.InsertAt(_jl, 0);
					_jl = _c0.NewRow();
					_jl[ResourceStrings.Get(809373354)] = -1;
					_jl[ResourceStrings.Get(809373174)] = ConstU.NieWybrCombo;
					_c0.Rows.InsertAt(_jl, 0);
					if (_c0.Rows.Count > 0)
					{
						// okno z wyborem 
						FrmLookInput _fo = new FrmLookInput(ResourceStrings.Get(809380914), string.Empty, ResourceStrings.Get(809381353), _c0, ResourceStrings.Get(809373174), string.Empty, ResourceStrings.Get(809373354), null, true);
						if (_fo.ShowDialog() == DialogResult.OK)
						{
							FrmPasekPostepu _ialx = new FrmPasekPostepu(ResourceStrings.Get(809381292));
							_ialx.Worker.ListaObiektow.Add(_ck3);
							_ialx.Worker.ListaObiektow.Add(SferaBatch.ChangeKind.GrupaDodaj);
							_ialx.Worker.ListaObiektow.Add(_fo.EditValue);
							_ialx.Worker.ListaObiektow.Add(false);
							_ialx.Worker.DoWork += new DoWorkEventHandler(SferaBatch.ChangeProperty);
							_ialx.ShowDialog();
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

	private void ChangeCharacteristic(SferaBatch.ChangeKind _w)
	{
		try
		{
			if (this.GetCurrentTable() == eTabl.Zzzqa_Anz_SzablonyKont)
			{
				DataRow[] _ck3 = (this.mainGrid.DataSource as DataTable).Select(ResourceStrings.Get(809381676));
				// pusta lista 
				if (_ck3.Length > 0)
				{
					// wybierz cechę 
					DataTable _la = MsSqlU.ExeComToDataTable(
						ResourceStrings.Get(809373417) + GeneralUtils.SqlView.Id + ResourceStrings.Get(809380988) + GeneralUtils.SqlView.Name +
						ResourceStrings.Get(809380939) + GeneralUtils.SqlOperator.Characteristics + ResourceStrings.Get(809380899) + GeneralUtils.SqlView.Name
						);
					DataRow _jl = _la.NewRow();
					_jl[ResourceStrings.Get(809373354)] = 0;
					_jl[ResourceStrings.Get(809373174)] = ConstU.NieWybrCombo;
					_la.Rows.InsertAt(_jl, 0);
					if (_la.Rows.Count > 0)
					{
						// okno z wyborem 
						FrmLookInput _fo = new FrmLookInput(ResourceStrings.Get(809381235), string.Empty,
							ResourceStrings.Get(809381185) + (_w == SferaBatch.ChangeKind.CechaDodaj ? ResourceStrings.Get(809378529) : ResourceStrings.Get(809381122)), _la, ResourceStrings.Get(809373174),
							ResourceStrings.Get(809373354)
							);
						if (_fo.ShowDialog() == DialogResult.OK)
						{
							// < dodawanie / usuwanie > 
							FrmPasekPostepu _fp = new FrmPasekPostepu((_w == SferaBatch.ChangeKind.CechaDodaj ? ResourceStrings.Get(809378556) : ResourceStrings.Get(809371953)) + ResourceStrings.Get(809378504));
							_fp.Worker.ListaObiektow.Add(_ck3);
							_fp.Worker.ListaObiektow.Add(_w);
							_fp.Worker.ListaObiektow.Add(_fo.EditValue);
							_fp.Worker.ListaObiektow.Add(false);
							_fp.Worker.DoWork += new DoWorkEventHandler(SferaBatch.ChangeProperty);

							_fp.ShowDialog();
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

	private string ValidateRowSelection(GridPodstawowy q1)
	{
		if (q1.DataSource is DataTable)
		{
			DataTable _aq = q1.DataSource as DataTable;
			DataRow[] _ck3 = _aq.Select(ResourceStrings.Get(809378489) + 2);
			if (_ck3.Count() < 1)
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

	private void SetInternetShopStatus(bool _pc)
	{
		try
		{
			if (this.GetCurrentTable() == eTabl.Zzzqa_Anz_SzablonyKont)
			{
				DataRow[] _ck3 = (this.mainGrid.DataSource as DataTable).Select(ResourceStrings.Get(809381676));
				// pusta lista 
				if (_ck3.Length > 0)
				{
					FrmPasekPostepu _fp = new FrmPasekPostepu((_pc == true ? ResourceStrings.Get(809378326) : ResourceStrings.Get(809378361)) + ResourceStrings.Get(809378787));
					_fp.Worker.ListaObiektow.Add(_ck3);
					_fp.Worker.ListaObiektow.Add(SferaBatch.ChangeKind.SklepInternet);
					_fp.Worker.ListaObiektow.Add(0);
					_fp.Worker.ListaObiektow.Add(_pc);
					_fp.Worker.DoWork += new DoWorkEventHandler(SferaBatch.ChangeProperty);
					_fp.ShowDialog();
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

	private void PrintInvoiceRegister(object sender, OpenLinkEventArgs e)
	{
		try
		{
			switch (this.GetCurrentTable())
			{
				case eTabl.Zzzqa_Ama_WydanieZewn:
					break;
				case eTabl.Zest_Rfz_RejestrFaktur:
					FrmSposobDruku _f = new FrmSposobDruku(ResourceStrings.Get(809378756), string.Empty, ResourceStrings.Get(809378715), true, true, 1, true, eTabl.Zzzqa_Rfz_Ustawienia.ToString());
					if (_f.ShowDialog() == DialogResult.OK)
					{
						int _li = 1;
						while (_li <= _f.IloscKopii)
						{
							MonthlySummaryReport _r = new MonthlySummaryReport(this.mainGrid, this.DateFrom.DateTime, this.DateTo.DateTime, _li);
							Report0.Drukowanie(_r, _f.SposobDruku, _f.Katalog, _r.DisplayName, false, this);
							_li++;
						}
						if ((int)_f.SposobDruku >= 3 && _f.NiePytaj)
						{
							Process.Start(_f.Katalog);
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

	private void PrintDocuments(DataRow[] _ck3, PrintKind _tf, string _bf)
	{
		DataRow _jk = MsSqlU.ExeComToDataRow(
			ResourceStrings.Get(809372699) + eTabl.Zzzqa_Rfz_Ustawienia
			+ ResourceStrings.Get(809373390) + AppSettings.UserInfo.UsId + ResourceStrings.Get(809371206));
		string _ti = ResourceStrings.Get(809378756);
		if (_tf == PrintKind.Zlecenie) _ti = ResourceStrings.Get(809378626); else if (_tf == PrintKind.ZlecenieNaklejka) _ti = ResourceStrings.Get(809378608);
		FrmSposobDruku _f = new FrmSposobDruku(_ti, string.Empty, ResourceStrings.Get(809378715), true, true, 2);
		if (_f.ShowDialog() == DialogResult.OK)
		{
			// katalog 
			bool _i = true;
			string _pi = string.Empty;
			if ((int)_f.SposobDruku >= 3)
			{
				// brak wskazania katalogu --> wskaż
				FolderBrowserDialog _ld = new FolderBrowserDialog();
				_ld.SelectedPath = _jk[AppSettings.UserInfo.UsKatalog.ToString()].ToString();
				_ld.Description = ResourceStrings.Get(809378035);
				if (_ld.ShowDialog() == DialogResult.OK)
				{
					_pi = _ld.SelectedPath;
					// zapisuje do bazy...
					MsSqlU.ExeCom(ResourceStrings.Get(809373146) + eTabl.Zzzqa_Rfz_Ustawienia + ResourceStrings.Get(809373100)
						+ AppSettings.UserInfo.UsKatalog + ResourceStrings.Get(809373392) + ConvertHelper.ToSqlString(_ld.SelectedPath)
						+ ResourceStrings.Get(809373390) + AppSettings.UserInfo.UsId + ResourceStrings.Get(809371206));
				}
				else
					_i = false;
			}
			if (_i)
			{
				string _bk = ResourceStrings.Get(809377942);
				if (_tf == PrintKind.Zlecenie) _bk = ResourceStrings.Get(809377877); else if (_tf == PrintKind.ZlecenieNaklejka) _bk = ResourceStrings.Get(809377808);
				FrmPasekPostepu _fp = new FrmPasekPostepu(_bk);
				_fp.Worker.ListaObiektow.Add(_ck3);
				_fp.Worker.ListaObiektow.Add(_pi);
				_fp.Worker.ListaObiektow.Add(_f.SposobDruku);
				_fp.Worker.ListaObiektow.Add(_tf);
				_fp.Worker.ListaObiektow.Add(_bf);
				_fp.Worker.ListaObiektow.Add(_f.NiePytaj);
				_fp.Worker.ListaObiektow.Add(_f.IloscKopii);
				_fp.Worker.DoWork += new DoWorkEventHandler(this.RunPrintJob);
				_fp.ShowDialog();
			}
		}
	}

	private void RunPrintJob(object sender, DoWorkEventArgs e)
	{
		WorkerPasek _w = sender as WorkerPasek;
		DataRow[] _ca = _w.ListaObiektow[0] as DataRow[];
		string _co = (string)_w.ListaObiektow[1];
		SposobDruku _ew = (SposobDruku)_w.ListaObiektow[2];
		PrintKind _iw = (PrintKind)_w.ListaObiektow[3];
		string _ae = (string)_w.ListaObiektow[4];
		bool _ad = (bool)_w.ListaObiektow[5];
		int _ag = (int)_w.ListaObiektow[6];
		int _id = 0;
		foreach (DataRow _ij in _ca)
		{
			try
			{
				string _iu = ResourceStrings.Get(809378229);
				if (_iw == PrintKind.Zlecenie)
					_iu = ResourceStrings.Get(809378200);
				else if (_iw == PrintKind.ZlecenieNaklejka)
					_iu = ResourceStrings.Get(809378172);
				string _na = _iu + ((_id = _id + 1) / 2 + 1) + ResourceStrings.Get(809378082) + _ca.Length + ResourceStrings.Get(809378088) + _ij[AppSettings.GetColumnName(AppSettings.ProductionOrderColumns.ZpNumerPelny)];
				_w.ReportProgress(_id * 50 / _ca.Length, _na);
				XtraReport _ln = null;
				switch (_iw)
				{
					case PrintKind.WydanieZewn:
						int _le = 1;
						while (_le <= _ag)
						{
							_ln = new ExternalIssueReport((int)_ij[ResourceStrings.Get(809373354)], _le);
							Report0.Drukowanie(_ln, _ew, _co, _ln.DisplayName, false, this);
							_le++;
						}
						break;
					case PrintKind.Zlecenie:
						break;
					case PrintKind.ZlecenieNaklejka:
						DataTable _nk = MsSqlU.ExeComToDataTable(ResourceStrings.Get(809373417) + AppSettings.PlanItemColumns.ZpiId
							+ ResourceStrings.Get(809380988) + AppSettings.PlanItemColumns.ZpiIlosc
							+ ResourceStrings.Get(809373435) + eTabl.Zzzqa_Ama_ZlecProdItem
							+ ResourceStrings.Get(809373390) + AppSettings.PlanItemColumns.ZpiIdZlecProd + ResourceStrings.Get(809373392)
							+ _ij[ResourceStrings.Get(809373354)]);
						foreach (DataRow _nr in _nk.Rows)
						{
							_ln = new ProductionLabelReport((int)_nr[ResourceStrings.Get(809373354)], ReportDefinitions.LabelType.Item);
							Report0.Drukowanie(_ln, _ew, _co, _ln.DisplayName, false, this);
						}
						break;
				}
				_w.ReportProgress((_id = _id + 1) * 50 / _ca.Length, _na + ResourceStrings.Get(809378111));
			}
			catch (Exception ex)
			{
				MsgU.ErrorSfera(ex);
			}
		}
		if ((int)_ew >= 3 && _ad == true)
		{
			Process.Start(_co);
		}

	}

	#endregion Drukuj

	private void ShowLoginOnStart(object sender, EventArgs e)
	{
		((Timer)sender).Stop();
		LoginForm _f = new LoginForm(((Timer)sender).Tag.ToString());
		if (_f.ShowDialog() != DialogResult.OK)
		{
			Environment.Exit(0);
		}
	}

	private void RefreshOnActivate(object sender, EventArgs e)
	{
		if (this.isReady)
		{
			this.RefreshData(true, true);
		}
		(sender as Control).Select();
	}

	#region tt

	/// <summary>
	/// Menu
	/// </summary>
	private void OpenTemplatesFromNav(object sender, NavBarLinkEventArgs e)
	{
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

	private void NavBarNoOp(object sender, NavBarLinkEventArgs e)
	{
	}

	private void CreateShortcutWithConfig(object sender, ItemClickEventArgs e)
	{
		try
		{
			SaveFileDialog _s = new SaveFileDialog();
			_s.Filter = ResourceStrings.Get(809378058);
			_s.FileName = Application.ProductName;
			if (_s.ShowDialog() == DialogResult.OK)
			{
				ShortcutManager.CreateShortcut(_s.FileName, Application.ExecutablePath, SaverConfigU.ConfigToArgsString());
			}
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
		}
	}

	private void CreateShortcutWithKeys(object sender, ItemClickEventArgs e)
	{
		SaveFileDialog _s = new SaveFileDialog();
		_s.Filter = ResourceStrings.Get(809378058);
		_s.FileName = Application.ProductName;
		if (_s.ShowDialog() == DialogResult.OK)
		{
			ShortcutManager.CreateShortcut(_s.FileName, Application.ExecutablePath, ResourceStrings.Get(809379552) + eArgKeys.Config + ResourceStrings.Get(809379560) + SaverConfigU.FileName + ResourceStrings.Get(809379552));
		}
	}

	#endregion tt

	#region ht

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
		if (this.trayIcon.Visible == true)
			this.Hide();
	}

	private void ExitApplication(object sender, EventArgs e)
	{
		Application.Exit();
	}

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
	#endregion ht

	private void ShowCellToolTip(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
	{
		ToolTipControlInfo _ii = null;
		if (e.SelectedControl != this.mainGrid) return;
		try
		{
			GridView view = this.mainGrid.GetViewAt(e.ControlMousePosition) as GridView;
			if (view == null) return;
			GridHitInfo _nl = view.CalcHitInfo(e.ControlMousePosition);
			if (_nl.InRowCell)
			{
				if (_nl.Column.FieldName == ResourceStrings.Get(809379568))
				{
					_ii = new ToolTipControlInfo(new CellToolTipInfo(_nl.RowHandle, _nl.Column, ResourceStrings.Get(809379524)), this.gridView.GetRowCellDisplayText(_nl.RowHandle, ResourceStrings.Get(809379529)));
				}
				else
				{
					_ii = e.Info;
				}
				return;
			}

			_ii = e.Info;
		}
		finally
		{
			e.Info = _ii;
		}
	}
}
