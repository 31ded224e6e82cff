// Stand-in for the BioStar device SDK (the device maker's native DLL, served by no registry):
// only the calls that BioStar and BiostarConfigForm make, under the SDK's names. It does the
// work over UDP against the device stand-in: the search asks the BroadcastAddress setting on the
// Biostar port, the network settings are read and written at the device's own address.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace BioStarSDK
{
    /// <summary>A device's network settings, addresses in the SDK's form (see BSSDK).</summary>
    public struct BSIPConfig
    {
        public uint ipAddr;
        public uint subnetMask;
        public uint gateway;
    }

    /// <summary>
    /// Addresses are the SDK's uint form: the first octet in the lowest byte.
    /// </summary>
    public static class BSSDK
    {
        public const int BS_SUCCESS = 0;
        private const int BS_ERR_NO_RESPONSE = -1;
        private const int BS_ERR_FAILED = -2;
        public const int BS_MAX_DEVICE = 64;

        private const int BIOSTAR_PORT = 1471;
        private const int SEARCH_MILLISECONDS = 1000;
        private const int ANSWER_MILLISECONDS = 2000;

        private static IPAddress broadcastAddress;
        private static List<Socket> handles = new List<Socket>();

        public static int BS_InitSDK()
        {
            broadcastAddress = IPAddress.Parse(ConfigurationManager.AppSettings["BroadcastAddress"]);
            return BS_SUCCESS;
        }

        public static int BS_OpenInternalUDP(ref int handle)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.EnableBroadcast = true;
            socket.Bind(new IPEndPoint(IPAddress.Any, 0));
            handles.Add(socket);
            handle = handles.Count - 1;
            return BS_SUCCESS;
        }

        public static int BS_SearchDeviceInLAN(int handle, ref int numOfDevice, uint[] deviceIDs, int[] deviceTypes, uint[] deviceAddrs)
        {
            Socket socket = handles[handle];
            Send(socket, "SEARCH", new IPEndPoint(broadcastAddress, BIOSTAR_PORT));
            numOfDevice = 0;
            DateTime end = DateTime.Now.AddMilliseconds(SEARCH_MILLISECONDS);
            IPEndPoint from;
            string[] answer;
            while (numOfDevice < BS_MAX_DEVICE && (answer = Receive(socket, end, out from)) != null)
            {
                if (answer[0] != "FOUND" || answer.Length != 3)
                    continue;
                deviceIDs[numOfDevice] = uint.Parse(answer[1]);
                deviceTypes[numOfDevice] = int.Parse(answer[2]);
                deviceAddrs[numOfDevice] = ToSdkAddress(from.Address);
                numOfDevice++;
            }
            return BS_SUCCESS;
        }

        public static int BS_ReadConfigUDP(int handle, uint ipAddr, uint deviceID, ref BSIPConfig config)
        {
            string[] answer = Ask(handles[handle], ipAddr, "READ " + deviceID, "CONFIG");
            if (answer == null)
                return BS_ERR_NO_RESPONSE;
            config.ipAddr = ToSdkAddress(IPAddress.Parse(answer[1]));
            config.subnetMask = ToSdkAddress(IPAddress.Parse(answer[2]));
            config.gateway = ToSdkAddress(IPAddress.Parse(answer[3]));
            return BS_SUCCESS;
        }

        public static int BS_WriteConfigUDP(int handle, uint ipAddr, uint deviceID, ref BSIPConfig config)
        {
            string[] answer = Ask(handles[handle], ipAddr, "WRITE " + deviceID + " " + new IPAddress(config.ipAddr) + " "
                + new IPAddress(config.subnetMask) + " " + new IPAddress(config.gateway), "WRITTEN", "FAILED");
            if (answer == null)
                return BS_ERR_NO_RESPONSE;
            return answer[0] == "WRITTEN" ? BS_SUCCESS : BS_ERR_FAILED;
        }

        /// <summary>Sends a request to the device's address and waits for its answer of one of the given kinds.</summary>
        private static string[] Ask(Socket socket, uint ipAddr, string request, params string[] answerKinds)
        {
            IPEndPoint device = new IPEndPoint(new IPAddress(ipAddr), BIOSTAR_PORT);
            Send(socket, request, device);
            DateTime end = DateTime.Now.AddMilliseconds(ANSWER_MILLISECONDS);
            IPEndPoint from;
            string[] answer;
            while ((answer = Receive(socket, end, out from)) != null)
            {
                if (from.Equals(device) && Array.IndexOf(answerKinds, answer[0]) >= 0)
                    return answer;
            }
            return null;
        }

        private static void Send(Socket socket, string text, IPEndPoint to)
        {
            socket.SendTo(Encoding.ASCII.GetBytes(text), to);
        }

        /// <summary>The next datagram's words, or null when none comes before the end time.</summary>
        private static string[] Receive(Socket socket, DateTime end, out IPEndPoint from)
        {
            from = null;
            int wait = (int)(end - DateTime.Now).TotalMilliseconds;
            if (wait <= 0 || !socket.Poll(wait * 1000, SelectMode.SelectRead))
                return null;
            byte[] buffer = new byte[1024];
            EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            int length = socket.ReceiveFrom(buffer, ref sender);
            from = (IPEndPoint)sender;
            return Encoding.ASCII.GetString(buffer, 0, length).Split(' ');
        }

        private static uint ToSdkAddress(IPAddress address)
        {
            return BitConverter.ToUInt32(address.GetAddressBytes(), 0);
        }
    }
}
