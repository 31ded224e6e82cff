/*
 * Reads a Biostar device's network settings through the SDK's UDP handle when the dialog loads,
 * and writes the edited ones when OK is clicked. SetDevice must run before the form is shown,
 * because OnLoad reads m_device. OK closes the dialog only after a successful write, and Cancel
 * closes it without writing.
 */
using System;
using System.Net;
using System.Windows.Forms;
using BioStarSDK;

namespace Cynero.VELTEVIK.SISCOM
{
    /// <summary>
    /// Shows a Biostar device's network settings, read through the SDK, and writes the edited ones.
    /// </summary>
    public partial class BiostarConfigForm : Form
    {
        private int m_UDPHandle;
        /// <summary>
        /// Holds the device's values as text for the read-only boxes and in the SDK's numeric form
        /// for the read and write calls.
        /// </summary>
        private SelriVexForm.BiostarDevice m_device;

        public BiostarConfigForm()
        {
            InitializeComponent();
        }

        public void SetDevice(int pUDPHandle, uint pDeviceID, uint pIpAddress, int pModel)
        {
            m_UDPHandle = pUDPHandle;
            m_device = new SelriVexForm.BiostarDevice(pIpAddress, pDeviceID, pModel);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            txtDeviceID.Text = m_device.DeviceID;
            txtModel.Text = m_device.Model;
            txtAddress.Text = m_device.IpAddress;

            BSIPConfig config = new BSIPConfig();
            // If the read fails, the three editable boxes stay empty, so pressing OK then fails to
            // parse and shows the format message.
            if (BSSDK.BS_ReadConfigUDP(m_UDPHandle, m_device.U_ipAddress, m_device.U_deviceID, ref config) != BSSDK.BS_SUCCESS)
            {
                MessageBox.Show(this, "Cannot read the network settings of the device.", Text);
                return;
            }
            txtIp.Text = new IPAddress(config.ipAddr).ToString();
            txtMask.Text = new IPAddress(config.subnetMask).ToString();
            txtGateway.Text = new IPAddress(config.gateway).ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            BSIPConfig config = new BSIPConfig();
            try
            {
                config.ipAddr = ToDeviceAddress(txtIp.Text);
                config.subnetMask = ToDeviceAddress(txtMask.Text);
                config.gateway = ToDeviceAddress(txtGateway.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show(this, "Enter the addresses as four numbers, such as 192.168.0.10.", Text);
                return;
            }

            // A failed write leaves the dialog open with the entered values, so the user can retry
            // or cancel.
            if (BSSDK.BS_WriteConfigUDP(m_UDPHandle, m_device.U_ipAddress, m_device.U_deviceID, ref config) != BSSDK.BS_SUCCESS)
            {
                MessageBox.Show(this, "Cannot write the network settings to the device.", Text);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private static uint ToDeviceAddress(string pText)
        {
            return BitConverter.ToUInt32(IPAddress.Parse(pText).GetAddressBytes(), 0);
        }
    }
}
