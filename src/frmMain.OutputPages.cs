/*
 * Drives the per-output configuration pages of the main form. Each output index owns one slot in
 * many parallel control arrays (labels, combo boxes, text boxes), and the methods here show, hide,
 * move and reset those slots to match the function chosen for that output.
 * cbFunction_SelectedIndexChanged is the hub: it hides the output's controls, lays them out again
 * for the new function through shiftControls and the showHide helpers, fills defaults unless
 * isStartup is set, recomputes tab tags with hideShowTab, and then re-runs the control-type
 * handlers. Shared state ties the steps together: isInitilializing makes some handlers return
 * early, lastFunction and lastShutter remember earlier choices so neighbouring outputs claimed by
 * a shutter can be released, and most handlers set isModified. Choices are matched against
 * localized text from languages.getPharase, so combo item text must equal those phrases exactly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace EIO12S
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Opens the rule editor for the clicked rule label and passes a 1-based output number, so
        /// Tag 0 becomes output 1.
        /// </summary>
        private void lblRule_Click(object sender, EventArgs e)
        {
            if (isInitilializing == true)
                return;

            // Tag must hold a boxed byte; unboxing with (byte) throws InvalidCastException if the
            // Tag was stored as an int or any other type.
            byte id = (byte)((Control)sender).Tag;
            showEditDialog(ref lblRule[id], (byte)(id + 1));
            isModified = true;
        }

        /// <summary>
        /// A polarity change needs no layout work, so these two handlers only flag the form as
        /// changed.
        /// </summary>
        private void cbCtrlPolA_SelectedIndexChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void cbCtrlPolB_SelectedIndexChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        /// <summary>
        /// Shows or hides the control-type row of output i. The B combo is reset to index 0 and
        /// hidden whenever A is "Logic Rule" or "-", even when v is true. SelectedItem must be
        /// non-null, or ToString throws.
        /// </summary>
        private void showHideOnOff(int i, bool v)
        {
            lblCtrlType[i].Visible = v;
            cbCtrlTypeA[i].Visible = v;     
            // The localized phrase is trimmed but the item text is not, so an item with
            // surrounding spaces will not match.
            if ((cbCtrlTypeA[i].SelectedItem.ToString() == languages.getPharase("logicRule", "Logic Rule").Trim()) || (cbCtrlTypeA[i].SelectedItem.ToString() == "-"))
            {
                cbCtrlTypeB[i].SelectedIndex = 0;
                cbCtrlTypeB[i].Visible = false;
            }
            else
                cbCtrlTypeB[i].Visible = v;

            // The rule label appears only when the row is being shown and A is "Logic Rule".
            // Hiding the row always hides the label.
            if ((v == true)  &&  (cbCtrlTypeA[i].SelectedItem.ToString() == languages.getPharase("logicRule", "Logic Rule").Trim()))
                lblRule[i].Visible = true;
            else
                lblRule[i].Visible = false;
        }

        /// <summary>
        /// The selector and polarity labels are shared by the A and B columns. They stay visible
        /// while either column is visible, as recorded in isCtrlAVisible and isCtrlBVisible.
        /// </summary>
        private void showHidePolSelLabel(int i)
        {
            if ((isCtrlAVisible[i] == true)  ||  (isCtrlBVisible[i] == true))
            {
                lblCtrlSel[i].Visible = true;
                lblCtrlPol[i].Visible = true;
            }
            else
            {
                lblCtrlSel[i].Visible = false;
                lblCtrlPol[i].Visible = false;
            }
        }

        /// <summary>
        /// The flag is stored before showHidePolSelLabel runs so that the shared labels see the new
        /// state. Hiding A leaves the labels up if B is still shown.
        /// </summary>
        private void showHidePolSelA(int i, bool v)
        {
            cbCtrlSelA[i].Visible = v;
            cbCtrlPolA[i].Visible = v;
            isCtrlAVisible[i] = v;
            showHidePolSelLabel(i);
        }

        private void showHidePolSelB(int i, bool v)
        {
            cbCtrlSelB[i].Visible = v;
            cbCtrlPolB[i].Visible = v;
            isCtrlBVisible[i] = v;
            showHidePolSelLabel(i);
        }

        /// <summary>
        /// These three helpers each toggle the source and polarity pair of one master selector row,
        /// without checking its type combo.
        /// </summary>
        private void showHideMasterSelR(int i, bool v)
        {
            lblMRSrc[i].Visible = v;
            lblMRPol[i].Visible = v;
            cbMRSrc[i].Visible = v;
            cbMRPol[i].Visible = v;
        }

        private void showHideMasterSelM(int i, bool v)
        {
            lblMMSrc[i].Visible = v;
            lblMMPol[i].Visible = v;
            cbMMSrc[i].Visible = v;
            cbMMPol[i].Visible = v;
        }

        private void showHideMasterSelS(int i, bool v)
        {
            lblMSSrc[i].Visible = v;
            lblMSPol[i].Visible = v;
            cbMSSrc[i].Visible = v;
            cbMSPol[i].Visible = v;
        }

        /// <summary>
        /// The type row always follows v. Source and polarity also follow v, except that they stay
        /// hidden while the type is "-". For example, type "-" with v true shows only lblMR,
        /// lblMRType and cbMRType.
        /// </summary>
        private void showHideMR(int i, bool v)
        {
            lblMR[i].Visible = v;
            lblMRType[i].Visible = v;
            cbMRType[i].Visible = v;

            if (cbMRType[i].SelectedItem.ToString() == "-")
            {
                cbMRSrc[i].Visible = false;
                cbMRPol[i].Visible = false;
                lblMRSrc[i].Visible = false;
                lblMRPol[i].Visible = false;
            }
            else
            {
                cbMRSrc[i].Visible = v;
                cbMRPol[i].Visible = v;
                lblMRSrc[i].Visible = v;
                lblMRPol[i].Visible = v;
            }
        }

        /// <summary>
        /// Applies the same rule as showHideMR to the M and S rows, each judged by its own type
        /// combo. lblLine6 and lblLine7 simply follow v.
        /// </summary>
        private void showHideMMS(int i, bool v)
        {
            lblLine6[i].Visible = v;
            lblLine7[i].Visible = v;
            lblMM[i].Visible = v;
            lblMS[i].Visible = v;
            lblMSType[i].Visible = v;
            lblMMType[i].Visible = v;
            cbMMType[i].Visible = v;
            cbMSType[i].Visible = v;

            // M and S are checked independently, so one pair can be visible while the other stays
            // hidden.
            if (cbMMType[i].SelectedItem.ToString() == "-")
            {
                lblMMSrc[i].Visible = false;
                lblMMPol[i].Visible = false;
                cbMMSrc[i].Visible = false;
                cbMMPol[i].Visible = false;
            }
            else
            {
                lblMMSrc[i].Visible = v;
                lblMMPol[i].Visible = v;
                cbMMSrc[i].Visible = v;
                cbMMPol[i].Visible = v;
            }

            if (cbMSType[i].SelectedItem.ToString() == "-")
            {
                lblMSSrc[i].Visible = false;
                lblMSPol[i].Visible = false;
                cbMSSrc[i].Visible = false;
                cbMSPol[i].Visible = false;
            }
            else
            {
                lblMSSrc[i].Visible = v;
                lblMSPol[i].Visible = v;
                cbMSSrc[i].Visible = v;
                cbMSPol[i].Visible = v;
            }
        }

        /// <summary>
        /// lblPre, lblPost, txtPre and txtPost are shared by every function and are only
        /// repositioned per function. BringToFront puts the two toggle combos above sibling
        /// controls in the z-order so they are not covered.
        /// </summary>
        private void showHideTog(int i, bool v)
        {
            lblTogEdge[i].Visible = v;
            lblTogAfterPower[i].Visible = v;
            lblPre[i].Visible = v;
            lblPost[i].Visible = v;
            cbTogEdge[i].Visible = v;
            cbTogEdge[i].BringToFront();
            cbTogAfterPower[i].Visible = v;
            cbTogAfterPower[i].BringToFront();
            txtPre[i].Visible = v;
            txtPost[i].Visible = v;
        }

        /// <summary>
        /// Handles only the duration fields. The caller shows the timer's pre-warning and extension
        /// combos itself.
        /// </summary>
        private void showHideTimer(int i, bool v)
        {
            lblPre[i].Visible = v;
            lblPost[i].Visible = v;
            txtPre[i].Visible = v;
            txtPost[i].Visible = v;
        }

        /// <summary>
        /// The second input row is shown only in "2 Buttons" mode, and the first input's caption
        /// changes to match the mode. Unlike showHideOnOff, this comparison does not trim the
        /// phrase.
        /// </summary>
        private void showHideSht(int i, bool v)
        {
            lblShtType[i].Visible = v;
            cbShtType[i].Visible = v;
            lblShtCtrl[i].Visible = v;
            cbShtCtrl[i].Visible = v;
            lblShtIn1[i].Visible = v;
            cbShtIn1[i].Visible = v;
            lblPre[i].Visible = v;
            lblPost[i].Visible = v;
            txtPre[i].Visible = v;
            txtPost[i].Visible = v;

            if (cbShtCtrl[i].SelectedItem.ToString() == languages.getPharase("twoButtons", "2 Buttons"))
            {
                lblShtIn2[i].Visible = v;
                cbShtIn2[i].Visible = v;
                lblShtIn1[i].Text = languages.getPharase("upButton", "Up Button");
            }
            else
            {
                lblShtIn2[i].Visible = false;
                cbShtIn2[i].Visible = false;
                lblShtIn1[i].Text = languages.getPharase("upDownButton", "Up/Down Button");
            }
        }

        /// <summary>
        /// Uses the same button-input logic as showHideSht, but without the shutter type row or the
        /// duration fields.
        /// </summary>
        private void showHideDim(int i, bool v)
        {
            lblShtCtrl[i].Visible = v;
            cbShtCtrl[i].Visible = v;
            lblShtIn1[i].Visible = v;
            cbShtIn1[i].Visible = v;

            if (cbShtCtrl[i].SelectedItem.ToString() == languages.getPharase("twoButtons", "2 Buttons"))
            {
                lblShtIn2[i].Visible = v;
                cbShtIn2[i].Visible = v;
                lblShtIn1[i].Text = languages.getPharase("upButton", "Up Button");
            }
            else
            {
                lblShtIn2[i].Visible = false;
                cbShtIn2[i].Visible = false;
                lblShtIn1[i].Text = languages.getPharase("upDownButton", "Up/Down Button");
            }
        }

        /// <summary>
        /// Repeats the mode logic of showHideSht with visibility forced to true, so switching modes
        /// updates the second input and the first input's caption at once.
        /// </summary>
        private void cbShtCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte id = (byte)((Control)sender).Tag;

            if (cbShtCtrl[id].SelectedItem.ToString() == languages.getPharase("twoButtons", "2 Buttons"))
            {
                lblShtIn2[id].Visible = true;
                lblShtIn1[id].Text = languages.getPharase("upButton", "Up Button");
                cbShtIn2[id].Visible = true;
            }
            else
            {
                lblShtIn2[id].Visible = false;
                lblShtIn1[id].Text = languages.getPharase("upDownButton", "Up/Down Button");
                cbShtIn2[id].Visible = false;
            }

            isModified = true;
        }

        /// <summary>
        /// A duration of "0" is how a disabled pre-warning is stored. The timer branch of
        /// cbFunction_SelectedIndexChanged reads txtPost back as 0 to select the disabled entry.
        /// </summary>
        private void cbPreWarn_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte id = (byte)((Control)sender).Tag;

            if (cbPreWarn[id].SelectedItem.ToString() == languages.getPharase("disabled", "Disabled"))
            {
                lblPost[id].Visible = false;
                txtPost[id].Visible = false;
                txtPost[id].Text = "0";
            }
            else
            {
                lblPost[id].Visible = true;
                txtPost[id].Visible = true;

                // Switching the warning back on gives a 30 s default only when the stored value is
                // 0. int.Parse expects txtPost to hold an integer and throws FormatException
                // otherwise.
                if (int.Parse(txtPost[id].Text) == 0)
                    txtPost[id].Text = "30";
            }

            isModified = true;
        }

        /// <summary>
        /// Only "2 Buttons" mode needs distinct inputs, so this check is skipped in one-button
        /// mode. e.Cancel keeps focus on the combo. ErrorProvider.Clear removes every error the
        /// provider shows on the form, not just this one.
        /// </summary>
        private void cbShtIn1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            byte id = (byte)((Control)sender).Tag;

            if ((cbShtCtrl[id].SelectedItem.ToString() == languages.getPharase("twoButtons", "2 Buttons")) && (cbShtIn2[id].SelectedIndex == cbShtIn1[id].SelectedIndex))
            {
                e.Cancel = true;
                errorProvider.SetError(cbShtIn1[id], languages.getPharase("downButtonWarning", "Down Button already using this input!"));
            }
            else
                errorProvider.Clear();

            isModified = true;
        }

        /// <summary>
        /// This check has no mode test. The second input combo is made visible only in "2 Buttons"
        /// mode, by showHideSht, showHideDim and cbShtCtrl_SelectedIndexChanged.
        /// </summary>
        private void cbShtIn2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            byte id = (byte)((Control)sender).Tag;

            if (cbShtIn2[id].SelectedIndex == cbShtIn1[id].SelectedIndex)
            {
                e.Cancel = true;
                errorProvider.SetError(cbShtIn2[id], languages.getPharase("upButtonWarning", "Up Button already using this input!"));
            }
            else
                errorProvider.Clear();

            isModified = true;
        }

        /// <summary>
        /// The first two tab pages are not per-output pages: page 2 + i belongs to output i, so
        /// there are TabPages.Count - 2 outputs. The first pass marks every output page Disabled
        /// with function N/A. The second pass enables the pages in use.
        /// </summary>
        private void hideShowTab()
        {
            byte i;
            for (i = 0; i < tcOutputConfig.TabPages.Count - 2; i++)
            {
                tcOutputConfig.TabPages[2 + i].Tag = languages.getPharase("disabled", "Disabled");
                // Output captions are numbered from 1 while the arrays are indexed from 0.
                lblOut[i].Text = (i + 1).ToString();
                lblFunc[i].Text = languages.getPharase("nA", "N/A");
            }

            byte j;
            for (j = 0; j < tcOutputConfig.TabPages.Count - 2; j++)
            {
                lblFunc[j].Text = cbFunction[j].SelectedItem.ToString();

                // A shutter claims the outputs after it. A two-output shutter (type index 0) skips
                // j+1, and a four-output shutter skips j+1 to j+3. The skipped outputs get a blank
                // function caption and keep the Disabled tag from the first pass.
                if (cbFunction[j].SelectedItem.ToString() == languages.getPharase("shutter", "Shutter"))
                {
                    // Four-output shutters are allowed only on indices that are multiples of 4 and
                    // not equal to Count - 4. With 14 pages that is j = 0, 4 or 8: j = 8 claims 8
                    // to 11, while j = 10 is forced to index 0 and its combo is disabled.
                    if ((j == tcOutputConfig.TabPages.Count - 4) || (j % 4 == 1) || (j % 4 == 2) || (j % 4 == 3))
                    {
                        cbShtType[j].SelectedIndex = 0;
                        cbShtType[j].Enabled = false;
                    }
                    else
                        cbShtType[j].Enabled = true;

                    tcOutputConfig.TabPages[2 + j].Tag = languages.getPharase("enabled", "Enabled");
                    
                    if (cbShtType[j].SelectedIndex == 0)
                    {
                        lblFunc[j + 1].Text = "";
                        // Advancing j here, plus the loop's own j++, steps past the claimed
                        // outputs. For example, a four-output shutter at j = 4 leaves j = 7, and
                        // the next pass handles j = 8.
                        j = (byte)(j + 1);
                    }
                    else
                    {
                        lblFunc[j + 1].Text = "";
                        lblFunc[j + 2].Text = "";
                        lblFunc[j + 3].Text = "";
                        j = (byte)(j + 3);
                    }
                }
                else
                {
                    // For these model names, the output whose page is the last tab (Count - 1 == j
                    // + 2) stays Disabled even with a function chosen. With 14 pages that is j =
                    // 11.
                    if ((modelName == "EIO8S") || (modelName == "EIO12S") || (modelName == "EEF012"))
                    {
                        if (tcOutputConfig.TabPages.Count - 1 == j + 2)
                        {
                            tcOutputConfig.TabPages[2 + j].Tag = languages.getPharase("disabled", "Disabled");
                            continue;
                        }
                    }

                    tcOutputConfig.TabPages[2 + j].Tag = languages.getPharase("enabled", "Enabled");
                }
            }

            // Forces a repaint of the tab control after its page tags change.
            tcOutputConfig.Refresh();
        }

        /// <summary>
        /// Switching between two- and four-output shutters changes which outputs are claimed, so
        /// the tab tags are recomputed.
        /// </summary>
        private void cbShtType_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshPlsConfigure();
            hideShowTab();
            isModified = true;
        }

        private void cbTogEdge_SelectedIndexChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void cbTogAfterPower_SelectedIndexChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        /// <summary>
        /// Lays out the control-type block from a vertical offset: the type row at offset, the
        /// selector row at offset + 35 and the polarity row at offset + 70. Labels sit 3 px below
        /// their combos. Column A is at x = 157 and column B at x = 298. For example, offset 65
        /// puts the rows at y = 65, 100 and 135.
        /// </summary>
        private void shiftControls(int i, int offset)
        {
            lblCtrlType[i].Location = new Point(18, offset + 3);
            cbCtrlTypeA[i].Location = new Point(157, offset);
            cbCtrlTypeB[i].Location = new Point(298, offset);

            // The rule label takes the selector row's A position because the rule replaces the
            // selector when the type is "Logic Rule".
            lblRule[i].Location = new Point(157, offset + 35);

            lblCtrlSel[i].Location = new Point(18, offset + 38);
            cbCtrlSelA[i].Location = new Point(157, offset + 35);
            cbCtrlSelB[i].Location = new Point(298, offset + 35);

            lblCtrlPol[i].Location = new Point(18, offset + 73);
            cbCtrlPolA[i].Location = new Point(157, offset + 70);
            cbCtrlPolB[i].Location = new Point(298, offset + 70);
        }

        private void cbFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInitilializing == true)
                return;

            byte id = (byte)((Control)sender).Tag;
            // Clears any earlier warning on this combo before the new choice is judged.
            errorProvider.SetError(cbFunction[id], "");

            // A shutter may start only on an even index, which is output 1, 3, 5 and so on.
            // Restoring lastFunction raises this handler again, which rebuilds the output for its
            // earlier function, and then this call returns.
            if ((cbFunction[id].SelectedItem.ToString() == languages.getPharase("shutter", "Shutter")) && (id % 2 == 1))
            {
                cbFunction[id].SelectedIndex = lastFunction[id];
                errorProvider.SetError(this.cbFunction[id], languages.getPharase("functionWarning", "Function only available on output 1-3-5-7-9-11"));
                return;
            }

            // lastShutter holds how many outputs this one claimed as a shutter (2 or 4). Each
            // claimed neighbour goes to 1 and then to 0, so a SelectedIndexChanged is raised even
            // if it was already at 0 and its own handler resets its controls.
            if (lastShutter[id] == 2)
            {
                if (cbFunction[id + 1].SelectedIndex == 0)
                    cbFunction[id + 1].SelectedIndex = 1;

                cbFunction[id + 1].SelectedIndex = 0;
            }
            else if (lastShutter[id] == 4)
            {
                if (cbFunction[id + 1].SelectedIndex == 0)
                    cbFunction[id + 1].SelectedIndex = 1;

                cbFunction[id + 1].SelectedIndex = 0;

                if (cbFunction[id + 2].SelectedIndex == 0)
                    cbFunction[id + 2].SelectedIndex = 1;

                cbFunction[id + 2].SelectedIndex = 0;

                if (cbFunction[id + 3].SelectedIndex == 0)
                    cbFunction[id + 3].SelectedIndex = 1;

                cbFunction[id + 3].SelectedIndex = 0;
            }

            // Stored so that a rejected shutter choice can be rolled back to this index.
            lastFunction[id] = cbFunction[id].SelectedIndex;
            // Hides every group for this output so each branch below starts from a blank layout
            // and shows only what its function needs.
            showHideOnOff(id, false);
            showHideMR(id, false);
            showHideMMS(id, false);
            showHidePolSelA(id, false);
            showHidePolSelB(id, false);
            showHideTog(id, false);
            showHideSht(id, false);
            lblRule[id].Visible = false;
            lblDimWarning[id].Visible = false;
            tcOutputConfig.TabPages[2 + id].Tag = languages.getPharase("enabled", "Enabled");
            getDimCtrl(id).Visible = false;

            lblLine1[id].Visible = false;
            lblLine2[id].Visible = false;
            lblLine3[id].Visible = false;
            lblLine4[id].Visible = false;
            lblLine5[id].Visible = false;
            lblAnd3[id].Visible = false;
            lblAnd5[id].Visible = false;
            lblPreWarn[id].Visible = false;
            cbPreWarn[id].Visible = false;
            lblExtLimit[id].Visible = false;
            cbExtLimit[id].Visible = false;
            lblFunc[id].Text = languages.getPharase("nA", "N/A");
            lblCtrlType[id].Text = languages.getPharase("controlType", "Control Type");
            // Cleared here and set again only by the shutter branch, so leaving the shutter
            // function releases nothing twice.
            lastShutter[id] = 0;

            // panelDim and dimInternal2 are single shared controls, not per-output slots. Choosing
            // "Not Used" on any output hides them, and choosing "Internal Dimmer" shows them.
            if (cbFunction[id].SelectedItem.ToString() == languages.getPharase("notUsed", "Not Used"))
            {
                panelDim.Visible = false;
                dimInternal2.Visible = false;
            }
            else if (cbFunction[id].SelectedItem.ToString() == languages.getPharase("onOff", "On/Off"))
            {
                // With offset 65 the control block ends at y = 135, so the delay fields are placed
                // just below it at y = 205 and 240.
                shiftControls(id, 65);
                showHideOnOff(id, true);
                showHideMR(id, true);
                lblPre[id].Visible = true;
                lblPost[id].Visible = true;
                txtPre[id].Visible = true;
                txtPost[id].Visible = true;
                lblPre[id].Text = languages.getPharase("engagingDelay", "Engaging Delay (s)");
                lblPost[id].Text = languages.getPharase("releaseDelay", "Release Delay (s)");

                lblPre[id].Location = new Point(18, 208);
                txtPre[id].Location = new Point(157, 205);
                lblPost[id].Location = new Point(18, 243);
                txtPost[id].Location = new Point(157, 240);

                // When isStartup is false the change comes from the user, so fresh defaults
                // replace the fields. At startup the loaded values are kept.
                if (isStartup == false)
                {
                    cbCtrlSelA[id].SelectedIndex = 0;
                    txtPre[id].Text = "0";
                    txtPost[id].Text = "0";
                    lblRule[id].Text = "";
                }

                lblLine1[id].Visible = true;
                lblLine4[id].Visible = true;
            }
            else if (cbFunction[id].SelectedItem.ToString() == languages.getPharase("timer", "Timer"))
            {
                // The timer reuses txtPre as the duration (default 180 s) and txtPost as the
                // pre-warning duration. txtPost moves down to y = 310, below the pre-warning
                // combo.
                shiftControls(id, 65);
                showHideOnOff(id, true);
                showHideMR(id, true);
                showHideTimer(id, true);
                
                lblPre[id].Location = new Point(18, 208);
                txtPre[id].Location = new Point(157, 205);

                if (isStartup == false)
                {
                    txtPre[id].Text = "180";
                    txtPost[id].Text = "0";
                    lblRule[id].Text = "";
                }

                lblPre[id].Text = languages.getPharase("timerDuration", "Timer Duration (s)");
                lblPost[id].Text = languages.getPharase("preWarningDuration", "Pre Warning Dur. (s)");
                lblPost[id].Location = new Point(18, 313);
                txtPost[id].Location = new Point(157, 310);

                lblPreWarn[id].Visible = true;
                cbPreWarn[id].Visible = true;
                // The pre-warning choice is derived from the stored value. For example, a new
                // timer has txtPost "0", so the combo selects index 0 and the duration field is
                // hidden. Any non-zero value selects index 1.
                if (int.Parse(txtPost[id].Text) == 0)
                {
                    cbPreWarn[id].SelectedIndex = 0;
                    lblPost[id].Visible = false;
                    txtPost[id].Visible = false;
                }
                else
                    cbPreWarn[id].SelectedIndex = 1;

                lblExtLimit[id].Visible = true;
                cbExtLimit[id].Visible = true;

                lblLine1[id].Visible = true;
                lblLine4[id].Visible = true;
            }
            else if (cbFunction[id].SelectedItem.ToString() == languages.getPharase("toggle", "Toggle"))
            {
                // The toggle uses offset 135 to make room above the control block, and its delays
                // sit at y = 275 and 310.
                shiftControls(id, 135);
                showHideOnOff(id, true);
                showHideMR(id, true);
                showHideMMS(id, true);
                showHideTog(id, true);

                lblPre[id].Text = languages.getPharase("engagingDelay", "Engaging Delay (s)");
                lblPost[id].Text = languages.getPharase("releaseDelay", "Release Delay (s)");

                lblPre[id].Location = new Point(18, 278);
                txtPre[id].Location = new Point(157, 275);
                lblPost[id].Location = new Point(18, 313);
                txtPost[id].Location = new Point(157, 310);

                if (isStartup == false)
                {
                    txtPre[id].Text = "0";
                    txtPost[id].Text = "0";
                    lblRule[id].Text = "";
                }

                lblLine1[id].Visible = true;
                lblLine2[id].Visible = true;
                lblLine5[id].Visible = true;
            }
            else if (cbFunction[id].SelectedItem.ToString() == languages.getPharase("shutter", "Shutter"))
            {
                lblPre[id].Location = new Point(18, 208);
                txtPre[id].Location = new Point(157, 205);
                lblPost[id].Location = new Point(18, 243);
                txtPost[id].Location = new Point(157, 240);

                lblPre[id].Text = languages.getPharase("upDuration", "Up Duration (s)");
                lblPost[id].Text = languages.getPharase("downDuration", "Down Duration (s)");

                shiftControls(id, 275);
                lblShtCtrl[id].Location = new Point(18, 103);
                cbShtCtrl[id].Location = new Point(157, 100);
                lblShtIn1[id].Location = new Point(18, 138);
                cbShtIn1[id].Location = new Point(157, 135);
                lblShtIn2[id].Location = new Point(18, 173);
                cbShtIn2[id].Location = new Point(157, 170);

                showHideOnOff(id, true);
                showHideSht(id, true);
                
                // Claims the next output, plus two more when cbShtType is at index 1, by setting
                // their functions to index 0. lastShutter records the count so that a later change
                // can release them.
                cbFunction[id + 1].SelectedIndex = 0;
                lastShutter[id] = 2;

                if (cbShtType[id].SelectedIndex == 1)
                {
                    lastShutter[id] = 4;
                    cbFunction[id + 2].SelectedIndex = 0;
                    cbFunction[id + 3].SelectedIndex = 0;
                }

                if (isStartup == false)
                {
                    txtPre[id].Text = "120";
                    txtPost[id].Text = "120";
                    lblRule[id].Text = "";
                }

                lblLine1[id].Visible = true;
                lblLine2[id].Visible = true;
                lblLine4[id].Visible = true;
                lblLine5[id].Visible = true;
                lblAnd5[id].Visible = true;
                // For the shutter and both dimmers, the type row is captioned as an enabling
                // condition.
                lblCtrlType[id].Text = languages.getPharase("enablingCondition", "Enabling Condition");

            }
            else if (cbFunction[id].SelectedItem.ToString() == languages.getPharase("externalDimmer", "External Dimmer"))
            {
                // The external dimmer reuses the shutter button-input rows at y = 65, 100 and 135
                // for its buttons, and places the control block at offset 170.
                getDimCtrl(id).Visible = true;
                lblDimWarning[id].Visible = true;

                lblShtCtrl[id].Location = new Point(18, 68);
                cbShtCtrl[id].Location = new Point(157, 65);
                lblShtIn1[id].Location = new Point(18, 100);
                cbShtIn1[id].Location = new Point(157, 100);
                lblShtIn2[id].Location = new Point(18, 138);
                cbShtIn2[id].Location = new Point(157, 135);

                shiftControls(id, 170);
                showHideOnOff(id, true);
                showHideMR(id, true);
                showHideMMS(id, true);
                showHideDim(id, true);

                if (isStartup == false)
                {
                    lblRule[id].Text = "";
                }

                lblLine1[id].Visible = true;
                lblLine3[id].Visible = true;
                lblAnd3[id].Visible = true;
                lblCtrlType[id].Text = languages.getPharase("enablingCondition", "Enabling Condition");
            }
            else if (cbFunction[id].SelectedItem.ToString() == languages.getPharase("internalDimmer", "Internal Dimmer"))
            {
                getDimCtrl(id).Visible = true;
                lblDimWarning[id].Visible = true;
                panelDim.Visible = true;
                dimInternal2.Visible = true;

                lblShtCtrl[id].Location = new Point(18, 68);
                cbShtCtrl[id].Location = new Point(157, 65);
                lblShtIn1[id].Location = new Point(18, 100);
                cbShtIn1[id].Location = new Point(157, 100);
                lblShtIn2[id].Location = new Point(18, 138);
                cbShtIn2[id].Location = new Point(157, 135);

                shiftControls(id, 170);
                showHideOnOff(id, true);
                showHideMR(id, true);
                showHideMMS(id, true);
                showHideDim(id, true);

                if (isStartup == false)
                {
                    // These speed, mode and sequence combos are shared by the whole form, so a
                    // user choice of internal dimmer on any output resets them.
                    cbUpSpeed.SelectedIndex = 0;
                    cbDownSpeed.SelectedIndex = 0;
                    cbRelSpeed.SelectedIndex = 3;
                    cbDoublePress.SelectedIndex = 1;
                    cbDimModeSel.SelectedIndex = 0;
                    cbSpecialSeq.SelectedIndex = 0;
                    lblRule[id].Text = "";
                }

                // The warning shown at the top of this branch ends hidden here, so only the
                // external dimmer leaves lblDimWarning visible.
                lblDimWarning[id].Visible = false;
                lblLine1[id].Visible = true;
                lblLine3[id].Visible = true;
                lblAnd3[id].Visible = true;
                lblCtrlType[id].Text = languages.getPharase("enablingCondition", "Enabling Condition");
            }

            // Common defaults for a user-driven change, applied to every function including "Not
            // Used". The shutter and dimmers start with control type index 0, and the other
            // functions start with index 1.
            if (isStartup == false)
            {
                cbMRType[id].SelectedIndex = 0;
                cbMMType[id].SelectedIndex = 0;
                cbMSType[id].SelectedIndex = 0;

                if ((cbFunction[id].SelectedItem.ToString() == languages.getPharase("shutter", "Shutter")) ||
                     (cbFunction[id].SelectedItem.ToString() == languages.getPharase("internalDimmer", "Internal Dimmer")) ||
                     (cbFunction[id].SelectedItem.ToString() == languages.getPharase("externalDimmer", "External Dimmer")))
                    cbCtrlTypeA[id].SelectedIndex = 0;
                else
                    cbCtrlTypeA[id].SelectedIndex = 1;

                cbCtrlSelA[id].SelectedIndex = 0;
                cbCtrlPolA[id].SelectedIndex = 0;
                cbCtrlTypeB[id].SelectedIndex = 0;
                cbTogAfterPower[id].SelectedIndex = 1;
                cbExtLimit[id].SelectedIndex = 0;
            } //end if

            // Tags are recomputed for all outputs because this change may have claimed or released
            // neighbours.
            hideShowTab();
            refreshPlsConfigure();

            // Passing the same sender gives the nested handlers the same Tag id. cbCtrlTypeA's
            // handler may also call the B handler itself.
            if (cbFunction[id].SelectedItem.ToString() != languages.getPharase("notUsed", "Not Used"))
            {
                cbCtrlTypeA_SelectedIndexChanged(sender, e);
                cbCtrlTypeB_SelectedIndexChanged(sender, e);
            }

            isModified = true;
        }

        /// <summary>
        /// Fills the combo with 12 entries, from t + "1" to t + "12", and selects the first. For
        /// example, "IN" gives IN1 to IN12. Any earlier selection is lost.
        /// </summary>
        private void fill(ref ComboBox c, String t)
        {
            byte i;

            c.Items.Clear();
            for (i = 1; i <= 12; i++)
                c.Items.Add(t + i.ToString());

            c.SelectedIndex = 0;
        }

        /// <summary>
        /// Picks the selector prefix from the control type. Other types, such as "Logic Rule" or
        /// "-", leave the selector's items unchanged.
        /// </summary>
        private void executeCtrl(ref ComboBox cCtrl, ref ComboBox cSel)
        {
            if (cCtrl.SelectedItem.ToString() == languages.getPharase("input", "Input"))
                fill(ref cSel, "IN");
            else if (cCtrl.SelectedItem.ToString() == languages.getPharase("outputStatus", "Output Status"))
                fill(ref cSel, "OUT");
            else if (cCtrl.SelectedItem.ToString() == languages.getPharase("virtualInput", "Virtual Input"))
                fill(ref cSel, "VIN");
        }

        /// <summary>
        /// Checks run in order: non-numeric text, then a range of 1 to 65535 for function index 2
        /// or 4, then 0 to 65535, then for index 2 the rule that txtPost must be below txtPre. For
        /// example, pre 180 and post 180 is rejected. e.Cancel keeps focus in the field.
        /// </summary>
        private void txtPre_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            byte id = (byte)((Control)sender).Tag;
            string s = ((Control)sender).Text;
            int result;            

            if (!int.TryParse(s, out result))
            {
                errorProvider.SetError((Control)sender, languages.getPharase("warning0to65535", "Please enter a numeric value. between 0...65535"));
                e.Cancel = true;
            }
            else if (((cbFunction[id].SelectedIndex == 4) || (cbFunction[id].SelectedIndex == 2)) && ((int.Parse(s) < 1) || (int.Parse(s) > 65535)))
            {
                errorProvider.SetError((Control)sender, languages.getPharase("warning1to65535", "Please enter a numeric value. between 1...65535"));
                e.Cancel = true;
            }
            else if ((int.Parse(s) < 0) || (int.Parse(s) > 65535))
            {
                errorProvider.SetError((Control)sender, languages.getPharase("warning0to65535", "Please enter a numeric value. between 0...65535"));
                e.Cancel = true;
            }
            else if ((cbFunction[id].SelectedIndex == 2) && (int.Parse(txtPost[id].Text) >= int.Parse(txtPre[id].Text)))
            {
                errorProvider.SetError((Control)sender, languages.getPharase("warningPreWarning", "The \"Pre Warning Dur.\" value must be smaller than the \"Timer Duration\" value"));
                e.Cancel = true;
            }
            else
                errorProvider.SetError((Control)sender, "");

            isModified = true;
        }

        /// <summary>
        /// Mirrors txtPre_Validating, except that only function index 4 needs at least 1 here.
        /// Index 2 accepts 0, which stands for a disabled pre-warning. For example, post 30 with
        /// pre 180 passes.
        /// </summary>
        private void txtPost_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            byte id = (byte)((Control)sender).Tag;
            string s = ((Control)sender).Text;
            int result;

            if (!int.TryParse(s, out result))
            {
                errorProvider.SetError((Control)sender, languages.getPharase("warning0to65535", "Please enter a numeric value. between 0...65535"));
                e.Cancel = true;
            }
            else if ((cbFunction[id].SelectedIndex == 4) && ((int.Parse(s) < 1) || (int.Parse(s) > 65535)))
            {
                errorProvider.SetError((Control)sender, languages.getPharase("warning1to65535", "Please enter a numeric value. between 1...65535"));
                e.Cancel = true;
            }
            else if ((int.Parse(s) < 0) || (int.Parse(s) > 65535))
            {
                errorProvider.SetError((Control)sender, languages.getPharase("warning0to65535", "Please enter a numeric value. between 0...65535"));
                e.Cancel = true;
            }
            else if ((cbFunction[id].SelectedIndex == 2) && (int.Parse(txtPost[id].Text) >= int.Parse(txtPre[id].Text)))
            {
                errorProvider.SetError((Control)sender, languages.getPharase("warningPreWarning", "The \"Pre Warning Dur.\" value must be smaller than the \"Timer Duration\" value"));
                e.Cancel = true;
            }
            else
                errorProvider.SetError((Control)sender, "");

            isModified = true;
        }

        /// <summary>
        /// isCtrBUpdating stays true for the whole handler, including the nested call to
        /// cbCtrlTypeB_SelectedIndexChanged, and is cleared at the end.
        /// </summary>
        private void cbCtrlTypeA_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInitilializing == true)
                return;

            isCtrBUpdating = true;
            
            byte id = (byte)((Control)sender).Tag;

            // The A selector and polarity are hidden for an unused output, for a logic rule, and
            // for "-".
            if ((cbFunction[id].SelectedItem.ToString() == languages.getPharase("notUsed", "Not Used")) || (cbCtrlTypeA[id].SelectedItem.ToString() == languages.getPharase("logicRule", "Logic Rule")) || (cbCtrlTypeA[id].SelectedItem.ToString() == "-"))
                showHidePolSelA(id, false);
            else
                showHidePolSelA(id, true);
            
            // Reloads the selector list for the chosen type, which also resets it to the first
            // entry.
            executeCtrl(ref cbCtrlTypeA[id], ref cbCtrlSelA[id]);

            // && binds tighter than ||, so this reads as (not startup and A hidden) or "Logic
            // Rule" or "-". In that case B is reset and hidden, and column A widens to 270 so that
            // it spans the B column starting at x = 298.
            if ((isStartup == false) && (cbCtrlTypeA[id].Visible == false) || 
                (cbCtrlTypeA[id].SelectedItem.ToString() == languages.getPharase("logicRule", "Logic Rule")) || (cbCtrlTypeA[id].SelectedItem.ToString() == "-"))
            {
                cbCtrlTypeB[id].SelectedIndex = 0;
                cbCtrlTypeB[id].Visible = false;
                cbCtrlTypeA[id].Width = 270;
                cbCtrlSelA[id].Width = 270;
                cbCtrlPolA[id].Width = 270;
            }
            else
            {            
                // Otherwise A narrows to 135 to share the row with B. B is shown unless the type
                // is "Logic Rule" or the output is "Not Used". For example, choosing "Input" for
                // an On/Off output shows both columns.
                if ((cbCtrlTypeA[id].SelectedItem.ToString() != languages.getPharase("logicRule", "Logic Rule")) && (cbFunction[id].SelectedItem.ToString() != languages.getPharase("notUsed", "Not Used")))
                    cbCtrlTypeB[id].Visible = true;

                cbCtrlTypeB_SelectedIndexChanged(sender, e);

                cbCtrlTypeA[id].Width = 135;
                cbCtrlSelA[id].Width = 135;
                cbCtrlPolA[id].Width = 135;
            }

            if (cbCtrlTypeA[id].SelectedItem.ToString() == languages.getPharase("logicRule", "Logic Rule"))
                lblRule[id].Visible = true;
            else
                lblRule[id].Visible = false;

            isModified = true;
            isCtrBUpdating = false;
            // Repaints the whole form after the many visibility and width changes above.
            this.Refresh();
        }
    }
}
