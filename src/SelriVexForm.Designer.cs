namespace Cynero.VELTEVIK.SISCOM
{
    partial class SelriVexForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelriVexForm));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.bbSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbExit = new DevExpress.XtraBars.BarButtonItem();
            this.bbChangeIp = new DevExpress.XtraBars.BarButtonItem();
            this.bbSearch = new DevExpress.XtraBars.BarButtonItem();
            this.rpFile = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.xtpDevman = new DevExpress.XtraTab.XtraTabControl();
            this.xtpSC1000 = new DevExpress.XtraTab.XtraTabPage();
            this.grdSC1000 = new DevExpress.XtraGrid.GridControl();
            this.bsSC1000 = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewDevices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIPaddr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeralNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJumper = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.xtpSWIP = new DevExpress.XtraTab.XtraTabPage();
            this.grdSWIP = new DevExpress.XtraGrid.GridControl();
            this.bsSWIP = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.swIpAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.swMacAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.swGateway = new DevExpress.XtraGrid.Columns.GridColumn();
            this.swSubnetMask = new DevExpress.XtraGrid.Columns.GridColumn();
            this.swModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.swKernel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.swAPVresion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.xtpBiostar = new DevExpress.XtraTab.XtraTabPage();
            this.grdBiosstar = new DevExpress.XtraGrid.GridControl();
            this.bsBiostar = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.xtpLog = new DevExpress.XtraTab.XtraTabPage();
            this.lstLog = new DevExpress.XtraEditors.ListBoxControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtpDevman)).BeginInit();
            this.xtpDevman.SuspendLayout();
            this.xtpSC1000.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSC1000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSC1000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            this.xtpSWIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSWIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSWIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).BeginInit();
            this.xtpBiostar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBiosstar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBiostar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.VistaTimeProperties)).BeginInit();
            this.xtpLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLog)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonText = null;
            this.ribbon.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("ribbon.ApplicationIcon")));
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Images = this.imageCollection1;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.bbSave,
            this.bbExit,
            this.bbChangeIp,
            this.bbSearch});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 10;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpFile});
            this.ribbon.Size = new System.Drawing.Size(793, 147);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(7, "veltevik_com_connect.png");
            this.imageCollection1.Images.SetKeyName(8, "veltevik_com_eszk_info.png");
            this.imageCollection1.Images.SetKeyName(9, "veltevik_config_save_config.png");
            // 
            // bbSave
            // 
            this.bbSave.Caption = "Save configuration";
            this.bbSave.Id = 0;
            this.bbSave.ImageIndex = 9;
            this.bbSave.Name = "bbSave";
            this.bbSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.bbSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbSave_ItemClick);
            // 
            // bbExit
            // 
            this.bbExit.Caption = "Exit";
            this.bbExit.Id = 1;
            this.bbExit.ImageIndex = 0;
            this.bbExit.Name = "bbExit";
            this.bbExit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.bbExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbExit_ItemClick);
            // 
            // bbChangeIp
            // 
            this.bbChangeIp.Caption = "Change IP";
            this.bbChangeIp.Id = 6;
            this.bbChangeIp.ImageIndex = 7;
            this.bbChangeIp.Name = "bbChangeIp";
            this.bbChangeIp.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.bbChangeIp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbChangeIp_ItemClick);
            // 
            // bbSearch
            // 
            this.bbSearch.Caption = "Search";
            this.bbSearch.Id = 7;
            this.bbSearch.ImageIndex = 4;
            this.bbSearch.Name = "bbSearch";
            this.bbSearch.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.bbSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbSearch_ItemClick);
            // 
            // rpFile
            // 
            this.rpFile.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.rpFile.Name = "rpFile";
            this.rpFile.Text = "File";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.bbSearch);
            this.ribbonPageGroup1.ItemLinks.Add(this.bbChangeIp);
            this.ribbonPageGroup1.ItemLinks.Add(this.bbSave);
            this.ribbonPageGroup1.ItemLinks.Add(this.bbExit);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "File";
            // 
            // xtpDevman
            // 
            this.xtpDevman.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtpDevman.Location = new System.Drawing.Point(0, 147);
            this.xtpDevman.Name = "xtpDevman";
            this.xtpDevman.SelectedTabPage = this.xtpSC1000;
            this.xtpDevman.Size = new System.Drawing.Size(793, 303);
            this.xtpDevman.TabIndex = 1;
            this.xtpDevman.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpSC1000,
            this.xtpSWIP,
            this.xtpBiostar,
            this.xtpLog});
            // 
            // xtpSC1000
            // 
            this.xtpSC1000.Controls.Add(this.grdSC1000);
            this.xtpSC1000.Name = "xtpSC1000";
            this.xtpSC1000.Size = new System.Drawing.Size(787, 277);
            this.xtpSC1000.Text = "SC1000";
            // 
            // grdSC1000
            // 
            this.grdSC1000.DataSource = this.bsSC1000;
            this.grdSC1000.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSC1000.Location = new System.Drawing.Point(0, 0);
            this.grdSC1000.MainView = this.gridViewDevices;
            this.grdSC1000.Name = "grdSC1000";
            this.grdSC1000.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1});
            this.grdSC1000.Size = new System.Drawing.Size(787, 277);
            this.grdSC1000.TabIndex = 17;
            this.grdSC1000.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDevices});
            // 
            // gridViewDevices
            // 
            this.gridViewDevices.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIPaddr,
            this.colSeralNo,
            this.colJumper,
            this.colMessage});
            this.gridViewDevices.GridControl = this.grdSC1000;
            this.gridViewDevices.Name = "gridViewDevices";
            this.gridViewDevices.OptionsBehavior.Editable = false;
            this.gridViewDevices.OptionsCustomization.AllowGroup = false;
            this.gridViewDevices.OptionsView.ShowGroupPanel = false;
            // 
            // colIPaddr
            // 
            this.colIPaddr.Caption = "Ip address";
            this.colIPaddr.FieldName = "IpAddress";
            this.colIPaddr.Name = "colIPaddr";
            this.colIPaddr.OptionsColumn.FixedWidth = true;
            this.colIPaddr.Visible = true;
            this.colIPaddr.VisibleIndex = 0;
            this.colIPaddr.Width = 89;
            // 
            // colSeralNo
            // 
            this.colSeralNo.Caption = "SearialNo";
            this.colSeralNo.FieldName = "SerialNo";
            this.colSeralNo.Name = "colSeralNo";
            this.colSeralNo.Visible = true;
            this.colSeralNo.VisibleIndex = 1;
            this.colSeralNo.Width = 180;
            // 
            // colJumper
            // 
            this.colJumper.Caption = "MFG_DEFAULT Jumper";
            this.colJumper.FieldName = "Jumper";
            this.colJumper.Name = "colJumper";
            this.colJumper.Visible = true;
            this.colJumper.VisibleIndex = 2;
            this.colJumper.Width = 198;
            // 
            // colMessage
            // 
            this.colMessage.Caption = "Message";
            this.colMessage.FieldName = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 3;
            this.colMessage.Width = 189;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "HH:mm:ss.fff";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "HH:mm:ss.fff";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit1.Mask.EditMask = "";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // xtpSWIP
            // 
            this.xtpSWIP.Controls.Add(this.grdSWIP);
            this.xtpSWIP.Name = "xtpSWIP";
            this.xtpSWIP.Size = new System.Drawing.Size(787, 277);
            this.xtpSWIP.Text = "SWIP";
            // 
            // grdSWIP
            // 
            this.grdSWIP.DataSource = this.bsSWIP;
            this.grdSWIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSWIP.Location = new System.Drawing.Point(0, 0);
            this.grdSWIP.MainView = this.gridView1;
            this.grdSWIP.Name = "grdSWIP";
            this.grdSWIP.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit2});
            this.grdSWIP.Size = new System.Drawing.Size(787, 277);
            this.grdSWIP.TabIndex = 18;
            this.grdSWIP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.swIpAddress,
            this.swMacAddress,
            this.swGateway,
            this.swSubnetMask,
            this.swModel,
            this.swKernel,
            this.swAPVresion});
            this.gridView1.GridControl = this.grdSWIP;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // swIpAddress
            // 
            this.swIpAddress.Caption = "Ip address";
            this.swIpAddress.FieldName = "IpAddress";
            this.swIpAddress.Name = "swIpAddress";
            this.swIpAddress.OptionsColumn.FixedWidth = true;
            this.swIpAddress.Visible = true;
            this.swIpAddress.VisibleIndex = 0;
            this.swIpAddress.Width = 89;
            // 
            // swMacAddress
            // 
            this.swMacAddress.Caption = "MAC Address";
            this.swMacAddress.FieldName = "MacAddress";
            this.swMacAddress.Name = "swMacAddress";
            this.swMacAddress.Visible = true;
            this.swMacAddress.VisibleIndex = 1;
            this.swMacAddress.Width = 100;
            // 
            // swGateway
            // 
            this.swGateway.Caption = "Gateway";
            this.swGateway.FieldName = "Gateway";
            this.swGateway.Name = "swGateway";
            this.swGateway.Visible = true;
            this.swGateway.VisibleIndex = 2;
            this.swGateway.Width = 100;
            // 
            // swSubnetMask
            // 
            this.swSubnetMask.Caption = "Subnet Mask";
            this.swSubnetMask.FieldName = "SubnetMask";
            this.swSubnetMask.Name = "swSubnetMask";
            this.swSubnetMask.Visible = true;
            this.swSubnetMask.VisibleIndex = 3;
            this.swSubnetMask.Width = 100;
            // 
            // swModel
            // 
            this.swModel.Caption = "Model";
            this.swModel.FieldName = "Model";
            this.swModel.Name = "swModel";
            this.swModel.Visible = true;
            this.swModel.VisibleIndex = 4;
            this.swModel.Width = 100;
            // 
            // swKernel
            // 
            this.swKernel.Caption = "Kernel";
            this.swKernel.FieldName = "Kernel";
            this.swKernel.Name = "swKernel";
            this.swKernel.Visible = true;
            this.swKernel.VisibleIndex = 5;
            this.swKernel.Width = 100;
            // 
            // swAPVresion
            // 
            this.swAPVresion.Caption = "AP version";
            this.swAPVresion.FieldName = "APVersion";
            this.swAPVresion.Name = "swAPVresion";
            this.swAPVresion.Visible = true;
            this.swAPVresion.VisibleIndex = 6;
            this.swAPVresion.Width = 100;
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.DisplayFormat.FormatString = "HH:mm:ss.fff";
            this.repositoryItemDateEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit2.EditFormat.FormatString = "HH:mm:ss.fff";
            this.repositoryItemDateEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit2.Mask.EditMask = "";
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.repositoryItemDateEdit2.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // xtpBiostar
            // 
            this.xtpBiostar.Controls.Add(this.grdBiosstar);
            this.xtpBiostar.Name = "xtpBiostar";
            this.xtpBiostar.Size = new System.Drawing.Size(787, 277);
            this.xtpBiostar.Text = "Biostar";
            // 
            // grdBiosstar
            // 
            this.grdBiosstar.DataSource = this.bsBiostar;
            this.grdBiosstar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBiosstar.Location = new System.Drawing.Point(0, 0);
            this.grdBiosstar.MainView = this.gridView2;
            this.grdBiosstar.Name = "grdBiosstar";
            this.grdBiosstar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit3});
            this.grdBiosstar.Size = new System.Drawing.Size(787, 277);
            this.grdBiosstar.TabIndex = 18;
            this.grdBiosstar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn5});
            this.gridView2.GridControl = this.grdBiosstar;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Ip address";
            this.gridColumn1.FieldName = "IpAddress";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 89;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Device ID";
            this.gridColumn2.FieldName = "DeviceID";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Model";
            this.gridColumn5.FieldName = "Model";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 336;
            // 
            // repositoryItemDateEdit3
            // 
            this.repositoryItemDateEdit3.AutoHeight = false;
            this.repositoryItemDateEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit3.DisplayFormat.FormatString = "HH:mm:ss.fff";
            this.repositoryItemDateEdit3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit3.EditFormat.FormatString = "HH:mm:ss.fff";
            this.repositoryItemDateEdit3.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit3.Mask.EditMask = "";
            this.repositoryItemDateEdit3.Name = "repositoryItemDateEdit3";
            this.repositoryItemDateEdit3.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // xtpLog
            // 
            this.xtpLog.Controls.Add(this.lstLog);
            this.xtpLog.Name = "xtpLog";
            this.xtpLog.Size = new System.Drawing.Size(787, 277);
            this.xtpLog.Text = "Debug-Log";
            // 
            // lstLog
            // 
            this.lstLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLog.Location = new System.Drawing.Point(0, 0);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(787, 277);
            this.lstLog.TabIndex = 0;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "XML files|*.xml";
            // 
            // SelriVexForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 450);
            this.Controls.Add(this.xtpDevman);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelriVexForm";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Veltevik Device Manager Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelriVexForm_FormClosing);
            this.Load += new System.EventHandler(this.SelriVexForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtpDevman)).EndInit();
            this.xtpDevman.ResumeLayout(false);
            this.xtpSC1000.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSC1000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSC1000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            this.xtpSWIP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSWIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSWIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            this.xtpBiostar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBiosstar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBiostar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).EndInit();
            this.xtpLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstLog)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        public DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem bbSave;
        private DevExpress.XtraBars.BarButtonItem bbExit;
        private DevExpress.XtraBars.BarButtonItem bbChangeIp;
        private DevExpress.XtraBars.BarButtonItem bbSearch;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraTab.XtraTabControl xtpDevman;
        private DevExpress.XtraTab.XtraTabPage xtpSC1000;
        private DevExpress.XtraTab.XtraTabPage xtpLog;
        private DevExpress.XtraGrid.GridControl grdSC1000;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDevices;
        private DevExpress.XtraGrid.Columns.GridColumn colIPaddr;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colSeralNo;
        private DevExpress.XtraGrid.Columns.GridColumn colJumper;
        private DevExpress.XtraGrid.Columns.GridColumn colMessage;
        private DevExpress.XtraEditors.ListBoxControl lstLog;
        private System.Windows.Forms.BindingSource bsSC1000;
        private DevExpress.XtraTab.XtraTabPage xtpSWIP;
        private DevExpress.XtraGrid.GridControl grdSWIP;
        private System.Windows.Forms.BindingSource bsSWIP;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn swIpAddress;
        private DevExpress.XtraGrid.Columns.GridColumn swMacAddress;
        private DevExpress.XtraGrid.Columns.GridColumn swGateway;
        private DevExpress.XtraGrid.Columns.GridColumn swSubnetMask;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn swModel;
        private DevExpress.XtraGrid.Columns.GridColumn swKernel;
        private DevExpress.XtraGrid.Columns.GridColumn swAPVresion;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraTab.XtraTabPage xtpBiostar;
        private DevExpress.XtraGrid.GridControl grdBiosstar;
        private System.Windows.Forms.BindingSource bsBiostar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
    }
}
