/*
 * Covers the network settings page and the firmware page. The constructor points http_proxy at a
 * local HTTP server that serves a fresh temporary folder. Serve writes the version and image files
 * there and starts the server, so the program's checks and downloads read what the test wrote.
 * Dispose stops the server and deletes the folder after each test. Session supplies the module on
 * port 2222, except where a test listens on that port itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class SettingsTests : IDisposable
{
    // The program reaches the update server stand-in as its HTTP proxy.
    readonly string folder = Path.Combine(Path.GetTempPath(), "eio12s-update-" + Guid.NewGuid().ToString("N"));
    readonly UpdateServer.UpdateServer server;

    public SettingsTests()
    {
        // The variable is set for the whole process before any Session is built.
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:8080");
        Directory.CreateDirectory(folder);
        server = new UpdateServer.UpdateServer(folder);
    }

    public void Dispose()
    {
        server.Stop();
        Directory.Delete(folder, true);
    }

    void Serve(string newest, byte[] image = null)
    {
        // Three files: the up marker, the newest version string and the image, which is empty when
        // no image is given.
        File.WriteAllText(Path.Combine(folder, "isServerUp.txt"), "OK");
        File.WriteAllText(Path.Combine(folder, "eio12s.txt"), newest);
        File.WriteAllBytes(Path.Combine(folder, "eio12s.bin"), image ?? new byte[0]);
        server.Start();
    }

    /// <summary>An image of several TFTP blocks whose first line names its version, with every byte above 127.</summary>
    static byte[] Image(string version)
    {
        // Worked size: a version line, then 60 records of ":10", four hex digits, "00", 32 A's and
        // a newline, 42 bytes each, so 2520 bytes. Then bytes 128 to 255 follow.
        return Encoding.ASCII.GetBytes(version + "\n" + string.Concat(Enumerable.Range(0, 60).Select(i => ":10" + i.ToString("X4") + "00" + new string('A', 32) + "\n")))
            .Concat(Enumerable.Range(128, 128).Select(b => (byte)b)).ToArray();
    }

    static Session OnFirmwarePage()
    {
        Session s = new Session();
        s.Connect();
        // tS sits inside tabPage2, so the outer page is selected first.
        s.Open("tabPage2", "tS");
        return s;
    }

    [Fact]
    public void NetworkSettingsAreReadWrittenAndReadBack()
    {
        using (Session s = new Session())
        {
            s.Connect();
            s.Open("tS");
            // The MAC appears once the page has read the module, so it is awaited; the other four
            // fields are read after it.
            Assert.True(s.Until(() => s.Get<RichTextBox>("txtMAC").Text == "00-04-A3-12-00-00"));
            Assert.Equal("EIO12_0000 192.168.1.100 255.255.255.0 192.168.1.1 192.168.1.1",
                string.Join(" ", new[] { "txtNBN", "txtIPA", "txtSM", "txtGW", "txtDNS" }.Select(t => s.Get<RichTextBox>(t).Text)));
            s.Get<RichTextBox>("txtNBN").Text = "HALL";
            s.Get<RichTextBox>("txtIPA").Text = "10.0.0.7";
            s.Get<RichTextBox>("txtGW").Text = "10.0.0.1";
            s.Get<RichTextBox>("txtMAC").Text = "00-04-A3-12-00-42";
            s.Get<CheckBox>("chkDHCP").Checked = true;
            // Checking DHCP disables the IP box, yet the address typed there still reaches the
            // module.
            Assert.False(s.Get<RichTextBox>("txtIPA").Enabled);
            s.Click("btnSetNWS");
            Assert.Equal(new[] { "Network Settings Updated Succesfully" + Environment.NewLine + "Please reconnet to module" }, s.Messages);
            Assert.Equal("Connect", s.Get<Button>("btnConnect").Text);
            Assert.Equal("HALL", s.Module.HostName);
            Assert.Equal(1, s.Module.Dhcp);
            Assert.Equal(new byte[] { 10, 0, 0, 7, 255, 255, 255, 0, 10, 0, 0, 1 }, s.Module.Ip.Take(12));
            Assert.Equal(0x42, s.Module.Mac[5]);

            // Applying the settings disconnected the window, so the test reconnects to read them
            // back.
            s.Connect();
            s.Open("tS");
            Assert.True(s.Until(() => s.Get<RichTextBox>("txtIPA").Text == "10.0.0.7"));
            Assert.Equal("HALL", s.Get<RichTextBox>("txtNBN").Text);
            Assert.True(s.Get<CheckBox>("chkDHCP").Checked);
        }
    }

    [Fact]
    public void AWrongAddressIsRefused()
    {
        using (Session s = new Session())
        {
            s.Connect();
            s.Open("tS");
            Assert.True(s.Until(() => s.Get<RichTextBox>("txtMAC").Text != ""));
            // 256 does not fit an octet; the first eight Ip bytes must stay as they were.
            s.Get<RichTextBox>("txtSM").Text = "255.255.256.0";
            s.Click("btnSetNWS");
            Assert.Equal("One or more wrong IP Address!", s.Messages.First());
            Assert.Equal(new byte[] { 192, 168, 1, 100, 255, 255, 255, 0 }, s.Module.Ip.Take(8));
        }
    }

    [Fact]
    public void TheVersionCheckComparesWithTheUpdateServer()
    {
        using (Session s = OnFirmwarePage())
        {
            // Serve has not run yet, so opening the page reports the server unavailable and the
            // update button stays disabled.
            Assert.Equal("Update Server Not Available!", s.Get<Label>("lblStatus").Text);
            Assert.False(s.Get<Button>("btnUpdateFirmware").Enabled);
            Serve("EIO12S.1.21");
            s.Click("btnCheckHost");
            // The labels joined by a space give "EIO12S .1.20": the version label keeps its
            // leading dot.
            Assert.Equal("EIO12S .1.20", s.Get<Label>("txtModel").Text + " " + s.Get<Label>("txtVersion").Text);
            Assert.Equal("New Firmware Available : EIO12S.1.21", s.Get<Label>("lblStatus").Text);
            Assert.True(s.Get<Button>("btnUpdateFirmware").Enabled);
            // Serving the module's own version turns the same check into "up to date".
            File.WriteAllText(Path.Combine(folder, "eio12s.txt"), "EIO12S.1.20");
            s.Click("btnCheckHost");
            Assert.Equal("Firmware is up to date", s.Get<Label>("lblStatus").Text);
        }
    }

    [Fact]
    public void AModuleThatDoesNotTellItsVersionGivesAWrongResponse()
    {
        // A module that tells its model at connect and then answers nothing, for 15 s.
        TcpListener mute = new TcpListener(IPAddress.Loopback, 2222);
        mute.Start();
        new Thread(() =>
        {
            using (TcpClient module = mute.AcceptTcpClient())
            {
                module.GetStream().ReadByte();
                // After reading one byte from the window, the listener sends nine bytes: a
                // newline, a NUL and "EIO12S.", then stays silent.
                module.GetStream().Write(Encoding.ASCII.GetBytes("\n\0EIO12S."), 0, 9);
                Thread.Sleep(15000);
            }
        }) { IsBackground = true }.Start();
        // listening false keeps Session's module off port 2222, so the listener above takes the
        // connection.
        using (Session s = new Session(listening: false))
        {
            s.Connect();
            s.Open("tabPage2", "tS");
            Assert.Equal("Wrong Reponse", s.Get<Label>("lblStatus").Text);
        }
        // The listener is stopped only after the session is disposed.
        mute.Stop();
    }

    [Fact]
    public void AnUpdateFromTheServerLeavesTheModuleRunningTheNewVersion()
    {
        Serve("EIO12S.1.21", Image("EIO12S.1.21"));
        using (Session s = OnFirmwarePage())
        {
            s.Click("btnUpdateFirmware");
            Assert.Equal(new[] { "Firmware Updated Succesfully" + Environment.NewLine + "Please reconnet to module" }, s.Messages);
            // The module's stored image must match the served file byte for byte, including the
            // bytes above 127.
            Assert.Equal(Image("EIO12S.1.21"), s.Module.Image);
            s.Connect();
            s.Open("tS");
            Assert.Equal(".1.21", s.Get<Label>("txtVersion").Text);
            Assert.Equal("Firmware is up to date", s.Get<Label>("lblStatus").Text);
        }
    }

    [Fact]
    public void AnUpdateForAModuleThatHasGoneAwayStopsAtTheHostUnreachable()
    {
        Serve("EIO12S.1.21", Image("EIO12S.1.21"));
        using (Session s = OnFirmwarePage())
        {
            // With the module stopped, the update shows no message box and returns the window to
            // tHome.
            s.Module.Stop();
            s.Click("btnUpdateFirmware");
            Assert.Empty(s.Messages);
            Assert.Equal("Host Unreachable", s.Get<Label>("lblStatus").Text);
            Assert.Same(s.Get<TabPage>("tHome"), s.Get<TabControl>("tabControl1").SelectedTab);
        }
    }

    [Fact]
    public void AnUpdateFromAFileTakesTheSamePath()
    {
        string file = Path.Combine(folder, "image.txt");
        File.WriteAllBytes(file, Image("EIO12S.1.22"));
        using (Session s = OnFirmwarePage())
        {
            // Calls the private method with the path directly, so no file dialog is involved.
            s.Call("updateFirmwareFromFile", file);
            Assert.StartsWith("Firmware Updated Succesfully", s.Messages.Last());
            Assert.Equal("1.22", s.Module.Version);
            Assert.Equal(Image("EIO12S.1.22"), s.Module.Image);
            // The update must leave no file at c:\d.tmp.
            Assert.False(File.Exists("c:\\d.tmp"));
        }
    }
}
