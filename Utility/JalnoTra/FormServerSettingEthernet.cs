/*
 * Extends the Ethernet settings form with bytes 18 to 20 of the inherited settings array. Byte 18
 * holds DHCP as 0 or 1, and bytes 19 and 20 hold the server port, low byte first. Each override
 * also calls the base, so the base's fields are shown and taken as well.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace JalnoTra
{
    /// <summary>The server Ethernet board (type 0x12/0x13): FormSettingEthernet's fields plus DHCP on/off and the server port.</summary>
    public class FormServerSettingEthernet : FormSettingEthernet
    {
        public FormServerSettingEthernet()
        {
            InitializeComponent();
        }

        protected override void ShowSettings()
        {
            base.ShowSettings();
            chkDHCP.Checked = settings[18] != 0;
            // Low byte first: bytes 140 and 35 give 140 + 35 * 256 = 9100.
            txtPort.Text = (settings[19] + settings[20] * 256).ToString();
        }

        protected override bool TakeSettings()
        {
            ushort port;
            // NumberStyles.None accepts digits only, with no sign or spaces, hence the Trim.
            // Values over 65535 fail the ushort parse.
            if (!ushort.TryParse(txtPort.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out port))
            {
                MessageBox.Show(lblPort.Text + " \"" + txtPort.Text + "\" is not valid.");
                return false;
            }
            settings[18] = (byte)(chkDHCP.Checked ? 1 : 0);
            settings[19] = (byte)(port % 256);
            settings[20] = (byte)(port / 256);
            // The three bytes are written before the base takes its own fields, and the base's
            // result decides success.
            return base.TakeSettings();
        }

        private void InitializeComponent()
        {
            this.chkDHCP = new System.Windows.Forms.CheckBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.chkDHCP.Location = new System.Drawing.Point(110, 152);
            this.chkDHCP.Name = "chkDHCP";
            this.chkDHCP.Size = new System.Drawing.Size(140, 20);
            this.chkDHCP.Text = "DHCP";
            this.lblPort.Location = new System.Drawing.Point(12, 183);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(95, 20);
            this.lblPort.Text = "Server port";
            this.txtPort.Location = new System.Drawing.Point(110, 180);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(140, 20);
            this.ClientSize = new System.Drawing.Size(364, 215);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.chkDHCP, this.lblPort, this.txtPort });
            this.Name = "FormServerSettingEthernet";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkDHCP;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
    }
}
