using System.Linq;
using System.Windows.Forms;
using Xunit;

public class InternalDimmerTests
{
    /// <summary>An EIO12D with output 13 set up as its internal dimmer, on the dimmer page.</summary>
    static Session OnDimmerPage()
    {
        Session s = new Session("EIO12D");
        s.Connect();
        s.Open("tOC", "tD1");
        s.Get<ComboBox[]>("cbFunction")[12].SelectedIndex = 1;
        Assert.True(s.Until(() => s.Get<Label>("lblSavedtoProduct").Visible));
        return s;
    }

    static int[] Speeds(Session s)
    {
        return new[] { "cbUpSpeed", "cbDownSpeed", "cbRelSpeed", "cbSpecialSeq", "cbDoublePress" }.Select(c => s.Get<ComboBox>(c).SelectedIndex).ToArray();
    }

    [Fact]
    public void TheFirstVisitReadsTheSpeedsAndHoursWithoutSavingThemBack()
    {
        using (Session s = new Session("EIO12D"))
        {
            s.Module.DimmerConfig = new byte[] { 0x33, 0x52 };
            s.Module.Hours = 1234;
            s.Connect();
            s.Open("tOC");
            Assert.True(s.Until(() => s.Get<NumericUpDown>("hoursCounter").Value == 1234));
            Assert.Equal(new[] { 2, 5, 3, 1, 1 }, Speeds(s));
            s.Wait(1);
            Assert.Equal(new byte[] { 0x33, 0x52 }, s.Module.DimmerConfig);
        }
    }

    [Fact]
    public void AChangedSpeedIsSavedToTheModule()
    {
        using (Session s = OnDimmerPage())
        {
            s.Get<ComboBox>("cbUpSpeed").SelectedIndex = 4;
            s.Get<ComboBox>("cbDownSpeed").SelectedIndex = 9;
            // The saved label hides as soon as a speed changes and shows again only once the new
            // bytes reach the module.
            Assert.False(s.Get<Label>("lblSavedtoProduct").Visible);
            Assert.True(s.Until(() => s.Get<Label>("lblSavedtoProduct").Visible));
            Assert.Equal(new byte[] { 0x23, 0x94 }, s.Module.DimmerConfig);
        }
    }

    [Fact]
    public void TheDimmingModeSetIsTheOneTheModuleReports()
    {
        using (Session s = OnDimmerPage())
        {
            s.Get<ComboBox>("cbDimModeSel").SelectedIndex = 2;
            s.Click("btnSetDimMode");
            Assert.Equal(8, s.Module.DimmingMode);
            ToolTip tip = s.Get<ToolTip>("toolTip1");
            Assert.True(s.Until(() => tip.GetToolTip(s.Get<Label>("lblLearningModeSel")) == "LED Mode"));
            Assert.Equal("PRESENT", s.Get<Label>("lblLS").Text);
            Assert.Equal("NO DEFAULT", s.Get<Label>("lblDS").Text);
            // With no further click, both labels must follow the changed module state. 0x0C reads
            // as no fault and 0x10 as overheating.
            s.Module.LoadPresent = 0;
            s.Module.Faults = 0x10;
            Assert.True(s.Until(() => s.Get<Label>("lblLS").Text == "MISSING"));
            Assert.Equal("OVERHEATING", s.Get<Label>("lblDS").Text);
        }
    }

    [Fact]
    public void TheLoadTestSwitchesTheDimmerToTheLevelAndOff()
    {
        using (Session s = OnDimmerPage())
        {
            s.Get<NumericUpDown>("dimInternal").Value = 70;
            s.Click("btnInternalDimOn");
            // The thirteenth channel is index 12 of Levels.
            Assert.Equal(70, s.Module.Levels[12]);
            Assert.True(s.Until(() => !s.Get<Timer>("tmrCheckIntDimVal").Enabled));
            s.Click("btnInternalDimOff");
            Assert.Equal(0, s.Module.Levels[12]);
            Assert.True(s.Until(() => !s.Get<Timer>("tmrCheckIntDimVal").Enabled));
            Assert.Equal(0, s.Get<NumericUpDown>("dimInternal").Value);
        }
    }

    [Fact]
    public void TheHoursCounterIsWritten()
    {
        using (Session s = OnDimmerPage())
        {
            s.Get<NumericUpDown>("hoursCounter").Value = 4321;
            s.Click("btnSetHoursCounter");
            Assert.Equal(4321u, s.Module.Hours);
        }
    }
}
