/*
 * Decodes the replies the device sends over TCP and loads them into the form, and turns a
 * configuration buffer into the per-channel controls. Each tick of timer1 checks the connection
 * and reads one command byte. It then waits briefly for the payload and, if enough bytes have
 * arrived, decodes it into indicators, dimmer values, sensor readings, network settings or dimmer
 * options. Network settings arrive as a chain: each reply writes the next request into the shared
 * data buffer, going from hostname to DHCP to IP block to MAC. When no bytes are pending, the tick
 * starts any queued comment read or write. fillLogic walks the channels of a configuration buffer
 * and sets their source, function, delay and rule controls, while getDimCtrl maps a channel index
 * to its dimmer control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace EIO12S
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Runs on the form's timer, so all decoding and control updates happen on the UI thread.
        /// It handles at most one reply per tick: a command byte followed by its fixed-size
        /// payload.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // With no client, a client without a socket or a closed connection, the tick does
            // nothing, so the timer can run before a connection exists.
            if (TcpClient == null) return;
            if (TcpClient.Client != null)
            {
                if (TcpClient.Connected == true)
                {
                    // Only the else branch of this test runs the queued comment actions, so they
                    // wait until every pending reply byte has been consumed.
                    if (TcpClient.Available >= 1)
                    {
                        // The first byte of each reply echoes the command it answers, and it
                        // selects the decoding branch below.
                        CMD ch = (CMD)NetworkStream.ReadByte();

                        // Blocks the UI thread for 100 ms so the rest of the payload can arrive
                        // before the Available checks below. A payload that is still short after
                        // the wait falls through to the branches further down.
                        System.Threading.Thread.Sleep(100);

                        // The status payload is 48 bytes: bytes 0–11 are the twelve inputs, 16–27
                        // the twelve outputs and 32–43 the twelve virtual inputs. The other bytes
                        // are read but not shown.
                        if (ch == CMD.GET_STATUS && TcpClient.Available >= 48)
                        {
                            // A status reply turns off tmrSendWrite.
                            tmrSendWrite.Enabled = false;
                            byte[] data = new byte[48];
                            NetworkStream.Read(data, 0, data.Length);
                            // Each input has an On and an Off picture box, and setInput receives
                            // both by reference together with the reported byte.
                            setInput(ref pbI1On, ref pbI1Off, data[0]);
                            setInput(ref pbI2On, ref pbI2Off, data[1]);
                            setInput(ref pbI3On, ref pbI3Off, data[2]);
                            setInput(ref pbI4On, ref pbI4Off, data[3]);
                            setInput(ref pbI5On, ref pbI5Off, data[4]);
                            setInput(ref pbI6On, ref pbI6Off, data[5]);
                            setInput(ref pbI7On, ref pbI7Off, data[6]);
                            setInput(ref pbI8On, ref pbI8Off, data[7]);
                            setInput(ref pbI9On, ref pbI9Off, data[8]);
                            setInput(ref pbI10On, ref pbI10Off, data[9]);
                            setInput(ref pbI11On, ref pbI11Off, data[10]);
                            setInput(ref pbI12On, ref pbI12Off, data[11]);
                            // disableFiring stays true only while the output and virtual-input
                            // buttons are set from this reply. It is cleared right after, so
                            // anything that reads the flag during these calls sees a device-driven
                            // update.
                            disableFiring = true;
                            // Output buttons go through setButtonOut, and virtual-input buttons
                            // through setButton below.
                            setButtonOut(btnO1, data[16]);
                            setButtonOut(btnO2, data[17]);
                            setButtonOut(btnO3, data[18]);
                            setButtonOut(btnO4, data[19]);
                            setButtonOut(btnO5, data[20]);
                            setButtonOut(btnO6, data[21]);
                            setButtonOut(btnO7, data[22]);
                            setButtonOut(btnO8, data[23]);
                            setButtonOut(btnO9, data[24]);
                            setButtonOut(btnO10, data[25]);
                            setButtonOut(btnO11, data[26]);
                            setButtonOut(btnO12, data[27]);
                            setButton(btnVI1, data[32]);
                            setButton(btnVI2, data[33]);
                            setButton(btnVI3, data[34]);
                            setButton(btnVI4, data[35]);
                            setButton(btnVI5, data[36]);
                            setButton(btnVI6, data[37]);
                            setButton(btnVI7, data[38]);
                            setButton(btnVI8, data[39]);
                            setButton(btnVI9, data[40]);
                            setButton(btnVI10, data[41]);
                            setButton(btnVI11, data[42]);
                            setButton(btnVI12, data[43]);
                            disableFiring = false;                                                                                  
                        }
                        else if (ch == CMD.GET_DIMMER && TcpClient.Available >= 16)
                        {
                            // The dimmer payload is 16 bytes: bytes 0–11 are the twelve channel
                            // levels, byte 12 is the internal dimmer, and bytes 13–15 are not
                            // used.
                            byte[] data = new byte[16];

                            NetworkStream.Read(data, 0, data.Length);
                            // isDimUpdating brackets the assignments below, so code that reads it
                            // can tell these value changes came from the device.
                            isDimUpdating = true;

                            // NumericUpDown.Value throws ArgumentOutOfRangeException if a byte
                            // falls outside the control's Minimum..Maximum range.
                            dim1.Value = data[0];
                            dim2.Value = data[1];
                            dim3.Value = data[2];
                            dim4.Value = data[3];
                            dim5.Value = data[4];
                            dim6.Value = data[5];
                            dim7.Value = data[6];
                            dim8.Value = data[7];
                            dim9.Value = data[8];
                            dim10.Value = data[9];
                            dim11.Value = data[10];
                            dim12.Value = data[11];
                            // The same internal level is written to both internal dimmer controls,
                            // so both always show the device value.
                            dimInternal.Value = data[12];
                            dimInternal2.Value = data[12];

                            // When tmrCheckIntDimVal is running and the reported internal level
                            // equals lastInDimVal, that timer is stopped. If the levels differ, it
                            // keeps running.
                            if (tmrCheckIntDimVal.Enabled == true &&
                                dimInternal.Value == lastInDimVal)
                                tmrCheckIntDimVal.Enabled = false;
                            isDimUpdating = false;
                        }
                        else if (ch == CMD.GET_INTERNAL_DIMMER && TcpClient.Available >= 4)
                        {
                            // The internal dimmer payload is 4 bytes: byte 0 is the learning mode,
                            // byte 2 the load presence and byte 3 the fault bits. Byte 1 is not
                            // used here.
                            byte[] data = new byte[4];
                            NetworkStream.Read(data, 0, 4);

                            // The mode name is stored in the label's Tag and shown only as its
                            // tooltip. An unlisted code becomes the unknown-mode text plus the
                            // number, for example ":9".
                            switch (data[0])
                            {
                                case (int)LEARNING_MODE.FACTORY_MODE: lblLearningModeSel.Tag = languages.getPharase("factoryMode", "Factory Mode");
                                    break;
                                case (int)LEARNING_MODE.TRAILING_EDGE_MODE: lblLearningModeSel.Tag = languages.getPharase("trailingEdgeMode", "Trailing Edge Mode");
                                    break;
                                case (int)LEARNING_MODE.LEADING_EDGE_MODE: lblLearningModeSel.Tag = languages.getPharase("leadingEdgeMode", "Leading Edge Mode");
                                    break;
                                case (int)LEARNING_MODE.LEARNING_MODE_RECOG: lblLearningModeSel.Tag = languages.getPharase("learnigModeRecog", "Learning Mode Recog.");
                                    break;
                                case (int)LEARNING_MODE.CFL_MODE_RECOGNITION: lblLearningModeSel.Tag = languages.getPharase("cflModeRecognition", "CFL Mode Recognition");
                                    break;
                                case (int)LEARNING_MODE.LEARNING_MODE_CFL: lblLearningModeSel.Tag = languages.getPharase("leariningModeCfl", "Learning Mode CFL");
                                    break;
                                case (int)LEARNING_MODE.LEARNING_MODE_LED: lblLearningModeSel.Tag = languages.getPharase("learningModeLed", "Learning Mode LED");
                                    break;
                                case (int)LEARNING_MODE.CFL_MODE: lblLearningModeSel.Tag = languages.getPharase("cflMode", "CFL Mode");
                                    break;
                                case (int)LEARNING_MODE.LED_MODE: lblLearningModeSel.Tag = languages.getPharase("ledMode", "LED Mode");
                                    break;
                                default: lblLearningModeSel.Tag = languages.getPharase("unknownMode", "Unknown Mode") + ":" + data[0].ToString();
                                    break;
                            }
                            // Sets the tooltip from the Tag that the switch above has just filled.
                            toolTip1.SetToolTip(lblLearningModeSel, lblLearningModeSel.Tag.ToString());

                            // Zero means no load is reported, and any other value means one is
                            // present.
                            if (data[2] == 0) lblLS.Text = languages.getPharase("missing", "MISSING");
                            else lblLS.Text = languages.getPharase("present", "PRESENT");

                            // The fault bits are tested in this order and the first match wins.
                            // For example, 0x1C gives overheating because 0x1C & 0x30 = 0x10. A
                            // value of 0x00 skips overheating but gives overload, since bits 0x0C
                            // are both clear. A value of 0x0C passes every test and shows the
                            // no-fault text.
                            if ((data[3] & 0x30) == 0x10) lblDS.Text = languages.getPharase("overHeating", "OVERHEATING");
                            else if ((data[3] & 0x0C) == 0x00) lblDS.Text = languages.getPharase("overloadDet", "OVERLOAD DET.");
                            else if ((data[3] & 0x02) == 0x02) lblDS.Text = languages.getPharase("shortCircuitDet", "SHORTCIRCUIT DET.");
                            else if ((data[3] & 0x01) == 0x01) lblDS.Text = languages.getPharase("overVoltageDet", "OVERVOLTAGE DET.");
                            else if ((data[3] & 0xC0) == 0x40) lblDS.Text = languages.getPharase("blkInFallBack", "BLK.IN FALL BACK");
                            else lblDS.Text = languages.getPharase("noDefault", "NO DEFAULT");
                        }
                        else if (ch == CMD.GET_SENSOR && TcpClient.Available >= 8)
                        {
                            // The sensor payload is 8 bytes: two blocks of four, one per sensor.
                            // Each block holds a big-endian temperature word and then a big-endian
                            // humidity word.
                            byte[] data = new byte[8];
                            NetworkStream.Read(data, 0, 8);
                            // Temperature is (high*256 + low)/10 − 1000. For example, bytes 0x28
                            // 0x50 give 10320/10 − 1000 = 32.0 °C.
                            float temp = (data[0] * 256 + data[1]) / 10.0f - 1000.0f;
                            // A result of exactly 1000 (raw word 20000) marks an unconnected
                            // sensor. Both its labels then show N/C and the humidity bytes are
                            // ignored.
                            if (temp == 1000)
                            {
                                Temperature1Label.Text = languages.getPharase("nC", "N/C");
                                Humidity1Label.Text = languages.getPharase("nC", "N/C");
                            }
                            else
                            {
                                Temperature1Label.Text = temp.ToString("0.0") + " °C ";
                                // Humidity is the word divided by 10 with no offset, so bytes 0x01
                                // 0xF4 give 500/10 = 50.0 RH.
                                temp = (data[2] * 256 + data[3]) / 10.0f;
                                Humidity1Label.Text = temp.ToString("0.0") + " RH";
                            }
                            // The second sensor uses bytes 4–7 with the same formulas and the same
                            // N/C check.
                            temp = (data[4] * 256 + data[5]) / 10.0f - 1000.0f;
                            if (temp == 1000)
                            {
                                Temperature2Label.Text = languages.getPharase("nC", "N/C");
                                Humidity2Label.Text = languages.getPharase("nC", "N/C");
                            }
                            else {
                                Temperature2Label.Text = temp.ToString("0.0") + " °C ";
                                temp = (data[6] * 256 + data[7]) / 10.0f;
                                Humidity2Label.Text = temp.ToString("0.0") + " RH";
                            }
                        }
                        else if (ch == CMD.GET_HOSTNAME && TcpClient.Available >= 16)
                        {
                            // The hostname reply is 16 ASCII bytes.
                            byte[] hostData = new byte[16];
                            NetworkStream.Read(hostData, 0, 16);
                            string hostname = System.Text.Encoding.ASCII.GetString(hostData);
                            // Trim removes surrounding whitespace from the 16 decoded characters.
                            txtNBN.Text = hostname.Trim();
                            // This data is the form's shared send buffer, not one of the local
                            // arrays in the other branches. A hostname reply sends the GET_DHCP
                            // request next. Its last argument, 1, matches the 1-byte reply
                            // expected by the GET_DHCP branch.
                            data[0] = (byte)CMD.GET_DHCP;
                            sendTCP(ref data, 1, 1);                            
                        }
                        else if (ch == CMD.GET_DHCP && TcpClient.Available >= 1)
                        {
                            // Any nonzero status byte ticks the DHCP box.
                            int status = NetworkStream.ReadByte();
                            if (status > 0)
                                chkDHCP.Checked = true;
                            else
                                chkDHCP.Checked = false;
                            // The chain continues with GET_IP. Its last argument, 16, matches the
                            // 16 bytes the GET_IP branch waits for.
                            data[0] = (byte)CMD.GET_IP;
                            sendTCP(ref data, 1, 16);      
                        }
                        else if (ch == CMD.GET_IP && TcpClient.Available >= 16)
                        {
                            // The IP reply is four 4-byte groups in order: address, subnet mask,
                            // gateway and DNS. Each is written in dotted decimal, for example
                            // 192.168.1.10.
                            byte[] ipData = new byte[16];
                            NetworkStream.Read(ipData, 0, 16);
                            txtIPA.Text = ipData[0] + "." + ipData[1] + "." + ipData[2] + "." + ipData[3];
                            txtSM.Text = ipData[4] + "." + ipData[5] + "." + ipData[6] + "." + ipData[7];
                            txtGW.Text = ipData[8] + "." + ipData[9] + "." + ipData[10] + "." + ipData[11];
                            txtDNS.Text = ipData[12] + "." + ipData[13] + "." + ipData[14] + "." + ipData[15];

                            // The chain continues with GET_MAC. Its last argument, 6, matches the
                            // 6-byte MAC reply.
                            data[0] = (byte)CMD.GET_MAC;
                            sendTCP(ref data, 1, 6);                            
                        }
                        else if (ch == CMD.GET_MAC && TcpClient.Available >= 6)
                        {
                            byte[] macData = new byte[6];
                            NetworkStream.Read(macData, 0, 6);
                            // BitConverter.ToString writes the six bytes as uppercase hex pairs
                            // joined by hyphens, for example 00-1A-2B-3C-4D-5E.
                            txtMAC.Text = BitConverter.ToString(macData);
                            // Receiving the MAC ends the network chain: timer2 is started and the
                            // text color is set to lime green, the same as for the acknowledgments
                            // below.
                            timer2.Enabled = true;
                            setTextColor(Color.LimeGreen);

                        }
                        else if (ch == CMD.SET_STATUS ||
                                ch == CMD.SET_RULES ||
                                ch == CMD.SET_HOSTNAME ||
                                ch == CMD.GET_DHCP ||
                                ch == CMD.GET_IP ||
                                ch == CMD.GET_MAC ||
                                ch == CMD.SET_COMMENTS)
                        {
                            // These commands need no payload here. Their reply only starts timer2
                            // and turns the text green.
                            timer2.Enabled = true;
                            setTextColor(Color.LimeGreen);
                        }
                        else if (ch == CMD.GET_HOURS_COUNTER && TcpClient.Available >= 4)
                        {
                            // The hours counter is a 4-byte unsigned value decoded by
                            // BitConverter, which follows the machine's byte order.
                            byte[] data = new byte[4];
                            NetworkStream.Read(data, 0, 4);
                            uint hours = BitConverter.ToUInt32(data, 0);
                            // Counts above 1,000,000 are shown as 0, so a blank or unset counter
                            // does not fill the control with a huge number.
                            if (hours > 1000000)
                                hoursCounter.Value = 0;
                            else
                                hoursCounter.Value = hours;                                                      
                        }
                        else if (ch == CMD.GET_INTERNAL_DIMMER_CONFIG && TcpClient.Available >= 2)
                        {
                            // The dimmer config payload is 2 bytes. Byte 1 holds the up speed in
                            // its low nibble and the down speed in its high nibble. Byte 0 holds
                            // the release speed in its low nibble, the special-sequence flag in
                            // bit 0x10 and the double-press flag in bit 0x20.
                            byte[] data = new byte[2];
                            NetworkStream.Read(data, 0, 2);
                            // isDimConfigProcessing is raised while the combo boxes are set from
                            // the device and lowered after them.
                            isDimConfigProcessing = true;
                            // For example, byte 1 = 0x3A gives up-speed index 10 and down-speed
                            // index 3. An index beyond a box's items makes SelectedIndex throw.
                            cbUpSpeed.SelectedIndex = (data[1] & 0x0f);
                            cbDownSpeed.SelectedIndex = (data[1] & 0xf0) >> 4;
                            cbRelSpeed.SelectedIndex = (data[0] & 0x0f);
                            // Each flag bit picks item 1 when set and item 0 when clear.
                            if ((data[0] & 0x10) > 0)
                                cbSpecialSeq.SelectedIndex = 1;
                            else
                                cbSpecialSeq.SelectedIndex = 0;
                            if ((data[0] & 0x20) > 0)
                                cbDoublePress.SelectedIndex = 1;
                            else
                                cbDoublePress.SelectedIndex = 0;
                            isDimConfigProcessing = false;
                        }
                        else
                        {                            
                            // An unknown command, or a reply whose payload is still short after
                            // the wait, lands here for most commands. Every byte then waiting is
                            // discarded, so the next tick starts reading at a new command byte.
                            while (TcpClient.Available > 0)
                                NetworkStream.ReadByte();
                        }
                    }
                    else
                    {
                        if (isReadComments) // if is receiveing rules, comments
                        {
                            // Each flag is cleared before its action runs, so the action starts
                            // only once even though the timer keeps ticking.
                            isReadComments = false;
                            btnCommentGet_Click(sender, e);
                        }
                        else if(isWriteComments)
                        {
                            isWriteComments = false;
                            // A queued comment write sends the comments, lets pending window
                            // messages run with DoEvents, and then calls btnGet_Click.
                            btnCommentSet_Click(sender, e);
                            Application.DoEvents();
                            btnGet_Click(sender, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Indices 0–11 give dim1–dim12, and any other value, including 12, gives the internal
        /// dimmer control.
        /// </summary>
        private NumericUpDown getDimCtrl(byte i)
        {
            switch (i)
            {

                case 0: return dim1;
                case 1: return dim2;
                case 2: return dim3;
                case 3: return dim4;
                case 4: return dim5;
                case 5: return dim6;
                case 6: return dim7;
                case 7: return dim8;
                case 8: return dim9;
                case 9: return dim10;
                case 10: return dim11;
                case 11: return dim12;
                default: return dimInternal;
            }
        }

        /// <summary>
        /// fille all combo box in interface.
        /// </summary>
        private void fillLogic(ref byte[] data)
        {
            // isStartup stays true while the controls are filled from the buffer, then it is
            // cleared and refreshPlsConfigure runs. The buffer holds, per channel, a little-endian
            // pool offset in bytes i*2 and i*2+1, plus bytes at the OFFSET positions for sources,
            // role, delays and rule opcodes.
            isStartup = true;
            //get master
            for (byte i = 0; i < ChannelCount; i++)
            {
                // The low byte comes first. For example, data[0] = 0x10 and data[1] = 0x00 give a
                // pool offset of 16 for channel 0.
                int pools = (data[(i * 2) + 1] * 256 + data[(i * 2)]);
                // A channel whose offset is above 10000 is skipped entirely, and its controls keep
                // their earlier values.
                if (pools <= 10000)
                {
                    // Source bytes use bands: 255 is none (type 0); 0–11 is type 1, polarity 0;
                    // 25–36 is type 1, polarity 1; 50–61 and 75–86 are type 2; 100–111 and 125–136
                    // are type 3. The source index is the byte minus the band start. For example,
                    // 77 gives type 2, source 2, polarity 1. Values 137–254 leave the boxes
                    // unchanged.
                    int j = data[OFFSET.MASTER + i];
                    if (j == 255) cbMRType[i].SelectedIndex = 0;
                    else if (j <= 11)
                    {
                        cbMRType[i].SelectedIndex = 1;
                        if (j < cbMRSrc[i].Items.Count)
                            cbMRSrc[i].SelectedIndex = j;
                        cbMRPol[i].SelectedIndex = 0;
                    }
                    else if (j <= 36)
                    {
                        cbMRType[i].SelectedIndex = 1;
                        // Casting to byte makes a negative difference wrap to a large value before
                        // it is compared with the item count.
                        if ((byte)(j - 25) < cbMRSrc[i].Items.Count)
                            cbMRSrc[i].SelectedIndex = j - 25;
                        cbMRPol[i].SelectedIndex = 1;
                    }
                    else if (j <= 61)
                    {
                        cbMRType[i].SelectedIndex = 2;
                        if ((j - 50) < cbMRSrc[i].Items.Count)
                            cbMRSrc[i].SelectedIndex = j - 50;
                        cbMRPol[i].SelectedIndex = 0;
                    }
                    else if (j <= 86)
                    {
                        cbMRType[i].SelectedIndex = 2;
                        if ((j - 75) < cbMRSrc[i].Items.Count)
                            cbMRSrc[i].SelectedIndex = j - 75;
                        cbMRPol[i].SelectedIndex = 1;
                    }
                    else if (j <= 111)
                    {
                        cbMRType[i].SelectedIndex = 3;
                        if ((j - 100) < cbMRSrc[i].Items.Count)
                            cbMRSrc[i].SelectedIndex = j - 100;
                        cbMRPol[i].SelectedIndex = 0;
                    }
                    else if (j <= 136)
                    {
                        cbMRType[i].SelectedIndex = 3;
                        if ((j - 125) < cbMRSrc[i].Items.Count)
                            cbMRSrc[i].SelectedIndex = j - 125;
                        cbMRPol[i].SelectedIndex = 1;
                    }
                    //get master2
                    j = data[OFFSET.MASTER2 + i];
                    // The second source byte is decoded with the same bands, but without the
                    // item-count checks used above.
                    if (j == 255) cbMMType[i].SelectedIndex = 0;
                    else if (j <= 11)
                    {
                        cbMMType[i].SelectedIndex = 1;
                        cbMMSrc[i].SelectedIndex = j;
                        cbMMPol[i].SelectedIndex = 0;
                    }
                    else if (j <= 36)
                    {
                        cbMMType[i].SelectedIndex = 1;
                        cbMMSrc[i].SelectedIndex = j - 25;
                        cbMMPol[i].SelectedIndex = 1;
                    }
                    else if (j <= 61)
                    {
                        cbMMType[i].SelectedIndex = 2;
                        cbMMSrc[i].SelectedIndex = j - 50;
                        cbMMPol[i].SelectedIndex = 0;
                    }
                    else if (j <= 86)
                    {
                        cbMMType[i].SelectedIndex = 2;
                        cbMMSrc[i].SelectedIndex = j - 75;
                        cbMMPol[i].SelectedIndex = 1;
                    }
                    else if (j <= 111)
                    {
                        cbMMType[i].SelectedIndex = 3;
                        cbMMSrc[i].SelectedIndex = j - 100;
                        cbMMPol[i].SelectedIndex = 0;
                    }
                    else if (j <= 136)
                    {
                        cbMMType[i].SelectedIndex = 3;
                        cbMMSrc[i].SelectedIndex = j - 125;
                        cbMMPol[i].SelectedIndex = 1;
                    }
                    //get master3
                    j = data[OFFSET.MASTERS + i];
                    // The third source byte uses the same band decoding.
                    if (j == 255) cbMSType[i].SelectedIndex = 0;
                    else if (j <= 11)
                    {
                        cbMSType[i].SelectedIndex = 1;
                        cbMSSrc[i].SelectedIndex = j;
                        cbMSPol[i].SelectedIndex = 0;
                    }
                    else if (j <= 36)
                    {
                        cbMSType[i].SelectedIndex = 1;
                        cbMSSrc[i].SelectedIndex = j - 25;
                        cbMSPol[i].SelectedIndex = 1;
                    }
                    else if (j <= 61)
                    {
                        cbMSType[i].SelectedIndex = 2;
                        cbMSSrc[i].SelectedIndex = j - 50;
                        cbMSPol[i].SelectedIndex = 0;
                    }
                    else if (j <= 86)
                    {
                        cbMSType[i].SelectedIndex = 2;
                        cbMSSrc[i].SelectedIndex = j - 75;
                        cbMSPol[i].SelectedIndex = 1;
                    }
                    else if (j <= 111)
                    {
                        cbMSType[i].SelectedIndex = 3;
                        cbMSSrc[i].SelectedIndex = j - 100;
                        cbMSPol[i].SelectedIndex = 0;
                    }
                    else if (j <= 136)
                    {
                        cbMSType[i].SelectedIndex = 3;
                        cbMSSrc[i].SelectedIndex = j - 125;
                        cbMSPol[i].SelectedIndex = 1;
                    }

                    // The role byte selects the channel's function. The all-dim controls are
                    // hidden and the function box is reset to 0 before the switch, so a role not
                    // listed below keeps these defaults.
                    COMMAND command = (COMMAND)data[OFFSET.ROLE + i];
                    lblDA.Visible = false;
                    dimAll.Visible = false;
                    cbFunction[i].SelectedIndex = 0;

                    switch (command)
                    {
                        // Role OFF hides the dimmer panel and the second internal dimmer control.
                        case COMMAND.OFF: panelDim.Visible = false; dimInternal2.Visible = false;
                            break;
                        case COMMAND.DIRECT:
                            cbFunction[i].SelectedIndex = 1;
                            // The pre and post delays are 16-bit little-endian values at PRE_DELAY
                            // + i*2 and POST_DELAY + i*2.
                            txtPre[i].Text = (data[OFFSET.PRE_DELAY + i * 2 + 1] * 256 + data[OFFSET.PRE_DELAY + i * 2]).ToString();
                            txtPost[i].Text = (data[OFFSET.POST_DELAY + i * 2 + 1] * 256 + data[OFFSET.POST_DELAY + i * 2]).ToString();
                            break;
                        case COMMAND.TIMER:
                            cbFunction[i].SelectedIndex = 2;
                            txtPre[i].Text = (data[OFFSET.PRE_DELAY + i * 2 + 1] * 256 + data[OFFSET.PRE_DELAY + i * 2]).ToString();
                            // A timer with a stored pre-delay of 0 is shown as 180.
                            if (int.Parse(txtPre[i].Text) == 0) txtPre[i].Text = "180";
                            txtPost[i].Text = (data[OFFSET.POST_DELAY + i * 2 + 1] * 256 + data[OFFSET.POST_DELAY + i * 2]).ToString();
                            // A post-delay of 0 selects pre-warn item 0 and hides the post-delay
                            // label and field. Any other value selects item 1.
                            if (int.Parse(txtPost[i].Text) == 0)
                            {
                                cbPreWarn[i].SelectedIndex = 0;
                                lblPost[i].Visible = false;
                                txtPost[i].Visible = false;
                            }
                            else cbPreWarn[i].SelectedIndex = 1;
                            // For timers, the second source byte is reused as the extension-limit
                            // index, and 0 is used when it is out of range.
                            if (data[OFFSET.MASTER2 + i] < cbExtLimit[i].Items.Count)
                                cbExtLimit[i].SelectedIndex = data[OFFSET.MASTER2 + i];
                            else cbExtLimit[i].SelectedIndex = 0;
                            break;
                        case COMMAND.TOGR:
                        case COMMAND.TOGF:
                        case COMMAND.TOGRM:
                        case COMMAND.TOGFM:
                        case COMMAND.TOGRS:
                        case COMMAND.TOGFS:
                            cbFunction[i].SelectedIndex = 3;
                            // The edge box is 0 for TOGR, TOGRM and TOGRS, and 1 for TOGF, TOGFM
                            // and TOGFS.
                            switch (command)
                            {
                                case COMMAND.TOGR:
                                case COMMAND.TOGRM:
                                case COMMAND.TOGRS:
                                    cbTogEdge[i].SelectedIndex = 0;
                                    break;
                                case COMMAND.TOGF:
                                case COMMAND.TOGFM:
                                case COMMAND.TOGFS:
                                    cbTogEdge[i].SelectedIndex = 1;
                                    break;
                            }
                            // The after-power box is 0 for the S variants, 1 for the plain ones
                            // and 2 for the M variants.
                            switch (command)
                            {
                                case COMMAND.TOGRS:
                                case COMMAND.TOGFS:
                                    cbTogAfterPower[i].SelectedIndex = 0;
                                    break;
                                case COMMAND.TOGR:
                                case COMMAND.TOGF:
                                    cbTogAfterPower[i].SelectedIndex = 1;
                                    break;
                                case COMMAND.TOGRM:
                                case COMMAND.TOGFM:
                                    cbTogAfterPower[i].SelectedIndex = 2;
                                    break;
                            }

                            txtPre[i].Text = (data[OFFSET.PRE_DELAY + i * 2 + 1] * 256 + data[OFFSET.PRE_DELAY + i * 2]).ToString();
                            txtPost[i].Text = (data[OFFSET.POST_DELAY + i * 2 + 1] * 256 + data[OFFSET.POST_DELAY + i * 2]).ToString();
                            break;
                        case COMMAND.SHTR2:
                        case COMMAND.SHTR4:
                            // SHTR2 gives shutter type 0 and SHTR4 gives type 1.
                            if (command == COMMAND.SHTR2) cbShtType[i].SelectedIndex = 0;
                            else cbShtType[i].SelectedIndex = 1;
                            // A first source byte of 0 selects control item 1, and any other value
                            // selects item 0.
                            if (data[OFFSET.MASTER + i] == 0x00) cbShtCtrl[i].SelectedIndex = 1;
                            else cbShtCtrl[i].SelectedIndex = 0;
                            // For shutters, the second and third source bytes are reused as the
                            // two input indices, each falling back to 0 when out of range.
                            if (data[OFFSET.MASTER2 + i] < cbShtIn1[i].Items.Count)
                                cbShtIn1[i].SelectedIndex = data[OFFSET.MASTER2 + i];
                            else cbShtIn1[i].SelectedIndex = 0;
                            if (data[OFFSET.MASTERS + i] < cbShtIn2[i].Items.Count)
                                cbShtIn2[i].SelectedIndex = data[OFFSET.MASTERS + i];
                            else cbShtIn2[i].SelectedIndex = 0;
                            txtPre[i].Text = (data[OFFSET.PRE_DELAY + i * 2 + 1] * 256 + data[OFFSET.PRE_DELAY + i * 2]).ToString();
                            txtPost[i].Text = (data[OFFSET.POST_DELAY + i * 2 + 1] * 256 + data[OFFSET.POST_DELAY + i * 2]).ToString();
                            cbFunction[i].SelectedIndex = 4;
                            break;
                        case COMMAND.DIM1BTN:
                        case COMMAND.DIM2BTN:// only for 12-DIM configuration
                            // Channels below 12 use function 5. Any higher index uses function 1
                            // and shows the dimmer panel and the second internal dimmer control.
                            if (i < 12)
                                cbFunction[i].SelectedIndex = 5;
                            else
                            {
                                cbFunction[i].SelectedIndex = 1;
                                panelDim.Visible = true;
                                dimInternal2.Visible = true;
                            }
                            // The all-dim label and control are shown only when modelName is
                            // exactly "EIO12" or "EIO12D".
                            if (modelName == "EIO12" || modelName == "EIO12D")
                            {
                                lblDA.Visible = true;
                                dimAll.Visible = true;
                            }
                            // DIM2BTN selects control item 1 and DIM1BTN selects item 0.
                            if (command == COMMAND.DIM2BTN) cbShtCtrl[i].SelectedIndex = 1;
                            else cbShtCtrl[i].SelectedIndex = 0;
                            // For dimmers, the two input indices come from the low bytes of the
                            // pre- and post-delay slots.
                            if (data[OFFSET.PRE_DELAY + i * 2] < cbShtIn1[i].Items.Count)
                                cbShtIn1[i].SelectedIndex = data[OFFSET.PRE_DELAY + i * 2];
                            else cbShtIn1[i].SelectedIndex = 0;
                            if (data[OFFSET.POST_DELAY + i * 2] < cbShtIn2[i].Items.Count)
                                cbShtIn2[i].SelectedIndex = data[OFFSET.POST_DELAY + i * 2];
                            else cbShtIn2[i].SelectedIndex = 0;
                            break;
                    }
                    // This runs for every channel. When both input boxes show the same index, the
                    // second moves to the next item, or to the previous one when the first is on
                    // the last item. With 12 items, 5 and 5 become 5 and 6, and 11 and 11 become
                    // 11 and 10.
                    if (cbShtIn1[i].SelectedIndex == cbShtIn2[i].SelectedIndex)
                        if (cbShtIn1[i].SelectedIndex < cbShtIn1[i].Items.Count - 1)
                            cbShtIn2[i].SelectedIndex = cbShtIn1[i].SelectedIndex + 1;
                        else
                            cbShtIn2[i].SelectedIndex = cbShtIn1[i].SelectedIndex - 1;

                    //get rule
                    j = 0;
                    // The rule text is rebuilt from opcodes at OFFSET.POOL plus the channel's pool
                    // offset, reading until a 0xFF byte. Each opcode is appended through
                    // opcode2String.
                    lblRule[i].Text = "";
                    while (data[OFFSET.POOL + pools + j] != 0xff)
                        lblRule[i].Text += opcode2String(data[OFFSET.POOL + pools + j++]);
                    // Only a simple rule matches: one term such as " [ [ IN3 = 1 ] ]", optionally
                    // followed by " | " and a second term of the same form. Sources are IN, OUT or
                    // VIN with one or two digits.
                    Match m = Regex.Match(lblRule[i].Text, "^ (\\[ ){2}(IN|OUT|VIN)[0-9]{1,2} = [0-1]( \\]){2}( \\| (\\[ ){2}(IN|OUT|VIN)[0-9]{1,2} = [0-1]( \\]){2}){0,1}$");
                    if (m.Success == true)
                    {
                        // Removing the brackets and double spaces turns " [ [ IN3 = 1 ] ] | [ [
                        // VIN12 = 0 ] ]" into the tokens IN3, =, 1, |, VIN12, =, 0. A single term
                        // gives three tokens.
                        string[] tokens = lblRule[i].Text.Replace("[ [", "").Replace("] ]", "").Replace("  ", " ").Trim().Split(' ');
                        // VIN is tested before the IN fallback because "VIN" also contains "IN".
                        if (tokens[0].Contains("VIN"))
                        {
                            cbCtrlTypeA[i].SelectedIndex = 3;
                            // The prefix is cut off and the number made zero-based, so VIN12
                            // selects item 11.
                            cbCtrlSelA[i].SelectedIndex = Int32.Parse(tokens[0].Substring(3, tokens[0].Length - 3)) - 1;
                        }
                        else if (tokens[0].Contains("OUT"))
                        {
                            cbCtrlTypeA[i].SelectedIndex = 2;
                            cbCtrlSelA[i].SelectedIndex = Int32.Parse(tokens[0].Substring(3, tokens[0].Length - 3)) - 1;
                        }
                        else
                        {
                            cbCtrlTypeA[i].SelectedIndex = 1;
                            cbCtrlSelA[i].SelectedIndex = Int32.Parse(tokens[0].Substring(2, tokens[0].Length - 2)) - 1;
                        }
                        // Value "1" selects polarity item 0 and "0" selects item 1.
                        if (tokens[2] == "1") cbCtrlPolA[i].SelectedIndex = 0;
                        else cbCtrlPolA[i].SelectedIndex = 1;

                        // Seven tokens mean a second term is present, and tokens 4 and 6 hold its
                        // source and value. Otherwise the second control type is set to 0.
                        if (tokens.Length == 7)
                        {
                            if (tokens[4].Contains("VIN"))
                            {
                                cbCtrlTypeB[i].SelectedIndex = 3;
                                cbCtrlSelB[i].SelectedIndex = Int32.Parse(tokens[4].Substring(3, tokens[4].Length - 3)) - 1;
                            }
                            else if (tokens[4].Contains("OUT"))
                            {
                                cbCtrlTypeB[i].SelectedIndex = 2;
                                cbCtrlSelB[i].SelectedIndex = Int32.Parse(tokens[4].Substring(3, tokens[4].Length - 3)) - 1;
                            }
                            else
                            {
                                cbCtrlTypeB[i].SelectedIndex = 1;
                                cbCtrlSelB[i].SelectedIndex = Int32.Parse(tokens[4].Substring(2, tokens[4].Length - 2)) - 1;
                            }
                            if (tokens[6] == "1") cbCtrlPolB[i].SelectedIndex = 0;
                            else cbCtrlPolB[i].SelectedIndex = 1;
                        }
                        else cbCtrlTypeB[i].SelectedIndex = 0;
                    }
                    else if (lblRule[i].Text.Trim() == "") cbCtrlTypeA[i].SelectedIndex = 0;
                    else cbCtrlTypeA[i].SelectedIndex = 4;
                    // Any error icons left on the two source selectors are cleared after loading.
                    errorProvider.SetError(cbCtrlSelA[i], "");
                    errorProvider.SetError(cbCtrlSelB[i], "");
                }
            }
            isStartup = false;
            // refreshPlsConfigure runs only after isStartup is back to false.
            refreshPlsConfigure();
        }

    }
}
