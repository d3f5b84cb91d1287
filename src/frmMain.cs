/*
 * Declares the state of the program's main Windows Forms window: a TCP connection and stream, a
 * number of flags and timestamps, the designer-built controls, and sets of parallel per-channel
 * control arrays with 13 slots each. Each per-channel array starts with null in every slot, so the
 * two helper methods shown work only after the arrays are filled with controls.
 * showHideGlobalVisulisation toggles fifteen of those arrays at one index. clearConfig walks all
 * 13 indexes and disposes the controls it lists, then clears isInitilializing. Nothing in the
 * arrays is set back to null, so after clearConfig the slots still point at disposed controls
 * until new ones are stored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace EIO12S
{
    public partial class frmMain : Form
    {
        #region Members
        /// <summary>
        /// The client connection; it is null until something assigns it, because nothing is created
        /// here.
        /// </summary>
        TcpClient TcpClient;
        /// <summary>
        /// Kept as the general Stream type, not NetworkStream, so anything derived from Stream can
        /// be stored here; null until assigned.
        /// </summary>
        Stream NetworkStream;
        /// <summary>
        /// Created along with the form, so it already exists when the constructor runs.
        /// </summary>
        MultiLanguage languages = new MultiLanguage();
        /// <summary>
        /// Starts as an empty string, not null, so string comparisons against it do not need a null
        /// check.
        /// </summary>
        string modelName = "";
        /// <summary>
        /// Null until assigned; nothing here creates an encoder instance.
        /// </summary>
        ASCIIEncoding asen;
        /// <summary>
        /// A byte, so the channel count stored here is limited to 0 through 255.
        /// </summary>
        byte ChannelCount;
        /// <summary>
        /// Change-tracking and re-entry flags; each starts false except the isFirstTime group
        /// below, which starts true so the first pass through each area can be told apart from
        /// later ones.
        /// </summary>
        bool isModified = false;
        bool isCommentsModified = false;
        bool isFirstTimeComment = true;
        bool isFirstTimeLogic = true;
        bool isFirstTimeManual = true;
        bool isFirstTimeNetwork = true;
        bool isStartup;
        bool isCtrBUpdating = false;
        bool isDimConfigProcessing = false;
        bool disableFiring = false;
        bool isReadComments = false;
        bool isWriteComments = false;
        /// <summary>
        /// Marked volatile so a write on one thread is seen by reads on another thread, not served
        /// from a cached copy; it gives no atomic test-and-set, so two threads can still both read
        /// false before either writes true.
        /// </summary>
        volatile bool inProgress = false;
        OFFSET_TYPE OFFSET;
        /// <summary>
        /// The value ends in a slash, so a relative file name appended to it forms a path with no
        /// extra separator.
        /// </summary>
        string fwSite = "http://firmware.example/fw/";
        /// <summary>
        /// A fixed three-byte buffer; indexes 0 through 2 are valid, and index 3 throws
        /// IndexOutOfRangeException.
        /// </summary>
        byte[] data = new byte[3];
        bool isDimUpdating = false;
        bool isDimLoading = false;
        /// <summary>
        /// A byte, so it holds 0 through 255 and starts at 0.
        /// </summary>
        byte lastInDimVal;
        /// <summary>
        /// Thirteen timestamps, one for each slot 0 through 12 of the per-channel arrays; each
        /// DateTime.Now is evaluated on its own, so the entries can differ by a few ticks.
        /// </summary>
        DateTime[] discardEvent = { DateTime.Now, DateTime.Now, DateTime.Now, DateTime.Now, DateTime.Now, DateTime.Now, DateTime.Now, DateTime.Now, DateTime.Now ,DateTime.Now,DateTime.Now, DateTime.Now, DateTime.Now};
        /// <summary>
        /// Null until a registry key is opened and stored here.
        /// </summary>
        RegistryKey key;
        bool isFirstTime = true;
        /// <summary>
        /// Starts true; clearConfig sets it false once it has finished disposing all 13 slots.
        /// </summary>
        bool isInitilializing = true;
        /// <summary>
        /// Starts at 0, the first tab index.
        /// </summary>
        int lastSelectedTab = 0;

        /// <summary>
        /// Per-channel label arrays; each has 13 slots, indexes 0 through 12, and each slot holds
        /// null until a control is stored in it.
        /// </summary>
        Label[] lblFuntion = new Label[13];
        Label[] lblCtrlType = new Label[13];
        Label[] lblCtrlSel = new Label[13];
        Label[] lblCtrlPol = new Label[13];
        Label[] lblRule = new Label[13];

        Label[] lblMR = new Label[13];
        Label[] lblMRType = new Label[13];
        Label[] lblMRSrc = new Label[13];
        Label[] lblMRPol = new Label[13];

        Label[] lblMS = new Label[13];
        Label[] lblMSType = new Label[13];
        Label[] lblMSSrc = new Label[13];
        Label[] lblMSPol = new Label[13];

        Label[] lblMMType = new Label[13];
        Label[] lblMMSrc = new Label[13];
        Label[] lblMMPol = new Label[13];
        Label[] lblMM = new Label[13];


        Label[] lblTogEdge = new Label[13];
        Label[] lblTogAfterPower = new Label[13];
        Label[] lblPre = new Label[13];
        Label[] lblPost = new Label[13];

        Label[] lblShtType = new Label[13];
        Label[] lblShtCtrl = new Label[13];
        Label[] lblShtIn1 = new Label[13];
        Label[] lblShtIn2 = new Label[13];

        Label[] lblPreWarn = new Label[13];
        Label[] lblExtLimit = new Label[13];

        /// <summary>
        /// The seven line labels together with the control, auth, timer and logic labels below are
        /// the fifteen arrays that showHideGlobalVisulisation toggles together for one index.
        /// </summary>
        Label[] lblGVLine1 = new Label[13];
        Label[] ControlLabel1 = new Label[13];
        Label[] lblGVLine2 = new Label[13];
        Label[] ControlLabel2 = new Label[13];
        Label[] lblGVLine3 = new Label[13];
        Label[] authRF = new Label[13];
        Label[] lblGVLine4 = new Label[13];
        Label[] authMF = new Label[13];
        Label[] lblGVLine5 = new Label[13];
        Label[] authSF = new Label[13];
        Label[] lblGVLine6 = new Label[13];
        Label[] TimerLabel1 = new Label[13];
        Label[] TimerLabel2 = new Label[13];
        Label[] lblGVLine7 = new Label[13];

        /// <summary>
        /// The logic label array is toggled with the global-visualization set, but lblLine1 through
        /// lblLine7 and the two And arrays below are not part of that set.
        /// </summary>
        Label[] logic = new Label[13];
        Label[] lblLine1 = new Label[13];
        Label[] lblLine2 = new Label[13];
        Label[] lblLine3 = new Label[13];
        Label[] lblLine4 = new Label[13];
        Label[] lblLine5 = new Label[13];
        Label[] lblLine6 = new Label[13];
        Label[] lblLine7 = new Label[13];
        Label[] lblAnd3 = new Label[13];
        Label[] lblAnd5 = new Label[13];

        Label[] lblOut = new Label[13];

        Label[] lblFunc = new Label[13];
        Label[] lblPlsConfigure = new Label[13];

        Label[] lblDimWarning = new Label[13];

        /// <summary>
        /// Per-channel combo boxes, parallel to the label arrays: the A and B pairs each keep two
        /// separate combo boxes at the same index.
        /// </summary>
        ComboBox[] cbFunction = new ComboBox[13];
        ComboBox[] cbCtrlTypeA = new ComboBox[13];
        ComboBox[] cbCtrlTypeB = new ComboBox[13];
        ComboBox[] cbCtrlSelA = new ComboBox[13];
        ComboBox[] cbCtrlSelB = new ComboBox[13];
        ComboBox[] cbCtrlPolA = new ComboBox[13];
        ComboBox[] cbCtrlPolB = new ComboBox[13];

        ComboBox[] cbMRType = new ComboBox[13];
        ComboBox[] cbMRSrc = new ComboBox[13];
        ComboBox[] cbMRPol = new ComboBox[13];

        ComboBox[] cbMSType = new ComboBox[13];

        ComboBox[] cbMMSrc = new ComboBox[13];
        ComboBox[] cbMSSrc = new ComboBox[13];
        ComboBox[] cbMSPol = new ComboBox[13];

        ComboBox[] cbMMType = new ComboBox[13];
        ComboBox[] cbMMPol = new ComboBox[13];

        ComboBox[] cbTogEdge = new ComboBox[13];
        ComboBox[] cbTogAfterPower = new ComboBox[13];

        ComboBox[] cbShtType = new ComboBox[13];
        ComboBox[] cbShtCtrl = new ComboBox[13];
        ComboBox[] cbShtIn1 = new ComboBox[13];
        ComboBox[] cbShtIn2 = new ComboBox[13];

        ComboBox[] cbPreWarn = new ComboBox[13];
        ComboBox[] cbExtLimit = new ComboBox[13];

        /// <summary>
        /// Per-channel text boxes, 13 slots each, null until filled.
        /// </summary>
        TextBox[] txtPre = new TextBox[13];
        TextBox[] txtPost = new TextBox[13];

        /// <summary>
        /// Both arrays start with every entry false.
        /// </summary>
        bool[] isCtrlAVisible = new bool[13];
        bool[] isCtrlBVisible = new bool[13];

        /// <summary>
        /// The PingOptions constructor takes a time-to-live and a don't-fragment flag, so this is a
        /// TTL of 32 hops with fragmentation disallowed.
        /// </summary>
        public PingOptions options = new PingOptions(32, true);
        /// <summary>
        /// Eight repeats of a four-letter word give a 32-byte ASCII payload.
        /// </summary>
        public byte[] buffer = Encoding.ASCII.GetBytes("datadatadatadatadatadatadatadata");
        /// <summary>
        /// Public and writable from outside the form; the value 100 carries no unit here.
        /// </summary>
        public int timeout = 100;
        /// <summary>
        /// Both arrays have 13 int slots and start at 0 in every slot.
        /// </summary>
        int[] lastFunction = new int[13];
        int[] lastShutter = new int[13];
        /// <summary>
        /// Volatile so a new string reference written on one thread is seen by readers on another;
        /// starts empty, not null.
        /// </summary>
        volatile string strUpdateIP = "";
        /// <summary>
        /// Only 12 slots, indexes 0 through 11, one fewer than the per-channel arrays, so index 12
        /// throws IndexOutOfRangeException here.
        /// </summary>
        bool[] isReserved = new bool[12];
        #endregion

        #region Controls
        /// <summary>
        /// Designer container; the controls and components below are created in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The form keeps several separate Windows Forms timers; each raises Tick on the UI thread,
        /// so their handlers never run at the same time as each other or as other UI events.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button btnSetNWS;
        private System.Windows.Forms.Button btnGetNWS;
        private System.Windows.Forms.Label txtVersion;
        private System.Windows.Forms.Label txtModel;
        private System.Windows.Forms.Button btnCheckHost;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnUpdateFirmware;
        private System.Windows.Forms.TabPage tHome;
        private System.Windows.Forms.PictureBox pbBraroren;
        private System.Windows.Forms.PictureBox pbBraroren2;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Timer timerSensor;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label Humidity2Label;
        private System.Windows.Forms.Label lblH2;
        private System.Windows.Forms.Label Temperature2Label;
        private System.Windows.Forms.Label lblT2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblS1;
        private System.Windows.Forms.Label Humidity1Label;
        private System.Windows.Forms.Label lblH;
        private System.Windows.Forms.Label Temperature1Label;
        private System.Windows.Forms.Label lblT;
        private System.Windows.Forms.Label labelWater;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnManualUpdate;
        /// <summary>
        /// dim1 through dim12 plus dimAll are numeric up-down controls; their Value is a decimal,
        /// so storing it in a byte field needs an explicit cast, and values above 255 would not
        /// fit.
        /// </summary>
        private System.Windows.Forms.NumericUpDown dim1;
        private System.Windows.Forms.NumericUpDown dim12;
        private System.Windows.Forms.NumericUpDown dim11;
        private System.Windows.Forms.NumericUpDown dim10;
        private System.Windows.Forms.NumericUpDown dim9;
        private System.Windows.Forms.NumericUpDown dim8;
        private System.Windows.Forms.NumericUpDown dim7;
        private System.Windows.Forms.NumericUpDown dim6;
        private System.Windows.Forms.NumericUpDown dim5;
        private System.Windows.Forms.NumericUpDown dim4;
        private System.Windows.Forms.NumericUpDown dim3;
        private System.Windows.Forms.NumericUpDown dim2;
        private System.Windows.Forms.NumericUpDown dimAll;
        private System.Windows.Forms.Label lblDA;
        private System.Windows.Forms.PictureBox pbOK;
        private System.Windows.Forms.PictureBox pbKO;
        private System.Windows.Forms.TabPage tMP;
        private System.Windows.Forms.TabPage tS;
        private System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.RichTextBox txtNBN;
        private System.Windows.Forms.RichTextBox txtIPA;
        private System.Windows.Forms.RichTextBox txtMAC;
        private System.Windows.Forms.CheckBox chkDHCP;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.RichTextBox txtSM;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.RichTextBox txtDNS;
        private System.Windows.Forms.RichTextBox txtGW;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ProgressBar pbUpdate;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Timer timerPB;
        /// <summary>
        /// Two sets of twelve buttons, btnVI1 to btnVI12 and btnO1 to btnO12, numbered 1 to 12,
        /// while the per-channel arrays use indexes 0 to 12.
        /// </summary>
        private System.Windows.Forms.Button btnVI1;
        private System.Windows.Forms.Button btnVI12;
        private System.Windows.Forms.Button btnVI11;
        private System.Windows.Forms.Button btnVI10;
        private System.Windows.Forms.Button btnVI9;
        private System.Windows.Forms.Button btnVI8;
        private System.Windows.Forms.Button btnVI7;
        private System.Windows.Forms.Button btnVI6;
        private System.Windows.Forms.Button btnVI5;
        private System.Windows.Forms.Button btnVI4;
        private System.Windows.Forms.Button btnVI3;
        private System.Windows.Forms.Button btnVI2;
        private System.Windows.Forms.Button btnO12;
        private System.Windows.Forms.Button btnO11;
        private System.Windows.Forms.Button btnO10;
        private System.Windows.Forms.Button btnO9;
        private System.Windows.Forms.Button btnO8;
        private System.Windows.Forms.Button btnO7;
        private System.Windows.Forms.Button btnO6;
        private System.Windows.Forms.Button btnO5;
        private System.Windows.Forms.Button btnO4;
        private System.Windows.Forms.Button btnO3;
        private System.Windows.Forms.Button btnO2;
        private System.Windows.Forms.Button btnO1;
        private System.Windows.Forms.Label label65;
        /// <summary>
        /// Each input number has a pbIxOn and a pbIxOff picture box, twelve of each.
        /// </summary>
        private System.Windows.Forms.PictureBox pbI12On;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.PictureBox pbI11On;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.PictureBox pbI10On;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.PictureBox pbI9On;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.PictureBox pbI8On;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.PictureBox pbI7On;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.PictureBox pbI6On;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.PictureBox pbI5On;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.PictureBox pbI4On;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.PictureBox pbI3On;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.PictureBox pbI2On;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.PictureBox pbI1On;
        private System.Windows.Forms.PictureBox pbI12Off;
        private System.Windows.Forms.PictureBox pbI11Off;
        private System.Windows.Forms.PictureBox pbI10Off;
        private System.Windows.Forms.PictureBox pbI9Off;
        private System.Windows.Forms.PictureBox pbI8Off;
        private System.Windows.Forms.PictureBox pbI7Off;
        private System.Windows.Forms.PictureBox pbI6Off;
        private System.Windows.Forms.PictureBox pbI5Off;
        private System.Windows.Forms.PictureBox pbI4Off;
        private System.Windows.Forms.PictureBox pbI3Off;
        private System.Windows.Forms.PictureBox pbI2Off;
        private System.Windows.Forms.PictureBox pbI1Off;
        private System.Windows.Forms.PictureBox pbPelvevel;
        private System.Windows.Forms.PictureBox pbPelvevel2;
        private System.Windows.Forms.GroupBox gbSensors;
        private System.Windows.Forms.PictureBox pbManualBraroren;
        private System.Windows.Forms.TabPage tOC;
        private System.Windows.Forms.Label lblProcessing;
        private System.Windows.Forms.TabControl tcOutputConfig;
        private System.Windows.Forms.TabPage tGV;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.TabPage tNaming;
        private System.Windows.Forms.Button btnCommentSet;
        private System.Windows.Forms.Button btnCommentGet;
        /// <summary>
        /// OutputName1 to OutputName12 and Comment1 to Comment12 are rich text boxes, each with its
        /// own label control.
        /// </summary>
        private System.Windows.Forms.RichTextBox OutputName12;
        private System.Windows.Forms.RichTextBox Comment5;
        private System.Windows.Forms.RichTextBox Comment12;
        private System.Windows.Forms.RichTextBox Comment7;
        private System.Windows.Forms.RichTextBox Comment4;
        private System.Windows.Forms.Label CommentLabel12;
        private System.Windows.Forms.RichTextBox Comment8;
        private System.Windows.Forms.RichTextBox Comment3;
        private System.Windows.Forms.Label OutputLabel12;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.RichTextBox Comment2;
        private System.Windows.Forms.RichTextBox OutputName11;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.RichTextBox Comment1;
        private System.Windows.Forms.RichTextBox Comment11;
        private System.Windows.Forms.Label CommentLabel8;
        private System.Windows.Forms.Label CommentLabel7;
        private System.Windows.Forms.Label CommentLabel11;
        private System.Windows.Forms.RichTextBox OutputName1;
        private System.Windows.Forms.Label OutputLabel11;
        private System.Windows.Forms.RichTextBox OutputName2;
        private System.Windows.Forms.RichTextBox OutputName3;
        private System.Windows.Forms.RichTextBox OutputName10;
        private System.Windows.Forms.Label CommentLabel4;
        private System.Windows.Forms.RichTextBox OutputName4;
        private System.Windows.Forms.RichTextBox Comment10;
        private System.Windows.Forms.Label CommentLabel3;
        private System.Windows.Forms.RichTextBox OutputName5;
        private System.Windows.Forms.Label CommentLabel10;
        private System.Windows.Forms.Label CommentLabel2;
        private System.Windows.Forms.RichTextBox Comment6;
        private System.Windows.Forms.RichTextBox OutputName6;
        private System.Windows.Forms.Label OutputLabel10;
        private System.Windows.Forms.Label CommentLabel1;
        private System.Windows.Forms.Label OutputLabel1;
        private System.Windows.Forms.RichTextBox OutputName7;
        private System.Windows.Forms.RichTextBox OutputName9;
        private System.Windows.Forms.Label OutputLabel2;
        private System.Windows.Forms.RichTextBox OutputName8;
        private System.Windows.Forms.RichTextBox Comment9;
        private System.Windows.Forms.Label OutputLabel7;
        private System.Windows.Forms.Label OutputLabel3;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label CommentLabel9;
        private System.Windows.Forms.Label OutputLabel6;
        private System.Windows.Forms.Label OutputLabel4;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label OutputLabel9;
        private System.Windows.Forms.Label OutputLabel5;
        private System.Windows.Forms.Label CommentLabel5;
        private System.Windows.Forms.Label CommentLabel6;
        private System.Windows.Forms.Label OutputLabel8;
        /// <summary>
        /// Output tabs tO1 to tO12, twelve in all.
        /// </summary>
        private System.Windows.Forms.TabPage tO1;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbltRM;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox cbtF;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbltF;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tO2;
        private System.Windows.Forms.TabPage tO3;
        private System.Windows.Forms.TabPage tO4;
        private System.Windows.Forms.TabPage tO5;
        private System.Windows.Forms.TabPage tO6;
        private System.Windows.Forms.TabPage tO7;
        private System.Windows.Forms.TabPage tO8;
        private System.Windows.Forms.TabPage tO9;
        private System.Windows.Forms.TabPage tO10;
        private System.Windows.Forms.TabPage tO11;
        private System.Windows.Forms.TabPage tO12;
        private System.Windows.Forms.TabPage tD1;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Button btnSet;
        /// <summary>
        /// One ErrorProvider instance, which can show a separate error icon next to each control it
        /// is given.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.NumericUpDown dimInternal2;
        private System.Windows.Forms.PictureBox pbDimOut;
        private System.Windows.Forms.Label lblDim;
        private System.Windows.Forms.Label lblActivity;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Panel panelDim;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Button btnDiscover;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Label lblBanner;
        private System.Windows.Forms.Button btnSetDimMode;
        private System.Windows.Forms.NumericUpDown hoursCounter;
        private System.Windows.Forms.Button btnSetHoursCounter;
        private System.Windows.Forms.Label lblLearningModeSel;
        private System.Windows.Forms.ComboBox cbDimModeSel;
        private System.Windows.Forms.Label lblDS;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox cbRelSpeed;
        private System.Windows.Forms.ComboBox cbDoublePress;
        private System.Windows.Forms.ComboBox cbSpecialSeq;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cbDownSpeed;
        private System.Windows.Forms.Label lblLS;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblLS1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbUpSpeed;
        private System.Windows.Forms.NumericUpDown dimInternal;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnInternalDimOn;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnInternalDimOff;
        private System.Windows.Forms.Timer tmrSendWrite;
        private System.Windows.Forms.Label lblSavedtoProduct;
        private System.Windows.Forms.Timer tmrDimParSave;
        private System.Windows.Forms.Timer tmrCheckIntDimVal;
        private System.Windows.Forms.Timer tmrCheckDimVal;
        private System.Windows.Forms.Timer tmrDimmingMode;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.GroupBox gbDNDMUR;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.PictureBox pbMurOff;
        private System.Windows.Forms.PictureBox pbMurOn;
        private System.Windows.Forms.PictureBox pbDndOn;
        private System.Windows.Forms.PictureBox pbDndOff;
        private System.Windows.Forms.PictureBox pbButtonOff;
        private System.Windows.Forms.PictureBox pbButtonOn;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label48;
        #endregion

        /// <summary>
        /// Only designer-built controls exist once the constructor returns; every per-channel array
        /// still holds null in every slot.
        /// </summary>
        public frmMain()
        {
            // Must run before any designer field is used, because it is what assigns all the
            // control fields above.
            InitializeComponent();
        }

        #region Global Visualization
        /// <summary>
        /// Sets one visibility value on the fifteen per-channel labels at index i: the seven column
        /// lines, two control labels, three auth labels, two timer labels and the logic label.
        /// Other per-channel controls such as lblLine1 to lblLine7 are left as they are. The
        /// index i must be 0 through 12, and every slot touched must already hold a control, or a
        /// NullReferenceException is thrown.
        /// </summary>
        private void showHideGlobalVisulisation(int i, bool v)
        {
            // Each index touched must hold a live control; a null slot throws part-way, and the
            // labels before it in this list keep the new value while those after it keep the old
            // one.
            lblGVLine1[i].Visible = v;
            lblGVLine2[i].Visible = v;
            lblGVLine3[i].Visible = v;
            lblGVLine4[i].Visible = v;
            lblGVLine5[i].Visible = v;
            lblGVLine6[i].Visible = v;
            lblGVLine7[i].Visible = v;
            ControlLabel1[i].Visible = v;
            ControlLabel2[i].Visible = v;
            authRF[i].Visible = v;
            authMF[i].Visible = v;
            authSF[i].Visible = v;
            TimerLabel1[i].Visible = v;
            TimerLabel2[i].Visible = v;
            // logic is set last, so it is the one label left unchanged if an earlier slot throws.
            logic[i].Visible = v;
        }
        #endregion

        #region Clear Configuration
        /// <summary>
        /// Disposes the listed per-channel controls at every index 0 through 12, then clears
        /// isInitilializing. Control.Dispose also takes each control out of its parent's Controls
        /// collection, so the controls vanish from the form. The arrays themselves keep the
        /// disposed objects, so fresh controls must be stored before showHideGlobalVisulisation or
        /// any other reader uses them again. A repeat call is harmless for slots that already hold
        /// disposed controls, because Dispose may be called more than once. lastFunction,
        /// lastShutter, isCtrlAVisible, isCtrlBVisible and discardEvent are not touched and keep
        /// their values.
        /// </summary>
        private void clearConfig()
        {
            // A byte counter is enough: it runs 0 through 12, thirteen passes, and stops at 13,
            // well below the byte limit of 255.
            for (byte c = 0; c < 13; c++)
            {
                // Every slot disposed here must be non-null; a null one throws
                // NullReferenceException and leaves this and later indexes partly disposed.
                lblOut[c].Dispose();

                lblFunc[c].Dispose();
                lblPlsConfigure[c].Dispose();

                lblFuntion[c].Dispose();
                cbFunction[c].Dispose();

                // The seven line labels are disposed alongside the rows they sit in, not in the
                // global-visualization block further down.
                lblLine1[c].Dispose();
                lblTogEdge[c].Dispose();
                cbTogEdge[c].Dispose();

                lblShtType[c].Dispose();
                cbShtType[c].Dispose();

                lblTogAfterPower[c].Dispose();
                cbTogAfterPower[c].Dispose();

                lblLine2[c].Dispose();
                lblCtrlType[c].Dispose();
                // Both combo boxes of each A and B pair are disposed, so neither half of the pair
                // is left on the form.
                cbCtrlTypeA[c].Dispose();
                cbCtrlTypeB[c].Dispose();

                lblLine3[c].Dispose();
                lblAnd3[c].Dispose();
                lblCtrlSel[c].Dispose();
                cbCtrlSelA[c].Dispose();
                cbCtrlSelB[c].Dispose();

                lblRule[c].Dispose();

                lblLine4[c].Dispose();
                lblCtrlPol[c].Dispose();
                cbCtrlPolA[c].Dispose();
                cbCtrlPolB[c].Dispose();

                lblDimWarning[c].Dispose();

                lblLine5[c].Dispose();
                lblAnd5[c].Dispose();
                lblPre[c].Dispose();
                // The text boxes are disposed with their labels; any text the user typed in them
                // is lost with the control.
                txtPre[c].Dispose();

                lblPost[c].Dispose();
                txtPost[c].Dispose();

                lblPreWarn[c].Dispose();
                cbPreWarn[c].Dispose();

                lblShtCtrl[c].Dispose();
                cbShtCtrl[c].Dispose();

                lblExtLimit[c].Dispose();
                cbExtLimit[c].Dispose();

                lblShtIn1[c].Dispose();
                cbShtIn1[c].Dispose();

                lblShtIn2[c].Dispose();
                cbShtIn2[c].Dispose();

                // The MR, MM and MS groups are each disposed as a header label, a type and
                // polarity pair, and their source controls.
                lblMR[c].Dispose();

                lblMRType[c].Dispose();
                cbMRType[c].Dispose();

                lblMRSrc[c].Dispose();
                cbMRSrc[c].Dispose();

                lblMRPol[c].Dispose();
                cbMRPol[c].Dispose();

                lblLine6[c].Dispose();
                lblMM[c].Dispose();
                lblMMType[c].Dispose();
                cbMMType[c].Dispose();

                lblMMSrc[c].Dispose();
                cbMMSrc[c].Dispose();

                lblMMPol[c].Dispose();
                cbMMPol[c].Dispose();

                lblLine7[c].Dispose();
                lblMS[c].Dispose();
                lblMSType[c].Dispose();
                cbMSType[c].Dispose();

                cbMSSrc[c].Dispose();

                lblMSPol[c].Dispose();
                cbMSPol[c].Dispose();



                // These fifteen are the same arrays showHideGlobalVisulisation toggles; after this
                // loop it would be working on disposed labels.
                lblGVLine1[c].Dispose();
                lblGVLine2[c].Dispose();
                lblGVLine3[c].Dispose();
                lblGVLine4[c].Dispose();
                lblGVLine5[c].Dispose();
                lblGVLine6[c].Dispose();
                lblGVLine7[c].Dispose();

                ControlLabel1[c].Dispose();
                ControlLabel2[c].Dispose();

                authRF[c].Dispose();
                authMF[c].Dispose();
                authSF[c].Dispose();

                TimerLabel1[c].Dispose();
                TimerLabel2[c].Dispose();

                // logic is the last control disposed for each index before the loop moves on to
                // the next one.
                logic[c].Dispose();
            }
            // Reached only after all 13 passes; if any Dispose call throws, the method exits early
            // and isInitilializing stays as it was.
            isInitilializing = false;
        }
        #endregion
    }
}
