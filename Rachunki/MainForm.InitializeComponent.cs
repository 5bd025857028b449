partial class MainForm
{
    #region Kod generowany przez Projektanta formularzy systemu Windows

    /// <summary>
    /// Metoda wymagana do obs³ugi projektanta — nie nale¿y modyfikowaæ 
    /// jej zawartoœci w edytorze kodu.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.barManager = new DevExpress.XtraBars.BarManager(this.components);
        this.mainBar = new DevExpress.XtraBars.Bar();
        this.helpMenu = new DevExpress.XtraBars.BarSubItem();
        this.closeItem = new DevExpress.XtraBars.BarButtonItem();
        this.clearItem = new DevExpress.XtraBars.BarButtonItem();
        this.unlockItem = new DevExpress.XtraBars.BarButtonItem();
        this.fullScreenItem = new DevExpress.XtraBars.BarButtonItem();
        this.lockItem = new DevExpress.XtraBars.BarButtonItem();
        this.exportItem = new DevExpress.XtraBars.BarButtonItem();
        this.toolsMenu = new DevExpress.XtraBars.BarSubItem();
        this.refreshItem = new DevExpress.XtraBars.BarButtonItem();
        this.addItem = new DevExpress.XtraBars.BarButtonItem();
        this.logoutItem = new DevExpress.XtraBars.BarButtonItem();
        this.saveLayoutItem = new DevExpress.XtraBars.BarButtonItem();
        this.printPreviewItem = new DevExpress.XtraBars.BarButtonItem();
        this.copyItem = new DevExpress.XtraBars.BarButtonItem();
        this.viewMenu = new DevExpress.XtraBars.BarSubItem();
        this.zoomInItem = new DevExpress.XtraBars.BarButtonItem();
        this.zoomOutItem = new DevExpress.XtraBars.BarButtonItem();
        this.reportsMenu = new DevExpress.XtraBars.BarSubItem();
        this.printAllItem = new DevExpress.XtraBars.BarButtonItem();
        this.exitTrayItem = new DevExpress.XtraBars.BarButtonItem();
        this.deleteItem = new DevExpress.XtraBars.BarButtonItem();
        this.printItem = new DevExpress.XtraBars.BarButtonItem();
        this.accountMenu = new DevExpress.XtraBars.BarSubItem();
        this.profileItem = new DevExpress.XtraBars.BarButtonItem();
        this.passwordItem = new DevExpress.XtraBars.BarButtonItem();
        this.notificationsItem = new DevExpress.XtraBars.BarButtonItem();
        this.languageItem = new DevExpress.XtraBars.BarButtonItem();
        this.themeItem = new DevExpress.XtraBars.BarButtonItem();
        this.secondaryBar = new DevExpress.XtraBars.Bar();
        this.connectionStatusItem = new DevExpress.XtraBars.BarStaticItem();
        this.StatusItem = new DevExpress.XtraBars.BarStaticItem();
        this.userStatusItem = new DevExpress.XtraBars.BarStaticItem();
        this.topDockControl = new DevExpress.XtraBars.BarDockControl();
        this.bottomDockControl = new DevExpress.XtraBars.BarDockControl();
        this.leftDockControl = new DevExpress.XtraBars.BarDockControl();
        this.rightDockControl = new DevExpress.XtraBars.BarDockControl();
        this.searchItem = new DevExpress.XtraBars.BarButtonItem();
        this.helpItem = new DevExpress.XtraBars.BarButtonItem();
        this.saveItem = new DevExpress.XtraBars.BarButtonItem();
        this.editItem = new DevExpress.XtraBars.BarButtonItem();
        this.pasteItem = new DevExpress.XtraBars.BarButtonItem();
        this.undoItem = new DevExpress.XtraBars.BarButtonItem();
        this.reloadItem = new DevExpress.XtraBars.BarButtonItem();
        this.minimizeItem = new DevExpress.XtraBars.BarButtonItem();
        this.restoreItem = new DevExpress.XtraBars.BarButtonItem();
        this.autoRefreshCheck = new DevExpress.XtraBars.BarCheckItem();
        this.mainPanel = new DevExpress.XtraEditors.PanelControl();
        this.LabelText3 = new DevExpress.XtraEditors.LabelControl();
        this.TextBox3 = new DevExpress.XtraEditors.TextEdit();
        this.LabelText2 = new DevExpress.XtraEditors.LabelControl();
        this.TextBox2 = new DevExpress.XtraEditors.TextEdit();
        this.LabelText1 = new DevExpress.XtraEditors.LabelControl();
        this.LinkOther = new DevExpress.XtraEditors.HyperLinkEdit();
        this.PreviewPicture = new System.Windows.Forms.PictureBox();
        this.LabelCheckedFirst = new DevExpress.XtraEditors.LabelControl();
        this.CheckedComboFirst = new DevExpress.XtraEditors.CheckedComboBoxEdit();
        this.LabelCheckedSecond = new DevExpress.XtraEditors.LabelControl();
        this.CheckedComboSecond = new DevExpress.XtraEditors.CheckedComboBoxEdit();
        this.secondaryGrid = new Pelmeto.Utils.GridPodstawowy();
        this.navBar = new DevExpress.XtraNavBar.NavBarControl();
        this.navGroupFiles = new DevExpress.XtraNavBar.NavBarGroup();
        this.navItemList = new DevExpress.XtraNavBar.NavBarItem();
        this.navItemChart = new DevExpress.XtraNavBar.NavBarItem();
        this.navItemLog = new DevExpress.XtraNavBar.NavBarItem();
        this.navItemSettings = new DevExpress.XtraNavBar.NavBarItem();
        this.navGroupReports = new DevExpress.XtraNavBar.NavBarGroup();
        this.navItemSummary = new DevExpress.XtraNavBar.NavBarItem();
        this.navItemDetails = new DevExpress.XtraNavBar.NavBarItem();
        this.navItemExport = new DevExpress.XtraNavBar.NavBarItem();
        this.contactLink = new DevExpress.XtraEditors.HyperLinkEdit();
        this.homeLink = new DevExpress.XtraEditors.HyperLinkEdit();
        this.LabelTitle = new DevExpress.XtraEditors.LabelControl();
        this.LabelOperation = new DevExpress.XtraEditors.LabelControl();
        this.LabelPrimaryFilter = new DevExpress.XtraEditors.LabelControl();
        this.LabelSecondaryFilter = new DevExpress.XtraEditors.LabelControl();
        this.LabelDateTo = new DevExpress.XtraEditors.LabelControl();
        this.LabelPeriod = new DevExpress.XtraEditors.LabelControl();
        this.DateFrom = new DevExpress.XtraEditors.DateEdit();
        this.DateTo = new DevExpress.XtraEditors.DateEdit();
        this.LookUpPrimary = new DevExpress.XtraEditors.LookUpEdit();
        this.LookUpSecondary = new DevExpress.XtraEditors.LookUpEdit();
        this.LookUpTertiary = new DevExpress.XtraEditors.LookUpEdit();
        this.sortRadioGroup = new DevExpress.XtraEditors.RadioGroup();
        this.mainGrid = new Pelmeto.Utils.GridPodstawowy();
        this.LinkPrint = new DevExpress.XtraEditors.HyperLinkEdit();
        this.LinkPreview = new DevExpress.XtraEditors.HyperLinkEdit();
        this.LinkEmail = new DevExpress.XtraEditors.HyperLinkEdit();
        this.LinkSend = new DevExpress.XtraEditors.HyperLinkEdit();
        this.LinkInvoices = new DevExpress.XtraEditors.HyperLinkEdit();
        this.LinkExtra = new DevExpress.XtraEditors.HyperLinkEdit();
        this.TextBox1 = new DevExpress.XtraEditors.TextEdit();
        this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
        this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
        this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.trayExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.HelpProvider = new System.Windows.Forms.HelpProvider();
        this.toolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
        this.mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TextBox3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.TextBox2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkOther.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.CheckedComboFirst.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.CheckedComboSecond.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondaryGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.navBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.contactLink.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.homeLink.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.DateFrom.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.DateFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.DateTo.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.DateTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LookUpPrimary.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LookUpSecondary.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LookUpTertiary.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sortRadioGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkPrint.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkPreview.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkEmail.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkSend.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkInvoices.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkExtra.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.TextBox1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
        this.trayMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnOk
        // 
        this.btnOk.Location = new System.Drawing.Point(683, 433);
        this.btnOk.Visible = false;
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(766, 433);
        this.btnCancel.Visible = false;
        // 
        // barManager
        // 
        this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.mainBar,
        this.secondaryBar});
        this.barManager.DockControls.Add(this.topDockControl);
        this.barManager.DockControls.Add(this.bottomDockControl);
        this.barManager.DockControls.Add(this.leftDockControl);
        this.barManager.DockControls.Add(this.rightDockControl);
        this.barManager.Form = this;
        this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.connectionStatusItem,
        this.userStatusItem,
        this.toolsMenu,
        this.refreshItem,
        this.reportsMenu,
        this.printItem,
        this.exportItem,
        this.searchItem,
        this.helpItem,
        this.helpMenu,
        this.clearItem,
        this.saveItem,
        this.addItem,
        this.editItem,
        this.deleteItem,
        this.StatusItem,
        this.printPreviewItem,
        this.copyItem,
        this.pasteItem,
        this.undoItem,
        this.reloadItem,
        this.closeItem,
        this.minimizeItem,
        this.restoreItem,
        this.exitTrayItem,
        this.printAllItem,
        this.autoRefreshCheck,
        this.viewMenu,
        this.zoomInItem,
        this.zoomOutItem,
        this.fullScreenItem,
        this.saveLayoutItem,
        this.lockItem,
        this.unlockItem,
        this.logoutItem,
        this.accountMenu,
        this.profileItem,
        this.passwordItem,
        this.languageItem,
        this.themeItem,
        this.notificationsItem});
        this.barManager.MainMenu = this.mainBar;
        this.barManager.MaxItemId = 67;
        this.barManager.StatusBar = this.secondaryBar;
        // 
        // mainBar
        // 
        this.mainBar.BarName = "Main menu";
        this.mainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.All;
        this.mainBar.DockCol = 0;
        this.mainBar.DockRow = 0;
        this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.helpMenu),
        new DevExpress.XtraBars.LinkPersistInfo(this.toolsMenu),
        new DevExpress.XtraBars.LinkPersistInfo(this.reportsMenu),
        new DevExpress.XtraBars.LinkPersistInfo(this.accountMenu)});
        this.mainBar.OptionsBar.AllowQuickCustomization = false;
        this.mainBar.OptionsBar.DisableClose = true;
        this.mainBar.OptionsBar.DisableCustomization = true;
        this.mainBar.OptionsBar.DrawDragBorder = false;
        this.mainBar.OptionsBar.UseWholeRow = true;
        this.mainBar.Text = "Main menu";
        // 
        // helpMenu
        // 
        this.helpMenu.Caption = "Operacja";
        this.helpMenu.Id = 11;
        this.helpMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.closeItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.clearItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.unlockItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.fullScreenItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.lockItem, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.exportItem)});
        this.helpMenu.Name = "barSubItem1";
        this.helpMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        // 
        // closeItem
        // 
        this.closeItem.Caption = "Nowa";
        this.closeItem.Glyph = global::ImageResources.CloseGlyph();
        this.closeItem.Id = 43;
        this.closeItem.LargeGlyph = global::ImageResources.CloseLargeGlyph();
        this.closeItem.Name = "bResetuj";
        this.closeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteTemplate);
        // 
        // clearItem
        // 
        this.clearItem.Caption = "Dodaj";
        this.clearItem.Glyph = global::ImageResources.ClearGlyph();
        this.clearItem.Id = 14;
        this.clearItem.LargeGlyph = global::ImageResources.ClearLargeGlyph();
        this.clearItem.Name = "bDodaj";
        this.clearItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenDocument);
        // 
        // unlockItem
        // 
        this.unlockItem.Caption = "Kopiuj";
        this.unlockItem.Glyph = global::ImageResources.UnlockGlyph();
        this.unlockItem.Id = 59;
        this.unlockItem.LargeGlyph = global::ImageResources.UnlockLargeGlyph();
        this.unlockItem.Name = "barButtonItem5";
        this.unlockItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.unlockItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DisableInternetShop);
        // 
        // fullScreenItem
        // 
        this.fullScreenItem.Caption = "Zatwierdź";
        this.fullScreenItem.Glyph = global::ImageResources.FullScreenGlyph();
        this.fullScreenItem.Id = 56;
        this.fullScreenItem.LargeGlyph = global::ImageResources.FullScreenLargeGlyph();
        this.fullScreenItem.Name = "bCommit";
        this.fullScreenItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.fullScreenItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EnableInternetShop);
        // 
        // lockItem
        // 
        this.lockItem.Caption = "Wyjdź";
        this.lockItem.Id = 58;
        this.lockItem.Name = "barButtonItem1";
        this.lockItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.lockItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
        // 
        // exportItem
        // 
        this.exportItem.Caption = "Edytuj";
        this.exportItem.Id = 7;
        this.exportItem.Name = "barEdytuj";
        this.exportItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEdytuj_ItemClick);
        // 
        // toolsMenu
        // 
        this.toolsMenu.Caption = "Ogólne";
        this.toolsMenu.Id = 2;
        this.toolsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.refreshItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.addItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.logoutItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.saveLayoutItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.copyItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.viewMenu)});
        this.toolsMenu.Name = "barSubItem2";
        // 
        // refreshItem
        // 
        this.refreshItem.Caption = "Operacja";
        this.refreshItem.Glyph = global::ImageResources.RefreshGlyph();
        this.refreshItem.Id = 4;
        this.refreshItem.LargeGlyph = global::ImageResources.RefreshLargeGlyph();
        this.refreshItem.Name = "bOperacja";
        this.refreshItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bOperacja_ItemClick);
        // 
        // addItem
        // 
        this.addItem.Caption = "Przelicz cenę";
        this.addItem.Glyph = global::ImageResources.AddGlyph();
        this.addItem.Id = 31;
        this.addItem.LargeGlyph = global::ImageResources.AddLargeGlyph();
        this.addItem.Name = "bPrzelicz";
        this.addItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.addItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bPrzelicz_ItemClick);
        // 
        // logoutItem
        // 
        this.logoutItem.Caption = "Ustaw datę i cenę kalkulacji";
        this.logoutItem.Id = 60;
        this.logoutItem.Name = "barButtonItem8";
        this.logoutItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.logoutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
        // 
        // saveLayoutItem
        // 
        this.saveLayoutItem.Caption = "Zapisz";
        this.saveLayoutItem.Glyph = global::ImageResources.SaveLayoutGlyph();
        this.saveLayoutItem.Id = 57;
        this.saveLayoutItem.LargeGlyph = global::ImageResources.SaveLayoutLargeGlyph();
        this.saveLayoutItem.Name = "barButtonItem6";
        this.saveLayoutItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.saveLayoutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
        // 
        // printPreviewItem
        // 
        this.printPreviewItem.Caption = "Powrót do wyboru analiz";
        this.printPreviewItem.Id = 35;
        this.printPreviewItem.Name = "barButtonItem3";
        this.printPreviewItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.printPreviewItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
        // 
        // copyItem
        // 
        this.copyItem.Caption = "Zmiana formatu";
        this.copyItem.Id = 36;
        this.copyItem.Name = "barButtonItem4";
        this.copyItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.copyItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
        // 
        // viewMenu
        // 
        this.viewMenu.Caption = "Wydruk";
        this.viewMenu.Id = 53;
        this.viewMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.zoomInItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.zoomOutItem)});
        this.viewMenu.Name = "barSubItem5";
        // 
        // zoomInItem
        // 
        this.zoomInItem.Caption = "Syntetyczny";
        this.zoomInItem.Id = 54;
        this.zoomInItem.Name = "barButtonItem9";
        this.zoomInItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CreateShortcutWithConfig);
        // 
        // zoomOutItem
        // 
        this.zoomOutItem.Caption = "Analityczny";
        this.zoomOutItem.Id = 55;
        this.zoomOutItem.Name = "barButtonItem10";
        this.zoomOutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CreateShortcutWithKeys);
        // 
        // reportsMenu
        // 
        this.reportsMenu.Caption = "Format";
        this.reportsMenu.Id = 5;
        this.reportsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.printAllItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.exitTrayItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.deleteItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.printItem)});
        this.reportsMenu.Name = "barSubItem4";
        // 
        // printAllItem
        // 
        this.printAllItem.Caption = "Wykonaj";
        this.printAllItem.Glyph = global::ImageResources.PrintAllGlyph();
        this.printAllItem.Id = 50;
        this.printAllItem.LargeGlyph = global::ImageResources.PrintAllLargeGlyph();
        this.printAllItem.Name = "btnWykonajAnalize";
        this.printAllItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.printAllItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWykonajAnalize_ItemClick);
        // 
        // exitTrayItem
        // 
        this.exitTrayItem.Caption = "Podgląd";
        this.exitTrayItem.Glyph = global::ImageResources.ExitGlyph();
        this.exitTrayItem.Id = 48;
        this.exitTrayItem.LargeGlyph = global::ImageResources.ExitLargeGlyph();
        this.exitTrayItem.Name = "barButtonItem2";
        this.exitTrayItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
        // 
        // deleteItem
        // 
        this.deleteItem.Caption = "Rachunek";
        this.deleteItem.Glyph = global::ImageResources.DeleteGlyph();
        this.deleteItem.Id = 33;
        this.deleteItem.LargeGlyph = global::ImageResources.DeleteLargeGlyph();
        this.deleteItem.Name = "bRachunek";
        this.deleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bRachunek_ItemClick);
        // 
        // printItem
        // 
        this.printItem.Caption = "Faktura";
        this.printItem.Glyph = global::ImageResources.PrintGlyph();
        this.printItem.Id = 6;
        this.printItem.LargeGlyph = global::ImageResources.PrintLargeGlyph();
        this.printItem.Name = "bFaktura";
        this.printItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bFaktura_ItemClick);
        // 
        // accountMenu
        // 
        this.accountMenu.Caption = "Status";
        this.accountMenu.Id = 61;
        this.accountMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.profileItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.passwordItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.notificationsItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.languageItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.themeItem)});
        this.accountMenu.Name = "barSubItem7";
        this.accountMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        // 
        // profileItem
        // 
        this.profileItem.Caption = "Otwarty";
        this.profileItem.Id = 62;
        this.profileItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Insert);
        this.profileItem.Name = "barButtonItem11";
        // 
        // passwordItem
        // 
        this.passwordItem.Caption = "Zamknięty";
        this.passwordItem.Id = 63;
        this.passwordItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
        this.passwordItem.Name = "barButtonItem12";
        // 
        // notificationsItem
        // 
        this.notificationsItem.Caption = "Zaakceptowany";
        this.notificationsItem.Id = 66;
        this.notificationsItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D));
        this.notificationsItem.Name = "barButtonItem13";
        // 
        // languageItem
        // 
        this.languageItem.Caption = "Odrzucony";
        this.languageItem.Id = 64;
        this.languageItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
        this.languageItem.Name = "barButtonItem14";
        // 
        // themeItem
        // 
        this.themeItem.Caption = "Status";
        this.themeItem.Id = 65;
        this.themeItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
        this.themeItem.Name = "barButtonItem15";
        // 
        // secondaryBar
        // 
        this.secondaryBar.BarName = "Status bar";
        this.secondaryBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
        this.secondaryBar.DockCol = 0;
        this.secondaryBar.DockRow = 0;
        this.secondaryBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
        this.secondaryBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.connectionStatusItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.StatusItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.userStatusItem)});
        this.secondaryBar.OptionsBar.AllowQuickCustomization = false;
        this.secondaryBar.OptionsBar.DrawDragBorder = false;
        this.secondaryBar.OptionsBar.UseWholeRow = true;
        this.secondaryBar.Text = "Status bar";
        // 
        // connectionStatusItem
        // 
        this.connectionStatusItem.Caption = "Informacja";
        this.connectionStatusItem.Id = 0;
        this.connectionStatusItem.Name = "barStaticItem1";
        this.connectionStatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
        this.connectionStatusItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        // 
        // StatusItem
        // 
        this.StatusItem.Caption = "barStaticItem3";
        this.StatusItem.Id = 34;
        this.StatusItem.Name = "barStaticItem3";
        this.StatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
        this.StatusItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        // 
        // userStatusItem
        // 
        this.userStatusItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        this.userStatusItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.userStatusItem.Caption = "Wprowadzone";
        this.userStatusItem.Id = 1;
        this.userStatusItem.Name = "barStaticItem2";
        this.userStatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // topDockControl
        // 
        this.toolTipController.SetAllowHtmlText(this.topDockControl, DevExpress.Utils.DefaultBoolean.Default);
        this.topDockControl.CausesValidation = false;
        this.topDockControl.Dock = System.Windows.Forms.DockStyle.Top;
        this.topDockControl.Location = new System.Drawing.Point(0, 0);
        this.topDockControl.Size = new System.Drawing.Size(854, 22);
        // 
        // bottomDockControl
        // 
        this.toolTipController.SetAllowHtmlText(this.bottomDockControl, DevExpress.Utils.DefaultBoolean.Default);
        this.bottomDockControl.CausesValidation = false;
        this.bottomDockControl.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomDockControl.Location = new System.Drawing.Point(0, 461);
        this.bottomDockControl.Size = new System.Drawing.Size(854, 25);
        // 
        // leftDockControl
        // 
        this.toolTipController.SetAllowHtmlText(this.leftDockControl, DevExpress.Utils.DefaultBoolean.Default);
        this.leftDockControl.CausesValidation = false;
        this.leftDockControl.Dock = System.Windows.Forms.DockStyle.Left;
        this.leftDockControl.Location = new System.Drawing.Point(0, 22);
        this.leftDockControl.Size = new System.Drawing.Size(0, 439);
        // 
        // rightDockControl
        // 
        this.toolTipController.SetAllowHtmlText(this.rightDockControl, DevExpress.Utils.DefaultBoolean.Default);
        this.rightDockControl.CausesValidation = false;
        this.rightDockControl.Dock = System.Windows.Forms.DockStyle.Right;
        this.rightDockControl.Location = new System.Drawing.Point(854, 22);
        this.rightDockControl.Size = new System.Drawing.Size(0, 439);
        // 
        // searchItem
        // 
        this.searchItem.Caption = "Operacja";
        this.searchItem.Id = 8;
        this.searchItem.Name = "barButtonItem7";
        toolTipTitleItem1.Text = "Operacja";
        superToolTip1.Items.Add(toolTipTitleItem1);
        this.searchItem.SuperTip = superToolTip1;
        this.searchItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.searchItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bOperacja_ItemClick);
        // 
        // helpItem
        // 
        this.helpItem.Caption = "Edytuj";
        this.helpItem.Id = 10;
        this.helpItem.Name = "barButtonItem20";
        toolTipTitleItem2.Text = "Edytuj";
        superToolTip2.Items.Add(toolTipTitleItem2);
        this.helpItem.SuperTip = superToolTip2;
        this.helpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEdytuj_ItemClick);
        // 
        // saveItem
        // 
        this.saveItem.Caption = "Operacja";
        this.saveItem.Id = 17;
        this.saveItem.Name = "barButtonItem21";
        toolTipTitleItem3.Text = "Operacja";
        superToolTip3.Items.Add(toolTipTitleItem3);
        this.saveItem.SuperTip = superToolTip3;
        this.saveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenDocument);
        // 
        // editItem
        // 
        this.editItem.Caption = "Przelicz cenę";
        this.editItem.Id = 32;
        this.editItem.Name = ResourceStrings.GetString(809376771);
        this.editItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.editItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bPrzelicz_ItemClick);
        // 
        // pasteItem
        // 
        this.pasteItem.Caption = "barButtonItem23";
        this.pasteItem.Id = 39;
        this.pasteItem.Name = "barButtonItem23";
        toolTipTitleItem4.Text = "barButtonItem23";
        superToolTip4.Items.Add(toolTipTitleItem4);
        this.pasteItem.SuperTip = superToolTip4;
        // 
        // undoItem
        // 
        this.undoItem.Caption = "Nowy";
        this.undoItem.Id = 40;
        this.undoItem.Name = "barButtonItem24";
        toolTipTitleItem5.Text = "Nowy";
        superToolTip5.Items.Add(toolTipTitleItem5);
        this.undoItem.SuperTip = superToolTip5;
        // 
        // reloadItem
        // 
        this.reloadItem.Caption = "Operacja";
        this.reloadItem.Id = 42;
        this.reloadItem.Name = "barButtonItem25";
        toolTipTitleItem6.Text = "Operacja";
        superToolTip6.Items.Add(toolTipTitleItem6);
        this.reloadItem.SuperTip = superToolTip6;
        // 
        // minimizeItem
        // 
        this.minimizeItem.Caption = ResourceStrings.GetString(809377066);
        this.minimizeItem.Id = 44;
        this.minimizeItem.Name = ResourceStrings.GetString(809377031);
        toolTipTitleItem7.Text = ResourceStrings.GetString(809377055);
        superToolTip7.Items.Add(toolTipTitleItem7);
        this.minimizeItem.SuperTip = superToolTip7;
        this.minimizeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteTemplate);
        // 
        // restoreItem
        // 
        this.restoreItem.Caption = "analizy SZD";
        this.restoreItem.Id = 46;
        this.restoreItem.Name = "itemFx";
        toolTipTitleItem8.Text = "analizy SZD";
        superToolTip8.Items.Add(toolTipTitleItem8);
        this.restoreItem.SuperTip = superToolTip8;
        // 
        // autoRefreshCheck
        // 
        this.autoRefreshCheck.Caption = "Pokaż analizy";
        this.autoRefreshCheck.Id = 51;
        this.autoRefreshCheck.Name = "itemAnalizy";
        // 
        // mainPanel
        // 
        this.toolTipController.SetAllowHtmlText(this.mainPanel, DevExpress.Utils.DefaultBoolean.Default);
        this.mainPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.mainPanel.Appearance.Options.UseBackColor = true;
        this.mainPanel.AutoSizeMode = DevExpress.XtraEditors.Helpers.AutoSizeMode.GrowAndShrink;
        this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.mainPanel.Controls.Add(this.LabelText3);
        this.mainPanel.Controls.Add(this.TextBox3);
        this.mainPanel.Controls.Add(this.LabelText2);
        this.mainPanel.Controls.Add(this.TextBox2);
        this.mainPanel.Controls.Add(this.LabelText1);
        this.mainPanel.Controls.Add(this.LinkOther);
        this.mainPanel.Controls.Add(this.PreviewPicture);
        this.mainPanel.Controls.Add(this.LabelCheckedFirst);
        this.mainPanel.Controls.Add(this.CheckedComboFirst);
        this.mainPanel.Controls.Add(this.LabelCheckedSecond);
        this.mainPanel.Controls.Add(this.CheckedComboSecond);
        this.mainPanel.Controls.Add(this.secondaryGrid);
        this.mainPanel.Controls.Add(this.navBar);
        this.mainPanel.Controls.Add(this.contactLink);
        this.mainPanel.Controls.Add(this.homeLink);
        this.mainPanel.Controls.Add(this.LabelTitle);
        this.mainPanel.Controls.Add(this.LabelOperation);
        this.mainPanel.Controls.Add(this.LabelPrimaryFilter);
        this.mainPanel.Controls.Add(this.LabelSecondaryFilter);
        this.mainPanel.Controls.Add(this.LabelDateTo);
        this.mainPanel.Controls.Add(this.LabelPeriod);
        this.mainPanel.Controls.Add(this.DateFrom);
        this.mainPanel.Controls.Add(this.DateTo);
        this.mainPanel.Controls.Add(this.LookUpPrimary);
        this.mainPanel.Controls.Add(this.LookUpSecondary);
        this.mainPanel.Controls.Add(this.LookUpTertiary);
        this.mainPanel.Controls.Add(this.sortRadioGroup);
        this.mainPanel.Controls.Add(this.mainGrid);
        this.mainPanel.Controls.Add(this.LinkPrint);
        this.mainPanel.Controls.Add(this.LinkPreview);
        this.mainPanel.Controls.Add(this.LinkEmail);
        this.mainPanel.Controls.Add(this.LinkSend);
        this.mainPanel.Controls.Add(this.LinkInvoices);
        this.mainPanel.Controls.Add(this.LinkExtra);
        this.mainPanel.Controls.Add(this.TextBox1);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 22);
        this.mainPanel.Name = "panelControl1";
        this.mainPanel.Size = new System.Drawing.Size(854, 439);
        this.mainPanel.TabIndex = 762;
        // 
        // LabelText3
        // 
        this.LabelText3.Location = new System.Drawing.Point(298, 9);
        this.LabelText3.Name = "labelControl5";
        this.LabelText3.Size = new System.Drawing.Size(10, 13);
        this.LabelText3.TabIndex = 792;
        this.LabelText3.Text = "( %";
        this.LabelText3.Visible = false;
        // 
        // TextBox3
        // 
        this.TextBox3.Location = new System.Drawing.Point(315, 6);
        this.TextBox3.Name = "cePodczas";
        this.TextBox3.Properties.ReadOnly = true;
        this.TextBox3.Size = new System.Drawing.Size(32, 20);
        this.TextBox3.TabIndex = 791;
        // 
        // LabelText2
        // 
        this.LabelText2.Location = new System.Drawing.Point(564, 9);
        this.LabelText2.Name = "labelControl4";
        this.LabelText2.Size = new System.Drawing.Size(10, 13);
        this.LabelText2.TabIndex = 790;
        this.LabelText2.Text = "% )";
        this.LabelText2.Visible = false;
        // 
        // TextBox2
        // 
        this.TextBox2.Location = new System.Drawing.Point(581, 6);
        this.TextBox2.Name = "cePoTerminie";
        this.TextBox2.Properties.ValidateOnEnterKey = true;
        this.TextBox2.Size = new System.Drawing.Size(26, 20);
        this.TextBox2.TabIndex = 789;
        this.TextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cePoTerminie_KeyPress);
        // 
        // LabelText1
        // 
        this.LabelText1.Location = new System.Drawing.Point(515, 9);
        this.LabelText1.Name = "labelControl7";
        this.LabelText1.Size = new System.Drawing.Size(10, 13);
        this.LabelText1.TabIndex = 788;
        this.LabelText1.Text = "( %";
        this.LabelText1.Visible = false;
        // 
        // LinkOther
        // 
        this.LinkOther.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.LinkOther.EditValue = "Konserwacja                                  ";
        this.LinkOther.Location = new System.Drawing.Point(506, 37);
        this.LinkOther.Name = "eKonserwacja";
        this.LinkOther.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.LinkOther.Properties.Appearance.Options.UseBackColor = true;
        this.LinkOther.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.LinkOther.Size = new System.Drawing.Size(56, 18);
        this.LinkOther.TabIndex = 768;
        // 
        // PreviewPicture
        // 
        this.toolTipController.SetAllowHtmlText(this.PreviewPicture, DevExpress.Utils.DefaultBoolean.Default);
        this.PreviewPicture.Location = new System.Drawing.Point(5, 6);
        this.PreviewPicture.Name = "pictureBox1";
        this.PreviewPicture.Size = new System.Drawing.Size(48, 48);
        this.PreviewPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.PreviewPicture.TabIndex = 783;
        this.PreviewPicture.TabStop = false;
        // 
        // LabelCheckedFirst
        // 
        this.LabelCheckedFirst.Location = new System.Drawing.Point(445, 10);
        this.LabelCheckedFirst.Name = "labelControl3";
        this.LabelCheckedFirst.Size = new System.Drawing.Size(12, 13);
        this.LabelCheckedFirst.TabIndex = 782;
        this.LabelCheckedFirst.Text = "dla";
        this.LabelCheckedFirst.Visible = false;
        // 
        // CheckedComboFirst
        // 
        this.CheckedComboFirst.Location = new System.Drawing.Point(463, 7);
        this.CheckedComboFirst.Name = "bDokKorygowany";
        this.CheckedComboFirst.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.CheckedComboFirst.Properties.DropDownRows = 13;
        this.CheckedComboFirst.Properties.MaxLength = 255;
        this.CheckedComboFirst.Properties.PopupSizeable = false;
        this.CheckedComboFirst.Properties.ShowButtons = false;
        this.CheckedComboFirst.Properties.ShowPopupCloseButton = false;
        this.CheckedComboFirst.Properties.ShowPopupShadow = false;
        this.CheckedComboFirst.Size = new System.Drawing.Size(46, 20);
        this.CheckedComboFirst.TabIndex = 781;
        this.CheckedComboFirst.Visible = false;
        // 
        // LabelCheckedSecond
        // 
        this.LabelCheckedSecond.Location = new System.Drawing.Point(372, 10);
        this.LabelCheckedSecond.Name = "labelControl2";
        this.LabelCheckedSecond.Size = new System.Drawing.Size(12, 13);
        this.LabelCheckedSecond.TabIndex = 780;
        this.LabelCheckedSecond.Text = "dla";
        this.LabelCheckedSecond.Visible = false;
        // 
        // CheckedComboSecond
        // 
        this.CheckedComboSecond.Location = new System.Drawing.Point(390, 7);
        this.CheckedComboSecond.Name = "bDokWzorcowy";
        this.CheckedComboSecond.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.CheckedComboSecond.Properties.DropDownRows = 13;
        this.CheckedComboSecond.Properties.MaxLength = 255;
        this.CheckedComboSecond.Properties.PopupSizeable = false;
        this.CheckedComboSecond.Properties.ShowButtons = false;
        this.CheckedComboSecond.Properties.ShowPopupCloseButton = false;
        this.CheckedComboSecond.Properties.ShowPopupShadow = false;
        this.CheckedComboSecond.Size = new System.Drawing.Size(44, 20);
        this.CheckedComboSecond.TabIndex = 779;
        this.CheckedComboSecond.Visible = false;
        // 
        // secondaryGrid
        // 
        this.secondaryGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.secondaryGrid.Location = new System.Drawing.Point(201, 143);
        this.secondaryGrid.MenuManager = this.barManager;
        this.secondaryGrid.Name = "barkody";
        this.secondaryGrid.Size = new System.Drawing.Size(359, 188);
        this.secondaryGrid.TabIndex = 773;
        this.secondaryGrid.Visible = false;
        // 
        // navBar
        // 
        this.navBar.ActiveGroup = this.navGroupFiles;
        this.navBar.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
        this.navGroupFiles,
        this.navGroupReports});
        this.navBar.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
        this.navItemList,
        this.navItemChart,
        this.navItemSummary,
        this.navItemDetails,
        this.navItemSettings,
        this.navItemExport,
        this.navItemLog});
        this.navBar.Location = new System.Drawing.Point(761, 88);
        this.navBar.Name = "navBarControl1";
        this.navBar.OptionsNavPane.ExpandedWidth = 110;
        this.navBar.Size = new System.Drawing.Size(110, 435);
        this.navBar.TabIndex = 772;
        this.navBar.Text = "navBarControl1";
        this.navBar.Visible = false;
        // 
        // navGroupFiles
        // 
        this.navGroupFiles.Caption = "Barcody";
        this.navGroupFiles.Expanded = true;
        this.navGroupFiles.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
        this.navGroupFiles.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
        this.navGroupFiles.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
        new DevExpress.XtraNavBar.NavBarItemLink(this.navItemList),
        new DevExpress.XtraNavBar.NavBarItemLink(this.navItemChart),
        new DevExpress.XtraNavBar.NavBarItemLink(this.navItemLog),
        new DevExpress.XtraNavBar.NavBarItemLink(this.navItemSettings)});
        this.navGroupFiles.Name = "navBarGroup1";
        // 
        // navItemList
        // 
        this.navItemList.Caption = "Nowy";
        this.navItemList.LargeImage = global::ImageResources.ListLargeGlyph();
        this.navItemList.Name = "nbBarkody";
        this.navItemList.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OpenTemplatesFromNav);
        // 
        // navItemChart
        // 
        this.navItemChart.Caption = "Ukryj";
        this.navItemChart.LargeImage = global::ImageResources.ClearLargeGlyph();
        this.navItemChart.Name = "nbOk";
        this.navItemChart.Visible = false;
        this.navItemChart.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OpenInvoiceRegisterFromNav);
        // 
        // navItemLog
        // 
        this.navItemLog.Caption = "Kopiuj";
        this.navItemLog.LargeImage = global::ImageResources.UnlockLargeGlyph();
        this.navItemLog.Name = "nbZrezygnuj";
        this.navItemLog.Visible = false;
        this.navItemLog.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OpenShipmentsFromNav);
        // 
        // navItemSettings
        // 
        this.navItemSettings.Caption = "Zatwierdź";
        this.navItemSettings.LargeImage = global::ImageResources.FullScreenLargeGlyph();
        this.navItemSettings.Name = "navBarItem5";
        this.navItemSettings.Visible = false;
        this.navItemSettings.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OpenJournalFromNav);
        // 
        // navGroupReports
        // 
        this.navGroupReports.Caption = "Barcody";
        this.navGroupReports.Expanded = true;
        this.navGroupReports.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
        this.navGroupReports.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
        this.navGroupReports.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
        new DevExpress.XtraNavBar.NavBarItemLink(this.navItemSummary),
        new DevExpress.XtraNavBar.NavBarItemLink(this.navItemDetails),
        new DevExpress.XtraNavBar.NavBarItemLink(this.navItemExport)});
        this.navGroupReports.Name = "navBarGroup2";
        // 
        // navItemSummary
        // 
        this.navItemSummary.Caption = "Operacja";
        this.navItemSummary.LargeImage = global::ImageResources.RefreshLargeGlyph();
        this.navItemSummary.Name = "nbDodaj";
        this.navItemSummary.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.StartNavStepOne);
        // 
        // navItemDetails
        // 
        this.navItemDetails.Caption = "Edytuj";
        this.navItemDetails.LargeImage = global::ImageResources.AddLargeGlyph();
        this.navItemDetails.Name = "nbEdytuj";
        this.navItemDetails.Visible = false;
        this.navItemDetails.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.StartNavStepTwo);
        // 
        // navItemExport
        // 
        this.navItemExport.Caption = "Wyszukaj";
        this.navItemExport.LargeImage = global::ImageResources.SaveLayoutLargeGlyph();
        this.navItemExport.Name = "navBarItem7";
        this.navItemExport.Visible = false;
        this.navItemExport.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarNoOp);
        // 
        // contactLink
        // 
        this.contactLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.contactLink.EditValue = "Ogólna                                ";
        this.contactLink.Location = new System.Drawing.Point(766, 37);
        this.contactLink.Name = "hyperLinkEdit3";
        this.contactLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.contactLink.Properties.Appearance.Options.UseBackColor = true;
        this.contactLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.contactLink.Size = new System.Drawing.Size(83, 18);
        this.contactLink.TabIndex = 757;
        this.contactLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.csunbarButton_OpenLink);
        // 
        // homeLink
        // 
        this.homeLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.homeLink.EditValue = "Odrzucone";
        this.homeLink.Location = new System.Drawing.Point(714, 37);
        this.homeLink.Name = "hyperLinkEdit1";
        this.homeLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.homeLink.Properties.Appearance.Options.UseBackColor = true;
        this.homeLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.homeLink.Size = new System.Drawing.Size(46, 18);
        this.homeLink.TabIndex = 754;
        // 
        // LabelTitle
        // 
        this.LabelTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.LabelTitle.Location = new System.Drawing.Point(59, 6);
        this.LabelTitle.Name = "labelControl6";
        this.LabelTitle.Size = new System.Drawing.Size(58, 25);
        this.LabelTitle.TabIndex = 747;
        this.LabelTitle.Text = "Szukaj:";
        // 
        // LabelOperation
        // 
        this.LabelOperation.Location = new System.Drawing.Point(235, 8);
        this.LabelOperation.Name = "labelControl8";
        this.LabelOperation.Size = new System.Drawing.Size(11, 13);
        this.LabelOperation.TabIndex = 753;
        this.LabelOperation.Text = "Do:";
        this.LabelOperation.Visible = false;
        // 
        // LabelPrimaryFilter
        // 
        this.LabelPrimaryFilter.Location = new System.Drawing.Point(119, 9);
        this.LabelPrimaryFilter.Name = "labelControl9";
        this.LabelPrimaryFilter.Size = new System.Drawing.Size(14, 13);
        this.LabelPrimaryFilter.TabIndex = 745;
        this.LabelPrimaryFilter.Text = "Od:";
        this.LabelPrimaryFilter.Visible = false;
        // 
        // LabelSecondaryFilter
        // 
        this.LabelSecondaryFilter.Location = new System.Drawing.Point(180, 8);
        this.LabelSecondaryFilter.Name = "labelControl10";
        this.LabelSecondaryFilter.Size = new System.Drawing.Size(11, 13);
        this.LabelSecondaryFilter.TabIndex = 746;
        this.LabelSecondaryFilter.Text = "Do:";
        this.LabelSecondaryFilter.Visible = false;
        // 
        // LabelDateTo
        // 
        this.LabelDateTo.Location = new System.Drawing.Point(179, 40);
        this.LabelDateTo.Name = "labelControl11";
        this.LabelDateTo.Size = new System.Drawing.Size(12, 13);
        this.LabelDateTo.TabIndex = 751;
        this.LabelDateTo.Text = "dla";
        this.LabelDateTo.Visible = false;
        // 
        // LabelPeriod
        // 
        this.LabelPeriod.Location = new System.Drawing.Point(62, 40);
        this.LabelPeriod.Name = "labelControl12";
        this.LabelPeriod.Size = new System.Drawing.Size(12, 13);
        this.LabelPeriod.TabIndex = 750;
        this.LabelPeriod.Text = "dla";
        this.LabelPeriod.Visible = false;
        // 
        // DateFrom
        // 
        this.DateFrom.EditValue = new System.DateTime(2011, 1, 25, 0, 0, 0, 0);
        this.DateFrom.Location = new System.Drawing.Point(87, 36);
        this.DateFrom.Name = "dateEdit1";
        this.DateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.DateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.DateFrom.Size = new System.Drawing.Size(83, 20);
        this.DateFrom.TabIndex = 748;
        this.DateFrom.Visible = false;
        this.DateFrom.EditValueChanged += new System.EventHandler(this.dateEdit1_EditValueChanged);
        // 
        // DateTo
        // 
        this.DateTo.EditValue = new System.DateTime(2011, 1, 25, 0, 0, 0, 0);
        this.DateTo.Location = new System.Drawing.Point(197, 36);
        this.DateTo.Name = "dateEdit2";
        this.DateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.DateTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.DateTo.Size = new System.Drawing.Size(83, 20);
        this.DateTo.TabIndex = 749;
        this.DateTo.Visible = false;
        this.DateTo.EditValueChanged += new System.EventHandler(this.dateEdit2_EditValueChanged);
        // 
        // LookUpPrimary
        // 
        this.LookUpPrimary.Location = new System.Drawing.Point(139, 5);
        this.LookUpPrimary.Name = "rozrachunki";
        this.LookUpPrimary.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
        this.LookUpPrimary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.LookUpPrimary.Properties.DropDownItemHeight = 20;
        this.LookUpPrimary.Properties.DropDownRows = 13;
        this.LookUpPrimary.Properties.NullText = "";
        this.LookUpPrimary.Properties.PopupSizeable = false;
        this.LookUpPrimary.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
        this.LookUpPrimary.Properties.ShowFooter = false;
        this.LookUpPrimary.Properties.ShowHeader = false;
        this.LookUpPrimary.Size = new System.Drawing.Size(35, 20);
        this.LookUpPrimary.TabIndex = 743;
        this.LookUpPrimary.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.barkody_rozrachunki_EditValueChanging);
        // 
        // LookUpSecondary
        // 
        this.LookUpSecondary.Location = new System.Drawing.Point(197, 5);
        this.LookUpSecondary.Name = ResourceStrings.GetString(809375407);
        this.LookUpSecondary.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
        this.LookUpSecondary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.LookUpSecondary.Properties.DropDownItemHeight = 20;
        this.LookUpSecondary.Properties.DropDownRows = 13;
        this.LookUpSecondary.Properties.NullText = "";
        this.LookUpSecondary.Properties.PopupSizeable = false;
        this.LookUpSecondary.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
        this.LookUpSecondary.Properties.ShowFooter = false;
        this.LookUpSecondary.Properties.ShowHeader = false;
        this.LookUpSecondary.Size = new System.Drawing.Size(32, 20);
        this.LookUpSecondary.TabIndex = 744;
        // 
        // LookUpTertiary
        // 
        this.LookUpTertiary.Location = new System.Drawing.Point(252, 5);
        this.LookUpTertiary.Name = ResourceStrings.GetString(809375423);
        this.LookUpTertiary.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
        this.LookUpTertiary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.LookUpTertiary.Properties.DropDownItemHeight = 20;
        this.LookUpTertiary.Properties.DropDownRows = 13;
        this.LookUpTertiary.Properties.NullText = "";
        this.LookUpTertiary.Properties.PopupSizeable = false;
        this.LookUpTertiary.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
        this.LookUpTertiary.Properties.ShowFooter = false;
        this.LookUpTertiary.Properties.ShowHeader = false;
        this.LookUpTertiary.Size = new System.Drawing.Size(28, 20);
        this.LookUpTertiary.TabIndex = 752;
        // 
        // sortRadioGroup
        // 
        this.sortRadioGroup.EditValue = false;
        this.sortRadioGroup.Location = new System.Drawing.Point(913, 66);
        this.sortRadioGroup.MenuManager = this.barManager;
        this.sortRadioGroup.Name = "radioGroup1";
        this.sortRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.sortRadioGroup.Properties.Appearance.Options.UseBackColor = true;
        this.sortRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.sortRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Po dacie"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Po numerze")});
        this.sortRadioGroup.Size = new System.Drawing.Size(92, 50);
        this.sortRadioGroup.TabIndex = 766;
        this.sortRadioGroup.Visible = false;
        // 
        // mainGrid
        // 
        this.mainGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.mainGrid.Location = new System.Drawing.Point(5, 62);
        this.mainGrid.MenuManager = this.barManager;
        this.mainGrid.Name = "tbSzukaj";
        this.mainGrid.Size = new System.Drawing.Size(844, 371);
        this.mainGrid.TabIndex = 44;
        // 
        // LinkPrint
        // 
        this.LinkPrint.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.LinkPrint.EditValue = "OK ";
        this.LinkPrint.Location = new System.Drawing.Point(649, 8);
        this.LinkPrint.Name = "hyperLinkEdit4";
        this.LinkPrint.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.LinkPrint.Properties.Appearance.Options.UseBackColor = true;
        this.LinkPrint.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.LinkPrint.Size = new System.Drawing.Size(34, 18);
        this.LinkPrint.TabIndex = 40;
        // 
        // LinkPreview
        // 
        this.LinkPreview.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.LinkPreview.EditValue = "Wstrzymane";
        this.LinkPreview.Location = new System.Drawing.Point(689, 8);
        this.LinkPreview.Name = "hyperLinkEdit5";
        this.LinkPreview.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.LinkPreview.Properties.Appearance.Options.UseBackColor = true;
        this.LinkPreview.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.LinkPreview.Size = new System.Drawing.Size(37, 18);
        this.LinkPreview.TabIndex = 41;
        // 
        // LinkEmail
        // 
        this.LinkEmail.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.LinkEmail.EditValue = "Zaakceptowane ";
        this.LinkEmail.Location = new System.Drawing.Point(774, 8);
        this.LinkEmail.Name = "hyperLinkEdit7";
        this.LinkEmail.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.LinkEmail.Properties.Appearance.Options.UseBackColor = true;
        this.LinkEmail.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.LinkEmail.Size = new System.Drawing.Size(30, 18);
        this.LinkEmail.TabIndex = 42;
        // 
        // LinkSend
        // 
        this.LinkSend.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.LinkSend.EditValue = "Zamknięte ";
        this.LinkSend.Location = new System.Drawing.Point(732, 8);
        this.LinkSend.Name = "hyperLinkEdit8";
        this.LinkSend.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.LinkSend.Properties.Appearance.Options.UseBackColor = true;
        this.LinkSend.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.LinkSend.Size = new System.Drawing.Size(36, 18);
        this.LinkSend.TabIndex = 43;
        // 
        // LinkInvoices
        // 
        this.LinkInvoices.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.LinkInvoices.EditValue = "Wystawione";
        this.LinkInvoices.Location = new System.Drawing.Point(347, 37);
        this.LinkInvoices.Name = "hyperLinkEdit9";
        this.LinkInvoices.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.LinkInvoices.Properties.Appearance.Options.UseBackColor = true;
        this.LinkInvoices.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.LinkInvoices.Size = new System.Drawing.Size(37, 18);
        this.LinkInvoices.TabIndex = 767;
        this.LinkInvoices.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.PrintInvoiceRegister);
        // 
        // LinkExtra
        // 
        this.LinkExtra.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.LinkExtra.EditValue = "Analizy PE2";
        this.LinkExtra.Location = new System.Drawing.Point(597, 37);
        this.LinkExtra.Name = "hyperLinkEdit10";
        this.LinkExtra.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.LinkExtra.Properties.Appearance.Options.UseBackColor = true;
        this.LinkExtra.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.LinkExtra.Size = new System.Drawing.Size(89, 18);
        this.LinkExtra.TabIndex = 771;
        this.LinkExtra.Visible = false;
        this.LinkExtra.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.RunBatchOperation);
        // 
        // TextBox1
        // 
        this.TextBox1.Location = new System.Drawing.Point(531, 6);
        this.TextBox1.Name = "cbWyszukaj";
        this.TextBox1.Properties.ValidateOnEnterKey = true;
        this.TextBox1.Size = new System.Drawing.Size(27, 20);
        this.TextBox1.TabIndex = 787;
        this.TextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbWyszukaj_KeyPress);
        // 
        // trayIcon
        // 
        this.trayIcon.ContextMenuStrip = this.trayMenu;
        this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
        this.trayIcon.Text = "Rachunki fiskalne";
        this.trayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ActivateOnLeftClick);
        // 
        // trayMenu
        // 
        this.toolTipController.SetAllowHtmlText(this.trayMenu, DevExpress.Utils.DefaultBoolean.Default);
        this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.trayExitMenuItem});
        this.trayMenu.Name = "contextMenuStrip1";
        this.trayMenu.Size = new System.Drawing.Size(115, 26);
        // 
        // trayExitMenuItem
        // 
        this.trayExitMenuItem.Name = "pokażAnalizyToolStripMenuItem";
        this.trayExitMenuItem.Size = new System.Drawing.Size(114, 22);
        this.trayExitMenuItem.Text = "Odśwież";
        this.trayExitMenuItem.Click += new System.EventHandler(this.ExitApplication);
        // 
        // HelpProvider
        // 
        this.HelpProvider.HelpNamespace = "";
        // 
        // toolTipController
        // 
        this.toolTipController.DefaultController.AutoPopDelay = 10000;
        this.toolTipController.DefaultController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.ShowCellToolTip);
        this.toolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(854, 486);
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.leftDockControl);
        this.Controls.Add(this.rightDockControl);
        this.Controls.Add(this.bottomDockControl);
        this.Controls.Add(this.topDockControl);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        this.HelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = true;
        this.MinimumSize = new System.Drawing.Size(870, 520);
        this.Name = "MainForm";
        this.HelpProvider.SetShowHelp(this, true);
        this.ShowIcon = true;
        this.ShowInTaskbar = true;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Analizy syntetyczne & analityczne";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.ScheduleInitialLoad);
        this.Shown += new System.EventHandler(this.HideToTray);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        this.Resize += new System.EventHandler(this.HideWhenMinimized);
        this.Controls.SetChildIndex(this.topDockControl, 0);
        this.Controls.SetChildIndex(this.bottomDockControl, 0);
        this.Controls.SetChildIndex(this.rightDockControl, 0);
        this.Controls.SetChildIndex(this.leftDockControl, 0);
        this.Controls.SetChildIndex(this.btnOk, 0);
        this.Controls.SetChildIndex(this.btnCancel, 0);
        this.Controls.SetChildIndex(this.mainPanel, 0);
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TextBox3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.TextBox2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkOther.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.CheckedComboFirst.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.CheckedComboSecond.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondaryGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.navBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.contactLink.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.homeLink.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.DateFrom.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.DateFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.DateTo.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.DateTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LookUpPrimary.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LookUpSecondary.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LookUpTertiary.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sortRadioGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkPrint.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkPreview.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkEmail.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkSend.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkInvoices.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LinkExtra.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.TextBox1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
        this.trayMenu.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion
}
