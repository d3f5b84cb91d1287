/*
 * Code-behind for the main form that handles three jobs: editing output control settings,
 * translating the user interface, and sending live commands to the module over TCP. The combo-box
 * handlers keep the A and B control selections apart. Each change, and each refill of a source
 * list done through executeCtrl, sets isModified. Form1_Load reads the language and host name from
 * the registry, calls applyLanguage and fills the fixed option lists. The send methods build
 * commands in the shared data buffer and pass them to sendTCP. sendDim and sendInternalDimMode
 * then poll TcpClient and NetworkStream for a reply byte that matches the command.
 */
using System;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;

namespace EIO12S
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Refills the B selection list through executeCtrl for the type just chosen. It then keeps
        /// B from pointing at the same source as A, and shows or hides the B polarity controls. It
        /// does nothing while isInitilializing is set.
        /// </summary>
        private void cbCtrlTypeB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInitilializing) return;
            // This flag is raised while executeCtrl and the SelectedIndex assignments below change
            // cbCtrlSelB. cbCtrlSelA_SelectedIndexChanged and cbCtrlSelB_SelectedIndexChanged
            // return early while it is set, so those changes do not run their duplicate check.
            isCtrBUpdating = true;
            // Tag must hold a boxed byte, the index into the per-output combo arrays. Any other
            // boxed type makes this unboxing cast throw InvalidCastException.
            byte i = (byte)((Control)sender).Tag;
            executeCtrl(ref cbCtrlTypeB[i], ref cbCtrlSelB[i]);
            // The check runs only when both lists have the same type and length. B is then moved
            // one past A's selection: A on index 2 puts B on 3. When A is on the last item, B gets
            // that same last index.
            if (cbCtrlTypeA[i].SelectedIndex == cbCtrlTypeB[i].SelectedIndex && cbCtrlSelA[i].Items.Count == cbCtrlSelB[i].Items.Count)
            {
                if (cbCtrlSelA[i].SelectedIndex == cbCtrlSelA[i].Items.Count - 1)
                    cbCtrlSelB[i].SelectedIndex = cbCtrlSelA[i].Items.Count - 1;
                else
                    cbCtrlSelB[i].SelectedIndex = cbCtrlSelA[i].SelectedIndex + 1;
            }
            // The B polarity controls are shown only when the chosen type's text is not "-".
            showHidePolSelB(i, cbCtrlTypeB[i].SelectedItem.ToString() != "-");
            isModified = true;
            isCtrBUpdating = false;
        }

        /// <summary>
        /// Runs when the A source changes. If A and B have the same type and the same selection, A
        /// is moved to the index after B's selection, or to B's last index when A is on its last
        /// item. An error icon with a translated warning then appears next to the combo.
        /// </summary>
        private void cbCtrlSelA_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isCtrBUpdating) return;
            isModified = true;
            byte i = (byte)((Control)sender).Tag;
            if (cbCtrlTypeA[i].SelectedIndex == cbCtrlTypeB[i].SelectedIndex && cbCtrlSelB[i].SelectedIndex == cbCtrlSelA[i].SelectedIndex)
            {
                if (cbCtrlSelA[i].SelectedIndex == cbCtrlSelA[i].Items.Count - 1)
                    cbCtrlSelA[i].SelectedIndex = cbCtrlSelB[i].Items.Count - 1;
                else
                    cbCtrlSelA[i].SelectedIndex = cbCtrlSelB[i].SelectedIndex + 1;
                // Changing SelectedIndex above can raise this handler again. That nested call
                // finds the selections now differ and clears the error before this outer call sets
                // the warning, so the warning is what stays on screen.
                errorProvider.SetError((Control)sender, languages.getPharase("warningSelectDifferenSource", "You must select different source, changed to next index!"));
            }
            else
                errorProvider.SetError((Control)sender, "");
        }

        /// <summary>
        /// Mirror of the A handler, but here B is the combo that moves. It goes to the index after
        /// A's selection, or to A's last index when A is on its last item.
        /// </summary>
        private void cbCtrlSelB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isCtrBUpdating) return;
            isModified = true;
            byte i = (byte)((Control)sender).Tag;
            if (cbCtrlTypeA[i].SelectedIndex == cbCtrlTypeB[i].SelectedIndex && cbCtrlSelB[i].SelectedIndex == cbCtrlSelA[i].SelectedIndex)
            {
                if (cbCtrlSelA[i].SelectedIndex == cbCtrlSelA[i].Items.Count - 1)
                    cbCtrlSelB[i].SelectedIndex = cbCtrlSelA[i].Items.Count - 1;
                else
                    cbCtrlSelB[i].SelectedIndex = cbCtrlSelA[i].SelectedIndex + 1;
                errorProvider.SetError((Control)sender, languages.getPharase("warningSelectDifferenSource", "You must select different source, changed to next index!"));
            }
            else
                errorProvider.SetError((Control)sender, "");
        }

        /// <summary>
        /// These Src and Pol handlers only set isModified. Unlike the Sel handlers, they have no
        /// isCtrBUpdating guard.
        /// </summary>
        private void cbMRSrc_SelectedIndexChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void cbMRPol_SelectedIndexChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void cbMMSrc_SelectedIndexChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void cbMMPol_SelectedIndexChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void cbMSSrc_SelectedIndexChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void cbMSPol_SelectedIndexChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        /// <summary>
        /// Refills the matching source list for the chosen master type. The source selector is
        /// shown only when the type is not "-" and the type combo itself is visible, so a hidden
        /// row keeps its source selector hidden. The index comes from the sender's Tag, which must
        /// be a byte.
        /// </summary>
        private void cbMRType_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte i = (byte)((Control)sender).Tag;
            executeCtrl(ref cbMRType[i], ref cbMRSrc[i]);
            showHideMasterSelR(i, cbMRType[i].SelectedItem.ToString() != "-" && cbMRType[i].Visible);
            isModified = true;
        }

        /// <summary>
        /// Same steps as cbMRType_SelectedIndexChanged, applied to the cbMMType and cbMMSrc arrays
        /// and showHideMasterSelM.
        /// </summary>
        private void cbMMType_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte i = (byte)((Control)sender).Tag;
            executeCtrl(ref cbMMType[i], ref cbMMSrc[i]);
            showHideMasterSelM(i, cbMMType[i].SelectedItem.ToString() != "-" && cbMMType[i].Visible);
            isModified = true;
        }

        /// <summary>
        /// Same steps as cbMRType_SelectedIndexChanged, applied to the cbMSType and cbMSSrc arrays
        /// and showHideMasterSelS.
        /// </summary>
        private void cbMSType_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte i = (byte)((Control)sender).Tag;
            executeCtrl(ref cbMSType[i], ref cbMSSrc[i]);
            showHideMasterSelS(i, cbMSType[i].SelectedItem.ToString() != "-" && cbMSType[i].Visible);
            isModified = true;
        }

        /// <summary>
        /// Sets the text of each listed control from languages.getPharase. Each call passes a
        /// phrase key plus an English text as its second argument. Numbered captions are built by
        /// appending the digit after translation, so one phrase serves all twelve tabs, buttons or
        /// labels.
        /// </summary>
        private void applyLanguage()
        {
            lblIP.Text = languages.getPharase("ipHostName", "IP/Hostname :");
            tHome.Text = languages.getPharase("home", "Home");
            lblWarning.Text = languages.getPharase("warningStartup", "Please Connect to an IP Roombox");
            tOC.Text = languages.getPharase("outputConfig", "Output Config");
            lblSavedtoProduct.Text = languages.getPharase("savedToProduct", "Saved To Product");
            lblProcessing.Text = languages.getPharase("processing", "Processing...");
            tGV.Text = languages.getPharase("globalVisualization", "Global Visualization");
            lblLoading.Text = languages.getPharase("loading", "Loading...");
            label70.Text = languages.getPharase("logicRule", "Logic Rule");
            label69.Text = languages.getPharase("time2", "Time2(s)");
            label47.Text = languages.getPharase("time1", "Time1(s)");
            label41.Text = languages.getPharase("authOn", "Auth(ON)");
            label34.Text = languages.getPharase("authPre", "Auth(Pre)");
            label21.Text = languages.getPharase("authOff", "Auth(OFF)");
            // Only the word is translated. The channel number is appended as a literal, so
            // "Control" plus "2" gives "Control2".
            label20.Text = languages.getPharase("control", "Control") + "2";
            label18.Text = languages.getPharase("control", "Control") + "1";
            label11.Text = languages.getPharase("function", "Function");
            label9.Text = languages.getPharase("out", "Out");
            button1.Text = languages.getPharase("copy", "Copy");
            btnImport.Text = languages.getPharase("import", "Import...");
            btnExport.Text = languages.getPharase("export", "Export...");
            tNaming.Text = languages.getPharase("naming", "Naming");
            btnCommentSet.Text = languages.getPharase("set", "SET");
            btnCommentGet.Text = languages.getPharase("get", "GET");
            label36.Text = languages.getPharase("in", "IN");
            label38.Text = languages.getPharase("out", "OUT");
            label35.Text = languages.getPharase("comment", "Comment");
            label37.Text = languages.getPharase("comment", "Comment");
            tO1.Text = languages.getPharase("output", "Output") + "1";
            label46.Text = languages.getPharase("polarity", "Polarity");
            label66.Text = languages.getPharase("authorizationSource", "Authorization Source");
            label67.Text = languages.getPharase("authorizationType", "Authorization Type");
            label68.Text = languages.getPharase("authorizationSetting", "Authorization (Setting)");
            label45.Text = languages.getPharase("polarity", "Polarity");
            label7.Text = languages.getPharase("polarity", "Polarity");
            label44.Text = languages.getPharase("authorizationSource", "Authorization Source");
            label6.Text = languages.getPharase("authorizationSource", "Authorization Source");
            label43.Text = languages.getPharase("authorizationType", "Authorization Type");
            label5.Text = languages.getPharase("authorizationType", "Authorization Type");
            label8.Text = languages.getPharase("authorizationMemorising", "Authorization (Memorising)");
            lbltRM.Text = languages.getPharase("authorizationResetting", "Authorization (Resetting)");
            label4.Text = languages.getPharase("controlPolarity", "Control Polarity");
            label2.Text = languages.getPharase("controlSelection", "Control Selection");
            lbltF.Text = languages.getPharase("function", "Function");
            label1.Text = languages.getPharase("controlType", "Control Type");
            label3.Text = languages.getPharase("rule", "Rule");
            tO2.Text = languages.getPharase("output", "Output") + "2";
            tO3.Text = languages.getPharase("output", "Output") + "3";
            tO4.Text = languages.getPharase("output", "Output") + "4";
            tO5.Text = languages.getPharase("output", "Output") + "5";
            tO6.Text = languages.getPharase("output", "Output") + "6";
            tO7.Text = languages.getPharase("output", "Output") + "7";
            tO8.Text = languages.getPharase("output", "Output") + "8";
            tO9.Text = languages.getPharase("output", "Output") + "9";
            tO10.Text = languages.getPharase("output", "Output") + "10";
            tO11.Text = languages.getPharase("output", "Output") + "11";
            tO12.Text = languages.getPharase("output", "Output") + "12";
            
            tD1.Text = languages.getPharase("internalDimmer", "Internal Dimmer");
            btnInternalDimOn.Text = languages.getPharase("on", "ON");
            label12.Text = languages.getPharase("loadTest", "Load Test ");
            btnInternalDimOff.Text = languages.getPharase("off", "OFF");
            btnSetDimMode.Text = languages.getPharase("set", "SET");
            btnSetHoursCounter.Text = languages.getPharase("set", "SET");
            // The Tag gets the same translated text as the Text, so code that reads this label's
            // Tag sees the current language too.
            lblLearningModeSel.Tag = languages.getPharase("dimmingModeSel", "Dimming Mode Sel.");
            lblLearningModeSel.Text = languages.getPharase("dimmingModeSel", "Dimming Mode Sel.");
            label72.Text = languages.getPharase("doublePress100", "Double Press -> %100");
            label71.Text = languages.getPharase("specificSequence", "Specific Sequence");
            label40.Text = languages.getPharase("relativeDimSpeed", "Relative Dim Speed (s)");
            label33.Text = languages.getPharase("switchOffSpeed", "Switch OFF Speed (s)");
            label22.Text = languages.getPharase("switchOnSpeed", "Switch ON Speed (s)");
            label19.Text = languages.getPharase("opHoursCnt", "Op. Hours. Cnt");
            lblLS1.Text = languages.getPharase("loadState", "Load State");
            label15.Text = languages.getPharase("defaultState", "Default State");
            label13.Text = languages.getPharase("level", "Level ");
            
            btnGet.Text = languages.getPharase("uploadFromProduct", "Upload from Product");
            btnSet.Text = languages.getPharase("downloadToProduct", "Download to Product");
            tMP.Text = languages.getPharase("manualPanel", "Manual Panel");
            lblDim.Text = languages.getPharase("dim", "Dim");
            lblDA.Text = languages.getPharase("dimAllValue", "Dim All Value");
            gbSensors.Text = languages.getPharase("sensors", "Sensors");
            // The "temperature" and "humidity" fallbacks start with a space, and the sensor number
            // is appended directly after them.
            lblT.Text = languages.getPharase("temperature", " Temperature") + "1";
            Temperature2Label.Text = languages.getPharase("nA", "N/A");
            lblT2.Text = languages.getPharase("temperature", " Temperature") + "2";
            Humidity1Label.Text = languages.getPharase("nA", "N/A");
            Humidity2Label.Text = languages.getPharase("nA", "N/A");
            lblH.Text = languages.getPharase("humidity", " Humidity") + "1";
            lblH2.Text = languages.getPharase("humidity", " Humidity") + "2";
            Temperature1Label.Text = languages.getPharase("nA", "N/A");
            labelWater.Text = languages.getPharase("waterFlood", "Water Flood");
            label65.Text = languages.getPharase("in", "IN") + "12";
            label64.Text = languages.getPharase("in", "IN") + "11";
            label63.Text = languages.getPharase("in", "IN") + "10";
            label62.Text = languages.getPharase("in", "IN") + "9";
            label61.Text = languages.getPharase("in", "IN") + "8";
            label60.Text = languages.getPharase("in", "IN") + "7";
            label59.Text = languages.getPharase("in", "IN") + "6";
            label58.Text = languages.getPharase("in", "IN") + "5";
            label57.Text = languages.getPharase("in", "IN") + "4";
            label56.Text = languages.getPharase("in", "IN") + "3";
            label55.Text = languages.getPharase("in", "IN") + "2";
            label54.Text = languages.getPharase("in", "IN") + "1";
            btnO12.Text = languages.getPharase("out", "OUT") + "12";
            btnO11.Text = languages.getPharase("out", "OUT") + "11";
            btnO10.Text = languages.getPharase("out", "OUT") + "10";
            btnO9.Text = languages.getPharase("out", "OUT") + "9";
            btnO8.Text = languages.getPharase("out", "OUT") + "8";
            btnO7.Text = languages.getPharase("out", "OUT") + "7";
            btnO6.Text = languages.getPharase("out", "OUT") + "6";
            btnO5.Text = languages.getPharase("out", "OUT") + "5";
            btnO4.Text = languages.getPharase("out", "OUT") + "4";
            btnO3.Text = languages.getPharase("out", "OUT") + "3";
            btnO2.Text = languages.getPharase("out", "OUT") + "2";
            btnO1.Text = languages.getPharase("out", "OUT") + "1";
            btnVI12.Text = languages.getPharase("virtualInput", "Virtual Input") + "12";
            btnVI11.Text = languages.getPharase("virtualInput", "Virtual Input") + "11";
            btnVI10.Text = languages.getPharase("virtualInput", "Virtual Input") + "10";
            btnVI9.Text = languages.getPharase("virtualInput", "Virtual Input") + "9";
            btnVI8.Text = languages.getPharase("virtualInput", "Virtual Input") + "8";
            btnVI7.Text = languages.getPharase("virtualInput", "Virtual Input") + "7";
            btnVI6.Text = languages.getPharase("virtualInput", "Virtual Input") + "6";
            btnVI5.Text = languages.getPharase("virtualInput", "Virtual Input") + "5";
            btnVI4.Text = languages.getPharase("virtualInput", "Virtual Input") + "4";
            btnVI3.Text = languages.getPharase("virtualInput", "Virtual Input") + "3";
            btnVI2.Text = languages.getPharase("virtualInput", "Virtual Input") + "2";
            btnVI1.Text = languages.getPharase("virtualInput", "Virtual Input") + "1";
            tS.Text = languages.getPharase("settings", "Settings");
            tabPage1.Text = languages.getPharase("networkSettings", "Network Settings");
            btnSetNWS.Text = languages.getPharase("downloadNwSettings", "Download NW Settings");
            label25.Text = languages.getPharase("netbiosName", "NETBIOS Name :");
            label26.Text = languages.getPharase("dhcpEnabled", "DHCP Enabled :");
            btnGetNWS.Text = languages.getPharase("uploadNwSettings", "Upload NW Settings");
            label31.Text = languages.getPharase("mac", "MAC") + " :";
            label27.Text = languages.getPharase("ip", "IP") + " :";
            label30.Text = languages.getPharase("dns", "DNS") + " :";
            label28.Text = languages.getPharase("subnetMask", "Subnet Mask") + " :";
            label29.Text = languages.getPharase("gateway", "Gateway") + " :";
            tabPage2.Text = languages.getPharase("firmwareUpdate", "Firmware Update");
            label53.Text = languages.getPharase("currentVersion", "Current Version");
            btnManualUpdate.Text = languages.getPharase("updateFirmwareFromFile", "Update Firmware From File");
            btnUpdateFirmware.Text = languages.getPharase("updateFirmwareFromServer", "Update Firmware From Server");
            btnCheckHost.Text = languages.getPharase("chenckTheLastestFirmwareVersion", "Check The Latest Firmware Version");
            lblStatus.Text = languages.getPharase("idle", "IDLE");
            lblIP.Text = languages.getPharase("ipHostName", "IP/Hostname :");
            btnConnect.Text = languages.getPharase("connect", "Connect");
            lblLanguage.Text = languages.getPharase("language", "Language :");

            //generals
            this.Text = languages.getPharase("modelNameEEF012", "Braroren - IP Roombox Configuration v1.1");
        }

        /// <summary>
        /// Start-up order matters. The saved language must be read and matched in cbLanguage before
        /// applyLanguage runs. Only after that are the option lists filled, because their captions
        /// also come from languages.getPharase.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string[] fLang = languages.getExistingLanguages();
            // CreateSubKey opens the per-user settings key, creating it if it does not exist. The
            // key field is reused below to read and store NetBiosName.
            key = Registry.CurrentUser.CreateSubKey("Software\\Pelvevel\\EIO12");
            // When no "Language" value is stored, "EN" is used.
            languages.selectedLanguage = key.GetValue("Language", "EN").ToString();
            // Only language files whose names are exactly two characters without the extension are
            // offered. "EN.xml" is listed, and "English.xml" is skipped.
            foreach (string f in fLang)
                if (Path.GetFileNameWithoutExtension(f).Length == 2)
                    cbLanguage.Items.Add(Path.GetFileNameWithoutExtension(f));
            // With no usable language files, "EN" is added and selected so the combo is never
            // empty.
            if (cbLanguage.Items.Count == 0) { cbLanguage.Items.Add("EN"); cbLanguage.SelectedIndex = 0; }
            // Selects the entry that matches the stored language. If none matches, the selection
            // is left as it was.
            foreach (string f in cbLanguage.Items)
                if (f == languages.selectedLanguage)
                { cbLanguage.SelectedItem = f; break; }
            // isFirstTime is cleared before applyLanguage and before the combo lists below are
            // filled.
            isFirstTime = false;
            applyLanguage();

            
            pbPelvevel.Visible = true;
            pbPelvevel2.Visible = true;
            gbSensors.Visible = true;
            pbManualBraroren.Visible = true;
            // This replaces the title set by applyLanguage and adds the version suffix to the
            // translated name.
            this.Text = languages.getPharase("appTitlePelvevel", "Pelvevel - EIO12S Admin Panel") + " v1.20";
            lblWarning.Text = languages.getPharase("warningStartup", "Please Connect to an EIO Module");
            // The last-used host name is restored into txtIP. On first run the default is shown
            // and also written to the registry, so later start-ups find it.
            if (key.GetValue("NetBiosName") != null) txtIP.Text = key.GetValue("NetBiosName").ToString();
            else { txtIP.Text = "EIO12_0000"; key.SetValue("NetBiosName", "EIO12_0000"); }
            
            cbSpecialSeq.Items.Add(languages.getPharase("notUsed", "Not Used"));
            cbSpecialSeq.Items.Add(languages.getPharase("used", "used"));
            cbSpecialSeq.SelectedIndex = 0;
            cbDoublePress.Items.Add(languages.getPharase("disabled", "Disabled"));
            cbDoublePress.Items.Add(languages.getPharase("enabled", "Enabled"));
            cbDoublePress.SelectedIndex = 0;
            // The ON and OFF speed lists share one non-linear set of values, from 0 to 60. After 6
            // the list jumps to 9, 15, 30 and 60.
            cbUpSpeed.Items.Add("0");
            cbUpSpeed.Items.Add("1");
            cbUpSpeed.Items.Add("2");
            cbUpSpeed.Items.Add("3");
            cbUpSpeed.Items.Add("4");
            cbUpSpeed.Items.Add("5");
            cbUpSpeed.Items.Add("6");
            cbUpSpeed.Items.Add("9");
            cbUpSpeed.Items.Add("15");
            cbUpSpeed.Items.Add("30");
            cbUpSpeed.Items.Add("60");
            cbUpSpeed.SelectedIndex = 0;
            cbDownSpeed.Items.Add("0");
            cbDownSpeed.Items.Add("1");
            cbDownSpeed.Items.Add("2");
            cbDownSpeed.Items.Add("3");
            cbDownSpeed.Items.Add("4");
            cbDownSpeed.Items.Add("5");
            cbDownSpeed.Items.Add("6");
            cbDownSpeed.Items.Add("9");
            cbDownSpeed.Items.Add("15");
            cbDownSpeed.Items.Add("30");
            cbDownSpeed.Items.Add("60");
            cbDownSpeed.SelectedIndex = 0;
            // The relative dim speed list has seven values, 1 to 7, and starts on the first.
            cbRelSpeed.Items.Add("1"); cbRelSpeed.Items.Add("2"); cbRelSpeed.Items.Add("3"); cbRelSpeed.Items.Add("4"); cbRelSpeed.Items.Add("5"); cbRelSpeed.Items.Add("6"); cbRelSpeed.Items.Add("7"); cbRelSpeed.SelectedIndex = 0;
            // Six dimming modes are listed. Index 0 is selected by default.
            cbDimModeSel.Items.Add(languages.getPharase("factory", "Factory"));
            cbDimModeSel.Items.Add(languages.getPharase("cfl", "CFL"));
            cbDimModeSel.Items.Add(languages.getPharase("led", "LED"));
            cbDimModeSel.Items.Add(languages.getPharase("inductiveLoad","Inductive Load"));
            cbDimModeSel.Items.Add(languages.getPharase("capacitiveLoad", "Capacitive Load"));
            cbDimModeSel.Items.Add(languages.getPharase("learning", "Learning"));
            cbDimModeSel.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills an output rule combo with the twelve base rules, plus shutter rules that depend on
        /// the output number in the combo's name. Selection is reset to the first rule.
        /// </summary>
        private void fillRole(ref ComboBox c)
        {
            // Removes the first and last character of the name and parses what is left as a
            // one-based output number. For a name of form x12y, Substring(1,3) gives "12y",
            // Substring(0,2) gives "12", and ctl becomes 11. A name whose middle is not a number
            // throws FormatException.
            int ctl = int.Parse(c.Name.Substring(1, c.Name.Length - 1).Substring(0, c.Name.Length - 2)) - 1;
            c.Items.Clear();
            c.Items.Add("Off");
            c.Items.Add("Direct");
            c.Items.Add("Timer");
            c.Items.Add("TogR");
            c.Items.Add("TogF");
            c.Items.Add("TogRM");
            c.Items.Add("TogFM");
            c.Items.Add("TogRS");
            c.Items.Add("TogFS");
            c.Items.Add("Sensor");
            c.Items.Add("Dim1Btn");
            c.Items.Add("Dim2Btn");
            // With a zero-based ctl, "Sht2Out" is added for outputs 1, 3, 5, 7, 9 and 11.
            // "Sht4Out" is added after it only for outputs 1, 5 and 9.
            if(ctl % 2 == 0) c.Items.Add("Sht2Out");
            if (ctl % 4 == 0) c.Items.Add("Sht4Out");
            c.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills a master-source combo with 73 entries: "-" and then six blocks of twelve.
        /// Selection is reset to "-".
        /// </summary>
        private void fillMaster(ref ComboBox c)
        {
            c.Items.Clear();
            c.Items.Add("-");
            // The order sets each item's index: 1 to 12 are IN1 to IN12, 13 to 24 are !IN1 to
            // !IN12, 25 to 36 are OUT1 to OUT12, 37 to 48 are !OUT, 49 to 60 are VIN, and 61 to 72
            // are !VIN. For example, index 26 is OUT2.
            for (int i = 1; i <= 12; i++)
                c.Items.Add("IN" + i.ToString());
            for (int i = 1; i <= 12; i++)
                c.Items.Add("!IN" + i.ToString());
            for (int i = 1; i <= 12; i++)
                c.Items.Add("OUT" + i.ToString());
            for (int i = 1; i <= 12; i++)
                c.Items.Add("!OUT" + i.ToString());
            for (int i = 1; i <= 12; i++)
                c.Items.Add("VIN" + i.ToString());
            for (int i = 1; i <= 12; i++)
                c.Items.Add("!VIN" + i.ToString());
            c.SelectedIndex = 0;
        }

        /// <summary>
        /// This fill method and the three below each clear the combo, add a fixed pair of choices
        /// and select the first, so the index is always 0 or 1.
        /// </summary>
        private void fillControlChannel(ref ComboBox c)
        {
            c.Items.Clear();
            c.Items.Add("CH1");
            c.Items.Add("CH2");
            c.SelectedIndex = 0;
        }

        private void fillControlType(ref ComboBox c)
        {
            c.Items.Clear();
            c.Items.Add("TEMP");
            c.Items.Add("HUMI");
            c.SelectedIndex = 0;
        }
        private void fillControlArea(ref ComboBox c)
        {
            c.Items.Clear();
            c.Items.Add("LOW");
            c.Items.Add("HIGH");
            c.SelectedIndex = 0;
        }
        private void fillControlButtons(ref ComboBox c)
        {
            c.Items.Clear();
            c.Items.Add("1 BTN");
            c.Items.Add("2 BTN");
            c.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the twelve physical inputs as IN1 to IN12, so index 0 is IN1.
        /// </summary>
        private void fillButton(ref ComboBox c)
        {
            c.Items.Clear();
            for (int i = 1; i <= 12; i++)
                c.Items.Add("IN" + i.ToString());
            c.SelectedIndex = 0;
        }


    /// <summary>
    /// Shows a state with button color. A value of exactly 1 gives LimeGreen, and any other value
    /// gives WhiteSmoke. The send methods below read these colors back to decide what to send.
    /// </summary>
    private void setButton(System.Windows.Forms.Button cb, byte v)
    {
        if (v == 1)
            cb.BackColor = System.Drawing.Color.LimeGreen;
        else
            cb.BackColor = System.Drawing.Color.WhiteSmoke;
    }

    /// <summary>
    /// Same color rule as setButton, used for output buttons.
    /// </summary>
    private void setButtonOut(System.Windows.Forms.Button cb, byte v)
    {
        if (v == 1)
            cb.BackColor = System.Drawing.Color.LimeGreen;
        else
            cb.BackColor = System.Drawing.Color.WhiteSmoke;
    }

    /// <summary>
    /// Sends a SET_STATUS command for one opcode. The value sent depends on the button's current
    /// color, so a WhiteSmoke button asks for 1. Nothing is sent while disableFiring is set.
    /// </summary>
    private void sendWrite(OPCODE i, Button v)
    {
        try
        {
            if (!disableFiring)
            {
                data[0] = (byte)CMD.SET_STATUS;
                data[1] = (byte)i;
                // Only WhiteSmoke counts as off, so any other color, not just LimeGreen, sends 0.
                if (v.BackColor == Color.WhiteSmoke)
                    data[2] = 0x01;
                else
                    data[2] = 0x00;
                // The data array is a shared field. The three bytes written just above are what
                // sendTCP is passed, with 3 as the length.
                sendTCP(ref data, 3, 1);
                tmrSendWrite.Enabled = true;
            }
        }
        catch
        {
            // Any exception from building or sending the command is handled by calling the connect
            // button handler with null arguments.
            btnConnect_Click(null, null);
        }
    }

    /// <summary>
    /// Sends a dim level for channel i and waits for a one-byte echo of the command. It tries at
    /// most three times and does nothing while isDimUpdating is set.
    /// </summary>
    private void sendDim(byte i, NumericUpDown v)
    {
        byte limit = 3;
        if (isDimUpdating)
            return;
        // The timer is enabled before the send, so it runs even if all three attempts go without a
        // reply.
        tmrSendWrite.Enabled = true;
        try
        {
            do
            {
                data[0] = 0x68;
                data[1] = i;
                // A level of 0 is sent as 128. Any other level is sent as its own value, so 50
                // goes out as 50. Parsing throws if the level has a fractional part or is above
                // 255.
                if (v.Value == 0)
                    data[2] = (byte)(v.Value + 128);
                else
                    data[2] = byte.Parse(v.Value.ToString());
                sendTCP(ref data, 3, 1);
                // Busy-waits on the calling thread until at least one byte arrives or the seconds
                // part of the elapsed time reaches 2. Three failed attempts can block for about
                // six seconds.
                DateTime dt = DateTime.Now;
                TimeSpan delta = DateTime.Now - dt;
                while (delta.Seconds < 2 && TcpClient.Available < 1)
                    delta = DateTime.Now - dt;
                // Only one byte is read. A reply other than the command byte counts as a failed
                // attempt and the command is sent again.
                if (TcpClient.Available >= 1 && NetworkStream.ReadByte() == 0x68)
                    break;
                limit--;
            } while (limit > 0);
        }
        catch
        {
            btnConnect_Click(null, null);
        }
    }

    /// <summary>
    /// Sends the dimmer mode as a two-byte command and waits for the echo byte 0x6C, which is 108,
    /// the same value as the command byte. It uses the same three-try, two-second polling as
    /// sendDim, but does not enable tmrSendWrite.
    /// </summary>
    private void sendInternalDimMode(byte mode)
    {
        byte limit = 3;
        if (isDimUpdating)
            return;
        try
        {
            do
            {
                data[0] = 108;
                data[1] = mode;
                sendTCP(ref data, 2, 1);
                DateTime dt = DateTime.Now;
                TimeSpan delta = DateTime.Now - dt;
                while (delta.Seconds < 2 && TcpClient.Available < 1)
                    delta = DateTime.Now - dt;
                if (TcpClient.Available >= 1 && NetworkStream.ReadByte() == 0x6C)
                    break;
                limit--;
            } while (limit > 0);
        }
        catch
        {
            btnConnect_Click(null, null);
        }
    }

        /// <summary>
        /// Output version of sendWrite. It is gated on the button being enabled rather than on
        /// disableFiring. Here only LimeGreen counts as on: a green button sends 0 and any other
        /// color sends 1.
        /// </summary>
        private void sendWriteOut(OPCODE i, Button v)
        {
            try
            {
                if (v.Enabled)
                {
                    data[0] = (byte)CMD.SET_STATUS;
                    data[1] = (byte)i;
                    if (v.BackColor == Color.LimeGreen)
                        data[2] = 0x00;
                    else
                        data[2] = 0x01;
                    sendTCP(ref data, 3, 1);
                    tmrSendWrite.Enabled = true;
                }
            }
            catch
            {
                btnConnect_Click(null, null);
            }
        }

        /// <summary>
        /// Issues two requests in a row from the shared buffer: GET_STATUS first, then GET_DIMMER.
        /// The length passed is 1 each time, with 48 and 16 as the last arguments. No reply is read
        /// here.
        /// </summary>
        private void sendRead()
        {
            data[0] = (byte)CMD.GET_STATUS;
            sendTCP(ref data, 1, 48);
            data[0] = (byte)CMD.GET_DIMMER;
            sendTCP(ref data, 1, 16);
        }

        /// <summary>
        /// Turns one stored opcode byte into the text of a logic rule token, with a leading space
        /// so tokens can be joined directly. IN13 shows as "WATER", and T and F show as "1" and
        /// "0".
        /// </summary>
        private string opcode2String(byte i)
        {
            OPCODE t = (OPCODE)i;
            if (t >= OPCODE.IN1 && t <= OPCODE.IN12)
                return " " + t.ToString();
            else if (t == OPCODE.IN13)
                return " WATER";
            else if (t >= OPCODE.OUT1 && t <= OPCODE.OUT12)
                return " " + t.ToString();
            else if (t >= OPCODE.VIN1 && t <= OPCODE.VIN12)
                return " " + t.ToString();
            else if (t == OPCODE.OPAR)
                return " [";
            else if (t == OPCODE.CPAR)
                return " ]";
            else if (t == OPCODE.AND)
                return " &";
            else if (t == OPCODE.OR)
                return " |";
            else if (t == OPCODE.EQ)
                return " =";
            else if (t == OPCODE.NEQ)
                return " ≠";
            else if (t == OPCODE.T)
                return " 1";
            else if (t == OPCODE.F)
                return " 0";
            else if (t == OPCODE.NOT)
                return " !";
            // Values that match no branch give an empty string, so they drop out of a joined rule.
            return "";
        }

        /// <summary>
        /// Maps token text, without the leading space added by opcode2String, back to numeric
        /// codes. Inputs are 0 to 11, WATER is 12, outputs are 50 to 61 and virtual inputs are 100
        /// to 111. Operators use fixed codes in the 200 to 251 range.
        /// </summary>
        private int string2Opcode(string s)
        {
            switch (s)
            {
                case "IN1": return 0;
                case "IN2": return 1;
                case "IN3": return 2;
                case "IN4": return 3;
                case "IN5": return 4;
                case "IN6": return 5;
                case "IN7": return 6;
                case "IN8": return 7;
                case "IN9": return 8;
                case "IN10": return 9;
                case "IN11": return 10;
                case "IN12": return 11;
                case "WATER": return 12;
                case "OUT1": return 50;
                case "OUT2": return 51;
                case "OUT3": return 52;
                case "OUT4": return 53;
                case "OUT5": return 54;
                case "OUT6": return 55;
                case "OUT7": return 56;
                case "OUT8": return 57;
                case "OUT9": return 58;
                case "OUT10": return 59;
                case "OUT11": return 60;
                case "OUT12": return 61;
                case "VIN1": return 100;
                case "VIN2": return 101;
                case "VIN3": return 102;
                case "VIN4": return 103;
                case "VIN5": return 104;
                case "VIN6": return 105;
                case "VIN7": return 106;
                case "VIN8": return 107;
                case "VIN9": return 108;
                case "VIN10": return 109;
                case "VIN11": return 110;
                case "VIN12": return 111;
                case "[": return 220;
                case "]": return 221;
                case "&": return 200;
                case "|": return 201;
                case "=": return 210;
                case "≠": return 211;
                case "1": return 250;
                case "0": return 251;
                case "!": return 202;
            }
            // Any unrecognized text, including text with a leading space or a different case,
            // returns 255.
            return 255;
        }


        /// <summary>
        /// Shows exactly one of the two pictures for an input. Only a value of 1 shows the on
        /// picture, and any other value shows the off picture.
        /// </summary>
        private void setInput(ref PictureBox pOn, ref PictureBox pOff, byte val)
        {
            if (val == 1)
            {
                pOn.Visible = true;
                pOff.Visible = false;
            }
            else
            {
                pOn.Visible = false;
                pOff.Visible = true;
            }
        }
    }
}
