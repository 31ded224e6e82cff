using BioStarSDK;

namespace Cynero.VELTEVIK.SISCOM
{
    /// <summary>
    /// The program's wrapper over the BioStar SDK: it opens the SDK's UDP handle and holds the
    /// devices found by the last LAN search.
    /// </summary>
    public class BioStar
    {
        public const int CONNECTION_LAN = 1;

        public int m_UDPHandle = 0;
        public int m_NumOfDevice = 0;
        public uint[] m_DeviceID_N = new uint[BSSDK.BS_MAX_DEVICE];
        public int[] m_DeviceType_N = new int[BSSDK.BS_MAX_DEVICE];
        public uint[] m_DeviceAddress_N = new uint[BSSDK.BS_MAX_DEVICE];

        /// <summary>
        /// Initialises the SDK; on the LAN it opens the SDK's internal UDP handle. The port, host,
        /// baud rate and the last two settings belong to the other connection kinds.
        /// </summary>
        public int InitBioStar(int pConnectionType, int pPort, string pHost, int pBaudRate, int pDeviceIndex, int pDeviceCount)
        {
            int result = BSSDK.BS_InitSDK();

            if (result == BSSDK.BS_SUCCESS && pConnectionType == CONNECTION_LAN)
                result = BSSDK.BS_OpenInternalUDP(ref m_UDPHandle);

            return result;
        }

        public int SearchDevices()
        {
            return BSSDK.BS_SearchDeviceInLAN(m_UDPHandle, ref m_NumOfDevice, m_DeviceID_N, m_DeviceType_N, m_DeviceAddress_N);
        }
    }
}
