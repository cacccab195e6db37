namespace JalnoTra
{
    partial class FormAdvancedSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdvancedSettings));
            this.btnDownloadWebPage = new System.Windows.Forms.Button();
            this.btnMaintenanceCounter = new System.Windows.Forms.Button();
            this.btnCLSLearnFlag = new System.Windows.Forms.Button();
            this.btnEthernetSetting = new System.Windows.Forms.Button();
            this.btnDIPSetting = new System.Windows.Forms.Button();
            this.btnRFID = new System.Windows.Forms.Button();
            this.btnSellPrint = new System.Windows.Forms.Button();
            this.btnHardwareInfo = new System.Windows.Forms.Button();
            this.btnSetPaperWidth = new System.Windows.Forms.Button();
            this.btnSetingAD = new System.Windows.Forms.Button();
            this.btnLabelStyleSetting = new System.Windows.Forms.Button();
            this.ButtonIDSN = new System.Windows.Forms.Button();
            this.btnUSBSetting = new System.Windows.Forms.Button();
            this.btnStartLearn = new System.Windows.Forms.Button();
            this.btnIDSN = new System.Windows.Forms.Button();
            this.btnFactorySetting = new System.Windows.Forms.Button();
            this.btnBlackMarkSetting = new System.Windows.Forms.Button();
            this.btnSetManufactureID = new System.Windows.Forms.Button();
            this.btnSetSecretKey = new System.Windows.Forms.Button();
            this.btnSetManufactureDate = new System.Windows.Forms.Button();
            this.btnU = new System.Windows.Forms.Button();
            this.btnStandby = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnDownloadWebPage
            // 
            resources.ApplyResources(this.btnDownloadWebPage, "btnDownloadWebPage");
            this.btnDownloadWebPage.Name = "btnDownloadWebPage";
            this.btnDownloadWebPage.UseVisualStyleBackColor = true;
            this.btnDownloadWebPage.Click += new System.EventHandler(this.Do);
            // 
            // btnMaintenanceCounter
            // 
            resources.ApplyResources(this.btnMaintenanceCounter, "btnMaintenanceCounter");
            this.btnMaintenanceCounter.Name = "btnMaintenanceCounter";
            this.btnMaintenanceCounter.UseVisualStyleBackColor = true;
            this.btnMaintenanceCounter.Click += new System.EventHandler(this.Do);
            // 
            // btnCLSLearnFlag
            // 
            resources.ApplyResources(this.btnCLSLearnFlag, "btnCLSLearnFlag");
            this.btnCLSLearnFlag.Name = "btnCLSLearnFlag";
            this.btnCLSLearnFlag.UseVisualStyleBackColor = true;
            this.btnCLSLearnFlag.Click += new System.EventHandler(this.Do);
            // 
            // btnEthernetSetting
            // 
            resources.ApplyResources(this.btnEthernetSetting, "btnEthernetSetting");
            this.btnEthernetSetting.Name = "btnEthernetSetting";
            this.btnEthernetSetting.UseVisualStyleBackColor = true;
            this.btnEthernetSetting.Click += new System.EventHandler(this.Do);
            // 
            // btnDIPSetting
            // 
            resources.ApplyResources(this.btnDIPSetting, "btnDIPSetting");
            this.btnDIPSetting.Name = "btnDIPSetting";
            this.btnDIPSetting.UseVisualStyleBackColor = true;
            this.btnDIPSetting.Click += new System.EventHandler(this.Do);
            // 
            // btnRFID
            // 
            resources.ApplyResources(this.btnRFID, "btnRFID");
            this.btnRFID.Name = "btnRFID";
            this.btnRFID.UseVisualStyleBackColor = true;
            this.btnRFID.Click += new System.EventHandler(this.Do);
            // 
            // btnSellPrint
            // 
            resources.ApplyResources(this.btnSellPrint, "btnSellPrint");
            this.btnSellPrint.Name = "btnSellPrint";
            this.btnSellPrint.UseVisualStyleBackColor = true;
            this.btnSellPrint.Click += new System.EventHandler(this.Do);
            // 
            // btnHardwareInfo
            // 
            resources.ApplyResources(this.btnHardwareInfo, "btnHardwareInfo");
            this.btnHardwareInfo.Name = "btnHardwareInfo";
            this.btnHardwareInfo.UseVisualStyleBackColor = true;
            this.btnHardwareInfo.Click += new System.EventHandler(this.Do);
            // 
            // btnSetPaperWidth
            // 
            resources.ApplyResources(this.btnSetPaperWidth, "btnSetPaperWidth");
            this.btnSetPaperWidth.Name = "btnSetPaperWidth";
            this.btnSetPaperWidth.UseVisualStyleBackColor = true;
            this.btnSetPaperWidth.Click += new System.EventHandler(this.Do);
            // 
            // btnSetingAD
            // 
            resources.ApplyResources(this.btnSetingAD, "btnSetingAD");
            this.btnSetingAD.Name = "btnSetingAD";
            this.btnSetingAD.UseVisualStyleBackColor = true;
            this.btnSetingAD.Click += new System.EventHandler(this.Do);
            // 
            // btnLabelStyleSetting
            // 
            resources.ApplyResources(this.btnLabelStyleSetting, "btnLabelStyleSetting");
            this.btnLabelStyleSetting.Name = "btnLabelStyleSetting";
            this.btnLabelStyleSetting.UseVisualStyleBackColor = true;
            this.btnLabelStyleSetting.Click += new System.EventHandler(this.Do);
            // 
            // ButtonIDSN
            // 
            resources.ApplyResources(this.ButtonIDSN, "ButtonIDSN");
            this.ButtonIDSN.Name = "ButtonIDSN";
            this.ButtonIDSN.UseVisualStyleBackColor = true;
            this.ButtonIDSN.Click += new System.EventHandler(this.Do);
            // 
            // btnUSBSetting
            // 
            resources.ApplyResources(this.btnUSBSetting, "btnUSBSetting");
            this.btnUSBSetting.Name = "btnUSBSetting";
            this.btnUSBSetting.UseVisualStyleBackColor = true;
            this.btnUSBSetting.Click += new System.EventHandler(this.Do);
            // 
            // btnStartLearn
            // 
            resources.ApplyResources(this.btnStartLearn, "btnStartLearn");
            this.btnStartLearn.Name = "btnStartLearn";
            this.btnStartLearn.UseVisualStyleBackColor = true;
            this.btnStartLearn.Click += new System.EventHandler(this.Do);
            // 
            // btnIDSN
            // 
            resources.ApplyResources(this.btnIDSN, "btnIDSN");
            this.btnIDSN.Name = "btnIDSN";
            this.btnIDSN.UseVisualStyleBackColor = true;
            this.btnIDSN.Click += new System.EventHandler(this.Do);
            // 
            // btnFactorySetting
            // 
            resources.ApplyResources(this.btnFactorySetting, "btnFactorySetting");
            this.btnFactorySetting.Name = "btnFactorySetting";
            this.btnFactorySetting.UseVisualStyleBackColor = true;
            this.btnFactorySetting.Click += new System.EventHandler(this.Do);
            // 
            // btnBlackMarkSetting
            // 
            resources.ApplyResources(this.btnBlackMarkSetting, "btnBlackMarkSetting");
            this.btnBlackMarkSetting.Name = "btnBlackMarkSetting";
            this.btnBlackMarkSetting.UseVisualStyleBackColor = true;
            this.btnBlackMarkSetting.Click += new System.EventHandler(this.Do);
            // 
            // btnSetManufactureID
            // 
            resources.ApplyResources(this.btnSetManufactureID, "btnSetManufactureID");
            this.btnSetManufactureID.Name = "btnSetManufactureID";
            this.btnSetManufactureID.UseVisualStyleBackColor = true;
            this.btnSetManufactureID.Click += new System.EventHandler(this.Do);
            // 
            // btnSetSecretKey
            // 
            resources.ApplyResources(this.btnSetSecretKey, "btnSetSecretKey");
            this.btnSetSecretKey.Name = "btnSetSecretKey";
            this.btnSetSecretKey.UseVisualStyleBackColor = true;
            this.btnSetSecretKey.Click += new System.EventHandler(this.btnSetSecretKey_Click);
            // 
            // btnSetManufactureDate
            // 
            resources.ApplyResources(this.btnSetManufactureDate, "btnSetManufactureDate");
            this.btnSetManufactureDate.Name = "btnSetManufactureDate";
            this.btnSetManufactureDate.UseVisualStyleBackColor = true;
            this.btnSetManufactureDate.Click += new System.EventHandler(this.Do);
            // 
            // btnU
            // 
            resources.ApplyResources(this.btnU, "btnU");
            this.btnU.Name = "btnU";
            this.btnU.UseVisualStyleBackColor = true;
            this.btnU.Click += new System.EventHandler(this.Do);
            // 
            // btnStandby
            // 
            resources.ApplyResources(this.btnStandby, "btnStandby");
            this.btnStandby.Name = "btnStandby";
            this.btnStandby.UseVisualStyleBackColor = true;
            this.btnStandby.Click += new System.EventHandler(this.Do);
            // 
            // FormAdvancedSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnStandby);
            this.Controls.Add(this.btnU);
            this.Controls.Add(this.btnSetManufactureDate);
            this.Controls.Add(this.btnSetSecretKey);
            this.Controls.Add(this.btnIDSN);
            this.Controls.Add(this.btnEthernetSetting);
            this.Controls.Add(this.btnSetPaperWidth);
            this.Controls.Add(this.btnSetManufactureID);
            this.Controls.Add(this.btnFactorySetting);
            this.Controls.Add(this.btnUSBSetting);
            this.Controls.Add(this.ButtonIDSN);
            this.Controls.Add(this.btnLabelStyleSetting);
            this.Controls.Add(this.btnSellPrint);
            this.Controls.Add(this.btnRFID);
            this.Controls.Add(this.btnHardwareInfo);
            this.Controls.Add(this.btnSetingAD);
            this.Controls.Add(this.btnDownloadWebPage);
            this.Controls.Add(this.btnCLSLearnFlag);
            this.Controls.Add(this.btnDIPSetting);
            this.Controls.Add(this.btnMaintenanceCounter);
            this.Controls.Add(this.btnStartLearn);
            this.Controls.Add(this.btnBlackMarkSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdvancedSettings";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnDownloadWebPage;
        private System.Windows.Forms.Button btnMaintenanceCounter;
        private System.Windows.Forms.Button btnCLSLearnFlag;
        private System.Windows.Forms.Button btnEthernetSetting;
        private System.Windows.Forms.Button btnDIPSetting;
        private System.Windows.Forms.Button btnRFID;
        private System.Windows.Forms.Button btnSellPrint;
        private System.Windows.Forms.Button btnHardwareInfo;
        private System.Windows.Forms.Button btnSetPaperWidth;
        private System.Windows.Forms.Button btnSetingAD;
        private System.Windows.Forms.Button btnLabelStyleSetting;
        private System.Windows.Forms.Button ButtonIDSN;
        private System.Windows.Forms.Button btnUSBSetting;
        private System.Windows.Forms.Button btnStartLearn;
        private System.Windows.Forms.Button btnIDSN;
        private System.Windows.Forms.Button btnFactorySetting;
        private System.Windows.Forms.Button btnBlackMarkSetting;
        private System.Windows.Forms.Button btnSetManufactureID;
        private System.Windows.Forms.Button btnSetSecretKey;
        private System.Windows.Forms.Button btnSetManufactureDate;
        private System.Windows.Forms.Button btnU;
        private System.Windows.Forms.Button btnStandby;
    }
}
