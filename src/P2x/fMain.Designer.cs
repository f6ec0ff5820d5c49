using System.Windows.Forms;
namespace P2x
{
    public partial class fMain : Form
    {
        private System.ComponentModel.IContainer components;

        #region Windows-Formular-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lIstwertName = new System.Windows.Forms.Label();
            this.tRefresh = new System.Windows.Forms.Timer(this.components);
            this.gbScal = new System.Windows.Forms.GroupBox();
            this.gbRelai1 = new System.Windows.Forms.GroupBox();
            this.RRelai1 = new System.Windows.Forms.ComboBox();
            this.ScalMF = new System.Windows.Forms.TextBox();
            this.ScalVS = new System.Windows.Forms.TextBox();
            this.ScalO = new System.Windows.Forms.TextBox();
            this.ScalU = new System.Windows.Forms.TextBox();
            this.ScalSG = new System.Windows.Forms.TextBox();
            this.HRelai1 = new System.Windows.Forms.TextBox();
            this.SRelai1 = new System.Windows.Forms.TextBox();
            this.ARelai1 = new System.Windows.Forms.TextBox();
            this.TRelai1 = new System.Windows.Forms.TextBox();
            this.PRelai1 = new System.Windows.Forms.TextBox();
            this.gbRelai2 = new System.Windows.Forms.GroupBox();
            this.HRelai2 = new System.Windows.Forms.TextBox();
            this.SRelai2 = new System.Windows.Forms.TextBox();
            this.ARelai2 = new System.Windows.Forms.TextBox();
            this.TRelai2 = new System.Windows.Forms.TextBox();
            this.PRelai2 = new System.Windows.Forms.TextBox();
            this.RRelai2 = new System.Windows.Forms.ComboBox();
            this.lARelai1 = new System.Windows.Forms.Label();
            this.lTRelai1 = new System.Windows.Forms.Label();
            this.lRRelai1 = new System.Windows.Forms.Label();
            this.lPRelai1 = new System.Windows.Forms.Label();
            this.lHRelai1 = new System.Windows.Forms.Label();
            this.lSRelai1 = new System.Windows.Forms.Label();
            this.lHRelai2 = new System.Windows.Forms.Label();
            this.lSRelai2 = new System.Windows.Forms.Label();
            this.lARelai2 = new System.Windows.Forms.Label();
            this.lTRelai2 = new System.Windows.Forms.Label();
            this.lRRelai2 = new System.Windows.Forms.Label();
            this.lPRelai2 = new System.Windows.Forms.Label();
            this.lScalO = new System.Windows.Forms.Label();
            this.lScalU = new System.Windows.Forms.Label();
            this.lScalSG = new System.Windows.Forms.Label();
            this.lScalMF = new System.Windows.Forms.Label();
            this.lScalVS = new System.Windows.Forms.Label();
            this.bLoad = new System.Windows.Forms.Button();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExtra = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiComPort = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLang = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLangD = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLangE = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLangF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewD = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewDPa = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewDhPa = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewDkPa = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewDmbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewDmmH2O = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewDmmHg = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewDPsi = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewDinH2O = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewDinHg = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewVS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewVSm3_s = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewVSm3_h = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewMF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewSG = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewMFkg_s = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewMFkg_min = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewMFkg_h = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewSGm_s = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewSGmph = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewSGf_s = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewSGf_min = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewSGkm_h = new System.Windows.Forms.ToolStripMenuItem();
            this.gbOther = new System.Windows.Forms.GroupBox();
            this.lUnitD = new System.Windows.Forms.Label();
            this.UnitD = new System.Windows.Forms.ComboBox();
            this.lRes = new System.Windows.Forms.Label();
            this.Res = new System.Windows.Forms.ComboBox();
            this.DAC_Out = new System.Windows.Forms.ComboBox();
            this.lDAC_Out = new System.Windows.Forms.Label();
            this.pbLin = new System.Windows.Forms.PictureBox();
            this.pbRad = new System.Windows.Forms.PictureBox();
            this.Sound = new System.Windows.Forms.ComboBox();
            this.lSound = new System.Windows.Forms.Label();
            this.Lang = new System.Windows.Forms.ComboBox();
            this.lLang = new System.Windows.Forms.Label();
            this.lAutoNull = new System.Windows.Forms.Label();
            this.AutoNull = new System.Windows.Forms.TextBox();
            this.lFilter = new System.Windows.Forms.Label();
            this.Filter = new System.Windows.Forms.TextBox();
            this.lSMU = new System.Windows.Forms.Label();
            this.SMU = new System.Windows.Forms.TextBox();
            this.lCode = new System.Windows.Forms.Label();
            this.bConnect = new System.Windows.Forms.Button();
            this.bSend = new System.Windows.Forms.Button();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lIstwert = new System.Windows.Forms.Label();
            this.bMZ = new System.Windows.Forms.Button();
            this.tsmiLangI = new System.Windows.Forms.ToolStripMenuItem();
            this.tsslStatusR = new System.Windows.Forms.ToolStripStatusLabel();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.cbLoadWE = new System.Windows.Forms.CheckBox();
            this.tsslRevInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslEmpty = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsmiQM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVersionSoftware = new System.Windows.Forms.ToolStripMenuItem();
            this.cbChangeUnitD = new System.Windows.Forms.ComboBox();
            this.lChangeUnitD = new System.Windows.Forms.Label();
            this.lUnitDInfo = new System.Windows.Forms.Label();
            this.llLinkPELDEZA = new System.Windows.Forms.LinkLabel();
            this.pcIstwert = new SpPerfChart.PerfChart();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.tpDiagram = new System.Windows.Forms.TabPage();
            this.bClearDiag = new System.Windows.Forms.Button();
            this.tpLog = new System.Windows.Forms.TabPage();
            this.lbLog = new System.Windows.Forms.ListBox();
            this.cbLogActive = new System.Windows.Forms.CheckBox();
            this.lLogTime = new System.Windows.Forms.Label();
            this.nudLogTime = new System.Windows.Forms.NumericUpDown();
            this.bLogSave = new System.Windows.Forms.Button();
            this.bLogClear = new System.Windows.Forms.Button();
            this.lOVP = new System.Windows.Forms.Label();
            this.OVP = new System.Windows.Forms.ComboBox();
            this.RFilter2 = new System.Windows.Forms.ComboBox();
            this.lRFilter2 = new System.Windows.Forms.Label();
            this.RFilter1 = new System.Windows.Forms.ComboBox();
            this.lRFilter1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Code = new System.Windows.Forms.MaskedTextBox();
            this.gbLVF = new System.Windows.Forms.GroupBox();
            this.lLVF_Mode = new System.Windows.Forms.Label();
            this.LVF_Mode = new System.Windows.Forms.ComboBox();
            this.lLVF_Puls = new System.Windows.Forms.Label();
            this.lLVF_Inc_ = new System.Windows.Forms.Label();
            this.LVF_Puls = new System.Windows.Forms.TextBox();
            this.LVF_Inc = new System.Windows.Forms.TextBox();
            this.lLVF_Pause = new System.Windows.Forms.Label();
            this.LVF_Pause = new System.Windows.Forms.TextBox();
            this.lLVF_Rel = new System.Windows.Forms.Label();
            this.LVF_Rel = new System.Windows.Forms.ComboBox();
            this.lLVF_Filter = new System.Windows.Forms.Label();
            this.LVF_Filter = new System.Windows.Forms.ComboBox();
            this.lLVF_Alt = new System.Windows.Forms.Label();
            this.LVF_Alt = new System.Windows.Forms.TextBox();
            this.bLClr = new System.Windows.Forms.Button();
            this.bLRcl = new System.Windows.Forms.Button();
            this.gbLVF2 = new System.Windows.Forms.GroupBox();
            this.gbIstwert = new System.Windows.Forms.GroupBox();
            this.lVerbrauch = new System.Windows.Forms.Label();
            this.lLVF = new System.Windows.Forms.Label();
            this.lBetrieb = new System.Windows.Forms.Label();
            this.lBetrieb_Ist = new System.Windows.Forms.Label();
            this.tsmiViewVSft3_h = new System.Windows.Forms.ToolStripMenuItem();
            this.LVF_ms_2 = new System.Windows.Forms.Label();
            this.LVF_ms_1 = new System.Windows.Forms.Label();
            this.bChg_Code = new System.Windows.Forms.Button();
            this.gbDisplay = new System.Windows.Forms.GroupBox();
            this.Farbw = new System.Windows.Forms.ComboBox();
            this.BLight = new System.Windows.Forms.ComboBox();
            this.lFarbw = new System.Windows.Forms.Label();
            this.lBeltg = new System.Windows.Forms.Label();
            this.Kontrast = new System.Windows.Forms.NumericUpDown();
            this.Hell = new System.Windows.Forms.NumericUpDown();
            this.lKontrast = new System.Windows.Forms.Label();
            this.lHell = new System.Windows.Forms.Label();
            this.lIstOutName = new System.Windows.Forms.Label();
            this.lIstOut = new System.Windows.Forms.Label();
            this.gbScal.SuspendLayout();
            this.gbRelai1.SuspendLayout();
            this.gbRelai2.SuspendLayout();
            this.msMain.SuspendLayout();
            this.gbOther.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.tpDiagram.SuspendLayout();
            this.tpLog.SuspendLayout();
            this.gbLVF.SuspendLayout();
            this.gbLVF2.SuspendLayout();
            this.gbIstwert.SuspendLayout();
            this.gbDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Kontrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Hell)).BeginInit();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSettings,
            this.tsmiExtra,
            this.tsmiView,
            this.tsmiQM});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(819, 24);
            this.msMain.TabIndex = 0;
            // 
            // tsmiSettings
            // 
            this.tsmiSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.tsmiSave});
            this.tsmiSettings.Name = "tsmiSettings";
            this.tsmiSettings.Text = "Einstellungen";
            // 
            // tsmiExtra
            // 
            this.tsmiExtra.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiComPort,
            this.tsmiLang});
            this.tsmiExtra.Name = "tsmiExtra";
            this.tsmiExtra.Text = "Extra";
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewD,
            this.tsmiViewVS,
            this.tsmiViewMF,
            this.tsmiViewSG});
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Text = "Ansicht";
            // 
            // tsmiQM
            // 
            this.tsmiQM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelp,
            this.tsmiVersionSoftware});
            this.tsmiQM.Name = "tsmiQM";
            this.tsmiQM.Text = "?";
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Text = "Öffnen ...";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // tsmiSave
            // 
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.Text = "Speichern unter ...";
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsmiComPort
            // 
            this.tsmiComPort.Name = "tsmiComPort";
            this.tsmiComPort.Text = "ComPort";
            this.tsmiComPort.Click += new System.EventHandler(this.tsmiComPort_Click);
            // 
            // tsmiLang
            // 
            this.tsmiLang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLangD,
            this.tsmiLangE,
            this.tsmiLangF,
            this.tsmiLangI});
            this.tsmiLang.Name = "tsmiLang";
            this.tsmiLang.Text = "Sprache";
            // 
            // tsmiLangD
            // 
            this.tsmiLangD.Name = "tsmiLangD";
            this.tsmiLangD.Text = "Deutsch";
            // 
            // tsmiLangE
            // 
            this.tsmiLangE.Name = "tsmiLangE";
            this.tsmiLangE.Text = "Englisch";
            // 
            // tsmiLangF
            // 
            this.tsmiLangF.Name = "tsmiLangF";
            this.tsmiLangF.Text = "Französisch";
            // 
            // tsmiLangI
            // 
            this.tsmiLangI.Name = "tsmiLangI";
            this.tsmiLangI.Text = "Italienisch";
            // 
            // tsmiViewD
            // 
            this.tsmiViewD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewDPa,
            this.tsmiViewDhPa,
            this.tsmiViewDkPa,
            this.tsmiViewDmbar,
            this.tsmiViewDmmH2O,
            this.tsmiViewDmmHg,
            this.tsmiViewDPsi,
            this.tsmiViewDinH2O,
            this.tsmiViewDinHg});
            this.tsmiViewD.Name = "tsmiViewD";
            this.tsmiViewD.Text = "Einheit Druck";
            // 
            // tsmiViewVS
            // 
            this.tsmiViewVS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewVSm3_s,
            this.tsmiViewVSm3_h,
            this.tsmiViewVSft3_h});
            this.tsmiViewVS.Name = "tsmiViewVS";
            this.tsmiViewVS.Text = "Einheit Volumenstrom";
            // 
            // tsmiViewMF
            // 
            this.tsmiViewMF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewMFkg_s,
            this.tsmiViewMFkg_min,
            this.tsmiViewMFkg_h});
            this.tsmiViewMF.Name = "tsmiViewMF";
            this.tsmiViewMF.Text = "Einheit Massenstrom";
            // 
            // tsmiViewSG
            // 
            this.tsmiViewSG.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewSGm_s,
            this.tsmiViewSGmph,
            this.tsmiViewSGf_s,
            this.tsmiViewSGf_min,
            this.tsmiViewSGkm_h});
            this.tsmiViewSG.Name = "tsmiViewSG";
            this.tsmiViewSG.Text = "Einheit Strömungsgeschwindigkeit";
            // 
            // tsmiViewDPa
            // 
            this.tsmiViewDPa.Name = "tsmiViewDPa";
            this.tsmiViewDPa.Text = "Pa";
            // 
            // tsmiViewDhPa
            // 
            this.tsmiViewDhPa.Name = "tsmiViewDhPa";
            this.tsmiViewDhPa.Text = "hPa";
            // 
            // tsmiViewDkPa
            // 
            this.tsmiViewDkPa.Name = "tsmiViewDkPa";
            this.tsmiViewDkPa.Text = "kPa";
            // 
            // tsmiViewDmbar
            // 
            this.tsmiViewDmbar.Name = "tsmiViewDmbar";
            this.tsmiViewDmbar.Text = "mbar";
            // 
            // tsmiViewDmmH2O
            // 
            this.tsmiViewDmmH2O.Name = "tsmiViewDmmH2O";
            this.tsmiViewDmmH2O.Text = "mmH2O";
            // 
            // tsmiViewDmmHg
            // 
            this.tsmiViewDmmHg.Name = "tsmiViewDmmHg";
            this.tsmiViewDmmHg.Text = "mmHg";
            // 
            // tsmiViewDPsi
            // 
            this.tsmiViewDPsi.Name = "tsmiViewDPsi";
            this.tsmiViewDPsi.Text = "Psi";
            // 
            // tsmiViewDinH2O
            // 
            this.tsmiViewDinH2O.Name = "tsmiViewDinH2O";
            this.tsmiViewDinH2O.Text = "inH2O";
            // 
            // tsmiViewDinHg
            // 
            this.tsmiViewDinHg.Name = "tsmiViewDinHg";
            this.tsmiViewDinHg.Text = "inHg";
            // 
            // tsmiViewVSm3_s
            // 
            this.tsmiViewVSm3_s.Name = "tsmiViewVSm3_s";
            this.tsmiViewVSm3_s.Text = "m³/s";
            // 
            // tsmiViewVSm3_h
            // 
            this.tsmiViewVSm3_h.Name = "tsmiViewVSm3_h";
            this.tsmiViewVSm3_h.Text = "m³/h";
            // 
            // tsmiViewVSft3_h
            // 
            this.tsmiViewVSft3_h.Name = "tsmiViewVSft3_h";
            this.tsmiViewVSft3_h.Text = "ft³/h";
            // 
            // tsmiViewMFkg_s
            // 
            this.tsmiViewMFkg_s.Name = "tsmiViewMFkg_s";
            this.tsmiViewMFkg_s.Text = "kg/s";
            // 
            // tsmiViewMFkg_min
            // 
            this.tsmiViewMFkg_min.Name = "tsmiViewMFkg_min";
            this.tsmiViewMFkg_min.Text = "kg/min";
            // 
            // tsmiViewMFkg_h
            // 
            this.tsmiViewMFkg_h.Name = "tsmiViewMFkg_h";
            this.tsmiViewMFkg_h.Text = "kg/h";
            // 
            // tsmiViewSGm_s
            // 
            this.tsmiViewSGm_s.Name = "tsmiViewSGm_s";
            this.tsmiViewSGm_s.Text = "m/s";
            // 
            // tsmiViewSGmph
            // 
            this.tsmiViewSGmph.Name = "tsmiViewSGmph";
            this.tsmiViewSGmph.Text = "mph";
            // 
            // tsmiViewSGf_s
            // 
            this.tsmiViewSGf_s.Name = "tsmiViewSGf_s";
            this.tsmiViewSGf_s.Text = "ft/s";
            // 
            // tsmiViewSGf_min
            // 
            this.tsmiViewSGf_min.Name = "tsmiViewSGf_min";
            this.tsmiViewSGf_min.Text = "ft/min";
            // 
            // tsmiViewSGkm_h
            // 
            this.tsmiViewSGkm_h.Name = "tsmiViewSGkm_h";
            this.tsmiViewSGkm_h.Text = "km/h";
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Text = "Hilfe (eng)";
            this.tsmiHelp.Click += new System.EventHandler(this.tsmiHelp_Click);
            // 
            // tsmiVersionSoftware
            // 
            this.tsmiVersionSoftware.Name = "tsmiVersionSoftware";
            this.tsmiVersionSoftware.Text = "Ver. 5.11";
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus,
            this.tsslStatusR,
            this.tsslEmpty,
            this.tsslRevInfo});
            this.ssMain.Location = new System.Drawing.Point(0, 738);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(819, 22);
            this.ssMain.TabIndex = 1;
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Text = "Verbindung zu P2x getrennt";
            // 
            // tsslStatusR
            // 
            this.tsslStatusR.Name = "tsslStatusR";
            this.tsslStatusR.Text = "";
            // 
            // tsslEmpty
            // 
            this.tsslEmpty.Spring = true;
            this.tsslEmpty.Name = "tsslEmpty";
            this.tsslEmpty.Text = "";
            // 
            // tsslRevInfo
            // 
            this.tsslRevInfo.Name = "tsslRevInfo";
            this.tsslRevInfo.Text = "";
            // 
            // bConnect
            // 
            this.bConnect.UseVisualStyleBackColor = true;
            this.bConnect.Location = new System.Drawing.Point(8, 30);
            this.bConnect.Name = "bConnect";
            this.bConnect.Size = new System.Drawing.Size(110, 25);
            this.bConnect.TabIndex = 2;
            this.bConnect.Text = "Verbinden";
            this.bConnect.Click += new System.EventHandler(this.bConnect_Click);
            // 
            // bLoad
            // 
            this.bLoad.UseVisualStyleBackColor = true;
            this.bLoad.Location = new System.Drawing.Point(124, 30);
            this.bLoad.Name = "bLoad";
            this.bLoad.Size = new System.Drawing.Size(110, 25);
            this.bLoad.TabIndex = 3;
            this.bLoad.Text = "Laden";
            this.bLoad.Click += new System.EventHandler(this.bLoad_Click);
            // 
            // bSend
            // 
            this.bSend.UseVisualStyleBackColor = true;
            this.bSend.Location = new System.Drawing.Point(240, 30);
            this.bSend.Name = "bSend";
            this.bSend.Size = new System.Drawing.Size(110, 25);
            this.bSend.TabIndex = 4;
            this.bSend.Text = "Speichern";
            this.bSend.Click += new System.EventHandler(this.bSend_Click);
            // 
            // bMZ
            // 
            this.bMZ.UseVisualStyleBackColor = true;
            this.bMZ.Location = new System.Drawing.Point(356, 30);
            this.bMZ.Name = "bMZ";
            this.bMZ.Size = new System.Drawing.Size(110, 25);
            this.bMZ.TabIndex = 5;
            this.bMZ.Text = "Nullieren";
            this.bMZ.Click += new System.EventHandler(this.bMZ_Click);
            // 
            // cbLoadWE
            // 
            this.cbLoadWE.AutoSize = true;
            this.cbLoadWE.UseVisualStyleBackColor = true;
            this.cbLoadWE.Location = new System.Drawing.Point(124, 62);
            this.cbLoadWE.Name = "cbLoadWE";
            this.cbLoadWE.TabIndex = 6;
            this.cbLoadWE.Text = "Werkseinstellungen";
            // 
            // llLinkPELDEZA
            // 
            this.llLinkPELDEZA.AutoSize = true;
            this.llLinkPELDEZA.Location = new System.Drawing.Point(356, 64);
            this.llLinkPELDEZA.Name = "llLinkPELDEZA";
            this.llLinkPELDEZA.TabIndex = 7;
            this.llLinkPELDEZA.Text = "www.vendor.example";
            this.llLinkPELDEZA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLinkPELDEZA_LinkClicked);
            // 
            // progressBar1
            // 
            this.progressBar1.Visible = false;
            this.progressBar1.Location = new System.Drawing.Point(8, 86);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(458, 8);
            this.progressBar1.TabIndex = 8;
            // 
            // gbIstwert
            // 
            this.gbIstwert.Controls.Add(this.lIstwertName);
            this.gbIstwert.Controls.Add(this.lIstwert);
            this.gbIstwert.Controls.Add(this.lIstOutName);
            this.gbIstwert.Controls.Add(this.lIstOut);
            this.gbIstwert.Location = new System.Drawing.Point(480, 26);
            this.gbIstwert.Name = "gbIstwert";
            this.gbIstwert.Size = new System.Drawing.Size(331, 66);
            this.gbIstwert.TabIndex = 9;
            this.gbIstwert.Text = "";
            // 
            // lIstwertName
            // 
            this.lIstwertName.AutoSize = true;
            this.lIstwertName.Location = new System.Drawing.Point(8, 20);
            this.lIstwertName.Name = "lIstwertName";
            this.lIstwertName.TabIndex = 0;
            this.lIstwertName.Text = "Istwert:";
            // 
            // lIstwert
            // 
            this.lIstwert.AutoSize = true;
            this.lIstwert.Location = new System.Drawing.Point(120, 20);
            this.lIstwert.Name = "lIstwert";
            this.lIstwert.TabIndex = 1;
            this.lIstwert.Text = "-";
            // 
            // lIstOutName
            // 
            this.lIstOutName.AutoSize = true;
            this.lIstOutName.Location = new System.Drawing.Point(8, 42);
            this.lIstOutName.Name = "lIstOutName";
            this.lIstOutName.TabIndex = 2;
            this.lIstOutName.Text = "Ausgang(calc.):";
            // 
            // lIstOut
            // 
            this.lIstOut.AutoSize = true;
            this.lIstOut.Location = new System.Drawing.Point(120, 42);
            this.lIstOut.Name = "lIstOut";
            this.lIstOut.TabIndex = 3;
            this.lIstOut.Text = "-";
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpSettings);
            this.tcMain.Controls.Add(this.tpDiagram);
            this.tcMain.Controls.Add(this.tpLog);
            this.tcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Location = new System.Drawing.Point(4, 96);
            this.tcMain.Name = "tcMain";
            this.tcMain.Size = new System.Drawing.Size(811, 640);
            this.tcMain.TabIndex = 10;
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbScal);
            this.tpSettings.Controls.Add(this.gbRelai1);
            this.tpSettings.Controls.Add(this.gbRelai2);
            this.tpSettings.Controls.Add(this.gbLVF2);
            this.tpSettings.Controls.Add(this.gbOther);
            this.tpSettings.Controls.Add(this.gbLVF);
            this.tpSettings.Controls.Add(this.gbDisplay);
            this.tpSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tpSettings.UseVisualStyleBackColor = true;
            this.tpSettings.Location = new System.Drawing.Point(4, 22);
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Size = new System.Drawing.Size(803, 614);
            this.tpSettings.TabIndex = 0;
            this.tpSettings.Text = "Einstellungen";
            // 
            // tpDiagram
            // 
            this.tpDiagram.Controls.Add(this.bClearDiag);
            this.tpDiagram.Controls.Add(this.pcIstwert);
            this.tpDiagram.Padding = new System.Windows.Forms.Padding(3);
            this.tpDiagram.UseVisualStyleBackColor = true;
            this.tpDiagram.Location = new System.Drawing.Point(4, 22);
            this.tpDiagram.Name = "tpDiagram";
            this.tpDiagram.Size = new System.Drawing.Size(803, 614);
            this.tpDiagram.TabIndex = 1;
            this.tpDiagram.Text = "Diagramm";
            // 
            // tpLog
            // 
            this.tpLog.Controls.Add(this.cbLogActive);
            this.tpLog.Controls.Add(this.lLogTime);
            this.tpLog.Controls.Add(this.nudLogTime);
            this.tpLog.Controls.Add(this.bLogSave);
            this.tpLog.Controls.Add(this.bLogClear);
            this.tpLog.Controls.Add(this.lbLog);
            this.tpLog.Padding = new System.Windows.Forms.Padding(3);
            this.tpLog.UseVisualStyleBackColor = true;
            this.tpLog.Location = new System.Drawing.Point(4, 22);
            this.tpLog.Name = "tpLog";
            this.tpLog.Size = new System.Drawing.Size(803, 614);
            this.tpLog.TabIndex = 2;
            this.tpLog.Text = "Log";
            // 
            // gbScal
            // 
            this.gbScal.Controls.Add(this.lScalU);
            this.gbScal.Controls.Add(this.ScalU);
            this.gbScal.Controls.Add(this.lScalO);
            this.gbScal.Controls.Add(this.ScalO);
            this.gbScal.Controls.Add(this.lScalVS);
            this.gbScal.Controls.Add(this.ScalVS);
            this.gbScal.Controls.Add(this.lScalMF);
            this.gbScal.Controls.Add(this.ScalMF);
            this.gbScal.Controls.Add(this.lScalSG);
            this.gbScal.Controls.Add(this.ScalSG);
            this.gbScal.Location = new System.Drawing.Point(4, 4);
            this.gbScal.Name = "gbScal";
            this.gbScal.Size = new System.Drawing.Size(392, 142);
            this.gbScal.TabIndex = 0;
            this.gbScal.Text = "Skalierung";
            // 
            // lScalU
            // 
            this.lScalU.AutoSize = true;
            this.lScalU.Location = new System.Drawing.Point(6, 23);
            this.lScalU.Name = "lScalU";
            this.lScalU.TabIndex = 0;
            this.lScalU.Text = "Unten";
            // 
            // ScalU
            // 
            this.ScalU.Location = new System.Drawing.Point(282, 20);
            this.ScalU.Name = "ScalU";
            this.ScalU.Size = new System.Drawing.Size(100, 20);
            this.ScalU.TabIndex = 1;
            this.ScalU.Leave += new System.EventHandler(this.Para_Leave);
            this.ScalU.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lScalO
            // 
            this.lScalO.AutoSize = true;
            this.lScalO.Location = new System.Drawing.Point(6, 47);
            this.lScalO.Name = "lScalO";
            this.lScalO.TabIndex = 2;
            this.lScalO.Text = "Oben";
            // 
            // ScalO
            // 
            this.ScalO.Location = new System.Drawing.Point(282, 44);
            this.ScalO.Name = "ScalO";
            this.ScalO.Size = new System.Drawing.Size(100, 20);
            this.ScalO.TabIndex = 3;
            this.ScalO.Leave += new System.EventHandler(this.Para_Leave);
            this.ScalO.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lScalVS
            // 
            this.lScalVS.AutoSize = true;
            this.lScalVS.Location = new System.Drawing.Point(6, 71);
            this.lScalVS.Name = "lScalVS";
            this.lScalVS.TabIndex = 4;
            this.lScalVS.Text = "Volumenstr. bei max. Skalierwert";
            // 
            // ScalVS
            // 
            this.ScalVS.Location = new System.Drawing.Point(282, 68);
            this.ScalVS.Name = "ScalVS";
            this.ScalVS.Size = new System.Drawing.Size(100, 20);
            this.ScalVS.TabIndex = 5;
            this.ScalVS.Leave += new System.EventHandler(this.Para_Leave);
            this.ScalVS.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lScalMF
            // 
            this.lScalMF.AutoSize = true;
            this.lScalMF.Location = new System.Drawing.Point(6, 95);
            this.lScalMF.Name = "lScalMF";
            this.lScalMF.TabIndex = 6;
            this.lScalMF.Text = "Massenstr. bei max. Skalierwert";
            // 
            // ScalMF
            // 
            this.ScalMF.Location = new System.Drawing.Point(282, 92);
            this.ScalMF.Name = "ScalMF";
            this.ScalMF.Size = new System.Drawing.Size(100, 20);
            this.ScalMF.TabIndex = 7;
            this.ScalMF.Leave += new System.EventHandler(this.Para_Leave);
            this.ScalMF.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lScalSG
            // 
            this.lScalSG.AutoSize = true;
            this.lScalSG.Location = new System.Drawing.Point(6, 119);
            this.lScalSG.Name = "lScalSG";
            this.lScalSG.TabIndex = 8;
            this.lScalSG.Text = "Str.Gesch. bei max. Skalierwert";
            // 
            // ScalSG
            // 
            this.ScalSG.Location = new System.Drawing.Point(282, 116);
            this.ScalSG.Name = "ScalSG";
            this.ScalSG.Size = new System.Drawing.Size(100, 20);
            this.ScalSG.TabIndex = 9;
            this.ScalSG.Leave += new System.EventHandler(this.Para_Leave);
            this.ScalSG.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // gbRelai1
            // 
            this.gbRelai1.Controls.Add(this.lPRelai1);
            this.gbRelai1.Controls.Add(this.PRelai1);
            this.gbRelai1.Controls.Add(this.lRRelai1);
            this.gbRelai1.Controls.Add(this.RRelai1);
            this.gbRelai1.Controls.Add(this.lTRelai1);
            this.gbRelai1.Controls.Add(this.TRelai1);
            this.gbRelai1.Controls.Add(this.lARelai1);
            this.gbRelai1.Controls.Add(this.ARelai1);
            this.gbRelai1.Controls.Add(this.lSRelai1);
            this.gbRelai1.Controls.Add(this.SRelai1);
            this.gbRelai1.Controls.Add(this.lHRelai1);
            this.gbRelai1.Controls.Add(this.HRelai1);
            this.gbRelai1.Controls.Add(this.lRFilter1);
            this.gbRelai1.Controls.Add(this.RFilter1);
            this.gbRelai1.Location = new System.Drawing.Point(4, 150);
            this.gbRelai1.Name = "gbRelai1";
            this.gbRelai1.Size = new System.Drawing.Size(392, 194);
            this.gbRelai1.TabIndex = 1;
            this.gbRelai1.Text = "Relais 1";
            // 
            // lPRelai1
            // 
            this.lPRelai1.AutoSize = true;
            this.lPRelai1.Location = new System.Drawing.Point(6, 23);
            this.lPRelai1.Name = "lPRelai1";
            this.lPRelai1.TabIndex = 0;
            this.lPRelai1.Text = "Schaltdruck";
            // 
            // PRelai1
            // 
            this.PRelai1.Location = new System.Drawing.Point(282, 20);
            this.PRelai1.Name = "PRelai1";
            this.PRelai1.Size = new System.Drawing.Size(100, 20);
            this.PRelai1.TabIndex = 1;
            this.PRelai1.Leave += new System.EventHandler(this.Para_Leave);
            this.PRelai1.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lRRelai1
            // 
            this.lRRelai1.AutoSize = true;
            this.lRRelai1.Location = new System.Drawing.Point(6, 47);
            this.lRRelai1.Name = "lRRelai1";
            this.lRRelai1.TabIndex = 2;
            this.lRRelai1.Text = "Schaltrichtung";
            // 
            // RRelai1
            // 
            this.RRelai1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RRelai1.FormattingEnabled = true;
            this.RRelai1.Location = new System.Drawing.Point(282, 44);
            this.RRelai1.Name = "RRelai1";
            this.RRelai1.Size = new System.Drawing.Size(100, 21);
            this.RRelai1.TabIndex = 3;
            this.RRelai1.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lTRelai1
            // 
            this.lTRelai1.AutoSize = true;
            this.lTRelai1.Location = new System.Drawing.Point(6, 71);
            this.lTRelai1.Name = "lTRelai1";
            this.lTRelai1.TabIndex = 4;
            this.lTRelai1.Text = "Schaltverzögerung [ms]";
            // 
            // TRelai1
            // 
            this.TRelai1.Location = new System.Drawing.Point(282, 68);
            this.TRelai1.Name = "TRelai1";
            this.TRelai1.Size = new System.Drawing.Size(100, 20);
            this.TRelai1.TabIndex = 5;
            this.TRelai1.Leave += new System.EventHandler(this.Para_Leave);
            this.TRelai1.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lARelai1
            // 
            this.lARelai1.AutoSize = true;
            this.lARelai1.Location = new System.Drawing.Point(6, 95);
            this.lARelai1.Name = "lARelai1";
            this.lARelai1.TabIndex = 6;
            this.lARelai1.Text = "Abfallverzögerung [ms]";
            // 
            // ARelai1
            // 
            this.ARelai1.Location = new System.Drawing.Point(282, 92);
            this.ARelai1.Name = "ARelai1";
            this.ARelai1.Size = new System.Drawing.Size(100, 20);
            this.ARelai1.TabIndex = 7;
            this.ARelai1.Leave += new System.EventHandler(this.Para_Leave);
            this.ARelai1.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lSRelai1
            // 
            this.lSRelai1.AutoSize = true;
            this.lSRelai1.Location = new System.Drawing.Point(6, 119);
            this.lSRelai1.Name = "lSRelai1";
            this.lSRelai1.TabIndex = 8;
            this.lSRelai1.Text = "Klanglänge [ms]";
            // 
            // SRelai1
            // 
            this.SRelai1.Location = new System.Drawing.Point(282, 116);
            this.SRelai1.Name = "SRelai1";
            this.SRelai1.Size = new System.Drawing.Size(100, 20);
            this.SRelai1.TabIndex = 9;
            this.SRelai1.Leave += new System.EventHandler(this.Para_Leave);
            this.SRelai1.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lHRelai1
            // 
            this.lHRelai1.AutoSize = true;
            this.lHRelai1.Location = new System.Drawing.Point(6, 143);
            this.lHRelai1.Name = "lHRelai1";
            this.lHRelai1.TabIndex = 10;
            this.lHRelai1.Text = "Hysterese";
            // 
            // HRelai1
            // 
            this.HRelai1.Location = new System.Drawing.Point(282, 140);
            this.HRelai1.Name = "HRelai1";
            this.HRelai1.Size = new System.Drawing.Size(100, 20);
            this.HRelai1.TabIndex = 11;
            this.HRelai1.Leave += new System.EventHandler(this.Para_Leave);
            this.HRelai1.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lRFilter1
            // 
            this.lRFilter1.AutoSize = true;
            this.lRFilter1.Location = new System.Drawing.Point(6, 167);
            this.lRFilter1.Name = "lRFilter1";
            this.lRFilter1.TabIndex = 12;
            this.lRFilter1.Text = "Filter";
            // 
            // RFilter1
            // 
            this.RFilter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RFilter1.FormattingEnabled = true;
            this.RFilter1.Location = new System.Drawing.Point(282, 164);
            this.RFilter1.Name = "RFilter1";
            this.RFilter1.Size = new System.Drawing.Size(100, 21);
            this.RFilter1.TabIndex = 13;
            this.RFilter1.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // gbRelai2
            // 
            this.gbRelai2.Controls.Add(this.lPRelai2);
            this.gbRelai2.Controls.Add(this.PRelai2);
            this.gbRelai2.Controls.Add(this.lRRelai2);
            this.gbRelai2.Controls.Add(this.RRelai2);
            this.gbRelai2.Controls.Add(this.lTRelai2);
            this.gbRelai2.Controls.Add(this.TRelai2);
            this.gbRelai2.Controls.Add(this.lARelai2);
            this.gbRelai2.Controls.Add(this.ARelai2);
            this.gbRelai2.Controls.Add(this.lSRelai2);
            this.gbRelai2.Controls.Add(this.SRelai2);
            this.gbRelai2.Controls.Add(this.lHRelai2);
            this.gbRelai2.Controls.Add(this.HRelai2);
            this.gbRelai2.Controls.Add(this.lRFilter2);
            this.gbRelai2.Controls.Add(this.RFilter2);
            this.gbRelai2.Location = new System.Drawing.Point(4, 348);
            this.gbRelai2.Name = "gbRelai2";
            this.gbRelai2.Size = new System.Drawing.Size(392, 194);
            this.gbRelai2.TabIndex = 2;
            this.gbRelai2.Text = "Relais 2";
            // 
            // lPRelai2
            // 
            this.lPRelai2.AutoSize = true;
            this.lPRelai2.Location = new System.Drawing.Point(6, 23);
            this.lPRelai2.Name = "lPRelai2";
            this.lPRelai2.TabIndex = 0;
            this.lPRelai2.Text = "Schaltdruck";
            // 
            // PRelai2
            // 
            this.PRelai2.Location = new System.Drawing.Point(282, 20);
            this.PRelai2.Name = "PRelai2";
            this.PRelai2.Size = new System.Drawing.Size(100, 20);
            this.PRelai2.TabIndex = 1;
            this.PRelai2.Leave += new System.EventHandler(this.Para_Leave);
            this.PRelai2.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lRRelai2
            // 
            this.lRRelai2.AutoSize = true;
            this.lRRelai2.Location = new System.Drawing.Point(6, 47);
            this.lRRelai2.Name = "lRRelai2";
            this.lRRelai2.TabIndex = 2;
            this.lRRelai2.Text = "Schaltrichtung";
            // 
            // RRelai2
            // 
            this.RRelai2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RRelai2.FormattingEnabled = true;
            this.RRelai2.Location = new System.Drawing.Point(282, 44);
            this.RRelai2.Name = "RRelai2";
            this.RRelai2.Size = new System.Drawing.Size(100, 21);
            this.RRelai2.TabIndex = 3;
            this.RRelai2.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lTRelai2
            // 
            this.lTRelai2.AutoSize = true;
            this.lTRelai2.Location = new System.Drawing.Point(6, 71);
            this.lTRelai2.Name = "lTRelai2";
            this.lTRelai2.TabIndex = 4;
            this.lTRelai2.Text = "Schaltverzögerung [ms]";
            // 
            // TRelai2
            // 
            this.TRelai2.Location = new System.Drawing.Point(282, 68);
            this.TRelai2.Name = "TRelai2";
            this.TRelai2.Size = new System.Drawing.Size(100, 20);
            this.TRelai2.TabIndex = 5;
            this.TRelai2.Leave += new System.EventHandler(this.Para_Leave);
            this.TRelai2.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lARelai2
            // 
            this.lARelai2.AutoSize = true;
            this.lARelai2.Location = new System.Drawing.Point(6, 95);
            this.lARelai2.Name = "lARelai2";
            this.lARelai2.TabIndex = 6;
            this.lARelai2.Text = "Abfallverzögerung [ms]";
            // 
            // ARelai2
            // 
            this.ARelai2.Location = new System.Drawing.Point(282, 92);
            this.ARelai2.Name = "ARelai2";
            this.ARelai2.Size = new System.Drawing.Size(100, 20);
            this.ARelai2.TabIndex = 7;
            this.ARelai2.Leave += new System.EventHandler(this.Para_Leave);
            this.ARelai2.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lSRelai2
            // 
            this.lSRelai2.AutoSize = true;
            this.lSRelai2.Location = new System.Drawing.Point(6, 119);
            this.lSRelai2.Name = "lSRelai2";
            this.lSRelai2.TabIndex = 8;
            this.lSRelai2.Text = "Klanglänge [ms]";
            // 
            // SRelai2
            // 
            this.SRelai2.Location = new System.Drawing.Point(282, 116);
            this.SRelai2.Name = "SRelai2";
            this.SRelai2.Size = new System.Drawing.Size(100, 20);
            this.SRelai2.TabIndex = 9;
            this.SRelai2.Leave += new System.EventHandler(this.Para_Leave);
            this.SRelai2.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lHRelai2
            // 
            this.lHRelai2.AutoSize = true;
            this.lHRelai2.Location = new System.Drawing.Point(6, 143);
            this.lHRelai2.Name = "lHRelai2";
            this.lHRelai2.TabIndex = 10;
            this.lHRelai2.Text = "Hysterese";
            // 
            // HRelai2
            // 
            this.HRelai2.Location = new System.Drawing.Point(282, 140);
            this.HRelai2.Name = "HRelai2";
            this.HRelai2.Size = new System.Drawing.Size(100, 20);
            this.HRelai2.TabIndex = 11;
            this.HRelai2.Leave += new System.EventHandler(this.Para_Leave);
            this.HRelai2.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lRFilter2
            // 
            this.lRFilter2.AutoSize = true;
            this.lRFilter2.Location = new System.Drawing.Point(6, 167);
            this.lRFilter2.Name = "lRFilter2";
            this.lRFilter2.TabIndex = 12;
            this.lRFilter2.Text = "Filter";
            // 
            // RFilter2
            // 
            this.RFilter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RFilter2.FormattingEnabled = true;
            this.RFilter2.Location = new System.Drawing.Point(282, 164);
            this.RFilter2.Name = "RFilter2";
            this.RFilter2.Size = new System.Drawing.Size(100, 21);
            this.RFilter2.TabIndex = 13;
            this.RFilter2.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // gbLVF2
            // 
            this.gbLVF2.Controls.Add(this.lVerbrauch);
            this.gbLVF2.Controls.Add(this.lLVF);
            this.gbLVF2.Controls.Add(this.lBetrieb);
            this.gbLVF2.Controls.Add(this.lBetrieb_Ist);
            this.gbLVF2.Location = new System.Drawing.Point(4, 546);
            this.gbLVF2.Name = "gbLVF2";
            this.gbLVF2.Size = new System.Drawing.Size(392, 48);
            this.gbLVF2.TabIndex = 3;
            this.gbLVF2.Text = "Verbrauch";
            // 
            // lVerbrauch
            // 
            this.lVerbrauch.AutoSize = true;
            this.lVerbrauch.Location = new System.Drawing.Point(6, 22);
            this.lVerbrauch.Name = "lVerbrauch";
            this.lVerbrauch.TabIndex = 0;
            this.lVerbrauch.Text = "Verbrauch";
            // 
            // lLVF
            // 
            this.lLVF.AutoSize = true;
            this.lLVF.Location = new System.Drawing.Point(100, 22);
            this.lLVF.Name = "lLVF";
            this.lLVF.TabIndex = 1;
            this.lLVF.Text = "";
            // 
            // lBetrieb
            // 
            this.lBetrieb.AutoSize = true;
            this.lBetrieb.Location = new System.Drawing.Point(200, 22);
            this.lBetrieb.Name = "lBetrieb";
            this.lBetrieb.TabIndex = 2;
            this.lBetrieb.Text = "Betrieb";
            // 
            // lBetrieb_Ist
            // 
            this.lBetrieb_Ist.AutoSize = true;
            this.lBetrieb_Ist.Location = new System.Drawing.Point(290, 22);
            this.lBetrieb_Ist.Name = "lBetrieb_Ist";
            this.lBetrieb_Ist.TabIndex = 3;
            this.lBetrieb_Ist.Text = "";
            // 
            // gbOther
            // 
            this.gbOther.Controls.Add(this.lUnitD);
            this.gbOther.Controls.Add(this.UnitD);
            this.gbOther.Controls.Add(this.lChangeUnitD);
            this.gbOther.Controls.Add(this.cbChangeUnitD);
            this.gbOther.Controls.Add(this.lDAC_Out);
            this.gbOther.Controls.Add(this.DAC_Out);
            this.gbOther.Controls.Add(this.lRes);
            this.gbOther.Controls.Add(this.Res);
            this.gbOther.Controls.Add(this.lSound);
            this.gbOther.Controls.Add(this.Sound);
            this.gbOther.Controls.Add(this.lLang);
            this.gbOther.Controls.Add(this.Lang);
            this.gbOther.Controls.Add(this.lAutoNull);
            this.gbOther.Controls.Add(this.AutoNull);
            this.gbOther.Controls.Add(this.lFilter);
            this.gbOther.Controls.Add(this.Filter);
            this.gbOther.Controls.Add(this.lSMU);
            this.gbOther.Controls.Add(this.SMU);
            this.gbOther.Controls.Add(this.lCode);
            this.gbOther.Controls.Add(this.Code);
            this.gbOther.Controls.Add(this.lOVP);
            this.gbOther.Controls.Add(this.OVP);
            this.gbOther.Controls.Add(this.lUnitDInfo);
            this.gbOther.Controls.Add(this.pbLin);
            this.gbOther.Controls.Add(this.pbRad);
            this.gbOther.Location = new System.Drawing.Point(402, 4);
            this.gbOther.Name = "gbOther";
            this.gbOther.Size = new System.Drawing.Size(398, 372);
            this.gbOther.TabIndex = 4;
            this.gbOther.Text = "Anzeige/Ausgang";
            // 
            // lUnitD
            // 
            this.lUnitD.AutoSize = true;
            this.lUnitD.Location = new System.Drawing.Point(6, 23);
            this.lUnitD.Name = "lUnitD";
            this.lUnitD.TabIndex = 0;
            this.lUnitD.Text = "Einheit";
            // 
            // UnitD
            // 
            this.UnitD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UnitD.FormattingEnabled = true;
            this.UnitD.Items.AddRange(new object[] {
            "Pa",
            "hPa",
            "kPa",
            "mbar",
            "mmH2O",
            "mmHg",
            "Psi",
            "inH2O",
            "inHg",
            "m³/s",
            "m³/h",
            "kg/s",
            "kg/min",
            "kg/h",
            "m/s",
            "mph",
            "ft/s",
            "ft/min",
            "km/h"});
            this.UnitD.Location = new System.Drawing.Point(250, 20);
            this.UnitD.Name = "UnitD";
            this.UnitD.Size = new System.Drawing.Size(140, 21);
            this.UnitD.TabIndex = 1;
            this.UnitD.SelectedIndexChanged += new System.EventHandler(this.UnitD_SelectedIndexChanged);
            // 
            // lChangeUnitD
            // 
            this.lChangeUnitD.AutoSize = true;
            this.lChangeUnitD.Location = new System.Drawing.Point(6, 47);
            this.lChangeUnitD.Name = "lChangeUnitD";
            this.lChangeUnitD.TabIndex = 2;
            this.lChangeUnitD.Text = "Druckeinheit";
            // 
            // cbChangeUnitD
            // 
            this.cbChangeUnitD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChangeUnitD.FormattingEnabled = true;
            this.cbChangeUnitD.Items.AddRange(new object[] {
            "Pa",
            "hPa",
            "kPa",
            "mbar",
            "mmH2O",
            "mmHg",
            "Psi",
            "inH2O",
            "inHg"});
            this.cbChangeUnitD.Location = new System.Drawing.Point(250, 44);
            this.cbChangeUnitD.Name = "cbChangeUnitD";
            this.cbChangeUnitD.Size = new System.Drawing.Size(140, 21);
            this.cbChangeUnitD.TabIndex = 3;
            this.cbChangeUnitD.SelectedIndexChanged += new System.EventHandler(this.cbChangeUnitD_SelectedIndexChanged);
            // 
            // lDAC_Out
            // 
            this.lDAC_Out.AutoSize = true;
            this.lDAC_Out.Location = new System.Drawing.Point(6, 71);
            this.lDAC_Out.Name = "lDAC_Out";
            this.lDAC_Out.TabIndex = 4;
            this.lDAC_Out.Text = "Ausgang";
            // 
            // DAC_Out
            // 
            this.DAC_Out.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DAC_Out.FormattingEnabled = true;
            this.DAC_Out.Location = new System.Drawing.Point(250, 68);
            this.DAC_Out.Name = "DAC_Out";
            this.DAC_Out.Size = new System.Drawing.Size(140, 21);
            this.DAC_Out.TabIndex = 5;
            this.DAC_Out.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lRes
            // 
            this.lRes.AutoSize = true;
            this.lRes.Location = new System.Drawing.Point(6, 95);
            this.lRes.Name = "lRes";
            this.lRes.TabIndex = 6;
            this.lRes.Text = "Auflösung";
            // 
            // Res
            // 
            this.Res.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Res.FormattingEnabled = true;
            this.Res.Location = new System.Drawing.Point(250, 92);
            this.Res.Name = "Res";
            this.Res.Size = new System.Drawing.Size(140, 21);
            this.Res.TabIndex = 7;
            this.Res.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lSound
            // 
            this.lSound.AutoSize = true;
            this.lSound.Location = new System.Drawing.Point(6, 119);
            this.lSound.Name = "lSound";
            this.lSound.TabIndex = 8;
            this.lSound.Text = "Tastenton";
            // 
            // Sound
            // 
            this.Sound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Sound.FormattingEnabled = true;
            this.Sound.Location = new System.Drawing.Point(250, 116);
            this.Sound.Name = "Sound";
            this.Sound.Size = new System.Drawing.Size(140, 21);
            this.Sound.TabIndex = 9;
            this.Sound.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lLang
            // 
            this.lLang.AutoSize = true;
            this.lLang.Location = new System.Drawing.Point(6, 143);
            this.lLang.Name = "lLang";
            this.lLang.TabIndex = 10;
            this.lLang.Text = "Sprache";
            // 
            // Lang
            // 
            this.Lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lang.FormattingEnabled = true;
            this.Lang.Location = new System.Drawing.Point(250, 140);
            this.Lang.Name = "Lang";
            this.Lang.Size = new System.Drawing.Size(140, 21);
            this.Lang.TabIndex = 11;
            this.Lang.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lAutoNull
            // 
            this.lAutoNull.AutoSize = true;
            this.lAutoNull.Location = new System.Drawing.Point(6, 167);
            this.lAutoNull.Name = "lAutoNull";
            this.lAutoNull.TabIndex = 12;
            this.lAutoNull.Text = "Autom. Nullierung [min]";
            // 
            // AutoNull
            // 
            this.AutoNull.Location = new System.Drawing.Point(250, 164);
            this.AutoNull.Name = "AutoNull";
            this.AutoNull.Size = new System.Drawing.Size(140, 20);
            this.AutoNull.TabIndex = 13;
            this.AutoNull.Leave += new System.EventHandler(this.Para_Leave);
            this.AutoNull.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lFilter
            // 
            this.lFilter.AutoSize = true;
            this.lFilter.Location = new System.Drawing.Point(6, 191);
            this.lFilter.Name = "lFilter";
            this.lFilter.TabIndex = 14;
            this.lFilter.Text = "Filter [ms]";
            // 
            // Filter
            // 
            this.Filter.Location = new System.Drawing.Point(250, 188);
            this.Filter.Name = "Filter";
            this.Filter.Size = new System.Drawing.Size(140, 20);
            this.Filter.TabIndex = 15;
            this.Filter.Leave += new System.EventHandler(this.Para_Leave);
            this.Filter.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lSMU
            // 
            this.lSMU.AutoSize = true;
            this.lSMU.Location = new System.Drawing.Point(6, 215);
            this.lSMU.Name = "lSMU";
            this.lSMU.TabIndex = 16;
            this.lSMU.Text = "SMU [%]";
            // 
            // SMU
            // 
            this.SMU.Location = new System.Drawing.Point(250, 212);
            this.SMU.Name = "SMU";
            this.SMU.Size = new System.Drawing.Size(140, 20);
            this.SMU.TabIndex = 17;
            this.SMU.Leave += new System.EventHandler(this.Para_Leave);
            this.SMU.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lCode
            // 
            this.lCode.AutoSize = true;
            this.lCode.Location = new System.Drawing.Point(6, 239);
            this.lCode.Name = "lCode";
            this.lCode.TabIndex = 18;
            this.lCode.Text = "Passwort Menü";
            // 
            // Code
            // 
            this.Code.Mask = "0000";
            this.Code.Location = new System.Drawing.Point(250, 236);
            this.Code.Name = "Code";
            this.Code.Size = new System.Drawing.Size(140, 20);
            this.Code.TabIndex = 19;
            this.Code.Leave += new System.EventHandler(this.code_Leave);
            // 
            // lOVP
            // 
            this.lOVP.AutoSize = true;
            this.lOVP.Location = new System.Drawing.Point(6, 263);
            this.lOVP.Name = "lOVP";
            this.lOVP.TabIndex = 20;
            this.lOVP.Text = "Überdruckschutz";
            // 
            // OVP
            // 
            this.OVP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OVP.FormattingEnabled = true;
            this.OVP.Location = new System.Drawing.Point(250, 260);
            this.OVP.Name = "OVP";
            this.OVP.Size = new System.Drawing.Size(140, 21);
            this.OVP.TabIndex = 21;
            this.OVP.SelectionChangeCommitted += new System.EventHandler(this.OVP_SelectedIndexChanged);
            // 
            // lUnitDInfo
            // 
            this.lUnitDInfo.AutoSize = true;
            this.lUnitDInfo.Location = new System.Drawing.Point(6, 288);
            this.lUnitDInfo.Name = "lUnitDInfo";
            this.lUnitDInfo.TabIndex = 22;
            this.lUnitDInfo.Text = "Hinweis:\n\rPa ... inHg -> Ausgang: linear \n\rm³/s ... km/h -> Ausgang: radiziert";
            // 
            // pbLin
            // 
            this.pbLin.TabStop = false;
            this.pbLin.Location = new System.Drawing.Point(300, 290);
            this.pbLin.Name = "pbLin";
            this.pbLin.Size = new System.Drawing.Size(40, 40);
            this.pbLin.TabIndex = 23;
            // 
            // pbRad
            // 
            this.pbRad.TabStop = false;
            this.pbRad.Location = new System.Drawing.Point(346, 290);
            this.pbRad.Name = "pbRad";
            this.pbRad.Size = new System.Drawing.Size(40, 40);
            this.pbRad.TabIndex = 24;
            // 
            // gbLVF
            // 
            this.gbLVF.Controls.Add(this.lLVF_Mode);
            this.gbLVF.Controls.Add(this.LVF_Mode);
            this.gbLVF.Controls.Add(this.lLVF_Inc_);
            this.gbLVF.Controls.Add(this.LVF_Inc);
            this.gbLVF.Controls.Add(this.lLVF_Puls);
            this.gbLVF.Controls.Add(this.LVF_Puls);
            this.gbLVF.Controls.Add(this.lLVF_Pause);
            this.gbLVF.Controls.Add(this.LVF_Pause);
            this.gbLVF.Controls.Add(this.lLVF_Rel);
            this.gbLVF.Controls.Add(this.LVF_Rel);
            this.gbLVF.Controls.Add(this.lLVF_Filter);
            this.gbLVF.Controls.Add(this.LVF_Filter);
            this.gbLVF.Controls.Add(this.lLVF_Alt);
            this.gbLVF.Controls.Add(this.LVF_Alt);
            this.gbLVF.Controls.Add(this.LVF_ms_1);
            this.gbLVF.Controls.Add(this.LVF_ms_2);
            this.gbLVF.Controls.Add(this.bLRcl);
            this.gbLVF.Controls.Add(this.bLClr);
            this.gbLVF.Controls.Add(this.bChg_Code);
            this.gbLVF.Location = new System.Drawing.Point(402, 380);
            this.gbLVF.Name = "gbLVF";
            this.gbLVF.Size = new System.Drawing.Size(398, 226);
            this.gbLVF.TabIndex = 5;
            this.gbLVF.Text = "Verbrauch";
            // 
            // lLVF_Mode
            // 
            this.lLVF_Mode.AutoSize = true;
            this.lLVF_Mode.Location = new System.Drawing.Point(6, 23);
            this.lLVF_Mode.Name = "lLVF_Mode";
            this.lLVF_Mode.TabIndex = 0;
            this.lLVF_Mode.Text = "Modus";
            // 
            // LVF_Mode
            // 
            this.LVF_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LVF_Mode.FormattingEnabled = true;
            this.LVF_Mode.Location = new System.Drawing.Point(200, 20);
            this.LVF_Mode.Name = "LVF_Mode";
            this.LVF_Mode.Size = new System.Drawing.Size(140, 21);
            this.LVF_Mode.TabIndex = 1;
            this.LVF_Mode.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lLVF_Inc_
            // 
            this.lLVF_Inc_.AutoSize = true;
            this.lLVF_Inc_.Location = new System.Drawing.Point(6, 47);
            this.lLVF_Inc_.Name = "lLVF_Inc_";
            this.lLVF_Inc_.TabIndex = 2;
            this.lLVF_Inc_.Text = "Puls";
            // 
            // LVF_Inc
            // 
            this.LVF_Inc.Location = new System.Drawing.Point(200, 44);
            this.LVF_Inc.Name = "LVF_Inc";
            this.LVF_Inc.Size = new System.Drawing.Size(140, 20);
            this.LVF_Inc.TabIndex = 3;
            this.LVF_Inc.Leave += new System.EventHandler(this.Para_Leave);
            this.LVF_Inc.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lLVF_Puls
            // 
            this.lLVF_Puls.AutoSize = true;
            this.lLVF_Puls.Location = new System.Drawing.Point(6, 71);
            this.lLVF_Puls.Name = "lLVF_Puls";
            this.lLVF_Puls.TabIndex = 4;
            this.lLVF_Puls.Text = "Pulsdauer";
            // 
            // LVF_Puls
            // 
            this.LVF_Puls.Location = new System.Drawing.Point(200, 68);
            this.LVF_Puls.Name = "LVF_Puls";
            this.LVF_Puls.Size = new System.Drawing.Size(140, 20);
            this.LVF_Puls.TabIndex = 5;
            this.LVF_Puls.Leave += new System.EventHandler(this.Para_Leave);
            this.LVF_Puls.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lLVF_Pause
            // 
            this.lLVF_Pause.AutoSize = true;
            this.lLVF_Pause.Location = new System.Drawing.Point(6, 95);
            this.lLVF_Pause.Name = "lLVF_Pause";
            this.lLVF_Pause.TabIndex = 6;
            this.lLVF_Pause.Text = "Pulspause";
            // 
            // LVF_Pause
            // 
            this.LVF_Pause.Location = new System.Drawing.Point(200, 92);
            this.LVF_Pause.Name = "LVF_Pause";
            this.LVF_Pause.Size = new System.Drawing.Size(140, 20);
            this.LVF_Pause.TabIndex = 7;
            this.LVF_Pause.Leave += new System.EventHandler(this.Para_Leave);
            this.LVF_Pause.TextChanged += new System.EventHandler(this.Para_TextChanged);
            // 
            // lLVF_Rel
            // 
            this.lLVF_Rel.AutoSize = true;
            this.lLVF_Rel.Location = new System.Drawing.Point(6, 119);
            this.lLVF_Rel.Name = "lLVF_Rel";
            this.lLVF_Rel.TabIndex = 8;
            this.lLVF_Rel.Text = "Pulsausgang";
            // 
            // LVF_Rel
            // 
            this.LVF_Rel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LVF_Rel.FormattingEnabled = true;
            this.LVF_Rel.Location = new System.Drawing.Point(200, 116);
            this.LVF_Rel.Name = "LVF_Rel";
            this.LVF_Rel.Size = new System.Drawing.Size(140, 21);
            this.LVF_Rel.TabIndex = 9;
            this.LVF_Rel.SelectionChangeCommitted += new System.EventHandler(this.LVF_Rel_SelectedIndexChanged);
            // 
            // lLVF_Filter
            // 
            this.lLVF_Filter.AutoSize = true;
            this.lLVF_Filter.Location = new System.Drawing.Point(6, 143);
            this.lLVF_Filter.Name = "lLVF_Filter";
            this.lLVF_Filter.TabIndex = 10;
            this.lLVF_Filter.Text = "Filter";
            // 
            // LVF_Filter
            // 
            this.LVF_Filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LVF_Filter.FormattingEnabled = true;
            this.LVF_Filter.Location = new System.Drawing.Point(200, 140);
            this.LVF_Filter.Name = "LVF_Filter";
            this.LVF_Filter.Size = new System.Drawing.Size(140, 21);
            this.LVF_Filter.TabIndex = 11;
            this.LVF_Filter.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lLVF_Alt
            // 
            this.lLVF_Alt.AutoSize = true;
            this.lLVF_Alt.Location = new System.Drawing.Point(6, 167);
            this.lLVF_Alt.Name = "lLVF_Alt";
            this.lLVF_Alt.TabIndex = 12;
            this.lLVF_Alt.Text = "Alte Summe";
            // 
            // LVF_Alt
            // 
            this.LVF_Alt.ReadOnly = true;
            this.LVF_Alt.Location = new System.Drawing.Point(200, 164);
            this.LVF_Alt.Name = "LVF_Alt";
            this.LVF_Alt.Size = new System.Drawing.Size(140, 20);
            this.LVF_Alt.TabIndex = 13;
            // 
            // LVF_ms_1
            // 
            this.LVF_ms_1.AutoSize = true;
            this.LVF_ms_1.Location = new System.Drawing.Point(346, 71);
            this.LVF_ms_1.Name = "LVF_ms_1";
            this.LVF_ms_1.TabIndex = 14;
            this.LVF_ms_1.Text = "ms";
            // 
            // LVF_ms_2
            // 
            this.LVF_ms_2.AutoSize = true;
            this.LVF_ms_2.Location = new System.Drawing.Point(346, 95);
            this.LVF_ms_2.Name = "LVF_ms_2";
            this.LVF_ms_2.TabIndex = 15;
            this.LVF_ms_2.Text = "ms";
            // 
            // bLRcl
            // 
            this.bLRcl.UseVisualStyleBackColor = true;
            this.bLRcl.Location = new System.Drawing.Point(6, 192);
            this.bLRcl.Name = "bLRcl";
            this.bLRcl.Size = new System.Drawing.Size(120, 25);
            this.bLRcl.TabIndex = 16;
            this.bLRcl.Text = "Recall Sum.";
            this.bLRcl.Click += new System.EventHandler(this.bLRcl_Click);
            // 
            // bLClr
            // 
            this.bLClr.UseVisualStyleBackColor = true;
            this.bLClr.Location = new System.Drawing.Point(132, 192);
            this.bLClr.Name = "bLClr";
            this.bLClr.Size = new System.Drawing.Size(120, 25);
            this.bLClr.TabIndex = 17;
            this.bLClr.Text = "Reset Sum.";
            this.bLClr.Click += new System.EventHandler(this.bLClr_Click);
            // 
            // bChg_Code
            // 
            this.bChg_Code.UseVisualStyleBackColor = true;
            this.bChg_Code.Location = new System.Drawing.Point(258, 192);
            this.bChg_Code.Name = "bChg_Code";
            this.bChg_Code.Size = new System.Drawing.Size(120, 25);
            this.bChg_Code.TabIndex = 18;
            this.bChg_Code.Text = "Code ändern";
            this.bChg_Code.Click += new System.EventHandler(this.bChg_Code_Click);
            // 
            // gbDisplay
            // 
            this.gbDisplay.Controls.Add(this.lFarbw);
            this.gbDisplay.Controls.Add(this.Farbw);
            this.gbDisplay.Controls.Add(this.lBeltg);
            this.gbDisplay.Controls.Add(this.BLight);
            this.gbDisplay.Controls.Add(this.lKontrast);
            this.gbDisplay.Controls.Add(this.Kontrast);
            this.gbDisplay.Controls.Add(this.lHell);
            this.gbDisplay.Controls.Add(this.Hell);
            this.gbDisplay.Location = new System.Drawing.Point(808, 4);
            this.gbDisplay.Name = "gbDisplay";
            this.gbDisplay.Size = new System.Drawing.Size(184, 198);
            this.gbDisplay.TabIndex = 6;
            this.gbDisplay.Text = "Display";
            // 
            // lFarbw
            // 
            this.lFarbw.AutoSize = true;
            this.lFarbw.Location = new System.Drawing.Point(6, 18);
            this.lFarbw.Name = "lFarbw";
            this.lFarbw.TabIndex = 0;
            this.lFarbw.Text = "Farbwechsel";
            // 
            // Farbw
            // 
            this.Farbw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Farbw.FormattingEnabled = true;
            this.Farbw.Location = new System.Drawing.Point(6, 34);
            this.Farbw.Name = "Farbw";
            this.Farbw.Size = new System.Drawing.Size(170, 21);
            this.Farbw.TabIndex = 1;
            this.Farbw.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lBeltg
            // 
            this.lBeltg.AutoSize = true;
            this.lBeltg.Location = new System.Drawing.Point(6, 62);
            this.lBeltg.Name = "lBeltg";
            this.lBeltg.TabIndex = 2;
            this.lBeltg.Text = "Beleuchtung";
            // 
            // BLight
            // 
            this.BLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BLight.FormattingEnabled = true;
            this.BLight.Location = new System.Drawing.Point(6, 78);
            this.BLight.Name = "BLight";
            this.BLight.Size = new System.Drawing.Size(170, 21);
            this.BLight.TabIndex = 3;
            this.BLight.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lKontrast
            // 
            this.lKontrast.AutoSize = true;
            this.lKontrast.Location = new System.Drawing.Point(6, 106);
            this.lKontrast.Name = "lKontrast";
            this.lKontrast.TabIndex = 4;
            this.lKontrast.Text = "Kontrast";
            // 
            // Kontrast
            // 
            this.Kontrast.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.Kontrast.Location = new System.Drawing.Point(6, 122);
            this.Kontrast.Name = "Kontrast";
            this.Kontrast.Size = new System.Drawing.Size(80, 20);
            this.Kontrast.TabIndex = 5;
            this.Kontrast.ValueChanged += new System.EventHandler(this.Kontrast_ValueChanged);
            // 
            // lHell
            // 
            this.lHell.AutoSize = true;
            this.lHell.Location = new System.Drawing.Point(6, 150);
            this.lHell.Name = "lHell";
            this.lHell.TabIndex = 6;
            this.lHell.Text = "Helligkeit";
            // 
            // Hell
            // 
            this.Hell.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.Hell.Location = new System.Drawing.Point(6, 166);
            this.Hell.Name = "Hell";
            this.Hell.Size = new System.Drawing.Size(80, 20);
            this.Hell.TabIndex = 7;
            this.Hell.ValueChanged += new System.EventHandler(this.Kontrast_ValueChanged);
            // 
            // bClearDiag
            // 
            this.bClearDiag.UseVisualStyleBackColor = true;
            this.bClearDiag.Location = new System.Drawing.Point(6, 6);
            this.bClearDiag.Name = "bClearDiag";
            this.bClearDiag.Size = new System.Drawing.Size(110, 25);
            this.bClearDiag.TabIndex = 0;
            this.bClearDiag.Text = "Löschen";
            this.bClearDiag.Click += new System.EventHandler(this.bClearDiag_Click);
            // 
            // pcIstwert
            // 
            this.pcIstwert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pcIstwert.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.pcIstwert.ScaleMode = SpPerfChart.ScaleMode.Relative;
            this.pcIstwert.TimerMode = SpPerfChart.TimerMode.Simple;
            this.pcIstwert.Location = new System.Drawing.Point(6, 36);
            this.pcIstwert.Name = "pcIstwert";
            this.pcIstwert.Size = new System.Drawing.Size(791, 572);
            this.pcIstwert.TabIndex = 1;
            // 
            // cbLogActive
            // 
            this.cbLogActive.AutoSize = true;
            this.cbLogActive.UseVisualStyleBackColor = true;
            this.cbLogActive.Location = new System.Drawing.Point(6, 10);
            this.cbLogActive.Name = "cbLogActive";
            this.cbLogActive.TabIndex = 0;
            this.cbLogActive.Text = "Log aktiv";
            this.cbLogActive.CheckedChanged += new System.EventHandler(this.cbLogActive_CheckedChanged);
            // 
            // lLogTime
            // 
            this.lLogTime.AutoSize = true;
            this.lLogTime.Location = new System.Drawing.Point(130, 12);
            this.lLogTime.Name = "lLogTime";
            this.lLogTime.TabIndex = 1;
            this.lLogTime.Text = "Messhäufigkeit [s]:";
            // 
            // nudLogTime
            // 
            this.nudLogTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLogTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLogTime.Location = new System.Drawing.Point(330, 8);
            this.nudLogTime.Name = "nudLogTime";
            this.nudLogTime.Size = new System.Drawing.Size(60, 20);
            this.nudLogTime.TabIndex = 2;
            // 
            // bLogSave
            // 
            this.bLogSave.UseVisualStyleBackColor = true;
            this.bLogSave.Location = new System.Drawing.Point(410, 6);
            this.bLogSave.Name = "bLogSave";
            this.bLogSave.Size = new System.Drawing.Size(140, 25);
            this.bLogSave.TabIndex = 3;
            this.bLogSave.Text = "Speichern unter ...";
            this.bLogSave.Click += new System.EventHandler(this.bLogSave_Click);
            // 
            // bLogClear
            // 
            this.bLogClear.UseVisualStyleBackColor = true;
            this.bLogClear.Location = new System.Drawing.Point(560, 6);
            this.bLogClear.Name = "bLogClear";
            this.bLogClear.Size = new System.Drawing.Size(110, 25);
            this.bLogClear.TabIndex = 4;
            this.bLogClear.Text = "Löschen";
            this.bLogClear.Click += new System.EventHandler(this.bLogClear_Click);
            // 
            // lbLog
            // 
            this.lbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLog.FormattingEnabled = true;
            this.lbLog.Location = new System.Drawing.Point(6, 38);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(791, 570);
            this.lbLog.TabIndex = 5;
            // 
            // tRefresh
            // 
            this.tRefresh.Interval = 1000;
            this.tRefresh.Tick += new System.EventHandler(this.tRefresh_Tick);
            // 
            // ofd
            // 
            this.ofd.Filter = "P2x Data|*.P2x";
            // 
            // sfd
            // 
            // 
            // fMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(819, 760);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.gbIstwert);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.llLinkPELDEZA);
            this.Controls.Add(this.cbLoadWE);
            this.Controls.Add(this.bMZ);
            this.Controls.Add(this.bSend);
            this.Controls.Add(this.bLoad);
            this.Controls.Add(this.bConnect);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "fMain";
            this.Text = "P2x";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMain_FormClosing);
            this.Load += new System.EventHandler(this.fMain_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.fMain_Paint);
            this.gbScal.ResumeLayout(false);
            this.gbScal.PerformLayout();
            this.gbRelai1.ResumeLayout(false);
            this.gbRelai1.PerformLayout();
            this.gbRelai2.ResumeLayout(false);
            this.gbRelai2.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.gbOther.ResumeLayout(false);
            this.gbOther.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.tpSettings.PerformLayout();
            this.tpDiagram.ResumeLayout(false);
            this.tpDiagram.PerformLayout();
            this.tpLog.ResumeLayout(false);
            this.tpLog.PerformLayout();
            this.gbLVF.ResumeLayout(false);
            this.gbLVF.PerformLayout();
            this.gbLVF2.ResumeLayout(false);
            this.gbLVF2.PerformLayout();
            this.gbIstwert.ResumeLayout(false);
            this.gbIstwert.PerformLayout();
            this.gbDisplay.ResumeLayout(false);
            this.gbDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Kontrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Hell)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label lIstwertName;
        private Timer tRefresh;
        private GroupBox gbScal;
        private GroupBox gbRelai1;
        private ComboBox RRelai1;
        private TextBox ScalMF;
        private TextBox ScalVS;
        private TextBox ScalO;
        private TextBox ScalU;
        private TextBox ScalSG;
        private TextBox HRelai1;
        private TextBox SRelai1;
        private TextBox ARelai1;
        private TextBox TRelai1;
        private TextBox PRelai1;
        private GroupBox gbRelai2;
        private TextBox HRelai2;
        private TextBox SRelai2;
        private TextBox ARelai2;
        private TextBox TRelai2;
        private TextBox PRelai2;
        private ComboBox RRelai2;
        private Label lARelai1;
        private Label lTRelai1;
        private Label lRRelai1;
        private Label lPRelai1;
        private Label lHRelai1;
        private Label lSRelai1;
        private Label lHRelai2;
        private Label lSRelai2;
        private Label lARelai2;
        private Label lTRelai2;
        private Label lRRelai2;
        private Label lPRelai2;
        private Label lScalO;
        private Label lScalU;
        private Label lScalSG;
        private Label lScalMF;
        private Label lScalVS;
        private Button bLoad;
        private MenuStrip msMain;
        private ToolStripMenuItem tsmiSettings;
        private ToolStripMenuItem tsmiOpen;
        private ToolStripMenuItem tsmiSave;
        private ToolStripMenuItem tsmiExtra;
        private ToolStripMenuItem tsmiComPort;
        private ToolStripMenuItem tsmiLang;
        private ToolStripMenuItem tsmiLangD;
        private ToolStripMenuItem tsmiLangE;
        private ToolStripMenuItem tsmiLangF;
        private ToolStripMenuItem tsmiView;
        private ToolStripMenuItem tsmiViewD;
        private ToolStripMenuItem tsmiViewDPa;
        private ToolStripMenuItem tsmiViewDhPa;
        private ToolStripMenuItem tsmiViewDkPa;
        private ToolStripMenuItem tsmiViewDmbar;
        private ToolStripMenuItem tsmiViewDmmH2O;
        private ToolStripMenuItem tsmiViewDmmHg;
        private ToolStripMenuItem tsmiViewDPsi;
        private ToolStripMenuItem tsmiViewDinH2O;
        private ToolStripMenuItem tsmiViewDinHg;
        private ToolStripMenuItem tsmiViewVS;
        private ToolStripMenuItem tsmiViewVSm3_s;
        private ToolStripMenuItem tsmiViewVSm3_h;
        private ToolStripMenuItem tsmiViewMF;
        private ToolStripMenuItem tsmiViewSG;
        private ToolStripMenuItem tsmiViewMFkg_s;
        private ToolStripMenuItem tsmiViewMFkg_min;
        private ToolStripMenuItem tsmiViewMFkg_h;
        private ToolStripMenuItem tsmiViewSGm_s;
        private ToolStripMenuItem tsmiViewSGmph;
        private ToolStripMenuItem tsmiViewSGf_s;
        private ToolStripMenuItem tsmiViewSGf_min;
        private ToolStripMenuItem tsmiViewSGkm_h;
        private GroupBox gbOther;
        private Label lUnitD;
        private ComboBox UnitD;
        private Label lRes;
        private ComboBox Res;
        private ComboBox DAC_Out;
        private Label lDAC_Out;
        private PictureBox pbLin;
        private PictureBox pbRad;
        private ComboBox Sound;
        private Label lSound;
        private ComboBox Lang;
        private Label lLang;
        private Label lAutoNull;
        private TextBox AutoNull;
        private Label lFilter;
        private TextBox Filter;
        private Label lSMU;
        private TextBox SMU;
        private Label lCode;
        private Button bConnect;
        private Button bSend;
        private StatusStrip ssMain;
        private ToolStripStatusLabel tsslStatus;
        private Label lIstwert;
        private Button bMZ;
        private ToolStripMenuItem tsmiLangI;
        private ToolStripStatusLabel tsslStatusR;
        private OpenFileDialog ofd;
        private SaveFileDialog sfd;
        private CheckBox cbLoadWE;
        private ToolStripStatusLabel tsslRevInfo;
        private ToolStripStatusLabel tsslEmpty;
        private ToolStripMenuItem tsmiQM;
        private ToolStripMenuItem tsmiHelp;
        private ToolStripMenuItem tsmiVersionSoftware;
        private ComboBox cbChangeUnitD;
        private Label lChangeUnitD;
        private Label lUnitDInfo;
        private LinkLabel llLinkPELDEZA;
        private SpPerfChart.PerfChart pcIstwert;
        private TabControl tcMain;
        private TabPage tpSettings;
        private TabPage tpDiagram;
        private Button bClearDiag;
        private TabPage tpLog;
        private ListBox lbLog;
        private CheckBox cbLogActive;
        private Label lLogTime;
        private NumericUpDown nudLogTime;
        private Button bLogSave;
        private Button bLogClear;
        private Label lOVP;
        private ComboBox OVP;
        private ComboBox RFilter2;
        private Label lRFilter2;
        private ComboBox RFilter1;
        private Label lRFilter1;
        private ProgressBar progressBar1;
        private MaskedTextBox Code;
        private GroupBox gbLVF;
        private Label lLVF_Mode;
        private ComboBox LVF_Mode;
        private Label lLVF_Puls;
        private Label lLVF_Inc_;
        private TextBox LVF_Puls;
        private TextBox LVF_Inc;
        private Label lLVF_Pause;
        private TextBox LVF_Pause;
        private Label lLVF_Rel;
        private ComboBox LVF_Rel;
        private Label lLVF_Filter;
        private ComboBox LVF_Filter;
        private Label lLVF_Alt;
        private TextBox LVF_Alt;
        private Button bLClr;
        private Button bLRcl;
        private GroupBox gbLVF2;
        private GroupBox gbIstwert;
        private Label lVerbrauch;
        private Label lLVF;
        private Label lBetrieb;
        private Label lBetrieb_Ist;
        private ToolStripMenuItem tsmiViewVSft3_h;
        private Label LVF_ms_2;
        private Label LVF_ms_1;
        private Button bChg_Code;
        private GroupBox gbDisplay;
        private ComboBox Farbw;
        private ComboBox BLight;
        private Label lFarbw;
        private Label lBeltg;
        private NumericUpDown Kontrast;
        private NumericUpDown Hell;
        private Label lKontrast;
        private Label lHell;
        private Label lIstOutName;
        private Label lIstOut;

        #endregion
    }
}
