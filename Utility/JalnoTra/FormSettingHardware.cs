/*
 * A Windows Forms dialog that reads five hardware flags from a printer, shows each in a two-item
 * drop-down list, and writes the edited flags back. On read, the printer's reply bytes are decoded
 * bit by bit by GetHardwareInfo, and LoadCmbItem turns each flag into a combo selection. On write,
 * ReadCmbSelectInfo copies the selections into the bool fields, CreatePrinterSettingsCommand packs
 * them into the static eight-byte command, and the command is sent. All three buttons route
 * through Do. A printer must be set through SetPrinter or the one-argument constructor before Read
 * or Write is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalnoTra
{

	public class FormSettingHardware :Form
	{

		#region 字段

		/// <summary>
		/// Static, so every open instance of this form shares one command buffer; each write
		/// rebuilds it in full.
		/// </summary>
		private static byte[] byteCommand=new byte[8];
		/// <summary>
		/// Bit masks indexed from the most significant bit, so position 3 selects 0x10 and position
		/// 7 selects 0x01.
		/// </summary>
		private static byte[] bitshelper=new byte[]{0x80,0x40,0x20,0x10,0x08,0x04,0x02,0x01};
		private BRITETO.Printer.BasePrinter printer;
		private byte[] resByte;

		private IContainer components;
		private Button btnRead;
		private Button btnWrite;
		private ComboBox cmbBlackMarkSensor;
		private ComboBox cmbOpenLidSensor;
		private ComboBox cmbHasCute;
		private ComboBox cmbIsFiscal;
		private ComboBox cmbPrintWidth;
		private Button btnClose;
		private Label label1;
		private Label labBlackMarkSensor;
		private Label labOpenLidSensor;
		private Label labHasCute;
		private Label labIsFiscal;
		private Label labPrintWidth;
		private GroupBox groupBoxHardware;

		#endregion

		#region 属性

		/// <summary>
		/// Copies of the combo selections, filled by ReadCmbSelectInfo and read only by
		/// CreatePrinterSettingsCommand.
		/// </summary>
		private bool hasblackmarksensor=true;
		private bool openlidsensor=true;
		private bool iscute=true;
		private bool isfiscal=true;
		private bool iseightcmwidth=true;

		#endregion

		public FormSettingHardware()
		{
			InitializeComponent();
		}
		public FormSettingHardware(BRITETO.Printer.BasePrinter briteto):this()
		{
			SetPrinter(briteto);
			// The current hardware settings are loaded as soon as the form is built.
			resByte=printer.GetPrinterHardwareInfo(BRITETO.Printer.Command.GetPrinterHardwareAble);
			GetHardwareInfo(resByte);
		}
		public void SetPrinter(BRITETO.Printer.BasePrinter pr)
		{
			printer=pr;
		}
		public void Do(object sender,EventArgs e)
		{
			if(sender==btnRead)
			{
                resByte = printer.GetPrinterHardwareInfo(BRITETO.Printer.Command.GetPrinterHardwareAble);
                GetHardwareInfo(resByte); 
			}
			if(sender==btnWrite)
			{
				// Selections must be copied into the fields first, or the command would be packed
				// from stale values.
				ReadCmbSelectInfo();
				CreatePrinterSettingsCommand();
                printer.SetPrinterHardwareInfo(byteCommand, BRITETO.Printer.Command.SetPrinterHardwareAble);
				MessageBox.Show(MyResources.SavingSettingOK);
			}
			if(sender==btnClose)
			{
				Close();
			}
		}
		public void GetHardwareInfo(byte[] resbyte)
		{
			// The reply must hold at least two bytes; the flags sit in byte 0 bits 3 and 2 and
			// byte 1 bits 7 to 5.
			bool hasbms=GetBit(resbyte[0],3);
			bool opensensor=GetBit(resbyte[0],2);
			bool hascutter=GetBit(resbyte[1],7);
			bool fiscal=GetBit(resbyte[1],6);
			bool eightcmwidth=GetBit(resbyte[1],5);

			LoadCmbItem(hasbms,opensensor,hascutter,fiscal,eightcmwidth);
		}
		/// <summary>
		/// Clearing subtracts the mask from 0xFF; for example, 0xFF with position 3 cleared becomes
		/// 0xEF.
		/// </summary>
		public void SetBit(ref byte data,int pos,bool istrue)
		{
			if(istrue)
			{
				data|=bitshelper[pos];
			}
			else
			{
				data&=(byte)(0xff-bitshelper[pos]);
			}
		}
		public bool GetBit(byte data,int pos)
		{
			return (data&bitshelper[pos])>0;
		}
		public void CreatePrinterSettingsCommand()
		{
			// Bytes 0 to 3 are sent as zero and 4 to 7 as 0xFF, and only five bits in bytes 4 and
			// 5 then change, at the same positions the reply uses in bytes 0 and 1.
			byteCommand[0]=byteCommand[1]=byteCommand[2]=byteCommand[3]=0x00;
			byteCommand[4]=byteCommand[5]=byteCommand[6]=byteCommand[7]=0xff;
			if(hasblackmarksensor)
			{
				SetBit(ref byteCommand[4],3,true);
			}
			else
			{
				SetBit(ref byteCommand[4],3,false);
			}
			if(openlidsensor)
			{
				SetBit(ref byteCommand[4],2,true);
			}
			else
			{
				SetBit(ref byteCommand[4],2,false);
			}
			if(iscute)
			{
				SetBit(ref byteCommand[5],7,true);
			}
			else
			{
				SetBit(ref byteCommand[5],7,false);
			}
			if(isfiscal)
			{
				SetBit(ref byteCommand[5],6,true);
			}
			else
			{
				SetBit(ref byteCommand[5],6,false);
			}
			if(iseightcmwidth)
			{
				SetBit(ref byteCommand[5],5,true);
			}
			else
			{
				SetBit(ref byteCommand[5],5,false);
			}
		}
		/// <summary>
		/// Index 0 means the flag is set and index 1 that it is clear, the mapping
		/// ReadCmbSelectInfo reverses.
		/// </summary>
		private void LoadCmbItem(bool hasblackmarksensorinfo,
			bool openlidsensorinfo,bool iscuteinfo,
			bool isfiscalinfo,bool iseightcmwidthinfo)
		{
			if(hasblackmarksensorinfo)
			{
				cmbBlackMarkSensor.SelectedIndex=0;
			}
			else
			{
				cmbBlackMarkSensor.SelectedIndex=1;
			}
			if(openlidsensorinfo)
			{
				cmbOpenLidSensor.SelectedIndex=0;
			}
			else
			{
				cmbOpenLidSensor.SelectedIndex=1;
			}
			if(iscuteinfo)
			{
				cmbHasCute.SelectedIndex=0;
			}
			else
			{
				cmbHasCute.SelectedIndex=1;
			}
			if(isfiscalinfo)
			{
				cmbIsFiscal.SelectedIndex=0;
			}
			else
			{
				cmbIsFiscal.SelectedIndex=1;
			}
			if(iseightcmwidthinfo)
			{
				cmbPrintWidth.SelectedIndex=0;
			}
			else
			{
				cmbPrintWidth.SelectedIndex=1;
			}
		}
		/// <summary>
		/// Any index other than 0, including -1 for no selection, reads as false.
		/// </summary>
		private void ReadCmbSelectInfo()
		{
			if(cmbBlackMarkSensor.SelectedIndex==0)
			{
				hasblackmarksensor=true;
			}
			else
			{
				hasblackmarksensor=false;
			}
			if(cmbOpenLidSensor.SelectedIndex==0)
			{
				openlidsensor=true;
			}
			else
			{
				openlidsensor=false;
			}
			if(cmbHasCute.SelectedIndex==0)
			{
				iscute=true;
			}
			else
			{
				iscute=false;
			}
			if(cmbIsFiscal.SelectedIndex==0)
			{
				isfiscal=true;
			}
			else
			{
				isfiscal=false;
			}
			if(cmbPrintWidth.SelectedIndex==0)
			{
				iseightcmwidth=true;
			}
			else
			{
				iseightcmwidth=false;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing&&components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Texts, positions and sizes come from the form's resource file; each button's Click is
		/// wired to Do.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources=new ComponentResourceManager(typeof(FormSettingHardware));
			btnRead=new Button();
			btnWrite=new Button();
			cmbBlackMarkSensor=new ComboBox();
			cmbOpenLidSensor=new ComboBox();
			cmbHasCute=new ComboBox();
			cmbIsFiscal=new ComboBox();
			cmbPrintWidth=new ComboBox();
			btnClose=new Button();
			label1=new Label();
			labBlackMarkSensor=new Label();
			labOpenLidSensor=new Label();
			labHasCute=new Label();
			labIsFiscal=new Label();
			labPrintWidth=new Label();
			groupBoxHardware=new GroupBox();
			groupBoxHardware.SuspendLayout();
			SuspendLayout();
			// btnRead
			resources.ApplyResources(btnRead,"btnRead");
			btnRead.Name="btnRead";
			btnRead.UseVisualStyleBackColor=true;
			btnRead.Click+=new EventHandler(Do);
			// btnWrite
			resources.ApplyResources(btnWrite,"btnWrite");
			btnWrite.Name="btnWrite";
			btnWrite.UseVisualStyleBackColor=true;
			btnWrite.Click+=new EventHandler(Do);
			// cmbBlackMarkSensor
			cmbBlackMarkSensor.BackColor=SystemColors.Window;
			cmbBlackMarkSensor.DropDownStyle=ComboBoxStyle.DropDownList;
			cmbBlackMarkSensor.ForeColor=SystemColors.WindowText;
			cmbBlackMarkSensor.FormattingEnabled=true;
			cmbBlackMarkSensor.Items.AddRange(new object[]{
				resources.GetString("cmbBlackMarkSensor.Items"),
				resources.GetString("cmbBlackMarkSensor.Items1")});
			resources.ApplyResources(cmbBlackMarkSensor,"cmbBlackMarkSensor");
			cmbBlackMarkSensor.Name="cmbBlackMarkSensor";
			// cmbOpenLidSensor
			cmbOpenLidSensor.BackColor=SystemColors.Window;
			cmbOpenLidSensor.DropDownStyle=ComboBoxStyle.DropDownList;
			cmbOpenLidSensor.ForeColor=SystemColors.WindowText;
			cmbOpenLidSensor.FormattingEnabled=true;
			cmbOpenLidSensor.Items.AddRange(new object[]{
				resources.GetString("cmbOpenLidSensor.Items"),
				resources.GetString("cmbOpenLidSensor.Items1")});
			resources.ApplyResources(cmbOpenLidSensor,"cmbOpenLidSensor");
			cmbOpenLidSensor.Name="cmbOpenLidSensor";
			// cmbHasCute
			cmbHasCute.BackColor=SystemColors.Window;
			cmbHasCute.DropDownStyle=ComboBoxStyle.DropDownList;
			cmbHasCute.ForeColor=SystemColors.WindowText;
			cmbHasCute.FormattingEnabled=true;
			cmbHasCute.Items.AddRange(new object[]{
				resources.GetString("cmbHasCute.Items"),
				resources.GetString("cmbHasCute.Items1")});
			resources.ApplyResources(cmbHasCute,"cmbHasCute");
			cmbHasCute.Name="cmbHasCute";
			// cmbIsFiscal
			cmbIsFiscal.BackColor=SystemColors.Window;
			cmbIsFiscal.DropDownStyle=ComboBoxStyle.DropDownList;
			cmbIsFiscal.ForeColor=SystemColors.WindowText;
			cmbIsFiscal.FormattingEnabled=true;
			cmbIsFiscal.Items.AddRange(new object[]{
				resources.GetString("cmbIsFiscal.Items"),
				resources.GetString("cmbIsFiscal.Items1")});
			resources.ApplyResources(cmbIsFiscal,"cmbIsFiscal");
			cmbIsFiscal.Name="cmbIsFiscal";
			// cmbPrintWidth
			cmbPrintWidth.BackColor=SystemColors.Window;
			cmbPrintWidth.DropDownStyle=ComboBoxStyle.DropDownList;
			cmbPrintWidth.ForeColor=SystemColors.WindowText;
			cmbPrintWidth.FormattingEnabled=true;
			cmbPrintWidth.Items.AddRange(new object[]{
				resources.GetString("cmbPrintWidth.Items"),
				resources.GetString("cmbPrintWidth.Items1")});
			resources.ApplyResources(cmbPrintWidth,"cmbPrintWidth");
			cmbPrintWidth.Name="cmbPrintWidth";
			// btnClose
			resources.ApplyResources(btnClose,"btnClose");
			btnClose.Name="btnClose";
			btnClose.UseVisualStyleBackColor=true;
			btnClose.Click+=new EventHandler(Do);
			// label1
			resources.ApplyResources(label1,"label1");
			label1.Name="label1";
			// labBlackMarkSensor
			resources.ApplyResources(labBlackMarkSensor,"labBlackMarkSensor");
			labBlackMarkSensor.Name="labBlackMarkSensor";
			// labOpenLidSensor
			resources.ApplyResources(labOpenLidSensor,"labOpenLidSensor");
			labOpenLidSensor.Name="labOpenLidSensor";
			// labHasCute
			resources.ApplyResources(labHasCute,"labHasCute");
			labHasCute.Name="labHasCute";
			// labIsFiscal
			resources.ApplyResources(labIsFiscal,"labIsFiscal");
			labIsFiscal.Name="labIsFiscal";
			// labPrintWidth
			resources.ApplyResources(labPrintWidth,"labPrintWidth");
			labPrintWidth.Name="labPrintWidth";
			// groupBoxHardware
			groupBoxHardware.Controls.Add(cmbHasCute);
			groupBoxHardware.Controls.Add(labPrintWidth);
			groupBoxHardware.Controls.Add(labIsFiscal);
			groupBoxHardware.Controls.Add(cmbBlackMarkSensor);
			groupBoxHardware.Controls.Add(labHasCute);
			groupBoxHardware.Controls.Add(cmbOpenLidSensor);
			groupBoxHardware.Controls.Add(labOpenLidSensor);
			groupBoxHardware.Controls.Add(cmbIsFiscal);
			groupBoxHardware.Controls.Add(labBlackMarkSensor);
			groupBoxHardware.Controls.Add(cmbPrintWidth);
			groupBoxHardware.Controls.Add(label1);
			resources.ApplyResources(groupBoxHardware,"groupBoxHardware");
			groupBoxHardware.Name="groupBoxHardware";
			groupBoxHardware.TabStop=false;
			// FormSettingHardware
			resources.ApplyResources(this,"$this");
			AutoScaleMode=AutoScaleMode.Font;
			Controls.Add(groupBoxHardware);
			Controls.Add(btnClose);
			Controls.Add(btnWrite);
			Controls.Add(btnRead);
			FormBorderStyle=FormBorderStyle.FixedSingle;
			MaximizeBox=false;
			MinimizeBox=false;
			Name="FormSettingHardware";
			ShowIcon=false;
			groupBoxHardware.ResumeLayout(false);
			groupBoxHardware.PerformLayout();
			ResumeLayout(false);
		}
	}
}
