using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraNavBar;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using Pelmeto;
using Pelmeto.Utils;
using DevExpress.XtraReports.Serialization;
using DevExpress.Utils;

public sealed partial class MainForm : FrmStandart
{
    private IContainer components = null;
    private BarManager barManager;
    private Bar mainBar;
    private Bar secondaryBar;
    private BarDockControl topDockControl;
    private BarDockControl bottomDockControl;
    private BarDockControl leftDockControl;
    private BarDockControl rightDockControl;
    private BarStaticItem connectionStatusItem;
    private BarStaticItem userStatusItem;
    private BarSubItem toolsMenu;
    private BarButtonItem refreshItem;
    private BarSubItem reportsMenu;
    private BarButtonItem printItem;
    private BarButtonItem exportItem;
    private BarButtonItem searchItem;
    private BarButtonItem helpItem;
    private PanelControl mainPanel;
    private DXValidationProvider validationProvider;
    private BarSubItem helpMenu;
    private HyperLinkEdit LinkPreview;
    private HyperLinkEdit LinkPrint;
    private HyperLinkEdit LinkEmail;
    private HyperLinkEdit LinkSend;
    private GridPodstawowy mainGrid;
    private LabelControl LabelTitle;
    private LabelControl LabelOperation;
    private LabelControl LabelPrimaryFilter;
    private LabelControl LabelSecondaryFilter;
    private LabelControl LabelDateTo;
    private LabelControl LabelPeriod;
    private DevExpress.XtraEditors.DateEdit DateFrom;
    private DevExpress.XtraEditors.DateEdit DateTo;
    private DevExpress.XtraEditors.HyperLinkEdit homeLink;
    private BarButtonItem clearItem;
    private DevExpress.XtraEditors.HyperLinkEdit contactLink;
    private BarButtonItem saveItem;
    private LookUpEdit LookUpPrimary;
    private LookUpEdit LookUpSecondary;
    private LookUpEdit LookUpTertiary;
    private RadioGroup sortRadioGroup;
    private DevExpress.XtraBars.BarButtonItem addItem;
    private DevExpress.XtraBars.BarButtonItem editItem;
    private DevExpress.XtraBars.BarButtonItem deleteItem;
    private DevExpress.XtraBars.BarStaticItem StatusItem;
    private DevExpress.XtraBars.BarButtonItem printPreviewItem;
    private DevExpress.XtraBars.BarButtonItem copyItem;
    private DevExpress.XtraBars.BarButtonItem pasteItem;
    private DevExpress.XtraBars.BarButtonItem undoItem;
    private HyperLinkEdit LinkInvoices;
    private HyperLinkEdit LinkOther;
    private DevExpress.XtraBars.BarButtonItem reloadItem;
    private DevExpress.XtraBars.BarButtonItem closeItem;
    private DevExpress.XtraBars.BarButtonItem minimizeItem;
    private DevExpress.XtraBars.BarButtonItem restoreItem;
    private HyperLinkEdit LinkExtra;
    private DevExpress.XtraNavBar.NavBarControl navBar;
    private DevExpress.XtraNavBar.NavBarGroup navGroupFiles;
    private DevExpress.XtraNavBar.NavBarGroup navGroupReports;
    private DevExpress.XtraNavBar.NavBarItem navItemList;
    private DevExpress.XtraNavBar.NavBarItem navItemChart;
    private DevExpress.XtraNavBar.NavBarItem navItemSummary;
    private DevExpress.XtraNavBar.NavBarItem navItemDetails;
    private DevExpress.XtraBars.BarButtonItem exitTrayItem;
    private System.Windows.Forms.NotifyIcon trayIcon;
    private System.Windows.Forms.ContextMenuStrip trayMenu;
    private System.Windows.Forms.ToolStripMenuItem trayExitMenuItem;
    private GridPodstawowy secondaryGrid;
    private LabelControl LabelCheckedFirst;
    private DevExpress.XtraEditors.CheckedComboBoxEdit CheckedComboFirst;
    private LabelControl LabelCheckedSecond;
    private DevExpress.XtraEditors.CheckedComboBoxEdit CheckedComboSecond;
    private System.Windows.Forms.HelpProvider HelpProvider;
    private DevExpress.XtraBars.BarButtonItem printAllItem;
    private System.Windows.Forms.PictureBox PreviewPicture;
    private DevExpress.XtraBars.BarCheckItem autoRefreshCheck;
    private DevExpress.XtraBars.BarSubItem viewMenu;
    private DevExpress.XtraBars.BarButtonItem zoomInItem;
    private DevExpress.XtraBars.BarButtonItem zoomOutItem;
    private DevExpress.XtraBars.BarButtonItem fullScreenItem;
    private DevExpress.XtraNavBar.NavBarItem navItemSettings;
    private DevExpress.XtraBars.BarButtonItem saveLayoutItem;
    private DevExpress.XtraNavBar.NavBarItem navItemExport;
    private DevExpress.XtraBars.BarButtonItem lockItem;
    private DevExpress.XtraBars.BarButtonItem unlockItem;
    private DevExpress.XtraNavBar.NavBarItem navItemLog;
    private DevExpress.XtraBars.BarButtonItem logoutItem;
    private DevExpress.XtraBars.BarSubItem accountMenu;
    private DevExpress.XtraBars.BarButtonItem profileItem;
    private DevExpress.XtraBars.BarButtonItem passwordItem;
    private DevExpress.XtraBars.BarButtonItem languageItem;
    private DevExpress.XtraBars.BarButtonItem themeItem;
    private DevExpress.XtraBars.BarButtonItem notificationsItem;
    private DevExpress.Utils.DefaultToolTipController toolTipController;
    private DevExpress.XtraEditors.LabelControl LabelText1;
    private DevExpress.XtraEditors.LabelControl LabelText3;
    private DevExpress.XtraEditors.TextEdit TextBox3;
    private DevExpress.XtraEditors.LabelControl LabelText2;
    private DevExpress.XtraEditors.TextEdit TextBox2;
    private DevExpress.XtraEditors.TextEdit TextBox1;
    private eTabl currentTable;
    private bool isReady = false;
    private Random random = new Random();
    private GridView detailView;
    private GridView summaryView;
    private GridView gridView;
    public RefreshHandler Refresher;
    private decimal sumTotal = 0;
    private List<Int32> seenValues = new List<Int32>();

