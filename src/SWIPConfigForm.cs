namespace Cynero.VELTEVIK.SISCOM
{
    /// <summary>
    /// The change IP dialog for a SWIP device, which is known by its MAC address.
    /// </summary>
    public partial class SWIPConfigForm : ChangeIpForm
    {
        public SWIPConfigForm()
        {
            InitializeComponent();
        }

        public new void Init(string pMacAddress, string pIp, string pMask, string pGateway, string pUserid, string pPassword)
        {
            base.Init(pIp, pMacAddress, pMask, pGateway, pUserid, pPassword);
        }
    }
}
