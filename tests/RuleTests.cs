/*
 * Checks three byte-reading rules with xUnit. The first is how an SC1000 answer splits into
 * message, jumper state, serial and extra string. The second is that a SWIP packet written by
 * ToByteArray reads back the same through the byte-array constructor. The third is how a
 * BiostarDevice turns a packed address and a model code into display strings.
 */
using System.Net;
using System.Text;
using Cynero.VELTEVIK.SISCOM;
using Xunit;

namespace Tests
{
    /// <summary>The rules the jobs rest on: how answers are read and devices shown.</summary>
    public class RuleTests
    {
        static DataRecievedEventArgs SC1000Answer(string pText)
        {
            byte[] buffer = new byte[1024];
            Encoding.ASCII.GetBytes(pText).CopyTo(buffer, 0);
            return new DataRecievedEventArgs(new IPEndPoint(IPAddress.Parse("127.0.0.11"), 1460), buffer, pText.Length);
        }

        [Fact]
        public void SC1000AnswersAreReadByTheirMessage()
        {
            // For RPLY the byte after the message is the jumper flag, and 0 reads as Jumper on.
            // The field after the serial becomes SecStr.
            DataRecievedEventArgs on = SC1000Answer("RPLY\0SN1001\0K7x\0");
            Assert.Equal(new[] { "RPLY", "127.0.0.11", "SN1001", "Jumper on", "K7x" }, new[] { on.Msg, on.Ipaddress, on.Serno, on.Ejmp, on.SecStr });
            // A flag of 1 reads as Jumper off, and two NULs in a row leave SecStr empty.
            DataRecievedEventArgs off = SC1000Answer("RPLY\u0001SN1002\0\0");
            Assert.Equal(new[] { "Jumper off", "SN1002", "" }, new[] { off.Ejmp, off.Serno, off.SecStr });
            // Other messages have no jumper byte: the serial follows the message at once.
            DataRecievedEventArgs error = SC1000Answer("EJMPSN1001\0");
            Assert.Equal(new[] { "EJMP", "SN1001", "", "" }, new[] { error.Msg, error.Serno, error.Ejmp, error.SecStr });
        }

        [Fact]
        public void SWIPPacketFieldsAreReadBackFromItsBytes()
        {
            UdpServerSocket.ATopStruct sent = new UdpServerSocket.ATopStruct();
            sent.Cmd = UdpServerSocket.INVITE_ACK;
            sent.RemIp = "127.0.0.21";
            sent.Gateway = "127.0.0.1";
            sent.Netmask = "255.255.0.0";
            sent.Mac = "00:1A:2B:3C:4D:5E";
            sent.Model = "SW-100";
            sent.APver = "1.04";
            sent.Psw = "Admin swip";
            // No Wi-Fi interface here: with none of the asked kind up, the host's address is 0.0.0.0.
            sent.MyIp = UdpServerSocket.GetLocalIPv4(System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211);
            byte[] packet = new byte[300];
            // ToByteArray fills the whole 300-byte packet and returns the count written.
            Assert.Equal(300, sent.ToByteArray(packet, 300));
            packet[108] = 3; // OS version: minor byte first, then major
            packet[109] = 2;

            UdpServerSocket.ATopStruct read = new UdpServerSocket.ATopStruct(packet);
            Assert.Equal(new object[] { UdpServerSocket.INVITE_ACK, "127.0.0.21", "127.0.0.1", "255.255.0.0", "00:1A:2B:3C:4D:5E", "SW-100", "1.04", "Admin swip", "2.3" },
                new object[] { read.Cmd, read.RemIp, read.Gateway, read.Netmask, read.Mac, read.Model, read.APver, read.Psw, read.OSver });
            Assert.Equal("0.0.0.0", read.MyIp);
            // RemIp is written as four raw octets at offsets 12 to 15, not as text.
            Assert.Equal(new byte[] { 127, 0, 0, 21 }, new[] { packet[12], packet[13], packet[14], packet[15] });
        }

        [Fact]
        public void BiostarDevicesShowTheirAddressAndModelName()
        {
            // The address is read low byte first, so 0x2000A8C0 gives C0=192, A8=168, 00=0 and
            // 20=32, which is 192.168.0.32. Model code 2 gives Bio lite.
            SelriVexForm.BiostarDevice device = new SelriVexForm.BiostarDevice(0x2000A8C0, 77, 2);
            Assert.Equal(new[] { "192.168.0.32", "77", "Bio lite" }, new[] { device.IpAddress, device.DeviceID, device.Model });
            Assert.Equal("Biostation", new SelriVexForm.BiostarDevice(0, 1, 0).Model);
            Assert.Equal("Bioentry plus", new SelriVexForm.BiostarDevice(0, 1, 1).Model);
            // A model code with no name, such as 7, yields an empty string, while the address
            // still decodes.
            Assert.Equal("", new SelriVexForm.BiostarDevice(0xFFFFFFFF, 1, 7).Model);
            Assert.Equal("255.255.255.255", new SelriVexForm.BiostarDevice(0xFFFFFFFF, 1, 7).IpAddress);
        }
    }
}
