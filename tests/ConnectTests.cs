/*
 * xUnit tests that drive the admin panel window through a Session, each building its own Session
 * in a using block so it is disposed when the test ends. They check the window as it first opens
 * and what connecting to an EIO12S or an EIO12D builds: the channel count, the POOL offset and the
 * state of the dimmer page. They also check that an unknown model or an absent module leaves the
 * window disconnected, what disconnecting clears, and that pages needing a module send an
 * unconnected user back Home. Controls and fields are reached by name through Get, with an index
 * where a control is one of an array.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ConnectTests
{
    [Fact]
    public void MainWindowOpensOnHomeWithItsCaptionsAndTheFifteenOutputConfigPages()
    {
        using (Session s = new Session(listening: false))
        {
            Assert.Same(s.Get<TabPage>("tHome"), s.Get<TabControl>("tabControl1").SelectedTab);
            Assert.Equal("Pelvevel - EIO12S Admin Panel v1.20", s.Form.Text);
            Assert.Equal("Connect", s.Get<Button>("btnConnect").Text);
            Assert.Equal("Output Config", s.Get<TabPage>("tOC").Text);
            Assert.Equal("OUT7", s.Get<Button>("btnO7").Text);
            Assert.Equal("Upload from Product", s.Get<Button>("btnGet").Text);
            // The expected order is tGV, tNaming, then tO1 to tO12 from Range(1, 12), then tD1,
            // which makes the fifteen pages of the test's name.
            string[] pages = new[] { "tGV", "tNaming" }.Concat(Enumerable.Range(1, 12).Select(i => "tO" + i)).Concat(new[] { "tD1" }).ToArray();
            Assert.Equal(pages, s.Get<TabControl>("tcOutputConfig").TabPages.Cast<TabPage>().Select(p => p.Name));
        }
    }

    [Fact]
    public void ConnectingToAnEio12sBuildsTwelveOutputPagesAndDisablesTheDimmerPage()
    {
        using (Session s = new Session("EIO12S"))
        {
            s.Connect();
            Assert.Equal("Disconnect", s.Get<Button>("btnConnect").Text);
            Assert.Equal("EI012S - 12 Channels Input Output Module", s.Get<Label>("lblWarning").Text);
            Assert.Equal((byte)12, s.Get<byte>("ChannelCount"));
            // POOL is 120 here and 130 for the thirteen-channel EIO12D below, which fits ten per
            // channel: 12 × 10 and 13 × 10.
            Assert.Equal(120, Session.Field(s.Get<object>("OFFSET"), "POOL"));
            // The combo box index is zero-based while page names count from one, so combo box 4
            // sits on page tO5.
            Assert.Same(s.Get<TabPage>("tO5"), s.Get<ComboBox>("cbFunction", 4).Parent);
            Assert.Equal("Disabled", s.Get<TabPage>("tD1").Tag);
            Assert.False(s.Get<NumericUpDown>("dimInternal2").Visible);
            s.Open("tOC");
            TabControl tabs = s.Get<TabControl>("tcOutputConfig");
            // Each tab header rectangle must be non-empty and lie between zero and the control's
            // width, so no header is hidden or cut off at either edge. The rectangle's text serves
            // as the failure message.
            Assert.All(Enumerable.Range(0, tabs.TabCount).Select(tabs.GetTabRect), r => Assert.True(!r.IsEmpty && r.Left >= 0 && r.Right <= tabs.Width, r.ToString()));
        }
    }

    [Fact]
    public void ConnectingToAnEio12dAddsTheInternalDimmerAsThirteenthChannel()
    {
        using (Session s = new Session("EIO12D"))
        {
            s.Connect();
            Assert.Equal((byte)13, s.Get<byte>("ChannelCount"));
            Assert.Equal(130, Session.Field(s.Get<object>("OFFSET"), "POOL"));
            Assert.Equal("Enabled", s.Get<TabPage>("tD1").Tag);
            // Index 12 is the thirteenth channel, the one the EIO12D adds.
            Assert.Contains("Internal Dimmer", s.Get<ComboBox>("cbFunction", 12).Items.Cast<string>());
            Assert.Equal("EI012D - 12 Channels Input Output Module with Dimmer", s.Get<Label>("lblWarning").Text);
        }
    }

    [Fact]
    public void AnUnknownModelOrNoModuleLeavesTheWindowDisconnected()
    {
        using (Session s = new Session("EIO99X"))
        {
            s.Connect();
            Assert.Equal("Unknown Module", s.Get<Label>("lblWarning").Text);
            Assert.Equal("Connect", s.Get<Button>("btnConnect").Text);
        }
        // Here nothing answers the connection, so the warning differs from the unknown-model case
        // and the OK picture stays hidden.
        using (Session s = new Session(listening: false))
        {
            s.Connect();
            Assert.Equal("Connection Failed", s.Get<Label>("lblWarning").Text);
            Assert.Equal("Connect", s.Get<Button>("btnConnect").Text);
            Assert.False(s.Get<PictureBox>("pbOK").Visible);
        }
    }

    [Fact]
    public void DisconnectingClearsTheOutputPagesAndReturnsHome()
    {
        using (Session s = new Session())
        {
            s.Connect();
            s.Open("tMP");
            s.Click("btnConnect");
            Assert.Equal("Connect", s.Get<Button>("btnConnect").Text);
            Assert.Same(s.Get<TabPage>("tHome"), s.Get<TabControl>("tabControl1").SelectedTab);
            // The per-channel combo boxes built on connecting must be disposed on disconnecting,
            // not merely hidden.
            Assert.True(s.Get<ComboBox>("cbFunction", 0).IsDisposed);
        }
    }

    [Fact]
    public void PagesThatNeedAModuleSendAnUnconnectedUserHome()
    {
        using (Session s = new Session(listening: false))
        {
            // tS is opened with no connection, so the window must switch back to Home and show
            // why.
            s.Open("tS");
            Assert.Same(s.Get<TabPage>("tHome"), s.Get<TabControl>("tabControl1").SelectedTab);
            Assert.Equal("Please connect to the module first!", s.Get<Label>("lblWarning").Text);
        }
    }
}
