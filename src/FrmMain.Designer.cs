namespace MIA
{
    using System.Windows.Forms;

    public partial class FrmMain : Form
    {
        private const int FILTER_PROJECT_INDEX = 3;
        private const string APPURL = "http://www.fenlelin.com.au";
        private const string APPURLCONTACT = "support@fenlelin.com.au";
        private const string PROC_APPURLCONTACT = "mailto:support@fenlelin.com.au";
        private const string DEFAULT_PRINT_TITLE = "MIA:Print Document..";
        private const string EXT_JPEG = ".jpeg";
        private const string EXT_JPG = ".jpg";
        private const string EXT_GIF = ".gif";
        private const string CONFIRM_REMOVE_FILE = "Are you sure you want to remove this file?..";
        private const string PLEASE_CONFIRM = "Please confirm..";
        private const string PLEASE_SETUP_PFOLDERS = "Please setup the project source folder to import images from..";
        private const string FREE_VERSION_DESC = "On the free version, the MAXIMUM number of images you are allowed to process is 2. Please purchase the full version or use this application as long as you like for FREE..";
        private const string DEST_PATH = "You must enter a destination path for the new files, alternatively you can select the files to be saved in the directory they are sourced from..";
        private const string CONFIRM = "Confirm";
        private const string ARE_YOU_SURE = "Are you sure you want to perform this action? This will copy and transform ALL images you have specified and may take several minutes to complete. ";
        private const string APP_EXPIRED_MSG = "This application has expired, please purchase the full version";
        private const string IS_PRERELEASE_MSG = "This application is a PRE-RELEASE and will expire ";
        private const string ONLY_TRIAL_VER_MSG = "You are only able to process a maximum of 2 images with the free version. Please purchase the full version to enable all the features";
        private const string IMEDIT_NOT_WORKING = "ImageEditor not loading exception/bootloader started MIA";
        private const string TRIAL_EDIT = "Trial Edition";
        private const string LIC_EDIT = "Licensed Edition";

        private System.ComponentModel.IContainer components = null;

        private ListView listSource;
        private SplitContainer splitContainerProperties;
        private SplitContainer splitContainerResults;
        private StatusStrip statusStrip1;
        private ToolStripContainer toolStripContainer1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ListView listDest;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ToolStrip toolStrip1;
        private ToolStripButton toolbarSave;
        private ToolStripButton toolbarDryRun;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader9;
        private ToolStripButton toolbarStart;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripStatusLabel statusStripLink;
        private SplitContainer splitContainerPreview;
        private SplitContainer splitContainerPreviewNotes;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuImages;
        private ToolStripMenuItem menuImagesClearList;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menuImagesAddImages;
        private ToolStripMenuItem menuImagesAddDirectory;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menuFileSave;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripSplitButton toolbarView;
        private ToolStripMenuItem toolbarViewDetailedView;
        private ToolStripMenuItem toolbarViewIconView;
        private ToolStripMenuItem menuHelp;
        private ToolStripMenuItem menuHelpAbout;
        private ToolStripMenuItem menuView;
        private ToolStripMenuItem menuViewPreviewPane;
        private ToolStripContainer toolStripContainerMain;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel lblVersion;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem menuImagesEditSelectedImage;
        private ToolStripButton toolbarShowPreview;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem viewToolStripMenuItem1;
        private ToolStripMenuItem iconsToolStripMenuItem;
        private ToolStripMenuItem detailsToolStripMenuItem;
        private ToolStripButton toolbarShowProperties;
        private ToolStripButton toolbarAddDirectory;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem menuImagesTransformAllImages;
        private ToolStripMenuItem menuImagesDryRun;
        private TabControl tabControl1;
        private TabPage tabSourceList;
        private TabControl tabControl2;
        private TabPage tabDestList;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripProgressBar pbar;
        private ToolStripMenuItem menuViewToolbar;
        private ToolStripMenuItem menuViewView;
        private ToolStripMenuItem menuViewViewIcons;
        private ToolStripMenuItem menuViewViewDetails;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem menuViewPropertiesWindow;
        private ToolStripButton toolbarAddImage;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripMenuItem menuOpenFileExternal;
        private ToolStripMenuItem openFileLoc;
        private ToolStripButton toolbarShowResults;
        private ToolStripMenuItem menuViewResultsPane;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripButton toolbarDelete;
        private MIA.UserControls.ImageObjectPropertyGrid propertyGrid;
        private MIA.UserControls.ScrollablePictureBox picOR;
        private ToolStripMenuItem menuThemes;
        private ToolStripMenuItem normalDefaultToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem style1890sToolStripMenuItem;
        private ToolStripMenuItem style1940sToolStripMenuItem;
        private ToolStripMenuItem otherOldSepiaThemsToolStripMenuItem;
        private ToolStripMenuItem sepiaToneToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem style1940sWithWatermarkToolStripMenuItem;
        private ToolStripMenuItem blackAndWhiteGrayscaleToolStripMenuItem;
        private ToolStripMenuItem blackAndWhiteMonochromeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem corprateAndWatermarkToolStripMenuItem;
        private ToolStripMenuItem otherWatermarkThemesToolStripMenuItem;
        private ToolStripMenuItem corporateCopySimpleToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem thumbnails100X100ToolStripMenuItem;
        private ToolStripMenuItem thumbnails200X200ToolStripMenuItem;
        private ToolStripMenuItem otherThumnailThemesToolStripMenuItem;
        private ToolStripMenuItem thumbnails10X10ToolStripMenuItem;
        private ToolStripMenuItem thumbnails500X500ToolStripMenuItem;
        private ToolStripMenuItem thumbnails640X800ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem shrinkBy50PercentToolStripMenuItem;
        private ToolStripMenuItem shrinkBy75PercentToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem reduceFileSizeMaintainQualityToolStripMenuItem;
        private ToolStripMenuItem reduceFileSizeLoseQualityToolStripMenuItem;
        private ToolStripMenuItem menuViewAdvancedView;
        private ToolStripMenuItem menuViewSimpleView;
        private ContextMenuStrip cmenu;
        private ToolStripMenuItem cmenuEditImage;
        private ToolStripMenuItem cmenuAddImage;
        private ToolStripMenuItem cmenuAddDirectory;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem cmenuRemoveImage;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem cmenuDetailView;
        private ToolStripMenuItem cmenuIconView;
        private ToolStripMenuItem cmenuStart;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem cmenuOpenInExternalApp;
        private ToolStripMenuItem cmenuOpenFileLocation;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem copyrightLogoCenterToolStripMenuItem;
        private ToolStripMenuItem copyrightLogoBottomRightToolStripMenuItem;
        private ToolStripMenuItem copyrightLogoToFitIToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem copyrightLogoCenteredInImageToolStripMenuItem;
        private ToolStripMenuItem corporateWithCopyrightLogoToolStripMenuItem;
        private ToolStripMenuItem menuImagesClearSource;
        private ToolStripMenuItem menuImagesClearDest;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem menuToolsProjectFolders;
        private ToolStripMenuItem imageEditorToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuImagesImport;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem cmenuImport;
        private ToolStripStatusLabel lblMsgLabel;
        private ToolStripButton toolbarLivePreviewToggle;
        private ToolStripMenuItem menuViewLivePreview;
        private ToolStripButton toolbarPrint;
        private ToolStripMenuItem printerSettingsToolStripMenuItem;
        private ToolStripMenuItem printPreviewToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator24;
        private PageSetupDialog pageSetupD;
        private ToolStripButton toolbarBack;
        private ToolStripButton toolbarForward;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripButton toolbarPrintPreview;
        private ToolStripMenuItem menuFileOpen;
        private ToolStripMenuItem menuFileOpenProject;
        private ToolStripMenuItem projectToolStripMenuItem;
        private ToolStripMenuItem menuEditSelected;
        private ToolStripMenuItem addImageToMIAToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripMenuItem saveImageAsToolStripMenuItem;
        private ToolStripMenuItem saveProjectFilesOnlyToolStripMenuItem;
        private ToolStripMenuItem savePropertiesOnlyToolStripMenuItem;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripMenuItem saveProjectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripDropDownButton cboMsgList;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem copyImageToolStripMenuItem;
        private ContextMenuStrip imagecmenu;
        private ToolStripMenuItem copyToolStripMenuItem;
        private TabControl tabControl3;
        private TabPage tabPage1;
        private SplitContainer splitContainer1;
        private Label label1;
        private TabPage tabPage2;
        private TextBox txtProjectDetails;
        private SplitContainer splitContainer2;
        private Label label2;
        private TextBox txtProjectDetails2;
        private ToolStripMenuItem toggleProjectNotesToolStripMenuItem;
        private ToolStripMenuItem viewTemplateImageToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem openFolderToolStripMenuItem;
        private ToolTip toolTipInfo;
        private ToolStripButton toolbarPosition;
        private ToolStripMenuItem contactSupportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripMenuItem activateSoftwareToolStripMenuItem;
        private ToolStripStatusLabel lblLic;
        private ToolStripMenuItem menuImagesWatermarkImagesFromFile;

        private MIA.Classes.ApplicationVeriation veriation;
        private bool livePreviewEnabled;
        private bool istimebomb;
        private bool IS_TRIAL_VERSION;
        private MIA.Classes.Mode mode;
        private bool projectNotesEnabled;
        private static bool imageprinted;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.menuFile = new ToolStripMenuItem();
            this.menuFileOpen = new ToolStripMenuItem();
            this.menuFileOpenProject = new ToolStripMenuItem();
            this.menuFileSave = new ToolStripMenuItem();
            this.projectToolStripMenuItem = new ToolStripMenuItem();
            this.savePropertiesOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.saveProjectFilesOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.saveProjectToolStripMenuItem = new ToolStripMenuItem();
            this.saveImageAsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator24 = new ToolStripSeparator();
            this.printToolStripMenuItem = new ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new ToolStripMenuItem();
            this.printerSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.copyImageToolStripMenuItem = new ToolStripMenuItem();
            this.menuEditSelected = new ToolStripMenuItem();
            this.addImageToMIAToolStripMenuItem = new ToolStripMenuItem();
            this.menuImages = new ToolStripMenuItem();
            this.menuImagesAddImages = new ToolStripMenuItem();
            this.menuImagesAddDirectory = new ToolStripMenuItem();
            this.menuImagesImport = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.menuImagesEditSelectedImage = new ToolStripMenuItem();
            this.menuOpenFileExternal = new ToolStripMenuItem();
            this.openFileLoc = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.menuImagesDryRun = new ToolStripMenuItem();
            this.menuImagesTransformAllImages = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.menuImagesClearSource = new ToolStripMenuItem();
            this.menuImagesClearDest = new ToolStripMenuItem();
            this.menuImagesClearList = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.menuImagesWatermarkImagesFromFile = new ToolStripMenuItem();
            this.viewTemplateImageToolStripMenuItem = new ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new ToolStripMenuItem();
            this.clearToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.menuThemes = new ToolStripMenuItem();
            this.normalDefaultToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator18 = new ToolStripSeparator();
            this.style1890sToolStripMenuItem = new ToolStripMenuItem();
            this.style1940sToolStripMenuItem = new ToolStripMenuItem();
            this.otherOldSepiaThemsToolStripMenuItem = new ToolStripMenuItem();
            this.sepiaToneToolStripMenuItem = new ToolStripMenuItem();
            this.style1940sWithWatermarkToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator19 = new ToolStripSeparator();
            this.blackAndWhiteGrayscaleToolStripMenuItem = new ToolStripMenuItem();
            this.blackAndWhiteMonochromeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator20 = new ToolStripSeparator();
            this.corprateAndWatermarkToolStripMenuItem = new ToolStripMenuItem();
            this.otherWatermarkThemesToolStripMenuItem = new ToolStripMenuItem();
            this.corporateCopySimpleToolStripMenuItem = new ToolStripMenuItem();
            this.corporateWithCopyrightLogoToolStripMenuItem = new ToolStripMenuItem();
            this.copyrightLogoCenterToolStripMenuItem = new ToolStripMenuItem();
            this.copyrightLogoBottomRightToolStripMenuItem = new ToolStripMenuItem();
            this.copyrightLogoToFitIToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.copyrightLogoCenteredInImageToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator21 = new ToolStripSeparator();
            this.thumbnails100X100ToolStripMenuItem = new ToolStripMenuItem();
            this.thumbnails200X200ToolStripMenuItem = new ToolStripMenuItem();
            this.otherThumnailThemesToolStripMenuItem = new ToolStripMenuItem();
            this.thumbnails10X10ToolStripMenuItem = new ToolStripMenuItem();
            this.thumbnails500X500ToolStripMenuItem = new ToolStripMenuItem();
            this.thumbnails640X800ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator22 = new ToolStripSeparator();
            this.shrinkBy50PercentToolStripMenuItem = new ToolStripMenuItem();
            this.shrinkBy75PercentToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator23 = new ToolStripSeparator();
            this.reduceFileSizeMaintainQualityToolStripMenuItem = new ToolStripMenuItem();
            this.reduceFileSizeLoseQualityToolStripMenuItem = new ToolStripMenuItem();
            this.menuView = new ToolStripMenuItem();
            this.menuViewToolbar = new ToolStripMenuItem();
            this.menuViewPropertiesWindow = new ToolStripMenuItem();
            this.menuViewResultsPane = new ToolStripMenuItem();
            this.menuViewPreviewPane = new ToolStripMenuItem();
            this.toggleProjectNotesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.menuViewView = new ToolStripMenuItem();
            this.menuViewViewDetails = new ToolStripMenuItem();
            this.menuViewViewIcons = new ToolStripMenuItem();
            this.menuViewSimpleView = new ToolStripMenuItem();
            this.menuViewAdvancedView = new ToolStripMenuItem();
            this.menuViewLivePreview = new ToolStripMenuItem();
            this.toolStripSeparator31 = new ToolStripSeparator();
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.menuToolsProjectFolders = new ToolStripMenuItem();
            this.imageEditorToolStripMenuItem = new ToolStripMenuItem();
            this.menuHelp = new ToolStripMenuItem();
            this.menuHelpAbout = new ToolStripMenuItem();
            this.contactSupportToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator32 = new ToolStripSeparator();
            this.activateSoftwareToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.toolbarAddImage = new ToolStripButton();
            this.toolbarAddDirectory = new ToolStripButton();
            this.toolbarDelete = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolbarBack = new ToolStripButton();
            this.toolbarForward = new ToolStripButton();
            this.toolStripSeparator27 = new ToolStripSeparator();
            this.toolbarSave = new ToolStripButton();
            this.toolbarPrint = new ToolStripButton();
            this.toolbarPrintPreview = new ToolStripButton();
            this.toolStripSeparator28 = new ToolStripSeparator();
            this.toolbarDryRun = new ToolStripButton();
            this.toolbarStart = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolbarShowProperties = new ToolStripButton();
            this.toolbarShowResults = new ToolStripButton();
            this.toolbarShowPreview = new ToolStripButton();
            this.toolbarLivePreviewToggle = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolbarView = new ToolStripSplitButton();
            this.toolbarViewDetailedView = new ToolStripMenuItem();
            this.toolbarViewIconView = new ToolStripMenuItem();
            this.toolStripSeparator26 = new ToolStripSeparator();
            this.toolbarPosition = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.cboMsgList = new ToolStripDropDownButton();
            this.lblMsgLabel = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.pbar = new ToolStripProgressBar();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.lblLic = new ToolStripStatusLabel();
            this.lblVersion = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.statusStripLink = new ToolStripStatusLabel();
            this.cmenu = new ContextMenuStrip(this.components);
            this.cmenuEditImage = new ToolStripMenuItem();
            this.cmenuAddImage = new ToolStripMenuItem();
            this.cmenuAddDirectory = new ToolStripMenuItem();
            this.cmenuImport = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.cmenuRemoveImage = new ToolStripMenuItem();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.cmenuDetailView = new ToolStripMenuItem();
            this.cmenuIconView = new ToolStripMenuItem();
            this.toolStripSeparator17 = new ToolStripSeparator();
            this.cmenuStart = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.cmenuOpenInExternalApp = new ToolStripMenuItem();
            this.cmenuOpenFileLocation = new ToolStripMenuItem();
            this.toolStripSeparator16 = new ToolStripSeparator();
            this.viewToolStripMenuItem1 = new ToolStripMenuItem();
            this.detailsToolStripMenuItem = new ToolStripMenuItem();
            this.iconsToolStripMenuItem = new ToolStripMenuItem();
            this.imagecmenu = new ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripSeparator25 = new ToolStripSeparator();
            this.toolStripSeparator29 = new ToolStripSeparator();
            this.toolStripSeparator30 = new ToolStripSeparator();
            this.toolStripContainer1 = new ToolStripContainer();
            this.toolStripContainerMain = new ToolStripContainer();
            this.splitContainerProperties = new SplitContainer();
            this.propertyGrid = new MIA.UserControls.ImageObjectPropertyGrid();
            this.splitContainerPreview = new SplitContainer();
            this.splitContainerResults = new SplitContainer();
            this.tabControl1 = new TabControl();
            this.tabSourceList = new TabPage();
            this.listSource = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.tabControl2 = new TabControl();
            this.tabDestList = new TabPage();
            this.listDest = new ListView();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.splitContainerPreviewNotes = new SplitContainer();
            this.picOR = new MIA.UserControls.ScrollablePictureBox();
            this.tabControl3 = new TabControl();
            this.tabPage1 = new TabPage();
            this.splitContainer1 = new SplitContainer();
            this.label1 = new Label();
            this.txtProjectDetails = new TextBox();
            this.tabPage2 = new TabPage();
            this.splitContainer2 = new SplitContainer();
            this.label2 = new Label();
            this.txtProjectDetails2 = new TextBox();
            this.pageSetupD = new PageSetupDialog();
            this.toolTipInfo = new ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.cmenu.SuspendLayout();
            this.imagecmenu.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStripContainerMain.ContentPanel.SuspendLayout();
            this.toolStripContainerMain.TopToolStripPanel.SuspendLayout();
            this.toolStripContainerMain.SuspendLayout();
            this.splitContainerProperties.Panel1.SuspendLayout();
            this.splitContainerProperties.Panel2.SuspendLayout();
            this.splitContainerProperties.SuspendLayout();
            this.splitContainerPreview.Panel1.SuspendLayout();
            this.splitContainerPreview.Panel2.SuspendLayout();
            this.splitContainerPreview.SuspendLayout();
            this.splitContainerResults.Panel1.SuspendLayout();
            this.splitContainerResults.Panel2.SuspendLayout();
            this.splitContainerResults.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabSourceList.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabDestList.SuspendLayout();
            this.splitContainerPreviewNotes.Panel1.SuspendLayout();
            this.splitContainerPreviewNotes.Panel2.SuspendLayout();
            this.splitContainerPreviewNotes.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = DockStyle.None;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.menuFile,
            this.editToolStripMenuItem,
            this.menuImages,
            this.menuThemes,
            this.menuView,
            this.toolsToolStripMenuItem,
            this.menuHelp});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuFileOpen,
            this.menuFileSave,
            this.saveProjectToolStripMenuItem,
            this.saveImageAsToolStripMenuItem,
            this.toolStripSeparator24,
            this.printToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.printerSettingsToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "&File";
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuFileOpenProject});
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.Text = "&Open";
            // 
            // menuFileOpenProject
            // 
            this.menuFileOpenProject.Name = "menuFileOpenProject";
            this.menuFileOpenProject.Text = "&Project...";
            this.menuFileOpenProject.Click += new System.EventHandler(this.menuFileOpenProject_Click);
            // 
            // menuFileSave
            // 
            this.menuFileSave.DropDownItems.AddRange(new ToolStripItem[] {
            this.projectToolStripMenuItem,
            this.savePropertiesOnlyToolStripMenuItem,
            this.saveProjectFilesOnlyToolStripMenuItem});
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.Text = "&Save";
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Text = "Project...";
            this.projectToolStripMenuItem.Click += new System.EventHandler(this.projectToolStripMenuItem_Click);
            // 
            // savePropertiesOnlyToolStripMenuItem
            // 
            this.savePropertiesOnlyToolStripMenuItem.Name = "savePropertiesOnlyToolStripMenuItem";
            this.savePropertiesOnlyToolStripMenuItem.Text = "Properties only...";
            this.savePropertiesOnlyToolStripMenuItem.Click += new System.EventHandler(this.savePropertiesOnlyToolStripMenuItem_Click);
            // 
            // saveProjectFilesOnlyToolStripMenuItem
            // 
            this.saveProjectFilesOnlyToolStripMenuItem.Name = "saveProjectFilesOnlyToolStripMenuItem";
            this.saveProjectFilesOnlyToolStripMenuItem.Text = "Project files only...";
            this.saveProjectFilesOnlyToolStripMenuItem.Click += new System.EventHandler(this.saveProjectFilesOnlyToolStripMenuItem_Click);
            // 
            // saveProjectToolStripMenuItem
            // 
            this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
            this.saveProjectToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
            this.saveProjectToolStripMenuItem.Text = "Save Project...";
            this.saveProjectToolStripMenuItem.Click += new System.EventHandler(this.saveProjectToolStripMenuItem_Click);
            // 
            // saveImageAsToolStripMenuItem
            // 
            this.saveImageAsToolStripMenuItem.Name = "saveImageAsToolStripMenuItem";
            this.saveImageAsToolStripMenuItem.Text = "Save Image &As...";
            this.saveImageAsToolStripMenuItem.Click += new System.EventHandler(this.saveImageAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.P)));
            this.printToolStripMenuItem.Text = "&Print...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Text = "Print Pre&view...";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // printerSettingsToolStripMenuItem
            // 
            this.printerSettingsToolStripMenuItem.Name = "printerSettingsToolStripMenuItem";
            this.printerSettingsToolStripMenuItem.Text = "Printer &Settings...";
            this.printerSettingsToolStripMenuItem.Click += new System.EventHandler(this.printerSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.copyImageToolStripMenuItem,
            this.toolStripSeparator29,
            this.menuEditSelected,
            this.addImageToMIAToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // copyImageToolStripMenuItem
            // 
            this.copyImageToolStripMenuItem.Name = "copyImageToolStripMenuItem";
            this.copyImageToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.C)));
            this.copyImageToolStripMenuItem.Text = "&Copy Image";
            this.copyImageToolStripMenuItem.Click += new System.EventHandler(this.copyImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            // 
            // menuEditSelected
            // 
            this.menuEditSelected.Name = "menuEditSelected";
            this.menuEditSelected.Text = "&Edit Selected Image...";
            this.menuEditSelected.Click += new System.EventHandler(this.menuEditSelected_Click);
            // 
            // addImageToMIAToolStripMenuItem
            // 
            this.addImageToMIAToolStripMenuItem.Name = "addImageToMIAToolStripMenuItem";
            this.addImageToMIAToolStripMenuItem.Text = "&Add Images to MIA...";
            this.addImageToMIAToolStripMenuItem.Click += new System.EventHandler(this.addImageToMIAToolStripMenuItem_Click);
            // 
            // menuImages
            // 
            this.menuImages.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuImagesAddImages,
            this.menuImagesAddDirectory,
            this.menuImagesImport,
            this.toolStripSeparator2,
            this.menuImagesEditSelectedImage,
            this.menuOpenFileExternal,
            this.openFileLoc,
            this.toolStripSeparator3,
            this.menuImagesDryRun,
            this.menuImagesTransformAllImages,
            this.toolStripSeparator6,
            this.menuImagesClearSource,
            this.menuImagesClearDest,
            this.menuImagesClearList,
            this.toolStripSeparator11,
            this.menuImagesWatermarkImagesFromFile,
            this.viewTemplateImageToolStripMenuItem});
            this.menuImages.Name = "menuImages";
            this.menuImages.Text = "&Images";
            // 
            // menuImagesAddImages
            // 
            this.menuImagesAddImages.Name = "menuImagesAddImages";
            this.menuImagesAddImages.Text = "Add &Images...";
            this.menuImagesAddImages.Click += new System.EventHandler(this.menuImagesAddImages_Click);
            // 
            // menuImagesAddDirectory
            // 
            this.menuImagesAddDirectory.Name = "menuImagesAddDirectory";
            this.menuImagesAddDirectory.Text = "Add &Directory...";
            this.menuImagesAddDirectory.Click += new System.EventHandler(this.menuImagesAddDirectory_Click);
            // 
            // menuImagesImport
            // 
            this.menuImagesImport.Name = "menuImagesImport";
            this.menuImagesImport.Text = "I&mport from Project Source Folder";
            this.menuImagesImport.Click += new System.EventHandler(this.menuImagesImport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // menuImagesEditSelectedImage
            // 
            this.menuImagesEditSelectedImage.Name = "menuImagesEditSelectedImage";
            this.menuImagesEditSelectedImage.Text = "&Edit Selected Image...";
            this.menuImagesEditSelectedImage.Click += new System.EventHandler(this.menuImagesEditSelectedImage_Click);
            // 
            // menuOpenFileExternal
            // 
            this.menuOpenFileExternal.Name = "menuOpenFileExternal";
            this.menuOpenFileExternal.Text = "Open in External Application";
            this.menuOpenFileExternal.Click += new System.EventHandler(this.cmenuOpenInExternalApp_Click);
            // 
            // openFileLoc
            // 
            this.openFileLoc.Name = "openFileLoc";
            this.openFileLoc.Text = "Open File Location";
            this.openFileLoc.Click += new System.EventHandler(this.cmenuOpenFileLocation_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // menuImagesDryRun
            // 
            this.menuImagesDryRun.Name = "menuImagesDryRun";
            this.menuImagesDryRun.Text = "D&ry Run";
            this.menuImagesDryRun.Click += new System.EventHandler(this.menuImagesDryRun_Click);
            // 
            // menuImagesTransformAllImages
            // 
            this.menuImagesTransformAllImages.Name = "menuImagesTransformAllImages";
            this.menuImagesTransformAllImages.Text = "&Transform All Images";
            this.menuImagesTransformAllImages.Click += new System.EventHandler(this.menuImagesTransformAllImages_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // menuImagesClearSource
            // 
            this.menuImagesClearSource.Name = "menuImagesClearSource";
            this.menuImagesClearSource.Text = "Clear &Source List";
            this.menuImagesClearSource.Click += new System.EventHandler(this.menuImagesClearSource_Click);
            // 
            // menuImagesClearDest
            // 
            this.menuImagesClearDest.Name = "menuImagesClearDest";
            this.menuImagesClearDest.Text = "Clear Res&ults List";
            this.menuImagesClearDest.Click += new System.EventHandler(this.menuImagesClearDest_Click);
            // 
            // menuImagesClearList
            // 
            this.menuImagesClearList.Name = "menuImagesClearList";
            this.menuImagesClearList.Text = "Clear &All Work";
            this.menuImagesClearList.Click += new System.EventHandler(this.menuImagesClearList_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // menuImagesWatermarkImagesFromFile
            // 
            this.menuImagesWatermarkImagesFromFile.Name = "menuImagesWatermarkImagesFromFile";
            this.menuImagesWatermarkImagesFromFile.Text = "Watermark Image from &File...";
            this.menuImagesWatermarkImagesFromFile.Click += new System.EventHandler(this.menuImagesWatermarkImagesFromFile_Click);
            // 
            // viewTemplateImageToolStripMenuItem
            // 
            this.viewTemplateImageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openFolderToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.toolStripSeparator10});
            this.viewTemplateImageToolStripMenuItem.Name = "viewTemplateImageToolStripMenuItem";
            this.viewTemplateImageToolStripMenuItem.Text = "Watermark &Overlays";
            this.viewTemplateImageToolStripMenuItem.Click += new System.EventHandler(this.viewTemplateImageToolStripMenuItem_Click);
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Text = "Open Overlays Folder";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Text = "Clear Watermark Image";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // menuThemes
            // 
            this.menuThemes.DropDownItems.AddRange(new ToolStripItem[] {
            this.normalDefaultToolStripMenuItem,
            this.toolStripSeparator18,
            this.style1890sToolStripMenuItem,
            this.style1940sToolStripMenuItem,
            this.otherOldSepiaThemsToolStripMenuItem,
            this.toolStripSeparator19,
            this.blackAndWhiteGrayscaleToolStripMenuItem,
            this.blackAndWhiteMonochromeToolStripMenuItem,
            this.toolStripSeparator20,
            this.corprateAndWatermarkToolStripMenuItem,
            this.otherWatermarkThemesToolStripMenuItem,
            this.toolStripSeparator21,
            this.thumbnails100X100ToolStripMenuItem,
            this.thumbnails200X200ToolStripMenuItem,
            this.otherThumnailThemesToolStripMenuItem,
            this.toolStripSeparator22,
            this.shrinkBy50PercentToolStripMenuItem,
            this.shrinkBy75PercentToolStripMenuItem,
            this.toolStripSeparator23,
            this.reduceFileSizeMaintainQualityToolStripMenuItem,
            this.reduceFileSizeLoseQualityToolStripMenuItem});
            this.menuThemes.Name = "menuThemes";
            this.menuThemes.Text = "&Themes";
            // 
            // normalDefaultToolStripMenuItem
            // 
            this.normalDefaultToolStripMenuItem.Name = "normalDefaultToolStripMenuItem";
            this.normalDefaultToolStripMenuItem.Text = "Normal (Default)";
            this.normalDefaultToolStripMenuItem.Click += new System.EventHandler(this.normalDefaultToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            // 
            // style1890sToolStripMenuItem
            // 
            this.style1890sToolStripMenuItem.Name = "style1890sToolStripMenuItem";
            this.style1890sToolStripMenuItem.Text = "1890s Style";
            this.style1890sToolStripMenuItem.Click += new System.EventHandler(this.style1890sToolStripMenuItem_Click);
            // 
            // style1940sToolStripMenuItem
            // 
            this.style1940sToolStripMenuItem.Name = "style1940sToolStripMenuItem";
            this.style1940sToolStripMenuItem.Text = "1940s Style";
            this.style1940sToolStripMenuItem.Click += new System.EventHandler(this.style1940sToolStripMenuItem_Click);
            // 
            // otherOldSepiaThemsToolStripMenuItem
            // 
            this.otherOldSepiaThemsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.sepiaToneToolStripMenuItem,
            this.style1940sWithWatermarkToolStripMenuItem});
            this.otherOldSepiaThemsToolStripMenuItem.Name = "otherOldSepiaThemsToolStripMenuItem";
            this.otherOldSepiaThemsToolStripMenuItem.Text = "Other Old/Sepia Themes";
            // 
            // sepiaToneToolStripMenuItem
            // 
            this.sepiaToneToolStripMenuItem.Name = "sepiaToneToolStripMenuItem";
            this.sepiaToneToolStripMenuItem.Text = "Sepia Tone";
            this.sepiaToneToolStripMenuItem.Click += new System.EventHandler(this.sepiaToneToolStripMenuItem_Click);
            // 
            // style1940sWithWatermarkToolStripMenuItem
            // 
            this.style1940sWithWatermarkToolStripMenuItem.Name = "style1940sWithWatermarkToolStripMenuItem";
            this.style1940sWithWatermarkToolStripMenuItem.Text = "1940s Style with Watermark";
            this.style1940sWithWatermarkToolStripMenuItem.Click += new System.EventHandler(this.style1940sWithWatermarkToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            // 
            // blackAndWhiteGrayscaleToolStripMenuItem
            // 
            this.blackAndWhiteGrayscaleToolStripMenuItem.Name = "blackAndWhiteGrayscaleToolStripMenuItem";
            this.blackAndWhiteGrayscaleToolStripMenuItem.Text = "Black and White (Grayscale)";
            this.blackAndWhiteGrayscaleToolStripMenuItem.Click += new System.EventHandler(this.blackAndWhiteGrayscaleToolStripMenuItem_Click);
            // 
            // blackAndWhiteMonochromeToolStripMenuItem
            // 
            this.blackAndWhiteMonochromeToolStripMenuItem.Name = "blackAndWhiteMonochromeToolStripMenuItem";
            this.blackAndWhiteMonochromeToolStripMenuItem.Text = "Black and White (Monochrome)";
            this.blackAndWhiteMonochromeToolStripMenuItem.Click += new System.EventHandler(this.blackAndWhiteMonochromeToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            // 
            // corprateAndWatermarkToolStripMenuItem
            // 
            this.corprateAndWatermarkToolStripMenuItem.Name = "corprateAndWatermarkToolStripMenuItem";
            this.corprateAndWatermarkToolStripMenuItem.Text = "Corporate Copy and Watermark";
            this.corprateAndWatermarkToolStripMenuItem.Click += new System.EventHandler(this.corprateAndWatermarkToolStripMenuItem_Click);
            // 
            // otherWatermarkThemesToolStripMenuItem
            // 
            this.otherWatermarkThemesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.corporateCopySimpleToolStripMenuItem,
            this.corporateWithCopyrightLogoToolStripMenuItem,
            this.copyrightLogoCenterToolStripMenuItem,
            this.copyrightLogoBottomRightToolStripMenuItem,
            this.copyrightLogoToFitIToolStripMenuItem,
            this.toolStripSeparator5,
            this.copyrightLogoCenteredInImageToolStripMenuItem});
            this.otherWatermarkThemesToolStripMenuItem.Name = "otherWatermarkThemesToolStripMenuItem";
            this.otherWatermarkThemesToolStripMenuItem.Text = "Other Watermark Themes";
            // 
            // corporateCopySimpleToolStripMenuItem
            // 
            this.corporateCopySimpleToolStripMenuItem.Name = "corporateCopySimpleToolStripMenuItem";
            this.corporateCopySimpleToolStripMenuItem.Text = "Corporate Copy (Simple)";
            this.corporateCopySimpleToolStripMenuItem.Click += new System.EventHandler(this.corporateCopySimpleToolStripMenuItem_Click);
            // 
            // corporateWithCopyrightLogoToolStripMenuItem
            // 
            this.corporateWithCopyrightLogoToolStripMenuItem.Name = "corporateWithCopyrightLogoToolStripMenuItem";
            this.corporateWithCopyrightLogoToolStripMenuItem.Text = "Corporate Copy with Copyright Logo";
            this.corporateWithCopyrightLogoToolStripMenuItem.Click += new System.EventHandler(this.corporateWithCopyrightLogoToolStripMenuItem_Click);
            // 
            // copyrightLogoCenterToolStripMenuItem
            // 
            this.copyrightLogoCenterToolStripMenuItem.Name = "copyrightLogoCenterToolStripMenuItem";
            this.copyrightLogoCenterToolStripMenuItem.Text = "Copyright Logo (Center)";
            this.copyrightLogoCenterToolStripMenuItem.Click += new System.EventHandler(this.copyrightLogoCenterToolStripMenuItem_Click);
            // 
            // copyrightLogoBottomRightToolStripMenuItem
            // 
            this.copyrightLogoBottomRightToolStripMenuItem.Name = "copyrightLogoBottomRightToolStripMenuItem";
            this.copyrightLogoBottomRightToolStripMenuItem.Text = "Copyright Logo (Bottom Right)";
            this.copyrightLogoBottomRightToolStripMenuItem.Click += new System.EventHandler(this.copyrightLogoBottomRightToolStripMenuItem_Click);
            // 
            // copyrightLogoToFitIToolStripMenuItem
            // 
            this.copyrightLogoToFitIToolStripMenuItem.Name = "copyrightLogoToFitIToolStripMenuItem";
            this.copyrightLogoToFitIToolStripMenuItem.Text = "Copyright Logo (To Fit Image)";
            this.copyrightLogoToFitIToolStripMenuItem.Click += new System.EventHandler(this.copyrightLogoToFitIToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // copyrightLogoCenteredInImageToolStripMenuItem
            // 
            this.copyrightLogoCenteredInImageToolStripMenuItem.Name = "copyrightLogoCenteredInImageToolStripMenuItem";
            this.copyrightLogoCenteredInImageToolStripMenuItem.Text = "Copyright Text Centered in Image";
            this.copyrightLogoCenteredInImageToolStripMenuItem.Click += new System.EventHandler(this.copyrightLogoCenteredInImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            // 
            // thumbnails100X100ToolStripMenuItem
            // 
            this.thumbnails100X100ToolStripMenuItem.Name = "thumbnails100X100ToolStripMenuItem";
            this.thumbnails100X100ToolStripMenuItem.Text = "Thumbnails 100 x 100";
            this.thumbnails100X100ToolStripMenuItem.Click += new System.EventHandler(this.thumbnails100X100ToolStripMenuItem_Click);
            // 
            // thumbnails200X200ToolStripMenuItem
            // 
            this.thumbnails200X200ToolStripMenuItem.Name = "thumbnails200X200ToolStripMenuItem";
            this.thumbnails200X200ToolStripMenuItem.Text = "Thumbnails 200 x 200";
            this.thumbnails200X200ToolStripMenuItem.Click += new System.EventHandler(this.thumbnails200X200ToolStripMenuItem_Click);
            // 
            // otherThumnailThemesToolStripMenuItem
            // 
            this.otherThumnailThemesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.thumbnails10X10ToolStripMenuItem,
            this.thumbnails500X500ToolStripMenuItem,
            this.thumbnails640X800ToolStripMenuItem});
            this.otherThumnailThemesToolStripMenuItem.Name = "otherThumnailThemesToolStripMenuItem";
            this.otherThumnailThemesToolStripMenuItem.Text = "Other Thumbnail Themes";
            // 
            // thumbnails10X10ToolStripMenuItem
            // 
            this.thumbnails10X10ToolStripMenuItem.Name = "thumbnails10X10ToolStripMenuItem";
            this.thumbnails10X10ToolStripMenuItem.Text = "Thumbnails 10 x 10";
            this.thumbnails10X10ToolStripMenuItem.Click += new System.EventHandler(this.thumbnails10X10ToolStripMenuItem_Click);
            // 
            // thumbnails500X500ToolStripMenuItem
            // 
            this.thumbnails500X500ToolStripMenuItem.Name = "thumbnails500X500ToolStripMenuItem";
            this.thumbnails500X500ToolStripMenuItem.Text = "Thumbnails 500 x 500";
            this.thumbnails500X500ToolStripMenuItem.Click += new System.EventHandler(this.thumbnails500X500ToolStripMenuItem_Click);
            // 
            // thumbnails640X800ToolStripMenuItem
            // 
            this.thumbnails640X800ToolStripMenuItem.Name = "thumbnails640X800ToolStripMenuItem";
            this.thumbnails640X800ToolStripMenuItem.Text = "Thumbnails 640 x 800";
            this.thumbnails640X800ToolStripMenuItem.Click += new System.EventHandler(this.thumbnails640X800ToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            // 
            // shrinkBy50PercentToolStripMenuItem
            // 
            this.shrinkBy50PercentToolStripMenuItem.Name = "shrinkBy50PercentToolStripMenuItem";
            this.shrinkBy50PercentToolStripMenuItem.Text = "Shrink by 50 Percent";
            this.shrinkBy50PercentToolStripMenuItem.Click += new System.EventHandler(this.shrinkBy50PercentToolStripMenuItem_Click);
            // 
            // shrinkBy75PercentToolStripMenuItem
            // 
            this.shrinkBy75PercentToolStripMenuItem.Name = "shrinkBy75PercentToolStripMenuItem";
            this.shrinkBy75PercentToolStripMenuItem.Text = "Shrink by 75 Percent";
            this.shrinkBy75PercentToolStripMenuItem.Click += new System.EventHandler(this.shrinkBy75PercentToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            // 
            // reduceFileSizeMaintainQualityToolStripMenuItem
            // 
            this.reduceFileSizeMaintainQualityToolStripMenuItem.Name = "reduceFileSizeMaintainQualityToolStripMenuItem";
            this.reduceFileSizeMaintainQualityToolStripMenuItem.Text = "Reduce File Size (Maintain Quality)";
            this.reduceFileSizeMaintainQualityToolStripMenuItem.Click += new System.EventHandler(this.reduceFileSizeMaintainQualityToolStripMenuItem_Click);
            // 
            // reduceFileSizeLoseQualityToolStripMenuItem
            // 
            this.reduceFileSizeLoseQualityToolStripMenuItem.Name = "reduceFileSizeLoseQualityToolStripMenuItem";
            this.reduceFileSizeLoseQualityToolStripMenuItem.Text = "Reduce File Size (Lose Quality)";
            this.reduceFileSizeLoseQualityToolStripMenuItem.Click += new System.EventHandler(this.reduceFileSizeLoseQualityToolStripMenuItem_Click);
            // 
            // menuView
            // 
            this.menuView.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuViewToolbar,
            this.menuViewPropertiesWindow,
            this.menuViewResultsPane,
            this.menuViewPreviewPane,
            this.toggleProjectNotesToolStripMenuItem,
            this.toolStripSeparator14,
            this.menuViewView,
            this.menuViewSimpleView,
            this.menuViewAdvancedView,
            this.menuViewLivePreview,
            this.toolStripSeparator31,
            this.refreshToolStripMenuItem});
            this.menuView.Name = "menuView";
            this.menuView.Text = "&View";
            // 
            // menuViewToolbar
            // 
            this.menuViewToolbar.Checked = true;
            this.menuViewToolbar.CheckOnClick = true;
            this.menuViewToolbar.CheckState = CheckState.Checked;
            this.menuViewToolbar.Name = "menuViewToolbar";
            this.menuViewToolbar.Text = "&Toolbar";
            this.menuViewToolbar.Click += new System.EventHandler(this.menuViewToolbar_Click);
            // 
            // menuViewPropertiesWindow
            // 
            this.menuViewPropertiesWindow.Name = "menuViewPropertiesWindow";
            this.menuViewPropertiesWindow.Text = "&Properties Window";
            this.menuViewPropertiesWindow.Click += new System.EventHandler(this.menuViewPropertiesWindow_Click);
            // 
            // menuViewResultsPane
            // 
            this.menuViewResultsPane.Name = "menuViewResultsPane";
            this.menuViewResultsPane.Text = "&Results Pane";
            this.menuViewResultsPane.Click += new System.EventHandler(this.menuViewResultsPane_Click);
            // 
            // menuViewPreviewPane
            // 
            this.menuViewPreviewPane.Name = "menuViewPreviewPane";
            this.menuViewPreviewPane.Text = "Pre&view Pane";
            this.menuViewPreviewPane.Click += new System.EventHandler(this.menuViewPreviewPane_Click);
            // 
            // toggleProjectNotesToolStripMenuItem
            // 
            this.toggleProjectNotesToolStripMenuItem.Name = "toggleProjectNotesToolStripMenuItem";
            this.toggleProjectNotesToolStripMenuItem.Text = "Project &Notes";
            this.toggleProjectNotesToolStripMenuItem.Click += new System.EventHandler(this.toggleProjectNotesToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // menuViewView
            // 
            this.menuViewView.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuViewViewDetails,
            this.menuViewViewIcons});
            this.menuViewView.Name = "menuViewView";
            this.menuViewView.Text = "List &View";
            // 
            // menuViewViewDetails
            // 
            this.menuViewViewDetails.Name = "menuViewViewDetails";
            this.menuViewViewDetails.Text = "&Details";
            this.menuViewViewDetails.Click += new System.EventHandler(this.menuViewViewDetails_Click);
            // 
            // menuViewViewIcons
            // 
            this.menuViewViewIcons.Name = "menuViewViewIcons";
            this.menuViewViewIcons.Text = "&Icons";
            this.menuViewViewIcons.Click += new System.EventHandler(this.menuViewViewIcons_Click);
            // 
            // menuViewSimpleView
            // 
            this.menuViewSimpleView.Name = "menuViewSimpleView";
            this.menuViewSimpleView.Text = "&Simple View";
            this.menuViewSimpleView.Click += new System.EventHandler(this.menuViewSimpleView_Click);
            // 
            // menuViewAdvancedView
            // 
            this.menuViewAdvancedView.Name = "menuViewAdvancedView";
            this.menuViewAdvancedView.Text = "&Advanced View";
            this.menuViewAdvancedView.Click += new System.EventHandler(this.menuViewAdvancedView_Click);
            // 
            // menuViewLivePreview
            // 
            this.menuViewLivePreview.Name = "menuViewLivePreview";
            this.menuViewLivePreview.Text = "&Live Preview";
            this.menuViewLivePreview.Click += new System.EventHandler(this.menuViewLivePreview_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = Keys.F5;
            this.refreshToolStripMenuItem.Text = "&Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuToolsProjectFolders,
            this.imageEditorToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "T&ools";
            // 
            // menuToolsProjectFolders
            // 
            this.menuToolsProjectFolders.Name = "menuToolsProjectFolders";
            this.menuToolsProjectFolders.Text = "&Options...";
            this.menuToolsProjectFolders.Click += new System.EventHandler(this.menuToolsProjectFolders_Click);
            // 
            // imageEditorToolStripMenuItem
            // 
            this.imageEditorToolStripMenuItem.Name = "imageEditorToolStripMenuItem";
            this.imageEditorToolStripMenuItem.Text = "&Image Editor...";
            this.imageEditorToolStripMenuItem.Click += new System.EventHandler(this.imageEditorToolStripMenuItem_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuHelpAbout,
            this.contactSupportToolStripMenuItem,
            this.toolStripSeparator32,
            this.activateSoftwareToolStripMenuItem});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Text = "&Help";
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Name = "menuHelpAbout";
            this.menuHelpAbout.Text = "&About MIA...";
            this.menuHelpAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // contactSupportToolStripMenuItem
            // 
            this.contactSupportToolStripMenuItem.Name = "contactSupportToolStripMenuItem";
            this.contactSupportToolStripMenuItem.Text = "&Contact Support";
            this.contactSupportToolStripMenuItem.Click += new System.EventHandler(this.contactSupportToolStripMenuItem_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            // 
            // activateSoftwareToolStripMenuItem
            // 
            this.activateSoftwareToolStripMenuItem.Name = "activateSoftwareToolStripMenuItem";
            this.activateSoftwareToolStripMenuItem.Text = "Acti&vate Software...";
            this.activateSoftwareToolStripMenuItem.Click += new System.EventHandler(this.activateSoftwareToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolbarAddImage,
            this.toolbarAddDirectory,
            this.toolbarDelete,
            this.toolStripSeparator7,
            this.toolbarBack,
            this.toolbarForward,
            this.toolStripSeparator27,
            this.toolbarSave,
            this.toolbarPrint,
            this.toolbarPrintPreview,
            this.toolStripSeparator28,
            this.toolbarDryRun,
            this.toolbarStart,
            this.toolStripSeparator8,
            this.toolbarShowProperties,
            this.toolbarShowResults,
            this.toolbarShowPreview,
            this.toolbarLivePreviewToggle,
            this.toolStripSeparator9,
            this.toolbarView,
            this.toolStripSeparator26,
            this.toolbarPosition});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolbarAddImage
            // 
            this.toolbarAddImage.Name = "toolbarAddImage";
            this.toolbarAddImage.Text = "Add Images";
            this.toolbarAddImage.Click += new System.EventHandler(this.toolbarAddImage_Click);
            // 
            // toolbarAddDirectory
            // 
            this.toolbarAddDirectory.Name = "toolbarAddDirectory";
            this.toolbarAddDirectory.Text = "Add Folder";
            this.toolbarAddDirectory.Click += new System.EventHandler(this.toolbarAddDirectory_Click);
            // 
            // toolbarDelete
            // 
            this.toolbarDelete.Name = "toolbarDelete";
            this.toolbarDelete.Text = "Remove";
            this.toolbarDelete.Click += new System.EventHandler(this.toolbarDelete_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolbarBack
            // 
            this.toolbarBack.Name = "toolbarBack";
            this.toolbarBack.Text = "< Back";
            this.toolbarBack.Click += new System.EventHandler(this.toolbarBack_Click);
            // 
            // toolbarForward
            // 
            this.toolbarForward.Name = "toolbarForward";
            this.toolbarForward.Text = "Forward >";
            this.toolbarForward.Click += new System.EventHandler(this.toolbarForward_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            // 
            // toolbarSave
            // 
            this.toolbarSave.Name = "toolbarSave";
            this.toolbarSave.Text = "Save";
            this.toolbarSave.Click += new System.EventHandler(this.toolbarSave_Click);
            // 
            // toolbarPrint
            // 
            this.toolbarPrint.Name = "toolbarPrint";
            this.toolbarPrint.Text = "Print";
            this.toolbarPrint.Click += new System.EventHandler(this.toolbarPrint_Click);
            // 
            // toolbarPrintPreview
            // 
            this.toolbarPrintPreview.Name = "toolbarPrintPreview";
            this.toolbarPrintPreview.Text = "Print Preview";
            this.toolbarPrintPreview.Click += new System.EventHandler(this.toolbarPrintPreview_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            // 
            // toolbarDryRun
            // 
            this.toolbarDryRun.Name = "toolbarDryRun";
            this.toolbarDryRun.Text = "Dry Run";
            this.toolbarDryRun.Click += new System.EventHandler(this.toolbarDryRun_Click);
            // 
            // toolbarStart
            // 
            this.toolbarStart.Name = "toolbarStart";
            this.toolbarStart.Text = "Start";
            this.toolbarStart.Click += new System.EventHandler(this.toolbarStart_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // toolbarShowProperties
            // 
            this.toolbarShowProperties.Name = "toolbarShowProperties";
            this.toolbarShowProperties.Text = "Properties";
            this.toolbarShowProperties.Click += new System.EventHandler(this.toolbarShowProperties_Click);
            // 
            // toolbarShowResults
            // 
            this.toolbarShowResults.Name = "toolbarShowResults";
            this.toolbarShowResults.Text = "Results";
            this.toolbarShowResults.Click += new System.EventHandler(this.toolbarShowResultsPane_Click);
            // 
            // toolbarShowPreview
            // 
            this.toolbarShowPreview.Name = "toolbarShowPreview";
            this.toolbarShowPreview.Text = "Preview";
            this.toolbarShowPreview.Click += new System.EventHandler(this.toolbarShowPreview_Click);
            // 
            // toolbarLivePreviewToggle
            // 
            this.toolbarLivePreviewToggle.Name = "toolbarLivePreviewToggle";
            this.toolbarLivePreviewToggle.Text = "Live";
            this.toolbarLivePreviewToggle.Click += new System.EventHandler(this.toolbarLivePreviewToggle_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // toolbarView
            // 
            this.toolbarView.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolbarViewDetailedView,
            this.toolbarViewIconView});
            this.toolbarView.Name = "toolbarView";
            this.toolbarView.Text = "Detailed View";
            this.toolbarView.ButtonClick += new System.EventHandler(this.toolbarView_ButtonClick);
            // 
            // toolbarViewDetailedView
            // 
            this.toolbarViewDetailedView.Name = "toolbarViewDetailedView";
            this.toolbarViewDetailedView.Text = "Detailed View";
            this.toolbarViewDetailedView.Click += new System.EventHandler(this.toolbarDetailedView_Click);
            // 
            // toolbarViewIconView
            // 
            this.toolbarViewIconView.Name = "toolbarViewIconView";
            this.toolbarViewIconView.Text = "Icon View";
            this.toolbarViewIconView.Click += new System.EventHandler(this.toolbarIconView_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            // 
            // toolbarPosition
            // 
            this.toolbarPosition.Name = "toolbarPosition";
            this.toolbarPosition.Text = "Position";
            this.toolbarPosition.Click += new System.EventHandler(this.toolbarPosition_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = DockStyle.None;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.cboMsgList,
            this.lblMsgLabel,
            this.toolStripStatusLabel1,
            this.pbar,
            this.toolStripStatusLabel2,
            this.lblLic,
            this.lblVersion,
            this.toolStripStatusLabel3,
            this.statusStripLink});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Text = "statusStrip1";
            // 
            // cboMsgList
            // 
            this.cboMsgList.Name = "cboMsgList";
            this.cboMsgList.Text = "Messages (0)";
            // 
            // lblMsgLabel
            // 
            this.lblMsgLabel.Name = "lblMsgLabel";
            this.lblMsgLabel.Text = "";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "";
            // 
            // pbar
            // 
            this.pbar.Name = "pbar";
            this.pbar.Size = new System.Drawing.Size(150, 16);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "|";
            // 
            // lblLic
            // 
            this.lblLic.Name = "lblLic";
            this.lblLic.Text = "";
            // 
            // lblVersion
            // 
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "Version";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Text = "|";
            // 
            // statusStripLink
            // 
            this.statusStripLink.IsLink = true;
            this.statusStripLink.Name = "statusStripLink";
            this.statusStripLink.Text = "www.fenlelin.com.au";
            this.statusStripLink.Click += new System.EventHandler(this.statusStripLink_Click);
            // 
            // cmenu
            // 
            this.cmenu.Items.AddRange(new ToolStripItem[] {
            this.cmenuEditImage,
            this.toolStripSeparator1,
            this.cmenuAddImage,
            this.cmenuAddDirectory,
            this.cmenuImport,
            this.toolStripSeparator12,
            this.cmenuRemoveImage,
            this.toolStripSeparator13,
            this.viewToolStripMenuItem,
            this.toolStripSeparator17,
            this.cmenuStart,
            this.toolStripSeparator15,
            this.cmenuOpenInExternalApp,
            this.cmenuOpenFileLocation});
            this.cmenu.Name = "cmenu";
            this.cmenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmenu_Opening);
            // 
            // cmenuEditImage
            // 
            this.cmenuEditImage.Name = "cmenuEditImage";
            this.cmenuEditImage.Text = "&Edit Image...";
            this.cmenuEditImage.Click += new System.EventHandler(this.cmenuEditImage_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // cmenuAddImage
            // 
            this.cmenuAddImage.Name = "cmenuAddImage";
            this.cmenuAddImage.Text = "Add &Images...";
            this.cmenuAddImage.Click += new System.EventHandler(this.cmenuAddImage_Click);
            // 
            // cmenuAddDirectory
            // 
            this.cmenuAddDirectory.Name = "cmenuAddDirectory";
            this.cmenuAddDirectory.Text = "Add &Directory...";
            this.cmenuAddDirectory.Click += new System.EventHandler(this.cmenuAddDirectory_Click);
            // 
            // cmenuImport
            // 
            this.cmenuImport.Name = "cmenuImport";
            this.cmenuImport.Text = "I&mport from Project Source Folder";
            this.cmenuImport.Click += new System.EventHandler(this.cmenuImport_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // cmenuRemoveImage
            // 
            this.cmenuRemoveImage.Name = "cmenuRemoveImage";
            this.cmenuRemoveImage.Text = "&Remove Image";
            this.cmenuRemoveImage.Click += new System.EventHandler(this.cmenuRemoveImage_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.cmenuDetailView,
            this.cmenuIconView});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // cmenuDetailView
            // 
            this.cmenuDetailView.Name = "cmenuDetailView";
            this.cmenuDetailView.Text = "&Details";
            this.cmenuDetailView.Click += new System.EventHandler(this.cmenuDetailsView_Click);
            // 
            // cmenuIconView
            // 
            this.cmenuIconView.Name = "cmenuIconView";
            this.cmenuIconView.Text = "&Icons";
            this.cmenuIconView.Click += new System.EventHandler(this.cmenuIconView_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            // 
            // cmenuStart
            // 
            this.cmenuStart.Name = "cmenuStart";
            this.cmenuStart.Text = "&Transform All Images";
            this.cmenuStart.Click += new System.EventHandler(this.cmenuStart_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // cmenuOpenInExternalApp
            // 
            this.cmenuOpenInExternalApp.Name = "cmenuOpenInExternalApp";
            this.cmenuOpenInExternalApp.Text = "Open in External Application";
            this.cmenuOpenInExternalApp.Click += new System.EventHandler(this.cmenuOpenInExternalApp_Click);
            // 
            // cmenuOpenFileLocation
            // 
            this.cmenuOpenFileLocation.Name = "cmenuOpenFileLocation";
            this.cmenuOpenFileLocation.Text = "Open File Location";
            this.cmenuOpenFileLocation.Click += new System.EventHandler(this.cmenuOpenFileLocation_Click);
            // 
            // toolStripSeparator16, toolStripSeparator25, toolStripSeparator30
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            // 
            // viewToolStripMenuItem1
            // 
            this.viewToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.detailsToolStripMenuItem,
            this.iconsToolStripMenuItem});
            this.viewToolStripMenuItem1.Name = "viewToolStripMenuItem1";
            this.viewToolStripMenuItem1.Text = "View";
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Text = "Details";
            // 
            // iconsToolStripMenuItem
            // 
            this.iconsToolStripMenuItem.Name = "iconsToolStripMenuItem";
            this.iconsToolStripMenuItem.Text = "Icons";
            // 
            // imagecmenu
            // 
            this.imagecmenu.Items.AddRange(new ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.imagecmenu.Name = "imagecmenu";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStripContainerMain);
            this.toolStripContainer1.Dock = DockStyle.Fill;
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            // 
            // toolStripContainerMain
            // 
            // 
            // toolStripContainerMain.ContentPanel
            // 
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.splitContainerProperties);
            this.toolStripContainerMain.Dock = DockStyle.Fill;
            this.toolStripContainerMain.Name = "toolStripContainerMain";
            // 
            // toolStripContainerMain.TopToolStripPanel
            // 
            this.toolStripContainerMain.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // splitContainerProperties
            // 
            this.splitContainerProperties.Dock = DockStyle.Fill;
            this.splitContainerProperties.Name = "splitContainerProperties";
            // 
            // splitContainerProperties.Panel1
            // 
            this.splitContainerProperties.Panel1.Controls.Add(this.propertyGrid);
            // 
            // splitContainerProperties.Panel2
            // 
            this.splitContainerProperties.Panel2.Controls.Add(this.splitContainerPreview);
            this.splitContainerProperties.Size = new System.Drawing.Size(1000, 600);
            this.splitContainerProperties.SplitterDistance = 330;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.propertyItemUpdated += new MIA.UserControls.ImageObjectPropertyGrid.PropertyItemUpdated(this.propertyGrid_propertyItemUpdated);
            this.propertyGrid.tabChanged += new MIA.UserControls.ImageObjectPropertyGrid.TabChanged(this.propertyGrid_tabChanged);
            // 
            // splitContainerPreview
            // 
            this.splitContainerPreview.Dock = DockStyle.Fill;
            this.splitContainerPreview.Name = "splitContainerPreview";
            // 
            // splitContainerPreview.Panel1
            // 
            this.splitContainerPreview.Panel1.Controls.Add(this.splitContainerResults);
            // 
            // splitContainerPreview.Panel2
            // 
            this.splitContainerPreview.Panel2.Controls.Add(this.splitContainerPreviewNotes);
            this.splitContainerPreview.Size = new System.Drawing.Size(666, 600);
            this.splitContainerPreview.SplitterDistance = 360;
            // 
            // splitContainerResults
            // 
            this.splitContainerResults.Dock = DockStyle.Fill;
            this.splitContainerResults.Name = "splitContainerResults";
            this.splitContainerResults.Orientation = Orientation.Horizontal;
            // 
            // splitContainerResults.Panel1
            // 
            this.splitContainerResults.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainerResults.Panel2
            // 
            this.splitContainerResults.Panel2.Controls.Add(this.tabControl2);
            this.splitContainerResults.Size = new System.Drawing.Size(360, 600);
            this.splitContainerResults.SplitterDistance = 360;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSourceList);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabSourceList
            // 
            this.tabSourceList.Controls.Add(this.listSource);
            this.tabSourceList.Name = "tabSourceList";
            this.tabSourceList.Text = "Source Images";
            this.tabSourceList.UseVisualStyleBackColor = true;
            // 
            // listSource
            // 
            this.listSource.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader9,
            this.columnHeader11});
            this.listSource.ContextMenuStrip = this.cmenu;
            this.listSource.Dock = DockStyle.Fill;
            this.listSource.FullRowSelect = true;
            this.listSource.HideSelection = false;
            this.listSource.MultiSelect = false;
            this.listSource.Name = "listSource";
            this.listSource.UseCompatibleStateImageBehavior = false;
            this.listSource.View = View.Details;
            this.listSource.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listSource_ItemSelectionChanged);
            this.listSource.SelectedIndexChanged += new System.EventHandler(this.listSource_SelectedIndexChanged);
            this.listSource.Click += new System.EventHandler(this.listSource_Click);
            this.listSource.DoubleClick += new System.EventHandler(this.listSource_DoubleClick);
            this.listSource.Leave += new System.EventHandler(this.listSource_Leave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 140;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Height";
            this.columnHeader2.Width = 50;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Width";
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 20;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Path";
            this.columnHeader9.Width = 200;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Destination";
            this.columnHeader11.Width = 200;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabDestList);
            this.tabControl2.Dock = DockStyle.Fill;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            // 
            // tabDestList
            // 
            this.tabDestList.Controls.Add(this.listDest);
            this.tabDestList.Name = "tabDestList";
            this.tabDestList.Text = "Results";
            this.tabDestList.UseVisualStyleBackColor = true;
            // 
            // listDest
            // 
            this.listDest.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader12});
            this.listDest.Dock = DockStyle.Fill;
            this.listDest.FullRowSelect = true;
            this.listDest.HideSelection = false;
            this.listDest.MultiSelect = false;
            this.listDest.Name = "listDest";
            this.listDest.UseCompatibleStateImageBehavior = false;
            this.listDest.View = View.Details;
            this.listDest.SelectedIndexChanged += new System.EventHandler(this.listDest_SelectedIndexChanged);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Name";
            this.columnHeader5.Width = 140;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Width";
            this.columnHeader6.Width = 50;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Height";
            this.columnHeader7.Width = 50;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Aspect Ratio";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Destination";
            this.columnHeader12.Width = 200;
            // 
            // splitContainerPreviewNotes
            // 
            this.splitContainerPreviewNotes.Dock = DockStyle.Fill;
            this.splitContainerPreviewNotes.Name = "splitContainerPreviewNotes";
            this.splitContainerPreviewNotes.Orientation = Orientation.Horizontal;
            // 
            // splitContainerPreviewNotes.Panel1
            // 
            this.splitContainerPreviewNotes.Panel1.Controls.Add(this.picOR);
            // 
            // splitContainerPreviewNotes.Panel2
            // 
            this.splitContainerPreviewNotes.Panel2.Controls.Add(this.tabControl3);
            this.splitContainerPreviewNotes.Size = new System.Drawing.Size(300, 600);
            this.splitContainerPreviewNotes.SplitterDistance = 400;
            // 
            // picOR
            // 
            this.picOR.ContextMenuStrip = this.imagecmenu;
            this.picOR.Dock = DockStyle.Fill;
            this.picOR.Image = null;
            this.picOR.LabelText = "Preview";
            this.picOR.Name = "picOR";
            this.picOR.ShowBorder = false;
            this.picOR.ShowLabel = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage1);
            this.tabControl3.Controls.Add(this.tabPage2);
            this.tabControl3.Dock = DockStyle.Fill;
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Project Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtProjectDetails);
            this.splitContainer1.SplitterDistance = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Text = "Project details:";
            // 
            // txtProjectDetails
            // 
            this.txtProjectDetails.Dock = DockStyle.Fill;
            this.txtProjectDetails.Multiline = true;
            this.txtProjectDetails.Name = "txtProjectDetails";
            this.txtProjectDetails.ScrollBars = ScrollBars.Vertical;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Notes";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.FixedPanel = FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.txtProjectDetails2);
            this.splitContainer2.SplitterDistance = 25;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Text = "Notes:";
            // 
            // txtProjectDetails2
            // 
            this.txtProjectDetails2.Dock = DockStyle.Fill;
            this.txtProjectDetails2.Multiline = true;
            this.txtProjectDetails2.Name = "txtProjectDetails2";
            this.txtProjectDetails2.ScrollBars = ScrollBars.Vertical;
            // 
            // FrmMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.toolStripContainer1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MIA";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.DragDrop += new DragEventHandler(this.FrmMain_DragDrop);
            this.DragEnter += new DragEventHandler(this.FrmMain_DragEnter);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmenu.ResumeLayout(false);
            this.imagecmenu.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStripContainerMain.ContentPanel.ResumeLayout(false);
            this.toolStripContainerMain.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainerMain.TopToolStripPanel.PerformLayout();
            this.toolStripContainerMain.ResumeLayout(false);
            this.toolStripContainerMain.PerformLayout();
            this.splitContainerProperties.Panel1.ResumeLayout(false);
            this.splitContainerProperties.Panel2.ResumeLayout(false);
            this.splitContainerProperties.ResumeLayout(false);
            this.splitContainerPreview.Panel1.ResumeLayout(false);
            this.splitContainerPreview.Panel2.ResumeLayout(false);
            this.splitContainerPreview.ResumeLayout(false);
            this.splitContainerResults.Panel1.ResumeLayout(false);
            this.splitContainerResults.Panel2.ResumeLayout(false);
            this.splitContainerResults.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabSourceList.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabDestList.ResumeLayout(false);
            this.splitContainerPreviewNotes.Panel1.ResumeLayout(false);
            this.splitContainerPreviewNotes.Panel2.ResumeLayout(false);
            this.splitContainerPreviewNotes.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
