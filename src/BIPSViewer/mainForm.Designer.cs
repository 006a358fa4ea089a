using System.Windows.Forms;

namespace BIPSViewer
{
    partial class mainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openBipFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.propertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.savePointDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.depthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.projectImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.coreImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCoreInternalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.rotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.automaticRotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.automaticScrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDotByDot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHalf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSmall = new System.Windows.Forms.ToolStripMenuItem();
            this.speedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brightnessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.darknessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.updateFileListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordDepthOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bothDepthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustDepthOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordElevationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.backgroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.showdataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCuttinglineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showcommentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.showDiscontinuityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strikeDipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dipDirDipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strikeDipRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.displayPixelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mmpixelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pixelpixelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.monitorSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gammaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gammaOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.set1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.set2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.set3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.set4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.set5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.set6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlsPanel = new System.Windows.Forms.Panel();
            this.showCoreInternalcheckBox = new System.Windows.Forms.CheckBox();
            this.showFileDetailButton = new System.Windows.Forms.Button();
            this.fileListBox = new System.Windows.Forms.ListBox();
            this.folderListBox = new System.Windows.Forms.ListBox();
            this.driveComboBox = new System.Windows.Forms.ComboBox();
            this.pointSaveButton = new System.Windows.Forms.Button();
            this.pointRestButton = new System.Windows.Forms.Button();
            this.loc2ValueLabel = new System.Windows.Forms.Label();
            this.loc1ValueLabel = new System.Windows.Forms.Label();
            this.loc2TitleLabel = new System.Windows.Forms.Label();
            this.loc1TitleLabel = new System.Windows.Forms.Label();
            this.informationGroupBox = new System.Windows.Forms.GroupBox();
            this.depthValueLabel = new System.Windows.Forms.Label();
            this.timeValueLabel = new System.Windows.Forms.Label();
            this.dateValueLabel = new System.Windows.Forms.Label();
            this.boringValueLabel = new System.Windows.Forms.Label();
            this.localityValueLabel = new System.Windows.Forms.Label();
            this.blueValueLabel = new System.Windows.Forms.Label();
            this.blueTitleLabel = new System.Windows.Forms.Label();
            this.greenValueLabel = new System.Windows.Forms.Label();
            this.greenTitleLabel = new System.Windows.Forms.Label();
            this.redValueLabel = new System.Windows.Forms.Label();
            this.redTitleLabel = new System.Windows.Forms.Label();
            this.depthTitleLabel = new System.Windows.Forms.Label();
            this.timeTitleLabel = new System.Windows.Forms.Label();
            this.dateTitleLabel = new System.Windows.Forms.Label();
            this.boringTitleLabel = new System.Windows.Forms.Label();
            this.localityTitleLabel = new System.Windows.Forms.Label();
            this.rotateLeftButton = new System.Windows.Forms.Button();
            this.rotateRightButton = new System.Windows.Forms.Button();
            this.showCoreCheckBox = new System.Windows.Forms.CheckBox();
            this.showProjectCheckBox = new System.Windows.Forms.CheckBox();
            this.zoomOutButton = new System.Windows.Forms.Button();
            this.zoomInButton = new System.Windows.Forms.Button();
            this.openBidButton = new System.Windows.Forms.Button();
            this.openBipButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.fileListPanel = new System.Windows.Forms.Panel();
            this.fileDataGridView = new System.Windows.Forms.DataGridView();
            this.fileNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.boringColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.depthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewSplitter = new System.Windows.Forms.Splitter();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.corePImagePictureBox = new System.Windows.Forms.PictureBox();
            this.horzScrollBar = new System.Windows.Forms.HScrollBar();
            this.vertScrollBar = new System.Windows.Forms.VScrollBar();
            this.mainPictureBox = new System.Windows.Forms.PictureBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.vsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.autoScrollTimer = new System.Windows.Forms.Timer(this.components);
            this.rotationTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.previousToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.nextToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.topToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.depthToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showDataContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showWidthContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCuttinglineContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCommentContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuStrip.SuspendLayout();
            this.controlsPanel.SuspendLayout();
            this.informationGroupBox.SuspendLayout();
            this.fileListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileDataGridView)).BeginInit();
            this.imagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.corePImagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPictureBox)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
            this.mainMenuStrip.Name = "mainMenuStrip";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openBipFileToolStripMenuItem,
            this.openDataFileToolStripMenuItem,
            this.toolStripMenuItem2,
            this.propertyToolStripMenuItem,
            this.toolStripMenuItem1,
            this.savePointDataToolStripMenuItem,
            this.saveImageToolStripMenuItem,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            resources.ApplyResources(this.fileFToolStripMenuItem, "fileFToolStripMenuItem");
            // 
            // openBipFileToolStripMenuItem
            // 
            resources.ApplyResources(this.openBipFileToolStripMenuItem, "openBipFileToolStripMenuItem");
            this.openBipFileToolStripMenuItem.Name = "openBipFileToolStripMenuItem";
            this.openBipFileToolStripMenuItem.Click += new System.EventHandler(this.openBipFileToolStripMenuItem_Click);
            // 
            // openDataFileToolStripMenuItem
            // 
            resources.ApplyResources(this.openDataFileToolStripMenuItem, "openDataFileToolStripMenuItem");
            this.openDataFileToolStripMenuItem.Name = "openDataFileToolStripMenuItem";
            this.openDataFileToolStripMenuItem.Click += new System.EventHandler(this.openDataFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // propertyToolStripMenuItem
            // 
            resources.ApplyResources(this.propertyToolStripMenuItem, "propertyToolStripMenuItem");
            this.propertyToolStripMenuItem.Name = "propertyToolStripMenuItem";
            this.propertyToolStripMenuItem.Click += new System.EventHandler(this.propertyToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // savePointDataToolStripMenuItem
            // 
            resources.ApplyResources(this.savePointDataToolStripMenuItem, "savePointDataToolStripMenuItem");
            this.savePointDataToolStripMenuItem.Name = "savePointDataToolStripMenuItem";
            this.savePointDataToolStripMenuItem.Click += new System.EventHandler(this.savePointDataToolStripMenuItem_Click);
            // 
            // saveImageToolStripMenuItem
            // 
            this.saveImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripMenuItem1,
            this.mToolStripMenuItem});
            resources.ApplyResources(this.saveImageToolStripMenuItem, "saveImageToolStripMenuItem");
            this.saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
            // 
            // mToolStripMenuItem1
            // 
            this.mToolStripMenuItem1.Name = "mToolStripMenuItem1";
            resources.ApplyResources(this.mToolStripMenuItem1, "mToolStripMenuItem1");
            this.mToolStripMenuItem1.Click += new System.EventHandler(this.saveImageToolStripMenuItem2_Click);
            // 
            // mToolStripMenuItem
            // 
            this.mToolStripMenuItem.Name = "mToolStripMenuItem";
            resources.ApplyResources(this.mToolStripMenuItem, "mToolStripMenuItem");
            this.mToolStripMenuItem.Click += new System.EventHandler(this.saveImageToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripMenuItem,
            this.nextToolStripMenuItem,
            this.topToolStripMenuItem,
            this.bottomToolStripMenuItem,
            this.depthToolStripMenuItem,
            this.toolStripSeparator1,
            this.projectImageToolStripMenuItem,
            this.coreImageToolStripMenuItem,
            this.showCoreInternalToolStripMenuItem,
            this.toolStripMenuItem4,
            this.rotationToolStripMenuItem,
            this.automaticRotationToolStripMenuItem,
            this.toolStripMenuItem5,
            this.automaticScrollToolStripMenuItem,
            this.toolStripMenuItem6,
            this.zoomToolStripMenuItem,
            this.speedToolStripMenuItem,
            this.brightToolStripMenuItem,
            this.toolStripMenuItem7,
            this.updateFileListToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            // 
            // previousToolStripMenuItem
            // 
            resources.ApplyResources(this.previousToolStripMenuItem, "previousToolStripMenuItem");
            this.previousToolStripMenuItem.Name = "previousToolStripMenuItem";
            this.previousToolStripMenuItem.Click += new System.EventHandler(this.previousToolStripMenuItem_Click);
            // 
            // nextToolStripMenuItem
            // 
            resources.ApplyResources(this.nextToolStripMenuItem, "nextToolStripMenuItem");
            this.nextToolStripMenuItem.Name = "nextToolStripMenuItem";
            this.nextToolStripMenuItem.Click += new System.EventHandler(this.nextToolStripMenuItem_Click);
            // 
            // topToolStripMenuItem
            // 
            resources.ApplyResources(this.topToolStripMenuItem, "topToolStripMenuItem");
            this.topToolStripMenuItem.Name = "topToolStripMenuItem";
            this.topToolStripMenuItem.Click += new System.EventHandler(this.topToolStripMenuItem_Click);
            // 
            // bottomToolStripMenuItem
            // 
            resources.ApplyResources(this.bottomToolStripMenuItem, "bottomToolStripMenuItem");
            this.bottomToolStripMenuItem.Name = "bottomToolStripMenuItem";
            this.bottomToolStripMenuItem.Click += new System.EventHandler(this.bottomToolStripMenuItem_Click);
            // 
            // depthToolStripMenuItem
            // 
            resources.ApplyResources(this.depthToolStripMenuItem, "depthToolStripMenuItem");
            this.depthToolStripMenuItem.Name = "depthToolStripMenuItem";
            this.depthToolStripMenuItem.Click += new System.EventHandler(this.depthToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // projectImageToolStripMenuItem
            // 
            this.projectImageToolStripMenuItem.Checked = true;
            this.projectImageToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.projectImageToolStripMenuItem, "projectImageToolStripMenuItem");
            this.projectImageToolStripMenuItem.Name = "projectImageToolStripMenuItem";
            this.projectImageToolStripMenuItem.Click += new System.EventHandler(this.projectImageToolStripMenuItem_Click);
            // 
            // coreImageToolStripMenuItem
            // 
            resources.ApplyResources(this.coreImageToolStripMenuItem, "coreImageToolStripMenuItem");
            this.coreImageToolStripMenuItem.Name = "coreImageToolStripMenuItem";
            this.coreImageToolStripMenuItem.Click += new System.EventHandler(this.coreImageToolStripMenuItem_Click);
            // 
            // showCoreInternalToolStripMenuItem
            // 
            resources.ApplyResources(this.showCoreInternalToolStripMenuItem, "showCoreInternalToolStripMenuItem");
            this.showCoreInternalToolStripMenuItem.Name = "showCoreInternalToolStripMenuItem";
            this.showCoreInternalToolStripMenuItem.Click += new System.EventHandler(this.showCoreInternalToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // rotationToolStripMenuItem
            // 
            resources.ApplyResources(this.rotationToolStripMenuItem, "rotationToolStripMenuItem");
            this.rotationToolStripMenuItem.Name = "rotationToolStripMenuItem";
            this.rotationToolStripMenuItem.Click += new System.EventHandler(this.rotationToolStripMenuItem_Click);
            // 
            // automaticRotationToolStripMenuItem
            // 
            resources.ApplyResources(this.automaticRotationToolStripMenuItem, "automaticRotationToolStripMenuItem");
            this.automaticRotationToolStripMenuItem.Name = "automaticRotationToolStripMenuItem";
            this.automaticRotationToolStripMenuItem.Click += new System.EventHandler(this.automaticRotationToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // automaticScrollToolStripMenuItem
            // 
            resources.ApplyResources(this.automaticScrollToolStripMenuItem, "automaticScrollToolStripMenuItem");
            this.automaticScrollToolStripMenuItem.Name = "automaticScrollToolStripMenuItem";
            this.automaticScrollToolStripMenuItem.Click += new System.EventHandler(this.automaticScrollToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBig,
            this.toolStripMenuItemDotByDot,
            this.toolStripMenuItemHalf,
            this.toolStripMenuItemSmall});
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            resources.ApplyResources(this.zoomToolStripMenuItem, "zoomToolStripMenuItem");
            // 
            // toolStripMenuItemBig
            // 
            resources.ApplyResources(this.toolStripMenuItemBig, "toolStripMenuItemBig");
            this.toolStripMenuItemBig.Name = "toolStripMenuItemBig";
            this.toolStripMenuItemBig.Click += new System.EventHandler(this.toolStripMenuItemBig_Click);
            // 
            // toolStripMenuItemDotByDot
            // 
            this.toolStripMenuItemDotByDot.Checked = true;
            this.toolStripMenuItemDotByDot.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.toolStripMenuItemDotByDot, "toolStripMenuItemDotByDot");
            this.toolStripMenuItemDotByDot.Name = "toolStripMenuItemDotByDot";
            this.toolStripMenuItemDotByDot.Click += new System.EventHandler(this.toolStripMenuItemDotByDot_Click);
            // 
            // toolStripMenuItemHalf
            // 
            resources.ApplyResources(this.toolStripMenuItemHalf, "toolStripMenuItemHalf");
            this.toolStripMenuItemHalf.Name = "toolStripMenuItemHalf";
            this.toolStripMenuItemHalf.Click += new System.EventHandler(this.toolStripMenuItemHalf_Click);
            // 
            // toolStripMenuItemSmall
            // 
            resources.ApplyResources(this.toolStripMenuItemSmall, "toolStripMenuItemSmall");
            this.toolStripMenuItemSmall.Name = "toolStripMenuItemSmall";
            this.toolStripMenuItemSmall.Click += new System.EventHandler(this.toolStripMenuItemSmall_Click);
            // 
            // speedToolStripMenuItem
            // 
            this.speedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fastToolStripMenuItem,
            this.normalToolStripMenuItem,
            this.slowToolStripMenuItem});
            this.speedToolStripMenuItem.Name = "speedToolStripMenuItem";
            resources.ApplyResources(this.speedToolStripMenuItem, "speedToolStripMenuItem");
            // 
            // fastToolStripMenuItem
            // 
            resources.ApplyResources(this.fastToolStripMenuItem, "fastToolStripMenuItem");
            this.fastToolStripMenuItem.Name = "fastToolStripMenuItem";
            this.fastToolStripMenuItem.Click += new System.EventHandler(this.fastToolStripMenuItem_Click);
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Checked = true;
            this.normalToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.normalToolStripMenuItem, "normalToolStripMenuItem");
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
            // 
            // slowToolStripMenuItem
            // 
            resources.ApplyResources(this.slowToolStripMenuItem, "slowToolStripMenuItem");
            this.slowToolStripMenuItem.Name = "slowToolStripMenuItem";
            this.slowToolStripMenuItem.Click += new System.EventHandler(this.slowToolStripMenuItem_Click);
            // 
            // brightToolStripMenuItem
            // 
            this.brightToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.brightnessToolStripMenuItem,
            this.defaultToolStripMenuItem,
            this.darknessToolStripMenuItem});
            this.brightToolStripMenuItem.Name = "brightToolStripMenuItem";
            resources.ApplyResources(this.brightToolStripMenuItem, "brightToolStripMenuItem");
            // 
            // brightnessToolStripMenuItem
            // 
            resources.ApplyResources(this.brightnessToolStripMenuItem, "brightnessToolStripMenuItem");
            this.brightnessToolStripMenuItem.Name = "brightnessToolStripMenuItem";
            this.brightnessToolStripMenuItem.Click += new System.EventHandler(this.brightnessToolStripMenuItem_Click);
            // 
            // defaultToolStripMenuItem
            // 
            resources.ApplyResources(this.defaultToolStripMenuItem, "defaultToolStripMenuItem");
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
            // 
            // darknessToolStripMenuItem
            // 
            resources.ApplyResources(this.darknessToolStripMenuItem, "darknessToolStripMenuItem");
            this.darknessToolStripMenuItem.Name = "darknessToolStripMenuItem";
            this.darknessToolStripMenuItem.Click += new System.EventHandler(this.darknessToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // updateFileListToolStripMenuItem
            // 
            this.updateFileListToolStripMenuItem.Name = "updateFileListToolStripMenuItem";
            resources.ApplyResources(this.updateFileListToolStripMenuItem, "updateFileListToolStripMenuItem");
            this.updateFileListToolStripMenuItem.Click += new System.EventHandler(this.updateFileListToolStripMenuItem_Click);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recordDepthOnlyToolStripMenuItem,
            this.bothDepthToolStripMenuItem,
            this.adjustDepthOnlyToolStripMenuItem,
            this.recordElevationToolStripMenuItem,
            this.toolStripMenuItem12,
            this.backgroundColorToolStripMenuItem,
            this.toolStripMenuItem13,
            this.showdataToolStripMenuItem,
            this.showWidthToolStripMenuItem,
            this.showCuttinglineToolStripMenuItem,
            this.showcommentToolStripMenuItem,
            this.toolStripMenuItem14,
            this.showDiscontinuityToolStripMenuItem,
            this.toolStripMenuItem15,
            this.displayPixelToolStripMenuItem,
            this.toolStripMenuItem16,
            this.monitorSettingToolStripMenuItem});
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            resources.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
            // 
            // recordDepthOnlyToolStripMenuItem
            // 
            this.recordDepthOnlyToolStripMenuItem.Checked = true;
            this.recordDepthOnlyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.recordDepthOnlyToolStripMenuItem.Name = "recordDepthOnlyToolStripMenuItem";
            resources.ApplyResources(this.recordDepthOnlyToolStripMenuItem, "recordDepthOnlyToolStripMenuItem");
            this.recordDepthOnlyToolStripMenuItem.Click += new System.EventHandler(this.recordDepthOnlyToolStripMenuItem_Click);
            // 
            // bothDepthToolStripMenuItem
            // 
            this.bothDepthToolStripMenuItem.Name = "bothDepthToolStripMenuItem";
            resources.ApplyResources(this.bothDepthToolStripMenuItem, "bothDepthToolStripMenuItem");
            this.bothDepthToolStripMenuItem.Click += new System.EventHandler(this.bothDepthToolStripMenuItem_Click);
            // 
            // adjustDepthOnlyToolStripMenuItem
            // 
            this.adjustDepthOnlyToolStripMenuItem.Name = "adjustDepthOnlyToolStripMenuItem";
            resources.ApplyResources(this.adjustDepthOnlyToolStripMenuItem, "adjustDepthOnlyToolStripMenuItem");
            this.adjustDepthOnlyToolStripMenuItem.Click += new System.EventHandler(this.adjustDepthOnlyToolStripMenuItem_Click);
            // 
            // recordElevationToolStripMenuItem
            // 
            this.recordElevationToolStripMenuItem.Name = "recordElevationToolStripMenuItem";
            resources.ApplyResources(this.recordElevationToolStripMenuItem, "recordElevationToolStripMenuItem");
            this.recordElevationToolStripMenuItem.Click += new System.EventHandler(this.recordElevationToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
            // 
            // backgroundColorToolStripMenuItem
            // 
            this.backgroundColorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grayToolStripMenuItem,
            this.whiteToolStripMenuItem,
            this.blackToolStripMenuItem});
            this.backgroundColorToolStripMenuItem.Name = "backgroundColorToolStripMenuItem";
            resources.ApplyResources(this.backgroundColorToolStripMenuItem, "backgroundColorToolStripMenuItem");
            // 
            // grayToolStripMenuItem
            // 
            this.grayToolStripMenuItem.Checked = true;
            this.grayToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.grayToolStripMenuItem.Name = "grayToolStripMenuItem";
            resources.ApplyResources(this.grayToolStripMenuItem, "grayToolStripMenuItem");
            this.grayToolStripMenuItem.Click += new System.EventHandler(this.grayToolStripMenuItem_Click);
            // 
            // whiteToolStripMenuItem
            // 
            this.whiteToolStripMenuItem.Name = "whiteToolStripMenuItem";
            resources.ApplyResources(this.whiteToolStripMenuItem, "whiteToolStripMenuItem");
            this.whiteToolStripMenuItem.Click += new System.EventHandler(this.whiteToolStripMenuItem_Click);
            // 
            // blackToolStripMenuItem
            // 
            this.blackToolStripMenuItem.Name = "blackToolStripMenuItem";
            resources.ApplyResources(this.blackToolStripMenuItem, "blackToolStripMenuItem");
            this.blackToolStripMenuItem.Click += new System.EventHandler(this.blackToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            resources.ApplyResources(this.toolStripMenuItem13, "toolStripMenuItem13");
            // 
            // showdataToolStripMenuItem
            // 
            this.showdataToolStripMenuItem.Checked = true;
            this.showdataToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showdataToolStripMenuItem.Name = "showdataToolStripMenuItem";
            resources.ApplyResources(this.showdataToolStripMenuItem, "showdataToolStripMenuItem");
            this.showdataToolStripMenuItem.Click += new System.EventHandler(this.showdataToolStripMenuItem_Click);
            // 
            // showWidthToolStripMenuItem
            // 
            this.showWidthToolStripMenuItem.Checked = true;
            this.showWidthToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showWidthToolStripMenuItem.Name = "showWidthToolStripMenuItem";
            resources.ApplyResources(this.showWidthToolStripMenuItem, "showWidthToolStripMenuItem");
            this.showWidthToolStripMenuItem.Click += new System.EventHandler(this.showWidthToolStripMenuItem_Click);
            // 
            // showCuttinglineToolStripMenuItem
            // 
            this.showCuttinglineToolStripMenuItem.Name = "showCuttinglineToolStripMenuItem";
            resources.ApplyResources(this.showCuttinglineToolStripMenuItem, "showCuttinglineToolStripMenuItem");
            this.showCuttinglineToolStripMenuItem.Click += new System.EventHandler(this.showCuttinglineToolStripMenuItem_Click);
            // 
            // showcommentToolStripMenuItem
            // 
            this.showcommentToolStripMenuItem.Checked = true;
            this.showcommentToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showcommentToolStripMenuItem.Name = "showcommentToolStripMenuItem";
            resources.ApplyResources(this.showcommentToolStripMenuItem, "showcommentToolStripMenuItem");
            this.showcommentToolStripMenuItem.Click += new System.EventHandler(this.showcommentToolStripMenuItem_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            resources.ApplyResources(this.toolStripMenuItem14, "toolStripMenuItem14");
            // 
            // showDiscontinuityToolStripMenuItem
            // 
            this.showDiscontinuityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.strikeDipToolStripMenuItem,
            this.dipDirDipToolStripMenuItem,
            this.strikeDipRightToolStripMenuItem});
            this.showDiscontinuityToolStripMenuItem.Name = "showDiscontinuityToolStripMenuItem";
            resources.ApplyResources(this.showDiscontinuityToolStripMenuItem, "showDiscontinuityToolStripMenuItem");
            // 
            // strikeDipToolStripMenuItem
            // 
            this.strikeDipToolStripMenuItem.Checked = true;
            this.strikeDipToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.strikeDipToolStripMenuItem.Name = "strikeDipToolStripMenuItem";
            resources.ApplyResources(this.strikeDipToolStripMenuItem, "strikeDipToolStripMenuItem");
            this.strikeDipToolStripMenuItem.Click += new System.EventHandler(this.strikeDipToolStripMenuItem_Click);
            // 
            // dipDirDipToolStripMenuItem
            // 
            this.dipDirDipToolStripMenuItem.Name = "dipDirDipToolStripMenuItem";
            resources.ApplyResources(this.dipDirDipToolStripMenuItem, "dipDirDipToolStripMenuItem");
            this.dipDirDipToolStripMenuItem.Click += new System.EventHandler(this.dipDirDipToolStripMenuItem_Click);
            // 
            // strikeDipRightToolStripMenuItem
            // 
            this.strikeDipRightToolStripMenuItem.Name = "strikeDipRightToolStripMenuItem";
            resources.ApplyResources(this.strikeDipRightToolStripMenuItem, "strikeDipRightToolStripMenuItem");
            this.strikeDipRightToolStripMenuItem.Click += new System.EventHandler(this.strikeDipRightToolStripMenuItem_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            resources.ApplyResources(this.toolStripMenuItem15, "toolStripMenuItem15");
            // 
            // displayPixelToolStripMenuItem
            // 
            this.displayPixelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmpixelToolStripMenuItem,
            this.pixelpixelToolStripMenuItem});
            this.displayPixelToolStripMenuItem.Name = "displayPixelToolStripMenuItem";
            resources.ApplyResources(this.displayPixelToolStripMenuItem, "displayPixelToolStripMenuItem");
            // 
            // mmpixelToolStripMenuItem
            // 
            this.mmpixelToolStripMenuItem.Name = "mmpixelToolStripMenuItem";
            resources.ApplyResources(this.mmpixelToolStripMenuItem, "mmpixelToolStripMenuItem");
            this.mmpixelToolStripMenuItem.Click += new System.EventHandler(this.mmpixelToolStripMenuItem_Click);
            // 
            // pixelpixelToolStripMenuItem
            // 
            this.pixelpixelToolStripMenuItem.Checked = true;
            this.pixelpixelToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pixelpixelToolStripMenuItem.Name = "pixelpixelToolStripMenuItem";
            resources.ApplyResources(this.pixelpixelToolStripMenuItem, "pixelpixelToolStripMenuItem");
            this.pixelpixelToolStripMenuItem.Click += new System.EventHandler(this.pixelpixelToolStripMenuItem_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            resources.ApplyResources(this.toolStripMenuItem16, "toolStripMenuItem16");
            // 
            // monitorSettingToolStripMenuItem
            // 
            this.monitorSettingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gammaToolStripMenuItem,
            this.toolStripMenuItem17,
            this.noneToolStripMenuItem,
            this.gammaOnlyToolStripMenuItem,
            this.set1ToolStripMenuItem,
            this.set2ToolStripMenuItem,
            this.set3ToolStripMenuItem,
            this.set4ToolStripMenuItem,
            this.set5ToolStripMenuItem,
            this.set6ToolStripMenuItem});
            this.monitorSettingToolStripMenuItem.Name = "monitorSettingToolStripMenuItem";
            resources.ApplyResources(this.monitorSettingToolStripMenuItem, "monitorSettingToolStripMenuItem");
            // 
            // gammaToolStripMenuItem
            // 
            this.gammaToolStripMenuItem.Name = "gammaToolStripMenuItem";
            resources.ApplyResources(this.gammaToolStripMenuItem, "gammaToolStripMenuItem");
            this.gammaToolStripMenuItem.Click += new System.EventHandler(this.gammaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            resources.ApplyResources(this.toolStripMenuItem17, "toolStripMenuItem17");
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Checked = true;
            this.noneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            resources.ApplyResources(this.noneToolStripMenuItem, "noneToolStripMenuItem");
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);
            // 
            // gammaOnlyToolStripMenuItem
            // 
            this.gammaOnlyToolStripMenuItem.Name = "gammaOnlyToolStripMenuItem";
            resources.ApplyResources(this.gammaOnlyToolStripMenuItem, "gammaOnlyToolStripMenuItem");
            this.gammaOnlyToolStripMenuItem.Click += new System.EventHandler(this.gammaOnlyToolStripMenuItem_Click);
            // 
            // set1ToolStripMenuItem
            // 
            this.set1ToolStripMenuItem.Name = "set1ToolStripMenuItem";
            resources.ApplyResources(this.set1ToolStripMenuItem, "set1ToolStripMenuItem");
            this.set1ToolStripMenuItem.Click += new System.EventHandler(this.set1ToolStripMenuItem_Click);
            // 
            // set2ToolStripMenuItem
            // 
            this.set2ToolStripMenuItem.Name = "set2ToolStripMenuItem";
            resources.ApplyResources(this.set2ToolStripMenuItem, "set2ToolStripMenuItem");
            this.set2ToolStripMenuItem.Click += new System.EventHandler(this.set2ToolStripMenuItem_Click);
            // 
            // set3ToolStripMenuItem
            // 
            this.set3ToolStripMenuItem.Name = "set3ToolStripMenuItem";
            resources.ApplyResources(this.set3ToolStripMenuItem, "set3ToolStripMenuItem");
            this.set3ToolStripMenuItem.Click += new System.EventHandler(this.set3ToolStripMenuItem_Click);
            // 
            // set4ToolStripMenuItem
            // 
            this.set4ToolStripMenuItem.Name = "set4ToolStripMenuItem";
            resources.ApplyResources(this.set4ToolStripMenuItem, "set4ToolStripMenuItem");
            this.set4ToolStripMenuItem.Click += new System.EventHandler(this.set4ToolStripMenuItem_Click);
            // 
            // set5ToolStripMenuItem
            // 
            this.set5ToolStripMenuItem.Name = "set5ToolStripMenuItem";
            resources.ApplyResources(this.set5ToolStripMenuItem, "set5ToolStripMenuItem");
            this.set5ToolStripMenuItem.Click += new System.EventHandler(this.set5ToolStripMenuItem_Click);
            // 
            // set6ToolStripMenuItem
            // 
            this.set6ToolStripMenuItem.Name = "set6ToolStripMenuItem";
            resources.ApplyResources(this.set6ToolStripMenuItem, "set6ToolStripMenuItem");
            this.set6ToolStripMenuItem.Click += new System.EventHandler(this.set6ToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.toolStripMenuItem18,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            resources.ApplyResources(this.toolStripMenuItem18, "toolStripMenuItem18");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // controlsPanel
            // 
            this.controlsPanel.Controls.Add(this.showCoreInternalcheckBox);
            this.controlsPanel.Controls.Add(this.showFileDetailButton);
            this.controlsPanel.Controls.Add(this.fileListBox);
            this.controlsPanel.Controls.Add(this.folderListBox);
            this.controlsPanel.Controls.Add(this.driveComboBox);
            this.controlsPanel.Controls.Add(this.pointSaveButton);
            this.controlsPanel.Controls.Add(this.pointRestButton);
            this.controlsPanel.Controls.Add(this.loc2ValueLabel);
            this.controlsPanel.Controls.Add(this.loc1ValueLabel);
            this.controlsPanel.Controls.Add(this.loc2TitleLabel);
            this.controlsPanel.Controls.Add(this.loc1TitleLabel);
            this.controlsPanel.Controls.Add(this.informationGroupBox);
            this.controlsPanel.Controls.Add(this.rotateLeftButton);
            this.controlsPanel.Controls.Add(this.rotateRightButton);
            this.controlsPanel.Controls.Add(this.showCoreCheckBox);
            this.controlsPanel.Controls.Add(this.showProjectCheckBox);
            this.controlsPanel.Controls.Add(this.zoomOutButton);
            this.controlsPanel.Controls.Add(this.zoomInButton);
            this.controlsPanel.Controls.Add(this.openBidButton);
            this.controlsPanel.Controls.Add(this.openBipButton);
            this.controlsPanel.Controls.Add(this.exitButton);
            resources.ApplyResources(this.controlsPanel, "controlsPanel");
            this.controlsPanel.Name = "controlsPanel";
            // 
            // showCoreInternalcheckBox
            // 
            resources.ApplyResources(this.showCoreInternalcheckBox, "showCoreInternalcheckBox");
            this.showCoreInternalcheckBox.Name = "showCoreInternalcheckBox";
            this.showCoreInternalcheckBox.TabStop = false;
            this.showCoreInternalcheckBox.UseVisualStyleBackColor = true;
            this.showCoreInternalcheckBox.Click += new System.EventHandler(this.showCoreInternalToolStripMenuItem_Click);
            // 
            // showFileDetailButton
            // 
            resources.ApplyResources(this.showFileDetailButton, "showFileDetailButton");
            this.showFileDetailButton.Name = "showFileDetailButton";
            this.showFileDetailButton.TabStop = false;
            this.showFileDetailButton.UseVisualStyleBackColor = true;
            this.showFileDetailButton.Click += new System.EventHandler(this.showFileDetailButton_Click);
            // 
            // fileListBox
            // 
            this.fileListBox.FormattingEnabled = true;
            resources.ApplyResources(this.fileListBox, "fileListBox");
            this.fileListBox.Name = "fileListBox";
            this.fileListBox.Sorted = true;
            this.fileListBox.SelectedIndexChanged += new System.EventHandler(this.fileListBox_SelectedIndexChanged);
            this.fileListBox.DoubleClick += new System.EventHandler(this.fileListBox_DoubleClick);
            // 
            // folderListBox
            // 
            resources.ApplyResources(this.folderListBox, "folderListBox");
            this.folderListBox.Name = "folderListBox";
            this.folderListBox.Sorted = true;
            this.folderListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.folderListBox_DrawItem);
            this.folderListBox.SelectedIndexChanged += new System.EventHandler(this.folderListBox_SelectedIndexChanged);
            // 
            // driveComboBox
            // 
            this.driveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.driveComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.driveComboBox, "driveComboBox");
            this.driveComboBox.Name = "driveComboBox";
            this.driveComboBox.Sorted = true;
            this.driveComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.driveComboBox_DrawItem);
            this.driveComboBox.SelectedIndexChanged += new System.EventHandler(this.driveComboBox_SelectedIndexChanged);
            // 
            // pointSaveButton
            // 
            resources.ApplyResources(this.pointSaveButton, "pointSaveButton");
            this.pointSaveButton.Name = "pointSaveButton";
            this.pointSaveButton.TabStop = false;
            this.pointSaveButton.UseVisualStyleBackColor = true;
            this.pointSaveButton.Click += new System.EventHandler(this.pointSaveButton_Click);
            // 
            // pointRestButton
            // 
            resources.ApplyResources(this.pointRestButton, "pointRestButton");
            this.pointRestButton.Name = "pointRestButton";
            this.pointRestButton.TabStop = false;
            this.pointRestButton.UseVisualStyleBackColor = true;
            this.pointRestButton.Click += new System.EventHandler(this.pointRestButton_Click);
            // 
            // loc2ValueLabel
            // 
            resources.ApplyResources(this.loc2ValueLabel, "loc2ValueLabel");
            this.loc2ValueLabel.Name = "loc2ValueLabel";
            // 
            // loc1ValueLabel
            // 
            resources.ApplyResources(this.loc1ValueLabel, "loc1ValueLabel");
            this.loc1ValueLabel.Name = "loc1ValueLabel";
            // 
            // loc2TitleLabel
            // 
            resources.ApplyResources(this.loc2TitleLabel, "loc2TitleLabel");
            this.loc2TitleLabel.Name = "loc2TitleLabel";
            // 
            // loc1TitleLabel
            // 
            resources.ApplyResources(this.loc1TitleLabel, "loc1TitleLabel");
            this.loc1TitleLabel.Name = "loc1TitleLabel";
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Controls.Add(this.depthValueLabel);
            this.informationGroupBox.Controls.Add(this.timeValueLabel);
            this.informationGroupBox.Controls.Add(this.dateValueLabel);
            this.informationGroupBox.Controls.Add(this.boringValueLabel);
            this.informationGroupBox.Controls.Add(this.localityValueLabel);
            this.informationGroupBox.Controls.Add(this.blueValueLabel);
            this.informationGroupBox.Controls.Add(this.blueTitleLabel);
            this.informationGroupBox.Controls.Add(this.greenValueLabel);
            this.informationGroupBox.Controls.Add(this.greenTitleLabel);
            this.informationGroupBox.Controls.Add(this.redValueLabel);
            this.informationGroupBox.Controls.Add(this.redTitleLabel);
            this.informationGroupBox.Controls.Add(this.depthTitleLabel);
            this.informationGroupBox.Controls.Add(this.timeTitleLabel);
            this.informationGroupBox.Controls.Add(this.dateTitleLabel);
            this.informationGroupBox.Controls.Add(this.boringTitleLabel);
            this.informationGroupBox.Controls.Add(this.localityTitleLabel);
            resources.ApplyResources(this.informationGroupBox, "informationGroupBox");
            this.informationGroupBox.Name = "informationGroupBox";
            this.informationGroupBox.TabStop = false;
            // 
            // depthValueLabel
            // 
            resources.ApplyResources(this.depthValueLabel, "depthValueLabel");
            this.depthValueLabel.Name = "depthValueLabel";
            // 
            // timeValueLabel
            // 
            resources.ApplyResources(this.timeValueLabel, "timeValueLabel");
            this.timeValueLabel.Name = "timeValueLabel";
            // 
            // dateValueLabel
            // 
            resources.ApplyResources(this.dateValueLabel, "dateValueLabel");
            this.dateValueLabel.Name = "dateValueLabel";
            // 
            // boringValueLabel
            // 
            resources.ApplyResources(this.boringValueLabel, "boringValueLabel");
            this.boringValueLabel.Name = "boringValueLabel";
            // 
            // localityValueLabel
            // 
            resources.ApplyResources(this.localityValueLabel, "localityValueLabel");
            this.localityValueLabel.Name = "localityValueLabel";
            // 
            // blueValueLabel
            // 
            this.blueValueLabel.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.blueValueLabel, "blueValueLabel");
            this.blueValueLabel.ForeColor = System.Drawing.Color.White;
            this.blueValueLabel.Name = "blueValueLabel";
            // 
            // blueTitleLabel
            // 
            resources.ApplyResources(this.blueTitleLabel, "blueTitleLabel");
            this.blueTitleLabel.Name = "blueTitleLabel";
            // 
            // greenValueLabel
            // 
            this.greenValueLabel.BackColor = System.Drawing.Color.Green;
            resources.ApplyResources(this.greenValueLabel, "greenValueLabel");
            this.greenValueLabel.ForeColor = System.Drawing.Color.White;
            this.greenValueLabel.Name = "greenValueLabel";
            // 
            // greenTitleLabel
            // 
            resources.ApplyResources(this.greenTitleLabel, "greenTitleLabel");
            this.greenTitleLabel.Name = "greenTitleLabel";
            // 
            // redValueLabel
            // 
            this.redValueLabel.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.redValueLabel, "redValueLabel");
            this.redValueLabel.ForeColor = System.Drawing.Color.White;
            this.redValueLabel.Name = "redValueLabel";
            // 
            // redTitleLabel
            // 
            resources.ApplyResources(this.redTitleLabel, "redTitleLabel");
            this.redTitleLabel.Name = "redTitleLabel";
            // 
            // depthTitleLabel
            // 
            resources.ApplyResources(this.depthTitleLabel, "depthTitleLabel");
            this.depthTitleLabel.Name = "depthTitleLabel";
            // 
            // timeTitleLabel
            // 
            resources.ApplyResources(this.timeTitleLabel, "timeTitleLabel");
            this.timeTitleLabel.Name = "timeTitleLabel";
            // 
            // dateTitleLabel
            // 
            resources.ApplyResources(this.dateTitleLabel, "dateTitleLabel");
            this.dateTitleLabel.Name = "dateTitleLabel";
            // 
            // boringTitleLabel
            // 
            resources.ApplyResources(this.boringTitleLabel, "boringTitleLabel");
            this.boringTitleLabel.Name = "boringTitleLabel";
            // 
            // localityTitleLabel
            // 
            resources.ApplyResources(this.localityTitleLabel, "localityTitleLabel");
            this.localityTitleLabel.Name = "localityTitleLabel";
            // 
            // rotateLeftButton
            // 
            resources.ApplyResources(this.rotateLeftButton, "rotateLeftButton");
            this.rotateLeftButton.Name = "rotateLeftButton";
            this.rotateLeftButton.TabStop = false;
            this.rotateLeftButton.UseVisualStyleBackColor = true;
            this.rotateLeftButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rotateLeftButton_MouseDown);
            this.rotateLeftButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rotateLeftButton_MouseUp);
            // 
            // rotateRightButton
            // 
            resources.ApplyResources(this.rotateRightButton, "rotateRightButton");
            this.rotateRightButton.Name = "rotateRightButton";
            this.rotateRightButton.TabStop = false;
            this.rotateRightButton.UseVisualStyleBackColor = true;
            this.rotateRightButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rotateRightButton_MouseDown);
            this.rotateRightButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rotateRightButton_MouseUp);
            // 
            // showCoreCheckBox
            // 
            resources.ApplyResources(this.showCoreCheckBox, "showCoreCheckBox");
            this.showCoreCheckBox.Name = "showCoreCheckBox";
            this.showCoreCheckBox.TabStop = false;
            this.showCoreCheckBox.UseVisualStyleBackColor = true;
            this.showCoreCheckBox.Click += new System.EventHandler(this.coreImageToolStripMenuItem_Click);
            // 
            // showProjectCheckBox
            // 
            this.showProjectCheckBox.Checked = true;
            this.showProjectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.showProjectCheckBox, "showProjectCheckBox");
            this.showProjectCheckBox.Name = "showProjectCheckBox";
            this.showProjectCheckBox.TabStop = false;
            this.showProjectCheckBox.UseVisualStyleBackColor = true;
            this.showProjectCheckBox.Click += new System.EventHandler(this.projectImageToolStripMenuItem_Click);
            // 
            // zoomOutButton
            // 
            resources.ApplyResources(this.zoomOutButton, "zoomOutButton");
            this.zoomOutButton.Name = "zoomOutButton";
            this.zoomOutButton.TabStop = false;
            this.zoomOutButton.UseVisualStyleBackColor = true;
            this.zoomOutButton.Click += new System.EventHandler(this.zoomOutButton_Click);
            // 
            // zoomInButton
            // 
            resources.ApplyResources(this.zoomInButton, "zoomInButton");
            this.zoomInButton.Name = "zoomInButton";
            this.zoomInButton.TabStop = false;
            this.zoomInButton.UseVisualStyleBackColor = true;
            this.zoomInButton.Click += new System.EventHandler(this.zoomInButton_Click);
            // 
            // openBidButton
            // 
            resources.ApplyResources(this.openBidButton, "openBidButton");
            this.openBidButton.Name = "openBidButton";
            this.openBidButton.TabStop = false;
            this.openBidButton.UseVisualStyleBackColor = true;
            this.openBidButton.Click += new System.EventHandler(this.openDataFileToolStripMenuItem_Click);
            // 
            // openBipButton
            // 
            resources.ApplyResources(this.openBipButton, "openBipButton");
            this.openBipButton.Name = "openBipButton";
            this.openBipButton.TabStop = false;
            this.openBipButton.UseVisualStyleBackColor = true;
            this.openBipButton.Click += new System.EventHandler(this.openBipFileToolStripMenuItem_Click);
            //
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.Name = "exitButton";
            this.exitButton.TabStop = false;
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // fileListPanel
            // 
            this.fileListPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.fileListPanel.Controls.Add(this.fileDataGridView);
            resources.ApplyResources(this.fileListPanel, "fileListPanel");
            this.fileListPanel.Name = "fileListPanel";
            // 
            // fileDataGridView
            // 
            this.fileDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.fileDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.fileDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fileDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fileNameColumn,
            this.localityColumn,
            this.boringColumn,
            this.depthColumn});
            resources.ApplyResources(this.fileDataGridView, "fileDataGridView");
            this.fileDataGridView.MultiSelect = false;
            this.fileDataGridView.Name = "fileDataGridView";
            this.fileDataGridView.ReadOnly = true;
            this.fileDataGridView.RowHeadersVisible = false;
            this.fileDataGridView.RowTemplate.Height = 21;
            this.fileDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.fileDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fileDataGridView_CellContentClick);
            this.fileDataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fileDataGridView_CellContentDoubleClick);
            this.fileDataGridView.SelectionChanged += new System.EventHandler(this.fileDataGridView_SelectionChanged);
            // 
            // fileNameColumn
            // 
            resources.ApplyResources(this.fileNameColumn, "fileNameColumn");
            this.fileNameColumn.Name = "fileNameColumn";
            this.fileNameColumn.ReadOnly = true;
            // 
            // localityColumn
            // 
            resources.ApplyResources(this.localityColumn, "localityColumn");
            this.localityColumn.Name = "localityColumn";
            this.localityColumn.ReadOnly = true;
            // 
            // boringColumn
            // 
            resources.ApplyResources(this.boringColumn, "boringColumn");
            this.boringColumn.Name = "boringColumn";
            this.boringColumn.ReadOnly = true;
            // 
            // depthColumn
            // 
            resources.ApplyResources(this.depthColumn, "depthColumn");
            this.depthColumn.Name = "depthColumn";
            this.depthColumn.ReadOnly = true;
            // 
            // viewSplitter
            // 
            resources.ApplyResources(this.viewSplitter, "viewSplitter");
            this.viewSplitter.Name = "viewSplitter";
            this.viewSplitter.TabStop = false;
            // 
            // imagePanel
            // 
            this.imagePanel.BackColor = System.Drawing.Color.Silver;
            this.imagePanel.Controls.Add(this.corePImagePictureBox);
            this.imagePanel.Controls.Add(this.horzScrollBar);
            this.imagePanel.Controls.Add(this.vertScrollBar);
            this.imagePanel.Controls.Add(this.mainPictureBox);
            resources.ApplyResources(this.imagePanel, "imagePanel");
            this.imagePanel.Name = "imagePanel";
            // 
            // corePImagePictureBox
            // 
            resources.ApplyResources(this.corePImagePictureBox, "corePImagePictureBox");
            this.corePImagePictureBox.BackColor = System.Drawing.Color.DarkGray;
            this.corePImagePictureBox.Name = "corePImagePictureBox";
            this.corePImagePictureBox.TabStop = false;
            this.corePImagePictureBox.Click += new System.EventHandler(this.corePImagePictureBox_Click);
            this.corePImagePictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.corePImagePictureBox_Paint);
            this.corePImagePictureBox.Resize += new System.EventHandler(this.corePImagePictureBox_Resize);
            // 
            // horzScrollBar
            // 
            resources.ApplyResources(this.horzScrollBar, "horzScrollBar");
            this.horzScrollBar.Name = "horzScrollBar";
            this.horzScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.horzScrollBar_Scroll);
            // 
            // vertScrollBar
            // 
            resources.ApplyResources(this.vertScrollBar, "vertScrollBar");
            this.vertScrollBar.Name = "vertScrollBar";
            this.vertScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vertScrollBar_Scroll);
            this.vertScrollBar.MouseLeave += new System.EventHandler(this.vertScrollBar_MouseLeave);
            // 
            // mainPictureBox
            // 
            resources.ApplyResources(this.mainPictureBox, "mainPictureBox");
            this.mainPictureBox.BackColor = System.Drawing.Color.DarkGray;
            this.mainPictureBox.Name = "mainPictureBox";
            this.mainPictureBox.TabStop = false;
            this.mainPictureBox.SizeChanged += new System.EventHandler(this.mainPictureBox_SizeChanged);
            this.mainPictureBox.Click += new System.EventHandler(this.mainPictureBox_Click);
            this.mainPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.mainPictureBox_Paint);
            this.mainPictureBox.MouseEnter += new System.EventHandler(this.mainPictureBox_MouseEnter);
            this.mainPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainPictureBox_MouseMove);
            this.mainPictureBox.Resize += new System.EventHandler(this.mainPictureBox_Resize);
            // 
            // vsToolTip
            // 
            this.vsToolTip.AutomaticDelay = 10;
            this.vsToolTip.UseAnimation = false;
            this.vsToolTip.UseFading = false;
            // 
            // autoScrollTimer
            // 
            this.autoScrollTimer.Interval = 5;
            this.autoScrollTimer.Tick += new System.EventHandler(this.autoScrollTimer_Tick);
            // 
            // rotationTimer
            // 
            this.rotationTimer.Interval = 1;
            this.rotationTimer.Tick += new System.EventHandler(this.rotationTimer_Tick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripMenuItem1,
            this.nextToolStripMenuItem1,
            this.topToolStripMenuItem1,
            this.bottomToolStripMenuItem1,
            this.depthToolStripMenuItem1,
            this.toolStripSeparator2,
            this.showDataContextMenuItem,
            this.showWidthContextMenuItem,
            this.showCuttinglineContextMenuItem,
            this.showCommentContextMenuItem,
            this.propertyToolStripMenuItem1});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // previousToolStripMenuItem1
            // 
            resources.ApplyResources(this.previousToolStripMenuItem1, "previousToolStripMenuItem1");
            this.previousToolStripMenuItem1.Name = "previousToolStripMenuItem1";
            this.previousToolStripMenuItem1.Click += new System.EventHandler(this.previousToolStripMenuItem_Click);
            // 
            // nextToolStripMenuItem1
            // 
            resources.ApplyResources(this.nextToolStripMenuItem1, "nextToolStripMenuItem1");
            this.nextToolStripMenuItem1.Name = "nextToolStripMenuItem1";
            this.nextToolStripMenuItem1.Click += new System.EventHandler(this.nextToolStripMenuItem_Click);
            // 
            // topToolStripMenuItem1
            // 
            resources.ApplyResources(this.topToolStripMenuItem1, "topToolStripMenuItem1");
            this.topToolStripMenuItem1.Name = "topToolStripMenuItem1";
            this.topToolStripMenuItem1.Click += new System.EventHandler(this.topToolStripMenuItem_Click);
            // 
            // bottomToolStripMenuItem1
            // 
            resources.ApplyResources(this.bottomToolStripMenuItem1, "bottomToolStripMenuItem1");
            this.bottomToolStripMenuItem1.Name = "bottomToolStripMenuItem1";
            this.bottomToolStripMenuItem1.Click += new System.EventHandler(this.bottomToolStripMenuItem_Click);
            // 
            // depthToolStripMenuItem1
            // 
            resources.ApplyResources(this.depthToolStripMenuItem1, "depthToolStripMenuItem1");
            this.depthToolStripMenuItem1.Name = "depthToolStripMenuItem1";
            this.depthToolStripMenuItem1.Click += new System.EventHandler(this.depthToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // showDataContextMenuItem
            // 
            this.showDataContextMenuItem.Checked = true;
            this.showDataContextMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.showDataContextMenuItem, "showDataContextMenuItem");
            this.showDataContextMenuItem.Name = "showDataContextMenuItem";
            this.showDataContextMenuItem.Click += new System.EventHandler(this.showdataToolStripMenuItem_Click);
            // 
            // showWidthContextMenuItem
            // 
            this.showWidthContextMenuItem.Checked = true;
            this.showWidthContextMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.showWidthContextMenuItem, "showWidthContextMenuItem");
            this.showWidthContextMenuItem.Name = "showWidthContextMenuItem";
            this.showWidthContextMenuItem.Click += new System.EventHandler(this.showWidthToolStripMenuItem_Click);
            // 
            // showCuttinglineContextMenuItem
            // 
            resources.ApplyResources(this.showCuttinglineContextMenuItem, "showCuttinglineContextMenuItem");
            this.showCuttinglineContextMenuItem.Name = "showCuttinglineContextMenuItem";
            this.showCuttinglineContextMenuItem.Click += new System.EventHandler(this.showCuttinglineToolStripMenuItem_Click);
            // 
            // showCommentContextMenuItem
            // 
            this.showCommentContextMenuItem.Checked = true;
            this.showCommentContextMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.showCommentContextMenuItem, "showCommentContextMenuItem");
            this.showCommentContextMenuItem.Name = "showCommentContextMenuItem";
            this.showCommentContextMenuItem.Click += new System.EventHandler(this.showcommentToolStripMenuItem_Click);
            // 
            // propertyToolStripMenuItem1
            // 
            resources.ApplyResources(this.propertyToolStripMenuItem1, "propertyToolStripMenuItem1");
            this.propertyToolStripMenuItem1.Name = "propertyToolStripMenuItem1";
            this.propertyToolStripMenuItem1.Click += new System.EventHandler(this.propertyToolStripMenuItem_Click);
            // 
            // mainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imagePanel);
            this.Controls.Add(this.viewSplitter);
            this.Controls.Add(this.fileListPanel);
            this.Controls.Add(this.controlsPanel);
            this.Controls.Add(this.mainMenuStrip);
            this.KeyPreview = true;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "mainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.mainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.mainForm_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.controlsPanel.ResumeLayout(false);
            this.controlsPanel.PerformLayout();
            this.informationGroupBox.ResumeLayout(false);
            this.informationGroupBox.PerformLayout();
            this.fileListPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileDataGridView)).EndInit();
            this.imagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.corePImagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPictureBox)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openBipFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDataFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem propertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem savePointDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem depthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem projectImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem coreImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem rotationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem automaticRotationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem automaticScrollToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBig;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDotByDot;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHalf;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSmall;
        private System.Windows.Forms.ToolStripMenuItem speedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem slowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brightnessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem darknessToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem updateFileListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordDepthOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bothDepthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adjustDepthOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordElevationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem backgroundColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem showdataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showCuttinglineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showcommentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem showDiscontinuityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem strikeDipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dipDirDipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem strikeDipRightToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem displayPixelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mmpixelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pixelpixelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem monitorSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gammaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gammaOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem set1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem set2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem set3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem set4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem set5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem set6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel controlsPanel;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Button zoomOutButton;
        private System.Windows.Forms.Button zoomInButton;
        private System.Windows.Forms.Button openBidButton;
        private System.Windows.Forms.Button openBipButton;
        private System.Windows.Forms.CheckBox showCoreCheckBox;
        private System.Windows.Forms.CheckBox showProjectCheckBox;
        private System.Windows.Forms.Button rotateLeftButton;
        private System.Windows.Forms.Button rotateRightButton;
        private System.Windows.Forms.GroupBox informationGroupBox;
        private System.Windows.Forms.Label redValueLabel;
        private System.Windows.Forms.Label redTitleLabel;
        private System.Windows.Forms.Label depthTitleLabel;
        private System.Windows.Forms.Label timeTitleLabel;
        private System.Windows.Forms.Label dateTitleLabel;
        private System.Windows.Forms.Label boringTitleLabel;
        private System.Windows.Forms.Label localityTitleLabel;
        private System.Windows.Forms.Label blueValueLabel;
        private System.Windows.Forms.Label blueTitleLabel;
        private System.Windows.Forms.Label greenValueLabel;
        private System.Windows.Forms.Label greenTitleLabel;
        private System.Windows.Forms.ListBox folderListBox;
        private System.Windows.Forms.ComboBox driveComboBox;
        private System.Windows.Forms.Button pointSaveButton;
        private System.Windows.Forms.Button pointRestButton;
        private System.Windows.Forms.Label loc2ValueLabel;
        private System.Windows.Forms.Label loc1ValueLabel;
        private System.Windows.Forms.Label loc2TitleLabel;
        private System.Windows.Forms.Label loc1TitleLabel;
        private System.Windows.Forms.Label depthValueLabel;
        private System.Windows.Forms.Label timeValueLabel;
        private System.Windows.Forms.Label dateValueLabel;
        private System.Windows.Forms.Label boringValueLabel;
        private System.Windows.Forms.Label localityValueLabel;
        private System.Windows.Forms.ListBox fileListBox;
        private System.Windows.Forms.Button showFileDetailButton;
        private System.Windows.Forms.Panel fileListPanel;
        private System.Windows.Forms.Splitter viewSplitter;
        private System.Windows.Forms.Panel imagePanel;
        private System.Windows.Forms.DataGridView fileDataGridView;
        private System.Windows.Forms.HScrollBar horzScrollBar;
        private System.Windows.Forms.VScrollBar vertScrollBar;
        private System.Windows.Forms.PictureBox mainPictureBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.PictureBox corePImagePictureBox;
        private System.Windows.Forms.ToolTip vsToolTip;
        private System.Windows.Forms.Timer autoScrollTimer;
        private System.Windows.Forms.Timer rotationTimer;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showCoreInternalToolStripMenuItem;
        private System.Windows.Forms.CheckBox showCoreInternalcheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn localityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn boringColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn depthColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem previousToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem nextToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem topToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem bottomToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem depthToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem propertyToolStripMenuItem1;
        private ToolStripMenuItem showDataContextMenuItem;
        private ToolStripMenuItem showWidthContextMenuItem;
        private ToolStripMenuItem showCuttinglineContextMenuItem;
        private ToolStripMenuItem showCommentContextMenuItem;
    }
}
