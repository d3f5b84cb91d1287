/*
 * Builds the whole output-configuration interface of tcOutputConfig in code, for 13 outputs
 * numbered 0 to 12. For each output it adds a row of bordered summary labels to the first tab page
 * and a full editor of labels, combo boxes, text boxes and rule lines to tab page 2 + index. Every
 * control goes into a field array at that same index. Every combo box and text box, plus two
 * labels, is wired to a frmMain event handler, and most of them carry the output index in Tag so
 * that one handler can serve all 13 outputs. Once an output's controls exist, the showHide methods
 * are called with false to set its starting visibility. After the last output, the
 * isInitilializing flag is cleared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;

#region References
using System.Windows.Forms;
using System.Data;
#endregion

namespace EIO12S
{
    public partial class frmMain : Form
    {
        #region LabelCreation
        /// <summary>
        /// Needs tcOutputConfig to have at least 15 tab pages and every control array used below to
        /// have at least 13 slots, because index i is used for both. A second call would add a
        /// second set of controls to the same pages and overwrite the array slots. The first set
        /// would then stay on the pages with no array reference to it.
        /// </summary>
        private void createConfig()
        {

            // Thirteen passes, one per output, i from 0 to 12. A byte counter is enough because it
            // stops at 13. Array slot i and tab page 2 + i both belong to output i, and each pass
            // builds all of output i's controls before the next output starts.
            for (byte i = 0; i < 13; i++)
            {

            #region TabPage1

                // ROW ON BUTTON
                //******************************************************//

                lblOut[i] = new Label();

                // The summary row shows the zero-based index itself, so the first row reads 0 and
                // the last row reads 12.
                lblOut[i].Text = i.ToString();

                // Rows are 30 pixels apart. Row i sits at y 65 + 30i, so i = 4 gives 185 and the
                // last row, i = 12, gives 425. This label sits 2 pixels lower than the other cells
                // of its row, which start at 63 + 30i.
                lblOut[i].Location = new Point(5, 65 + (i * 30));

                lblOut[i].Size = new Size(25, 20);

                // Every font built in this method passes the same final gdiCharSet byte, 162;
                // copying this constructor keeps new controls matching. Summary-row controls use
                // 10 points and editor-page controls use 12.
                lblOut[i].Font = new System.Drawing.Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

                // TabPages[0] holds the summary grid: one row per output, with every control of
                // row i placed by the same 30-pixel step.
                tcOutputConfig.TabPages[0].Controls.Add(lblOut[i]);

                // SendToBack is called on this row's controls in the order they are created. A
                // control sent back later therefore ends up behind the controls sent back earlier
                // in the same row.
                lblOut[i].SendToBack();

                //******************************************************//

                // FUNCTION
                //******************************************************//

                lblFunc[i] = new Label();

                // Starts empty, and nothing in this method gives it text. It spans x 35 to 155,
                // just left of the first summary divider at x 160.
                lblFunc[i].Text = "";

                lblFunc[i].Location = new Point(35, 63 + (i * 30));

                lblFunc[i].BackColor = Color.WhiteSmoke;

                lblFunc[i].BorderStyle = BorderStyle.FixedSingle;

                lblFunc[i].Size = new Size(120, 20);

                lblFunc[i].Font = new System.Drawing.Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

                tcOutputConfig.TabPages[0].Controls.Add(lblFunc[i]);

                lblFunc[i].SendToBack();

                //******************************************************//
                //************************************************************//

                // Please Configure the port
                //************************************************************//

                lblPlsConfigure[i] = new Label();

                // Like every caption in this method, the text comes from languages.getPharase,
                // called with a lookup key and an English string. A new caption follows the same
                // two-argument pattern.
                lblPlsConfigure[i].Text = languages.getPharase("configurePort", "Please configure the output");

                // This label spans x 160 to 460, the same band as the summary cells from
                // lblGVLine1 (x 160) to authSF (which ends at x 455). When shown, it and those
                // cells occupy the same area.
                lblPlsConfigure[i].Location = new Point(160, 63 + (i * 30));

                lblPlsConfigure[i].BackColor = Color.Transparent;

                lblPlsConfigure[i].Size = new Size(300, 20);

                // Hidden at creation. Until it is shown, the row displays the summary cells that
                // lie in the same band.
                lblPlsConfigure[i].Visible = false;

                lblPlsConfigure[i].Font = new System.Drawing.Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

                tcOutputConfig.TabPages[0].Controls.Add(lblPlsConfigure[i]);

                // This label is sent back before any summary cell of its row exists. ControlLabel1
                // and the cells after it are sent back later, so they end up behind this label.
                lblPlsConfigure[i].SendToBack();

                //************************************************************//

            #endregion

            #region Function

            // Function on all tabpages starting from tabpage 3 that corresponds to OUT1

            lblFuntion[i] = new Label();

            lblFuntion[i].Text = languages.getPharase("function", "Function");

            // Editor-page labels are 412 pixels wide and run under their combo box, which starts
            // at x 157. The BringToFront calls on the combos keep each combo above its label.
            lblFuntion[i].Location = new Point(18, 33);

            lblFuntion[i].Size = new Size(412, 20);

            lblFuntion[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            // Output i's editor lives on TabPages[2 + i]: output 0 on the third page and output 12
            // on the fifteenth. TabPages[1] is not touched here.
            tcOutputConfig.TabPages[2 + i].Controls.Add(lblFuntion[i]);

            // Creation of combobox

            cbFunction[i] = new ComboBox();

            cbFunction[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbFunction[i].FlatStyle = FlatStyle.Flat;

            // Index 0 is "Not Used" for every output, including the last one.
            cbFunction[i].Items.Add(languages.getPharase("notUsed", "Not Used"));

            // Only outputs 0 to 11 get the other five functions. For i = 12 the combo holds just
            // "Not Used", so 0 is its only valid SelectedIndex.
            if (i < 12)

            {
                // Item order fixes the index values: 1 On/Off, 2 Timer, 3 Toggle, 4 Shutter, 5
                // External Dimmer. Any mapping from SelectedIndex to a function depends on this
                // order, so new items belong at the end.
                cbFunction[i].Items.Add(languages.getPharase("onOff", "On/Off"));

                cbFunction[i].Items.Add(languages.getPharase("timer", "Timer"));

                cbFunction[i].Items.Add(languages.getPharase("toggle", "Toggle"));

                cbFunction[i].Items.Add(languages.getPharase("shutter", "Shutter"));

                cbFunction[i].Items.Add(languages.getPharase("externalDimmer", "External Dimmer"));
            }

            // DropDownList stops the user from typing free text, so a selection always comes from
            // the listed items.
            cbFunction[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbFunction[i].Location = new Point(157, 30);

            cbFunction[i].Size = new Size(270, 26);

            // The index is set before the SelectedIndexChanged handler is attached, so this
            // starting choice does not call cbFunction_SelectedIndexChanged. Every other combo
            // here with a SelectedIndexChanged handler follows the same order: index first,
            // handler second.
            cbFunction[i].SelectedIndex = 0;

            cbFunction[i].BackColor = Color.WhiteSmoke;

            // Tag holds i as a boxed byte, because the loop counter is a byte. Code reading it
            // must unbox to byte or use Convert; a direct cast of the object to int throws
            // InvalidCastException.
            cbFunction[i].Tag = i;

            // One handler serves all 13 function combos; sender and its Tag identify which output
            // changed.
            cbFunction[i].SelectedIndexChanged += new EventHandler(cbFunction_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbFunction[i]);

            cbFunction[i].BringToFront();

            lblLine1[i] = new Label();

            // A 200 by 1 black label serves as a horizontal rule at y 60, between the function row
            // (combo at 30) and the next row (combo at 65). lblLine1 through lblLine5 are all
            // created hidden.
            lblLine1[i].Location = new Point(58, 60);

            lblLine1[i].Size = new Size(200, 1);

            lblLine1[i].BackColor = Color.Black;

            lblLine1[i].Visible = false;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblLine1[i]);

            #endregion

            #region Toggle/Lamp

            lblTogEdge[i] = new Label();

            lblTogEdge[i].Text = languages.getPharase("edgeType", "Edge Type");

            lblTogEdge[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            // lblTogEdge and lblShtType both sit at (18, 68), and cbTogEdge and cbShtType both sit
            // at (157, 65). They stack in the same spot, so which pair is visible decides what the
            // second row of the page shows.
            lblTogEdge[i].Location = new Point(18, 68);

            lblTogEdge[i].Size = new Size(412, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblTogEdge[i]);

            // Creation of combobox

            cbTogEdge[i] = new ComboBox();

            cbTogEdge[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbTogEdge[i].FlatStyle = FlatStyle.Flat;

            // Index 0 is rising edge and index 1 is falling edge.
            cbTogEdge[i].Items.Add(languages.getPharase("risingEdge", "Rising Edge"));

            cbTogEdge[i].Items.Add(languages.getPharase("fallingEdge", "Falling Edge"));

            cbTogEdge[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbTogEdge[i].Location = new Point(157, 65);

            cbTogEdge[i].Size = new Size(270, 26);

            cbTogEdge[i].SelectedIndex = 0;

            cbTogEdge[i].BackColor = Color.WhiteSmoke;

            // No Tag is set on cbTogEdge, so Tag stays null on this control, unlike cbFunction.
            cbTogEdge[i].SelectedIndexChanged += new EventHandler(cbTogEdge_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbTogEdge[i]);

            cbTogEdge[i].BringToFront();


            #endregion

            #region Shutter

            lblShtType[i] = new Label();

            lblShtType[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblShtType[i].Text = languages.getPharase("shutterType", "Shutter Type");

            lblShtType[i].Location = new Point(18, 68);

            lblShtType[i].Size = new Size(412, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblShtType[i]);

            // Creation of combobox

            cbShtType[i] = new ComboBox();

            cbShtType[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbShtType[i].FlatStyle = FlatStyle.Flat;

            // Index 0 is the two-output type and index 1 the four-output type, as the captions
            // read.
            cbShtType[i].Items.Add(languages.getPharase("twoOutputs", "2 Outputs (230VAC)"));

            cbShtType[i].Items.Add(languages.getPharase("fourOutputs", "4 Outputs (24VDC)"));

            cbShtType[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbShtType[i].Location = new Point(157, 65);

            cbShtType[i].Size = new Size(270, 26);

            cbShtType[i].SelectedIndex = 0;

            cbShtType[i].Tag = i;

            cbShtType[i].BackColor = Color.WhiteSmoke;

            cbShtType[i].SelectedIndexChanged += new EventHandler(cbShtType_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbShtType[i]);

            cbShtType[i].BringToFront();

            // After power failure 

            lblTogAfterPower[i] = new Label();

            lblTogAfterPower[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblTogAfterPower[i].Text = languages.getPharase("afterPowerFailure", "After Power Failure");

            // Same spot as lblShtCtrl, (18, 103); cbTogAfterPower and cbShtCtrl likewise share
            // (157, 100). Showing both pairs at once would stack them.
            lblTogAfterPower[i].Location = new Point(18, 103);

            lblTogAfterPower[i].Size = new Size(412, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblTogAfterPower[i]);

            // Create combobox

            cbTogAfterPower[i] = new ComboBox();

            cbTogAfterPower[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbTogAfterPower[i].FlatStyle = FlatStyle.Flat;

            // Order fixes the index: 0 ON, 1 OFF, 2 Previous Value. The starting choice, index 0,
            // is ON.
            cbTogAfterPower[i].Items.Add(languages.getPharase("on", "ON"));

            cbTogAfterPower[i].Items.Add(languages.getPharase("off", "OFF"));

            cbTogAfterPower[i].Items.Add(languages.getPharase("previousValue", "Previous Value"));

            cbTogAfterPower[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbTogAfterPower[i].Location = new Point(157, 100);

            cbTogAfterPower[i].Size = new Size(270, 26);

            cbTogAfterPower[i].SelectedIndex = 0;

            cbTogAfterPower[i].BackColor = Color.WhiteSmoke;

            // As with cbTogEdge, no Tag is set here.
            cbTogAfterPower[i].SelectedIndexChanged += new EventHandler(cbTogAfterPower_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbTogAfterPower[i]);

            cbTogAfterPower[i].BringToFront();

            // Line

            lblLine2[i] = new Label();

            // This rule sits at y 130, between the third row (combo at 100) and the control-type
            // row (combo at 135).
            lblLine2[i].Location = new Point(58, 130);

            lblLine2[i].Size = new Size(200, 1);

            lblLine2[i].BackColor = Color.Black;

            lblLine2[i].Visible = false;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblLine2[i]);

            // -----------------------------------------------------------------
            // CONTROL TYPE
            // -----------------------------------------------------------------
            lblCtrlType[i] = new Label();

            lblCtrlType[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblCtrlType[i].Text = languages.getPharase("controlType", "Control Type");

            lblCtrlType[i].Location = new Point(18, 138);

            lblCtrlType[i].Size = new Size(412, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblCtrlType[i]);

            cbCtrlTypeA[i] = new ComboBox();

            cbCtrlTypeA[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbCtrlTypeA[i].FlatStyle = FlatStyle.Flat;

            // Item indices are 0 "-", 1 Input, 2 Output Status, 3 Virtual Input, 4 Logic Rule.
            cbCtrlTypeA[i].Items.Add("-");

            cbCtrlTypeA[i].Items.Add(languages.getPharase("input", "Input"));

            cbCtrlTypeA[i].Items.Add(languages.getPharase("outputStatus", "Output Status"));

            cbCtrlTypeA[i].Items.Add(languages.getPharase("virtualInput", "Virtual Input"));

            // Logic Rule appears only in the A combo. cbCtrlTypeB stops at Virtual Input, so B has
            // four items and A has five.
            cbCtrlTypeA[i].Items.Add(languages.getPharase("logicRule", "Logic Rule"));

            cbCtrlTypeA[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbCtrlTypeA[i].Location = new Point(157, 135);

            cbCtrlTypeA[i].Size = new Size(270, 26);

            // Starts on index 3, Virtual Input, rather than on "-". The handler is attached only
            // afterwards, so this default causes no handler call at creation.
            cbCtrlTypeA[i].SelectedIndex = 3;

            cbCtrlTypeA[i].BringToFront();

            cbCtrlTypeA[i].Tag = i;

            cbCtrlTypeA[i].BackColor = Color.WhiteSmoke;

            cbCtrlTypeA[i].SelectedIndexChanged += new EventHandler(cbCtrlTypeA_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbCtrlTypeA[i]);

            // The combo is brought to front again here, after it has joined the page, so it sits
            // above lblCtrlType, which lies under it.
            cbCtrlTypeA[i].BringToFront();

            cbCtrlTypeB[i] = new ComboBox();

            cbCtrlTypeB[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbCtrlTypeB[i].FlatStyle = FlatStyle.Flat;

            cbCtrlTypeB[i].Items.Add("-");

            cbCtrlTypeB[i].Items.Add(languages.getPharase("input", "Input"));

            cbCtrlTypeB[i].Items.Add(languages.getPharase("outputStatus", "Output Status"));

            cbCtrlTypeB[i].Items.Add(languages.getPharase("virtualInput", "Virtual Input"));

            cbCtrlTypeB[i].DropDownStyle = ComboBoxStyle.DropDownList;

            // B sits at x 298 and is 130 wide, which is inside the right part of A's span from 157
            // to 427. B is brought to front after A, so when B is shown it covers the right end of
            // A.
            cbCtrlTypeB[i].Location = new Point(298, 135);

            cbCtrlTypeB[i].Size = new Size(130, 26);

            cbCtrlTypeB[i].SelectedIndex = 0;

            cbCtrlTypeB[i].BringToFront();

            cbCtrlTypeB[i].Tag = i;

            cbCtrlTypeB[i].BackColor = Color.WhiteSmoke;

            // Hidden at creation; of the two control-type combos, only A starts visible in this
            // method.
            cbCtrlTypeB[i].Visible = false;

            cbCtrlTypeB[i].SelectedIndexChanged += new EventHandler(cbCtrlTypeB_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbCtrlTypeB[i]);

            cbCtrlTypeB[i].BringToFront();

            // Line

            lblLine3[i] = new Label();

            // This rule sits at y 165, between the control-type row (135) and the
            // control-selection row (170).
            lblLine3[i].Location = new Point(58, 165);

            lblLine3[i].Size = new Size(200, 1);

            lblLine3[i].BackColor = Color.Black;

            lblLine3[i].Visible = false;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblLine3[i]);

            lblAnd3[i] = new Label();

            lblAnd3[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            // A Label treats a single & as a mnemonic marker because UseMnemonic defaults to true,
            // so "&&" is needed to draw one "&".
            lblAnd3[i].Text = "&&";

            // Placed at x 135, just left of the combo column at 157, and at y 155, which is 10
            // pixels above lblLine3 at 165. Its 20-pixel height spans the gap between the
            // control-type and control-selection rows.
            lblAnd3[i].Location = new Point(135, 155);

            lblAnd3[i].Size = new Size(20, 20);

            lblAnd3[i].Visible = false;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblAnd3[i]);

            lblAnd3[i].BringToFront();

            // ----------------------------------------------------
            // CONTROL SELECTION
            // ----------------------------------------------------
            lblCtrlSel[i] = new Label();

            lblCtrlSel[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblCtrlSel[i].Text = languages.getPharase("controlSelection", "Control Selection");

            lblCtrlSel[i].Location = new Point(18, 173);

            lblCtrlSel[i].Size = new Size(412, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblCtrlSel[i]);

            cbCtrlSelA[i] = new ComboBox();

            cbCtrlSelA[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbCtrlSelA[i].FlatStyle = FlatStyle.Flat;

            // The combo starts with just "-", so index 0 is its only item at creation; this method
            // adds no other choices.
            cbCtrlSelA[i].Items.Add("-");

            cbCtrlSelA[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbCtrlSelA[i].Location = new Point(157, 170);

            cbCtrlSelA[i].Size = new Size(270, 26);

            cbCtrlSelA[i].SelectedIndex = 0;

            cbCtrlSelA[i].Tag = i;

            cbCtrlSelA[i].Visible = false;

            cbCtrlSelA[i].BackColor = Color.WhiteSmoke;

            cbCtrlSelA[i].SelectedIndexChanged += new EventHandler(cbCtrlSelA_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbCtrlSelA[i]);

            cbCtrlSelA[i].BringToFront();

            cbCtrlSelB[i] = new ComboBox();

            cbCtrlSelB[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbCtrlSelB[i].FlatStyle = FlatStyle.Flat;

            cbCtrlSelB[i].Items.Add("-");

            cbCtrlSelB[i].DropDownStyle = ComboBoxStyle.DropDownList;

            // Same overlap as the control-type pair: B covers x 298 to 428 inside A's span, and B
            // is brought to front after A.
            cbCtrlSelB[i].Location = new Point(298, 170);

            cbCtrlSelB[i].Size = new Size(130, 26);

            cbCtrlSelB[i].BackColor = Color.WhiteSmoke;

            cbCtrlSelB[i].SelectedIndex = 0;

            cbCtrlSelB[i].Tag = i;

            cbCtrlSelB[i].Visible = false;


            cbCtrlSelB[i].SelectedIndexChanged += new EventHandler(cbCtrlSelB_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbCtrlSelB[i]);

            cbCtrlSelB[i].BringToFront();

            // -----------------------------------------------------
            lblRule[i] = new Label();

            lblRule[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            // Starts empty; this method puts no rule text here.
            lblRule[i].Text = "";

            lblRule[i].Location = new Point(157, 170);

            // Shares its top-left corner (157, 170) with cbCtrlSelA, but it is 95 pixels tall. It
            // reaches y 265, so when shown it also covers the polarity row (205) and the ext.
            // limitation row (240).
            lblRule[i].Size = new Size(270, 95);

            // This second assignment replaces the font set above. The result keeps the same family
            // at 8 points, and the constructor used here takes no charset argument.
            lblRule[i].Font = new Font(lblRule[i].Font.FontFamily, 8);

            lblRule[i].BorderStyle = BorderStyle.FixedSingle;

            lblRule[i].BackColor = Color.WhiteSmoke;

            // With UseMnemonic off, & characters in the rule text appear as typed; compare
            // lblAnd3, which needs "&&".
            lblRule[i].UseMnemonic = false;

            lblRule[i].Visible = false;

            lblRule[i].Tag = i;


            // Clicking the rule box calls lblRule_Click, and Tag i identifies the output.
            // lblDimWarning is wired to the same handler below.
            lblRule[i].Click += new EventHandler(lblRule_Click);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblRule[i]);

            lblRule[i].BringToFront();

            //-------------------------------------------------------

            // Line
            lblLine4[i] = new Label();

            // This rule sits at y 200, between the control-selection row (170) and the polarity
            // row (205).
            lblLine4[i].Location = new Point(58, 200);

            lblLine4[i].Size = new Size(200, 1);

            lblLine4[i].BackColor = Color.Black;

            lblLine4[i].Visible = false;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblLine4[i]);

            // -----------------------------------------------------------------
            // CONTROL POLARITY
            // -----------------------------------------------------------------
            lblCtrlPol[i] = new Label();

            lblCtrlPol[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblCtrlPol[i].Text = languages.getPharase("controlPolarity", "Control Polarity");

            lblCtrlPol[i].Location = new Point(18, 208);

            lblCtrlPol[i].Size = new Size(412, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblCtrlPol[i]);

            // Combobox A

            cbCtrlPolA[i] = new ComboBox();

            cbCtrlPolA[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbCtrlPolA[i].FlatStyle = FlatStyle.Flat;

            // Index 0 reads "0=Deact., 1=Act." and index 1 the inverse. The same two items, in the
            // same order, fill cbCtrlPolB, cbMRPol, cbMMPol and cbMSPol.
            cbCtrlPolA[i].Items.Add(languages.getPharase("deactAct", "0=Deact., 1=Act."));

            cbCtrlPolA[i].Items.Add(languages.getPharase("actDeact", "0=Act., 1=Deact."));

            cbCtrlPolA[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbCtrlPolA[i].Location = new Point(157, 205);

            cbCtrlPolA[i].Size = new Size(270, 26);

            // Unlike cbCtrlTypeA, the A combo of the polarity row starts hidden.
            cbCtrlPolA[i].Visible = false;

            cbCtrlPolA[i].SelectedIndex = 0;

            cbCtrlPolA[i].BackColor = Color.WhiteSmoke;

            cbCtrlPolA[i].SelectedIndexChanged += new EventHandler(cbCtrlPolA_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbCtrlPolA[i]);

            cbCtrlPolA[i].BringToFront();

            // Combobox B

            cbCtrlPolB[i] = new ComboBox();

            cbCtrlPolB[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbCtrlPolB[i].FlatStyle = FlatStyle.Flat;

            cbCtrlPolB[i].Items.Add(languages.getPharase("deactAct", "0=Deact., 1=Act."));

            cbCtrlPolB[i].Items.Add(languages.getPharase("actDeact", "0=Act., 1=Deact."));

            cbCtrlPolB[i].DropDownStyle = ComboBoxStyle.DropDownList;

            // Same overlap as the other B combos: x 298 to 428, inside A's span and brought to
            // front after it.
            cbCtrlPolB[i].Location = new Point(298, 205);

            cbCtrlPolB[i].Size = new Size(130, 26);

            cbCtrlPolB[i].SelectedIndex = 0;

            cbCtrlPolB[i].Visible = false;

            cbCtrlPolB[i].BackColor = Color.WhiteSmoke;

            // Neither polarity combo gets a Tag, so both keep a null Tag.
            cbCtrlPolB[i].SelectedIndexChanged += new EventHandler(cbCtrlPolB_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbCtrlPolB[i]);

            cbCtrlPolB[i].BringToFront();

            // Error message and no pol sel for the external dimmer
            lblDimWarning[i] = new Label();

            lblDimWarning[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblDimWarning[i].Text = languages.getPharase("externalDimmerWarning", "This function is only available if you have the Braroren external dimmer EEA001A connected to the output you are configurating.");

            // The warning spans y 315 to 410 in the combo column, so when shown it lies over the
            // txtPost row at 310.
            lblDimWarning[i].Location = new Point(157, 315);

            lblDimWarning[i].Size = new Size(270, 95);

            lblDimWarning[i].BackColor = Color.WhiteSmoke;

            lblDimWarning[i].ForeColor = Color.Red;

            // This reads lblRule[i].Font, so lblRule[i] must already be created; the lblRule block
            // has to stay above this one. The result is the same family at 12 points and replaces
            // the font set above.
            lblDimWarning[i].Font = new Font(lblRule[i].Font.FontFamily, 12);

            lblDimWarning[i].Visible = false;

            lblDimWarning[i].Tag = i;

            // Clicks on the warning go to the same handler as the rule box, with the same Tag i.
            lblDimWarning[i].Click += new EventHandler(lblRule_Click);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblDimWarning[i]);

            lblDimWarning[i].BringToFront();

            // Line

            lblLine5[i] = new Label();

            // This rule sits at y 270, 5 pixels below the bottom edge of lblRule (265).
            lblLine5[i].Location = new Point(58, 270);

            lblLine5[i].Size = new Size(200, 1);

            lblLine5[i].BackColor = Color.Black;

            lblLine5[i].Visible = false;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblLine5[i]);

            lblAnd5[i] = new Label();

            lblAnd5[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            // As with lblAnd3, "&&" is drawn as a single "&".
            lblAnd5[i].Text = "&&";

            // Placed at x 135, y 260, which is 10 pixels above lblLine5, the same offset lblAnd3
            // has from lblLine3.
            lblAnd5[i].Location = new Point(135, 260);

            lblAnd5[i].Size = new Size(20, 20);

            lblAnd5[i].Visible = false;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblAnd5[i]);

            lblAnd5[i].BringToFront();

            // delay for shutter being only or extension possible
            lblPre[i] = new Label();

            lblPre[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblPre[i].Text = languages.getPharase("switchingDelay", "Switching Delay(s)");

            // lblPre and lblPreWarn share (18, 278), and txtPre and cbPreWarn share (157, 275).
            // All four start hidden, and whichever pair is shown decides what this row holds.
            lblPre[i].Location = new Point(18, 278);

            lblPre[i].Size = new Size(412, 20);

            lblPre[i].Visible = false;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblPre[i]);

            txtPre[i] = new TextBox();

            txtPre[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            // Starts at "0", right-aligned like a number field.
            txtPre[i].Text = "0";

            txtPre[i].TextAlign = HorizontalAlignment.Right;

            txtPre[i].Location = new Point(157, 275);

            txtPre[i].Size = new Size(270, 23);

            txtPre[i].Visible = false;

            txtPre[i].Tag = i;

            txtPre[i].BackColor = System.Drawing.Color.WhiteSmoke;

            // txtPre_Validating runs when focus leaves the box. Through the event's
            // CancelEventArgs it can keep focus in the box, and Tag i tells it which output's
            // delay is being checked.
            txtPre[i].Validating += new CancelEventHandler(txtPre_Validating);

            tcOutputConfig.TabPages[2 + i].Controls.Add(txtPre[i]);

            txtPre[i].BringToFront();

            // post delay

            lblPost[i] = new Label();

            lblPost[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblPost[i].Text = languages.getPharase("trippingDelay", "Tripping Delay(s)");

            // The tripping-delay row sits at y 313, with its text box at 310. lblDimWarning,
            // placed at 315, covers this row when it is visible.
            lblPost[i].Location = new Point(18, 313);

            lblPost[i].Size = new Size(412, 20);

            lblPost[i].Visible = false;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblPost[i]);

            txtPost[i] = new TextBox();

            txtPost[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            txtPost[i].Text = "0";

            txtPost[i].TextAlign = HorizontalAlignment.Right;

            txtPost[i].Location = new Point(157, 310);

            txtPost[i].Size = new Size(270, 23);

            txtPost[i].Visible = false;

            txtPost[i].Tag = i;

            txtPost[i].BackColor = System.Drawing.Color.WhiteSmoke;

            // Checked the same way as txtPre, through its own Validating handler and Tag i.
            txtPost[i].Validating += new CancelEventHandler(txtPost_Validating);

            tcOutputConfig.TabPages[2 + i].Controls.Add(txtPost[i]);

            txtPost[i].BringToFront();

            // pre warning

            lblPreWarn[i] = new Label();

            lblPreWarn[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblPreWarn[i].Text = languages.getPharase("preWarning", "Pre Warning");

            lblPreWarn[i].Location = new Point(18, 278);

            lblPreWarn[i].Size = new Size(412, 20);

            lblPreWarn[i].Visible = false;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblPreWarn[i]);

            cbPreWarn[i] = new ComboBox();

            cbPreWarn[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbPreWarn[i].FlatStyle = FlatStyle.Flat;

            // Index 0 is Disabled and index 1 is Enabled.
            cbPreWarn[i].Items.Add(languages.getPharase("disabled", "Disabled"));

            cbPreWarn[i].Items.Add(languages.getPharase("enabled", "Enabled"));

            cbPreWarn[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbPreWarn[i].Location = new Point(157, 275);

            cbPreWarn[i].Size = new Size(270, 26);

            cbPreWarn[i].SelectedIndex = 0;

            cbPreWarn[i].Visible = false;

            cbPreWarn[i].Tag = i;

            cbPreWarn[i].BackColor = Color.WhiteSmoke;

            cbPreWarn[i].SelectedIndexChanged += new EventHandler(cbPreWarn_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbPreWarn[i]);

            cbPreWarn[i].BringToFront();


            // Shutter control mode

            lblShtCtrl[i] = new Label();

            lblShtCtrl[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblShtCtrl[i].Text = languages.getPharase("controlMode", "Control Mode");

            // Shares (18, 103) with lblTogAfterPower, and cbShtCtrl shares (157, 100) with
            // cbTogAfterPower.
            lblShtCtrl[i].Location = new Point(18, 103);

            lblShtCtrl[i].Size = new Size(412, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblShtCtrl[i]);

            // Create combobox

            cbShtCtrl[i] = new ComboBox();

            cbShtCtrl[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbShtCtrl[i].FlatStyle = FlatStyle.Flat;

            // Index 0 is one button and index 1 is two buttons.
            cbShtCtrl[i].Items.Add(languages.getPharase("oneButton", "1 Button"));

            cbShtCtrl[i].Items.Add(languages.getPharase("twoButtons", "2 Buttons"));

            cbShtCtrl[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbShtCtrl[i].Location = new Point(157, 100);

            cbShtCtrl[i].Size = new Size(270, 26);

            cbShtCtrl[i].SelectedIndex = 0;

            cbShtCtrl[i].Tag = i;

            cbShtCtrl[i].BackColor = Color.WhiteSmoke;

            cbShtCtrl[i].SelectedIndexChanged += new EventHandler(cbShtCtrl_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbShtCtrl[i]);

            cbShtCtrl[i].BringToFront();

            // EXTENDED LIMITATION
            // end of cycle

            lblExtLimit[i] = new Label();

            lblExtLimit[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblExtLimit[i].Text = languages.getPharase("extLimitation", "Ext. Limitation");

            // The ext. limitation row sits at y 243, with its combo at 240, inside the area
            // lblRule covers when it is shown.
            lblExtLimit[i].Location = new Point(18, 243);

            lblExtLimit[i].Visible = false;

            lblExtLimit[i].Size = new Size(412, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblExtLimit[i]);

            // Create combobox

            cbExtLimit[i] = new ComboBox();

            cbExtLimit[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbExtLimit[i].FlatStyle = FlatStyle.Flat;

            // Seven items: 0 Disabled, 1 No Limitation, then 2 to 6 for the 1- to 5-time
            // extensions. From index 2 up, index n means n − 1 extensions; for example, index 4 is
            // the 3-time extension.
            cbExtLimit[i].Items.Add(languages.getPharase("disabled", "Disabled"));

            cbExtLimit[i].Items.Add(languages.getPharase("noLimitation", "No Limitation"));

            cbExtLimit[i].Items.Add(languages.getPharase("oneTimeDurationExtension", "1-time duration extension"));

            cbExtLimit[i].Items.Add(languages.getPharase("twoTimeDurationExtension", "2-time duration extension"));

            cbExtLimit[i].Items.Add(languages.getPharase("threeTimeDurationExtension", "3-time duration extension"));

            cbExtLimit[i].Items.Add(languages.getPharase("fourTimeDurationExtension", "4-time duration extension"));

            cbExtLimit[i].Items.Add(languages.getPharase("fiveTimeDurationExtension", "5-time duration extension"));

            cbExtLimit[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbExtLimit[i].Location = new Point(157, 240);

            cbExtLimit[i].Size = new Size(270, 26);

            cbExtLimit[i].SelectedIndex = 0;

            cbExtLimit[i].Tag = i;

            cbExtLimit[i].Visible = false;

            cbExtLimit[i].BackColor = Color.WhiteSmoke;

            // Changes go to cbPreWarn_SelectedIndexChanged, the same handler as cbPreWarn. Both
            // combos carry Tag i, so that handler gets both the sender and the output index.
            cbExtLimit[i].SelectedIndexChanged += new EventHandler(cbPreWarn_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbExtLimit[i]);

            cbExtLimit[i].BringToFront();

            // Up/down button input

            lblShtIn1[i] = new Label();

            lblShtIn1[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblShtIn1[i].Text = languages.getPharase("upDownButton", "Up/Down Button");

            // Shares (18, 138) with lblCtrlType, and cbShtIn1 shares (157, 135) with cbCtrlTypeA.
            lblShtIn1[i].Location = new Point(18, 138);

            lblShtIn1[i].Size = new Size(412, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblShtIn1[i]);

            cbShtIn1[i] = new ComboBox();

            cbShtIn1[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbShtIn1[i].FlatStyle = FlatStyle.Flat;

            // The loop adds twelve items: index k shows "IN(k+1) / VIN(k+1)", so index 0 is "IN1 /
            // VIN1" and index 11 is "IN12 / VIN12".
            for (byte j = 1; j <= 12; j++)
            {
                cbShtIn1[i].Items.Add("IN" + j.ToString() + " / VIN" + j.ToString());
            }

            // Set only after the list is filled; on an empty list, setting index 0 would throw
            // ArgumentOutOfRangeException.
            cbShtIn1[i].SelectedIndex = 0;

            cbShtIn1[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbShtIn1[i].Location = new Point(157, 135);

            cbShtIn1[i].Size = new Size(270, 26);

            cbShtIn1[i].Tag = i;

            cbShtIn1[i].BackColor = Color.WhiteSmoke;

            // This combo uses Validating instead of SelectedIndexChanged, so its handler runs when
            // focus leaves the combo rather than on each selection change. Visible is not set in
            // this method, for either this combo or cbShtIn2.
            cbShtIn1[i].Validating += new CancelEventHandler(cbShtIn1_Validating);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbShtIn1[i]);

            cbShtIn1[i].BringToFront();

            // Down button input

            lblShtIn2[i] = new Label();

            lblShtIn2[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblShtIn2[i].Text = languages.getPharase("downButton", "Down Button");

            // Shares (18, 173) with lblCtrlSel.
            lblShtIn2[i].Location = new Point(18, 173);

            lblShtIn2[i].Size = new Size(412, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblShtIn2[i]);

            cbShtIn2[i] = new ComboBox();

            cbShtIn2[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbShtIn2[i].FlatStyle = FlatStyle.Flat;

            for (byte j = 1; j <= 12; j++)
            {
                // Same twelve items as cbShtIn1, built by an identical loop, so the two combos'
                // indices mean the same input.
                cbShtIn2[i].Items.Add("IN" + j.ToString() + " / VIN" + j.ToString());
            }

            cbShtIn2[i].SelectedIndex = 0;

            cbShtIn2[i].DropDownStyle = ComboBoxStyle.DropDownList;

            // Same top-left corner as cbCtrlSelA and lblRule, (157, 170).
            cbShtIn2[i].Location = new Point(157, 170);

            cbShtIn2[i].Size = new Size(270, 26);

            cbShtIn2[i].Tag = i;

            cbShtIn2[i].BackColor = Color.WhiteSmoke;

            cbShtIn2[i].Validating += new CancelEventHandler(cbShtIn2_Validating);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbShtIn2[i]);

            cbShtIn2[i].BringToFront();

            #endregion


            #region MR

            lblMR[i] = new Label();

            lblMR[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblMR[i].Text = languages.getPharase("authorizationOff", "Authorization (OFF)");

            // The right column starts at x 458, with captions there and combos at x 634, 155 wide,
            // ending at 789. The OFF, Previous Value and ON blocks start at y 33, 181 and 329, 148
            // pixels apart. Inside each block the rows sit 0, 35, 69 and 103 pixels below the
            // block's top, and each combo sits 3 pixels above its caption.
            lblMR[i].Location = new Point(458, 33);

            lblMR[i].Size = new Size(331, 20);

            lblMR[i].BackColor = Color.Transparent;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMR[i]);

            lblMRType[i] = new Label();

            lblMRType[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblMRType[i].Text = languages.getPharase("authorizationType", "Authorization Type");

            lblMRType[i].Location = new Point(458, 68);

            lblMRType[i].Size = new Size(341, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMRType[i]);

            cbMRType[i] = new ComboBox();

            cbMRType[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbMRType[i].FlatStyle = FlatStyle.Flat;

            // Same four items, in the same order, as cbCtrlTypeB: "-", Input, Output Status,
            // Virtual Input. There is no Logic Rule here.
            cbMRType[i].Items.Add("-");

            cbMRType[i].Items.Add(languages.getPharase("input", "Input"));

            cbMRType[i].Items.Add(languages.getPharase("outputStatus", "Output Status"));

            cbMRType[i].Items.Add(languages.getPharase("virtualInput", "Virtual Input"));

            cbMRType[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbMRType[i].Location = new Point(634, 65);

            cbMRType[i].Size = new Size(155, 26);

            cbMRType[i].SelectedIndex = 0;

            cbMRType[i].Tag = i;

            cbMRType[i].BackColor = Color.WhiteSmoke;

            // Tag i is set on this Type combo, so its handler can find the output.
            cbMRType[i].SelectedIndexChanged += new EventHandler(cbMRType_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbMRType[i]);

            cbMRType[i].BringToFront();

            // MR source

            lblMRSrc[i] = new Label();

            lblMRSrc[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblMRSrc[i].Text = languages.getPharase("authorizationSelection", "Authorization Selection");

            lblMRSrc[i].Location = new Point(458, 102);

            lblMRSrc[i].Size = new Size(341, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMRSrc[i]);

            cbMRSrc[i] = new ComboBox();

            cbMRSrc[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbMRSrc[i].FlatStyle = FlatStyle.Flat;

            // Starts with "-" only; this method adds no other sources.
            cbMRSrc[i].Items.Add("-");

            cbMRSrc[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbMRSrc[i].Location = new Point(634, 99);

            cbMRSrc[i].Size = new Size(155, 26);

            cbMRSrc[i].SelectedIndex = 0;

            cbMRSrc[i].BackColor = Color.WhiteSmoke;

            // No Tag is set on cbMRSrc or cbMRPol, nor on the Src and Pol combos of the Previous
            // Value and ON blocks. Of each block's three combos, only the Type combo carries i.
            cbMRSrc[i].SelectedIndexChanged += new EventHandler(cbMRSrc_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbMRSrc[i]);

            cbMRSrc[i].BringToFront();

            //MR Polarity

            lblMRPol[i] = new Label();

            lblMRPol[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblMRPol[i].FlatStyle = FlatStyle.Flat;

            lblMRPol[i].Text = languages.getPharase("polarity", "Polarity");

            lblMRPol[i].Location = new Point(458, 136);

            lblMRPol[i].Size = new Size(341, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMRPol[i]);

            cbMRPol[i] = new ComboBox();

            cbMRPol[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbMRPol[i].FlatStyle = FlatStyle.Flat;

            cbMRPol[i].Items.Add(languages.getPharase("deactAct", "0=Deact., 1=Act."));

            cbMRPol[i].Items.Add(languages.getPharase("actDeact", "0=Act., 1=Deact."));

            cbMRPol[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbMRPol[i].Location = new Point(634, 133);

            cbMRPol[i].Size = new Size(155, 26);

            cbMRPol[i].SelectedIndex = 0;


            cbMRPol[i].BackColor = Color.WhiteSmoke;

            cbMRPol[i].SelectedIndexChanged += new EventHandler(cbMRPol_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbMRPol[i]);

            cbMRPol[i].BringToFront();

            // Line
            lblLine6[i] = new Label();

            // Unlike lblLine1 to 5, this separator is left visible. It divides the OFF block
            // from the Previous Value block at y 173.
            lblLine6[i].Location = new Point(508, 173);

            lblLine6[i].Size = new Size(200, 1);

            lblLine6[i].BackColor = Color.Black;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblLine6[i]);

            #endregion

            #region MM

            lblMM[i] = new Label();

            lblMM[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            // The Previous Value block repeats the OFF block's layout 148 pixels lower, using its
            // own arrays.
            lblMM[i].Text = languages.getPharase("authorizationPreviousValue", "Authorization (Previous Value)");

            lblMM[i].Location = new Point(458, 181);

            lblMM[i].Size = new Size(331, 20);

            lblMM[i].BackColor = Color.Transparent;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMM[i]);

            lblMMType[i] = new Label();

            lblMMType[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblMMType[i].Text = languages.getPharase("authorizationType", "Authorization Type");

            lblMMType[i].Location = new Point(458, 216);

            lblMMType[i].Size = new Size(341, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMMType[i]);

            // Combobox

            cbMMType[i] = new ComboBox();

            cbMMType[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbMMType[i].FlatStyle = FlatStyle.Flat;

            cbMMType[i].Items.Add("-");

            cbMMType[i].Items.Add(languages.getPharase("input", "Input"));

            cbMMType[i].Items.Add(languages.getPharase("outputStatus", "Output Status"));

            cbMMType[i].Items.Add(languages.getPharase("virtualInput", "Virtual Input"));

            cbMMType[i].DropDownStyle = ComboBoxStyle.DropDownList;

            // At (634, 213), which is 148 below cbMRType at 65.
            cbMMType[i].Location = new Point(634, 213);

            cbMMType[i].Size = new Size(155, 26);

            cbMMType[i].SelectedIndex = 0;

            cbMMType[i].Tag = i;

            cbMMType[i].BackColor = Color.WhiteSmoke;

            cbMMType[i].SelectedIndexChanged += new EventHandler(cbMMType_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbMMType[i]);

            cbMMType[i].BringToFront();

            // MM source

            lblMMSrc[i] = new Label();

            lblMMSrc[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblMMSrc[i].Text = languages.getPharase("authorizationSelection", "Authorization Selection");

            lblMMSrc[i].Location = new Point(458, 250);

            lblMMSrc[i].Size = new Size(341, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMMSrc[i]);

            // Combobox

            cbMMSrc[i] = new ComboBox();

            cbMMSrc[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbMMSrc[i].FlatStyle = FlatStyle.Flat;

            // Like cbMRSrc, this starts with "-" only.
            cbMMSrc[i].Items.Add("-");

            cbMMSrc[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbMMSrc[i].Location = new Point(634, 247);

            cbMMSrc[i].Size = new Size(155, 26);

            cbMMSrc[i].SelectedIndex = 0;

            cbMMSrc[i].BackColor = Color.WhiteSmoke;

            cbMMSrc[i].SelectedIndexChanged += new EventHandler(cbMMSrc_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbMMSrc[i]);

            cbMMSrc[i].BringToFront();

            // MM Pol

            lblMMPol[i] = new Label();

            lblMMPol[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblMMPol[i].Text = languages.getPharase("polarity", "Polarity");

            lblMMPol[i].Location = new Point(458, 284);

            lblMMPol[i].Size = new Size(341, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMMPol[i]);

            // Combobox

            cbMMPol[i] = new ComboBox();

            cbMMPol[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbMMPol[i].FlatStyle = FlatStyle.Flat;

            cbMMPol[i].Items.Add(languages.getPharase("deactAct", "0=Deact., 1=Act."));

            cbMMPol[i].Items.Add(languages.getPharase("actDeact", "0=Act., 1=Deact."));

            cbMMPol[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbMMPol[i].Location = new Point(634, 281);

            cbMMPol[i].Size = new Size(155, 26);

            cbMMPol[i].SelectedIndex = 0;

            cbMMPol[i].BackColor = Color.WhiteSmoke;

            cbMMPol[i].SelectedIndexChanged += new EventHandler(cbMMPol_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbMMPol[i]);

            cbMMPol[i].BringToFront();

            // Line

            lblLine7[i] = new Label();

            // lblLine7 sits at y 321, 8 pixels above lblMS (329), the same gap lblLine6 leaves
            // above lblMM. It is left visible as well.
            lblLine7[i].Location = new Point(508, 321);

            lblLine7[i].Size = new Size(200, 1);

            lblLine7[i].BackColor = Color.Black;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblLine7[i]);

            #endregion

            #region MS

            lblMS[i] = new Label();

            lblMS[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            // The ON block is the third block, 148 pixels below the second, and no separator
            // follows it.
            lblMS[i].Text = languages.getPharase("authorizationOn", "Authorization (ON)");

            lblMS[i].Location = new Point(458, 329);

            lblMS[i].Size = new Size(331, 20);

            lblMS[i].BackColor = Color.Transparent;

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMS[i]);

            lblMSType[i] = new Label();

            lblMSType[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblMSType[i].Text = languages.getPharase("authorizationType", "Authorization Type");

            lblMSType[i].Location = new Point(458, 364);

            lblMSType[i].Size = new Size(341, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMSType[i]);

            cbMSType[i] = new ComboBox();

            cbMSType[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbMSType[i].FlatStyle = FlatStyle.Flat;

            cbMSType[i].Items.Add("-");

            cbMSType[i].Items.Add(languages.getPharase("input", "Input"));

            cbMSType[i].Items.Add(languages.getPharase("outputStatus", "Output Status"));

            cbMSType[i].Items.Add(languages.getPharase("virtualInput", "Virtual Input"));

            cbMSType[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbMSType[i].Location = new Point(634, 361);

            cbMSType[i].Size = new Size(155, 26);

            cbMSType[i].SelectedIndex = 0;

            cbMSType[i].Tag = i;

            cbMSType[i].BackColor = Color.WhiteSmoke;

            cbMSType[i].SelectedIndexChanged += new EventHandler(cbMSType_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbMSType[i]);

            cbMSType[i].BringToFront();

            // MS source 

            lblMSSrc[i] = new Label();

            lblMSSrc[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblMSSrc[i].Text = languages.getPharase("authorizationSelection", "Authorization Selection");

            lblMSSrc[i].Location = new Point(458, 398);

            lblMSSrc[i].Size = new Size(341, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMSSrc[i]);

            cbMSSrc[i] = new ComboBox();

            cbMSSrc[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbMSSrc[i].FlatStyle = FlatStyle.Flat;

            cbMSSrc[i].Items.Add("-");

            cbMSSrc[i].DropDownStyle = ComboBoxStyle.DropDownList;

            cbMSSrc[i].Location = new Point(634, 395);

            cbMSSrc[i].Size = new Size(155, 26);

            cbMSSrc[i].SelectedIndex = 0;

            cbMSSrc[i].BackColor = Color.WhiteSmoke;

            cbMSSrc[i].SelectedIndexChanged += new EventHandler(cbMSSrc_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbMSSrc[i]);

            cbMSSrc[i].BringToFront();

            //MS pol

            lblMSPol[i] = new Label();

            lblMSPol[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            lblMSPol[i].Text = languages.getPharase("polarity", "Polarity");

            lblMSPol[i].Location = new Point(458, 432);

            lblMSPol[i].Size = new Size(341, 20);

            tcOutputConfig.TabPages[2 + i].Controls.Add(lblMSPol[i]);

            cbMSPol[i] = new ComboBox();

            cbMSPol[i].Font = new System.Drawing.Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            cbMSPol[i].FlatStyle = FlatStyle.Flat;

            cbMSPol[i].Items.Add(languages.getPharase("deactAct", "0=Deact., 1=Act."));

            cbMSPol[i].Items.Add(languages.getPharase("actDeact", "0=Act., 1=Deact."));

            cbMSPol[i].DropDownStyle = ComboBoxStyle.DropDownList;

            // The bottom row of the ON block: its combo spans y 429 to 455.
            cbMSPol[i].Location = new Point(634, 429);

            cbMSPol[i].Size = new Size(155, 26);

            cbMSPol[i].SelectedIndex = 0;

            cbMSPol[i].BackColor = Color.WhiteSmoke;

            cbMSPol[i].SelectedIndexChanged += new EventHandler(cbMSPol_SelectedIndexChanged);

            tcOutputConfig.TabPages[2 + i].Controls.Add(cbMSPol[i]);

            cbMSPol[i].BringToFront();
            #endregion

            #region Summary
            // LINE 
            lblGVLine1[i] = new Label();

            // Summary columns on TabPages[0] follow one grid. The first six dividers are 1 by 20
            // black labels at x 160 + 60k, each with a 50-wide cell 5 pixels to its right; for k =
            // 2 that is the divider at 280 and authRF at 285.
            lblGVLine1[i].Location = new Point(160, 63 + (i * 30));

            lblGVLine1[i].Size = new Size(1, 20);

            lblGVLine1[i].BackColor = Color.Black;

            tcOutputConfig.TabPages[0].Controls.Add(lblGVLine1[i]);

            //******************************************************//
            // Output Control
            //******************************************************//

            ControlLabel1[i] = new Label();

            ControlLabel1[i].Font = new System.Drawing.Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            ControlLabel1[i].Text = "VIN12";

            // The first cell right of the divider at 160; it starts with a fixed text instead of a
            // looked-up phrase.
            ControlLabel1[i].Location = new Point(165, 63 + (i * 30));

            ControlLabel1[i].Size = new Size(50, 20);

            ControlLabel1[i].BorderStyle = BorderStyle.FixedSingle;

            tcOutputConfig.TabPages[0].Controls.Add(ControlLabel1[i]);

            ControlLabel1[i].SendToBack();

            // LINE 

            lblGVLine2[i] = new Label();

            lblGVLine2[i].Location = new Point(220, 63 + (i * 30));

            lblGVLine2[i].Size = new Size(1, 20);

            lblGVLine2[i].BackColor = Color.Black;

            tcOutputConfig.TabPages[0].Controls.Add(lblGVLine2[i]);

            lblGVLine2[i].SendToBack();

            ControlLabel2[i] = new Label();

            ControlLabel2[i].Font = new System.Drawing.Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            // From this cell to the logic cell, every summary cell starts with the nU phrase.
            ControlLabel2[i].Text = languages.getPharase("nU", "N/U");

            ControlLabel2[i].Location = new Point(225, 63 + (i * 30));

            ControlLabel2[i].Size = new Size(50, 20);

            ControlLabel2[i].BorderStyle = BorderStyle.FixedSingle;

            tcOutputConfig.TabPages[0].Controls.Add(ControlLabel2[i]);

            ControlLabel2[i].SendToBack();

            //******************************************************//
            // RF AUTH
            //******************************************************//

            // LINE 

            lblGVLine3[i] = new Label();

            lblGVLine3[i].Location = new Point(280, 63 + (i * 30));

            lblGVLine3[i].Size = new Size(1, 20);

            lblGVLine3[i].BackColor = Color.Black;

            tcOutputConfig.TabPages[0].Controls.Add(lblGVLine3[i]);

            lblGVLine3[i].SendToBack();

            authRF[i] = new Label();

            authRF[i].Font = new System.Drawing.Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            authRF[i].Text = languages.getPharase("nU", "N/U");

            // Sits at x 285 to 335, under the third divider.
            authRF[i].Location = new Point(285, 63 + (i * 30));

            authRF[i].Size = new Size(50, 20);

            authRF[i].BorderStyle = BorderStyle.FixedSingle;

            tcOutputConfig.TabPages[0].Controls.Add(authRF[i]);

            authRF[i].SendToBack();

            //******************************************************//
            // MF AUTH
            //******************************************************//

            // LINE 

            lblGVLine4[i] = new Label();

            lblGVLine4[i].Location = new Point(340, 63 + (i * 30));

            lblGVLine4[i].Size = new Size(1, 20);

            lblGVLine4[i].BackColor = Color.Black;

            tcOutputConfig.TabPages[0].Controls.Add(lblGVLine4[i]);

            lblGVLine4[i].SendToBack();

            authMF[i] = new Label();

            authMF[i].Font = new System.Drawing.Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            authMF[i].Text = languages.getPharase("nU", "N/U");

            // Sits at x 345 to 395, under the fourth divider.
            authMF[i].Location = new Point(345, 63 + (i * 30));

            authMF[i].Size = new Size(50, 20);

            authMF[i].BorderStyle = BorderStyle.FixedSingle;

            tcOutputConfig.TabPages[0].Controls.Add(authMF[i]);

            authMF[i].SendToBack();

            //******************************************************//
            // SF AUTH
            //******************************************************//


            // LINE 

            lblGVLine5[i] = new Label();

            lblGVLine5[i].Location = new Point(400, 63 + (i * 30));

            lblGVLine5[i].Size = new Size(1, 20);

            lblGVLine5[i].BackColor = Color.Black;

            tcOutputConfig.TabPages[0].Controls.Add(lblGVLine5[i]);

            lblGVLine5[i].SendToBack();

            authSF[i] = new Label();

            authSF[i].Font = new System.Drawing.Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            authSF[i].Text = languages.getPharase("nU", "N/U");

            // Sits at x 405 to 455, so its right edge is where the lblPlsConfigure band (x 160 to
            // 460) nearly ends.
            authSF[i].Location = new Point(405, 63 + (i * 30));

            authSF[i].Size = new Size(50, 20);

            authSF[i].BorderStyle = BorderStyle.FixedSingle;

            tcOutputConfig.TabPages[0].Controls.Add(authSF[i]);

            authSF[i].SendToBack();

            //******************************************************//
            // TIM TIMER
            //******************************************************//

            lblGVLine6[i] = new Label();

            // The last divider on the 60-pixel step (160 + 5 × 60); the divider after it jumps to
            // 575.
            lblGVLine6[i].Location = new Point(460, 63 + (i * 30));

            lblGVLine6[i].Size = new Size(1, 20);

            lblGVLine6[i].BackColor = Color.Black;

            tcOutputConfig.TabPages[0].Controls.Add(lblGVLine6[i]);

            lblGVLine6[i].SendToBack();

            TimerLabel1[i] = new Label();

            TimerLabel1[i].Font = new System.Drawing.Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            TimerLabel1[i].Text = languages.getPharase("nU", "N/U");

            TimerLabel1[i].Location = new Point(465, 63 + (i * 30));

            TimerLabel1[i].Size = new Size(50, 20);

            TimerLabel1[i].BorderStyle = BorderStyle.FixedSingle;

            tcOutputConfig.TabPages[0].Controls.Add(TimerLabel1[i]);

            TimerLabel1[i].SendToBack();

            TimerLabel2[i] = new Label();

            TimerLabel2[i].Font = new System.Drawing.Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            TimerLabel2[i].Text = languages.getPharase("nU", "N/U");

            // The timer column holds two cells, at 465 and 520, under one divider, with no divider
            // between them.
            TimerLabel2[i].Location = new Point(520, 63 + (i * 30));

            TimerLabel2[i].Size = new Size(50, 20);

            TimerLabel2[i].BorderStyle = BorderStyle.FixedSingle;

            tcOutputConfig.TabPages[0].Controls.Add(TimerLabel2[i]);

            TimerLabel2[i].SendToBack();

            //******************************************************//
            // LOGIC
            //******************************************************//

            lblGVLine7[i] = new Label();

            // The logic divider is at x 575, 5 pixels past TimerLabel2's right edge at 570.
            lblGVLine7[i].Location = new Point(575, 63 + (i * 30));

            lblGVLine7[i].Size = new Size(1, 20);

            lblGVLine7[i].BackColor = Color.Black;

            tcOutputConfig.TabPages[0].Controls.Add(lblGVLine7[i]);

            lblGVLine7[i].SendToBack();

            logic[i] = new Label();

            logic[i].Font = new System.Drawing.Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));

            logic[i].Text = languages.getPharase("nU", "N/U");

            logic[i].Location = new Point(580, 63 + (i * 30));

            // The logic cell is 225 wide and ends at x 805, the widest cell in the row.
            logic[i].Size = new Size(225, 20);

            logic[i].BorderStyle = BorderStyle.FixedSingle;
            tcOutputConfig.TabPages[0].Controls.Add(logic[i]);
            logic[i].SendToBack();
            #endregion
            // The seven calls run only after every control of output i has been created, so any
            // control of this output they touch already exists. Each receives index i and false.
            showHideOnOff(i, false);
            showHideMR(i, false);
            showHideMMS(i, false);
            showHidePolSelA(i, false);
            showHidePolSelB(i, false);
            showHideTog(i, false);
            showHideSht(i, false);
            }
            // Cleared only after all 13 outputs are built and their show/hide calls have run.
            // Until then, the flag keeps whatever value it had when createConfig was entered.
            isInitilializing = false;
        }
        #endregion
    }
}
