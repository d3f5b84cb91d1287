/*
 * Builds a bracketed logic expression one space-separated token at a time. Keyboard input to the
 * text box is swallowed, so tokens are added from the combo with the add button and removed from
 * the end with the delete button. After each change, fillCombo looks at the last non-space
 * character of the text and refills the combo with only the tokens allowed next. On load the
 * language is read from the registry and the combo is seeded from any preset text. On closing, a
 * non-empty expression must have balanced brackets and end with ']', or the close is cancelled.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace EIO12S
{
    public class frmEdit : Form
    {
        private MultiLanguage ml = new MultiLanguage();
        /// <summary>
        /// Read by fillCombo: the WATER operand is offered only when this is one of four model
        /// names.
        /// </summary>
        public string modelName;

        private IContainer components;
        public Button btnDelete;
        public Button btnAdd;
        public RichTextBox txtEdit;
        public ComboBox cmbOperator;
        private Label label1;
        public Label lblIndex;
        private ErrorProvider errorProvider1;

        public frmEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs at least one '[' in the text. Splits the text from the last '[' on whitespace. "[
        /// IN1 = 1" gives 4 tokens and returns true, "[ IN1 ]" ends in "]" and returns true, and "[
        /// IN1" gives 2 tokens and returns false.
        /// </summary>
        private bool isBracetClosable(string l)
        {
            string[] sTemp = l.Substring(l.LastIndexOf('['), l.Length - l.LastIndexOf('[')).Split(); if (sTemp.Length == 4 || sTemp[sTemp.Length - 1] == "]")
            {
                return true;
            }

            return false;
        }

        private void fillCombo(ref ComboBox c, ref RichTextBox l, string lastSelection)
        {
            c.Items.Clear();
            if (l.Text.Length == 0)
            {
                c.Items.Add("[");
                return;
            }

            // Splitting gives one more part than there are separators, so this compares bracket
            // counts. For example, "[ [ IN1 = 1 ]" gives 3 parts against 2, meaning one bracket is
            // still open.
            if (l.Text.Split('[').Length > l.Text.Split(']').Length)
            {
                // A bracket may not be closed right after a connector or an opening bracket.
                if (l.Text.Trim()[l.Text.Trim().Length - 1] != '|' && l.Text.Trim()[l.Text.Trim().Length - 1] != '&' && l.Text.Trim()[l.Text.Trim().Length - 1] != '[')
                {
                    if (isBracetClosable(l.Text))
                    {
                        c.Items.Add("]");
                    }
                }
            }

            // A closed group can only be joined to another group by a logical connector.
            if (l.Text.Trim()[l.Text.Trim().Length - 1] == ']')
            {
                c.Items.Add("|");
                c.Items.Add("&");
            }
            else
            {
                if (l.Text.Trim()[l.Text.Trim().Length - 1] == '&' || l.Text.Trim()[l.Text.Trim().Length - 1] == '|')
                {
                    c.Items.Add("[");
                }
                else
                {
                    // After an opening bracket, the next token can be a nested bracket, a constant
                    // or any operand.
                    if (l.Text.Trim()[l.Text.Trim().Length - 1] == '[')
                    {
                        c.Items.Add("[");
                        c.Items.Add("1");
                        c.Items.Add("0");

                        for (int i = 1; i <= 12; i++)
                        {
                            c.Items.Add("IN" + i);
                        }

                        if (modelName == "EIO12S" || modelName == "EIO12D" || modelName == "EIO20" || modelName == "EIO20D")
                        {
                            c.Items.Add("WATER");
                        }

                        for (int i = 1; i <= 12; i++)
                        {
                            c.Items.Add("OUT" + i);
                        }

                        for (int i = 1; i <= 12; i++)
                        {
                            c.Items.Add("VIN" + i);
                        }
                    }
                    else
                    {
                        // After a comparison, only an operand or constant may follow, not a nested
                        // bracket.
                        if (l.Text.Trim()[l.Text.Trim().Length - 1] == '=' || l.Text.Trim()[l.Text.Trim().Length - 1] == '≠')
                        {
                            c.Items.Add("1");
                            c.Items.Add("0");

                            for (int i = 1; i <= 12; i++)
                            {
                                c.Items.Add("IN" + i);
                            }

                            if (modelName == "EIO12S" || modelName == "EIO12D" || modelName == "EIO20" || modelName == "EIO20D")
                            {
                                c.Items.Add("WATER");
                            }

                            for (int i = 1; i <= 12; i++)
                            {
                                c.Items.Add("OUT" + i);
                            }

                            for (int i = 1; i <= 12; i++)
                            {
                                c.Items.Add("VIN" + i);
                            }
                        }
                        else
                        {
                            // The last token is an operand here. "[ IN1" is not yet closable, so a
                            // comparison is offered; "[ IN1 = 1" already had "]" added above.
                            if (isBracetClosable(l.Text) == false)
                            {
                                c.Items.Add("=");
                                c.Items.Add("≠");
                            }
                        }
                    }
                }
            }
        }

        public void addClick(ref ComboBox c, ref RichTextBox t)
        {
            if (c.SelectedItem == null)
            {
                return;
            }

            t.ReadOnly = false;
            // The leading space keeps every token space-separated, which deleteClick and
            // isBracetClosable rely on to find token boundaries.
            t.Text = t.Text + " " + c.SelectedItem;
            t.ReadOnly = true;
            fillCombo(ref c, ref t, c.SelectedItem.ToString());
        }


        /// <summary>
        /// Cuts everything from the last space, so one token is removed. For example, " [ IN1"
        /// becomes " [". When no space is left the text is cleared and the combo falls back to
        /// offering only "[".
        /// </summary>
        public void deleteClick(ref ComboBox c, ref RichTextBox t)
        {
            t.ReadOnly = false;
            if (t.Text.Contains(' '))
            {
                t.Text = t.Text.Substring(0, t.Text.LastIndexOf(' '));
                fillCombo(ref c, ref t, t.Text.Substring(t.Text.LastIndexOf(' ') + 1, t.Text.Length - t.Text.LastIndexOf(' ') - 1));
            }
            else
            {
                t.Text = "";
                fillCombo(ref c, ref t, "&");
            }
            t.ReadOnly = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            addClick(ref cmbOperator, ref txtEdit);
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
            deleteClick(ref cmbOperator, ref txtEdit);
        }

        /// <summary>
        /// Losing focus closes the form. This runs the FormClosing check, so an incomplete
        /// expression keeps the form open with its error shown.
        /// </summary>
        private void frmEdit_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        private void applyLanguage()
        {
            this.label1.Text = ml.getPharase("logicForOut", "Logic for OUT"); this.Text = ml.getPharase("editLogic", "Edit Logic");
        }

        private void frmEdit_Load(object sender, EventArgs e)
        {
            // CreateSubKey opens the key or creates it. A missing Language value falls back to
            // "EN".
            RegistryKey rKey = Registry.CurrentUser.CreateSubKey(@"Software\Pelvevel\EIO12");
            ml.selectedLanguage = rKey.GetValue("Language", "EN").ToString();
            applyLanguage();
            // The caller may preset txtEdit before showing the form, so the combo starts from that
            // text's state.
            fillCombo(ref cmbOperator, ref txtEdit, txtEdit.Text.Substring(txtEdit.Text.LastIndexOf(' ') + 1, txtEdit.Text.Length - txtEdit.Text.LastIndexOf(' ') - 1));
        }

        private void frmEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            errorProvider1.Clear();
            // An empty expression is accepted without checks.
            if (txtEdit.Text.Trim() == "")
            {
                return;
            }

            // The counts are compared the same way as in fillCombo; unequal part counts mean the
            // brackets are unbalanced.
            if (txtEdit.Text.Split('[').Length != txtEdit.Text.Split(']').Length)
            {
                errorProvider1.SetError(txtEdit, ml.getPharase("openedParantesisCountNotEqual", "Opened parentesis count not equel to closed parentesis!"));
                e.Cancel = true;
                return;
            }

            if (txtEdit.Text.Trim()[txtEdit.Text.Trim().Length - 1] != ']')
            {
                errorProvider1.SetError(txtEdit, ml.getPharase("missingClosedParantes", "Missing closing parentes!"));
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// Marking key events handled stops direct typing, so the text only changes through
        /// addClick and deleteClick.
        /// </summary>
        private void txtEdit_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Replaces ml with a fresh instance and sets the label and title before a language is
        /// chosen. applyLanguage in Load sets them again after the registry value is read.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEdit));
            this.btnDelete = new Button();
            this.btnAdd = new Button();
            this.txtEdit = new RichTextBox();
            this.cmbOperator = new ComboBox();
            this.label1 = new Label();
            this.lblIndex = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 16.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.btnDelete.Location = new Point(752, 7);
            this.btnDelete.Margin = new Padding(2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(32, 26);
            this.btnDelete.TabIndex = 31;
            this.btnDelete.Text = "←";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.btnAdd.Location = new Point(715, 8);
            this.btnAdd.Margin = new Padding(2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(35, 25);
            this.btnAdd.TabIndex = 30;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // txtEdit
            // 
            this.txtEdit.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.txtEdit.Location = new Point(11, 42);
            this.txtEdit.Margin = new Padding(2);
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new Size(773, 167);
            this.txtEdit.TabIndex = 29;
            this.txtEdit.Text = "";
            this.txtEdit.KeyDown += new KeyEventHandler(this.txtEdit_KeyDown);
            this.txtEdit.KeyPress += new KeyPressEventHandler(this.txtEdit_KeyPress);
            // 
            // cmbOperator
            // 
            this.cmbOperator.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOperator.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.cmbOperator.FormattingEnabled = true;
            this.cmbOperator.Location = new Point(599, 9);
            this.cmbOperator.Margin = new Padding(2);
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.Size = new Size(113, 24);
            this.cmbOperator.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(115, 19);
            this.label1.TabIndex = 32;
            this.ml = new MultiLanguage();
            this.label1.Text = ml.getPharase("logicForOut", "Logic for OUT");
            // 
            // lblIndex
            // 
            this.lblIndex.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblIndex.Location = new Point(122, 7);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new Size(115, 19);
            this.lblIndex.TabIndex = 33;
            this.lblIndex.Text = "1";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(801, 220);
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtEdit);
            this.Controls.Add(this.cmbOperator);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEdit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ml.getPharase("editLogic", "Edit Logic");
            this.Deactivate += new EventHandler(this.frmEdit_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.frmEdit_FormClosing);
            this.Load += new EventHandler(this.frmEdit_Load);
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
