/*
 * Drives the manual-control page through Session and checks that clicks, dimmer values and
 * module-side commands travel between the window and the module. Each test but one connects and
 * opens tMP first. Button state is read from colour, input state from which of a pair of picture
 * boxes is visible, and sensor values from label text. Changes the window makes on its own timing
 * are awaited with Until. Dimmer levels are asserted straight after the setter.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class ManualPanelTests
{
    static Session OnManualPanel()
    {
        Session s = new Session();
        s.Connect();
        s.Open("tMP");
        return s;
    }

    [Fact]
    public void OutputsAndVirtualInputsSwitchOnTheModuleAndShowItsState()
    {
        using (Session s = OnManualPanel())
        {
            Button out1 = s.Get<Button>("btnO1"), vin5 = s.Get<Button>("btnVI5");
            s.Click("btnO1");
            s.Click("btnVI5");
            // The colours change through the window's message loop, so Until pumps it for up to
            // five seconds. O1 is index 0 and VI5 index 4 in the module's arrays, as the next
            // asserts show.
            Assert.True(s.Until(() => out1.BackColor == Color.LimeGreen && vin5.BackColor == Color.LimeGreen));
            Assert.Equal(1, s.Module.Outputs[0]);
            Assert.Equal(1, s.Module.VirtualInputs[4]);
            s.Click("btnO1");
            s.Click("btnVI5");
            Assert.True(s.Until(() => out1.BackColor == Color.WhiteSmoke && vin5.BackColor == Color.WhiteSmoke));
            Assert.Equal(0, s.Module.Outputs[0] + s.Module.VirtualInputs[4]);
            // After the second pair of clicks the write timer is expected to be idle.
            Assert.False(s.Get<Timer>("tmrSendWrite").Enabled);
        }
    }

    [Fact]
    public void AModuleThatGoesAwayIsReportedAndDisconnected()
    {
        using (Session s = OnManualPanel())
        {
            s.Module.Stop();
            Assert.True(s.Until(() => s.Get<Button>("btnConnect").Text == "Connect"));
            // A further 1.5 s passes before the status label is read.
            s.Wait(1.5);
            Assert.Equal("Host Unreachable", s.Get<Label>("lblStatus").Text);
            Assert.Same(s.Get<TabPage>("tHome"), s.Get<TabControl>("tabControl1").SelectedTab);
        }
    }

    [Fact]
    public void AnInputTurnedOnAtTheModuleShowsOn()
    {
        using (Session s = OnManualPanel())
        {
            s.Module.Command("in 3 on");
            Assert.True(s.Until(() => s.Get<PictureBox>("pbI3On").Visible));
            Assert.False(s.Get<PictureBox>("pbI3Off").Visible);
            // Checking pbI4On guards against the command lighting a neighbouring input.
            Assert.False(s.Get<PictureBox>("pbI4On").Visible);
        }
    }

    [Fact]
    public void DimmerLevelsReachTheModule()
    {
        using (Session s = OnManualPanel())
        {
            s.Get<NumericUpDown>("dim4").Value = 60;
            // Asserted with no wait, so the level must reach the module before the setter returns;
            // dim4 maps to index 3.
            Assert.Equal(60, s.Module.Levels[3]);
            s.Get<NumericUpDown>("dim4").Value = 0;
            Assert.Equal(0, s.Module.Levels[3]);
        }
    }

    [Fact]
    public void DimAllSetsTheLevelsOfTheDimmersShown()
    {
        using (Session s = new Session())
        {
            s.Connect();
            s.Open("tOC", "tO2");
            // Index 5 on output 2 (array slot 1) is the choice that lets dimAll reach it: the
            // expected levels for outputs 1 to 3 are 0, 40 and 0.
            s.Get<ComboBox[]>("cbFunction")[1].SelectedIndex = 5;
            s.Open("tMP");
            s.Get<NumericUpDown>("dimAll").Value = 40;
            Assert.Equal(new byte[] { 0, 40, 0 }, new[] { s.Module.Levels[0], s.Module.Levels[1], s.Module.Levels[2] });
        }
    }

    [Fact]
    public void SensorsShowTheirValuesOrNotConnected()
    {
        using (Session s = OnManualPanel())
        {
            s.Module.Command("sensor 1 21.5 45");
            s.Module.Command("sensor 2 nc");
            // The temperature text keeps a trailing space, and humidity gets one decimal, so 45
            // shows as "45.0 RH"; "nc" makes both labels of sensor 2 read N/C.
            Assert.True(s.Until(() => s.Get<Label>("Temperature1Label").Text == "21.5 °C "));
            Assert.Equal("45.0 RH", s.Get<Label>("Humidity1Label").Text);
            Assert.Equal("N/C", s.Get<Label>("Temperature2Label").Text);
            Assert.Equal("N/C", s.Get<Label>("Humidity2Label").Text);
        }
    }
}
