using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Cynero.VELTEVIK.SISCOM;
using Xunit;

namespace Tests
{
    /// <summary>One test a job, run through the main window against the device stand-in.</summary>
    public class JobTests
    {
        const string Devices =
            "SC1000 127.0.0.11 serial=SN1001 jumper=off security=K7x user=Admin password=secret mask=255.0.0.0 gateway=127.0.0.1\n" +
            "SC1000 127.0.0.12 serial=SN1002 jumper=on user=Admin password=open mask=255.0.0.0 gateway=127.0.0.1\n" +
            "SWIP 127.0.0.21 mac=00:1A:2B:3C:4D:5E mask=255.0.0.0 gateway=127.0.0.1 model=SW-100 os=2.3 ap=1.04 user=Admin password=swip\n" +
            "SWIP 127.0.0.22 mac=00:1A:2B:3C:4D:5F mask=255.255.0.0 gateway=127.0.0.2 model=SW-200 os=3.1 ap=2.00 user=Admin password=swip\n" +
            "Biostar 127.0.0.31 id=1001 model=0 mask=255.0.0.0 gateway=127.0.0.1\n" +
            "Biostar 127.0.0.32 id=1002 model=1 mask=255.0.0.0 gateway=127.0.0.1\n";

        [Fact]
        public void StartShowsTabsRibbonAndStartedReceiver()
        {
            using (App app = new App(Devices))
            {
                TabControl tabs = app.Find<TabControl>(app.Form, "xtpDevman");
                // The tabs and ribbon buttons must appear in this order.
                Assert.Equal(new[] { "SC1000", "SWIP", "Biostar", "Debug-Log" }, app.Do(() => tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
                Assert.Equal(new[] { "Search", "Change IP", "Save configuration", "Exit" },
                    app.Do(() => app.Form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
                Assert.Contains(app.Log(), l => l.EndsWith("<SWIP> Started UdpServer's UDP Receiver Thread!"));
            }
        }

        [Fact]
        public void SC1000SearchListsEachDevice()
        {
            using (App app = new App(Devices))
            {
                // The two answers come from separate device sockets in no fixed order, so the rows
                // are sorted before comparing. The jumper=off line shows as Jumper off and
                // jumper=on as Jumper on, and RPLY is the last message each device sent.
                Assert.Equal(new[] { "127.0.0.11|SN1001|Jumper off|RPLY", "127.0.0.12|SN1002|Jumper on|RPLY" }, app.Search("SC1000", "grdSC1000", 2).OrderBy(r => r));
            }
        }

        [Fact]
        public void SC1000ChangeIpTakesTheNewAddressOrTellsTheError()
        {
            using (App app = new App(Devices))
            {
                // The row is found by serial, since search order varies; 1 - secured then picks
                // the other of the two rows.
                int secured = Array.FindIndex(app.Search("SC1000", "grdSC1000", 2), r => r.Contains("SN1001"));

                // The device with a security string gets the credentials encoded with it.
                app.Select("grdSC1000", secured);
                app.Click("Change IP");
                ChangeIpForm dialog = app.Dialog<ChangeIpForm>();
                app.Fill(dialog, "txtIp", "127.0.0.13");
                app.Fill(dialog, "txtPassword", "secret");
                app.Press(dialog, "btnOK");
                // WaitFor polls up to 100 times, 100 ms apart. The row must show the new address
                // and DONE. The count of 2 checks that the row was updated in place, not added.
                App.WaitFor(() => app.Rows("grdSC1000").Contains("127.0.0.13|SN1001|Jumper off|DONE"));
                Assert.Equal(2, app.Rows("grdSC1000").Length);

                // The device without one gets them as typed; a wrong password leaves an error code.
                app.Select("grdSC1000", 1 - secured);
                app.Click("Change IP");
                dialog = app.Dialog<ChangeIpForm>();
                app.Fill(dialog, "txtIp", "127.0.0.14");
                app.Fill(dialog, "txtPassword", "wrong");
                app.Press(dialog, "btnOK");
                App.WaitFor(() => app.Rows("grdSC1000").Contains("127.0.0.12|SN1002|Jumper on|EIGN"));
            }
        }

        [Fact]
        public void SWIPSearchListsEachDeviceByMac()
        {
            using (App app = new App(Devices))
            {
                // Columns are address, MAC, gateway, mask, model, OS version and AP version.
                // os=2.3 goes out as two bytes and must come back as the text 2.3.
                Assert.Equal(new[] {
                    "127.0.0.21|00:1A:2B:3C:4D:5E|127.0.0.1|255.0.0.0|SW-100|2.3|1.04",
                    "127.0.0.22|00:1A:2B:3C:4D:5F|127.0.0.2|255.255.0.0|SW-200|3.1|2.00" }, app.Search("SWIP", "grdSWIP", 2).OrderBy(r => r));
            }
        }

        [Fact]
        public void SWIPChangeIpUpdatesAddressMaskAndGatewayOfItsRow()
        {
            using (App app = new App(Devices))
            {
                int row = Array.FindIndex(app.Search("SWIP", "grdSWIP", 2), r => r.Contains("00:1A:2B:3C:4D:5E"));
                app.Select("grdSWIP", row);
                // A mistyped address is not sent: the Debug-Log tells why.
                app.Click("Change IP");
                SWIPConfigForm dialog = app.Dialog<SWIPConfigForm>();
                app.Fill(dialog, "txtIp", "127.0.0.300");
                app.Press(dialog, "btnOK");
                // 300 is out of range for an octet. The last Debug-Log line being this message
                // shows that nothing was sent after it.
                App.WaitFor(() => app.Log().Last().EndsWith("<SWIP> An invalid IP address was specified."));

                app.Click("Change IP");
                dialog = app.Dialog<SWIPConfigForm>();
                app.Fill(dialog, "txtIp", "127.0.0.23");
                app.Fill(dialog, "txtMask", "255.255.255.0");
                app.Fill(dialog, "txtGateway", "127.0.0.254");
                app.Fill(dialog, "txtPassword", "swip");
                app.Press(dialog, "btnOK");
                App.WaitFor(() => app.Rows("grdSWIP").Contains("127.0.0.23|00:1A:2B:3C:4D:5E|127.0.0.254|255.255.255.0|SW-100|2.3|1.04"));
                Assert.Equal(2, app.Rows("grdSWIP").Length);
            }
        }

        [Fact]
        public void BiostarSearchListsEachDeviceWithItsModel()
        {
            using (App app = new App(Devices))
            {
                // The grid name grdBiosstar is the control's name as it stands.
                Assert.Equal(new[] { "127.0.0.31|1001|Biostation", "127.0.0.32|1002|Bioentry plus" }, app.Search("Biostar", "grdBiosstar", 2).OrderBy(r => r));
                // Devices gone from the network leave no rows behind after the next search.
                app.StopDevices();
                app.Click("Search");
                // Click uses BeginInvoke and Rows uses Invoke on the same UI thread, so the search
                // handler has already run when the rows are read. With no device answering, the
                // rows from the first search must be gone.
                Assert.Empty(app.Rows("grdBiosstar"));
            }
        }

        [Fact]
        public void BiostarChangeIpShowsTheSettingsAndWritesTheNewAddress()
        {
            using (App app = new App(Devices))
            {
                app.Select("grdBiosstar", Array.FindIndex(app.Search("Biostar", "grdBiosstar", 2), r => r.StartsWith("127.0.0.32")));
                app.Click("Change IP");
                BiostarConfigForm dialog = app.Dialog<BiostarConfigForm>();
                // Mask is filled only once the device's CONFIG answer arrives, so the test waits
                // for it. Address and model must come from the selected row.
                App.WaitFor(() => app.Do(() => app.Find<TextBox>(dialog, "txtMask").Text) == "255.0.0.0");
                Assert.Equal("127.0.0.32", app.Do(() => app.Find<TextBox>(dialog, "txtIp").Text));
                Assert.Equal("Bioentry plus", app.Do(() => app.Find<TextBox>(dialog, "txtModel").Text));
                app.Fill(dialog, "txtIp", "127.0.0.33");
                app.Press(dialog, "btnOK");
                App.WaitFor(() => !app.Do(() => dialog.Visible));

                app.Click("Search");
                App.WaitFor(() => app.Rows("grdBiosstar").Contains("127.0.0.33|1002|Bioentry plus"));
            }
        }

        [Fact]
        public void SaveConfigurationWritesOneDeviceElementPerRow()
        {
            using (App app = new App(Devices))
            {
                app.Search("SC1000", "grdSC1000", 2);
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
                app.Click("Save configuration");
                app.SaveAs(file);
                App.WaitFor(() => File.Exists(file) && new FileInfo(file).Length > 0);

                XElement root = XElement.Load(file);
                Assert.Equal("SC100Devices", root.Name.LocalName);
                // SN1002 has no security string, so its empty SecurityString leaves a trailing
                // space in the joined text. The root name SC100Devices is checked as the program
                // writes it.
                Assert.Equal(new[] { "127.0.0.11 SN1001 Jumper off RPLY K7x", "127.0.0.12 SN1002 Jumper on RPLY " },
                    root.Elements("Device").Select(d => string.Join(" ", new[] { "IpAddress", "SerialNo", "Jumper", "Message", "SecurityString" }
                        .Select(f => (string)d.Element(f)))).OrderBy(d => d));
            }
        }

        [Fact]
        public void DebugLogShowsTheSocketsSendsAndReceipts()
        {
            using (App app = new App(Devices))
            {
                app.Click("Search");
                app.Tab("SWIP");
                app.Click("Search");
                App.WaitFor(() => app.Log().Count(l => l.Contains("<SC1000> Receive:  <RPLY> 127.0.0.1")) == 2
                    && app.Log().Count(l => l.Contains("<SWIP> Receive:  <INVITE_ACK> 127.0.0.2")) == 2);
                Assert.Contains(app.Log(), l => l.EndsWith("<SC1000> Send <ECHO>"));
                Assert.Contains(app.Log(), l => l.EndsWith("<SWIP> Send <INVITE_REQ>"));
            }
        }

        [Fact]
        public void ExitClosesTheUdpServer()
        {
            using (App app = new App(Devices))
            {
                // The receiver thread is read through reflection from the private udps field
                // before Exit, so it can still be checked after the form closes.
                object udps = typeof(SelriVexForm).GetField("udps", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Form);
                System.Threading.Thread receiver = ((UdpServerSocket)udps).UdpReceiveThread;
                app.Click("Exit");
                // Exit must end the receive thread as well as hide the window.
                App.WaitFor(() => !receiver.IsAlive && !app.Form.Visible);
            }
        }
    }
}
