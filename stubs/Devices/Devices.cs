// A stand-in for the SC1000, SWIP and Biostar devices, for running and testing the device manager
// on one machine: each device listed in the devices file answers at its own 127.0.0.x address.
// Usage: mono Devices.exe <devices-file>. Prints one line per datagram received and answer sent,
// and "ready" once every socket is bound. Runs until killed.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Devices
{
    class Device
    {
        public string Kind;
        public IPAddress Address;
        public volatile Socket Socket;
        readonly Dictionary<string, string> keys = new Dictionary<string, string>();

        public string this[string key]
        {
            get { string v; return keys.TryGetValue(key, out v) ? v : ""; }
            set { keys[key] = value; }
        }
    }

    static class Program
    {
        static readonly Dictionary<string, int> Ports = new Dictionary<string, int>
            { { "SC1000", 1460 }, { "SWIP", 55954 }, { "Biostar", 1471 } };
        static readonly List<Device> All = new List<Device>();
        static readonly object Gate = new object();
        static IPAddress broadcast;

        static void Main(string[] args)
        {
            if (args.Length != 1)
                throw new ArgumentException("usage: mono Devices.exe <devices-file>");
            broadcast = IPAddress.Parse(ConfigurationManager.AppSettings["BroadcastAddress"]);
            foreach (string raw in File.ReadAllLines(args[0]))
            {
                string line = raw.Trim();
                if (line == "" || line.StartsWith("#"))
                    continue;
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (!Ports.ContainsKey(parts[0]))
                    throw new FormatException("unknown device kind in: " + line);
                Device d = new Device { Kind = parts[0], Address = IPAddress.Parse(parts[1]) };
                foreach (string kv in parts.Skip(2))
                {
                    int eq = kv.IndexOf('=');
                    d[kv.Substring(0, eq)] = kv.Substring(eq + 1);
                }
                All.Add(d);
            }
            lock (Gate)
            {
                foreach (var kind in Ports)
                    Start(Bind(IPAddress.Any, kind.Key), kind.Key, null);
                foreach (Device d in All)
                {
                    d.Socket = Bind(d.Address, d.Kind);
                    Start(d.Socket, d.Kind, d);
                }
            }
            Log("ready");
            Thread.Sleep(Timeout.Infinite);
        }

        static Socket Bind(IPAddress address, string kind)
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            if (kind == "SWIP")
                s.EnableBroadcast = true; // SWIP answers go to the broadcast address
            try { s.Bind(new IPEndPoint(address, Ports[kind])); }
            catch { s.Close(); throw; }
            return s;
        }

        // One receive loop per socket. owner is null for a kind's listener on 0.0.0.0, whose
        // datagrams (broadcasts) go to every device of that kind.
        static void Start(Socket s, string kind, Device owner)
        {
            string at = s.LocalEndPoint.ToString();
            new Thread(() =>
            {
                byte[] buf = new byte[2048];
                while (true)
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int n;
                    try { n = s.ReceiveFrom(buf, ref from); }
                    catch (Exception e)
                    {
                        if (owner == null || owner.Socket == s) // else: closed when the device moved
                            Log("receive on " + at + " stopped: " + e.Message);
                        return;
                    }
                    lock (Gate)
                    {
                        Log("recv " + kind + " " + from + " -> " + at + " " + Show(kind, buf, n));
                        List<Device> targets = owner != null ? new List<Device> { owner } : All.Where(d => d.Kind == kind).ToList();
                        try
                        {
                            if (kind == "SC1000") Sc1000(targets, Encoding.ASCII.GetString(buf, 0, n), (IPEndPoint)from);
                            else if (kind == "SWIP") Swip(targets, buf, n);
                            else Biostar(targets, Encoding.ASCII.GetString(buf, 0, n), (IPEndPoint)from, owner == null);
                        }
                        catch (Exception e) { Log("error " + e.Message); }
                    }
                }
            }) { IsBackground = true }.Start();
        }

        static void Sc1000(List<Device> devices, string text, IPEndPoint from)
        {
            if (text == "ECHO")
            {
                foreach (Device d in devices)
                    Send(d, "RPLY" + (d["jumper"] == "on" ? (char)0 : (char)1) + d["serial"] + "\0" + d["security"] + "\0", from);
                return;
            }
            if (!text.StartsWith("CHIP"))
                return;
            // CHIP serial 0 newIp 0 newMask 0 newGateway 0 userid 0 password 0
            string[] f = text.Substring(4).Split('\0');
            Device dev = f.Length >= 6 ? devices.FirstOrDefault(d => d["serial"] == f[0]) : null;
            if (dev == null)
                return;
            string key = dev["security"];
            IPAddress address;
            Socket moved;
            if (Decode(f[4], key) != dev["user"] || Decode(f[5], key) != dev["password"])
                Send(dev, "EIGN" + dev["serial"] + "\0", from);
            else if ((moved = TryBind(dev, f[1], out address)) == null)
                Send(dev, "ERST" + dev["serial"] + "\0", from);
            else
            {
                Move(dev, moved, address);
                dev["mask"] = f[2];
                dev["gateway"] = f[3];
                Send(dev, "DONE" + dev["serial"] + "\0", from); // from the new address
            }
        }

        // Reverses the program's encoding: hex pairs, each byte XORed with the security string.
        static string Decode(string hex, string key)
        {
            if (key == "")
                return hex;
            if (hex.Length % 2 != 0)
                return null;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hex.Length / 2; i++)
            {
                int v;
                if (!int.TryParse(hex.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out v))
                    return null;
                sb.Append((char)(v ^ key[i % key.Length]));
            }
            return sb.ToString();
        }

        static void Swip(List<Device> devices, byte[] b, int n)
        {
            if (n < 300 || (b[0] != 0 && b[0] != 2))
                return; // answers (the stand-in's own too) and anything else
            if (b[0] == 2)
            {
                foreach (Device d in devices)
                    SendSwip(d, 1, b);
                return;
            }
            string mac = MacText(b);
            Device dev = devices.FirstOrDefault(d => d["mac"].ToUpperInvariant() == mac);
            if (dev == null)
            {
                Log("SWIP no device with MAC " + mac);
                return;
            }
            int end = Array.IndexOf(b, (byte)0, 71, 37);
            string psw = Encoding.ASCII.GetString(b, 71, (end < 0 ? 108 : end) - 71);
            if (psw != dev["user"] + " " + dev["password"])
            {
                Log("SWIP wrong password for " + mac);
                return;
            }
            IPAddress address;
            Socket moved = TryBind(dev, Ip(b, 16).ToString(), out address);
            if (moved == null)
            {
                Log("SWIP " + mac + " cannot take " + Ip(b, 16));
                return;
            }
            Move(dev, moved, address);
            dev["gateway"] = Ip(b, 24).ToString();
            dev["mask"] = Ip(b, 236).ToString();
            SendSwip(dev, 3, b);
        }

        static void SendSwip(Device d, byte cmd, byte[] request)
        {
            byte[] p = new byte[300];
            p[0] = cmd;
            p[1] = 1;
            p[2] = 6;
            Array.Copy(request, 4, p, 4, 4); // xid
            Put(p, 12, d.Address.GetAddressBytes());
            Put(p, 20, d.Address.GetAddressBytes());
            Put(p, 24, IPAddress.Parse(d["gateway"]).GetAddressBytes());
            Put(p, 28, d["mac"].Split(':').Select(h => Convert.ToByte(h, 16)).ToArray());
            Put(p, 44, Encoding.ASCII.GetBytes(d["model"]), 16);
            string[] os = d["os"].Split('.');
            p[108] = os.Length > 1 ? byte.Parse(os[1]) : (byte)0;
            p[109] = byte.Parse(os[0]);
            Put(p, 110, Encoding.ASCII.GetBytes(d["ap"]), 126);
            Put(p, 236, IPAddress.Parse(d["mask"]).GetAddressBytes());
            Send(d, p, new IPEndPoint(broadcast, Ports["SWIP"]));
        }

        static void Put(byte[] p, int at, byte[] value, int max = 16) => Array.Copy(value, 0, p, at, Math.Min(value.Length, max));

        static IPAddress Ip(byte[] b, int at) => new IPAddress(new[] { b[at], b[at + 1], b[at + 2], b[at + 3] });

        static string MacText(byte[] b) => string.Join(":", b.Skip(28).Take(6).Select(x => x.ToString("X2")));

        static void Biostar(List<Device> devices, string text, IPEndPoint from, bool listener)
        {
            string[] f = text.Split(' ');
            // READ and WRITE are unicast: on the listener they were sent to an address no device
            // holds (such as one a device has left), so nobody answers them.
            if (listener && f[0] != "SEARCH")
                return;
            if (f[0] == "SEARCH" && f.Length == 1)
            {
                foreach (Device d in devices)
                    Send(d, "FOUND " + d["id"] + " " + d["model"], from);
                return;
            }
            uint id;
            if (f.Length < 2 || !uint.TryParse(f[1], out id))
                return;
            foreach (Device d in devices.Where(x => uint.Parse(x["id"]) == id))
            {
                if (f[0] == "READ" && f.Length == 2)
                    Send(d, "CONFIG " + d.Address + " " + d["mask"] + " " + d["gateway"], from);
                else if (f[0] == "WRITE" && f.Length == 5)
                {
                    IPAddress address;
                    Socket moved = TryBind(d, f[2], out address);
                    if (moved == null)
                    {
                        Send(d, "FAILED", from);
                        continue;
                    }
                    Send(d, "WRITTEN", from); // from the current address, before moving
                    Move(d, moved, address);
                    d["mask"] = f[3];
                    d["gateway"] = f[4];
                }
            }
        }

        // A socket bound at the new address, or null when the address can't be taken.
        static Socket TryBind(Device d, string text, out IPAddress address)
        {
            if (!IPAddress.TryParse(text, out address) || address.AddressFamily != AddressFamily.InterNetwork
                || address.Equals(IPAddress.Any))
                return null;
            try { return Bind(address, d.Kind); }
            catch (SocketException e)
            {
                Log("bind " + text + " failed: " + e.Message);
                return null;
            }
        }

        static void Move(Device d, Socket moved, IPAddress address)
        {
            Socket old = d.Socket;
            d.Socket = moved;
            d.Address = address;
            old.Close();
            Start(moved, d.Kind, d);
            Log("moved " + d.Kind + " to " + address);
        }

        static void Send(Device d, string text, IPEndPoint to) => Send(d, Encoding.ASCII.GetBytes(text), to);

        static void Send(Device d, byte[] data, IPEndPoint to)
        {
            d.Socket.SendTo(data, to);
            Log("send " + d.Kind + " " + d.Socket.LocalEndPoint + " -> " + to + " " + Show(d.Kind, data, data.Length));
        }

        static string Show(string kind, byte[] b, int n)
        {
            if (kind == "SWIP")
                return n < 300 ? "len=" + n : "cmd=" + b[0] + " mac=" + MacText(b) + " remip=" + Ip(b, 12) + " newip=" + Ip(b, 16);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < n; i++)
                sb.Append(b[i] >= 32 && b[i] < 127 ? ((char)b[i]).ToString() : "\\x" + b[i].ToString("X2"));
            return sb.ToString();
        }

        static void Log(string line)
        {
            Console.WriteLine(line);
            Console.Out.Flush();
        }
    }
}
