/*
 * Shows a device's current address settings and credentials for editing, and hands the edited
 * values back through the public fields. Init must run before the form is shown. The fields are
 * filled only when OK is clicked, and they stay null after Cancel.
 */
using System;
using System.Windows.Forms;

namespace Cynero.VELTEVIK.SISCOM
{
    /// <summary>
    /// Asks for a device's new address, mask and gateway and the credentials that allow the change.
    /// </summary>
    public partial class ChangeIpForm : Form
    {
        public string newip;
        public string newmask;
        public string newgateway;
        public string newuserid;
        public string newpassword;

        public ChangeIpForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The serial number box is read-only, so its value is not handed back.
        /// </summary>
        public void Init(string pIp, string pSerialNo, string pMask, string pGateway, string pUserid, string pPassword)
        {
            txtIp.Text = pIp;
            txtSerialNo.Text = pSerialNo;
            txtMask.Text = pMask;
            txtGateway.Text = pGateway;
            txtUserid.Text = pUserid;
            txtPassword.Text = pPassword;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            newip = txtIp.Text;
            newmask = txtMask.Text;
            newgateway = txtGateway.Text;
            newuserid = txtUserid.Text;
            newpassword = txtPassword.Text;
        }
    }
}
