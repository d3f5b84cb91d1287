/*
 * Reads the per-channel editor controls into summary labels, uploads the rule program, reads and
 * writes network settings, checks the firmware version against an update server, and flashes new
 * firmware. All device exchanges use the form's shared TcpClient and NetworkStream. Replies are
 * awaited by busy-polling TcpClient.Available instead of blocking reads. A firmware update runs in
 * a fixed order: download to a temporary file, send a bootloader command over TCP, then do a TFTP
 * upload on a worker thread that reports completion through the inProgress field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Threading;
using erescee.Diagnostics;
using System.Globalization;

namespace EIO12S
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Rebuilds the read-only summary row of every channel from the editor controls. Unused
        /// fields are shown as "N/A" (or "-" for the logic label) on a light grey background, and
        /// used ones get a transparent background. Several branches compare SelectedItem text
        /// against translated phrases, so the combo items must hold exactly the strings returned by
        /// languages.getPharase for the current language.
        /// </summary>
        private void refreshGlobalVisulisation()
        {
            for (byte i = 0; i < ChannelCount; i++)
            {
                // Interlocking channels have no remote, master or slave authorization, so all
                // three labels are greyed out regardless of the type combos.
                if (cbFunction[i].SelectedIndex == (int)FUNCTION_TYPE.INTERLOCKING)
                {
                    authRF[i].Text = languages.getPharase("nA", "N/A");
                    authRF[i].BackColor = Color.LightGray;
                    authMF[i].Text = languages.getPharase("nA", "N/A");
                    authMF[i].BackColor = Color.LightGray;
                    authSF[i].Text = languages.getPharase("nA", "N/A");
                    authSF[i].BackColor = Color.LightGray;
                }
                else
                {
                    // REMOTE
                    if (cbMRType[i].SelectedIndex == (int)TIMED_CTRL_SRC.NA)
                    {
                        authRF[i].Text = languages.getPharase("nA", "N/A");
                        authRF[i].BackColor = Color.LightGray;
                    }
                    else
                    {
                        // The label is the prefix from index2Type plus the 1-based source number.
                        // For example, if source index 2 is selected with prefix P, the label is
                        // "P3". A polarity index above 0 marks inversion with a leading "!",
                        // giving "!P3".
                        authRF[i].Text = index2Type(false, cbMRType[i].SelectedIndex) + (cbMRSrc[i].SelectedIndex + 1).ToString();
                        if (cbMRPol[i].SelectedIndex > 0)
                            authRF[i].Text = "!" + authRF[i].Text;
                        authRF[i].BackColor = Color.Transparent;
                    }

                    // MASTER
                    if (cbMMType[i].SelectedIndex == (int)TIMED_CTRL_SRC.NA)
                    {
                        authMF[i].Text = languages.getPharase("nA", "N/A");
                        authMF[i].BackColor = Color.LightGray;
                    }
                    else
                    {
                        authMF[i].Text = index2Type(false, cbMMType[i].SelectedIndex) + (cbMMSrc[i].SelectedIndex + 1).ToString();
                        if (cbMMPol[i].SelectedIndex > 0)
                            authMF[i].Text = "!" + authMF[i].Text;
                        authMF[i].BackColor = Color.Transparent;
                    }

                    // SLAVE
                    if (cbMSType[i].SelectedIndex == (int)TIMED_CTRL_SRC.NA)
                    {
                        authSF[i].Text = languages.getPharase("nA", "N/A");
                        authSF[i].BackColor = Color.LightGray;
                    }
                    else
                    {
                        authSF[i].Text = index2Type(false, cbMSType[i].SelectedIndex) + (cbMSSrc[i].SelectedIndex + 1).ToString();
                        if (cbMSPol[i].SelectedIndex > 0)
                            authSF[i].Text = "!" + authSF[i].Text;
                        authSF[i].BackColor = Color.Transparent;
                    }
                }

                switch (cbFunction[i].SelectedIndex)
                {
                    case (int)FUNCTION_TYPE.PULSE:
                    case (int)FUNCTION_TYPE.LATCH:
                    case (int)FUNCTION_TYPE.INTERLOCKING:
                        TimerLabel1[i].Text = txtPre[i].Text;
                        TimerLabel2[i].Text = txtPost[i].Text;
                        TimerLabel1[i].BackColor = Color.Transparent;
                        TimerLabel2[i].BackColor = Color.Transparent;
                        break;
                    case (int)FUNCTION_TYPE.TIMED:
                        TimerLabel1[i].BackColor = Color.Transparent;
                        TimerLabel2[i].BackColor = Color.Transparent;
                        TimerLabel1[i].Text = txtPre[i].Text;
                        // For timed channels a post time of 0 means there is no second timer, so
                        // it is shown as N/A. The text must parse as an integer for this check.
                        if (int.Parse(txtPost[i].Text) > 0)
                        {
                            TimerLabel2[i].Text = txtPost[i].Text;
                        }
                        else
                        {
                            TimerLabel2[i].Text = languages.getPharase("nA", "N/A");
                            TimerLabel2[i].BackColor = Color.LightGray;
                        }
                        break;
                    // Shutter functions use no timers, so both timer labels are greyed out.
                    case (int)FUNCTION_TYPE.SHUTTER:
                    case (int)FUNCTION_TYPE.SHUTTER_INTERLOCKING:
                        TimerLabel1[i].Text = languages.getPharase("nA", "N/A");
                        TimerLabel2[i].Text = languages.getPharase("nA", "N/A");
                        TimerLabel1[i].BackColor = Color.LightGray;
                        TimerLabel2[i].BackColor = Color.LightGray;
                        break;
                }

                // The logic rule text is shown only when control A is set to the translated "Logic
                // Rule" entry and the rule label is not blank. Otherwise "-" is shown.
                if (cbCtrlTypeA[i].SelectedItem.ToString() == languages.getPharase("logicRule", "Logic Rule") && lblRule[i].Text.Trim() != "")
                {
                    logic[i].Text = lblRule[i].Text;
                    logic[i].BackColor = Color.Transparent;
                }
                else
                {
                    logic[i].Text = "-";
                    logic[i].BackColor = Color.LightGray;
                }

                switch (cbFunction[i].SelectedIndex)
                {
                    // Interlocking and shutter channels are driven by input numbers instead of
                    // typed sources. With "2 Buttons" both inputs are shown; otherwise only the
                    // first input is used. Input index 0 displays as "IN1".
                    case (int)FUNCTION_TYPE.INTERLOCKING:
                    case (int)FUNCTION_TYPE.SHUTTER:
                    case (int)FUNCTION_TYPE.SHUTTER_INTERLOCKING:
                        if (cbShtCtrl[i].SelectedItem.ToString() == languages.getPharase("twoButtons", "2 Buttons"))
                        {
                            ControlLabel1[i].Text = "IN" + (cbShtIn1[i].SelectedIndex + 1).ToString();
                            ControlLabel2[i].Text = "IN" + (cbShtIn2[i].SelectedIndex + 1).ToString();
                            ControlLabel1[i].BackColor = Color.Transparent;
                            ControlLabel2[i].BackColor = Color.Transparent;
                        }
                        else
                        {
                            ControlLabel1[i].Text = "IN" + (cbShtIn1[i].SelectedIndex + 1).ToString();
                            ControlLabel2[i].Text = languages.getPharase("nA", "N/A");
                            ControlLabel1[i].BackColor = Color.Transparent;
                            ControlLabel2[i].BackColor = Color.LightGray;
                        }
                        break;
                    default:
                        // Control A is not applicable when it is a logic rule or set to "-".
                        // Control B is not applicable when control A is a logic rule (the rule
                        // then replaces both) or when B itself is "-".
                        if (cbCtrlTypeA[i].SelectedItem.ToString() == languages.getPharase("logicRule", "Logic Rule") || cbCtrlTypeA[i].SelectedItem.ToString() == "-")
                        {
                            ControlLabel1[i].Text = languages.getPharase("nA", "N/A");
                            ControlLabel1[i].BackColor = Color.LightGray;
                        }
                        else
                        {
                            ControlLabel1[i].Text = index2Type(false, cbCtrlTypeA[i].SelectedIndex) + (cbCtrlSelA[i].SelectedIndex + 1).ToString();
                            if (cbCtrlPolA[i].SelectedIndex > 0)
                                ControlLabel1[i].Text = "!" + ControlLabel1[i].Text;
                            ControlLabel1[i].BackColor = Color.Transparent;
                        }
                        if (cbCtrlTypeA[i].SelectedItem.ToString() == languages.getPharase("logicRule", "Logic Rule") || cbCtrlTypeB[i].SelectedItem.ToString() == "-")
                        {
                            ControlLabel2[i].Text = languages.getPharase("nA", "N/A");
                            ControlLabel2[i].BackColor = Color.LightGray;
                        }
                        else
                        {
                            ControlLabel2[i].Text = index2Type(false, cbCtrlTypeB[i].SelectedIndex) + (cbCtrlSelB[i].SelectedIndex + 1).ToString();
                            if (cbCtrlPolB[i].SelectedIndex > 0)
                                ControlLabel2[i].Text = "!" + ControlLabel2[i].Text;
                            ControlLabel2[i].BackColor = Color.Transparent;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sends a 1024-byte buffer to the device as two 513-byte frames, each one command byte
        /// followed by 512 data bytes. A checksum is written into the last two bytes of the
        /// caller's buffer first. Returns 0 when both frames are echoed by their command byte, -1
        /// when an echo is missing or different, and -2 when any exception occurs, which the caller
        /// treats as a lost connection.
        /// </summary>
        private int setSeqArray(CMD cmd, ref byte[] data)
        {
            byte[] write = new byte[513];
            try
            {
                uint sum = 0;
                int i;
                // Sums the first 1022 bytes, which hold the program and 0xFF padding.
                for (i = 0; i < 1022; i++)
                    sum += data[i];
                // Folds the carry once into 16 bits, then takes the ones' complement. For example,
                // the largest possible sum, 1022*255 = 0x3FA02, folds to 0xFA02 + 0x3 = 0xFA05,
                // and its complement 0x05FA is stored little-endian as data[1022] = 0xFA and
                // data[1023] = 0x05.
                sum = (ushort)((sum & 0xffff) + (sum / 0x10000));
                ushort checksum = (ushort)~sum;
                data[1022] = (byte)(checksum);
                data[1023] = (byte)(checksum / 0x100);

                // FILL 1ST SEGMENT WITH DATA
                Array.Copy(data, 0, write, 1, 512);
                write[0] = (byte)cmd;

                // Stale bytes must be cleared before sending, because the acknowledgement check
                // reads the first byte that arrives.
                clearStream();
                NetworkStream.Write(write, 0, 513);
                NetworkStream.Flush();

                // WAIT FOR RESPONCE 1 BYTE ONLY
                DateTime start = DateTime.Now;
                TimeSpan diffResult = DateTime.Now - start;
                // Polls until one byte is queued or the seconds component of the elapsed time
                // reaches 2.
                while (diffResult.Seconds < 2 && TcpClient.Available < 1)
                    diffResult = DateTime.Now - start;

                // The device acknowledges by echoing the command byte. Only then is the second
                // half sent.
                if (TcpClient.Available >= 1 && NetworkStream.ReadByte() == (int)cmd)
                {
                    Array.Copy(data, 512, write, 1, 512);
                    // The second half uses the command value two above the first. The echo is
                    // checked against this new value.
                    cmd += 2;
                    write[0] = (byte)cmd;

                    clearStream();
                    NetworkStream.Write(write, 0, 513);
                    NetworkStream.Flush();

                    // WAIT FOR RESPONCE 1 BYTE ONLY
                    start = DateTime.Now;
                    diffResult = DateTime.Now - start;
                    while (diffResult.Seconds < 2 && TcpClient.Available < 1)
                        diffResult = DateTime.Now - start;

                    if (TcpClient.Available >= 1 && NetworkStream.ReadByte() == (int)cmd)
                        return 0;
                }
            }
            catch
            {
                return -2;
            }

            return -1;
        }

        /// <summary>
        /// Compiles the GUI rules into a 1024-byte program and uploads it with setSeqArray. The
        /// form is locked during the upload and the processing label is shown. Afterwards the
        /// handler either flags comments for writing or reloads the configuration from the device.
        /// </summary>
        void btnSet_Click(object sender, EventArgs e)
        {
            // STARTING COMMUNICATION WITH DEVICE

            btnSet.Enabled = false;
            tabControl1.Enabled = false;

            lblProcessing.Visible = true;
            tabControl1.Refresh();

            byte trial = 3; int result;
            // The buffer layout is fixed: opcodes start at OFFSET.POOL, padding runs up to index
            // 1021, and the last two bytes are filled with the checksum by setSeqArray.
            byte[] d = new byte[2 * 512];

            // CONVERT GUI ENTRIES TO OPCODE
            int opIndex = OFFSET.POOL;
            // text2Opcode advances opIndex past the last byte it writes, so the padding loop
            // starts right after the program.
            text2Opcode(ref d, ref opIndex);

            // FILL REST WITH 0xFF
            for (; opIndex < 2 * 512 - 2; opIndex++)
                d[opIndex] = 0xFF;

            // SEND COMMAND
            do
            {
                // Because the post-decrement check runs after each attempt, trial = 3 allows up to
                // four attempts. An exception result (-2) stops retrying at once.
                result = setSeqArray(CMD.SET_RULES, ref d);

                if (result == -2)
                {
                    break;
                }

                // Keeps the UI responsive between attempts.
                Application.DoEvents();

                if (result == 0) break;
            } while (trial-- > 0);

            // TERMINATING
            if (result == 0) // everthing is fine
            {
                // On success the text is turned green, and timer2 turns it back to black on its
                // next tick.
                timer2.Enabled = true;
                setTextColor(Color.LimeGreen);
                isModified = false;
            }
            else if (result == -2)
                btnConnect_Click(sender, e);  // reconnect to host

            tabControl1.Enabled = true;

            lblProcessing.Visible = false;
            btnSet.Enabled = true;

            // When comments were edited, isWriteComments is set and the reload through
            // btnGet_Click is skipped. Otherwise the device configuration is read back.
            if (isCommentsModified)
            {
                isCommentsModified = false;
                isWriteComments = true;
            }
            else
            {
                btnGet_Click(sender, e);
            }
        }

        void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            setTextColor(Color.Black);
        }

        void btnGetNWS_Click(object sender, EventArgs e)
        {
            // Requests the network settings; a 16-byte reply is expected. sendTCP only waits for
            // the bytes and leaves them unread in the stream.
            data[0] = (byte)CMD.TC_GET_NW;
            sendTCP(ref data, 1, 16);
        }

        /// <summary>
        /// Sends txLen bytes of data and waits until at least rxLen bytes are queued, making at
        /// most three attempts. It does not read the reply. Callers read it, or drain it on their
        /// next send.
        /// </summary>
        void sendTCP(ref byte[] data, byte txLen, byte rxLen)
        {
            byte trial = 3;
            do
            {
                // SENDING COMMAND
                try
                {
                    // Drains leftover bytes so that the Available count afterwards reflects only
                    // the reply to this command.
                    while (TcpClient.Available > 0)
                        NetworkStream.ReadByte();

                    NetworkStream.Write(data, 0, txLen);
                    NetworkStream.Flush();
                }
                catch
                {
                    // On a send failure the reconnect handler is called around the status update
                    // and the exception is rethrown, so callers' catch blocks still run.
                    btnConnect_Click(null, null);
                    lblStatus.Text = languages.getPharase("hostUnreachable", "Host Unreachable");
                    lblStatus.BackColor = Color.Red;
                    btnConnect_Click(null, null);
                    throw;
                }

                DateTime start = DateTime.Now;
                TimeSpan diffResult = DateTime.Now - start;
                // Polls until rxLen bytes are queued or the millisecond component of the elapsed
                // time reaches 500.
                while (diffResult.Milliseconds < 500 && TcpClient.Available < rxLen)
                    diffResult = DateTime.Now - start;

                if (TcpClient.Available >= rxLen)
                    break;

            } while (--trial > 0);
        }

        /// <summary>
        /// Writes the network settings as a series of commands: node name, DHCP flag, the four
        /// addresses in one frame, the MAC when its box is visible, and finally a reset. Each
        /// command expects a 1-byte reply. The 17-byte buffer is reused, and each send passes only
        /// the length its command needs. A parse error returns early, after the name and DHCP
        /// commands have already been sent and before the reset.
        /// </summary>
        void btnSetNWS_Click(object sender, EventArgs e)
        {
            byte i = 0;
            byte[] buffer = new byte[17];
            buffer[0] = (byte)CMD.TC_SET_NWBN;
            byte[] name = System.Text.Encoding.ASCII.GetBytes(txtNBN.Text.Trim());

            // The name field has a fixed size: a length byte of 15, then the ASCII name truncated
            // or space-padded to 15 bytes. For example, "Lab" becomes "Lab" followed by 12 spaces.
            buffer[1] = 15;
            for (i = 0; i < name.Length && i < 15; i++)
                buffer[i + 2] = name[i];
            for (; i < 15; i++)
                buffer[i + 2] = (byte)' ';

            sendTCP(ref buffer, (byte)buffer.Length, 1);

            buffer[0] = (byte)CMD.TC_SET_NWDHCP;
            if (chkDHCP.Checked)
                buffer[1] = 1;
            else
                buffer[1] = 0;

            sendTCP(ref buffer, 2, 1);

            try
            {
                buffer[0] = (byte)CMD.TC_SET_NWIP;
                // Each address must split on '.' into at least four parts, each 0 to 255. Fewer
                // parts or a bad number throws and lands in the catch below. Parts beyond the
                // fourth are ignored.
                string[] ipValues = txtIPA.Text.Split(new char[] { '.' });
                buffer[1] = byte.Parse(ipValues[0]);
                buffer[2] = byte.Parse(ipValues[1]);
                buffer[3] = byte.Parse(ipValues[2]);
                buffer[4] = byte.Parse(ipValues[3]);

                ipValues = txtSM.Text.Split(new char[] { '.' });
                buffer[5] = byte.Parse(ipValues[0]);
                buffer[6] = byte.Parse(ipValues[1]);
                buffer[7] = byte.Parse(ipValues[2]);
                buffer[8] = byte.Parse(ipValues[3]);

                ipValues = txtGW.Text.Split(new char[] { '.' });
                buffer[9] = byte.Parse(ipValues[0]);
                buffer[10] = byte.Parse(ipValues[1]);
                buffer[11] = byte.Parse(ipValues[2]);
                buffer[12] = byte.Parse(ipValues[3]);

                ipValues = txtDNS.Text.Split(new char[] { '.' });
                buffer[13] = byte.Parse(ipValues[0]);
                buffer[14] = byte.Parse(ipValues[1]);
                buffer[15] = byte.Parse(ipValues[2]);
                buffer[16] = byte.Parse(ipValues[3]);

                sendTCP(ref buffer, 17, 1);
            }
            catch
            {
                MessageBox.Show(languages.getPharase("oneOrMoreWrongIP", "One or more wrong IP Address!"));
                return;
            }

            if (txtMAC.Visible)
            {
                try
                {
                    buffer[0] = (byte)CMD.TC_SET_NWMAC;

                    // The MAC is parsed as one hex number after removing dashes. On a
                    // little-endian machine BitConverter gives the lowest byte first, so bytes 5
                    // down to 0 are copied to restore wire order. For example, 00-11-22-33-44-55
                    // becomes 0x001122334455, whose bytes are 55 44 33 22 11 00, and these are
                    // sent as 00 11 22 33 44 55.
                    long longMac = long.Parse(txtMAC.Text.Replace("-", ""), NumberStyles.HexNumber, CultureInfo.CurrentCulture.NumberFormat);
                    byte[] byteMac = BitConverter.GetBytes(longMac);
                    for (i = 0; i < 6; i++)
                        buffer[1 + i] = byteMac[5 - i];

                    sendTCP(ref buffer, 7, 1);

                }
                catch
                {
                    MessageBox.Show(languages.getPharase("wrongMac", "Wrong MAC Address!"));
                    return;
                }
            }

            // The reset makes the device apply the new settings. The connection is then handled
            // again through btnConnect_Click.
            buffer[0] = (byte)CMD.TC_RESET;
            sendTCP(ref buffer, 1, 1);

            lblStatus.Text = languages.getPharase("done", "Done");
            lblStatus.BackColor = Color.LimeGreen;
            MessageBox.Show(languages.getPharase("nwSettingsaUpdated", "Network Settings Updated Succesfully") + Environment.NewLine + languages.getPharase("pleaseReconnectToModule", "Please reconnet to module"));
            btnConnect_Click(null, null);
        }

        /// <summary>
        /// With DHCP on, the static address fields are disabled because the device obtains them
        /// itself.
        /// </summary>
        void chkDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDHCP.Checked)
            {
                txtIPA.Enabled = false;
                txtSM.Enabled = false;
                txtGW.Enabled = false;
                txtDNS.Enabled = false;
            }
            else
            {
                txtIPA.Enabled = true;
                txtSM.Enabled = true;
                txtGW.Enabled = true;
                txtDNS.Enabled = true;
            }
        }

        void tabControl1_Click(object sender, EventArgs e)
        {
            tabControl1.Enabled = true;
        }

        /// <summary>
        /// Downloads a URL into content and returns 0, or returns -1 only when the request or
        /// response fails (10 s timeout). Exceptions while reading the body are not caught here.
        /// </summary>
        int getRemoteFile(string link, ref string content)
        {
            var DownloadRequest = (HttpWebRequest)WebRequest.Create(link);
            DownloadRequest.Timeout = 10000;
            DownloadRequest.UserAgent = "Code Sample Web Client";

            HttpWebResponse DownloadResponse;
            try
            {
                DownloadResponse = (HttpWebResponse)DownloadRequest.GetResponse();
            }
            catch
            {
                return -1;
            }

            // The body is decoded as Windows-1252, a single-byte code page, so each response byte
            // becomes one character. The firmware writer uses the same code page when saving the
            // text back to disk.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(1252);
            StreamReader Reader = new StreamReader(DownloadResponse.GetResponseStream(), enc);

            content = Reader.ReadToEnd();

            DownloadResponse.Close();
            Reader.Close();

            return 0;
        }

        /// <summary>
        /// Asks the device for its model and version string, then compares it with the update
        /// server. The update button is enabled only when both server files are reachable and the
        /// reply has three dot-separated parts.
        /// </summary>
        void btnCheckHost_Click(object sender, EventArgs e)
        {
            lblStatus.Text = languages.getPharase("processing", "Processing...");
            lblStatus.BackColor = Color.Yellow;
            lblStatus.Refresh();

            byte trial = 3;
            do
            {
                try
                {
                    while (TcpClient.Available > 0)
                        NetworkStream.ReadByte();
                    data[0] = (byte)CMD.TC_SARS485;
                    // sendTCP waits for only one byte. The loop below waits up to about 2 s more
                    // for the full reply.
                    sendTCP(ref data, 1, 1);
                }
                catch
                {
                    btnConnect_Click(null, null);
                    lblStatus.Text = languages.getPharase("hostUnreachable", "Host Unreachable");
                    lblStatus.BackColor = Color.Red;
                    return;
                }

                // WAIT FOR RESPONCE
                DateTime start = DateTime.Now;
                TimeSpan diffResult = DateTime.Now - start;
                while (diffResult.Seconds < 2 && TcpClient.Available < 3)
                    diffResult = DateTime.Now - start;

                // A reply of 3 to 16 bytes is accepted. After three failed attempts trial reaches
                // 0, and a success on the third attempt leaves it at 1.
                if (TcpClient.Available >= 3 && TcpClient.Available <= 16)
                    break;
            } while (--trial > 0);

            if (trial == 0)
            {
                lblStatus.Text = languages.getPharase("wrongResponse", "Wrong Reponse");
                lblStatus.BackColor = Color.Red;
                return;
            }

            byte[] buf = new byte[1024];
            // The first two reply bytes are discarded. The rest is read over the start of the
            // zeroed 1024-byte buffer, so the text ends at the first '\0'.
            NetworkStream.Read(buf, 0, 2);
            NetworkStream.Read(buf, 0, TcpClient.Available);
            // Trim does not remove '\0', so the substring below cuts the string at the first null.
            string versionString = System.Text.Encoding.ASCII.GetString(buf).Trim();

            // NULL CHAR CORRECTION
            versionString = versionString.Substring(0, versionString.IndexOf('\0'));
            // Expects model.major.minor. For example, "ABC.1.05" gives model "ABC" and version
            // ".1.05".
            string[] str = versionString.Split(new char[] { '.' });

            if (str.Length == 3)
            {
                txtModel.Text = str[0];
                txtVersion.Text = "." + str[1] + "." + str[2];

                // isServerUp.txt only confirms that the server responds. Its content is not used.
                string checkFile = fwSite + "isServerUp.txt";
                string versionFile = "";
                if (getRemoteFile(checkFile, ref versionFile) == -1)
                {
                    lblStatus.Text = languages.getPharase("updateServerNotAvailable", "Update Server Not Available!");
                    lblStatus.BackColor = Color.Red;
                    btnUpdateFirmware.Enabled = false;
                    return;
                }

                // The per-model file holds the expected full version string, in the same
                // model.major.minor form the device reports, and is compared with it as a whole.
                checkFile = fwSite + txtModel.Text.ToLower(CultureInfo.InvariantCulture) + ".txt";
                versionFile = "";
                if (getRemoteFile(checkFile, ref versionFile) == -1)
                {
                    lblStatus.Text = languages.getPharase("unknownModule", "Unknown Module");
                    lblStatus.BackColor = Color.Red;
                    btnUpdateFirmware.Enabled = false;
                    return;
                }

                if (versionString != versionFile)
                {
                    btnUpdateFirmware.Enabled = true;
                    lblStatus.Text = languages.getPharase("newFirmwareAvailable", "New Firmware Available") + " : " + versionFile;
                    lblStatus.BackColor = Color.Orange;
                }
                else
                {
                    lblStatus.Text = languages.getPharase("firmwareIsUptoDate", "Firmware is up to date");
                    lblStatus.BackColor = Color.LimeGreen;
                    btnUpdateFirmware.Enabled = true;
                }
            }
            else
            {
                lblStatus.Text = languages.getPharase("targetNotSupported", "Target Not Supported!");
                lblStatus.BackColor = Color.Red;
                btnUpdateFirmware.Enabled = false;
            }
        }

        /// <summary>
        /// Runs a program with hidden window and redirected output, waits for it to exit, then
        /// prints its output to the console. Any exception is shown in a message box and not
        /// rethrown, so callers cannot see failures.
        /// </summary>
        public void ExecuteCommandSync(string command, string parameter)
        {
            try
            {
                ProcessStartInfo procStartInfo = new ProcessStartInfo(command, parameter);
                procStartInfo.RedirectStandardOutput = true;
                procStartInfo.UseShellExecute = false;
                procStartInfo.CreateNoWindow = true;

                ProcessEx proc = new ProcessEx();
                if (Environment.OSVersion.Version.Major >= 6)
                    proc.StartInfo.Verb = "runas";

                proc.StartInfo = procStartInfo;
                proc.Start();
                proc.WaitForExit();

                string result = proc.StandardOutput.ReadToEnd();
                Console.WriteLine(result);
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message);
            }
        }

        /// <summary>
        /// Worker-thread body for the firmware upload. It runs the system TFTP client to PUT the
        /// temporary file to strUpdateIP, but only when the value is a recognizable host name or
        /// IP. inProgress is cleared on every path so the UI loop waiting on it can end.
        /// </summary>
        public void threadUpdate()
        {
            try
            {
                if (Uri.CheckHostName(strUpdateIP) != UriHostNameType.Unknown)
                    ExecuteCommandSync(Environment.SystemDirectory + "\\tftp.exe", strUpdateIP + " PUT c:\\d.tmp");
                inProgress = false;
            }
            catch
            {
                inProgress = false;
            }
        }

        /// <summary>
        /// Flashes firmware in a fixed order: clear the ARP and NetBIOS caches, ping the module,
        /// write the firmware text to the temporary file, send the bootloader command, clear the
        /// caches again, then upload by TFTP on a worker thread. Success is judged only by how long
        /// the upload took.
        /// </summary>
        void btnUpdateFirmware_Click(object sender, EventArgs e)
        {
            lblStatus.Text = languages.getPharase("processing", "Processing...");
            lblStatus.Refresh();

            // The ARP and NetBIOS name caches are flushed so the address is resolved fresh. Both
            // commands run synchronously through cmd.exe.
            ExecuteCommandSync(Environment.SystemDirectory + "\\cmd.exe", "/c arp -d");
            ExecuteCommandSync(Environment.SystemDirectory + "\\cmd.exe", "/c nbtstat -R");

            Ping pingSender = new Ping();
            PingReply reply;

            try
            {
                reply = pingSender.Send(txtIP.Text.Trim(), timeout, buffer, options);
                if (reply.Status != IPStatus.Success)
                {
                    lblStatus.Text = languages.getPharase("hostUnreachable", "Host Unreachable");
                    lblStatus.BackColor = Color.Red;
                    btnUpdateFirmware.Enabled = true;
                    return;
                }
                lblStatus.Text = languages.getPharase("connected", "Connected");
                lblStatus.Refresh();
            }
            catch
            {
                lblStatus.Text = languages.getPharase("hostUnreachable", "Host Unreachable");
                lblStatus.BackColor = Color.Red;
                btnUpdateFirmware.Enabled = true;
                return;
            }

            try
            {
                btnUpdateFirmware.Enabled = false;
                lblStatus.BackColor = Color.Red;
                lblStatus.Text = languages.getPharase("gettingUpdateInformation", "Getting Update Information...");
                pbUpdate.Value = 3;
                pbUpdate.Visible = true;
                lblStatus.Refresh();

                string firmwareFile = fwSite + txtModel.Text.ToLower(CultureInfo.InvariantCulture) + ".bin";
                string firmwareBinary = "";
                // A manually loaded firmware, when present, replaces the server download for this
                // model.
                if (manualFirmware != null)
                    firmwareBinary = manualFirmware;
                else if (getRemoteFile(firmwareFile, ref firmwareBinary) == -1)
                {
                    MessageBox.Show(languages.getPharase("updateServerProblem", "Update server problem!"));
                    lblStatus.Text = languages.getPharase("idle", "IDLE");
                    lblStatus.BackColor = Color.LimeGreen;
                    pbUpdate.Visible = false;
                    return;
                }

                lblStatus.Text = languages.getPharase("preparingUpdateInformation", "Preparing Update Information...");
                lblStatus.Refresh();

                // The firmware text is written back as Windows-1252, the same code page used for
                // reading, so that each character becomes one byte in the file sent by TFTP.
                FileStream myFile = new FileStream("c:\\d.tmp", FileMode.Create);
                StreamWriter SW = new StreamWriter(myFile, System.Text.Encoding.GetEncoding(1252));

                SW.Write(firmwareBinary);
                SW.Flush();
                SW.Close();
                myFile.Close();

                lblStatus.Text = languages.getPharase("updatingFirmware", "Updating Firmware...");
                lblStatus.Refresh();
            }
            catch
            {
                lblStatus.Text = languages.getPharase("failed", "Failed");
                lblStatus.BackColor = Color.Red;
                MessageBox.Show(languages.getPharase("firmwareUpdateFailed", "Firmware Update Failed!") + Environment.NewLine + languages.getPharase("tftpClientNotInstalled", "TFTP client not installed, please install TFTP Client using Windows Add/Remove Programs") + Environment.NewLine + languages.getPharase("orRunAsAdministrator", "or try to run program as administrator!"));
                return;
            }

            try
            {
                // Tells the device to enter its bootloader. sendTCP waits for one reply byte,
                // which is checked after the caches are flushed.
                data[0] = (byte)CMD.TC_BLOADERSTART;
                sendTCP(ref data, 1, 1);
            }
            catch
            {
                lblStatus.Text = languages.getPharase("hostUnreachable", "Host Unreachable");
                lblStatus.BackColor = Color.Red;
                pbUpdate.Visible = false;
                return;
            }

            ExecuteCommandSync(Environment.SystemDirectory + "\\cmd.exe", "/c arp -d");
            ExecuteCommandSync(Environment.SystemDirectory + "\\cmd.exe", "/c nbtstat -R");

            DateTime start = DateTime.Now;
            TimeSpan diffResult = DateTime.Now - start;
            while (diffResult.Seconds < 2 && TcpClient.Available < 1)
                diffResult = DateTime.Now - start;

            // If no byte arrives the update still continues. Only a reply whose first byte differs
            // from the command aborts.
            if (TcpClient.Available > 0)
            {
                byte[] buff = new byte[TcpClient.Available];
                NetworkStream.Read(buff, 0, TcpClient.Available);
                if (buff[0] != (byte)CMD.TC_BLOADERSTART)
                {
                    lblStatus.Text = languages.getPharase("firwarecouldnotbeEnabled", "Firmware Update Couldn't Enabled");
                    lblStatus.BackColor = Color.Red;
                    pbUpdate.Visible = false;
                    return;
                }
            }

            try
            {
                start = DateTime.Now;
                inProgress = true;
                // strUpdateIP is assigned before Start, so the worker reads the trimmed address.
                // The UI thread then pumps messages until the worker clears inProgress.
                Thread oThread = new Thread(new ThreadStart(threadUpdate));
                strUpdateIP = txtIP.Text.Trim();
                oThread.Start();
                while (inProgress)
                    Application.DoEvents();

                diffResult = DateTime.Now - start;
                // The upload time decides the outcome. Between 5 and 15 s counts as success, 15 s
                // or more as a timeout, and under 5 s as a failed TFTP run, such as a missing
                // client or missing rights.
                if (diffResult.TotalSeconds > 5 && diffResult.TotalSeconds < 15)
                {
                    lblStatus.Text = languages.getPharase("done", "Done");
                    lblStatus.BackColor = Color.LimeGreen;
                    MessageBox.Show(languages.getPharase("firwareUpdated", "Firmware Updated Succesfully") + Environment.NewLine + languages.getPharase("pleaseReconnectToModule", "Please reconnet to module"));
                }
                else if (diffResult.TotalSeconds >= 15)
                {
                    lblStatus.Text = languages.getPharase("failed", "Failed");
                    lblStatus.BackColor = Color.Red;
                    pbUpdate.Visible = false;
                    MessageBox.Show(languages.getPharase("firmwareUpdateFailed", "Firmware Updated Failed! ") + Environment.NewLine + languages.getPharase("timedOut", "Timed Out"));
                }
                else
                {
                    lblStatus.Text = languages.getPharase("failed", "Failed");
                    lblStatus.BackColor = Color.Red;
                    MessageBox.Show(languages.getPharase("firmwareUpdateFailed", "Firmware Update Failed!") + Environment.NewLine + languages.getPharase("tftpClientNotInstalled", "TFTP client not installed, please install TFTP Client using Windows Add/Remove Programs") + Environment.NewLine + languages.getPharase("orRunAsAdministrator", "or try to run program as administrator!"));
                }
                btnConnect_Click(null, null);
            }
            catch
            {
                MessageBox.Show(languages.getPharase("tftpClientNotInstalled", "TFTP client not installed, please install TFTP Client using Windows Add/Remove Programs"));
                lblStatus.Text = languages.getPharase("tftpClientNotInstalled", "TFTP client not installed, please install TFTP Client using Windows Add/Remove Programs");
                lblStatus.BackColor = Color.Red;
            }
            // Removes the temporary firmware file after the upload attempt, whether or not it
            // succeeded.
            System.IO.File.Delete("c:\\d.tmp");
            pbUpdate.Visible = false;
        }
    }
}
