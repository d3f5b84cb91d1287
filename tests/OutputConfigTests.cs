/*
 * Exercises the output configuration pages. Per-output combo and delay boxes are set as a user
 * would, sent with btnSet and compared with the module's configuration bytes, then read back after
 * reconnecting. Controls live in per-output arrays reached with Session.Get(name, index), and
 * Select opens an output's tab before choosing. Other tests cover validation messages through the
 * ErrorProvider and the rule editor dialog, played by a timer while it runs modally. The overview
 * page with its clipboard copy, file export and import, and owner-drawn tab captions are checked
 * too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EIO12S;
using Xunit;

public class OutputConfigTests
{
    /// <summary>Chooses an item on an output's page, as the user does with the page open.</summary>
    static void Select(Session s, string combo, int output, int index)
    {
        // Outputs are 0-based and tab names 1-based, so output 0 opens tO1.
        s.Open("tO" + (output + 1));
        s.Get<ComboBox>(combo, output).SelectedIndex = index;
    }

    static string Text(Session s, string control, int output)
    {
        return s.Get<Control>(control, output).Text;
    }

    /// <summary>Output 1: On/Off by IN3 or !OUT12, authorised (OFF) by !VIN5, delays 5 s and 7 s.</summary>
    static void ConfigureOutput1(Session s)
    {
        Select(s, "cbFunction", 0, 1);
        Select(s, "cbCtrlSelA", 0, 2);
        Select(s, "cbCtrlTypeB", 0, 2);
        Select(s, "cbCtrlSelB", 0, 11);
        Select(s, "cbCtrlPolB", 0, 1);
        // Type 3, source 4 and polarity 1 show on the overview as !VIN5 under Auth(OFF).
        Select(s, "cbMRType", 0, 3);
        Select(s, "cbMRSrc", 0, 4);
        Select(s, "cbMRPol", 0, 1);
        s.Get<TextBox>("txtPre", 0).Text = "5";
        s.Get<TextBox>("txtPost", 0).Text = "7";
    }

    static Session Connected(string model = "EIO12S")
    {
        // The model string goes to the module the session runs; every test here keeps the default.
        Session s = new Session(model);
        s.Connect();
        s.Open("tOC");
        return s;
    }

    [Fact]
    public void ADownloadedConfigurationUploadsAgainWithTheSameValues()
    {
        using (Session s = Connected())
        {
            ConfigureOutput1(s);
            Select(s, "cbFunction", 1, 3);
            Select(s, "cbCtrlTypeA", 1, 4);
            s.Get<Label>("lblRule", 1).Text = " [ [ IN1 = 1 ] & [ OUT2 ≠ 0 ] ]";
            Select(s, "cbTogEdge", 1, 1);
            Select(s, "cbTogAfterPower", 1, 2);
            Select(s, "cbFunction", 2, 2);
            s.Get<TextBox>("txtPre", 2).Text = "300";
            Select(s, "cbPreWarn", 2, 1);
            Select(s, "cbExtLimit", 2, 3);
            Select(s, "cbFunction", 4, 4);
            Select(s, "cbShtCtrl", 4, 1);
            Select(s, "cbShtIn1", 4, 6);
            Select(s, "cbShtIn2", 4, 7);
            Select(s, "cbFunction", 6, 5);
            Select(s, "cbShtIn1", 6, 2);
            Select(s, "cbShtIn2", 6, 3);
            s.Click("btnSet");
            // Bytes 24 to 30 of the module's configuration hold one value per output 1 to 7. Set
            // against the function indexes 1, 3, 2, 0, 4, 0, 5, they match for 0, 1 and 2, but 3,
            // 4 and 5 are stored as 6, 12 and 10.
            Assert.Equal(new byte[] { 1, 6, 2, 0, 12, 0, 10 }, s.Module.Configuration.Skip(24).Take(7));

            // While connected, btnConnect disconnects; Connect then reconnects, so the pages are
            // filled again from the module.
            s.Click("btnConnect");
            s.Connect();
            s.Open("tOC");
            Assert.Equal(new[] { 1, 3, 2, 0, 4, 0, 5 }, Enumerable.Range(0, 7).Select(i => s.Get<ComboBox>("cbFunction", i).SelectedIndex));
            // cbCtrlTypeA and cbCtrlPolA were never chosen for output 1 and come back as 1 and 0.
            Assert.Equal(new[] { 1, 2, 2, 11, 0, 1, 3, 4, 1 }, new[] { "cbCtrlTypeA", "cbCtrlSelA", "cbCtrlTypeB", "cbCtrlSelB", "cbCtrlPolA", "cbCtrlPolB", "cbMRType", "cbMRSrc", "cbMRPol" }.Select(c => s.Get<ComboBox>(c, 0).SelectedIndex));
            Assert.Equal("5 7", Text(s, "txtPre", 0) + " " + Text(s, "txtPost", 0));
            Assert.Equal(4, s.Get<ComboBox>("cbCtrlTypeA", 1).SelectedIndex);
            Assert.Equal(" [ [ IN1 = 1 ] & [ OUT2 ≠ 0 ] ]", Text(s, "lblRule", 1));
            Assert.Equal(new[] { 1, 2 }, new[] { "cbTogEdge", "cbTogAfterPower" }.Select(c => s.Get<ComboBox>(c, 1).SelectedIndex));
            // Output 3 keeps the 300 typed into txtPre; its txtPost was never set and reads back
            // 30.
            Assert.Equal("300 30", Text(s, "txtPre", 2) + " " + Text(s, "txtPost", 2));
            Assert.Equal(new[] { 1, 3 }, new[] { "cbPreWarn", "cbExtLimit" }.Select(c => s.Get<ComboBox>(c, 2).SelectedIndex));
            Assert.Equal(new[] { 1, 6, 7 }, new[] { "cbShtCtrl", "cbShtIn1", "cbShtIn2" }.Select(c => s.Get<ComboBox>(c, 4).SelectedIndex));
            // Output 5 was given no delays, yet both boxes read 120 after the upload.
            Assert.Equal("120 120", Text(s, "txtPre", 4) + " " + Text(s, "txtPost", 4));
            // The page after output 5 is tagged Disabled, while output 7's shutter inputs still
            // come back, with cbShtCtrl at 0.
            Assert.Equal("Disabled", s.Get<TabPage>("tO6").Tag);
            Assert.Equal(new[] { 0, 2, 3 }, new[] { "cbShtCtrl", "cbShtIn1", "cbShtIn2" }.Select(c => s.Get<ComboBox>(c, 6).SelectedIndex));
        }
    }

    [Fact]
    public void AShutterIsRefusedOnAnEvenOutput()
    {
        using (Session s = Connected())
        {
            Select(s, "cbFunction", 1, 4);
            // Choosing index 4 on output 2 is undone to 0, and the reason is set on the error
            // provider for that combo.
            Assert.Equal(0, s.Get<ComboBox>("cbFunction", 1).SelectedIndex);
            Assert.Equal("Function only available on output 1-3-5-7-9-11", s.Get<ErrorProvider>("errorProvider").GetError(s.Get<ComboBox>("cbFunction", 1)));
        }
    }

    [Fact]
    public void DelaysOutsideTheirRangeAreRefused()
    {
        using (Session s = Connected())
        {
            Select(s, "cbFunction", 2, 2);
            TextBox timer = s.Get<TextBox>("txtPre", 2);
            // validate sets the text and raises Validating by reflection, as leaving the box
            // would. It returns the provider's error text only when the handler cancelled, and ""
            // otherwise.
            Func<string, string> validate = text =>
            {
                timer.Text = text;
                CancelEventArgs e = new CancelEventArgs();
                Session.Raise(timer, "OnValidating", e);
                return e.Cancel ? s.Get<ErrorProvider>("errorProvider").GetError(timer) : "";
            };
            // Zero and a non-number name different lower bounds in the message, 1 and 0.
            Assert.Equal("Please enter a numeric value. between 1...65535", validate("0"));
            Assert.Equal("Please enter a numeric value. between 0...65535", validate("ten"));
            Select(s, "cbPreWarn", 2, 1);
            s.Get<TextBox>("txtPost", 2).Text = "200";
            // With pre-warning on and txtPost at 200, a txtPre of 100 is refused and 250 passes.
            Assert.StartsWith("The \"Pre Warning Dur.\" value must be smaller", validate("100"));
            Assert.Equal("", validate("250"));
        }
    }

    [Fact]
    public void TheRuleEditorOffersTheNextTokensAndKeepsUnbalancedBracketsOpen()
    {
        using (Session s = Connected())
        {
            Select(s, "cbFunction", 0, 1);
            Select(s, "cbCtrlTypeA", 0, 4);
            List<string> seen = new List<string>();
            // add records the first three tokens on offer before picking one, so seen shows what
            // the editor offers at each step.
            Action<frmEdit, string> add = (edit, token) =>
            {
                seen.Add(string.Join(",", edit.cmbOperator.Items.Cast<string>().Take(3)));
                edit.cmbOperator.SelectedItem = token;
                edit.btnAdd.PerformClick();
            };
            // One action per opening of the editor: after the first close leaves the bracket open,
            // a second editor opens showing the error.
            Queue<Action<frmEdit>> steps = new Queue<Action<frmEdit>>();
            steps.Enqueue(edit =>
            {
                foreach (string token in new[] { "[", "IN1", "=", "1" })
                    add(edit, token);
                edit.Close();
            });
            steps.Enqueue(edit =>
            {
                seen.Add(edit.lblIndex.Text + ":" + ((ErrorProvider)Session.Field(edit, "errorProvider1")).GetError(edit.txtEdit));
                add(edit, "]");
                edit.Close();
            });
            // The editor runs modally inside the Raise call below, so a timer ticking in that loop
            // plays the user every 200 ms. Raise returns once the second editor is closed.
            using (Timer user = new Timer { Interval = 200 })
            {
                user.Tick += (o, e) =>
                {
                    frmEdit edit = Application.OpenForms.OfType<frmEdit>().FirstOrDefault();
                    if (edit != null && steps.Count > 0)
                        steps.Dequeue()(edit);
                };
                user.Start();
                Session.Raise(s.Get<Label>("lblRule", 0), "OnClick", EventArgs.Empty);
            }
            // After "[" the offers start "[", "1", "0"; after IN1 they are "=" and "≠". The
            // reopened editor shows index 1 with the bracket error, then offers "]" alone.
            Assert.Equal(new[] { "[", "[,1,0", "=,≠", "1,0,IN1", "1:Opened parentesis count not equel to closed parentesis!", "]" }, seen);
            // The closing bracket from the second editor completes the rule, kept with its leading
            // space.
            Assert.Equal(" [ IN1 = 1 ]", Text(s, "lblRule", 0));
        }
    }

    [Fact]
    public void TheOverviewShowsAConfiguredOutputAndCopiesAsText()
    {
        using (Session s = Connected())
        {
            ConfigureOutput1(s);
            s.Click("btnSet");
            s.Open("tGV");
            // IN3 and !OUT12 come from the control combos and !VIN5 from the MR combos. N/A marks
            // authorisations not set, and "-" means no logic rule.
            Assert.Equal(new[] { "On/Off", "IN3", "!OUT12", "!VIN5", "N/A", "N/A", "5", "7", "-" },
                new[] { "lblFunc", "ControlLabel1", "ControlLabel2", "authRF", "authMF", "authSF", "TimerLabel1", "TimerLabel2", "logic" }.Select(c => Text(s, c, 0)));
            // Output 2 has no function, so it shows the prompt; in the copied text that row has
            // only three columns.
            Assert.True(s.Get<Label>("lblPlsConfigure", 1).Visible);
            s.Click("button1");
            // The copy is tab-separated with Environment.NewLine between rows; row 0 is the
            // header.
            string[] rows = Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal("Out\tFunction\tControl1\tControl2\tAuth(OFF)\tAuth(Pre)\tAuth(ON)\tTime1(s)\tTime2(s)\tLogic Rule", rows[0]);
            Assert.Equal("1\tOn/Off\tIN3\t!OUT12\t!VIN5\tN/A\tN/A\t5\t7\t-", rows[1]);
            Assert.Equal("2\tNot Used\tPlease configure the output", rows[2]);
        }
    }

    [Fact]
    public void AnExportedConfigurationImportsBackIntoTheForm()
    {
        string file = Path.GetTempFileName();
        using (Session s = Connected())
        {
            ConfigureOutput1(s);
            s.Call("exportConfig", file);
            Select(s, "cbFunction", 0, 0);
            s.Call("importConfig", file);
            Assert.Equal(1, s.Get<ComboBox>("cbFunction", 0).SelectedIndex);
            Assert.Equal("5 7", Text(s, "txtPre", 0) + " " + Text(s, "txtPost", 0));
            Assert.Equal("IN3", Text(s, "ControlLabel1", 0));
            // Ten zero bytes are not an exported file, so the import shows one message.
            File.WriteAllBytes(file, new byte[10]);
            s.Call("importConfig", file);
            Assert.Equal(new[] { "Wrong configuration file!" }, s.Messages);
        }
        // The temporary file is removed only after the session is disposed.
        File.Delete(file);
    }

    [Fact]
    public void DisabledOutputTabsDrawTheirCaptionGrey()
    {
        using (Session s = Connected())
        {
            TabControl tabs = s.Get<TabControl>("tcOutputConfig");
            Func<int, int> darkest = page =>
            {
                using (Bitmap b = new Bitmap(120, 30))
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.White);
                    // Owner-draws the caption of one page on a white 120 by 30 bitmap. It returns
                    // the lowest pixel brightness, scaled to 0 to 255, which is the darkest stroke
                    // of the text.
                    Session.Raise(tabs, "OnDrawItem", new DrawItemEventArgs(g, tabs.Font, new Rectangle(0, 0, 120, 30), page, DrawItemState.None));
                    return Enumerable.Range(0, 120 * 30).Min(i => (int)(b.GetPixel(i % 120, i / 120).GetBrightness() * 255));
                }
            };
            Assert.Equal("Disabled", tabs.TabPages[14].Tag);
            // Page 14 is tagged Disabled and draws nothing darker than 90, while page 2 draws
            // pixels at 60 or below.
            Assert.InRange(darkest(14), 90, 200);
            Assert.InRange(darkest(2), 0, 60);
        }
    }
}
