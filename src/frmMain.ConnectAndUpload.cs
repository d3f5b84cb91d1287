/*
 * Connects to a module over TCP port 2222, identifies its model, and moves its rule table between
 * the form's controls and a byte buffer. btnConnect_Click pings the address, opens the socket,
 * reads a model name and then sets ChannelCount and the static OFFSET layout. fillRules,
 * text2Opcode and createConfig all depend on that layout. getSeqArray fetches the 1024-byte table
 * in two 512-byte halves, and btnGet_Click retries that fetch and hands a copy to fillLogic.
 * fillCombo, addClick and deleteClick build rule text one token at a time, and text2Opcode encodes
 * the controls back into the same layout. The TcpClient and NetworkStream fields are shared by
 * every exchange, so a successful connect has to come before any of the other calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace EIO12S
{
#pragma warning disable CS0618 // token obsolète
    public partial class frmMain : Form
    {
        /// <summary>
        /// Loads one channel's settings from the rule buffer into the given controls. The first
        /// 2×ChannelCount bytes hold little-endian pool offsets, one per channel. The role, the
        /// three master bytes and the 16-bit delay pairs sit at the OFFSET positions for the
        /// channel's index.
        /// </summary>
        private void fillRules(
          ref ComboBox r,
          ref ComboBox m,
          ref ComboBox m2,
          ref ComboBox ms,
          ref TextBox s,
          ref TextBox p,
          ref Label t,
          ref byte[] data,
          byte index,
          ref NumericUpDown d,
          ref ComboBox b1,
          ref ComboBox b2)
        {
            // The high byte comes second. For example, with index 2 the code reads data[5]=1 and
            // data[4]=5, so pools = 1*256+5 = 261, an offset from OFFSET.POOL.
            int pools = data[index * 2 + 1] * 256 + data[index * 2];
            t.Text = "";
            // A role byte beyond the list falls back to item 0 instead of throwing.
            if (data[OFFSET.ROLE + index] < r.Items.Count)
                r.SelectedIndex = data[OFFSET.ROLE + index];
            else
                r.SelectedIndex = 0;
            // Runs after the role is selected, so it sees the role just loaded. The button is
            // created only to fill the argument and is never added to the form here.
            this.showHideTime(r, m, m2, ms, s, p, t, new Button(), d, b1, b2);
            // Decodes the byte written by text2Opcode as (type-1)*50 + pol*25 + src into a flat
            // list index. 255 selects item 0, and 0..11 map to 1..12. Each later block of 25 maps
            // onto the next group of 12. For example, type 2, pol 1 and src 3 encode to 78, which
            // decodes to 78-75+1+36 = 40. Values above 136 other than 255 leave the selection as
            // it was.
            int master = data[OFFSET.MASTER + index];
            if (master == byte.MaxValue)
                m.SelectedIndex = 0;
            else if (master <= 11)
                m.SelectedIndex = master + 1;
            else if (master <= 36)
                m.SelectedIndex = master - 25 + 1 + 12;
            else if (master <= 61)
                m.SelectedIndex = master - 50 + 1 + 24;
            else if (master <= 86)
                m.SelectedIndex = master - 75 + 1 + 36;
            else if (master <= 111)
                m.SelectedIndex = master - 100 + 1 + 48;
            else if (master <= 136)
                m.SelectedIndex = master - 125 + 1 + 60;
            // Same decoding as above, for the second master byte.
            int master2 = data[OFFSET.MASTER2 + index];
            if (master2 == byte.MaxValue)
                m2.SelectedIndex = 0;
            else if (master2 <= 11)
                m2.SelectedIndex = master2 + 1;
            else if (master2 <= 36)
                m2.SelectedIndex = master2 - 25 + 1 + 12;
            else if (master2 <= 61)
                m2.SelectedIndex = master2 - 50 + 1 + 24;
            else if (master2 <= 86)
                m2.SelectedIndex = master2 - 75 + 1 + 36;
            else if (master2 <= 111)
                m2.SelectedIndex = master2 - 100 + 1 + 48;
            else if (master2 <= 136)
                m2.SelectedIndex = master2 - 125 + 1 + 60;
            // Same decoding again, for the third master byte.
            int masters = data[OFFSET.MASTERS + index];
            if (masters == byte.MaxValue)
                ms.SelectedIndex = 0;
            else if (masters <= 11)
                ms.SelectedIndex = masters + 1;
            else if (masters <= 36)
                ms.SelectedIndex = masters - 25 + 1 + 12;
            else if (masters <= 61)
                ms.SelectedIndex = masters - 50 + 1 + 24;
            else if (masters <= 86)
                ms.SelectedIndex = masters - 75 + 1 + 36;
            else if (masters <= 111)
                ms.SelectedIndex = masters - 100 + 1 + 48;
            else if (masters <= 136)
                ms.SelectedIndex = masters - 125 + 1 + 60;
            // For these two role indices, each delay slot holds a list index in its low byte only.
            // An out-of-range value selects item 0.
            if (r.SelectedIndex == 10 || r.SelectedIndex == 11)
            {
                if (data[OFFSET.PRE_DELAY + index * 2] < b1.Items.Count)
                    b1.SelectedIndex = data[OFFSET.PRE_DELAY + index * 2];
                else
                    b1.SelectedIndex = 0;
                if (data[OFFSET.POST_DELAY + index * 2] < b2.Items.Count)
                    b2.SelectedIndex = data[OFFSET.POST_DELAY + index * 2];
                else
                    b2.SelectedIndex = 0;
            }
            else if (r.SelectedIndex == 9)
            {
                // Role 9 shows its delays in tenths. When the master byte is 255, 1000 is
                // subtracted first. For example, raw 1050 with master 255 shows "5.0", and raw 25
                // with a master set shows "2.5".
                float pre = data[OFFSET.PRE_DELAY + index * 2 + 1] * 256 + data[OFFSET.PRE_DELAY + index * 2];
                if (data[OFFSET.MASTER + index] == byte.MaxValue)
                    pre -= 1000f;
                s.Text = (pre / 10f).ToString("0.0");
                float post = data[OFFSET.POST_DELAY + index * 2 + 1] * 256 + data[OFFSET.POST_DELAY + index * 2];
                if (data[OFFSET.MASTER + index] == byte.MaxValue)
                    post -= 1000f;
                p.Text = (post / 10f).ToString("0.0");
            }
            else
            {
                // All other roles show the raw 16-bit value unchanged.
                s.Text = (data[OFFSET.PRE_DELAY + index * 2 + 1] * 256 + data[OFFSET.PRE_DELAY + index * 2]).ToString();
                p.Text = (data[OFFSET.POST_DELAY + index * 2 + 1] * 256 + data[OFFSET.POST_DELAY + index * 2]).ToString();
            }
            int j = 0;
            // Reads pool bytes until the 255 terminator that text2Opcode writes, and converts each
            // byte to a token with opcode2String. The length check stops the loop at the end of
            // the buffer if no terminator is found.
            while (OFFSET.POOL + pools + j < data.Length && data[OFFSET.POOL + pools + j] != byte.MaxValue)
                t.Text += this.opcode2String(data[OFFSET.POOL + pools + j++]);
            // The tooltip repeats the whole rule text.
            this.toolTip1.SetToolTip(t, t.Text);
        }

        /// <summary>
        /// Runs a command line through "cmd /c" with no window and prints its output to the
        /// console. ReadToEnd blocks until the process closes its output. Every failure is
        /// swallowed, so callers get no sign of an error.
        /// </summary>
        public void Exec(object command)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo("cmd", "/c " + command);
                startInfo.RedirectStandardOutput = true;
                startInfo.Verb = "runas";
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                System.Diagnostics.Process process = new System.Diagnostics.Process()
                {
                    StartInfo = startInfo
                };
                process.Start();
                string output = process.StandardOutput.ReadToEnd();
                Console.WriteLine(output);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The button caption decides the action. The "Connect" caption runs the connect path, and
        /// any other caption runs the disconnect path.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (this.btnConnect.Text == this.languages.getPharase("connect", "Connect"))
            {
                // Resets the first-visit flags so that tabControl1_SelectedIndexChanged reloads
                // each tab from the newly connected module.
                this.isFirstTimeComment = true;
                this.isFirstTimeLogic = true;
                this.isFirstTimeManual = true;
                this.isFirstTimeNetwork = true;
                this.lblWarning.Text = this.languages.getPharase("connecting", "Connecting...");
                // Repaints now so that "Connecting..." is visible before the blocking calls below.
                this.tabControl1.Refresh();
                // Clears the ARP cache and reloads the NetBIOS name cache before the address is
                // pinged.
                this.Exec("arp -d");
                this.Exec("nbtstat -R");
                try
                {
                    // A host string that cannot be resolved throws, and the catch below reports it
                    // the same way as a failed ping.
                    if (new Ping().Send(this.txtIP.Text.Trim()).Status != IPStatus.Success)
                    {
                        this.lblWarning.Text = this.languages.getPharase("connectionFailed", "Connection Failed");
                        this.pbOK.Visible = false;
                        this.pbKO.Visible = true;
                    }
                    else
                    {
                        this.TcpClient = new TcpClient();
                        this.TcpClient.Connect(this.txtIP.Text.Trim(), 2222);
                        this.NetworkStream = this.TcpClient.GetStream();
                        this.asen = new ASCIIEncoding();
                        // Discards bytes left over from any earlier exchange so that the reply
                        // read below belongs to this request.
                        this.clearStream();
                        this.data[0] = 10;
                        this.sendTCP(ref this.data, 1, 5);
                        // Busy-waits until at least 6 bytes have arrived or the elapsed Seconds
                        // component reaches 2.
                        DateTime now = DateTime.Now;
                        TimeSpan timeSpan = DateTime.Now - now;
                        while (timeSpan.Seconds < 2 && this.TcpClient.Available < 6)
                            timeSpan = DateTime.Now - now;
                        this.modelName = "";
                        if (this.TcpClient.Available >= 6)
                        {
                            // The first two reply bytes are skipped. The name is then read until a
                            // '.' (46), end of stream, or an empty receive buffer. For example,
                            // two header bytes followed by "EIO12D." give modelName "EIO12D".
                            this.NetworkStream.ReadByte();
                            this.NetworkStream.ReadByte();
                            do
                            {
                                int character = this.NetworkStream.ReadByte();
                                if (character != -1 && character != 46)
                                    this.modelName += (char)character;
                                else
                                    break;
                            }
                            while (this.TcpClient.Available > 0);
                            // The offsets are multiples of the channel count n: ROLE=2n,
                            // MASTER=3n, MASTER2=4n, MASTERS=5n, PRE_DELAY=6n, POST_DELAY=8n and
                            // POOL=10n. For n=12 this gives 24, 36, 48, 60, 72, 96 and 120. The
                            // delay tables take 2n bytes because each entry is 16 bits.
                            switch (this.modelName)
                            {
                                case "EIO8S":
                                case "EIO12S":
                                    this.lblWarning.Text = this.languages.getPharase("modelNameEIO12S", "EI012S - 12 Channels Input Output Module");
                                    this.pbDimOut.Visible = false;
                                    this.dimInternal2.Visible = false;
                                    this.lblDim.Visible = false;
                                    this.ChannelCount = 12;
                                    OFFSET.ROLE = 24;
                                    OFFSET.MASTER = 36;
                                    OFFSET.MASTER2 = 48;
                                    OFFSET.MASTERS = 60;
                                    OFFSET.PRE_DELAY = 72;
                                    OFFSET.POST_DELAY = 96;
                                    OFFSET.POOL = 120;
                                    break;
                                case "EIO12D":
                                    this.lblWarning.Text = this.languages.getPharase("modelNameEIO12D", "EI012D - 12 Channels Input Output Module with Dimmer");
                                    this.pbDimOut.Visible = true;
                                    this.dimInternal2.Visible = true;
                                    this.lblDim.Visible = true;
                                    this.ChannelCount = 13;
                                    OFFSET.ROLE = 26;
                                    OFFSET.MASTER = 39;
                                    OFFSET.MASTER2 = 52;
                                    OFFSET.MASTERS = 65;
                                    OFFSET.PRE_DELAY = 78;
                                    OFFSET.POST_DELAY = 104;
                                    OFFSET.POOL = 130;
                                    break;
                                // An unrecognised name closes the socket and returns before the
                                // caption switches to "Disconnect", so the form stays in its
                                // unconnected state.
                                default:
                                    this.TcpClient.Close();
                                    this.btnConnect.Text = this.languages.getPharase("connect", "Connect");
                                    this.lblWarning.Text = this.languages.getPharase("unknownModule", "Unknown Module");
                                    this.pbOK.Visible = false;
                                    this.pbKO.Visible = true;
                                    return;
                            }
                            this.btnConnect.Text = this.languages.getPharase("disconnect", "Disconnect");
                            this.btnConnect.BackColor = Color.WhiteSmoke;
                            this.pbOK.Visible = true;
                            this.pbKO.Visible = false;
                            // Every output tab is first marked Enabled. The last tab is then
                            // marked Disabled below for the non-dimmer models.
                            for (byte index = 0; index < this.tcOutputConfig.TabPages.Count; ++index)
                                this.tcOutputConfig.TabPages[index].Tag = this.languages.getPharase("enabled", "Enabled");
                            // createConfig runs only after ChannelCount and the OFFSET fields have
                            // been set for the model.
                            this.createConfig();
                            // The last output and function labels are hidden here and shown again
                            // only in the dimmer cases.
                            this.lblOut[this.lblOut.Length - 1].Visible = false;
                            this.lblFunc[this.lblFunc.Length - 1].Visible = false;
                            switch (this.modelName)
                            {
                                case "EIO8S":
                                case "EIO12S":
                                    this.tcOutputConfig.TabPages[this.tcOutputConfig.TabPages.Count - 1].Tag = this.languages.getPharase("disabled", "Disabled");
                                    break;
                                case "EEF012":
                                    this.tcOutputConfig.TabPages[this.tcOutputConfig.TabPages.Count - 1].Tag = this.languages.getPharase("disabled", "Disabled");
                                    break;
                                case "EIO12D":
                                    this.cbFunction[this.cbFunction.Length - 1].Items.Add(this.languages.getPharase("internalDimmer", "Internal Dimmer"));
                                    this.lblFunc[this.lblFunc.Length - 1].Text = this.languages.getPharase("internalDimmer", "Internal Dimmer");
                                    this.lblOut[this.lblOut.Length - 1].Visible = true;
                                    this.lblFunc[this.lblFunc.Length - 1].Visible = true;
                                    break;
                                case "EEF012D":
                                    this.cbFunction[this.cbFunction.Length - 1].Items.Add(this.languages.getPharase("internalDimmer", "Internal Dimmer"));
                                    this.lblFunc[this.lblFunc.Length - 1].Text = this.languages.getPharase("internalDimmer", "Internal Dimmer");
                                    this.lblOut[this.lblOut.Length - 1].Visible = true;
                                    this.lblFunc[this.lblFunc.Length - 1].Visible = true;
                                    break;
                            }
                            // Discards any bytes that followed the name, such as those after the
                            // '.', so they do not reach the next reply.
                            this.clearStream();
                        }
                        else
                        {
                            // Fewer than 6 bytes within the wait counts as a failed connection,
                            // and the socket is closed.
                            this.TcpClient.Close();
                            this.lblWarning.Text = this.languages.getPharase("connectionFailed", "Connection Failed");
                            this.pbOK.Visible = false;
                            this.pbKO.Visible = true;
                        }
                    }
                }
                catch
                {
                    this.lblWarning.Text = this.languages.getPharase("connectionFailed", "Connection Failed");
                    this.pbOK.Visible = false;
                    this.pbKO.Visible = true;
                }
            }
            else
            {
                // Disconnect path: the loaded configuration is cleared before the socket is torn
                // down.
                this.clearConfig();
                this.btnConnect.Text = this.languages.getPharase("connect", "Connect");
                this.lblWarning.Text = "Please Connect to an EIO Module";
                this.pbOK.Visible = false;
                this.pbKO.Visible = true;
                try
                {
                    // Shuts down both directions and then disconnects without allowing the socket
                    // to be reused.
                    this.TcpClient.Client.Shutdown(SocketShutdown.Both);
                    this.TcpClient.Client.Disconnect(false);
                }
                catch (SocketException)
                {
                    // A module that has gone away leaves no connection to shut down.
                }
                // Closes the client and disposes its underlying socket.
                this.TcpClient.Close();
                this.TcpClient.Client.Dispose();
                // If the open tab needs a connection, the view switches to the home tab. Otherwise
                // it stays where it is.
                if (this.tabControl1.SelectedTab != this.tOC && this.tabControl1.SelectedTab != this.tMP && this.tabControl1.SelectedTab != this.tS)
                    return;
                this.tabControl1.SelectedTab = this.tHome;
            }
        }

        /// <summary>
        /// Offers the tokens that may follow the last one in a rule. After an operand it offers
        /// "=", "≠" and possibly "]". After "=" or "≠" it offers "1", "0" or an operand. After "["
        /// it offers "[" or an operand. After "]" it offers "&amp;", "|" or "]". After "&amp;" or
        /// "|" it offers only "[", and after "1" or "0" only "]". A rule such as " [ [ IN3 = 1 ] ]"
        /// is built this way.
        /// </summary>
        private void fillCombo(ref ComboBox c, ref RichTextBox l, string lastSelection)
        {
            c.Items.Clear();
            switch (lastSelection)
            {
                case "IN1":
                case "IN2":
                case "IN3":
                case "IN4":
                case "IN5":
                case "IN6":
                case "IN7":
                case "IN8":
                case "IN9":
                case "IN10":
                case "IN11":
                case "IN12":
                case "IN13":
                case "IN14":
                case "IN15":
                case "IN16":
                case "IN17":
                case "IN18":
                case "IN19":
                case "IN20":
                case "WATER":
                case "OUT1":
                case "OUT2":
                case "OUT3":
                case "OUT4":
                case "OUT5":
                case "OUT6":
                case "OUT7":
                case "OUT8":
                case "OUT9":
                case "OUT10":
                case "OUT11":
                case "OUT12":
                case "OUT13":
                case "OUT14":
                case "OUT15":
                case "OUT16":
                case "OUT17":
                case "OUT18":
                case "OUT19":
                case "OUT20":
                case "VIN1":
                case "VIN2":
                case "VIN3":
                case "VIN4":
                case "VIN5":
                case "VIN6":
                case "VIN7":
                case "VIN8":
                case "VIN9":
                case "VIN10":
                case "VIN11":
                case "VIN12":
                case "VIN13":
                case "VIN14":
                case "VIN15":
                case "VIN16":
                case "VIN17":
                case "VIN18":
                case "VIN19":
                case "VIN20":
                    c.Items.Add("=");
                    c.Items.Add("≠");
                    // "]" is offered once the rule text contains any "[".
                    if (!l.Text.Contains('['))
                        break;
                    c.Items.Add("]");
                    break;
                case "=":
                case "≠":
                    c.Items.Add("1");
                    c.Items.Add("0");
                    for (byte index = 1; index <= 12; ++index)
                        c.Items.Add("IN" + index.ToString());
                    // WATER is offered only for these model names. The operand lists themselves
                    // always run from 1 to 12.
                    if (this.modelName == "EIO8S" || this.modelName == "EIO12S" || (this.modelName == "EIO12D" || this.modelName == "EIO20") || this.modelName == "EIO20D")
                        c.Items.Add("WATER");
                    for (byte index = 1; index <= 12; ++index)
                        c.Items.Add("OUT" + index.ToString());
                    for (byte index = 1; index <= 12; ++index)
                        c.Items.Add("VIN" + index.ToString());
                    break;
                case "[":
                    c.Items.Add("[");
                    for (int index = 1; index <= 12; ++index)
                        c.Items.Add("IN" + index.ToString());
                    if (this.modelName == "EIO8S" || this.modelName == "EIO12S" || (this.modelName == "EIO12D" || this.modelName == "EIO20") || this.modelName == "EIO20D")
                        c.Items.Add("WATER");
                    for (byte index = 1; index <= 12; ++index)
                        c.Items.Add("OUT" + index.ToString());
                    for (int index = 1; index <= 12; ++index)
                        c.Items.Add("VIN" + index.ToString());
                    break;
                case "]":
                    c.Items.Add("&");
                    c.Items.Add("|");
                    c.Items.Add("]");
                    break;
                case "&":
                case "|":
                    c.Items.Add("[");
                    break;
                case "1":
                case "0":
                    c.Items.Add("]");
                    break;
                // An empty rule can only start with "[".
                case "":
                    c.Items.Add("[");
                    break;
                // Any token not listed above gets the same choices as after "[", since "[" is
                // included among them.
                default:
                    c.Items.Add("[");
                    for (byte index = 1; index <= 12; ++index)
                        c.Items.Add("IN" + index.ToString());
                    if (this.modelName == "EIO8S" || this.modelName == "EIO12S" || (this.modelName == "EIO12D" || this.modelName == "EIO20") || this.modelName == "EIO20D")
                        c.Items.Add("WATER");
                    for (byte index = 1; index <= 12; ++index)
                        c.Items.Add("OUT" + index.ToString());
                    for (byte index = 1; index <= 12; ++index)
                        c.Items.Add("VIN" + index.ToString());
                    break;
            }
        }

        /// <summary>
        /// Appends the chosen token with a leading space, which deleteClick relies on to find token
        /// boundaries. The box is made writable only for the edit, and the combo is then refilled
        /// for the new last token.
        /// </summary>
        public void addClick(ref ComboBox c, ref RichTextBox t)
        {
            if (c.SelectedItem == null)
                return;
            t.ReadOnly = false;
            t.Text = t.Text + " " + c.SelectedItem;
            t.ReadOnly = true;
            this.fillCombo(ref c, ref t, c.SelectedItem.ToString());
        }

        /// <summary>
        /// Removes the last space-separated token and refills the combo for the token that is now
        /// last. For example, " [ IN1 =" becomes " [ IN1", and "=", "≠" and "]" are offered again.
        /// </summary>
        public void deleteClick(ref ComboBox c, ref RichTextBox t)
        {
            t.ReadOnly = false;
            if (t.Text.Contains(' '))
            {
                t.Text = t.Text.Substring(0, t.Text.LastIndexOf(' '));
                // If only one token was left, such as " [", the text becomes "" and the extracted
                // token is "", so only "[" is offered.
                this.fillCombo(ref c, ref t, t.Text.Substring(t.Text.LastIndexOf(' ') + 1, t.Text.Length - t.Text.LastIndexOf(' ') - 1));
            }
            else
            {
                // Text without a space is cleared completely. "&" is passed in, which offers only
                // "[", the same as for an empty rule.
                t.Text = "";
                this.fillCombo(ref c, ref t, "&");
            }
            t.ReadOnly = true;
        }

        /// <summary>
        /// Applies one colour to all six network setting boxes. btnGet_Click passes LimeGreen after
        /// a successful load.
        /// </summary>
        private void setTextColor(Color c)
        {
            this.txtNBN.ForeColor = c;
            this.txtIPA.ForeColor = c;
            this.txtSM.ForeColor = c;
            this.txtGW.ForeColor = c;
            this.txtDNS.ForeColor = c;
            this.txtMAC.ForeColor = c;
        }

        /// <summary>
        /// Reads and drops every byte already received so that the next read starts with the reply
        /// to the next request. Available counts only bytes already received, so late bytes are not
        /// waited for.
        /// </summary>
        private void clearStream()
        {
            while (this.TcpClient.Available > 0)
                this.NetworkStream.ReadByte();
        }

        /// <summary>
        /// Returns object so that a byte[1024] signals success, -1 a timeout or echo mismatch, and
        /// -2 an exception. Callers tell these apart with GetType().IsArray. Each half is sent as a
        /// one-byte command and answered with an echo byte followed by 512 data bytes, which is why
        /// the code waits for 513 bytes.
        /// </summary>
        private object getSeqArray(CMD cmd)
        {
            byte[] buffer = new byte[1024];
            try
            {
                this.clearStream();
                this.NetworkStream.Write(new byte[1] { (byte)cmd }, 0, 1);
                this.NetworkStream.Flush();
                DateTime now = DateTime.Now;
                TimeSpan timeSpan = DateTime.Now - now;
                while (timeSpan.Seconds < 2 && this.TcpClient.Available < 513)
                    timeSpan = DateTime.Now - now;
                // The first byte must echo the command. Otherwise the method falls through to -1.
                if (this.TcpClient.Available >= 513 && this.NetworkStream.ReadByte() == (int)cmd)
                {
                    this.NetworkStream.Read(buffer, 0, 512);
                    // Pauses briefly and drains stray bytes so that the second reply starts
                    // cleanly.
                    Thread.Sleep(10);
                    this.clearStream();
                    // The second half is requested with the command value plus 2. For the second
                    // half, the wait allows up to 3 seconds instead of 2.
                    cmd += 2;
                    this.NetworkStream.Write(new byte[1] { (byte)cmd }, 0, 1);
                    this.NetworkStream.Flush();
                    now = DateTime.Now;
                    timeSpan = DateTime.Now - now;
                    while (timeSpan.Seconds < 3 && this.TcpClient.Available < 513)
                        timeSpan = DateTime.Now - now;
                    if (this.TcpClient.Available >= 513 && (CMD)this.NetworkStream.ReadByte() == cmd)
                    {
                        // The second half fills bytes 512 to 1023 of the same buffer.
                        this.NetworkStream.Read(buffer, 512, 512);
                        return buffer;
                    }
                }
            }
            catch
            {
                return -2;
            }
            return -1;
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            // trial counts down from 3, and the loop stops after the attempt made when it reaches
            // 0.
            byte trial = 3;
            this.lblLoading.Visible = true;
            this.tabControl1.Enabled = false;
            this.lblProcessing.Visible = true;
            this.Refresh();
            object seqArray;
            // trial runs 3, 2, 1, 0 before the loop stops, so there are up to four attempts in
            // total.
            do
            {
                seqArray = this.getSeqArray(CMD.GET_RULES);
                // Success is recognised by type alone, since the error results are boxed ints.
                if (seqArray.GetType().IsArray)
                    break;
            }
            while (trial-- > 0);
            if (seqArray.GetType().IsArray)
            {
                byte[] destinationArray = new byte[1024];
                // fillLogic receives a separate 1024-byte copy of the returned buffer.
                Array.Copy((byte[])seqArray, destinationArray, 1024);
                // isDimLoading stays true only while fillLogic and the visual refresh run, and is
                // cleared below on either outcome.
                this.isDimLoading = true;
                this.fillLogic(ref destinationArray);
                this.hideShowTab();
                this.refreshGlobalVisulisation();
                this.timer2.Enabled = true;
                this.setTextColor(Color.LimeGreen);
                this.isModified = false;
            }
            else
                this.btnConnect_Click(null, null);
            // These UI flags are restored whether or not the load succeeded.
            this.isReadComments = true;
            this.isDimLoading = false;
            this.tabControl1.Enabled = true;
            this.lblProcessing.Visible = false;
            this.lblLoading.Visible = false;
        }

        /// <summary>
        /// Hides all 13 hint labels and visualisations, 13 being the largest ChannelCount set here.
        /// It then shows one item for each channel in use. A channel with function index 4 also
        /// skips the channels it spans. For example, at channel 2 with shutter type 1, index
        /// becomes 5 and the loop's ++ moves it to 6, so channels 3 to 5 are skipped. This matches
        /// the four role bytes that text2Opcode writes for SHTR4.
        /// </summary>
        private void refreshPlsConfigure()
        {
            for (byte index = 0; index < 13; ++index)
            {
                this.lblPlsConfigure[index].Visible = false;
                this.showHideGlobalVisulisation(index, false);
            }
            for (byte index = 0; index < this.ChannelCount; ++index)
            {
                if (this.cbFunction[index].SelectedIndex == 0)
                    this.lblPlsConfigure[index].Visible = true;
                else if (this.cbFunction[index].SelectedIndex == 4)
                {
                    this.showHideGlobalVisulisation(index, true);
                    if (this.cbShtType[index].SelectedIndex == 1)
                        index += 3;
                    else
                        ++index;
                }
                else
                    this.showHideGlobalVisulisation(index, true);
            }
        }

        /// <summary>
        /// Tabs are recognised by comparing their captions with the translated phrases, so a
        /// caption and its phrase must match.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.btnConnect.Text == this.languages.getPharase("connect", "Connect"))
            {
                // Without a connection, these three tabs are refused and the view returns to the
                // home tab.
                if (this.tabControl1.SelectedTab == this.tOC || this.tabControl1.SelectedTab == this.tMP || this.tabControl1.SelectedTab == this.tS)
                {
                    this.tabControl1.SelectedTab = this.tHome;
                    this.lblWarning.Text = this.languages.getPharase("connectFirst", "Please connect to the module first!");
                }
            }
            else if (this.tabControl1.SelectedTab.Text == this.languages.getPharase("manualPanel", "Manual Panel") && this.isFirstTimeManual)
            {
                // The flag is cleared before loading so that the load runs only on the first visit
                // after a connect.
                this.isFirstTimeManual = false;
                this.btnGet_Click(sender, e);
                this.sendRead();
            }
            if (this.tabControl1.SelectedTab.Text == this.languages.getPharase("outputConfig", "Output Config"))
            {
                if (this.isFirstTimeComment)
                {
                    this.isFirstTimeComment = false;
                    this.btnGet_Click(sender, e);
                    if (this.modelName.EndsWith("D"))
                    {
                        // Dimmer models also read the dimmer's configuration, then its hours
                        // counter, with pending UI events processed between them.
                        this.data[0] = (byte)CMD.GET_INTERNAL_DIMMER_CONFIG;
                        this.sendTCP(ref this.data, 1, 1);
                        Application.DoEvents();
                        this.data[0] = (byte)CMD.GET_HOURS_COUNTER;
                        this.sendTCP(ref this.data, 1, 1);
                        return;
                    }
                }
            }
            else if (this.tabControl1.SelectedTab.Text == this.languages.getPharase("logic", "Logic"))
            {
                if (this.isFirstTimeLogic)
                {
                    this.isFirstTimeLogic = false;
                    this.btnGet_Click(sender, e);
                    return;
                }
            }
            else if (this.tabControl1.SelectedTab.Text == this.languages.getPharase("settings", "Settings") && this.isFirstTimeNetwork)
            {
                this.isFirstTimeNetwork = false;
                // The settings sub-tab that is open decides which read runs on the first visit.
                if (this.tcSettings.SelectedIndex == 0)
                    this.btnGetNWS_Click(sender, e);
                else
                    this.btnCheckHost_Click(sender, e);
            }
        }

        /// <summary>
        /// Encodes every channel's controls into d using the layout read by fillRules. index is the
        /// write position in the pool area and is passed by ref, so it ends just past the last
        /// rule. Each channel's pool offset is stored relative to OFFSET.POOL, followed by that
        /// channel's opcodes and a 255 terminator.
        /// </summary>
        private void text2Opcode(ref byte[] d, ref int index)
        {
            for (byte i = 0; i < this.ChannelCount; ++i)
            {
                // The casts keep the low 8 bits. For example, an offset of 300 is stored as 44 and
                // then 1.
                d[i * 2] = (byte)(index - OFFSET.POOL);
                d[i * 2 + 1] = (byte)((index - OFFSET.POOL) / 256);
                // Packs type, polarity and source as (type-1)*50 + pol*25 + src. For example, type
                // 2, pol 1 and src 3 give 78. A type of 0 or above 3 stores 255, which fillRules
                // shows as item 0.
                if (this.cbMRType[i].SelectedIndex > 0 && this.cbMRType[i].SelectedIndex <= 3)
                    d[OFFSET.MASTER + i] = (byte)((this.cbMRType[i].SelectedIndex - 1) * 50 + this.cbMRPol[i].SelectedIndex * 25 + this.cbMRSrc[i].SelectedIndex);
                else
                    d[OFFSET.MASTER + i] = byte.MaxValue;
                if (this.cbMMType[i].SelectedIndex > 0 && this.cbMMType[i].SelectedIndex <= 3)
                    d[OFFSET.MASTER2 + i] = (byte)((this.cbMMType[i].SelectedIndex - 1) * 50 + this.cbMMPol[i].SelectedIndex * 25 + this.cbMMSrc[i].SelectedIndex);
                else
                    d[OFFSET.MASTER2 + i] = byte.MaxValue;
                if (this.cbMSType[i].SelectedIndex > 0 && this.cbMSType[i].SelectedIndex <= 3)
                    d[OFFSET.MASTERS + i] = (byte)((this.cbMSType[i].SelectedIndex - 1) * 50 + this.cbMSPol[i].SelectedIndex * 25 + this.cbMSSrc[i].SelectedIndex);
                else
                    d[OFFSET.MASTERS + i] = byte.MaxValue;
                // The function is identified by its translated item text. Only the first matching
                // branch writes the role byte.
                if (this.cbFunction[i].SelectedItem.ToString() == this.languages.getPharase("onOff", "On/Off"))
                {
                    d[OFFSET.ROLE + i] = (byte)COMMAND.DIRECT;
                    int result = int.Parse(this.txtPre[i].Text);
                    d[OFFSET.PRE_DELAY + i * 2] = (byte)result;
                    d[OFFSET.PRE_DELAY + i * 2 + 1] = (byte)(result / 256);
                    result = int.Parse(this.txtPost[i].Text);
                    d[OFFSET.POST_DELAY + i * 2] = (byte)result;
                    d[OFFSET.POST_DELAY + i * 2 + 1] = (byte)(result / 256);
                }
                else if (this.cbFunction[i].SelectedItem.ToString() == this.languages.getPharase("timer", "Timer"))
                {
                    d[OFFSET.ROLE + i] = (byte)COMMAND.TIMER;
                    int result = int.Parse(this.txtPre[i].Text);
                    d[OFFSET.PRE_DELAY + i * 2] = (byte)result;
                    d[OFFSET.PRE_DELAY + i * 2 + 1] = (byte)(result / 256);
                    result = int.Parse(this.txtPost[i].Text);
                    d[OFFSET.POST_DELAY + i * 2] = (byte)result;
                    d[OFFSET.POST_DELAY + i * 2 + 1] = (byte)(result / 256);
                    // A timer reuses the second master byte for the external-limit index,
                    // replacing the value written above.
                    d[OFFSET.MASTER2 + i] = (byte)this.cbExtLimit[i].SelectedIndex;
                }
                else if (this.cbFunction[i].SelectedItem.ToString() == this.languages.getPharase("toggle", "Toggle"))
                {
                    // The edge picks rising or falling toggling. The after-power choice then adds
                    // 4 for index 0, 2 for index 2, and nothing for index 1.
                    if (this.cbTogEdge[i].SelectedIndex == 0)
                        d[OFFSET.ROLE + i] = (byte)COMMAND.TOGR;
                    else
                        d[OFFSET.ROLE + i] = (byte)COMMAND.TOGF;
                    if (this.cbTogAfterPower[i].SelectedIndex == 0)
                        d[OFFSET.ROLE + i] += 4;
                    else if (this.cbTogAfterPower[i].SelectedIndex == 2)
                        d[OFFSET.ROLE + i] += 2;
                    int result = int.Parse(this.txtPre[i].Text);
                    d[OFFSET.PRE_DELAY + i * 2] = (byte)result;
                    d[OFFSET.PRE_DELAY + i * 2 + 1] = (byte)(result / 256);
                    result = int.Parse(this.txtPost[i].Text);
                    d[OFFSET.POST_DELAY + i * 2] = (byte)result;
                    d[OFFSET.POST_DELAY + i * 2 + 1] = (byte)(result / 256);
                }
                else if (this.cbFunction[i].SelectedItem.ToString() == this.languages.getPharase("shutter", "Shutter"))
                {
                    // A shutter also writes OFF into the role bytes of the 1 or 3 following
                    // channels it occupies. It reuses the master bytes for its control mode and
                    // its two input selections.
                    if (this.cbShtType[i].SelectedIndex == 0)
                    {
                        d[OFFSET.ROLE + i] = (byte)COMMAND.SHTR2;
                        d[OFFSET.ROLE + i + 1] = (byte)COMMAND.OFF;
                    }
                    else
                    {
                        d[OFFSET.ROLE + i] = (byte)COMMAND.SHTR4;
                        d[OFFSET.ROLE + i + 1] = (byte)COMMAND.OFF;
                        d[OFFSET.ROLE + i + 2] = (byte)COMMAND.OFF;
                        d[OFFSET.ROLE + i + 3] = (byte)COMMAND.OFF;
                    }
                    if (this.cbShtCtrl[i].SelectedIndex == 1)
                        d[OFFSET.MASTER + i] = 0;
                    else
                        d[OFFSET.MASTER + i] = byte.MaxValue;
                    d[OFFSET.MASTER2 + i] = (byte)this.cbShtIn1[i].SelectedIndex;
                    d[OFFSET.MASTERS + i] = (byte)this.cbShtIn2[i].SelectedIndex;
                    int result = int.Parse(this.txtPre[i].Text);
                    d[OFFSET.PRE_DELAY + i * 2] = (byte)result;
                    d[OFFSET.PRE_DELAY + i * 2 + 1] = (byte)(result / 256);
                    result = int.Parse(this.txtPost[i].Text);
                    d[OFFSET.POST_DELAY + i * 2] = (byte)result;
                    d[OFFSET.POST_DELAY + i * 2 + 1] = (byte)(result / 256);
                }
                else if (this.cbFunction[i].SelectedItem.ToString() == this.languages.getPharase("externalDimmer", "External Dimmer") || this.cbFunction[i].SelectedItem.ToString() == this.languages.getPharase("internalDimmer", "Internal Dimmer"))
                {
                    // Both dimmer kinds store the two input selections as list indices in the low
                    // delay bytes and write 0 to the high bytes. The parsed text values are not
                    // stored.
                    if (this.cbShtCtrl[i].SelectedIndex == 0)
                        d[OFFSET.ROLE + i] = (byte)COMMAND.DIM1BTN;
                    else
                        d[OFFSET.ROLE + i] = (byte)COMMAND.DIM2BTN;
                    int result = int.Parse(this.txtPre[i].Text);
                    d[OFFSET.PRE_DELAY + i * 2] = (byte)this.cbShtIn1[i].SelectedIndex;
                    d[OFFSET.PRE_DELAY + i * 2 + 1] = 0;
                    result = int.Parse(this.txtPost[i].Text);
                    d[OFFSET.POST_DELAY + i * 2] = (byte)this.cbShtIn2[i].SelectedIndex;
                    d[OFFSET.POST_DELAY + i * 2 + 1] = 0;
                }
                else if (this.cbFunction[i].SelectedItem.ToString() != this.languages.getPharase("sensors", "Sensors"))
                    d[OFFSET.ROLE + i] = (byte)COMMAND.OFF;
                if (this.cbCtrlTypeA[i].SelectedItem.ToString() == this.languages.getPharase("logicRule", "Logic Rule"))
                {
                    string[] tokens = this.lblRule[i].Text.Trim().Split(' ');
                    // Splitting an empty trimmed rule gives one empty token, so an empty rule
                    // writes no opcodes but still gets its terminator below.
                    if (tokens[0] != "")
                    {
                        for (int j = 0; j < tokens.Length; ++j)
                            d[index++] = (byte)this.string2Opcode(tokens[j]);
                    }
                }
                else
                {
                    // Builds the rule text from the A and B selectors and writes it back to
                    // lblRule so that the label shows it. For example, IN3 with polarity 0 gives "
                    // [ [ IN3 = 1 ] ]", and a B selection of OUT2 with polarity 1 appends " | [ [
                    // OUT2 = 0 ] ]".
                    if (this.cbCtrlTypeA[i].SelectedItem.ToString() == "-")
                        this.lblRule[i].Text = "";
                    else if (this.cbCtrlPolA[i].SelectedIndex == 0)
                        this.lblRule[i].Text = " [ [ " + this.cbCtrlSelA[i].SelectedItem.ToString() + " = 1 ] ]";
                    else
                        this.lblRule[i].Text = " [ [ " + this.cbCtrlSelA[i].SelectedItem.ToString() + " = 0 ] ]";
                    if (this.cbCtrlTypeB[i].SelectedIndex != 0)
                    {
                        if (this.cbCtrlPolB[i].SelectedIndex == 0)
                        {
                            this.lblRule[i].Text += " | [ [ " + this.cbCtrlSelB[i].SelectedItem.ToString() + " = 1 ] ]";
                        }
                        else
                        {
                            this.lblRule[i].Text += " | [ [ " + this.cbCtrlSelB[i].SelectedItem.ToString() + " = 0 ] ]";
                        }
                    }
                    string[] tokens = this.lblRule[i].Text.Trim().Split(' ');
                    if (tokens[0] != "")
                    {
                        for (int j = 0; j < tokens.Length; ++j)
                            d[index++] = (byte)this.string2Opcode(tokens[j]);
                    }
                }
                // The 255 terminator ends each channel's rule. fillRules stops at this value.
                d[index++] = byte.MaxValue;
            }
        }

        /// <summary>
        /// Maps a selector type index to an operand prefix. The B list is shifted by one, so for B,
        /// 1 gives IN, 2 gives OUT, and 0 or anything above 2 gives VIN. For A, 0 gives IN, 1 gives
        /// OUT, and any other value gives VIN.
        /// </summary>
        private string index2Type(bool isA, int i)
        {
            if (!isA)
            {
                if (i == 1)
                    return "IN";
                return i == 2 ? "OUT" : "VIN";
            }
            if (i == 0)
                return "IN";
            return i == 1 ? "OUT" : "VIN";
        }
    }
#pragma warning restore CS0618 // token obsolète
}