    public MainForm(String[] args)
    {
        InitializeComponent();
        Refresher = LoadTable;

        try
        {
            this.Text = GloU.NazwaWersjaProg();
            this.trayIcon.Text = this.Text;

            SaverConfigU.ReadStartArgs(args);

            gridView = this.mainGrid.MainView as GridView;
            gridView.OptionsView.AllowCellMerge = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.GroupFooterShowMode = GroupFooterShowMode.VisibleIfExpanded;
            gridView.CustomSummaryCalculate += CalculateCustomSummary;
            gridView.RowCellClick += ActivateOnLeftClick;
            gridView.CellMerge += MergeEqualCells;
            gridView.PopupMenuShowing += AddPopupMenuItems;

            detailView = new GridView();
            this.mainGrid.ViewCollection.Add(detailView);
            detailView.OptionsView.ShowGroupPanel = false;
            detailView.ColumnPanelRowHeight = 24;
            detailView.IndicatorWidth = 40;
            detailView.OptionsView.ShowFooter = false;
            detailView.OptionsBehavior.Editable = false;
            detailView.OptionsSelection.EnableAppearanceFocusedCell = false;
            detailView.OptionsView.EnableAppearanceEvenRow = true;
            detailView.OptionsView.EnableAppearanceOddRow = true;

            summaryView = new GridView();
            this.mainGrid.ViewCollection.Add(summaryView);
            summaryView.OptionsView.ShowGroupPanel = false;
            summaryView.ColumnPanelRowHeight = 24;
            summaryView.IndicatorWidth = 40;
            summaryView.OptionsView.ShowFooter = false;
            summaryView.OptionsBehavior.Editable = false;
            summaryView.OptionsSelection.EnableAppearanceFocusedCell = false;
            summaryView.OptionsView.EnableAppearanceEvenRow = true;
            summaryView.OptionsView.EnableAppearanceOddRow = true;

            GridLevelNode node2 = new GridLevelNode();
            node2.LevelTemplate = detailView;
            node2.RelationName = "Detale";
            GridLevelNode node3 = new GridLevelNode();
            node3.LevelTemplate = summaryView;
            node3.RelationName = "Zestawienie";
            this.mainGrid.LevelTree.Nodes.AddRange(new GridLevelNode[] { node2, node3 });

            detailView.CustomDrawRowIndicator += mainGrid.mainView_CustomDrawRowIndicator;
            summaryView.CustomDrawRowIndicator += mainGrid.mainView_CustomDrawRowIndicator;

            LookUpPrimary.EditValueChanged += RefreshOnActivate;
            LookUpSecondary.EditValueChanged += RefreshOnActivate;
            LookUpTertiary.EditValueChanged += RefreshOnActivate;
            DateFrom.EditValueChanged += RefreshOnActivate;
            DateTo.EditValueChanged += RefreshOnActivate;
            CheckedComboSecond.EditValueChanged += RefreshOnActivate;
            CheckedComboFirst.EditValueChanged += RefreshOnActivate;

            profileItem.ItemClick += OpenPrint;
            passwordItem.ItemClick += OpenPreview;
            languageItem.ItemClick += DeleteTemplate;
            themeItem.ItemClick += OpenHome;
            notificationsItem.ItemClick += OpenSend;

            homeLink.OpenLink += OpenHome;
            LinkPrint.OpenLink += OpenPrint;
            LinkPreview.OpenLink += OpenPreview;
            LinkSend.OpenLink += OpenSend;
            LinkEmail.OpenLink += DeleteTemplate;
            LinkOther.OpenLink += OpenDocument;

            SferaU.OnStatusChangeSub += UpdateStatusCaption;

            System.Windows.Forms.Timer clockTimer = new System.Windows.Forms.Timer();
            clockTimer.Tick += OnClockTimerTick;
            clockTimer.Interval = 1000;
            clockTimer.Start();

            System.Windows.Forms.Timer shortTimer = new System.Windows.Forms.Timer();
            shortTimer.Tick += OnShortTimerTick;
            shortTimer.Interval = random.Next(16383, 32767);

            System.Windows.Forms.Timer longTimer = new System.Windows.Forms.Timer();
            longTimer.Interval = random.Next(32767, 65534);
            longTimer.Tick += OnLongTimerTick;

            MsSqlU.ConnectStateChange += OnConnectStateChange;

            try
            {
                if (TryConnect(false))
                {
                    String wyc = "SELECT (SELECT SUM(CASE WHEN Z.ZAWARTOSC IN (1,2,4,5,6) THEN Z.ZAWWARTTO ELSE 0 END) AS Zaliczka FROM TABARKONT_NAG Z WHERE Z.TYTUL IN (O.TAB$TYT)) AS Zaliczka";
                    wyc += " FROM OBZRBAZ_STN O WHERE O.TAB$GUID IN ('" + GeneralUtils.SqlPart.Where + "','" + GeneralUtils.SqlPart.OrderBy + "') AND IDDOK IN'" + GeneralUtils.SqlOperator.In + "' AND STATUS IN'" + GeneralUtils.SqlPart.Select + "'" + LicenseInfo.AuditSequence;
                    this.connectionStatusItem.Caption = "MsSql Server:" + MsSqlU.ExeComToString(wyc);

                    shortTimer.Start();
                    longTimer.Start();
                }
                else
                {
                    MsgU.ErrorStandart(GloU.UstawienieServUstaw());
                    Environment.Exit(0);
                }
            }
            catch (Exception e)
            {
                MsgU.ErrorStandart(e.Message);
                Environment.Exit(0);
            }
        }
        catch (Exception e)
        {
            MsgU.ErrorStandart(e.Message);
            Environment.Exit(0);
        }
    }

    protected override void Dispose(Boolean disposing)
    {
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }
}
