/*
 * Finds devices of three families on the local network, lists each family in its own grid tab, and
 * lets the user change a selected device's network settings or save a list to XML. Each family has
 * a row class and a list wrapper whose Items list is bound once in Init to a BindingSource. SC1000
 * replies arrive as broadcast socket events keyed by serial number, and SWIP replies arrive as UDP
 * server events keyed by MAC address. Biostar devices come from a blocking search whose results
 * are read from parallel arrays. Every ribbon command acts only on the selected tab, and handlers
 * edit the lists in place before calling RefreshGrid, which moves the redraw onto the UI thread
 * when needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

namespace Cynero.VELTEVIK.SISCOM
{
    public partial class SelriVexForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Created in Init and used by Search and Change IP on the SC1000 tab; it also reports
        /// received replies through OnDataRecieved.
        /// </summary>
        BroadcastSocket bcs;
        /// <summary>
        /// Opened in Init on port 55954 and closed in FormClosing; it sends SWIP invites and
        /// configuration and reports replies through its own event.
        /// </summary>
        UdpServerSocket udps;

        /// <summary>
        /// Stays null until Init runs; after a successful SearchDevices its device count and
        /// parallel arrays describe the devices found.
        /// </summary>
        private BioStar m_biostar = null;

        /// <summary>
        /// Row type for the SC1000 grid. The grid columns bind by the property names IpAddress,
        /// SerialNo, Jumper and Message, so renaming one of these empties its column.
        /// SecurityString has no column and is kept for encoding credentials in Change IP.
        /// </summary>
        public class SC1000Device
        {
            protected string ipAddress;
            protected string serialNo;
            protected string jumper;
            protected string message;
            protected string securitystring;

            public SC1000Device(string pIpAddress, string pSerialNo, string pJumper, string pMessage, string pSecurityString)
            {
                ipAddress = pIpAddress;
                serialNo = pSerialNo;
                jumper = pJumper;
                message = pMessage;
                securitystring = pSecurityString;
            }

            public string IpAddress
            {
                get { return ipAddress; }
                set { ipAddress = value; }
            }

            public string SerialNo
            {
                get { return serialNo; }
                set { serialNo = value; }
            }

            public string Jumper
            {
                get { return jumper; }
                set { jumper = value; }
            }

            public string Message
            {
                get { return message; }
                set { message = value; }
            }

            public string SecurityString
            {
                get { return securitystring; }
                set { securitystring = value; }
            }
        }

        /// <summary>
        /// Row type for the SWIP grid, where all seven property names are bound by columns.
        /// MacAddress is the identity used to merge repeated replies.
        /// </summary>
        public class SWIPDevice
        {
            protected string ipAddress;
            protected string macAddress;
            protected string gateway;
            protected string subnetMask;
            protected string model;
            protected string kernel;
            protected string apVersion;

            public SWIPDevice(string pIpAddress, string pMacAddress, string pGateway, string pSubnetMask,
                string pModel, string pKernel, string pAPVersion)
            {
                ipAddress = pIpAddress;
                macAddress = pMacAddress;
                gateway = pGateway;
                subnetMask = pSubnetMask;
                model = pModel;
                kernel = pKernel;
                apVersion = pAPVersion;
            }

            public string IpAddress
            {
                get { return ipAddress; }
                set { ipAddress = value; }
            }

            public string MacAddress
            {
                get { return macAddress; }
                set { macAddress = value; }
            }

            public string Gateway
            {
                get { return gateway; }
                set { gateway = value; }
            }

            public string SubnetMask
            {
                get { return subnetMask; }
                set { subnetMask = value; }
            }

            public string Model
            {
                get { return model; }
                set { model = value; }
            }

            public string Kernel
            {
                get { return kernel; }
                set { kernel = value; }
            }

            public string APVersion
            {
                get { return apVersion; }
                set { apVersion = value; }
            }
           
        }

        /// <summary>
        /// Row type for the Biostar grid, holding raw SDK values. The string properties IpAddress,
        /// DeviceID and Model feed the grid columns, while the U_ and I_ properties hand the raw
        /// values to the configuration form.
        /// </summary>
        public class BiostarDevice
        {
            protected uint ipAddress;
            protected uint deviceID;
            protected int model;
            
            public BiostarDevice(uint pIpAddress, uint pDeviceID, int pModel)
            {
                ipAddress = pIpAddress;
                deviceID = pDeviceID;
                model = pModel;
            }

            private string DevAddresstoIP(uint pDeviceAddr)
            {
                string ip = ((pDeviceAddr & 0x000000FF)).ToString() + ".";
                ip += ((pDeviceAddr & 0x0000FF00) >> 8).ToString() + ".";
                ip += ((pDeviceAddr & 0x00FF0000) >> 16).ToString() + ".";
                ip += ((pDeviceAddr & 0xFF000000) >> 24).ToString();

                return ip;
            }

            /// <summary>
            /// Any type code other than 0, 1 or 2 shows as an empty Model cell.
            /// </summary>
            private string DeviceTypeToString(int pDevicetype)
            {
                switch (pDevicetype)
                {
                    case 0: return "Biostation";
                    case 1: return "Bioentry plus";
                    case 2: return "Bio lite";
                    default: return "";
                }
            }

            public uint U_ipAddress
            {
                get { return ipAddress; }
            }

            public uint U_deviceID
            {
                get { return deviceID; }
            }

            public int I_model
            {
                get { return model; }
            }

            public string IpAddress
            {
                get { return DevAddresstoIP(ipAddress); }
            }

            public string DeviceID
            {
                get { return deviceID.ToString(); }
            }

            public string Model
            {
                get { return DeviceTypeToString(model); }
            }
        }

        /// <summary>
        /// Items is the object bound to the BindingSource in Init, so it must be cleared and filled
        /// in place; assigning a new list would leave the grid showing the old one.
        /// </summary>
        public class SC1000DeviceList
        {
            public List<SC1000Device> Items = new List<SC1000Device>();

            public SC1000DeviceList()
            {}
        }

        public class SWIPDeviceList
        {
            public List<SWIPDevice> Items = new List<SWIPDevice>();

            public SWIPDeviceList()
            {}
        }

        public class BiostarDeviceList
        {
            public List<BiostarDevice> Items = new List<BiostarDevice>();

            public BiostarDeviceList()
            {}
        }


        SC1000DeviceList m_SC1000devices = new SC1000DeviceList();

        SWIPDeviceList m_SWIPDevices = new SWIPDeviceList();

        BiostarDeviceList m_BiostarDevices = new BiostarDeviceList();

        public SelriVexForm()
        {
            InitializeComponent();
        }

        private void bbExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            Application.Exit();
        }

        private void SelriVexForm_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Runs once on Load. The UDP server's broadcast address comes from the BroadcastAddress
        /// app setting, and the Biostar SDK is set up for LAN with fixed values.
        /// </summary>
        private void Init()
        {
            bcs = new BroadcastSocket(lstLog);            
            bsSC1000.DataSource = m_SC1000devices.Items;
            bcs.OnDataRecieved += new DataRecievedEventHandler(broadcastSocket_OnDataRecieved);

            udps = new UdpServerSocket();
            udps.SetPort("55954", System.Configuration.ConfigurationManager.AppSettings["BroadcastAddress"], lstLog);
            udps.Open();
            bsSWIP.DataSource = m_SWIPDevices.Items;
            udps.OnDataRecieved += new UdpServerSocket.DataRecievedEventHandler(UDPSocket_OnDataRecieved);

            m_biostar = new BioStar();
            m_biostar.InitBioStar(BioStar.CONNECTION_LAN, 1471, "", 115200, 0, 1);
            bsBiostar.DataSource = m_BiostarDevices.Items;
        }

        private void broadcastSocket_OnDataRecieved(object sender, DataRecievedEventArgs e)
        {
            // Serial number is the identity. An unknown serial is added only when its message is
            // "RPLY"; any other message from it just triggers a redraw. For a known device only
            // Message and IpAddress change, so Jumper and SecurityString keep the values from its
            // first reply.
            SC1000Device known = FindSC1000(e.Serno);
           
            if (known == null)
            {
                if (e.Msg == "RPLY")
                    m_SC1000devices.Items.Add(new SC1000Device(e.Ipaddress, e.Serno, e.Ejmp, e.Msg, e.SecStr));

                RefreshGrid(grdSC1000);
            }
           
            else
            {
                known.Message = e.Msg;
                known.IpAddress = e.Ipaddress;
                RefreshGrid(grdSC1000);
            }
        }

        /// <summary>
        /// Linear scan that returns the first row with this serial, or null when none matches.
        /// </summary>
        private SC1000Device FindSC1000(string pSerno)
        {
            for (int i = 0; i < m_SC1000devices.Items.Count; i++)
            {
                SC1000Device device = m_SC1000devices.Items[i];

                if (device.SerialNo == pSerno)
                {
                    return device;
                }
            }
            return null;
        }

        private void UDPSocket_OnDataRecieved(object sender, UdpServerSocket.DataRecievedEventArgs e)
        {
            // Only INVITE_ACK and ACK carry device data. Every other command is ignored and leaves
            // the grid untouched.
            if (e.ATOPSTRUCT.Cmd == UdpServerSocket.INVITE_ACK || e.ATOPSTRUCT.Cmd == UdpServerSocket.ACK)
            {
                // Builds a candidate row that is added only if no row has the same MAC. Otherwise
                // its values are copied into the existing row, so the bound object stays the same.
                // Kernel is taken from the OS version field.
                SWIPDevice find = new SWIPDevice(e.ATOPSTRUCT.RemIp, e.ATOPSTRUCT.Mac, e.ATOPSTRUCT.Gateway, e.ATOPSTRUCT.Netmask,
                    e.ATOPSTRUCT.Model, e.ATOPSTRUCT.OSver, e.ATOPSTRUCT.APver);
                bool add = true;

                for (int i = 0; i < m_SWIPDevices.Items.Count; i++)
                {
                    SWIPDevice tmp = m_SWIPDevices.Items[i];

                    if (tmp.MacAddress == find.MacAddress)
                    {
                        add = false;
                        // update the entry

                        tmp.IpAddress = find.IpAddress;
                        tmp.Gateway = find.Gateway;
                        tmp.SubnetMask = find.SubnetMask;
                        tmp.Model= find.Model;
                        tmp.Kernel= find.Kernel;
                        tmp.APVersion = find.APVersion;

                        // The list holds at most one row per MAC, so the first match ends the
                        // scan.
                        break;
                    }
                }

                if (add)
                    m_SWIPDevices.Items.Add(find);

                RefreshGrid(grdSWIP);
            }
        }

        private delegate void safe_RefreshGrid(DevExpress.XtraGrid.GridControl pGrid);

        /// <summary>
        /// Socket events may arrive off the UI thread. In that case the refresh goes through
        /// Invoke, which blocks the caller until the UI thread has redrawn the grid.
        /// </summary>
        private void RefreshGrid(DevExpress.XtraGrid.GridControl pGrid)
        {
            if (pGrid.InvokeRequired)
            {
                safe_RefreshGrid tmp = new safe_RefreshGrid(iRefreshGrid);
                pGrid.Invoke(tmp, new object[] { pGrid });
            }
            else
                iRefreshGrid(pGrid);
        }

        /// <summary>
        /// RefreshDataSource makes the grid reread the bound list, which is needed because
        /// List&lt;T&gt; raises no change notifications.
        /// </summary>
        private void iRefreshGrid(DevExpress.XtraGrid.GridControl pGrid)
        {
            pGrid.RefreshDataSource();
            pGrid.Refresh();
        }

        /// <summary>
        /// Each tab clears its list and redraws before asking for devices, so the grid shows only
        /// replies to this search. The SC1000 and SWIP searches return at once and fill the grid
        /// through their events. The Biostar search blocks under a wait cursor and fills the list
        /// directly.
        /// </summary>
        private void bbSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (xtpDevman.SelectedTabPage == xtpSC1000)
            {
                m_SC1000devices.Items.Clear();
                RefreshGrid(grdSC1000);
                bcs.Send("ECHO");
            }

            if (xtpDevman.SelectedTabPage == xtpSWIP)
            {
                m_SWIPDevices.Items.Clear();
                RefreshGrid(grdSWIP);
                udps.Invite();
            }

            if(xtpDevman.SelectedTabPage == xtpBiostar)
            {
                Cursor.Current = Cursors.WaitCursor;
                m_BiostarDevices.Items.Clear();
                RefreshGrid(grdBiosstar);

                int result = m_biostar.SearchDevices();
                // On any result other than success the list stays empty after the Clear above.
                if (result == BioStarSDK.BSSDK.BS_SUCCESS)
                    DisplayBiostarDevices();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Works on the row at the BindingSource position of the selected tab; with no rows Current
        /// is null and nothing happens.
        /// </summary>
        private void bbChangeIp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (xtpDevman.SelectedTabPage == xtpSC1000)
            {
                SC1000Device selected = (SC1000Device)bsSC1000.Current;

                if (selected == null)
                    return;

                ChangeIpForm nip = new ChangeIpForm();
                nip.Init(selected.IpAddress, selected.SerialNo, "255.255.255.0", selected.IpAddress, "Admin", "");

                DialogResult result = nip.ShowDialog();

                if (result == DialogResult.OK)
                {
                    string userid = nip.newuserid;
                    string password = nip.newpassword;

                    // When the device reported a security string, the user ID and password are
                    // encoded with it; with an empty string they are sent as typed.
                    if (selected.SecurityString != "")
                    {
                        userid = Encode.EncodeStr(userid, selected.SecurityString);
                        password = Encode.EncodeStr(password, selected.SecurityString);
                    }

                    bcs.ChangeIP(nip.newip, nip.newmask, nip.newgateway, selected.SerialNo, userid, password);
                }
            }

            if (xtpDevman.SelectedTabPage == xtpSWIP)
            {
                SWIPDevice selected = (SWIPDevice)bsSWIP.Current;

                if (selected == null)
                    return;

                SWIPConfigForm swip = new SWIPConfigForm();
                swip.Init(selected.MacAddress, selected.IpAddress, selected.SubnetMask, selected.Gateway, "Admin", "");

                DialogResult result = swip.ShowDialog();

                // The device is addressed by MAC rather than IP, and this call takes the gateway
                // before the mask.
                if (result == DialogResult.OK)
                    udps.ConfigXport(selected.MacAddress, swip.newip, swip.newgateway, swip.newmask, swip.newuserid, swip.newpassword);
            }

            if (xtpDevman.SelectedTabPage == xtpBiostar)
            {
                BiostarDevice selected = (BiostarDevice)bsBiostar.Current;

                if (selected == null)
                    return;

                //Input New network information.
                BiostarConfigForm nip = new BiostarConfigForm();
                // The dialog receives the SDK UDP handle and the raw ID, address and model; its
                // result is not used here.
                nip.SetDevice(m_biostar.m_UDPHandle, selected.U_deviceID, selected.U_ipAddress, selected.I_model);                
                DialogResult result = nip.ShowDialog();
            }
        }

        /// <summary>
        /// Only the UDP server is closed here.
        /// </summary>
        private void SelriVexForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            udps.Close();
        }

        /// <summary>
        /// Only the SC1000 and SWIP tabs can be saved, and on the Biostar tab this does nothing.
        /// The dataset name becomes the XML root element and each row becomes a Device element.
        /// </summary>
        private void bbSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (xtpDevman.SelectedTabPage == xtpSC1000)
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    DataSet ds = ToDataSet(m_SC1000devices.Items, "SC100Devices", "Device");
                    ds.WriteXml(saveFileDialog1.FileName);
                }
            }

            if (xtpDevman.SelectedTabPage == xtpSWIP)
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    DataSet ds = ToDataSet(m_SWIPDevices.Items, "SWIPDevices", "Device");
                    ds.WriteXml(saveFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// Columns come from the public properties of the first item, so every item must be of that
        /// item's type. An SC1000Device list gives five columns, SecurityString among them. An
        /// empty list yields one table with no columns, and that table is still added and returned.
        /// </summary>
        public DataSet ToDataSet(System.Collections.IList p_List, string pDsName, string pTbName)
        {
            DataSet dataSet = new DataSet(pDsName);
            DataTable table = new DataTable(pTbName);

            if (p_List.Count > 0)
            {
                System.Reflection.PropertyInfo[] propertyInfoList = p_List[0].GetType().GetProperties();

                foreach (System.Reflection.PropertyInfo propertyInfo in propertyInfoList)
                {
                    table.Columns.Add(propertyInfo.Name, propertyInfo.PropertyType);
                }

                for (int i = 0; i < p_List.Count; i++)
                {
                    ArrayList tempList = new ArrayList();

                    foreach (System.Reflection.PropertyInfo propertyInfo in propertyInfoList)
                    {
                        object obj = propertyInfo.GetValue(p_List[i], null);
                        tempList.Add(obj);
                    }

                    object[] array = tempList.ToArray();
                    // Passing true for acceptChanges loads each row as unchanged.
                    table.LoadDataRow(array, true);
                }
            }

            dataSet.Tables.Add(table);
            return dataSet;
        }

        private void DisplayBiostarDevices()
        {
            // The SDK fills parallel address, ID and type arrays, and only the first m_NumOfDevice
            // entries are read. The grid is redrawn after every added row.
            for (int i = 0; i < m_biostar.m_NumOfDevice; i++)
            {
                BiostarDevice biostarDevice = new BiostarDevice(m_biostar.m_DeviceAddress_N[i],
                    m_biostar.m_DeviceID_N[i], m_biostar.m_DeviceType_N[i]);

                m_BiostarDevices.Items.Add(biostarDevice);

                RefreshGrid(grdBiosstar);
            }
        }
    }
}
