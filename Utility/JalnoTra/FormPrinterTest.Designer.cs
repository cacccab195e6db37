namespace JalnoTra
{
    partial class FormPrinterTest
    {
        /// <summary>
        /// 设计器所需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrinterTest));
            this.btnPrintConfigInfo = new System.Windows.Forms.Button();
            this.btnPrintText = new System.Windows.Forms.Button();
            this.btnCodePageTest = new System.Windows.Forms.Button();
            this.btnCutPaper10Times = new System.Windows.Forms.Button();
            this.btnMonyBoxTest2 = new System.Windows.Forms.Button();
            this.btnPrinterStatus = new System.Windows.Forms.Button();
            this.btnBlockPrint = new System.Windows.Forms.Button();
            this.btnCharacterTest = new System.Windows.Forms.Button();
            this.btnBarcodeTest = new System.Windows.Forms.Button();
            this.btnMonyBoxTest1 = new System.Windows.Forms.Button();
            this.btn2DCodeTest = new System.Windows.Forms.Button();
            this.btnPrintConfigCKSum = new System.Windows.Forms.Button();
            this.btnPrintReceipt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnPrintConfigInfo
            // 
            resources.ApplyResources(this.btnPrintConfigInfo, "btnPrintConfigInfo");
            this.btnPrintConfigInfo.Name = "btnPrintConfigInfo";
            this.btnPrintConfigInfo.UseVisualStyleBackColor = true;
            this.btnPrintConfigInfo.Click += new System.EventHandler(this.Do);
            // 
            // btnPrintText
            // 
            resources.ApplyResources(this.btnPrintText, "btnPrintText");
            this.btnPrintText.Name = "btnPrintText";
            this.btnPrintText.UseVisualStyleBackColor = true;
            this.btnPrintText.Click += new System.EventHandler(this.Do);
            // 
            // btnCodePageTest
            // 
            resources.ApplyResources(this.btnCodePageTest, "btnCodePageTest");
            this.btnCodePageTest.Name = "btnCodePageTest";
            this.btnCodePageTest.UseVisualStyleBackColor = true;
            this.btnCodePageTest.Click += new System.EventHandler(this.Do);
            // 
            // btnCutPaper10Times
            // 
            resources.ApplyResources(this.btnCutPaper10Times, "btnCutPaper10Times");
            this.btnCutPaper10Times.Name = "btnCutPaper10Times";
            this.btnCutPaper10Times.UseVisualStyleBackColor = true;
            this.btnCutPaper10Times.Click += new System.EventHandler(this.Do);
            // 
            // btnMonyBoxTest2
            // 
            resources.ApplyResources(this.btnMonyBoxTest2, "btnMonyBoxTest2");
            this.btnMonyBoxTest2.Name = "btnMonyBoxTest2";
            this.btnMonyBoxTest2.UseVisualStyleBackColor = true;
            this.btnMonyBoxTest2.Click += new System.EventHandler(this.Do);
            // 
            // btnPrinterStatus
            // 
            resources.ApplyResources(this.btnPrinterStatus, "btnPrinterStatus");
            this.btnPrinterStatus.Name = "btnPrinterStatus";
            this.btnPrinterStatus.UseVisualStyleBackColor = true;
            this.btnPrinterStatus.Click += new System.EventHandler(this.Do);
            // 
            // btnBlockPrint
            // 
            resources.ApplyResources(this.btnBlockPrint, "btnBlockPrint");
            this.btnBlockPrint.Name = "btnBlockPrint";
            this.btnBlockPrint.UseVisualStyleBackColor = true;
            this.btnBlockPrint.Click += new System.EventHandler(this.Do);
            // 
            // btnCharacterTest
            // 
            resources.ApplyResources(this.btnCharacterTest, "btnCharacterTest");
            this.btnCharacterTest.Name = "btnCharacterTest";
            this.btnCharacterTest.UseVisualStyleBackColor = true;
            this.btnCharacterTest.Click += new System.EventHandler(this.Do);
            // 
            // btnBarcodeTest
            // 
            resources.ApplyResources(this.btnBarcodeTest, "btnBarcodeTest");
            this.btnBarcodeTest.Name = "btnBarcodeTest";
            this.btnBarcodeTest.UseVisualStyleBackColor = true;
            this.btnBarcodeTest.Click += new System.EventHandler(this.Do);
            // 
            // btnMonyBoxTest1
            // 
            resources.ApplyResources(this.btnMonyBoxTest1, "btnMonyBoxTest1");
            this.btnMonyBoxTest1.Name = "btnMonyBoxTest1";
            this.btnMonyBoxTest1.UseVisualStyleBackColor = true;
            this.btnMonyBoxTest1.Click += new System.EventHandler(this.Do);
            // 
            // btn2DCodeTest
            // 
            resources.ApplyResources(this.btn2DCodeTest, "btn2DCodeTest");
            this.btn2DCodeTest.Name = "btn2DCodeTest";
            this.btn2DCodeTest.UseVisualStyleBackColor = true;
            this.btn2DCodeTest.Click += new System.EventHandler(this.Do);
            // 
            // btnPrintConfigCKSum
            // 
            resources.ApplyResources(this.btnPrintConfigCKSum, "btnPrintConfigCKSum");
            this.btnPrintConfigCKSum.Name = "btnPrintConfigCKSum";
            this.btnPrintConfigCKSum.UseVisualStyleBackColor = true;
            this.btnPrintConfigCKSum.Click += new System.EventHandler(this.Do);
            // 
            // btnPrintReceipt
            // 
            resources.ApplyResources(this.btnPrintReceipt, "btnPrintReceipt");
            this.btnPrintReceipt.Name = "btnPrintReceipt";
            this.btnPrintReceipt.UseVisualStyleBackColor = true;
            this.btnPrintReceipt.Click += new System.EventHandler(this.Do);
            // 
            // FormPrinterTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPrintReceipt);
            this.Controls.Add(this.btnPrintConfigCKSum);
            this.Controls.Add(this.btn2DCodeTest);
            this.Controls.Add(this.btnMonyBoxTest1);
            this.Controls.Add(this.btnCharacterTest);
            this.Controls.Add(this.btnBarcodeTest);
            this.Controls.Add(this.btnBlockPrint);
            this.Controls.Add(this.btnPrinterStatus);
            this.Controls.Add(this.btnCutPaper10Times);
            this.Controls.Add(this.btnMonyBoxTest2);
            this.Controls.Add(this.btnPrintText);
            this.Controls.Add(this.btnCodePageTest);
            this.Controls.Add(this.btnPrintConfigInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrinterTest";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button btnPrintConfigInfo;
        private System.Windows.Forms.Button btnPrintText;
        private System.Windows.Forms.Button btnCodePageTest;
        private System.Windows.Forms.Button btnCutPaper10Times;
        private System.Windows.Forms.Button btnMonyBoxTest2;
        private System.Windows.Forms.Button btnPrinterStatus;
        private System.Windows.Forms.Button btnBlockPrint;
        private System.Windows.Forms.Button btnCharacterTest;
        private System.Windows.Forms.Button btnBarcodeTest;
        private System.Windows.Forms.Button btnMonyBoxTest1;
        private System.Windows.Forms.Button btn2DCodeTest;
        private System.Windows.Forms.Button btnPrintConfigCKSum;
        private System.Windows.Forms.Button btnPrintReceipt;

    }
}
