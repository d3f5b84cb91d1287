using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EIO12S
{
    public partial class frmMain
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.timer3 = new Timer(this.components);
            this.timerSensor = new Timer(this.components);
            this.tmrSendWrite = new Timer(this.components);
            this.tmrDimParSave = new Timer(this.components);
            this.tmrCheckIntDimVal = new Timer(this.components);
            this.tmrDimmingMode = new Timer(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.errorProvider = new ErrorProvider(this.components);
            this.tabControl1 = new TabControl();
            this.tHome = new TabPage();
            this.tOC = new TabPage();
            this.tMP = new TabPage();
            this.tS = new TabPage();
            this.lblIP = new Label();
            this.txtIP = new TextBox();
            this.btnConnect = new Button();
            this.pbOK = new PictureBox();
            this.pbKO = new PictureBox();
            this.lblWarning = new Label();
            this.lblLanguage = new Label();
            this.cbLanguage = new ComboBox();
            this.pbPelvevel = new PictureBox();
            this.tcOutputConfig = new TabControl();
            this.btnGet = new Button();
            this.btnSet = new Button();
            this.lblProcessing = new Label();
            this.lblLoading = new Label();
            this.tGV = new TabPage();
            this.tNaming = new TabPage();
            this.tO1 = new TabPage();
            this.tO2 = new TabPage();
            this.tO3 = new TabPage();
            this.tO4 = new TabPage();
            this.tO5 = new TabPage();
            this.tO6 = new TabPage();
            this.tO7 = new TabPage();
            this.tO8 = new TabPage();
            this.tO9 = new TabPage();
            this.tO10 = new TabPage();
            this.tO11 = new TabPage();
            this.tO12 = new TabPage();
            this.tD1 = new TabPage();
            this.label9 = new Label();
            this.label11 = new Label();
            this.label18 = new Label();
            this.label20 = new Label();
            this.label21 = new Label();
            this.label34 = new Label();
            this.label41 = new Label();
            this.label47 = new Label();
            this.label69 = new Label();
            this.label70 = new Label();
            this.button1 = new Button();
            this.btnExport = new Button();
            this.btnImport = new Button();
            this.label36 = new Label();
            this.label35 = new Label();
            this.label38 = new Label();
            this.label37 = new Label();
            this.CommentLabel1 = new Label();
            this.Comment1 = new RichTextBox();
            this.OutputLabel1 = new Label();
            this.OutputName1 = new RichTextBox();
            this.CommentLabel2 = new Label();
            this.Comment2 = new RichTextBox();
            this.OutputLabel2 = new Label();
            this.OutputName2 = new RichTextBox();
            this.CommentLabel3 = new Label();
            this.Comment3 = new RichTextBox();
            this.OutputLabel3 = new Label();
            this.OutputName3 = new RichTextBox();
            this.CommentLabel4 = new Label();
            this.Comment4 = new RichTextBox();
            this.OutputLabel4 = new Label();
            this.OutputName4 = new RichTextBox();
            this.CommentLabel5 = new Label();
            this.Comment5 = new RichTextBox();
            this.OutputLabel5 = new Label();
            this.OutputName5 = new RichTextBox();
            this.CommentLabel6 = new Label();
            this.Comment6 = new RichTextBox();
            this.OutputLabel6 = new Label();
            this.OutputName6 = new RichTextBox();
            this.CommentLabel7 = new Label();
            this.Comment7 = new RichTextBox();
            this.OutputLabel7 = new Label();
            this.OutputName7 = new RichTextBox();
            this.CommentLabel8 = new Label();
            this.Comment8 = new RichTextBox();
            this.OutputLabel8 = new Label();
            this.OutputName8 = new RichTextBox();
            this.CommentLabel9 = new Label();
            this.Comment9 = new RichTextBox();
            this.OutputLabel9 = new Label();
            this.OutputName9 = new RichTextBox();
            this.CommentLabel10 = new Label();
            this.Comment10 = new RichTextBox();
            this.OutputLabel10 = new Label();
            this.OutputName10 = new RichTextBox();
            this.CommentLabel11 = new Label();
            this.Comment11 = new RichTextBox();
            this.OutputLabel11 = new Label();
            this.OutputName11 = new RichTextBox();
            this.CommentLabel12 = new Label();
            this.Comment12 = new RichTextBox();
            this.OutputLabel12 = new Label();
            this.OutputName12 = new RichTextBox();
            this.btnCommentGet = new Button();
            this.btnCommentSet = new Button();
            this.lbltF = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lbltRM = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label43 = new Label();
            this.label44 = new Label();
            this.label45 = new Label();
            this.label68 = new Label();
            this.label67 = new Label();
            this.label66 = new Label();
            this.label46 = new Label();
            this.panelDim = new Panel();
            this.label13 = new Label();
            this.dimInternal = new NumericUpDown();
            this.label12 = new Label();
            this.lblLearningModeSel = new Label();
            this.cbDimModeSel = new ComboBox();
            this.btnSetDimMode = new Button();
            this.lblLS1 = new Label();
            this.lblLS = new Label();
            this.label15 = new Label();
            this.lblDS = new Label();
            this.btnInternalDimOn = new Button();
            this.btnInternalDimOff = new Button();
            this.label22 = new Label();
            this.cbUpSpeed = new ComboBox();
            this.label33 = new Label();
            this.cbDownSpeed = new ComboBox();
            this.label40 = new Label();
            this.cbRelSpeed = new ComboBox();
            this.label71 = new Label();
            this.cbSpecialSeq = new ComboBox();
            this.label72 = new Label();
            this.cbDoublePress = new ComboBox();
            this.label19 = new Label();
            this.hoursCounter = new NumericUpDown();
            this.btnSetHoursCounter = new Button();
            this.lblSavedtoProduct = new Label();
            this.label54 = new Label();
            this.pbI1On = new PictureBox();
            this.pbI1Off = new PictureBox();
            this.btnO1 = new Button();
            this.dim1 = new NumericUpDown();
            this.btnVI1 = new Button();
            this.label55 = new Label();
            this.pbI2On = new PictureBox();
            this.pbI2Off = new PictureBox();
            this.btnO2 = new Button();
            this.dim2 = new NumericUpDown();
            this.btnVI2 = new Button();
            this.label56 = new Label();
            this.pbI3On = new PictureBox();
            this.pbI3Off = new PictureBox();
            this.btnO3 = new Button();
            this.dim3 = new NumericUpDown();
            this.btnVI3 = new Button();
            this.label57 = new Label();
            this.pbI4On = new PictureBox();
            this.pbI4Off = new PictureBox();
            this.btnO4 = new Button();
            this.dim4 = new NumericUpDown();
            this.btnVI4 = new Button();
            this.label58 = new Label();
            this.pbI5On = new PictureBox();
            this.pbI5Off = new PictureBox();
            this.btnO5 = new Button();
            this.dim5 = new NumericUpDown();
            this.btnVI5 = new Button();
            this.label59 = new Label();
            this.pbI6On = new PictureBox();
            this.pbI6Off = new PictureBox();
            this.btnO6 = new Button();
            this.dim6 = new NumericUpDown();
            this.btnVI6 = new Button();
            this.label60 = new Label();
            this.pbI7On = new PictureBox();
            this.pbI7Off = new PictureBox();
            this.btnO7 = new Button();
            this.dim7 = new NumericUpDown();
            this.btnVI7 = new Button();
            this.label61 = new Label();
            this.pbI8On = new PictureBox();
            this.pbI8Off = new PictureBox();
            this.btnO8 = new Button();
            this.dim8 = new NumericUpDown();
            this.btnVI8 = new Button();
            this.label62 = new Label();
            this.pbI9On = new PictureBox();
            this.pbI9Off = new PictureBox();
            this.btnO9 = new Button();
            this.dim9 = new NumericUpDown();
            this.btnVI9 = new Button();
            this.label63 = new Label();
            this.pbI10On = new PictureBox();
            this.pbI10Off = new PictureBox();
            this.btnO10 = new Button();
            this.dim10 = new NumericUpDown();
            this.btnVI10 = new Button();
            this.label64 = new Label();
            this.pbI11On = new PictureBox();
            this.pbI11Off = new PictureBox();
            this.btnO11 = new Button();
            this.dim11 = new NumericUpDown();
            this.btnVI11 = new Button();
            this.label65 = new Label();
            this.pbI12On = new PictureBox();
            this.pbI12Off = new PictureBox();
            this.btnO12 = new Button();
            this.dim12 = new NumericUpDown();
            this.btnVI12 = new Button();
            this.lblDA = new Label();
            this.dimAll = new NumericUpDown();
            this.lblDim = new Label();
            this.dimInternal2 = new NumericUpDown();
            this.pbDimOut = new PictureBox();
            this.gbSensors = new GroupBox();
            this.lblT = new Label();
            this.Temperature1Label = new Label();
            this.lblH = new Label();
            this.Humidity1Label = new Label();
            this.lblT2 = new Label();
            this.Temperature2Label = new Label();
            this.lblH2 = new Label();
            this.Humidity2Label = new Label();
            this.labelWater = new Label();
            this.pbManualBraroren = new PictureBox();
            this.tcSettings = new TabControl();
            this.pbPelvevel2 = new PictureBox();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.label25 = new Label();
            this.txtNBN = new RichTextBox();
            this.label26 = new Label();
            this.chkDHCP = new CheckBox();
            this.label27 = new Label();
            this.txtIPA = new RichTextBox();
            this.label28 = new Label();
            this.txtSM = new RichTextBox();
            this.label29 = new Label();
            this.txtGW = new RichTextBox();
            this.label30 = new Label();
            this.txtDNS = new RichTextBox();
            this.label31 = new Label();
            this.txtMAC = new RichTextBox();
            this.btnGetNWS = new Button();
            this.btnSetNWS = new Button();
            this.label53 = new Label();
            this.txtModel = new Label();
            this.txtVersion = new Label();
            this.btnCheckHost = new Button();
            this.btnUpdateFirmware = new Button();
            this.btnManualUpdate = new Button();
            this.lblStatus = new Label();
            this.pbUpdate = new ProgressBar();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            ((ISupportInitialize)(this.pbOK)).BeginInit();
            ((ISupportInitialize)(this.pbKO)).BeginInit();
            ((ISupportInitialize)(this.pbPelvevel)).BeginInit();
            ((ISupportInitialize)(this.dimInternal)).BeginInit();
            ((ISupportInitialize)(this.hoursCounter)).BeginInit();
            ((ISupportInitialize)(this.pbI1On)).BeginInit();
            ((ISupportInitialize)(this.pbI1Off)).BeginInit();
            ((ISupportInitialize)(this.dim1)).BeginInit();
            ((ISupportInitialize)(this.pbI2On)).BeginInit();
            ((ISupportInitialize)(this.pbI2Off)).BeginInit();
            ((ISupportInitialize)(this.dim2)).BeginInit();
            ((ISupportInitialize)(this.pbI3On)).BeginInit();
            ((ISupportInitialize)(this.pbI3Off)).BeginInit();
            ((ISupportInitialize)(this.dim3)).BeginInit();
            ((ISupportInitialize)(this.pbI4On)).BeginInit();
            ((ISupportInitialize)(this.pbI4Off)).BeginInit();
            ((ISupportInitialize)(this.dim4)).BeginInit();
            ((ISupportInitialize)(this.pbI5On)).BeginInit();
            ((ISupportInitialize)(this.pbI5Off)).BeginInit();
            ((ISupportInitialize)(this.dim5)).BeginInit();
            ((ISupportInitialize)(this.pbI6On)).BeginInit();
            ((ISupportInitialize)(this.pbI6Off)).BeginInit();
            ((ISupportInitialize)(this.dim6)).BeginInit();
            ((ISupportInitialize)(this.pbI7On)).BeginInit();
            ((ISupportInitialize)(this.pbI7Off)).BeginInit();
            ((ISupportInitialize)(this.dim7)).BeginInit();
            ((ISupportInitialize)(this.pbI8On)).BeginInit();
            ((ISupportInitialize)(this.pbI8Off)).BeginInit();
            ((ISupportInitialize)(this.dim8)).BeginInit();
            ((ISupportInitialize)(this.pbI9On)).BeginInit();
            ((ISupportInitialize)(this.pbI9Off)).BeginInit();
            ((ISupportInitialize)(this.dim9)).BeginInit();
            ((ISupportInitialize)(this.pbI10On)).BeginInit();
            ((ISupportInitialize)(this.pbI10Off)).BeginInit();
            ((ISupportInitialize)(this.dim10)).BeginInit();
            ((ISupportInitialize)(this.pbI11On)).BeginInit();
            ((ISupportInitialize)(this.pbI11Off)).BeginInit();
            ((ISupportInitialize)(this.dim11)).BeginInit();
            ((ISupportInitialize)(this.pbI12On)).BeginInit();
            ((ISupportInitialize)(this.pbI12Off)).BeginInit();
            ((ISupportInitialize)(this.dim12)).BeginInit();
            ((ISupportInitialize)(this.dimAll)).BeginInit();
            ((ISupportInitialize)(this.dimInternal2)).BeginInit();
            ((ISupportInitialize)(this.pbDimOut)).BeginInit();
            ((ISupportInitialize)(this.pbManualBraroren)).BeginInit();
            ((ISupportInitialize)(this.pbPelvevel2)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tHome.SuspendLayout();
            this.tOC.SuspendLayout();
            this.tMP.SuspendLayout();
            this.tS.SuspendLayout();
            this.tcOutputConfig.SuspendLayout();
            this.tGV.SuspendLayout();
            this.tNaming.SuspendLayout();
            this.tO1.SuspendLayout();
            this.tO2.SuspendLayout();
            this.tO3.SuspendLayout();
            this.tO4.SuspendLayout();
            this.tO5.SuspendLayout();
            this.tO6.SuspendLayout();
            this.tO7.SuspendLayout();
            this.tO8.SuspendLayout();
            this.tO9.SuspendLayout();
            this.tO10.SuspendLayout();
            this.tO11.SuspendLayout();
            this.tO12.SuspendLayout();
            this.tD1.SuspendLayout();
            this.panelDim.SuspendLayout();
            this.gbSensors.SuspendLayout();
            this.tcSettings.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tHome);
            this.tabControl1.Controls.Add(this.tOC);
            this.tabControl1.Controls.Add(this.tMP);
            this.tabControl1.Controls.Add(this.tS);
            this.tabControl1.Location = new Point(5, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new Size(860, 630);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Click += new EventHandler(this.tabControl1_Click);
            // 
            // tHome
            // 
            this.tHome.Controls.Add(this.lblIP);
            this.tHome.Controls.Add(this.txtIP);
            this.tHome.Controls.Add(this.btnConnect);
            this.tHome.Controls.Add(this.pbOK);
            this.tHome.Controls.Add(this.pbKO);
            this.tHome.Controls.Add(this.lblWarning);
            this.tHome.Controls.Add(this.lblLanguage);
            this.tHome.Controls.Add(this.cbLanguage);
            this.tHome.Controls.Add(this.pbPelvevel);
            this.tHome.Name = "tHome";
            this.tHome.TabIndex = 0;
            this.tHome.UseVisualStyleBackColor = true;
            // 
            // tOC
            // 
            this.tOC.Controls.Add(this.tcOutputConfig);
            this.tOC.Controls.Add(this.btnGet);
            this.tOC.Controls.Add(this.btnSet);
            this.tOC.Controls.Add(this.lblProcessing);
            this.tOC.Controls.Add(this.lblLoading);
            this.tOC.Name = "tOC";
            this.tOC.TabIndex = 1;
            this.tOC.UseVisualStyleBackColor = true;
            // 
            // tMP
            // 
            this.tMP.Controls.Add(this.label54);
            this.tMP.Controls.Add(this.pbI1On);
            this.tMP.Controls.Add(this.pbI1Off);
            this.tMP.Controls.Add(this.btnO1);
            this.tMP.Controls.Add(this.dim1);
            this.tMP.Controls.Add(this.btnVI1);
            this.tMP.Controls.Add(this.label55);
            this.tMP.Controls.Add(this.pbI2On);
            this.tMP.Controls.Add(this.pbI2Off);
            this.tMP.Controls.Add(this.btnO2);
            this.tMP.Controls.Add(this.dim2);
            this.tMP.Controls.Add(this.btnVI2);
            this.tMP.Controls.Add(this.label56);
            this.tMP.Controls.Add(this.pbI3On);
            this.tMP.Controls.Add(this.pbI3Off);
            this.tMP.Controls.Add(this.btnO3);
            this.tMP.Controls.Add(this.dim3);
            this.tMP.Controls.Add(this.btnVI3);
            this.tMP.Controls.Add(this.label57);
            this.tMP.Controls.Add(this.pbI4On);
            this.tMP.Controls.Add(this.pbI4Off);
            this.tMP.Controls.Add(this.btnO4);
            this.tMP.Controls.Add(this.dim4);
            this.tMP.Controls.Add(this.btnVI4);
            this.tMP.Controls.Add(this.label58);
            this.tMP.Controls.Add(this.pbI5On);
            this.tMP.Controls.Add(this.pbI5Off);
            this.tMP.Controls.Add(this.btnO5);
            this.tMP.Controls.Add(this.dim5);
            this.tMP.Controls.Add(this.btnVI5);
            this.tMP.Controls.Add(this.label59);
            this.tMP.Controls.Add(this.pbI6On);
            this.tMP.Controls.Add(this.pbI6Off);
            this.tMP.Controls.Add(this.btnO6);
            this.tMP.Controls.Add(this.dim6);
            this.tMP.Controls.Add(this.btnVI6);
            this.tMP.Controls.Add(this.label60);
            this.tMP.Controls.Add(this.pbI7On);
            this.tMP.Controls.Add(this.pbI7Off);
            this.tMP.Controls.Add(this.btnO7);
            this.tMP.Controls.Add(this.dim7);
            this.tMP.Controls.Add(this.btnVI7);
            this.tMP.Controls.Add(this.label61);
            this.tMP.Controls.Add(this.pbI8On);
            this.tMP.Controls.Add(this.pbI8Off);
            this.tMP.Controls.Add(this.btnO8);
            this.tMP.Controls.Add(this.dim8);
            this.tMP.Controls.Add(this.btnVI8);
            this.tMP.Controls.Add(this.label62);
            this.tMP.Controls.Add(this.pbI9On);
            this.tMP.Controls.Add(this.pbI9Off);
            this.tMP.Controls.Add(this.btnO9);
            this.tMP.Controls.Add(this.dim9);
            this.tMP.Controls.Add(this.btnVI9);
            this.tMP.Controls.Add(this.label63);
            this.tMP.Controls.Add(this.pbI10On);
            this.tMP.Controls.Add(this.pbI10Off);
            this.tMP.Controls.Add(this.btnO10);
            this.tMP.Controls.Add(this.dim10);
            this.tMP.Controls.Add(this.btnVI10);
            this.tMP.Controls.Add(this.label64);
            this.tMP.Controls.Add(this.pbI11On);
            this.tMP.Controls.Add(this.pbI11Off);
            this.tMP.Controls.Add(this.btnO11);
            this.tMP.Controls.Add(this.dim11);
            this.tMP.Controls.Add(this.btnVI11);
            this.tMP.Controls.Add(this.label65);
            this.tMP.Controls.Add(this.pbI12On);
            this.tMP.Controls.Add(this.pbI12Off);
            this.tMP.Controls.Add(this.btnO12);
            this.tMP.Controls.Add(this.dim12);
            this.tMP.Controls.Add(this.btnVI12);
            this.tMP.Controls.Add(this.lblDA);
            this.tMP.Controls.Add(this.dimAll);
            this.tMP.Controls.Add(this.lblDim);
            this.tMP.Controls.Add(this.dimInternal2);
            this.tMP.Controls.Add(this.pbDimOut);
            this.tMP.Controls.Add(this.gbSensors);
            this.tMP.Controls.Add(this.pbManualBraroren);
            this.tMP.Name = "tMP";
            this.tMP.TabIndex = 2;
            this.tMP.UseVisualStyleBackColor = true;
            // 
            // tS
            // 
            this.tS.Controls.Add(this.tcSettings);
            this.tS.Controls.Add(this.pbPelvevel2);
            this.tS.Name = "tS";
            this.tS.TabIndex = 3;
            this.tS.UseVisualStyleBackColor = true;
            // 
            // lblIP
            // 
            this.lblIP.Location = new Point(20, 23);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new Size(110, 20);
            // 
            // txtIP
            // 
            this.txtIP.Location = new Point(135, 20);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new Size(200, 20);
            this.txtIP.TabIndex = 0;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new Point(345, 17);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(120, 26);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            // 
            // pbOK
            // 
            this.pbOK.Location = new Point(475, 18);
            this.pbOK.Name = "pbOK";
            this.pbOK.Size = new Size(24, 24);
            this.pbOK.BackColor = Color.LimeGreen;
            this.pbOK.Visible = false;
            // 
            // pbKO
            // 
            this.pbKO.Location = new Point(475, 18);
            this.pbKO.Name = "pbKO";
            this.pbKO.Size = new Size(24, 24);
            this.pbKO.BackColor = Color.Gray;
            // 
            // lblWarning
            // 
            this.lblWarning.Location = new Point(20, 60);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new Size(700, 25);
            this.lblWarning.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new Point(20, 103);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new Size(110, 20);
            // 
            // cbLanguage
            // 
            this.cbLanguage.Location = new Point(135, 100);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new Size(80, 21);
            this.cbLanguage.TabIndex = 2;
            this.cbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLanguage.SelectedIndexChanged += new EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // pbPelvevel
            // 
            this.pbPelvevel.Location = new Point(20, 140);
            this.pbPelvevel.Name = "pbPelvevel";
            this.pbPelvevel.Size = new Size(200, 80);
            this.pbPelvevel.Visible = false;
            // 
            // tcOutputConfig
            // 
            this.tcOutputConfig.Controls.Add(this.tGV);
            this.tcOutputConfig.Controls.Add(this.tNaming);
            this.tcOutputConfig.Controls.Add(this.tO1);
            this.tcOutputConfig.Controls.Add(this.tO2);
            this.tcOutputConfig.Controls.Add(this.tO3);
            this.tcOutputConfig.Controls.Add(this.tO4);
            this.tcOutputConfig.Controls.Add(this.tO5);
            this.tcOutputConfig.Controls.Add(this.tO6);
            this.tcOutputConfig.Controls.Add(this.tO7);
            this.tcOutputConfig.Controls.Add(this.tO8);
            this.tcOutputConfig.Controls.Add(this.tO9);
            this.tcOutputConfig.Controls.Add(this.tO10);
            this.tcOutputConfig.Controls.Add(this.tO11);
            this.tcOutputConfig.Controls.Add(this.tO12);
            this.tcOutputConfig.Controls.Add(this.tD1);
            this.tcOutputConfig.Location = new Point(3, 3);
            this.tcOutputConfig.Name = "tcOutputConfig";
            this.tcOutputConfig.Size = new Size(846, 555);
            this.tcOutputConfig.TabIndex = 0;
            this.tcOutputConfig.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tcOutputConfig.Multiline = true;
            this.tcOutputConfig.SizeMode = TabSizeMode.FillToRight;
            this.tcOutputConfig.DrawItem += new DrawItemEventHandler(this.tcOutputConfig_DrawItem);
            // 
            // btnGet
            // 
            this.btnGet.Location = new Point(3, 565);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new Size(180, 28);
            this.btnGet.TabIndex = 1;
            this.btnGet.Click += new EventHandler(this.btnGet_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new Point(190, 565);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(180, 28);
            this.btnSet.TabIndex = 2;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // lblProcessing
            // 
            this.lblProcessing.Location = new Point(380, 571);
            this.lblProcessing.Name = "lblProcessing";
            this.lblProcessing.Size = new Size(150, 20);
            this.lblProcessing.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Location = new Point(540, 571);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new Size(150, 20);
            this.lblLoading.Visible = false;
            // 
            // tGV
            // 
            this.tGV.Controls.Add(this.label9);
            this.tGV.Controls.Add(this.label11);
            this.tGV.Controls.Add(this.label18);
            this.tGV.Controls.Add(this.label20);
            this.tGV.Controls.Add(this.label21);
            this.tGV.Controls.Add(this.label34);
            this.tGV.Controls.Add(this.label41);
            this.tGV.Controls.Add(this.label47);
            this.tGV.Controls.Add(this.label69);
            this.tGV.Controls.Add(this.label70);
            this.tGV.Controls.Add(this.button1);
            this.tGV.Controls.Add(this.btnExport);
            this.tGV.Controls.Add(this.btnImport);
            this.tGV.Name = "tGV";
            this.tGV.TabIndex = 0;
            this.tGV.UseVisualStyleBackColor = true;
            // 
            // tNaming
            // 
            this.tNaming.Controls.Add(this.label36);
            this.tNaming.Controls.Add(this.label35);
            this.tNaming.Controls.Add(this.label38);
            this.tNaming.Controls.Add(this.label37);
            this.tNaming.Controls.Add(this.CommentLabel1);
            this.tNaming.Controls.Add(this.Comment1);
            this.tNaming.Controls.Add(this.OutputLabel1);
            this.tNaming.Controls.Add(this.OutputName1);
            this.tNaming.Controls.Add(this.CommentLabel2);
            this.tNaming.Controls.Add(this.Comment2);
            this.tNaming.Controls.Add(this.OutputLabel2);
            this.tNaming.Controls.Add(this.OutputName2);
            this.tNaming.Controls.Add(this.CommentLabel3);
            this.tNaming.Controls.Add(this.Comment3);
            this.tNaming.Controls.Add(this.OutputLabel3);
            this.tNaming.Controls.Add(this.OutputName3);
            this.tNaming.Controls.Add(this.CommentLabel4);
            this.tNaming.Controls.Add(this.Comment4);
            this.tNaming.Controls.Add(this.OutputLabel4);
            this.tNaming.Controls.Add(this.OutputName4);
            this.tNaming.Controls.Add(this.CommentLabel5);
            this.tNaming.Controls.Add(this.Comment5);
            this.tNaming.Controls.Add(this.OutputLabel5);
            this.tNaming.Controls.Add(this.OutputName5);
            this.tNaming.Controls.Add(this.CommentLabel6);
            this.tNaming.Controls.Add(this.Comment6);
            this.tNaming.Controls.Add(this.OutputLabel6);
            this.tNaming.Controls.Add(this.OutputName6);
            this.tNaming.Controls.Add(this.CommentLabel7);
            this.tNaming.Controls.Add(this.Comment7);
            this.tNaming.Controls.Add(this.OutputLabel7);
            this.tNaming.Controls.Add(this.OutputName7);
            this.tNaming.Controls.Add(this.CommentLabel8);
            this.tNaming.Controls.Add(this.Comment8);
            this.tNaming.Controls.Add(this.OutputLabel8);
            this.tNaming.Controls.Add(this.OutputName8);
            this.tNaming.Controls.Add(this.CommentLabel9);
            this.tNaming.Controls.Add(this.Comment9);
            this.tNaming.Controls.Add(this.OutputLabel9);
            this.tNaming.Controls.Add(this.OutputName9);
            this.tNaming.Controls.Add(this.CommentLabel10);
            this.tNaming.Controls.Add(this.Comment10);
            this.tNaming.Controls.Add(this.OutputLabel10);
            this.tNaming.Controls.Add(this.OutputName10);
            this.tNaming.Controls.Add(this.CommentLabel11);
            this.tNaming.Controls.Add(this.Comment11);
            this.tNaming.Controls.Add(this.OutputLabel11);
            this.tNaming.Controls.Add(this.OutputName11);
            this.tNaming.Controls.Add(this.CommentLabel12);
            this.tNaming.Controls.Add(this.Comment12);
            this.tNaming.Controls.Add(this.OutputLabel12);
            this.tNaming.Controls.Add(this.OutputName12);
            this.tNaming.Controls.Add(this.btnCommentGet);
            this.tNaming.Controls.Add(this.btnCommentSet);
            this.tNaming.Name = "tNaming";
            this.tNaming.TabIndex = 1;
            this.tNaming.UseVisualStyleBackColor = true;
            // 
            // tO1
            // 
            this.tO1.Controls.Add(this.lbltF);
            this.tO1.Controls.Add(this.label1);
            this.tO1.Controls.Add(this.label2);
            this.tO1.Controls.Add(this.label3);
            this.tO1.Controls.Add(this.label4);
            this.tO1.Controls.Add(this.lbltRM);
            this.tO1.Controls.Add(this.label5);
            this.tO1.Controls.Add(this.label6);
            this.tO1.Controls.Add(this.label7);
            this.tO1.Controls.Add(this.label8);
            this.tO1.Controls.Add(this.label43);
            this.tO1.Controls.Add(this.label44);
            this.tO1.Controls.Add(this.label45);
            this.tO1.Controls.Add(this.label68);
            this.tO1.Controls.Add(this.label67);
            this.tO1.Controls.Add(this.label66);
            this.tO1.Controls.Add(this.label46);
            this.tO1.Name = "tO1";
            this.tO1.TabIndex = 2;
            this.tO1.UseVisualStyleBackColor = true;
            // 
            // tO2
            // 
            this.tO2.Name = "tO2";
            this.tO2.TabIndex = 3;
            this.tO2.UseVisualStyleBackColor = true;
            // 
            // tO3
            // 
            this.tO3.Name = "tO3";
            this.tO3.TabIndex = 4;
            this.tO3.UseVisualStyleBackColor = true;
            // 
            // tO4
            // 
            this.tO4.Name = "tO4";
            this.tO4.TabIndex = 5;
            this.tO4.UseVisualStyleBackColor = true;
            // 
            // tO5
            // 
            this.tO5.Name = "tO5";
            this.tO5.TabIndex = 6;
            this.tO5.UseVisualStyleBackColor = true;
            // 
            // tO6
            // 
            this.tO6.Name = "tO6";
            this.tO6.TabIndex = 7;
            this.tO6.UseVisualStyleBackColor = true;
            // 
            // tO7
            // 
            this.tO7.Name = "tO7";
            this.tO7.TabIndex = 8;
            this.tO7.UseVisualStyleBackColor = true;
            // 
            // tO8
            // 
            this.tO8.Name = "tO8";
            this.tO8.TabIndex = 9;
            this.tO8.UseVisualStyleBackColor = true;
            // 
            // tO9
            // 
            this.tO9.Name = "tO9";
            this.tO9.TabIndex = 10;
            this.tO9.UseVisualStyleBackColor = true;
            // 
            // tO10
            // 
            this.tO10.Name = "tO10";
            this.tO10.TabIndex = 11;
            this.tO10.UseVisualStyleBackColor = true;
            // 
            // tO11
            // 
            this.tO11.Name = "tO11";
            this.tO11.TabIndex = 12;
            this.tO11.UseVisualStyleBackColor = true;
            // 
            // tO12
            // 
            this.tO12.Name = "tO12";
            this.tO12.TabIndex = 13;
            this.tO12.UseVisualStyleBackColor = true;
            // 
            // tD1
            // 
            this.tD1.Controls.Add(this.panelDim);
            this.tD1.Name = "tD1";
            this.tD1.TabIndex = 14;
            this.tD1.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Location = new Point(5, 40);
            this.label9.Name = "label9";
            this.label9.Size = new Size(25, 20);
            // 
            // label11
            // 
            this.label11.Location = new Point(35, 40);
            this.label11.Name = "label11";
            this.label11.Size = new Size(120, 20);
            // 
            // label18
            // 
            this.label18.Location = new Point(165, 40);
            this.label18.Name = "label18";
            this.label18.Size = new Size(55, 20);
            // 
            // label20
            // 
            this.label20.Location = new Point(225, 40);
            this.label20.Name = "label20";
            this.label20.Size = new Size(55, 20);
            // 
            // label21
            // 
            this.label21.Location = new Point(285, 40);
            this.label21.Name = "label21";
            this.label21.Size = new Size(55, 20);
            // 
            // label34
            // 
            this.label34.Location = new Point(345, 40);
            this.label34.Name = "label34";
            this.label34.Size = new Size(55, 20);
            // 
            // label41
            // 
            this.label41.Location = new Point(405, 40);
            this.label41.Name = "label41";
            this.label41.Size = new Size(55, 20);
            // 
            // label47
            // 
            this.label47.Location = new Point(465, 40);
            this.label47.Name = "label47";
            this.label47.Size = new Size(55, 20);
            // 
            // label69
            // 
            this.label69.Location = new Point(520, 40);
            this.label69.Name = "label69";
            this.label69.Size = new Size(55, 20);
            // 
            // label70
            // 
            this.label70.Location = new Point(580, 40);
            this.label70.Name = "label70";
            this.label70.Size = new Size(225, 20);
            // 
            // button1
            // 
            this.button1.Location = new Point(580, 5);
            this.button1.Name = "button1";
            this.button1.Size = new Size(70, 26);
            this.button1.TabIndex = 0;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new Point(655, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(80, 26);
            this.btnExport.TabIndex = 1;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new Point(740, 5);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(80, 26);
            this.btnImport.TabIndex = 2;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // label36
            // 
            this.label36.Location = new Point(20, 10);
            this.label36.Name = "label36";
            this.label36.Size = new Size(50, 20);
            // 
            // label35
            // 
            this.label35.Location = new Point(80, 10);
            this.label35.Name = "label35";
            this.label35.Size = new Size(300, 20);
            // 
            // label38
            // 
            this.label38.Location = new Point(420, 10);
            this.label38.Name = "label38";
            this.label38.Size = new Size(50, 20);
            // 
            // label37
            // 
            this.label37.Location = new Point(480, 10);
            this.label37.Name = "label37";
            this.label37.Size = new Size(300, 20);
            // 
            // CommentLabel1
            // 
            this.CommentLabel1.Location = new Point(20, 38);
            this.CommentLabel1.Name = "CommentLabel1";
            this.CommentLabel1.Size = new Size(50, 20);
            this.CommentLabel1.Text = "IN1";
            // 
            // Comment1
            // 
            this.Comment1.Location = new Point(80, 35);
            this.Comment1.Name = "Comment1";
            this.Comment1.Size = new Size(300, 24);
            this.Comment1.TabIndex = 0;
            this.Comment1.Multiline = false;
            this.Comment1.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel1
            // 
            this.OutputLabel1.Location = new Point(420, 38);
            this.OutputLabel1.Name = "OutputLabel1";
            this.OutputLabel1.Size = new Size(50, 20);
            this.OutputLabel1.Text = "OUT1";
            // 
            // OutputName1
            // 
            this.OutputName1.Location = new Point(480, 35);
            this.OutputName1.Name = "OutputName1";
            this.OutputName1.Size = new Size(300, 24);
            this.OutputName1.TabIndex = 1;
            this.OutputName1.Multiline = false;
            this.OutputName1.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // CommentLabel2
            // 
            this.CommentLabel2.Location = new Point(20, 68);
            this.CommentLabel2.Name = "CommentLabel2";
            this.CommentLabel2.Size = new Size(50, 20);
            this.CommentLabel2.Text = "IN2";
            // 
            // Comment2
            // 
            this.Comment2.Location = new Point(80, 65);
            this.Comment2.Name = "Comment2";
            this.Comment2.Size = new Size(300, 24);
            this.Comment2.TabIndex = 2;
            this.Comment2.Multiline = false;
            this.Comment2.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel2
            // 
            this.OutputLabel2.Location = new Point(420, 68);
            this.OutputLabel2.Name = "OutputLabel2";
            this.OutputLabel2.Size = new Size(50, 20);
            this.OutputLabel2.Text = "OUT2";
            // 
            // OutputName2
            // 
            this.OutputName2.Location = new Point(480, 65);
            this.OutputName2.Name = "OutputName2";
            this.OutputName2.Size = new Size(300, 24);
            this.OutputName2.TabIndex = 3;
            this.OutputName2.Multiline = false;
            this.OutputName2.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // CommentLabel3
            // 
            this.CommentLabel3.Location = new Point(20, 98);
            this.CommentLabel3.Name = "CommentLabel3";
            this.CommentLabel3.Size = new Size(50, 20);
            this.CommentLabel3.Text = "IN3";
            // 
            // Comment3
            // 
            this.Comment3.Location = new Point(80, 95);
            this.Comment3.Name = "Comment3";
            this.Comment3.Size = new Size(300, 24);
            this.Comment3.TabIndex = 4;
            this.Comment3.Multiline = false;
            this.Comment3.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel3
            // 
            this.OutputLabel3.Location = new Point(420, 98);
            this.OutputLabel3.Name = "OutputLabel3";
            this.OutputLabel3.Size = new Size(50, 20);
            this.OutputLabel3.Text = "OUT3";
            // 
            // OutputName3
            // 
            this.OutputName3.Location = new Point(480, 95);
            this.OutputName3.Name = "OutputName3";
            this.OutputName3.Size = new Size(300, 24);
            this.OutputName3.TabIndex = 5;
            this.OutputName3.Multiline = false;
            this.OutputName3.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // CommentLabel4
            // 
            this.CommentLabel4.Location = new Point(20, 128);
            this.CommentLabel4.Name = "CommentLabel4";
            this.CommentLabel4.Size = new Size(50, 20);
            this.CommentLabel4.Text = "IN4";
            // 
            // Comment4
            // 
            this.Comment4.Location = new Point(80, 125);
            this.Comment4.Name = "Comment4";
            this.Comment4.Size = new Size(300, 24);
            this.Comment4.TabIndex = 6;
            this.Comment4.Multiline = false;
            this.Comment4.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel4
            // 
            this.OutputLabel4.Location = new Point(420, 128);
            this.OutputLabel4.Name = "OutputLabel4";
            this.OutputLabel4.Size = new Size(50, 20);
            this.OutputLabel4.Text = "OUT4";
            // 
            // OutputName4
            // 
            this.OutputName4.Location = new Point(480, 125);
            this.OutputName4.Name = "OutputName4";
            this.OutputName4.Size = new Size(300, 24);
            this.OutputName4.TabIndex = 7;
            this.OutputName4.Multiline = false;
            this.OutputName4.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // CommentLabel5
            // 
            this.CommentLabel5.Location = new Point(20, 158);
            this.CommentLabel5.Name = "CommentLabel5";
            this.CommentLabel5.Size = new Size(50, 20);
            this.CommentLabel5.Text = "IN5";
            // 
            // Comment5
            // 
            this.Comment5.Location = new Point(80, 155);
            this.Comment5.Name = "Comment5";
            this.Comment5.Size = new Size(300, 24);
            this.Comment5.TabIndex = 8;
            this.Comment5.Multiline = false;
            this.Comment5.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel5
            // 
            this.OutputLabel5.Location = new Point(420, 158);
            this.OutputLabel5.Name = "OutputLabel5";
            this.OutputLabel5.Size = new Size(50, 20);
            this.OutputLabel5.Text = "OUT5";
            // 
            // OutputName5
            // 
            this.OutputName5.Location = new Point(480, 155);
            this.OutputName5.Name = "OutputName5";
            this.OutputName5.Size = new Size(300, 24);
            this.OutputName5.TabIndex = 9;
            this.OutputName5.Multiline = false;
            this.OutputName5.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // CommentLabel6
            // 
            this.CommentLabel6.Location = new Point(20, 188);
            this.CommentLabel6.Name = "CommentLabel6";
            this.CommentLabel6.Size = new Size(50, 20);
            this.CommentLabel6.Text = "IN6";
            // 
            // Comment6
            // 
            this.Comment6.Location = new Point(80, 185);
            this.Comment6.Name = "Comment6";
            this.Comment6.Size = new Size(300, 24);
            this.Comment6.TabIndex = 10;
            this.Comment6.Multiline = false;
            this.Comment6.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel6
            // 
            this.OutputLabel6.Location = new Point(420, 188);
            this.OutputLabel6.Name = "OutputLabel6";
            this.OutputLabel6.Size = new Size(50, 20);
            this.OutputLabel6.Text = "OUT6";
            // 
            // OutputName6
            // 
            this.OutputName6.Location = new Point(480, 185);
            this.OutputName6.Name = "OutputName6";
            this.OutputName6.Size = new Size(300, 24);
            this.OutputName6.TabIndex = 11;
            this.OutputName6.Multiline = false;
            this.OutputName6.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // CommentLabel7
            // 
            this.CommentLabel7.Location = new Point(20, 218);
            this.CommentLabel7.Name = "CommentLabel7";
            this.CommentLabel7.Size = new Size(50, 20);
            this.CommentLabel7.Text = "IN7";
            // 
            // Comment7
            // 
            this.Comment7.Location = new Point(80, 215);
            this.Comment7.Name = "Comment7";
            this.Comment7.Size = new Size(300, 24);
            this.Comment7.TabIndex = 12;
            this.Comment7.Multiline = false;
            this.Comment7.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel7
            // 
            this.OutputLabel7.Location = new Point(420, 218);
            this.OutputLabel7.Name = "OutputLabel7";
            this.OutputLabel7.Size = new Size(50, 20);
            this.OutputLabel7.Text = "OUT7";
            // 
            // OutputName7
            // 
            this.OutputName7.Location = new Point(480, 215);
            this.OutputName7.Name = "OutputName7";
            this.OutputName7.Size = new Size(300, 24);
            this.OutputName7.TabIndex = 13;
            this.OutputName7.Multiline = false;
            this.OutputName7.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // CommentLabel8
            // 
            this.CommentLabel8.Location = new Point(20, 248);
            this.CommentLabel8.Name = "CommentLabel8";
            this.CommentLabel8.Size = new Size(50, 20);
            this.CommentLabel8.Text = "IN8";
            // 
            // Comment8
            // 
            this.Comment8.Location = new Point(80, 245);
            this.Comment8.Name = "Comment8";
            this.Comment8.Size = new Size(300, 24);
            this.Comment8.TabIndex = 14;
            this.Comment8.Multiline = false;
            this.Comment8.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel8
            // 
            this.OutputLabel8.Location = new Point(420, 248);
            this.OutputLabel8.Name = "OutputLabel8";
            this.OutputLabel8.Size = new Size(50, 20);
            this.OutputLabel8.Text = "OUT8";
            // 
            // OutputName8
            // 
            this.OutputName8.Location = new Point(480, 245);
            this.OutputName8.Name = "OutputName8";
            this.OutputName8.Size = new Size(300, 24);
            this.OutputName8.TabIndex = 15;
            this.OutputName8.Multiline = false;
            this.OutputName8.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // CommentLabel9
            // 
            this.CommentLabel9.Location = new Point(20, 278);
            this.CommentLabel9.Name = "CommentLabel9";
            this.CommentLabel9.Size = new Size(50, 20);
            this.CommentLabel9.Text = "IN9";
            // 
            // Comment9
            // 
            this.Comment9.Location = new Point(80, 275);
            this.Comment9.Name = "Comment9";
            this.Comment9.Size = new Size(300, 24);
            this.Comment9.TabIndex = 16;
            this.Comment9.Multiline = false;
            this.Comment9.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel9
            // 
            this.OutputLabel9.Location = new Point(420, 278);
            this.OutputLabel9.Name = "OutputLabel9";
            this.OutputLabel9.Size = new Size(50, 20);
            this.OutputLabel9.Text = "OUT9";
            // 
            // OutputName9
            // 
            this.OutputName9.Location = new Point(480, 275);
            this.OutputName9.Name = "OutputName9";
            this.OutputName9.Size = new Size(300, 24);
            this.OutputName9.TabIndex = 17;
            this.OutputName9.Multiline = false;
            this.OutputName9.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // CommentLabel10
            // 
            this.CommentLabel10.Location = new Point(20, 308);
            this.CommentLabel10.Name = "CommentLabel10";
            this.CommentLabel10.Size = new Size(50, 20);
            this.CommentLabel10.Text = "IN10";
            // 
            // Comment10
            // 
            this.Comment10.Location = new Point(80, 305);
            this.Comment10.Name = "Comment10";
            this.Comment10.Size = new Size(300, 24);
            this.Comment10.TabIndex = 18;
            this.Comment10.Multiline = false;
            this.Comment10.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel10
            // 
            this.OutputLabel10.Location = new Point(420, 308);
            this.OutputLabel10.Name = "OutputLabel10";
            this.OutputLabel10.Size = new Size(50, 20);
            this.OutputLabel10.Text = "OUT10";
            // 
            // OutputName10
            // 
            this.OutputName10.Location = new Point(480, 305);
            this.OutputName10.Name = "OutputName10";
            this.OutputName10.Size = new Size(300, 24);
            this.OutputName10.TabIndex = 19;
            this.OutputName10.Multiline = false;
            this.OutputName10.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // CommentLabel11
            // 
            this.CommentLabel11.Location = new Point(20, 338);
            this.CommentLabel11.Name = "CommentLabel11";
            this.CommentLabel11.Size = new Size(50, 20);
            this.CommentLabel11.Text = "IN11";
            // 
            // Comment11
            // 
            this.Comment11.Location = new Point(80, 335);
            this.Comment11.Name = "Comment11";
            this.Comment11.Size = new Size(300, 24);
            this.Comment11.TabIndex = 20;
            this.Comment11.Multiline = false;
            this.Comment11.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel11
            // 
            this.OutputLabel11.Location = new Point(420, 338);
            this.OutputLabel11.Name = "OutputLabel11";
            this.OutputLabel11.Size = new Size(50, 20);
            this.OutputLabel11.Text = "OUT11";
            // 
            // OutputName11
            // 
            this.OutputName11.Location = new Point(480, 335);
            this.OutputName11.Name = "OutputName11";
            this.OutputName11.Size = new Size(300, 24);
            this.OutputName11.TabIndex = 21;
            this.OutputName11.Multiline = false;
            this.OutputName11.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // CommentLabel12
            // 
            this.CommentLabel12.Location = new Point(20, 368);
            this.CommentLabel12.Name = "CommentLabel12";
            this.CommentLabel12.Size = new Size(50, 20);
            this.CommentLabel12.Text = "IN12";
            // 
            // Comment12
            // 
            this.Comment12.Location = new Point(80, 365);
            this.Comment12.Name = "Comment12";
            this.Comment12.Size = new Size(300, 24);
            this.Comment12.TabIndex = 22;
            this.Comment12.Multiline = false;
            this.Comment12.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // OutputLabel12
            // 
            this.OutputLabel12.Location = new Point(420, 368);
            this.OutputLabel12.Name = "OutputLabel12";
            this.OutputLabel12.Size = new Size(50, 20);
            this.OutputLabel12.Text = "OUT12";
            // 
            // OutputName12
            // 
            this.OutputName12.Location = new Point(480, 365);
            this.OutputName12.Name = "OutputName12";
            this.OutputName12.Size = new Size(300, 24);
            this.OutputName12.TabIndex = 23;
            this.OutputName12.Multiline = false;
            this.OutputName12.TextChanged += new EventHandler(this.Comment_TextChanged);
            // 
            // btnCommentGet
            // 
            this.btnCommentGet.Location = new Point(80, 405);
            this.btnCommentGet.Name = "btnCommentGet";
            this.btnCommentGet.Size = new Size(90, 28);
            this.btnCommentGet.TabIndex = 24;
            this.btnCommentGet.Click += new EventHandler(this.btnCommentGet_Click);
            // 
            // btnCommentSet
            // 
            this.btnCommentSet.Location = new Point(180, 405);
            this.btnCommentSet.Name = "btnCommentSet";
            this.btnCommentSet.Size = new Size(90, 28);
            this.btnCommentSet.TabIndex = 25;
            this.btnCommentSet.Click += new EventHandler(this.btnCommentSet_Click);
            // 
            // lbltF
            // 
            this.lbltF.Location = new Point(18, 0);
            this.lbltF.Name = "lbltF";
            this.lbltF.Size = new Size(200, 20);
            this.lbltF.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new Point(18, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(200, 20);
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new Point(18, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(200, 20);
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new Point(18, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(200, 20);
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new Point(18, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(200, 20);
            this.label4.Visible = false;
            // 
            // lbltRM
            // 
            this.lbltRM.Location = new Point(18, 0);
            this.lbltRM.Name = "lbltRM";
            this.lbltRM.Size = new Size(200, 20);
            this.lbltRM.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new Point(18, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(200, 20);
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new Point(18, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(200, 20);
            this.label6.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new Point(18, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(200, 20);
            this.label7.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new Point(18, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(200, 20);
            this.label8.Visible = false;
            // 
            // label43
            // 
            this.label43.Location = new Point(18, 0);
            this.label43.Name = "label43";
            this.label43.Size = new Size(200, 20);
            this.label43.Visible = false;
            // 
            // label44
            // 
            this.label44.Location = new Point(18, 0);
            this.label44.Name = "label44";
            this.label44.Size = new Size(200, 20);
            this.label44.Visible = false;
            // 
            // label45
            // 
            this.label45.Location = new Point(18, 0);
            this.label45.Name = "label45";
            this.label45.Size = new Size(200, 20);
            this.label45.Visible = false;
            // 
            // label68
            // 
            this.label68.Location = new Point(18, 0);
            this.label68.Name = "label68";
            this.label68.Size = new Size(200, 20);
            this.label68.Visible = false;
            // 
            // label67
            // 
            this.label67.Location = new Point(18, 0);
            this.label67.Name = "label67";
            this.label67.Size = new Size(200, 20);
            this.label67.Visible = false;
            // 
            // label66
            // 
            this.label66.Location = new Point(18, 0);
            this.label66.Name = "label66";
            this.label66.Size = new Size(200, 20);
            this.label66.Visible = false;
            // 
            // label46
            // 
            this.label46.Location = new Point(18, 0);
            this.label46.Name = "label46";
            this.label46.Size = new Size(200, 20);
            this.label46.Visible = false;
            // 
            // panelDim
            // 
            this.panelDim.Controls.Add(this.label13);
            this.panelDim.Controls.Add(this.dimInternal);
            this.panelDim.Controls.Add(this.label12);
            this.panelDim.Controls.Add(this.lblLearningModeSel);
            this.panelDim.Controls.Add(this.cbDimModeSel);
            this.panelDim.Controls.Add(this.btnSetDimMode);
            this.panelDim.Controls.Add(this.lblLS1);
            this.panelDim.Controls.Add(this.lblLS);
            this.panelDim.Controls.Add(this.label15);
            this.panelDim.Controls.Add(this.lblDS);
            this.panelDim.Controls.Add(this.btnInternalDimOn);
            this.panelDim.Controls.Add(this.btnInternalDimOff);
            this.panelDim.Controls.Add(this.label22);
            this.panelDim.Controls.Add(this.cbUpSpeed);
            this.panelDim.Controls.Add(this.label33);
            this.panelDim.Controls.Add(this.cbDownSpeed);
            this.panelDim.Controls.Add(this.label40);
            this.panelDim.Controls.Add(this.cbRelSpeed);
            this.panelDim.Controls.Add(this.label71);
            this.panelDim.Controls.Add(this.cbSpecialSeq);
            this.panelDim.Controls.Add(this.label72);
            this.panelDim.Controls.Add(this.cbDoublePress);
            this.panelDim.Controls.Add(this.label19);
            this.panelDim.Controls.Add(this.hoursCounter);
            this.panelDim.Controls.Add(this.btnSetHoursCounter);
            this.panelDim.Controls.Add(this.lblSavedtoProduct);
            this.panelDim.Location = new Point(10, 280);
            this.panelDim.Name = "panelDim";
            this.panelDim.Size = new Size(440, 200);
            this.panelDim.TabIndex = 0;
            this.panelDim.Visible = false;
            // 
            // label13
            // 
            this.label13.Location = new Point(0, 8);
            this.label13.Name = "label13";
            this.label13.Size = new Size(120, 20);
            // 
            // dimInternal
            // 
            this.dimInternal.Location = new Point(125, 5);
            this.dimInternal.Name = "dimInternal";
            this.dimInternal.Size = new Size(80, 20);
            this.dimInternal.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.Location = new Point(0, 38);
            this.label12.Name = "label12";
            this.label12.Size = new Size(120, 20);
            // 
            // lblLearningModeSel
            // 
            this.lblLearningModeSel.Location = new Point(0, 68);
            this.lblLearningModeSel.Name = "lblLearningModeSel";
            this.lblLearningModeSel.Size = new Size(120, 20);
            // 
            // cbDimModeSel
            // 
            this.cbDimModeSel.Location = new Point(125, 65);
            this.cbDimModeSel.Name = "cbDimModeSel";
            this.cbDimModeSel.Size = new Size(95, 21);
            this.cbDimModeSel.TabIndex = 1;
            this.cbDimModeSel.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // btnSetDimMode
            // 
            this.btnSetDimMode.Location = new Point(125, 93);
            this.btnSetDimMode.Name = "btnSetDimMode";
            this.btnSetDimMode.Size = new Size(80, 26);
            this.btnSetDimMode.TabIndex = 2;
            this.btnSetDimMode.Click += new EventHandler(this.btnSetDimMode_Click);
            // 
            // lblLS1
            // 
            this.lblLS1.Location = new Point(0, 128);
            this.lblLS1.Name = "lblLS1";
            this.lblLS1.Size = new Size(120, 20);
            // 
            // lblLS
            // 
            this.lblLS.Location = new Point(125, 128);
            this.lblLS.Name = "lblLS";
            this.lblLS.Size = new Size(95, 20);
            this.lblLS.Text = "-";
            // 
            // label15
            // 
            this.label15.Location = new Point(0, 158);
            this.label15.Name = "label15";
            this.label15.Size = new Size(120, 20);
            // 
            // lblDS
            // 
            this.lblDS.Location = new Point(125, 158);
            this.lblDS.Name = "lblDS";
            this.lblDS.Size = new Size(95, 20);
            this.lblDS.Text = "-";
            // 
            // btnInternalDimOn
            // 
            this.btnInternalDimOn.Location = new Point(125, 33);
            this.btnInternalDimOn.Name = "btnInternalDimOn";
            this.btnInternalDimOn.Size = new Size(40, 26);
            this.btnInternalDimOn.TabIndex = 3;
            this.btnInternalDimOn.Click += new EventHandler(this.btnInternalDimOn_Click);
            // 
            // btnInternalDimOff
            // 
            this.btnInternalDimOff.Location = new Point(170, 33);
            this.btnInternalDimOff.Name = "btnInternalDimOff";
            this.btnInternalDimOff.Size = new Size(40, 26);
            this.btnInternalDimOff.TabIndex = 4;
            this.btnInternalDimOff.Click += new EventHandler(this.btnInternalDimOff_Click);
            // 
            // label22
            // 
            this.label22.Location = new Point(220, 8);
            this.label22.Name = "label22";
            this.label22.Size = new Size(135, 20);
            // 
            // cbUpSpeed
            // 
            this.cbUpSpeed.Location = new Point(355, 5);
            this.cbUpSpeed.Name = "cbUpSpeed";
            this.cbUpSpeed.Size = new Size(82, 21);
            this.cbUpSpeed.TabIndex = 5;
            this.cbUpSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUpSpeed.SelectedIndexChanged += new EventHandler(this.cbDimConfig_SelectedIndexChanged);
            // 
            // label33
            // 
            this.label33.Location = new Point(220, 38);
            this.label33.Name = "label33";
            this.label33.Size = new Size(135, 20);
            // 
            // cbDownSpeed
            // 
            this.cbDownSpeed.Location = new Point(355, 35);
            this.cbDownSpeed.Name = "cbDownSpeed";
            this.cbDownSpeed.Size = new Size(82, 21);
            this.cbDownSpeed.TabIndex = 6;
            this.cbDownSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDownSpeed.SelectedIndexChanged += new EventHandler(this.cbDimConfig_SelectedIndexChanged);
            // 
            // label40
            // 
            this.label40.Location = new Point(220, 68);
            this.label40.Name = "label40";
            this.label40.Size = new Size(135, 20);
            // 
            // cbRelSpeed
            // 
            this.cbRelSpeed.Location = new Point(355, 65);
            this.cbRelSpeed.Name = "cbRelSpeed";
            this.cbRelSpeed.Size = new Size(82, 21);
            this.cbRelSpeed.TabIndex = 7;
            this.cbRelSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRelSpeed.SelectedIndexChanged += new EventHandler(this.cbDimConfig_SelectedIndexChanged);
            // 
            // label71
            // 
            this.label71.Location = new Point(220, 98);
            this.label71.Name = "label71";
            this.label71.Size = new Size(135, 20);
            // 
            // cbSpecialSeq
            // 
            this.cbSpecialSeq.Location = new Point(355, 95);
            this.cbSpecialSeq.Name = "cbSpecialSeq";
            this.cbSpecialSeq.Size = new Size(82, 21);
            this.cbSpecialSeq.TabIndex = 8;
            this.cbSpecialSeq.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSpecialSeq.SelectedIndexChanged += new EventHandler(this.cbDimConfig_SelectedIndexChanged);
            // 
            // label72
            // 
            this.label72.Location = new Point(220, 128);
            this.label72.Name = "label72";
            this.label72.Size = new Size(135, 20);
            // 
            // cbDoublePress
            // 
            this.cbDoublePress.Location = new Point(355, 125);
            this.cbDoublePress.Name = "cbDoublePress";
            this.cbDoublePress.Size = new Size(82, 21);
            this.cbDoublePress.TabIndex = 9;
            this.cbDoublePress.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDoublePress.SelectedIndexChanged += new EventHandler(this.cbDimConfig_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.Location = new Point(220, 158);
            this.label19.Name = "label19";
            this.label19.Size = new Size(95, 20);
            // 
            // hoursCounter
            // 
            this.hoursCounter.Location = new Point(315, 155);
            this.hoursCounter.Name = "hoursCounter";
            this.hoursCounter.Size = new Size(75, 20);
            this.hoursCounter.TabIndex = 10;
            this.hoursCounter.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // btnSetHoursCounter
            // 
            this.btnSetHoursCounter.Location = new Point(395, 153);
            this.btnSetHoursCounter.Name = "btnSetHoursCounter";
            this.btnSetHoursCounter.Size = new Size(40, 26);
            this.btnSetHoursCounter.TabIndex = 11;
            this.btnSetHoursCounter.Click += new EventHandler(this.btnSetHoursCounter_Click);
            // 
            // lblSavedtoProduct
            // 
            this.lblSavedtoProduct.Location = new Point(220, 182);
            this.lblSavedtoProduct.Name = "lblSavedtoProduct";
            this.lblSavedtoProduct.Size = new Size(150, 16);
            this.lblSavedtoProduct.ForeColor = Color.Green;
            this.lblSavedtoProduct.Visible = false;
            // 
            // label54
            // 
            this.label54.Location = new Point(20, 10);
            this.label54.Name = "label54";
            this.label54.Size = new Size(60, 18);
            // 
            // pbI1On
            // 
            this.pbI1On.Location = new Point(40, 30);
            this.pbI1On.Name = "pbI1On";
            this.pbI1On.Size = new Size(20, 20);
            this.pbI1On.BackColor = Color.LimeGreen;
            this.pbI1On.Visible = false;
            // 
            // pbI1Off
            // 
            this.pbI1Off.Location = new Point(40, 30);
            this.pbI1Off.Name = "pbI1Off";
            this.pbI1Off.Size = new Size(20, 20);
            this.pbI1Off.BackColor = Color.Gray;
            // 
            // btnO1
            // 
            this.btnO1.Location = new Point(20, 65);
            this.btnO1.Name = "btnO1";
            this.btnO1.Size = new Size(64, 28);
            this.btnO1.TabIndex = 0;
            this.btnO1.BackColor = Color.WhiteSmoke;
            this.btnO1.Tag = OPCODE.OUT1;
            this.btnO1.Click += new EventHandler(this.btnO_Click);
            // 
            // dim1
            // 
            this.dim1.Location = new Point(20, 97);
            this.dim1.Name = "dim1";
            this.dim1.Size = new Size(64, 20);
            this.dim1.TabIndex = 1;
            this.dim1.Tag = (byte)0;
            this.dim1.Visible = false;
            this.dim1.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI1
            // 
            this.btnVI1.Location = new Point(20, 130);
            this.btnVI1.Name = "btnVI1";
            this.btnVI1.Size = new Size(64, 40);
            this.btnVI1.TabIndex = 2;
            this.btnVI1.BackColor = Color.WhiteSmoke;
            this.btnVI1.Tag = OPCODE.VIN1;
            this.btnVI1.Click += new EventHandler(this.btnVI_Click);
            // 
            // label55
            // 
            this.label55.Location = new Point(88, 10);
            this.label55.Name = "label55";
            this.label55.Size = new Size(60, 18);
            // 
            // pbI2On
            // 
            this.pbI2On.Location = new Point(108, 30);
            this.pbI2On.Name = "pbI2On";
            this.pbI2On.Size = new Size(20, 20);
            this.pbI2On.BackColor = Color.LimeGreen;
            this.pbI2On.Visible = false;
            // 
            // pbI2Off
            // 
            this.pbI2Off.Location = new Point(108, 30);
            this.pbI2Off.Name = "pbI2Off";
            this.pbI2Off.Size = new Size(20, 20);
            this.pbI2Off.BackColor = Color.Gray;
            // 
            // btnO2
            // 
            this.btnO2.Location = new Point(88, 65);
            this.btnO2.Name = "btnO2";
            this.btnO2.Size = new Size(64, 28);
            this.btnO2.TabIndex = 3;
            this.btnO2.BackColor = Color.WhiteSmoke;
            this.btnO2.Tag = OPCODE.OUT2;
            this.btnO2.Click += new EventHandler(this.btnO_Click);
            // 
            // dim2
            // 
            this.dim2.Location = new Point(88, 97);
            this.dim2.Name = "dim2";
            this.dim2.Size = new Size(64, 20);
            this.dim2.TabIndex = 4;
            this.dim2.Tag = (byte)1;
            this.dim2.Visible = false;
            this.dim2.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI2
            // 
            this.btnVI2.Location = new Point(88, 130);
            this.btnVI2.Name = "btnVI2";
            this.btnVI2.Size = new Size(64, 40);
            this.btnVI2.TabIndex = 5;
            this.btnVI2.BackColor = Color.WhiteSmoke;
            this.btnVI2.Tag = OPCODE.VIN2;
            this.btnVI2.Click += new EventHandler(this.btnVI_Click);
            // 
            // label56
            // 
            this.label56.Location = new Point(156, 10);
            this.label56.Name = "label56";
            this.label56.Size = new Size(60, 18);
            // 
            // pbI3On
            // 
            this.pbI3On.Location = new Point(176, 30);
            this.pbI3On.Name = "pbI3On";
            this.pbI3On.Size = new Size(20, 20);
            this.pbI3On.BackColor = Color.LimeGreen;
            this.pbI3On.Visible = false;
            // 
            // pbI3Off
            // 
            this.pbI3Off.Location = new Point(176, 30);
            this.pbI3Off.Name = "pbI3Off";
            this.pbI3Off.Size = new Size(20, 20);
            this.pbI3Off.BackColor = Color.Gray;
            // 
            // btnO3
            // 
            this.btnO3.Location = new Point(156, 65);
            this.btnO3.Name = "btnO3";
            this.btnO3.Size = new Size(64, 28);
            this.btnO3.TabIndex = 6;
            this.btnO3.BackColor = Color.WhiteSmoke;
            this.btnO3.Tag = OPCODE.OUT3;
            this.btnO3.Click += new EventHandler(this.btnO_Click);
            // 
            // dim3
            // 
            this.dim3.Location = new Point(156, 97);
            this.dim3.Name = "dim3";
            this.dim3.Size = new Size(64, 20);
            this.dim3.TabIndex = 7;
            this.dim3.Tag = (byte)2;
            this.dim3.Visible = false;
            this.dim3.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI3
            // 
            this.btnVI3.Location = new Point(156, 130);
            this.btnVI3.Name = "btnVI3";
            this.btnVI3.Size = new Size(64, 40);
            this.btnVI3.TabIndex = 8;
            this.btnVI3.BackColor = Color.WhiteSmoke;
            this.btnVI3.Tag = OPCODE.VIN3;
            this.btnVI3.Click += new EventHandler(this.btnVI_Click);
            // 
            // label57
            // 
            this.label57.Location = new Point(224, 10);
            this.label57.Name = "label57";
            this.label57.Size = new Size(60, 18);
            // 
            // pbI4On
            // 
            this.pbI4On.Location = new Point(244, 30);
            this.pbI4On.Name = "pbI4On";
            this.pbI4On.Size = new Size(20, 20);
            this.pbI4On.BackColor = Color.LimeGreen;
            this.pbI4On.Visible = false;
            // 
            // pbI4Off
            // 
            this.pbI4Off.Location = new Point(244, 30);
            this.pbI4Off.Name = "pbI4Off";
            this.pbI4Off.Size = new Size(20, 20);
            this.pbI4Off.BackColor = Color.Gray;
            // 
            // btnO4
            // 
            this.btnO4.Location = new Point(224, 65);
            this.btnO4.Name = "btnO4";
            this.btnO4.Size = new Size(64, 28);
            this.btnO4.TabIndex = 9;
            this.btnO4.BackColor = Color.WhiteSmoke;
            this.btnO4.Tag = OPCODE.OUT4;
            this.btnO4.Click += new EventHandler(this.btnO_Click);
            // 
            // dim4
            // 
            this.dim4.Location = new Point(224, 97);
            this.dim4.Name = "dim4";
            this.dim4.Size = new Size(64, 20);
            this.dim4.TabIndex = 10;
            this.dim4.Tag = (byte)3;
            this.dim4.Visible = false;
            this.dim4.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI4
            // 
            this.btnVI4.Location = new Point(224, 130);
            this.btnVI4.Name = "btnVI4";
            this.btnVI4.Size = new Size(64, 40);
            this.btnVI4.TabIndex = 11;
            this.btnVI4.BackColor = Color.WhiteSmoke;
            this.btnVI4.Tag = OPCODE.VIN4;
            this.btnVI4.Click += new EventHandler(this.btnVI_Click);
            // 
            // label58
            // 
            this.label58.Location = new Point(292, 10);
            this.label58.Name = "label58";
            this.label58.Size = new Size(60, 18);
            // 
            // pbI5On
            // 
            this.pbI5On.Location = new Point(312, 30);
            this.pbI5On.Name = "pbI5On";
            this.pbI5On.Size = new Size(20, 20);
            this.pbI5On.BackColor = Color.LimeGreen;
            this.pbI5On.Visible = false;
            // 
            // pbI5Off
            // 
            this.pbI5Off.Location = new Point(312, 30);
            this.pbI5Off.Name = "pbI5Off";
            this.pbI5Off.Size = new Size(20, 20);
            this.pbI5Off.BackColor = Color.Gray;
            // 
            // btnO5
            // 
            this.btnO5.Location = new Point(292, 65);
            this.btnO5.Name = "btnO5";
            this.btnO5.Size = new Size(64, 28);
            this.btnO5.TabIndex = 12;
            this.btnO5.BackColor = Color.WhiteSmoke;
            this.btnO5.Tag = OPCODE.OUT5;
            this.btnO5.Click += new EventHandler(this.btnO_Click);
            // 
            // dim5
            // 
            this.dim5.Location = new Point(292, 97);
            this.dim5.Name = "dim5";
            this.dim5.Size = new Size(64, 20);
            this.dim5.TabIndex = 13;
            this.dim5.Tag = (byte)4;
            this.dim5.Visible = false;
            this.dim5.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI5
            // 
            this.btnVI5.Location = new Point(292, 130);
            this.btnVI5.Name = "btnVI5";
            this.btnVI5.Size = new Size(64, 40);
            this.btnVI5.TabIndex = 14;
            this.btnVI5.BackColor = Color.WhiteSmoke;
            this.btnVI5.Tag = OPCODE.VIN5;
            this.btnVI5.Click += new EventHandler(this.btnVI_Click);
            // 
            // label59
            // 
            this.label59.Location = new Point(360, 10);
            this.label59.Name = "label59";
            this.label59.Size = new Size(60, 18);
            // 
            // pbI6On
            // 
            this.pbI6On.Location = new Point(380, 30);
            this.pbI6On.Name = "pbI6On";
            this.pbI6On.Size = new Size(20, 20);
            this.pbI6On.BackColor = Color.LimeGreen;
            this.pbI6On.Visible = false;
            // 
            // pbI6Off
            // 
            this.pbI6Off.Location = new Point(380, 30);
            this.pbI6Off.Name = "pbI6Off";
            this.pbI6Off.Size = new Size(20, 20);
            this.pbI6Off.BackColor = Color.Gray;
            // 
            // btnO6
            // 
            this.btnO6.Location = new Point(360, 65);
            this.btnO6.Name = "btnO6";
            this.btnO6.Size = new Size(64, 28);
            this.btnO6.TabIndex = 15;
            this.btnO6.BackColor = Color.WhiteSmoke;
            this.btnO6.Tag = OPCODE.OUT6;
            this.btnO6.Click += new EventHandler(this.btnO_Click);
            // 
            // dim6
            // 
            this.dim6.Location = new Point(360, 97);
            this.dim6.Name = "dim6";
            this.dim6.Size = new Size(64, 20);
            this.dim6.TabIndex = 16;
            this.dim6.Tag = (byte)5;
            this.dim6.Visible = false;
            this.dim6.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI6
            // 
            this.btnVI6.Location = new Point(360, 130);
            this.btnVI6.Name = "btnVI6";
            this.btnVI6.Size = new Size(64, 40);
            this.btnVI6.TabIndex = 17;
            this.btnVI6.BackColor = Color.WhiteSmoke;
            this.btnVI6.Tag = OPCODE.VIN6;
            this.btnVI6.Click += new EventHandler(this.btnVI_Click);
            // 
            // label60
            // 
            this.label60.Location = new Point(428, 10);
            this.label60.Name = "label60";
            this.label60.Size = new Size(60, 18);
            // 
            // pbI7On
            // 
            this.pbI7On.Location = new Point(448, 30);
            this.pbI7On.Name = "pbI7On";
            this.pbI7On.Size = new Size(20, 20);
            this.pbI7On.BackColor = Color.LimeGreen;
            this.pbI7On.Visible = false;
            // 
            // pbI7Off
            // 
            this.pbI7Off.Location = new Point(448, 30);
            this.pbI7Off.Name = "pbI7Off";
            this.pbI7Off.Size = new Size(20, 20);
            this.pbI7Off.BackColor = Color.Gray;
            // 
            // btnO7
            // 
            this.btnO7.Location = new Point(428, 65);
            this.btnO7.Name = "btnO7";
            this.btnO7.Size = new Size(64, 28);
            this.btnO7.TabIndex = 18;
            this.btnO7.BackColor = Color.WhiteSmoke;
            this.btnO7.Tag = OPCODE.OUT7;
            this.btnO7.Click += new EventHandler(this.btnO_Click);
            // 
            // dim7
            // 
            this.dim7.Location = new Point(428, 97);
            this.dim7.Name = "dim7";
            this.dim7.Size = new Size(64, 20);
            this.dim7.TabIndex = 19;
            this.dim7.Tag = (byte)6;
            this.dim7.Visible = false;
            this.dim7.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI7
            // 
            this.btnVI7.Location = new Point(428, 130);
            this.btnVI7.Name = "btnVI7";
            this.btnVI7.Size = new Size(64, 40);
            this.btnVI7.TabIndex = 20;
            this.btnVI7.BackColor = Color.WhiteSmoke;
            this.btnVI7.Tag = OPCODE.VIN7;
            this.btnVI7.Click += new EventHandler(this.btnVI_Click);
            // 
            // label61
            // 
            this.label61.Location = new Point(496, 10);
            this.label61.Name = "label61";
            this.label61.Size = new Size(60, 18);
            // 
            // pbI8On
            // 
            this.pbI8On.Location = new Point(516, 30);
            this.pbI8On.Name = "pbI8On";
            this.pbI8On.Size = new Size(20, 20);
            this.pbI8On.BackColor = Color.LimeGreen;
            this.pbI8On.Visible = false;
            // 
            // pbI8Off
            // 
            this.pbI8Off.Location = new Point(516, 30);
            this.pbI8Off.Name = "pbI8Off";
            this.pbI8Off.Size = new Size(20, 20);
            this.pbI8Off.BackColor = Color.Gray;
            // 
            // btnO8
            // 
            this.btnO8.Location = new Point(496, 65);
            this.btnO8.Name = "btnO8";
            this.btnO8.Size = new Size(64, 28);
            this.btnO8.TabIndex = 21;
            this.btnO8.BackColor = Color.WhiteSmoke;
            this.btnO8.Tag = OPCODE.OUT8;
            this.btnO8.Click += new EventHandler(this.btnO_Click);
            // 
            // dim8
            // 
            this.dim8.Location = new Point(496, 97);
            this.dim8.Name = "dim8";
            this.dim8.Size = new Size(64, 20);
            this.dim8.TabIndex = 22;
            this.dim8.Tag = (byte)7;
            this.dim8.Visible = false;
            this.dim8.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI8
            // 
            this.btnVI8.Location = new Point(496, 130);
            this.btnVI8.Name = "btnVI8";
            this.btnVI8.Size = new Size(64, 40);
            this.btnVI8.TabIndex = 23;
            this.btnVI8.BackColor = Color.WhiteSmoke;
            this.btnVI8.Tag = OPCODE.VIN8;
            this.btnVI8.Click += new EventHandler(this.btnVI_Click);
            // 
            // label62
            // 
            this.label62.Location = new Point(564, 10);
            this.label62.Name = "label62";
            this.label62.Size = new Size(60, 18);
            // 
            // pbI9On
            // 
            this.pbI9On.Location = new Point(584, 30);
            this.pbI9On.Name = "pbI9On";
            this.pbI9On.Size = new Size(20, 20);
            this.pbI9On.BackColor = Color.LimeGreen;
            this.pbI9On.Visible = false;
            // 
            // pbI9Off
            // 
            this.pbI9Off.Location = new Point(584, 30);
            this.pbI9Off.Name = "pbI9Off";
            this.pbI9Off.Size = new Size(20, 20);
            this.pbI9Off.BackColor = Color.Gray;
            // 
            // btnO9
            // 
            this.btnO9.Location = new Point(564, 65);
            this.btnO9.Name = "btnO9";
            this.btnO9.Size = new Size(64, 28);
            this.btnO9.TabIndex = 24;
            this.btnO9.BackColor = Color.WhiteSmoke;
            this.btnO9.Tag = OPCODE.OUT9;
            this.btnO9.Click += new EventHandler(this.btnO_Click);
            // 
            // dim9
            // 
            this.dim9.Location = new Point(564, 97);
            this.dim9.Name = "dim9";
            this.dim9.Size = new Size(64, 20);
            this.dim9.TabIndex = 25;
            this.dim9.Tag = (byte)8;
            this.dim9.Visible = false;
            this.dim9.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI9
            // 
            this.btnVI9.Location = new Point(564, 130);
            this.btnVI9.Name = "btnVI9";
            this.btnVI9.Size = new Size(64, 40);
            this.btnVI9.TabIndex = 26;
            this.btnVI9.BackColor = Color.WhiteSmoke;
            this.btnVI9.Tag = OPCODE.VIN9;
            this.btnVI9.Click += new EventHandler(this.btnVI_Click);
            // 
            // label63
            // 
            this.label63.Location = new Point(632, 10);
            this.label63.Name = "label63";
            this.label63.Size = new Size(60, 18);
            // 
            // pbI10On
            // 
            this.pbI10On.Location = new Point(652, 30);
            this.pbI10On.Name = "pbI10On";
            this.pbI10On.Size = new Size(20, 20);
            this.pbI10On.BackColor = Color.LimeGreen;
            this.pbI10On.Visible = false;
            // 
            // pbI10Off
            // 
            this.pbI10Off.Location = new Point(652, 30);
            this.pbI10Off.Name = "pbI10Off";
            this.pbI10Off.Size = new Size(20, 20);
            this.pbI10Off.BackColor = Color.Gray;
            // 
            // btnO10
            // 
            this.btnO10.Location = new Point(632, 65);
            this.btnO10.Name = "btnO10";
            this.btnO10.Size = new Size(64, 28);
            this.btnO10.TabIndex = 27;
            this.btnO10.BackColor = Color.WhiteSmoke;
            this.btnO10.Tag = OPCODE.OUT10;
            this.btnO10.Click += new EventHandler(this.btnO_Click);
            // 
            // dim10
            // 
            this.dim10.Location = new Point(632, 97);
            this.dim10.Name = "dim10";
            this.dim10.Size = new Size(64, 20);
            this.dim10.TabIndex = 28;
            this.dim10.Tag = (byte)9;
            this.dim10.Visible = false;
            this.dim10.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI10
            // 
            this.btnVI10.Location = new Point(632, 130);
            this.btnVI10.Name = "btnVI10";
            this.btnVI10.Size = new Size(64, 40);
            this.btnVI10.TabIndex = 29;
            this.btnVI10.BackColor = Color.WhiteSmoke;
            this.btnVI10.Tag = OPCODE.VIN10;
            this.btnVI10.Click += new EventHandler(this.btnVI_Click);
            // 
            // label64
            // 
            this.label64.Location = new Point(700, 10);
            this.label64.Name = "label64";
            this.label64.Size = new Size(60, 18);
            // 
            // pbI11On
            // 
            this.pbI11On.Location = new Point(720, 30);
            this.pbI11On.Name = "pbI11On";
            this.pbI11On.Size = new Size(20, 20);
            this.pbI11On.BackColor = Color.LimeGreen;
            this.pbI11On.Visible = false;
            // 
            // pbI11Off
            // 
            this.pbI11Off.Location = new Point(720, 30);
            this.pbI11Off.Name = "pbI11Off";
            this.pbI11Off.Size = new Size(20, 20);
            this.pbI11Off.BackColor = Color.Gray;
            // 
            // btnO11
            // 
            this.btnO11.Location = new Point(700, 65);
            this.btnO11.Name = "btnO11";
            this.btnO11.Size = new Size(64, 28);
            this.btnO11.TabIndex = 30;
            this.btnO11.BackColor = Color.WhiteSmoke;
            this.btnO11.Tag = OPCODE.OUT11;
            this.btnO11.Click += new EventHandler(this.btnO_Click);
            // 
            // dim11
            // 
            this.dim11.Location = new Point(700, 97);
            this.dim11.Name = "dim11";
            this.dim11.Size = new Size(64, 20);
            this.dim11.TabIndex = 31;
            this.dim11.Tag = (byte)10;
            this.dim11.Visible = false;
            this.dim11.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI11
            // 
            this.btnVI11.Location = new Point(700, 130);
            this.btnVI11.Name = "btnVI11";
            this.btnVI11.Size = new Size(64, 40);
            this.btnVI11.TabIndex = 32;
            this.btnVI11.BackColor = Color.WhiteSmoke;
            this.btnVI11.Tag = OPCODE.VIN11;
            this.btnVI11.Click += new EventHandler(this.btnVI_Click);
            // 
            // label65
            // 
            this.label65.Location = new Point(768, 10);
            this.label65.Name = "label65";
            this.label65.Size = new Size(60, 18);
            // 
            // pbI12On
            // 
            this.pbI12On.Location = new Point(788, 30);
            this.pbI12On.Name = "pbI12On";
            this.pbI12On.Size = new Size(20, 20);
            this.pbI12On.BackColor = Color.LimeGreen;
            this.pbI12On.Visible = false;
            // 
            // pbI12Off
            // 
            this.pbI12Off.Location = new Point(788, 30);
            this.pbI12Off.Name = "pbI12Off";
            this.pbI12Off.Size = new Size(20, 20);
            this.pbI12Off.BackColor = Color.Gray;
            // 
            // btnO12
            // 
            this.btnO12.Location = new Point(768, 65);
            this.btnO12.Name = "btnO12";
            this.btnO12.Size = new Size(64, 28);
            this.btnO12.TabIndex = 33;
            this.btnO12.BackColor = Color.WhiteSmoke;
            this.btnO12.Tag = OPCODE.OUT12;
            this.btnO12.Click += new EventHandler(this.btnO_Click);
            // 
            // dim12
            // 
            this.dim12.Location = new Point(768, 97);
            this.dim12.Name = "dim12";
            this.dim12.Size = new Size(64, 20);
            this.dim12.TabIndex = 34;
            this.dim12.Tag = (byte)11;
            this.dim12.Visible = false;
            this.dim12.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // btnVI12
            // 
            this.btnVI12.Location = new Point(768, 130);
            this.btnVI12.Name = "btnVI12";
            this.btnVI12.Size = new Size(64, 40);
            this.btnVI12.TabIndex = 35;
            this.btnVI12.BackColor = Color.WhiteSmoke;
            this.btnVI12.Tag = OPCODE.VIN12;
            this.btnVI12.Click += new EventHandler(this.btnVI_Click);
            // 
            // lblDA
            // 
            this.lblDA.Location = new Point(20, 188);
            this.lblDA.Name = "lblDA";
            this.lblDA.Size = new Size(90, 20);
            this.lblDA.Visible = false;
            // 
            // dimAll
            // 
            this.dimAll.Location = new Point(115, 185);
            this.dimAll.Name = "dimAll";
            this.dimAll.Size = new Size(64, 20);
            this.dimAll.TabIndex = 36;
            this.dimAll.Visible = false;
            this.dimAll.ValueChanged += new EventHandler(this.dimAll_ValueChanged);
            // 
            // lblDim
            // 
            this.lblDim.Location = new Point(220, 188);
            this.lblDim.Name = "lblDim";
            this.lblDim.Size = new Size(60, 20);
            this.lblDim.Visible = false;
            // 
            // dimInternal2
            // 
            this.dimInternal2.Location = new Point(285, 185);
            this.dimInternal2.Name = "dimInternal2";
            this.dimInternal2.Size = new Size(64, 20);
            this.dimInternal2.TabIndex = 37;
            this.dimInternal2.Tag = (byte)12;
            this.dimInternal2.Visible = false;
            this.dimInternal2.ValueChanged += new EventHandler(this.dim_ValueChanged);
            // 
            // pbDimOut
            // 
            this.pbDimOut.Location = new Point(355, 185);
            this.pbDimOut.Name = "pbDimOut";
            this.pbDimOut.Size = new Size(20, 20);
            this.pbDimOut.Visible = false;
            // 
            // gbSensors
            // 
            this.gbSensors.Controls.Add(this.lblT);
            this.gbSensors.Controls.Add(this.Temperature1Label);
            this.gbSensors.Controls.Add(this.lblH);
            this.gbSensors.Controls.Add(this.Humidity1Label);
            this.gbSensors.Controls.Add(this.lblT2);
            this.gbSensors.Controls.Add(this.Temperature2Label);
            this.gbSensors.Controls.Add(this.lblH2);
            this.gbSensors.Controls.Add(this.Humidity2Label);
            this.gbSensors.Controls.Add(this.labelWater);
            this.gbSensors.Location = new Point(20, 225);
            this.gbSensors.Name = "gbSensors";
            this.gbSensors.Size = new Size(420, 130);
            this.gbSensors.TabIndex = 38;
            this.gbSensors.Visible = false;
            // 
            // lblT
            // 
            this.lblT.Location = new Point(10, 22);
            this.lblT.Name = "lblT";
            this.lblT.Size = new Size(110, 20);
            // 
            // Temperature1Label
            // 
            this.Temperature1Label.Location = new Point(125, 22);
            this.Temperature1Label.Name = "Temperature1Label";
            this.Temperature1Label.Size = new Size(90, 20);
            // 
            // lblH
            // 
            this.lblH.Location = new Point(10, 47);
            this.lblH.Name = "lblH";
            this.lblH.Size = new Size(110, 20);
            // 
            // Humidity1Label
            // 
            this.Humidity1Label.Location = new Point(125, 47);
            this.Humidity1Label.Name = "Humidity1Label";
            this.Humidity1Label.Size = new Size(90, 20);
            // 
            // lblT2
            // 
            this.lblT2.Location = new Point(10, 72);
            this.lblT2.Name = "lblT2";
            this.lblT2.Size = new Size(110, 20);
            // 
            // Temperature2Label
            // 
            this.Temperature2Label.Location = new Point(125, 72);
            this.Temperature2Label.Name = "Temperature2Label";
            this.Temperature2Label.Size = new Size(90, 20);
            // 
            // lblH2
            // 
            this.lblH2.Location = new Point(10, 97);
            this.lblH2.Name = "lblH2";
            this.lblH2.Size = new Size(110, 20);
            // 
            // Humidity2Label
            // 
            this.Humidity2Label.Location = new Point(125, 97);
            this.Humidity2Label.Name = "Humidity2Label";
            this.Humidity2Label.Size = new Size(90, 20);
            // 
            // labelWater
            // 
            this.labelWater.Location = new Point(240, 22);
            this.labelWater.Name = "labelWater";
            this.labelWater.Size = new Size(120, 20);
            // 
            // pbManualBraroren
            // 
            this.pbManualBraroren.Location = new Point(460, 225);
            this.pbManualBraroren.Name = "pbManualBraroren";
            this.pbManualBraroren.Size = new Size(200, 80);
            this.pbManualBraroren.Visible = false;
            // 
            // tcSettings
            // 
            this.tcSettings.Controls.Add(this.tabPage1);
            this.tcSettings.Controls.Add(this.tabPage2);
            this.tcSettings.Location = new Point(3, 3);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.Size = new Size(846, 500);
            this.tcSettings.TabIndex = 0;
            // 
            // pbPelvevel2
            // 
            this.pbPelvevel2.Location = new Point(3, 510);
            this.pbPelvevel2.Name = "pbPelvevel2";
            this.pbPelvevel2.Size = new Size(200, 80);
            this.pbPelvevel2.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.txtNBN);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.chkDHCP);
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.txtIPA);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.txtSM);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.txtGW);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.txtDNS);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.txtMAC);
            this.tabPage1.Controls.Add(this.btnGetNWS);
            this.tabPage1.Controls.Add(this.btnSetNWS);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label53);
            this.tabPage2.Controls.Add(this.txtModel);
            this.tabPage2.Controls.Add(this.txtVersion);
            this.tabPage2.Controls.Add(this.btnCheckHost);
            this.tabPage2.Controls.Add(this.btnUpdateFirmware);
            this.tabPage2.Controls.Add(this.btnManualUpdate);
            this.tabPage2.Controls.Add(this.lblStatus);
            this.tabPage2.Controls.Add(this.pbUpdate);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.TabIndex = 1;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.Location = new Point(20, 23);
            this.label25.Name = "label25";
            this.label25.Size = new Size(120, 20);
            // 
            // txtNBN
            // 
            this.txtNBN.Location = new Point(150, 20);
            this.txtNBN.Name = "txtNBN";
            this.txtNBN.Size = new Size(200, 24);
            this.txtNBN.TabIndex = 0;
            this.txtNBN.Multiline = false;
            // 
            // label26
            // 
            this.label26.Location = new Point(20, 53);
            this.label26.Name = "label26";
            this.label26.Size = new Size(120, 20);
            // 
            // chkDHCP
            // 
            this.chkDHCP.Location = new Point(150, 50);
            this.chkDHCP.Name = "chkDHCP";
            this.chkDHCP.Size = new Size(20, 22);
            this.chkDHCP.TabIndex = 1;
            this.chkDHCP.CheckedChanged += new EventHandler(this.chkDHCP_CheckedChanged);
            // 
            // label27
            // 
            this.label27.Location = new Point(20, 83);
            this.label27.Name = "label27";
            this.label27.Size = new Size(120, 20);
            // 
            // txtIPA
            // 
            this.txtIPA.Location = new Point(150, 80);
            this.txtIPA.Name = "txtIPA";
            this.txtIPA.Size = new Size(200, 24);
            this.txtIPA.TabIndex = 2;
            this.txtIPA.Multiline = false;
            // 
            // label28
            // 
            this.label28.Location = new Point(20, 113);
            this.label28.Name = "label28";
            this.label28.Size = new Size(120, 20);
            // 
            // txtSM
            // 
            this.txtSM.Location = new Point(150, 110);
            this.txtSM.Name = "txtSM";
            this.txtSM.Size = new Size(200, 24);
            this.txtSM.TabIndex = 3;
            this.txtSM.Multiline = false;
            // 
            // label29
            // 
            this.label29.Location = new Point(20, 143);
            this.label29.Name = "label29";
            this.label29.Size = new Size(120, 20);
            // 
            // txtGW
            // 
            this.txtGW.Location = new Point(150, 140);
            this.txtGW.Name = "txtGW";
            this.txtGW.Size = new Size(200, 24);
            this.txtGW.TabIndex = 4;
            this.txtGW.Multiline = false;
            // 
            // label30
            // 
            this.label30.Location = new Point(20, 173);
            this.label30.Name = "label30";
            this.label30.Size = new Size(120, 20);
            // 
            // txtDNS
            // 
            this.txtDNS.Location = new Point(150, 170);
            this.txtDNS.Name = "txtDNS";
            this.txtDNS.Size = new Size(200, 24);
            this.txtDNS.TabIndex = 5;
            this.txtDNS.Multiline = false;
            // 
            // label31
            // 
            this.label31.Location = new Point(20, 203);
            this.label31.Name = "label31";
            this.label31.Size = new Size(120, 20);
            // 
            // txtMAC
            // 
            this.txtMAC.Location = new Point(150, 200);
            this.txtMAC.Name = "txtMAC";
            this.txtMAC.Size = new Size(200, 24);
            this.txtMAC.TabIndex = 6;
            this.txtMAC.Multiline = false;
            // 
            // btnGetNWS
            // 
            this.btnGetNWS.Location = new Point(150, 240);
            this.btnGetNWS.Name = "btnGetNWS";
            this.btnGetNWS.Size = new Size(160, 28);
            this.btnGetNWS.TabIndex = 7;
            this.btnGetNWS.Click += new EventHandler(this.btnGetNWS_Click);
            // 
            // btnSetNWS
            // 
            this.btnSetNWS.Location = new Point(320, 240);
            this.btnSetNWS.Name = "btnSetNWS";
            this.btnSetNWS.Size = new Size(160, 28);
            this.btnSetNWS.TabIndex = 8;
            this.btnSetNWS.Click += new EventHandler(this.btnSetNWS_Click);
            // 
            // label53
            // 
            this.label53.Location = new Point(20, 23);
            this.label53.Name = "label53";
            this.label53.Size = new Size(120, 20);
            // 
            // txtModel
            // 
            this.txtModel.Location = new Point(150, 23);
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new Size(80, 20);
            this.txtModel.Text = "-";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new Point(230, 23);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new Size(80, 20);
            // 
            // btnCheckHost
            // 
            this.btnCheckHost.Location = new Point(20, 55);
            this.btnCheckHost.Name = "btnCheckHost";
            this.btnCheckHost.Size = new Size(260, 28);
            this.btnCheckHost.TabIndex = 0;
            this.btnCheckHost.Click += new EventHandler(this.btnCheckHost_Click);
            // 
            // btnUpdateFirmware
            // 
            this.btnUpdateFirmware.Location = new Point(20, 90);
            this.btnUpdateFirmware.Name = "btnUpdateFirmware";
            this.btnUpdateFirmware.Size = new Size(260, 28);
            this.btnUpdateFirmware.TabIndex = 1;
            this.btnUpdateFirmware.Click += new EventHandler(this.btnUpdateFirmware_Click);
            // 
            // btnManualUpdate
            // 
            this.btnManualUpdate.Location = new Point(20, 125);
            this.btnManualUpdate.Name = "btnManualUpdate";
            this.btnManualUpdate.Size = new Size(260, 28);
            this.btnManualUpdate.TabIndex = 2;
            this.btnManualUpdate.Click += new EventHandler(this.btnManualUpdate_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(20, 165);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(500, 22);
            // 
            // pbUpdate
            // 
            this.pbUpdate.Location = new Point(20, 195);
            this.pbUpdate.Name = "pbUpdate";
            this.pbUpdate.Size = new Size(500, 20);
            this.pbUpdate.TabIndex = 3;
            this.pbUpdate.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 100;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 1000;
            this.timer3.Tick += new EventHandler(this.timer3_Tick);
            // 
            // timerSensor
            // 
            this.timerSensor.Enabled = true;
            this.timerSensor.Interval = 2300;
            this.timerSensor.Tick += new EventHandler(this.timerSensor_Tick);
            // 
            // tmrSendWrite
            // 
            this.tmrSendWrite.Interval = 500;
            this.tmrSendWrite.Tick += new EventHandler(this.tmrSendWrite_Tick);
            // 
            // tmrDimParSave
            // 
            this.tmrDimParSave.Interval = 500;
            this.tmrDimParSave.Tick += new EventHandler(this.tmrDimParSave_Tick);
            // 
            // tmrCheckIntDimVal
            // 
            this.tmrCheckIntDimVal.Interval = 1000;
            this.tmrCheckIntDimVal.Tick += new EventHandler(this.tmrCheckIntDimVal_Tick);
            // 
            // tmrDimmingMode
            // 
            this.tmrDimmingMode.Enabled = true;
            this.tmrDimmingMode.Interval = 2000;
            this.tmrDimmingMode.Tick += new EventHandler(this.tmrDimmingMode_Tick);
            // 
            // toolTip1
            // 
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmMain
            // 
            this.ClientSize = new Size(870, 640);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Form1_Load);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            ((ISupportInitialize)(this.pbOK)).EndInit();
            ((ISupportInitialize)(this.pbKO)).EndInit();
            ((ISupportInitialize)(this.pbPelvevel)).EndInit();
            ((ISupportInitialize)(this.dimInternal)).EndInit();
            ((ISupportInitialize)(this.hoursCounter)).EndInit();
            ((ISupportInitialize)(this.pbI1On)).EndInit();
            ((ISupportInitialize)(this.pbI1Off)).EndInit();
            ((ISupportInitialize)(this.dim1)).EndInit();
            ((ISupportInitialize)(this.pbI2On)).EndInit();
            ((ISupportInitialize)(this.pbI2Off)).EndInit();
            ((ISupportInitialize)(this.dim2)).EndInit();
            ((ISupportInitialize)(this.pbI3On)).EndInit();
            ((ISupportInitialize)(this.pbI3Off)).EndInit();
            ((ISupportInitialize)(this.dim3)).EndInit();
            ((ISupportInitialize)(this.pbI4On)).EndInit();
            ((ISupportInitialize)(this.pbI4Off)).EndInit();
            ((ISupportInitialize)(this.dim4)).EndInit();
            ((ISupportInitialize)(this.pbI5On)).EndInit();
            ((ISupportInitialize)(this.pbI5Off)).EndInit();
            ((ISupportInitialize)(this.dim5)).EndInit();
            ((ISupportInitialize)(this.pbI6On)).EndInit();
            ((ISupportInitialize)(this.pbI6Off)).EndInit();
            ((ISupportInitialize)(this.dim6)).EndInit();
            ((ISupportInitialize)(this.pbI7On)).EndInit();
            ((ISupportInitialize)(this.pbI7Off)).EndInit();
            ((ISupportInitialize)(this.dim7)).EndInit();
            ((ISupportInitialize)(this.pbI8On)).EndInit();
            ((ISupportInitialize)(this.pbI8Off)).EndInit();
            ((ISupportInitialize)(this.dim8)).EndInit();
            ((ISupportInitialize)(this.pbI9On)).EndInit();
            ((ISupportInitialize)(this.pbI9Off)).EndInit();
            ((ISupportInitialize)(this.dim9)).EndInit();
            ((ISupportInitialize)(this.pbI10On)).EndInit();
            ((ISupportInitialize)(this.pbI10Off)).EndInit();
            ((ISupportInitialize)(this.dim10)).EndInit();
            ((ISupportInitialize)(this.pbI11On)).EndInit();
            ((ISupportInitialize)(this.pbI11Off)).EndInit();
            ((ISupportInitialize)(this.dim11)).EndInit();
            ((ISupportInitialize)(this.pbI12On)).EndInit();
            ((ISupportInitialize)(this.pbI12Off)).EndInit();
            ((ISupportInitialize)(this.dim12)).EndInit();
            ((ISupportInitialize)(this.dimAll)).EndInit();
            ((ISupportInitialize)(this.dimInternal2)).EndInit();
            ((ISupportInitialize)(this.pbDimOut)).EndInit();
            ((ISupportInitialize)(this.pbManualBraroren)).EndInit();
            ((ISupportInitialize)(this.pbPelvevel2)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tHome.ResumeLayout(false);
            this.tHome.PerformLayout();
            this.tOC.ResumeLayout(false);
            this.tOC.PerformLayout();
            this.tMP.ResumeLayout(false);
            this.tMP.PerformLayout();
            this.tS.ResumeLayout(false);
            this.tS.PerformLayout();
            this.tcOutputConfig.ResumeLayout(false);
            this.tGV.ResumeLayout(false);
            this.tGV.PerformLayout();
            this.tNaming.ResumeLayout(false);
            this.tNaming.PerformLayout();
            this.tO1.ResumeLayout(false);
            this.tO1.PerformLayout();
            this.tO2.ResumeLayout(false);
            this.tO2.PerformLayout();
            this.tO3.ResumeLayout(false);
            this.tO3.PerformLayout();
            this.tO4.ResumeLayout(false);
            this.tO4.PerformLayout();
            this.tO5.ResumeLayout(false);
            this.tO5.PerformLayout();
            this.tO6.ResumeLayout(false);
            this.tO6.PerformLayout();
            this.tO7.ResumeLayout(false);
            this.tO7.PerformLayout();
            this.tO8.ResumeLayout(false);
            this.tO8.PerformLayout();
            this.tO9.ResumeLayout(false);
            this.tO9.PerformLayout();
            this.tO10.ResumeLayout(false);
            this.tO10.PerformLayout();
            this.tO11.ResumeLayout(false);
            this.tO11.PerformLayout();
            this.tO12.ResumeLayout(false);
            this.tO12.PerformLayout();
            this.tD1.ResumeLayout(false);
            this.tD1.PerformLayout();
            this.panelDim.ResumeLayout(false);
            this.panelDim.PerformLayout();
            this.gbSensors.ResumeLayout(false);
            this.gbSensors.PerformLayout();
            this.tcSettings.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
