namespace Cynero.VELTEVIK.SISCOM
{
    partial class SWIPConfigForm
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.Text = "MAC address";
            // 
            // SWIPConfigForm
            // 
            this.Name = "SWIPConfigForm";
            this.Text = "SWIP configuration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
