/*
 * Main window that switches between report views identified by an eTabl value, and keeps each
 * view's filter values in a settings table so they come back when the view is reopened. LoadTable
 * is the central path: it saves the outgoing view's grid layout and filter values, then reads or
 * creates the settings row for the new view. It then lays out filter controls, icon and links, and
 * refreshes the grid. Grid handlers merge rows that share an "lp" value and count each "lp" once
 * in summaries, using the shared sumTotal and seenValues fields. WM_COPYDATA messages are answered
 * through MsSqlU instead of the default window procedure.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Pelmeto;
using Pelmeto.Utils;

public sealed partial class MainForm : FrmStandart {
  /// <summary>
  /// Windows message id for WM_COPYDATA, by which another process hands this window a block of
  /// data.
  /// </summary>
  private const int WM_COPYDATA = 0x4A;

  /// <summary>
  /// Modyfikacja komunikatu windows. Konieczna dla zwracania komunikatów
  /// w przypadku otwarcia wielu instancji programu
  /// </summary>
  /// <param name="msg">Przekazywany komunikat windows</param>
  protected override void WndProc(ref Message msg) {
    switch(msg.Msg){
    case WM_COPYDATA:
      // The value from MsSqlU.TestWndProcMsg becomes the reply seen by the sending process;
      // base.WndProc is skipped for this message.
      msg.Result = MsSqlU.TestWndProcMsg(msg.LParam);
      break;
    default:
      base.WndProc(ref msg);
      break;
    }
  }
  #region Funkcje okienkowe i użytkowe
  /// <summary>
  /// Funkcja wyświetlająca okno dialogowe do wybrania pliku
  /// </summary>
  /// <param name="filtr">Filtr</param>
  public string ShowOpenFileDialog(string filtr) {
    // The dialog is disposed by the using block, and CheckFileExists means only an existing file
    // can be confirmed.
    using (OpenFileDialog openFileDialog1 = new OpenFileDialog()) {
      openFileDialog1.CheckFileExists = true;
      openFileDialog1.Filter = filtr;
      if (openFileDialog1.ShowDialog() == DialogResult.OK) {
        return openFileDialog1.FileName;
      }
    }
    // Cancel or closing the dialog yields an empty string rather than null, so callers test for
    // empty.
    return string.Empty;
  }
  /// <summary>
  /// Sumuj tylko raz. Funkcja sumuje dany wiersz (przy zmiennej wysokości widoku)
  /// </summary>
  void CalculateCustomSummary(object sender, CustomSummaryEventArgs e) {
    // Rows merged by "lp" appear several times in the data, so a plain sum would count a merged
    // value once per row; this handler adds each "lp" only once.
    try {
      GridView gV = sender as GridView;
      if (e.SummaryProcess == CustomSummaryProcess.Start) {//Process Start. Zdarzenie wywoływane raz przy starcie
        // sumTotal and seenValues are fields shared across runs, so they must be reset here or
        // totals and seen ids would carry over from the previous calculation.
        sumTotal = 0;
        seenValues.Clear();
      } else if (e.SummaryProcess == CustomSummaryProcess.Calculate) {//Process Calculate. Zdarzenie wywoływane wiele razy w celu zebrania wszystkich wartości
        // The direct cast requires "lp" to hold an int; any other type throws and is reported by
        // the catch below.
        int idWiersza = (int)gV.GetRowCellValue(e.RowHandle, "lp");
        // Example: three rows with lp 5 and value 10 plus one row with lp 6 and value 4 give 10 +
        // 4 = 14, not 34.
        if(seenValues.Contains(idWiersza)==false){
          seenValues.Add(idWiersza);
          // e.FieldValue must be a boxed decimal; null or another numeric type throws on this
          // unboxing cast.
          sumTotal += (decimal)e.FieldValue;
        }
      } else if (e.SummaryProcess == CustomSummaryProcess.Finalize) {//Process Finalize. Zdarzenie wywoływane raz na końcu sumowania
        // The accumulated total is handed to the grid only once, at the end of the pass.
        e.TotalValue = sumTotal;
      }
    } catch (Exception ex) {
      MsgU.ErrorStandart(ex.Message);
    }
  }
  void MergeEqualCells(object sender, CellMergeEventArgs e) {
    try {
      GridView gV = sender as GridView;
      // Convert.ToInt32 accepts any convertible numeric value and turns null into 0, so two rows
      // with null "lp" are merged as well.
      int v1 = Convert.ToInt32(gV.GetRowCellValue(e.RowHandle1, "lp"));
      int v2 = Convert.ToInt32(gV.GetRowCellValue(e.RowHandle2, "lp"));
      e.Merge = (v1 == v2);
      // Handled tells the grid to use this decision instead of comparing the cells' own values, so
      // merging depends only on "lp".
      e.Handled = true;
    } catch (Exception ex) {
      MsgU.ErrorStandart(ex.Message);
    }
  }
  /// <summary>
  /// Funkcja wywołana przy pokazaniu menu rozwijającego dla widoku tabeli
  /// </summary>
  void AddPopupMenuItems(object sender, PopupMenuShowingEventArgs e) {
    // Extra items are added only when the menu was opened over a data row.
    if (e.Menu != null) {
      if (e.HitInfo.InRow) {
        // The existing first item gets a separator, because the items inserted below at index 0
        // end up above it.
        if (((DXSubMenuItem)e.Menu).Items.Count > 0) {
          ((DXSubMenuItem)e.Menu).Items[0].BeginGroup = true;
        }
        switch(GetCurrentTable()){
        default:
        break;
        case eTabl.Zzzqa_Anz_SzablonyKontItem:
          break;
        case eTabl.Zzzqa_Ama_ZlecProdItem:
          break;
        // Each Insert(0, …) pushes earlier items down, so the item inserted last shows first:
        // "Rozwiń wszystkie kontrahentów", then "Rozwiń wszystkie podkontrahentów", then the
        // grid's own items.
        case eTabl.Zzzqa_Anz_SzablonyKont:
          ((DXSubMenuItem)e.Menu).Items.Insert(0, new DXMenuItem("Rozwiń wszystkie podkontrahentów", new EventHandler(EnableInternetShop)));
          ((DXSubMenuItem)e.Menu).Items.Insert(0, new DXMenuItem("Rozwiń wszystkie kontrahentów", new EventHandler(OpenDocument)));
          ((DXSubMenuItem)e.Menu).Items.Add(new DXMenuItem("Dodaj do grupy", (s, a) => AddToGroup(s, null)));
          ((DXSubMenuItem)e.Menu).Items.Add(new DXMenuItem("Dodaj cechę", (s, a) => AddCharacteristic(s, null)));
          ((DXSubMenuItem)e.Menu).Items.Add(new DXMenuItem("Usuń cechę", (s, a) => RemoveCharacteristic(s, null)));
          break;
        // The invoice register and the view below get the same two items, with their icons.
        case eTabl.Zest_Rfz_RejestrFaktur:
          ((DXSubMenuItem)e.Menu).Items.Insert(0, new DXMenuItem("Faktury w całości", new EventHandler(ShowInvoices), ImageResources.InvoiceImage()));
          ((DXSubMenuItem)e.Menu).Items.Insert(0, new DXMenuItem("Faktury korygujące", new EventHandler(DeleteTemplate), ImageResources.CorrectionImage()));
          break;
        case eTabl.Zzzqa_Ama_UstUslug:
          ((DXSubMenuItem)e.Menu).Items.Insert(0, new DXMenuItem("Faktury w całości", new EventHandler(ShowInvoices), ImageResources.InvoiceImage()));
          ((DXSubMenuItem)e.Menu).Items.Insert(0, new DXMenuItem("Faktury korygujące", new EventHandler(DeleteTemplate), ImageResources.CorrectionImage()));
          break;
        // Only the full-invoice item is offered here, with no correction item.
        case eTabl.Zzzqa_Ama_WydanieZewn:
          ((DXSubMenuItem)e.Menu).Items.Insert(0, new DXMenuItem("Faktury w całości", new EventHandler(ShowInvoices), ImageResources.InvoiceImage()));
          break;
        }
      }
    }
  }
  /// <summary>
  /// Funkcja wywołana przy zmianie statusu połączenia
  /// </summary>
  void UpdateStatusCaption(StatusChangeArgs e) {
    try {
      // When disconnected, only the caption text is shown; otherwise operator, entity and company
      // come from the event arguments.
      if (e.Polaczony == false) {
        StatusItem.Caption = "Brak połączenia";
      } else {
        StatusItem.Caption = "Operator: " + e.Operator + " | Podmiot: " + e.Podmiot + " | Firma: " + e.Firma;
      }
    } catch (Exception ex) {
      MsgU.ErrorStandart(ex.Message);
    }
  }
  private void ScheduleInitialLoad(object sender, EventArgs e) {
    try {
      // The invoice register is loaded as the first view on startup.
      LoadTable(eTabl.Zest_Rfz_RejestrFaktur);
      Timer t = new Timer();
      // Random.Next excludes its upper bound, so the interval is between 32767 and 65533
      // milliseconds; the timer is kept only by its Tick subscription and keeps firing.
      t.Interval = random.Next(32767, 65534);
      t.Tick += new EventHandler(OnCheckTimerTick);
      t.Start();
    } catch (Exception ex) {
      MsgU.ErrorStandart(ex.Message);
    }
  }
  /// <summary>
  /// Zwraca wybrany aktualnie widok
  /// </summary>
  public eTabl GetCurrentTable() {
    return currentTable;
  }
  /// <summary>
  /// Procedura zapamiętująca ustawienia bieżącego widoku i wybierająca nowy widok raportu
  /// </summary>
  public void LoadTable(eTabl numer) {
    // isReady stays false while controls are repopulated and is set back to true just before
    // RefreshView.
    isReady = false;
    // A layout is saved only when some view was active before.
    if (currentTable != eTabl.NieWybrano) GridLoader.SaveGridLayout(currentTable, gridView);
    // The current filter values are written to the row of the outgoing view, so this must run
    // before currentTable changes below. CheckedComboSecond is stored in PaCheckedCombo1 and
    // CheckedComboFirst in PaCheckedCombo2.
    string q = "UPDATE " + eTabl.Zzzqa_Rfz_Pamietanie
      + " SET " + AppSettings.ParamNames.PaLook1 + " = " + ConvertHelper.ToSqlString(LookUpPrimary.EditValue) + ","
      + AppSettings.ParamNames.PaLook2 + " = " + ConvertHelper.ToSqlString(LookUpSecondary.EditValue) + ","
      + AppSettings.ParamNames.PaLook3 + " = " + ConvertHelper.ToSqlString(LookUpTertiary.EditValue) + ","
      + AppSettings.ParamNames.PaDate1 + " = " + ConvertHelper.ToSqlDate(DateFrom.DateTime) + ","
      + AppSettings.ParamNames.PaDate2 + " = " + ConvertHelper.ToSqlDate(DateTo.DateTime) + ","
      + AppSettings.ParamNames.PaCheckedCombo1 + " = " + ConvertHelper.ToSqlString(CheckedComboSecond.EditValue) + ","
      + AppSettings.ParamNames.PaCheckedCombo2 + " = " + ConvertHelper.ToSqlString(CheckedComboFirst.EditValue) + ","
      + AppSettings.ParamNames.PaTxt1 + " = " + ConvertHelper.ToSqlString(TextBox1.Text) + ","
      + AppSettings.ParamNames.PaTxt2 + " = " + ConvertHelper.ToSqlString(TextBox2.Text)
      + " WHERE " + AppSettings.ParamNames.PaIdView + " = " + (int)currentTable;
    MsSqlU.ExeCom(q);

    // From here on, currentTable refers to the view being opened.
    currentTable = numer;

    q = "SELECT * FROM " + eTabl.Zzzqa_Rfz_Pamietanie
      + " WHERE " + AppSettings.ParamNames.PaIdView + " = " + (int)currentTable;
    DataRow drW = MsSqlU.ExeComToDataRow(q);
    // On the first visit to a view there is no settings row, so one is inserted with only the view
    // id. It is then read again, so ApplyTableLayout, which indexes drW, gets a row.
    if (drW == null) {
      string qq = "INSErT " + eTabl.Zzzqa_Rfz_Pamietanie + "(" + AppSettings.ParamNames.PaIdView + ") VALUES(" + (int)currentTable + ")";
      MsSqlU.ExeCom(qq);
      drW = MsSqlU.ExeComToDataRow(q);
    }

    // The secondary lookup is re-enabled on every switch.
    LookUpSecondary.Enabled = true;
    LabelSecondaryFilter.Enabled = true;

    LabelTitle.Text = EnumTexts.GetTableName(GetCurrentTable());

    UpdatePreviewImage();
    // Layout runs after the settings row is available, so the lookups and dates can be filled from
    // stored values.
    ApplyTableLayout(drW);
    UpdateLinkVisibility();
    // With no view chosen, the grid is emptied of both data and columns.
    if (currentTable == eTabl.NieWybrano) {
      mainGrid.DataSource = null;
      (mainGrid.MainView as GridView).Columns.Clear();
    }
    mainGrid.Select();
    isReady = true;
    // The refresh runs last, after every filter control holds its restored value.
    RefreshView(false, true);
  }
  #region Ikony
  /// <summary>
  /// Ustawienie ikony dokumentu w zależności od wybranego widoku
  /// </summary>
  private void UpdatePreviewImage() {
    // Only the listed views get an icon; the default branch also clears the help keyword, which
    // the other branches leave unchanged.
    switch (currentTable) {
    case eTabl.Zzzqa_Anz_SzablonyKont: this.PreviewPicture.Image = ImageResources.TemplatesImage(); break;
    case eTabl.Zest_Rfz_RejestrFaktur: this.PreviewPicture.Image = ImageResources.ResultsImage(); break;
    case eTabl.Zzzqa_Ama_WydanieZewn: this.PreviewPicture.Image = ImageResources.ResultsImage(); break;
    case eTabl.Zzzqa_Ama_Dziennik: this.PreviewPicture.Image = ImageResources.ServicesImage(); break;
    default:
      this.PreviewPicture.Image = null;
      this.HelpProvider.SetHelpKeyword(this, string.Empty);
      break;
    }
  }
  #endregion
  private void UpdateLinkVisibility() {
    // Print, preview, e-mail and send links appear for every view except the default eTabl value
    // and the invoice register.
    bool czyddane = (currentTable != default(eTabl) && currentTable != eTabl.Zest_Rfz_RejestrFaktur);
    if (czyddane == false) {
      this.LinkPrint.Visible = false;
      this.LinkPreview.Visible = false;
      this.LinkEmail.Visible = false;
      this.LinkSend.Visible = false;
    } else {
      this.LinkPrint.Visible = true;
      this.LinkPreview.Visible = true;
      this.LinkEmail.Visible = true;
      this.LinkSend.Visible = true;
    }
    // The invoices link is the opposite case and is shown only for the invoice register.
    czyddane = (currentTable == eTabl.Zest_Rfz_RejestrFaktur);
    if (czyddane == true) {
      this.LinkInvoices.Visible = true;
    } else {
      this.LinkInvoices.Visible = false;
    }
    // These two links are hidden for every view.
    this.LinkOther.Visible = false;
    this.LinkExtra.Visible = false;
  }
  /// <summary>
  /// Zatrzymuje timer i wyświetla okno; jeśli okno nie zwróci OK, program jest zamykany.
  /// </summary>
  void OnStartupTimerTick(object sender, EventArgs e) {
    (sender as Timer).Stop();
    // The timer is stopped before the modal dialog, so it cannot tick again while the dialog is
    // open; its Tag is passed to FrmOpcje as text.
    using (FrmOpcje frmOpcje = new FrmOpcje((sender as Timer).Tag.ToString())) {
      if (frmOpcje.ShowDialog() != DialogResult.OK) {
        // Any result other than OK ends the whole process with exit code 0.
        System.Environment.Exit(0);
      }
    }
  }
  #region Reload i wczytywanie danych do pola listy wyboru
  /// <summary>
  /// Funkcja wyświetlająca pozycje podstawowych selektorów oraz opisy poszczególnych
  /// </summary>
  private void ApplyTableLayout(DataRow drP) {
    // Each case places controls left to right: a control starts at the previous control's left
    // plus its width plus a multiple of its right margin.
    switch (currentTable) {
    case eTabl.Zzzqa_Rfz_Pamietanie:
      gridView.ColumnPanelRowHeight = 40;
      LabelPrimaryFilter.Visible = false;
      LookUpPrimary.Visible = false;
      LabelSecondaryFilter.Visible = false;
      LookUpSecondary.Visible = false;
      LabelOperation.Visible = false;
      LookUpTertiary.Visible = false;

      LabelText1.Visible = false;
      TextBox1.Visible = false;
      LabelText2.Visible = false;
      TextBox2.Visible = false;
      LabelText3.Visible = false;
      TextBox3.Visible = false;

      LabelPeriod.Text = "Okres od:";
      LabelPeriod.Left = PreviewPicture.Left;
      LabelPeriod.Visible = true;
      // Example: with LabelPeriod.Left 10, Width 50 and Margin.Right 3, DateFrom.Left is 10 + 50 +
      // 2·3 = 66.
      DateFrom.Left = LabelPeriod.Left + LabelPeriod.Width + 2 * LabelPeriod.Margin.Right;
      DateFrom.Visible = true;

      LabelDateTo.Text = "do:";
      LabelDateTo.Left = DateFrom.Left + DateFrom.Width + 4 * DateFrom.Margin.Right;
      LabelDateTo.Visible = true;
      DateTo.Left = LabelDateTo.Left + LabelDateTo.Width + 2 * LabelDateTo.Margin.Right;
      DateTo.Visible = true;

      LabelCheckedSecond.Visible = false;
      CheckedComboSecond.Visible = false;
      LabelCheckedFirst.Visible = false;
      CheckedComboFirst.Visible = false;

      // A default one-year period is set first; stored dates, if any, replace it after the switch.
      CzasU.SetOkresRok(DateFrom, DateTo, 0);
      break;
    case eTabl.Zest_Rfz_RejestrFaktur:
      gridView.ColumnPanelRowHeight = 60;
      LabelPrimaryFilter.Visible = false;
      LookUpPrimary.Visible = false;
      LabelSecondaryFilter.Visible = false;
      LookUpSecondary.Visible = false;
      LabelOperation.Visible = false;
      LookUpTertiary.Visible = false;

      LabelPeriod.Text = "Okres od:";
      LabelPeriod.Left = LabelTitle.Left;
      LabelPeriod.Visible = true;
      DateFrom.Left = LabelPeriod.Left + LabelPeriod.Width + 2 * LabelPeriod.Margin.Right;
      DateFrom.Visible = true;

      LabelDateTo.Text = "do:";
      LabelDateTo.Left = DateFrom.Left + DateFrom.Width + 4 * DateFrom.Margin.Right;
      LabelDateTo.Visible = true;
      DateTo.Left = LabelDateTo.Left + LabelDateTo.Width + 2 * LabelDateTo.Margin.Right;
      DateTo.Visible = true;

      LabelCheckedSecond.Visible = false;
      CheckedComboSecond.Visible = false;
      LabelCheckedFirst.Visible = false;
      CheckedComboFirst.Visible = false;

      LabelText1.Visible = false;
      TextBox1.Visible = false;
      LabelText2.Visible = false;
      TextBox2.Visible = false;
      LabelText3.Visible = false;
      TextBox3.Visible = false;

      CzasU.SetOkresMies(DateFrom, DateTo, 0);
      break;
    case eTabl.Zzzqa_Ama_UstUslug:
      gridView.ColumnPanelRowHeight = 40;
      LabelPrimaryFilter.Text = "Rodzaj:";
      LabelPrimaryFilter.Visible = true;
      LookUpPrimary.Left = LabelPrimaryFilter.Left + LabelPrimaryFilter.Width + 2 * LabelPrimaryFilter.Margin.Right;
      LookUpPrimary.Width = 100;

      // The kinds table pairs display text in "nazwa" with the enum's int in "ile", which serves
      // as the value member.
      DataTable dtbRod = new DataTable();
      dtbRod.Columns.Add("nazwa", typeof(string));
      dtbRod.Columns.Add("ile", typeof(int));
      foreach(EnumTexts.ServiceKind ee in Enum.GetValues(typeof(EnumTexts.ServiceKind))) {
        dtbRod.Rows.Add(EnumTexts.GetText(ee), (int)ee);
      }
      // Sorting is requested for this list, and the stored PaLook1 value is parsed to int to match
      // the "ile" column.
      ConfigureLookUpFull(LookUpPrimary, dtbRod, drP[AppSettings.ParamNames.PaLook1.ToString()], "ile", true);
      LabelSecondaryFilter.Visible = false;
      LookUpSecondary.Visible = false;

      LabelCheckedSecond.Visible = false;
      CheckedComboSecond.Visible = false;
      LabelCheckedFirst.Visible = false;
      CheckedComboFirst.Visible = false;

      LabelOperation.Visible = false;
      LookUpTertiary.Visible = false;
      LabelPeriod.Visible = false;
      DateFrom.Visible = false;
      LabelDateTo.Visible = false;
      DateTo.Visible = false;
      break;
    case eTabl.Zzzqa_Ama_Dziennik:
      gridView.ColumnPanelRowHeight = 40;
      LabelPrimaryFilter.Text = "Towar:";
      LabelPrimaryFilter.Visible = true;
      LookUpPrimary.Width = 130;
      LookUpPrimary.Left = LabelPrimaryFilter.Left + LabelPrimaryFilter.Width + 2 * LabelPrimaryFilter.Margin.Right;
      // This lookup is filled from the named database view, with the stored PaLook1 value as its
      // selection.
      GridLoader.FillLookUpFromView(LookUpPrimary, "vKategoriaprodukt", drP[AppSettings.ParamNames.PaLook1.ToString()]);
      LabelSecondaryFilter.Text = "Operacja:";
      LabelSecondaryFilter.Left = LookUpPrimary.Left + LookUpPrimary.Width + 4 * LookUpPrimary.Margin.Right;
      LabelSecondaryFilter.Visible = true;
      LookUpSecondary.Width = 80;
      LookUpSecondary.Left = LabelSecondaryFilter.Left + LabelSecondaryFilter.Width + 2 * LabelSecondaryFilter.Margin.Right;

      // Operations have only a "nazwa" column, so the display text is also the stored value.
      DataTable dtb = new DataTable();
      dtb.Columns.Add("nazwa", typeof(string));
      foreach (eOperacje eOper in Enum.GetValues(typeof(eOperacje))) {
        dtb.Rows.Add(EnumTexts.GetText(eOper));
      }
      ConfigureLookUp(LookUpSecondary, dtb, drP[AppSettings.ParamNames.PaLook2.ToString()]);

      LabelOperation.Visible = false;
      LookUpTertiary.Visible = false;
      LabelPeriod.Text = "Okres od:";
      LabelPeriod.Left = LookUpSecondary.Left + LookUpSecondary.Width + 4 * LookUpSecondary.Margin.Right;
      LabelPeriod.Visible = true;
      DateFrom.Left = LabelPeriod.Left + LabelPeriod.Width + 2 * LabelPeriod.Margin.Right;
      DateFrom.Visible = true;

      LabelDateTo.Text = "do:";
      LabelDateTo.Left = DateFrom.Left + DateFrom.Width + 4 * DateFrom.Margin.Right;
      LabelDateTo.Visible = true;
      DateTo.Left = LabelDateTo.Left + LabelDateTo.Width + 2 * LabelDateTo.Margin.Right;
      DateTo.Visible = true;

      LabelCheckedSecond.Visible = false;
      CheckedComboSecond.Visible = false;
      LabelCheckedFirst.Visible = false;
      CheckedComboFirst.Visible = false;
      CzasU.SetOkresMies(DateFrom, DateTo, 0);
      break;
    // Views with no case here, including Zzzqa_Anz_SzablonyKont, get this layout with every filter
    // hidden.
    default://Nic nie wybrano lub jeszcze nieaktywne
      gridView.ColumnPanelRowHeight = 24;
      LabelPrimaryFilter.Visible = false;
      LookUpPrimary.Visible = false;
      LabelSecondaryFilter.Visible = false;
      LookUpSecondary.Visible = false;
      LabelOperation.Visible = false;
      LookUpTertiary.Visible = false;
      LabelPeriod.Visible = false;
      DateFrom.Visible = false;
      LabelDateTo.Visible = false;
      DateTo.Visible = false;

      LabelCheckedSecond.Visible = false;
      CheckedComboSecond.Visible = false;
      LabelCheckedFirst.Visible = false;
      CheckedComboFirst.Visible = false;

      LabelText1.Visible = false;
      TextBox1.Visible = false;
      LabelText2.Visible = false;
      TextBox2.Visible = false;
      LabelText3.Visible = false;
      TextBox3.Visible = false;
      break;
    }
    // Stored dates override the defaults set above; DBNull fails the DateTime check, so a missing
    // date keeps the default.
    if (currentTable != eTabl.Zzzqa_Anz_SzablonyKont) {
      if (drP[AppSettings.ParamNames.PaDate1.ToString()] is DateTime) {
        DateFrom.DateTime = (DateTime)drP[AppSettings.ParamNames.PaDate1.ToString()];
      }
      if (drP[AppSettings.ParamNames.PaDate2.ToString()] is DateTime) {
        DateTo.DateTime = (DateTime)drP[AppSettings.ParamNames.PaDate2.ToString()];
      }
    }

  }

  /// <summary>
  /// Wyświetla w kombo listę danych
  /// </summary>
  private void ConfigureLookUp(LookUpEdit lE, DataTable dtb, object aktOb) {
    // Shorthand for a lookup where "nazwa" is both shown and stored, without sorting.
    ConfigureLookUpFull(lE, dtb, aktOb, string.Empty, false);
  }
  private void ConfigureLookUpFull(LookUpEdit lE, DataTable dtb, object aktOb, string valueMember, bool sortuj) {
    //ustawienia opisowe słownika
    lE.Properties.ShowHeader = false;
    // DataSource is cleared and columns removed before the new table is assigned, so columns from
    // the previous view's table do not remain.
    lE.Properties.DataSource = null;
    lE.Properties.Columns.Clear();

    lE.Properties.DataSource = dtb;
    lE.Properties.DisplayMember = "nazwa";
    // An empty valueMember falls back to "nazwa", making the display text the stored value.
    if (valueMember.Length > 0) {
      lE.Properties.ValueMember = valueMember;
    } else {
      lE.Properties.ValueMember = "nazwa";
    }
    LookUpColumnInfo props = new LookUpColumnInfo("nazwa", 0);
    if (sortuj) {
      props.SortOrder = ColumnSortOrder.Ascending;
    }
    lE.Properties.Columns.Add(props);


    if (valueMember.Length > 0) {
      // With an int value member, the stored value is converted from its text form; DBNull gives
      // an empty string here.
      lE.EditValue = ConvertHelper.StrToInt(aktOb.ToString());
    } else {
      lE.EditValue = aktOb;
    }
    // If the stored value matches no row, ItemIndex is -1 and the first row is selected instead.
    if (lE.ItemIndex < 0) {
      lE.ItemIndex = 0;
    }
    lE.Visible = true;
  }
  #endregion
  #endregion
}
