using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EIO12S
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The module's command bytes; every reply starts with the command it answers.
        /// </summary>
        internal enum CMD : byte
        {
            GET_HOSTNAME = 0x50, TC_GET_NW = GET_HOSTNAME,
            GET_DHCP = 0x51,
            GET_IP = 0x52,
            GET_MAC = 0x53,
            SET_HOSTNAME = 0x54, TC_SET_NWBN = SET_HOSTNAME,
            TC_SET_NWDHCP = 0x55,
            TC_SET_NWIP = 0x56,
            TC_SET_NWMAC = 0x57,
            TC_RESET = 0x58,
            TC_SARS485 = 0x59,
            TC_BLOADERSTART = 0x5A,
            GET_STATUS = 0x64,
            SET_STATUS = 0x65,
            GET_DIMMER = 0x67,
            GET_RULES = 0x70,
            SET_RULES = 0x71,
            GET_COMMENTS = 0x74,
            SET_COMMENTS = 0x75,
            GET_SENSOR = 0x78,
            GET_INTERNAL_DIMMER_CONFIG = 0x82,
            SET_INTERNAL_DIMMER_CONFIG = 0x83,
            GET_HOURS_COUNTER = 0x84,
            SET_HOURS_COUNTER = 0x85,
            GET_INTERNAL_DIMMER = 0x86
        }

        /// <summary>
        /// The image that Update Firmware From File read; null for the update from the server.
        /// </summary>
        string manualFirmware;

        /// <summary>
        /// Opens the logic rule editor on a rule label and writes the edited rule back into it.
        /// </summary>
        private void showEditDialog(ref Label rule, byte output)
        {
            frmEdit edit = new frmEdit();
            edit.modelName = modelName;
            edit.lblIndex.Text = output.ToString();
            edit.txtEdit.Text = rule.Text;
            edit.ShowDialog(this);
            rule.Text = edit.txtEdit.Text;
            edit.Dispose();
        }

        /// <summary>
        /// Shows the delay boxes for the roles that keep times, and the button inputs for the
        /// dimmer roles (10 and 11).
        /// </summary>
        private void showHideTime(ComboBox r, ComboBox m, ComboBox m2, ComboBox ms, TextBox s, TextBox p, Label t, Button b, NumericUpDown d, ComboBox b1, ComboBox b2)
        {
            bool dimmer = r.SelectedIndex == 10 || r.SelectedIndex == 11;
            s.Visible = r.SelectedIndex > 0 && !dimmer;
            p.Visible = r.SelectedIndex > 0 && !dimmer;
            b1.Visible = dimmer;
            b2.Visible = dimmer;
        }

        #region Naming
        /// <summary>
        /// The 24 fields of the names block, in the block's order: Comment1-12, then OutputName1-12.
        /// </summary>
        private RichTextBox[] commentBoxes()
        {
            return new RichTextBox[] { Comment1, Comment2, Comment3, Comment4, Comment5, Comment6, Comment7, Comment8, Comment9, Comment10, Comment11, Comment12,
                OutputName1, OutputName2, OutputName3, OutputName4, OutputName5, OutputName6, OutputName7, OutputName8, OutputName9, OutputName10, OutputName11, OutputName12 };
        }

        private void btnCommentGet_Click(object sender, EventArgs e)
        {
            object names = getSeqArray(CMD.GET_COMMENTS);
            if (!names.GetType().IsArray)
                return;
            RichTextBox[] boxes = commentBoxes();
            // Each field is 40 bytes of ASCII, padded with NUL.
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = Encoding.ASCII.GetString((byte[])names, i * 40, 40).TrimEnd('\0');
            isCommentsModified = false;
        }

        private void btnCommentSet_Click(object sender, EventArgs e)
        {
            byte[] names = new byte[1024];
            RichTextBox[] boxes = commentBoxes();
            // A text longer than its field keeps its first 40 bytes.
            for (int i = 0; i < boxes.Length; i++)
            {
                byte[] text = Encoding.ASCII.GetBytes(boxes[i].Text);
                Array.Copy(text, 0, names, i * 40, Math.Min(text.Length, 40));
            }
            if (setSeqArray(CMD.SET_COMMENTS, ref names) == 0)
                isCommentsModified = false;
        }

        private void Comment_TextChanged(object sender, EventArgs e)
        {
            isCommentsModified = true;
        }
        #endregion

        #region Manual Panel
        private void btnO_Click(object sender, EventArgs e)
        {
            sendWriteOut((OPCODE)((Button)sender).Tag, (Button)sender);
        }

        private void btnVI_Click(object sender, EventArgs e)
        {
            sendWrite((OPCODE)((Button)sender).Tag, (Button)sender);
        }

        private void dim_ValueChanged(object sender, EventArgs e)
        {
            // Tag holds the dimmer channel: 0-11 for dim1-dim12, 12 for the internal dimmer.
            sendDim((byte)((Control)sender).Tag, (NumericUpDown)sender);
        }

        private void dimAll_ValueChanged(object sender, EventArgs e)
        {
            for (byte i = 0; i < 12; i++)
                if (getDimCtrl(i).Visible)
                    getDimCtrl(i).Value = dimAll.Value;
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // The inputs, outputs and virtual inputs are read while the Manual Panel shows. The
            // polls wait while a reply is still unread, since sendTCP would discard it.
            if (tabControl1.SelectedTab != tMP || TcpClient.Available > 0)
                return;
            poll(CMD.GET_STATUS, 48);
        }

        /// <summary>
        /// Sends one poll request. A failed send has already been shown and disconnected by
        /// sendTCP, so the poll ends there.
        /// </summary>
        private void poll(CMD command, byte rxLen)
        {
            data[0] = (byte)command;
            try
            {
                sendTCP(ref data, 1, rxLen);
            }
            catch
            {
            }
        }

        private void tmrSendWrite_Tick(object sender, EventArgs e)
        {
            // Runs after a write until the status reply stops it.
            tmrSendWrite.Enabled = tabControl1.SelectedTab == tMP;
            timer3_Tick(sender, e);
        }

        private void timerSensor_Tick(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab != tMP || TcpClient.Available > 0)
                return;
            poll(CMD.GET_SENSOR, 8);
        }
        #endregion

        #region Internal Dimmer
        private void tmrDimmingMode_Tick(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab != tOC || tcOutputConfig.SelectedTab != tD1 || TcpClient.Available > 0)
                return;
            poll(CMD.GET_INTERNAL_DIMMER, 4);
        }

        private void btnSetDimMode_Click(object sender, EventArgs e)
        {
            sendInternalDimMode((byte)cbDimModeSel.SelectedIndex);
        }

        private void btnInternalDimOn_Click(object sender, EventArgs e)
        {
            lastInDimVal = (byte)dimInternal.Value;
            sendDim(12, dimInternal);
            tmrCheckIntDimVal.Enabled = true;
        }

        private void btnInternalDimOff_Click(object sender, EventArgs e)
        {
            dimInternal.Value = 0;
            btnInternalDimOn_Click(sender, e);
        }

        private void tmrCheckIntDimVal_Tick(object sender, EventArgs e)
        {
            // Re-reads the levels until the GET_DIMMER reply shows lastInDimVal and stops this timer.
            tmrCheckIntDimVal.Enabled = tabControl1.SelectedTab == tOC;
            if (!tmrCheckIntDimVal.Enabled || TcpClient.Available > 0)
                return;
            poll(CMD.GET_DIMMER, 16);
        }

        private void cbDimConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isDimConfigProcessing || btnConnect.Text == languages.getPharase("connect", "Connect"))
                return;
            lblSavedtoProduct.Visible = false;
            tmrDimParSave.Enabled = false;
            tmrDimParSave.Enabled = true;
        }

        private void tmrDimParSave_Tick(object sender, EventArgs e)
        {
            tmrDimParSave.Enabled = false;
            byte[] config = { (byte)CMD.SET_INTERNAL_DIMMER_CONFIG,
                (byte)(cbRelSpeed.SelectedIndex | cbSpecialSeq.SelectedIndex << 4 | cbDoublePress.SelectedIndex << 5),
                (byte)(cbUpSpeed.SelectedIndex | cbDownSpeed.SelectedIndex << 4) };
            try
            {
                sendTCP(ref config, 3, 1);
                lblSavedtoProduct.Visible = true;
            }
            catch
            {
            }
        }

        private void btnSetHoursCounter_Click(object sender, EventArgs e)
        {
            byte[] hours = new byte[5];
            hours[0] = (byte)CMD.SET_HOURS_COUNTER;
            BitConverter.GetBytes((uint)hoursCounter.Value).CopyTo(hours, 1);
            sendTCP(ref hours, 5, 1);
        }
        #endregion

        #region Output Config
        private void tcOutputConfig_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage page = tcOutputConfig.TabPages[e.Index];
            Color caption = languages.getPharase("disabled", "Disabled").Equals(page.Tag) ? Color.Gray : SystemColors.ControlText;
            TextRenderer.DrawText(e.Graphics, page.Text, e.Font, e.Bounds, caption);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The Global Visualization table as it shows, one tab-separated line a row.
            StringBuilder table = new StringBuilder();
            table.AppendLine(string.Join("\t", label9.Text, label11.Text, label18.Text, label20.Text, label21.Text, label34.Text, label41.Text, label47.Text, label69.Text, label70.Text));
            for (int i = 0; i < ChannelCount; i++)
            {
                table.Append(lblOut[i].Text + "\t" + lblFunc[i].Text);
                if (lblPlsConfigure[i].Visible)
                    table.Append("\t" + lblPlsConfigure[i].Text);
                else if (logic[i].Visible)
                    table.Append("\t" + string.Join("\t", ControlLabel1[i].Text, ControlLabel2[i].Text, authRF[i].Text, authMF[i].Text, authSF[i].Text, TimerLabel1[i].Text, TimerLabel2[i].Text, logic[i].Text));
                table.AppendLine();
            }
            Clipboard.SetText(table.ToString());
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
                exportConfig(dialog.FileName);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
                importConfig(dialog.FileName);
        }

        /// <summary>
        /// Saves the configuration as Download to Product builds it.
        /// </summary>
        private void exportConfig(string file)
        {
            byte[] d = new byte[1024];
            int opIndex = OFFSET.POOL;
            text2Opcode(ref d, ref opIndex);
            for (; opIndex < d.Length; opIndex++)
                d[opIndex] = 0xFF;
            File.WriteAllBytes(file, d);
        }

        /// <summary>
        /// Fills the form from a saved configuration, as Upload from Product does.
        /// </summary>
        private void importConfig(string file)
        {
            byte[] d = File.ReadAllBytes(file);
            if (d.Length != 1024)
            {
                MessageBox.Show(languages.getPharase("wrongConfigurationFile", "Wrong configuration file!"));
                return;
            }
            fillLogic(ref d);
            hideShowTab();
            refreshGlobalVisulisation();
            isModified = true;
        }
        #endregion

        #region Settings
        private void btnManualUpdate_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
                updateFirmwareFromFile(dialog.FileName);
        }

        /// <summary>
        /// Runs the update from the server with the image read from a file instead.
        /// </summary>
        private void updateFirmwareFromFile(string file)
        {
            manualFirmware = File.ReadAllText(file, Encoding.GetEncoding(1252));
            btnUpdateFirmware_Click(btnManualUpdate, EventArgs.Empty);
            manualFirmware = null;
        }
        #endregion

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isFirstTime)
                return;
            languages.selectedLanguage = cbLanguage.SelectedItem.ToString();
            key.SetValue("Language", languages.selectedLanguage);
            applyLanguage();
        }
    }
}
