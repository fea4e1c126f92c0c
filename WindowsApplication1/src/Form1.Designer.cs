using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WindowsApplication1
{
	[DesignerGenerated()]
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox _AirVolume_TB;
		private System.Windows.Forms.Button _Button1;
		private System.Windows.Forms.Button _Button2;
		private System.Windows.Forms.Button _Button3;
		private System.Windows.Forms.Button _Button4;
		private System.Windows.Forms.Button _Button5;
		private System.Windows.Forms.Button _Button6;
		private System.Windows.Forms.ComboBox _ComboBox1;
		private System.Windows.Forms.ComboBox _ComboBox2;
		private System.Windows.Forms.ComboBox _ComboBox3;
		private System.Windows.Forms.ComboBox _ComboBox4;
		private System.Windows.Forms.ComboBox _ComboBox5;
		private System.Windows.Forms.ComboBox _ComboBox6;
		private System.Windows.Forms.ComboBox _ComboBox7;
		private System.Windows.Forms.Label _CoolCapaTxt;
		private System.Windows.Forms.GroupBox _GroupBox1;
		private System.Windows.Forms.GroupBox _GroupBox2;
		private System.Windows.Forms.GroupBox _GroupBox3;
		private System.Windows.Forms.GroupBox _GroupBox4;
		private System.Windows.Forms.Label _HeatCapaTxt;
		private System.Windows.Forms.Label _Label1;
		private System.Windows.Forms.Label _Label10;
		private System.Windows.Forms.Label _Label11;
		private System.Windows.Forms.Label _Label12;
		private System.Windows.Forms.Label _Label13;
		private System.Windows.Forms.Label _Label14;
		private System.Windows.Forms.Label _Label15;
		private System.Windows.Forms.Label _Label16;
		private System.Windows.Forms.Label _Label17;
		private System.Windows.Forms.Label _Label18;
		private System.Windows.Forms.Label _Label19;
		private System.Windows.Forms.Label _Label2;
		private System.Windows.Forms.Label _Label20;
		private System.Windows.Forms.Label _Label21;
		private System.Windows.Forms.Label _Label22;
		private System.Windows.Forms.Label _Label23;
		private System.Windows.Forms.Label _Label24;
		private System.Windows.Forms.Label _Label25;
		private System.Windows.Forms.Label _Label26;
		private System.Windows.Forms.Label _Label27;
		private System.Windows.Forms.Label _Label28;
		private System.Windows.Forms.Label _Label29;
		private System.Windows.Forms.Label _Label3;
		private System.Windows.Forms.Label _Label30;
		private System.Windows.Forms.Label _Label31;
		private System.Windows.Forms.Label _Label32;
		private System.Windows.Forms.Label _Label33;
		private System.Windows.Forms.Label _Label34;
		private System.Windows.Forms.Label _Label4;
		private System.Windows.Forms.Label _Label5;
		private System.Windows.Forms.Label _Label6;
		private System.Windows.Forms.Label _Label7;
		private System.Windows.Forms.Label _Label8;
		private System.Windows.Forms.Label _Label9;
		private System.Windows.Forms.TextBox _No_path_TB;
		private System.Windows.Forms.TextBox _No_row_TB;
		private System.Windows.Forms.TextBox _No_step_TB;
		private System.Windows.Forms.Panel _Panel1;
		private System.Windows.Forms.Panel _Panel2;
		private System.Windows.Forms.Panel _Panel3;
		private System.Windows.Forms.RadioButton _RadioButton1;
		private System.Windows.Forms.RadioButton _RadioButton10;
		private System.Windows.Forms.RadioButton _RadioButton11;
		private System.Windows.Forms.RadioButton _RadioButton2;
		private System.Windows.Forms.RadioButton _RadioButton3;
		private System.Windows.Forms.RadioButton _RadioButton4;
		private System.Windows.Forms.RadioButton _RadioButton5;
		private System.Windows.Forms.RadioButton _RadioButton6;
		private System.Windows.Forms.RadioButton _RadioButton7;
		private System.Windows.Forms.RadioButton _RadioButton8;
		private System.Windows.Forms.RadioButton _RadioButton9;
		private System.Windows.Forms.Label _Result_AirV;
		private System.Windows.Forms.Label _Result_HeV;
		private System.Windows.Forms.Label _ResultVolume;
		private System.Windows.Forms.TextBox _TextBox1;
		private System.Windows.Forms.TextBox _TextBox10;
		private System.Windows.Forms.TextBox _TextBox2;
		private System.Windows.Forms.TextBox _TextBox3;
		private System.Windows.Forms.TextBox _TextBox4;
		private System.Windows.Forms.TextBox _TextBox5;
		private System.Windows.Forms.TextBox _TextBox6;
		private System.Windows.Forms.TextBox _TextBox7;
		private System.Windows.Forms.TextBox _TextBox8;
		private System.Windows.Forms.TextBox _TextBox9;
		private System.Windows.Forms.TextBox _Tube_sheet_TB;
		private System.Windows.Forms.TextBox _Tube_size_TB;
		private System.ComponentModel.IContainer components;

		[DebuggerNonUserCode()]
		public Form1()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this._GroupBox1 = new System.Windows.Forms.GroupBox();
			this._Panel1 = new System.Windows.Forms.Panel();
			this._RadioButton1 = new System.Windows.Forms.RadioButton();
			this._RadioButton2 = new System.Windows.Forms.RadioButton();
			this._Label1 = new System.Windows.Forms.Label();
			this._ComboBox1 = new System.Windows.Forms.ComboBox();
			this._Label28 = new System.Windows.Forms.Label();
			this._Label2 = new System.Windows.Forms.Label();
			this._ComboBox2 = new System.Windows.Forms.ComboBox();
			this._Label29 = new System.Windows.Forms.Label();
			this._Label3 = new System.Windows.Forms.Label();
			this._ComboBox3 = new System.Windows.Forms.ComboBox();
			this._Label30 = new System.Windows.Forms.Label();
			this._Label4 = new System.Windows.Forms.Label();
			this._ComboBox4 = new System.Windows.Forms.ComboBox();
			this._Label31 = new System.Windows.Forms.Label();
			this._Label5 = new System.Windows.Forms.Label();
			this._ComboBox5 = new System.Windows.Forms.ComboBox();
			this._Label32 = new System.Windows.Forms.Label();
			this._Label6 = new System.Windows.Forms.Label();
			this._ComboBox6 = new System.Windows.Forms.ComboBox();
			this._Label33 = new System.Windows.Forms.Label();
			this._Label7 = new System.Windows.Forms.Label();
			this._ComboBox7 = new System.Windows.Forms.ComboBox();
			this._Label34 = new System.Windows.Forms.Label();
			this._GroupBox2 = new System.Windows.Forms.GroupBox();
			this._Label12 = new System.Windows.Forms.Label();
			this._Label13 = new System.Windows.Forms.Label();
			this._Label8 = new System.Windows.Forms.Label();
			this._TextBox1 = new System.Windows.Forms.TextBox();
			this._TextBox2 = new System.Windows.Forms.TextBox();
			this._Label9 = new System.Windows.Forms.Label();
			this._TextBox3 = new System.Windows.Forms.TextBox();
			this._TextBox4 = new System.Windows.Forms.TextBox();
			this._Label10 = new System.Windows.Forms.Label();
			this._TextBox5 = new System.Windows.Forms.TextBox();
			this._TextBox6 = new System.Windows.Forms.TextBox();
			this._Label11 = new System.Windows.Forms.Label();
			this._TextBox7 = new System.Windows.Forms.TextBox();
			this._TextBox8 = new System.Windows.Forms.TextBox();
			this._Label14 = new System.Windows.Forms.Label();
			this._TextBox9 = new System.Windows.Forms.TextBox();
			this._Label15 = new System.Windows.Forms.Label();
			this._TextBox10 = new System.Windows.Forms.TextBox();
			this._Label16 = new System.Windows.Forms.Label();
			this._Panel2 = new System.Windows.Forms.Panel();
			this._RadioButton3 = new System.Windows.Forms.RadioButton();
			this._RadioButton4 = new System.Windows.Forms.RadioButton();
			this._Button1 = new System.Windows.Forms.Button();
			this._Button2 = new System.Windows.Forms.Button();
			this._Button3 = new System.Windows.Forms.Button();
			this._Button5 = new System.Windows.Forms.Button();
			this._GroupBox3 = new System.Windows.Forms.GroupBox();
			this._Panel3 = new System.Windows.Forms.Panel();
			this._RadioButton5 = new System.Windows.Forms.RadioButton();
			this._RadioButton6 = new System.Windows.Forms.RadioButton();
			this._RadioButton7 = new System.Windows.Forms.RadioButton();
			this._RadioButton8 = new System.Windows.Forms.RadioButton();
			this._RadioButton9 = new System.Windows.Forms.RadioButton();
			this._RadioButton10 = new System.Windows.Forms.RadioButton();
			this._RadioButton11 = new System.Windows.Forms.RadioButton();
			this._Label17 = new System.Windows.Forms.Label();
			this._Tube_size_TB = new System.Windows.Forms.TextBox();
			this._Label18 = new System.Windows.Forms.Label();
			this._Tube_sheet_TB = new System.Windows.Forms.TextBox();
			this._Label19 = new System.Windows.Forms.Label();
			this._No_path_TB = new System.Windows.Forms.TextBox();
			this._Label20 = new System.Windows.Forms.Label();
			this._No_step_TB = new System.Windows.Forms.TextBox();
			this._Label21 = new System.Windows.Forms.Label();
			this._No_row_TB = new System.Windows.Forms.TextBox();
			this._Label22 = new System.Windows.Forms.Label();
			this._AirVolume_TB = new System.Windows.Forms.TextBox();
			this._Button6 = new System.Windows.Forms.Button();
			this._Button4 = new System.Windows.Forms.Button();
			this._GroupBox4 = new System.Windows.Forms.GroupBox();
			this._Label23 = new System.Windows.Forms.Label();
			this._ResultVolume = new System.Windows.Forms.Label();
			this._Label24 = new System.Windows.Forms.Label();
			this._Result_HeV = new System.Windows.Forms.Label();
			this._Label25 = new System.Windows.Forms.Label();
			this._Result_AirV = new System.Windows.Forms.Label();
			this._Label26 = new System.Windows.Forms.Label();
			this._CoolCapaTxt = new System.Windows.Forms.Label();
			this._Label27 = new System.Windows.Forms.Label();
			this._HeatCapaTxt = new System.Windows.Forms.Label();
			this._GroupBox1.SuspendLayout();
			this._Panel1.SuspendLayout();
			this._GroupBox2.SuspendLayout();
			this._Panel2.SuspendLayout();
			this._GroupBox3.SuspendLayout();
			this._Panel3.SuspendLayout();
			this._GroupBox4.SuspendLayout();
			this.SuspendLayout();
			//
			//GroupBox1
			//
			this._GroupBox1.Controls.Add(this._Panel1);
			this._GroupBox1.Controls.Add(this._Label1);
			this._GroupBox1.Controls.Add(this._ComboBox1);
			this._GroupBox1.Controls.Add(this._Label28);
			this._GroupBox1.Controls.Add(this._Label2);
			this._GroupBox1.Controls.Add(this._ComboBox2);
			this._GroupBox1.Controls.Add(this._Label29);
			this._GroupBox1.Controls.Add(this._Label3);
			this._GroupBox1.Controls.Add(this._ComboBox3);
			this._GroupBox1.Controls.Add(this._Label30);
			this._GroupBox1.Controls.Add(this._Label4);
			this._GroupBox1.Controls.Add(this._ComboBox4);
			this._GroupBox1.Controls.Add(this._Label31);
			this._GroupBox1.Controls.Add(this._Label5);
			this._GroupBox1.Controls.Add(this._ComboBox5);
			this._GroupBox1.Controls.Add(this._Label32);
			this._GroupBox1.Controls.Add(this._Label6);
			this._GroupBox1.Controls.Add(this._ComboBox6);
			this._GroupBox1.Controls.Add(this._Label33);
			this._GroupBox1.Controls.Add(this._Label7);
			this._GroupBox1.Controls.Add(this._ComboBox7);
			this._GroupBox1.Controls.Add(this._Label34);
			this._GroupBox1.Location = new System.Drawing.Point(12, 12);
			this._GroupBox1.Name = "GroupBox1";
			this._GroupBox1.Size = new System.Drawing.Size(300, 300);
			this._GroupBox1.Text = "Outdoor units";
			//
			//Panel1
			//
			this._Panel1.Controls.Add(this._RadioButton1);
			this._Panel1.Controls.Add(this._RadioButton2);
			this._Panel1.Location = new System.Drawing.Point(10, 18);
			this._Panel1.Name = "Panel1";
			this._Panel1.Size = new System.Drawing.Size(280, 28);
			//
			//RadioButton1
			//
			this._RadioButton1.Location = new System.Drawing.Point(4, 4);
			this._RadioButton1.Name = "RadioButton1";
			this._RadioButton1.Size = new System.Drawing.Size(120, 22);
			this._RadioButton1.Text = "Series 1";
			this._RadioButton1.Checked = true;
			//
			//RadioButton2
			//
			this._RadioButton2.Location = new System.Drawing.Point(140, 4);
			this._RadioButton2.Name = "RadioButton2";
			this._RadioButton2.Size = new System.Drawing.Size(120, 22);
			this._RadioButton2.Text = "Series 2";
			//
			//Label1
			//
			this._Label1.Location = new System.Drawing.Point(14, 59);
			this._Label1.Name = "Label1";
			this._Label1.Size = new System.Drawing.Size(70, 20);
			this._Label1.Text = "8HP";
			//
			//ComboBox1
			//
			this._ComboBox1.Location = new System.Drawing.Point(90, 56);
			this._ComboBox1.Name = "ComboBox1";
			this._ComboBox1.Size = new System.Drawing.Size(70, 21);
			this._ComboBox1.Text = "0";
			this._ComboBox1.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			//
			//Label28
			//
			this._Label28.Location = new System.Drawing.Point(175, 59);
			this._Label28.Name = "Label28";
			this._Label28.Size = new System.Drawing.Size(115, 20);
			this._Label28.Text = "Series 2: 8HP";
			//
			//Label2
			//
			this._Label2.Location = new System.Drawing.Point(14, 93);
			this._Label2.Name = "Label2";
			this._Label2.Size = new System.Drawing.Size(70, 20);
			this._Label2.Text = "10HP";
			//
			//ComboBox2
			//
			this._ComboBox2.Location = new System.Drawing.Point(90, 90);
			this._ComboBox2.Name = "ComboBox2";
			this._ComboBox2.Size = new System.Drawing.Size(70, 21);
			this._ComboBox2.Text = "0";
			this._ComboBox2.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			//
			//Label29
			//
			this._Label29.Location = new System.Drawing.Point(175, 93);
			this._Label29.Name = "Label29";
			this._Label29.Size = new System.Drawing.Size(115, 20);
			this._Label29.Text = "Series 2: -";
			//
			//Label3
			//
			this._Label3.Location = new System.Drawing.Point(14, 127);
			this._Label3.Name = "Label3";
			this._Label3.Size = new System.Drawing.Size(70, 20);
			this._Label3.Text = "12HP";
			//
			//ComboBox3
			//
			this._ComboBox3.Location = new System.Drawing.Point(90, 124);
			this._ComboBox3.Name = "ComboBox3";
			this._ComboBox3.Size = new System.Drawing.Size(70, 21);
			this._ComboBox3.Text = "0";
			this._ComboBox3.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			//
			//Label30
			//
			this._Label30.Location = new System.Drawing.Point(175, 127);
			this._Label30.Name = "Label30";
			this._Label30.Size = new System.Drawing.Size(115, 20);
			this._Label30.Text = "Series 2: -";
			//
			//Label4
			//
			this._Label4.Location = new System.Drawing.Point(14, 161);
			this._Label4.Name = "Label4";
			this._Label4.Size = new System.Drawing.Size(70, 20);
			this._Label4.Text = "14HP";
			//
			//ComboBox4
			//
			this._ComboBox4.Location = new System.Drawing.Point(90, 158);
			this._ComboBox4.Name = "ComboBox4";
			this._ComboBox4.Size = new System.Drawing.Size(70, 21);
			this._ComboBox4.Text = "0";
			this._ComboBox4.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			//
			//Label31
			//
			this._Label31.Location = new System.Drawing.Point(175, 161);
			this._Label31.Name = "Label31";
			this._Label31.Size = new System.Drawing.Size(115, 20);
			this._Label31.Text = "Series 2: 10HP";
			//
			//Label5
			//
			this._Label5.Location = new System.Drawing.Point(14, 195);
			this._Label5.Name = "Label5";
			this._Label5.Size = new System.Drawing.Size(70, 20);
			this._Label5.Text = "16HP";
			//
			//ComboBox5
			//
			this._ComboBox5.Location = new System.Drawing.Point(90, 192);
			this._ComboBox5.Name = "ComboBox5";
			this._ComboBox5.Size = new System.Drawing.Size(70, 21);
			this._ComboBox5.Text = "0";
			this._ComboBox5.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			//
			//Label32
			//
			this._Label32.Location = new System.Drawing.Point(175, 195);
			this._Label32.Name = "Label32";
			this._Label32.Size = new System.Drawing.Size(115, 20);
			this._Label32.Text = "Series 2: 12HP";
			//
			//Label6
			//
			this._Label6.Location = new System.Drawing.Point(14, 229);
			this._Label6.Name = "Label6";
			this._Label6.Size = new System.Drawing.Size(70, 20);
			this._Label6.Text = "18HP";
			//
			//ComboBox6
			//
			this._ComboBox6.Location = new System.Drawing.Point(90, 226);
			this._ComboBox6.Name = "ComboBox6";
			this._ComboBox6.Size = new System.Drawing.Size(70, 21);
			this._ComboBox6.Text = "0";
			this._ComboBox6.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			//
			//Label33
			//
			this._Label33.Location = new System.Drawing.Point(175, 229);
			this._Label33.Name = "Label33";
			this._Label33.Size = new System.Drawing.Size(115, 20);
			this._Label33.Text = "Series 2: 14HP";
			//
			//Label7
			//
			this._Label7.Location = new System.Drawing.Point(14, 263);
			this._Label7.Name = "Label7";
			this._Label7.Size = new System.Drawing.Size(70, 20);
			this._Label7.Text = "20HP";
			//
			//ComboBox7
			//
			this._ComboBox7.Location = new System.Drawing.Point(90, 260);
			this._ComboBox7.Name = "ComboBox7";
			this._ComboBox7.Size = new System.Drawing.Size(70, 21);
			this._ComboBox7.Text = "0";
			this._ComboBox7.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			//
			//Label34
			//
			this._Label34.Location = new System.Drawing.Point(175, 263);
			this._Label34.Name = "Label34";
			this._Label34.Size = new System.Drawing.Size(115, 20);
			this._Label34.Text = "Series 2: 16HP";
			//
			//GroupBox2
			//
			this._GroupBox2.Controls.Add(this._Label12);
			this._GroupBox2.Controls.Add(this._Label13);
			this._GroupBox2.Controls.Add(this._Label8);
			this._GroupBox2.Controls.Add(this._TextBox1);
			this._GroupBox2.Controls.Add(this._TextBox2);
			this._GroupBox2.Controls.Add(this._Label9);
			this._GroupBox2.Controls.Add(this._TextBox3);
			this._GroupBox2.Controls.Add(this._TextBox4);
			this._GroupBox2.Controls.Add(this._Label10);
			this._GroupBox2.Controls.Add(this._TextBox5);
			this._GroupBox2.Controls.Add(this._TextBox6);
			this._GroupBox2.Controls.Add(this._Label11);
			this._GroupBox2.Controls.Add(this._TextBox7);
			this._GroupBox2.Controls.Add(this._TextBox8);
			this._GroupBox2.Controls.Add(this._Label14);
			this._GroupBox2.Controls.Add(this._TextBox9);
			this._GroupBox2.Controls.Add(this._Label15);
			this._GroupBox2.Controls.Add(this._TextBox10);
			this._GroupBox2.Location = new System.Drawing.Point(324, 12);
			this._GroupBox2.Name = "GroupBox2";
			this._GroupBox2.Size = new System.Drawing.Size(300, 240);
			this._GroupBox2.Text = "Conditions (°C)";
			//
			//Label12
			//
			this._Label12.Location = new System.Drawing.Point(130, 20);
			this._Label12.Name = "Label12";
			this._Label12.Size = new System.Drawing.Size(60, 20);
			this._Label12.Text = "DB";
			//
			//Label13
			//
			this._Label13.Location = new System.Drawing.Point(210, 20);
			this._Label13.Name = "Label13";
			this._Label13.Size = new System.Drawing.Size(60, 20);
			this._Label13.Text = "WB";
			//
			//Label8
			//
			this._Label8.Location = new System.Drawing.Point(10, 47);
			this._Label8.Name = "Label8";
			this._Label8.Size = new System.Drawing.Size(115, 20);
			this._Label8.Text = "Outdoor, cooling";
			//
			//TextBox1
			//
			this._TextBox1.Location = new System.Drawing.Point(130, 44);
			this._TextBox1.Name = "TextBox1";
			this._TextBox1.Size = new System.Drawing.Size(60, 20);
			this._TextBox1.Text = "35";
			//
			//TextBox2
			//
			this._TextBox2.Location = new System.Drawing.Point(210, 44);
			this._TextBox2.Name = "TextBox2";
			this._TextBox2.Size = new System.Drawing.Size(60, 20);
			this._TextBox2.Text = "24";
			this._TextBox2.ReadOnly = true;
			//
			//Label9
			//
			this._Label9.Location = new System.Drawing.Point(10, 79);
			this._Label9.Name = "Label9";
			this._Label9.Size = new System.Drawing.Size(115, 20);
			this._Label9.Text = "Indoor, cooling";
			//
			//TextBox3
			//
			this._TextBox3.Location = new System.Drawing.Point(130, 76);
			this._TextBox3.Name = "TextBox3";
			this._TextBox3.Size = new System.Drawing.Size(60, 20);
			this._TextBox3.Text = "27";
			this._TextBox3.ReadOnly = true;
			//
			//TextBox4
			//
			this._TextBox4.Location = new System.Drawing.Point(210, 76);
			this._TextBox4.Name = "TextBox4";
			this._TextBox4.Size = new System.Drawing.Size(60, 20);
			this._TextBox4.Text = "19";
			//
			//Label10
			//
			this._Label10.Location = new System.Drawing.Point(10, 111);
			this._Label10.Name = "Label10";
			this._Label10.Size = new System.Drawing.Size(115, 20);
			this._Label10.Text = "Outdoor, heating";
			//
			//TextBox5
			//
			this._TextBox5.Location = new System.Drawing.Point(130, 108);
			this._TextBox5.Name = "TextBox5";
			this._TextBox5.Size = new System.Drawing.Size(60, 20);
			this._TextBox5.Text = "7";
			this._TextBox5.ReadOnly = true;
			//
			//TextBox6
			//
			this._TextBox6.Location = new System.Drawing.Point(210, 108);
			this._TextBox6.Name = "TextBox6";
			this._TextBox6.Size = new System.Drawing.Size(60, 20);
			this._TextBox6.Text = "6";
			//
			//Label11
			//
			this._Label11.Location = new System.Drawing.Point(10, 143);
			this._Label11.Name = "Label11";
			this._Label11.Size = new System.Drawing.Size(115, 20);
			this._Label11.Text = "Indoor, heating";
			//
			//TextBox7
			//
			this._TextBox7.Location = new System.Drawing.Point(130, 140);
			this._TextBox7.Name = "TextBox7";
			this._TextBox7.Size = new System.Drawing.Size(60, 20);
			this._TextBox7.Text = "20";
			//
			//TextBox8
			//
			this._TextBox8.Location = new System.Drawing.Point(210, 140);
			this._TextBox8.Name = "TextBox8";
			this._TextBox8.Size = new System.Drawing.Size(60, 20);
			this._TextBox8.Text = "14.5";
			this._TextBox8.ReadOnly = true;
			//
			//Label14
			//
			this._Label14.Location = new System.Drawing.Point(10, 179);
			this._Label14.Name = "Label14";
			this._Label14.Size = new System.Drawing.Size(195, 20);
			this._Label14.Text = "Capacity ratio, cooling (%)";
			//
			//TextBox9
			//
			this._TextBox9.Location = new System.Drawing.Point(210, 176);
			this._TextBox9.Name = "TextBox9";
			this._TextBox9.Size = new System.Drawing.Size(60, 20);
			this._TextBox9.Text = "100";
			//
			//Label15
			//
			this._Label15.Location = new System.Drawing.Point(10, 209);
			this._Label15.Name = "Label15";
			this._Label15.Size = new System.Drawing.Size(195, 20);
			this._Label15.Text = "Capacity ratio, heating (%)";
			//
			//TextBox10
			//
			this._TextBox10.Location = new System.Drawing.Point(210, 206);
			this._TextBox10.Name = "TextBox10";
			this._TextBox10.Size = new System.Drawing.Size(60, 20);
			this._TextBox10.Text = "100";
			//
			//Label16
			//
			this._Label16.Location = new System.Drawing.Point(330, 262);
			this._Label16.Name = "Label16";
			this._Label16.Size = new System.Drawing.Size(290, 20);
			this._Label16.Text = "CSV tables show";
			//
			//Panel2
			//
			this._Panel2.Controls.Add(this._RadioButton3);
			this._Panel2.Controls.Add(this._RadioButton4);
			this._Panel2.Location = new System.Drawing.Point(324, 282);
			this._Panel2.Name = "Panel2";
			this._Panel2.Size = new System.Drawing.Size(300, 28);
			//
			//RadioButton3
			//
			this._RadioButton3.Location = new System.Drawing.Point(4, 4);
			this._RadioButton3.Name = "RadioButton3";
			this._RadioButton3.Size = new System.Drawing.Size(110, 22);
			this._RadioButton3.Text = "Values";
			this._RadioButton3.Checked = true;
			//
			//RadioButton4
			//
			this._RadioButton4.Location = new System.Drawing.Point(140, 4);
			this._RadioButton4.Name = "RadioButton4";
			this._RadioButton4.Size = new System.Drawing.Size(140, 22);
			this._RadioButton4.Text = "Ratios (%)";
			//
			//Button1
			//
			this._Button1.Location = new System.Drawing.Point(324, 320);
			this._Button1.Name = "Button1";
			this._Button1.Size = new System.Drawing.Size(145, 30);
			this._Button1.Text = "Calculate";
			this._Button1.Click += new System.EventHandler(this.Button1_Click);
			//
			//Button2
			//
			this._Button2.Location = new System.Drawing.Point(479, 320);
			this._Button2.Name = "Button2";
			this._Button2.Size = new System.Drawing.Size(145, 30);
			this._Button2.Text = "Temperature tables";
			this._Button2.Click += new System.EventHandler(this.Button2_Click);
			//
			//Button3
			//
			this._Button3.Location = new System.Drawing.Point(324, 360);
			this._Button3.Name = "Button3";
			this._Button3.Size = new System.Drawing.Size(145, 30);
			this._Button3.Text = "Part load tables";
			this._Button3.Click += new System.EventHandler(this.Button3_Click);
			//
			//Button5
			//
			this._Button5.Location = new System.Drawing.Point(479, 360);
			this._Button5.Name = "Button5";
			this._Button5.Size = new System.Drawing.Size(145, 30);
			this._Button5.Text = "Cooling table";
			this._Button5.Click += new System.EventHandler(this.Button5_Click);
			//
			//GroupBox3
			//
			this._GroupBox3.Controls.Add(this._Panel3);
			this._GroupBox3.Controls.Add(this._Label17);
			this._GroupBox3.Controls.Add(this._Tube_size_TB);
			this._GroupBox3.Controls.Add(this._Label18);
			this._GroupBox3.Controls.Add(this._Tube_sheet_TB);
			this._GroupBox3.Controls.Add(this._Label19);
			this._GroupBox3.Controls.Add(this._No_path_TB);
			this._GroupBox3.Controls.Add(this._Label20);
			this._GroupBox3.Controls.Add(this._No_step_TB);
			this._GroupBox3.Controls.Add(this._Label21);
			this._GroupBox3.Controls.Add(this._No_row_TB);
			this._GroupBox3.Controls.Add(this._Label22);
			this._GroupBox3.Controls.Add(this._AirVolume_TB);
			this._GroupBox3.Controls.Add(this._Button6);
			this._GroupBox3.Controls.Add(this._Button4);
			this._GroupBox3.Location = new System.Drawing.Point(636, 12);
			this._GroupBox3.Name = "GroupBox3";
			this._GroupBox3.Size = new System.Drawing.Size(300, 400);
			this._GroupBox3.Text = "Heat exchanger";
			//
			//Panel3
			//
			this._Panel3.Controls.Add(this._RadioButton5);
			this._Panel3.Controls.Add(this._RadioButton6);
			this._Panel3.Controls.Add(this._RadioButton7);
			this._Panel3.Controls.Add(this._RadioButton8);
			this._Panel3.Controls.Add(this._RadioButton9);
			this._Panel3.Controls.Add(this._RadioButton10);
			this._Panel3.Controls.Add(this._RadioButton11);
			this._Panel3.Location = new System.Drawing.Point(10, 18);
			this._Panel3.Name = "Panel3";
			this._Panel3.Size = new System.Drawing.Size(280, 140);
			//
			//RadioButton5
			//
			this._RadioButton5.Location = new System.Drawing.Point(4, 4);
			this._RadioButton5.Name = "RadioButton5";
			this._RadioButton5.Size = new System.Drawing.Size(170, 22);
			this._RadioButton5.Text = "10HP";
			this._RadioButton5.Checked = true;
			//
			//RadioButton6
			//
			this._RadioButton6.Location = new System.Drawing.Point(4, 26);
			this._RadioButton6.Name = "RadioButton6";
			this._RadioButton6.Size = new System.Drawing.Size(170, 22);
			this._RadioButton6.Text = "20HP";
			//
			//RadioButton7
			//
			this._RadioButton7.Location = new System.Drawing.Point(4, 48);
			this._RadioButton7.Name = "RadioButton7";
			this._RadioButton7.Size = new System.Drawing.Size(170, 22);
			this._RadioButton7.Text = "30HP (14HP+16HP)";
			//
			//RadioButton8
			//
			this._RadioButton8.Location = new System.Drawing.Point(4, 70);
			this._RadioButton8.Name = "RadioButton8";
			this._RadioButton8.Size = new System.Drawing.Size(170, 22);
			this._RadioButton8.Text = "40HP (20HP x2)";
			//
			//RadioButton9
			//
			this._RadioButton9.Location = new System.Drawing.Point(4, 92);
			this._RadioButton9.Name = "RadioButton9";
			this._RadioButton9.Size = new System.Drawing.Size(170, 22);
			this._RadioButton9.Text = "50HP (16HP x2+18HP)";
			//
			//RadioButton10
			//
			this._RadioButton10.Location = new System.Drawing.Point(4, 114);
			this._RadioButton10.Name = "RadioButton10";
			this._RadioButton10.Size = new System.Drawing.Size(170, 22);
			this._RadioButton10.Text = "60HP (20HP x3)";
			//
			//RadioButton11
			//
			this._RadioButton11.Location = new System.Drawing.Point(180, 4);
			this._RadioButton11.Name = "RadioButton11";
			this._RadioButton11.Size = new System.Drawing.Size(100, 22);
			this._RadioButton11.Text = "RadioButton11";
			//
			//Label17
			//
			this._Label17.Location = new System.Drawing.Point(10, 169);
			this._Label17.Name = "Label17";
			this._Label17.Size = new System.Drawing.Size(195, 20);
			this._Label17.Text = "Inside diameter of HEX (mm)";
			//
			//Tube_size_TB
			//
			this._Tube_size_TB.Location = new System.Drawing.Point(210, 166);
			this._Tube_size_TB.Name = "Tube_size_TB";
			this._Tube_size_TB.Size = new System.Drawing.Size(80, 20);
			this._Tube_size_TB.Text = "8";
			//
			//Label18
			//
			this._Label18.Location = new System.Drawing.Point(10, 199);
			this._Label18.Name = "Label18";
			this._Label18.Size = new System.Drawing.Size(195, 20);
			this._Label18.Text = "Distance between tube sheets (mm)";
			//
			//Tube_sheet_TB
			//
			this._Tube_sheet_TB.Location = new System.Drawing.Point(210, 196);
			this._Tube_sheet_TB.Name = "Tube_sheet_TB";
			this._Tube_sheet_TB.Size = new System.Drawing.Size(80, 20);
			this._Tube_sheet_TB.Text = "1000";
			//
			//Label19
			//
			this._Label19.Location = new System.Drawing.Point(10, 229);
			this._Label19.Name = "Label19";
			this._Label19.Size = new System.Drawing.Size(195, 20);
			this._Label19.Text = "No of paths";
			//
			//No_path_TB
			//
			this._No_path_TB.Location = new System.Drawing.Point(210, 226);
			this._No_path_TB.Name = "No_path_TB";
			this._No_path_TB.Size = new System.Drawing.Size(80, 20);
			this._No_path_TB.Text = "16";
			//
			//Label20
			//
			this._Label20.Location = new System.Drawing.Point(10, 259);
			this._Label20.Name = "Label20";
			this._Label20.Size = new System.Drawing.Size(195, 20);
			this._Label20.Text = "No of steps";
			//
			//No_step_TB
			//
			this._No_step_TB.Location = new System.Drawing.Point(210, 256);
			this._No_step_TB.Name = "No_step_TB";
			this._No_step_TB.Size = new System.Drawing.Size(80, 20);
			this._No_step_TB.Text = "20";
			//
			//Label21
			//
			this._Label21.Location = new System.Drawing.Point(10, 289);
			this._Label21.Name = "Label21";
			this._Label21.Size = new System.Drawing.Size(195, 20);
			this._Label21.Text = "No of rows";
			//
			//No_row_TB
			//
			this._No_row_TB.Location = new System.Drawing.Point(210, 286);
			this._No_row_TB.Name = "No_row_TB";
			this._No_row_TB.Size = new System.Drawing.Size(80, 20);
			this._No_row_TB.Text = "4";
			//
			//Label22
			//
			this._Label22.Location = new System.Drawing.Point(10, 319);
			this._Label22.Name = "Label22";
			this._Label22.Size = new System.Drawing.Size(195, 20);
			this._Label22.Text = "Air volume (m3/h)";
			//
			//AirVolume_TB
			//
			this._AirVolume_TB.Location = new System.Drawing.Point(210, 316);
			this._AirVolume_TB.Name = "AirVolume_TB";
			this._AirVolume_TB.Size = new System.Drawing.Size(80, 20);
			this._AirVolume_TB.Text = "5000";
			//
			//Button6
			//
			this._Button6.Location = new System.Drawing.Point(10, 356);
			this._Button6.Name = "Button6";
			this._Button6.Size = new System.Drawing.Size(135, 30);
			this._Button6.Text = "Check and heat table";
			this._Button6.Click += new System.EventHandler(this.Button6_Click);
			//
			//Button4
			//
			this._Button4.Location = new System.Drawing.Point(155, 356);
			this._Button4.Name = "Button4";
			this._Button4.Size = new System.Drawing.Size(135, 30);
			this._Button4.Text = "Open Tempheat.csv";
			this._Button4.Click += new System.EventHandler(this.Button4_Click);
			//
			//GroupBox4
			//
			this._GroupBox4.Controls.Add(this._Label23);
			this._GroupBox4.Controls.Add(this._ResultVolume);
			this._GroupBox4.Controls.Add(this._Label24);
			this._GroupBox4.Controls.Add(this._Result_HeV);
			this._GroupBox4.Controls.Add(this._Label25);
			this._GroupBox4.Controls.Add(this._Result_AirV);
			this._GroupBox4.Controls.Add(this._Label26);
			this._GroupBox4.Controls.Add(this._CoolCapaTxt);
			this._GroupBox4.Controls.Add(this._Label27);
			this._GroupBox4.Controls.Add(this._HeatCapaTxt);
			this._GroupBox4.Location = new System.Drawing.Point(12, 324);
			this._GroupBox4.Name = "GroupBox4";
			this._GroupBox4.Size = new System.Drawing.Size(300, 190);
			this._GroupBox4.Text = "Results";
			//
			//Label23
			//
			this._Label23.Location = new System.Drawing.Point(10, 24);
			this._Label23.Name = "Label23";
			this._Label23.Size = new System.Drawing.Size(150, 20);
			this._Label23.Text = "HEX volume (L)";
			//
			//ResultVolume
			//
			this._ResultVolume.Location = new System.Drawing.Point(165, 22);
			this._ResultVolume.Name = "ResultVolume";
			this._ResultVolume.Size = new System.Drawing.Size(125, 22);
			this._ResultVolume.Text = "";
			this._ResultVolume.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._ResultVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//Label24
			//
			this._Label24.Location = new System.Drawing.Point(10, 56);
			this._Label24.Name = "Label24";
			this._Label24.Size = new System.Drawing.Size(150, 20);
			this._Label24.Text = "HEX check";
			//
			//Result_HeV
			//
			this._Result_HeV.Location = new System.Drawing.Point(165, 54);
			this._Result_HeV.Name = "Result_HeV";
			this._Result_HeV.Size = new System.Drawing.Size(125, 22);
			this._Result_HeV.Text = "";
			this._Result_HeV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._Result_HeV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//Label25
			//
			this._Label25.Location = new System.Drawing.Point(10, 88);
			this._Label25.Name = "Label25";
			this._Label25.Size = new System.Drawing.Size(150, 20);
			this._Label25.Text = "Air volume check";
			//
			//Result_AirV
			//
			this._Result_AirV.Location = new System.Drawing.Point(165, 86);
			this._Result_AirV.Name = "Result_AirV";
			this._Result_AirV.Size = new System.Drawing.Size(125, 22);
			this._Result_AirV.Text = "";
			this._Result_AirV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._Result_AirV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//Label26
			//
			this._Label26.Location = new System.Drawing.Point(10, 120);
			this._Label26.Name = "Label26";
			this._Label26.Size = new System.Drawing.Size(150, 20);
			this._Label26.Text = "Cooling capacity (kW)";
			//
			//CoolCapaTxt
			//
			this._CoolCapaTxt.Location = new System.Drawing.Point(165, 118);
			this._CoolCapaTxt.Name = "CoolCapaTxt";
			this._CoolCapaTxt.Size = new System.Drawing.Size(125, 22);
			this._CoolCapaTxt.Text = "";
			this._CoolCapaTxt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._CoolCapaTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//Label27
			//
			this._Label27.Location = new System.Drawing.Point(10, 152);
			this._Label27.Name = "Label27";
			this._Label27.Size = new System.Drawing.Size(150, 20);
			this._Label27.Text = "Heating capacity (kW)";
			//
			//HeatCapaTxt
			//
			this._HeatCapaTxt.Location = new System.Drawing.Point(165, 150);
			this._HeatCapaTxt.Name = "HeatCapaTxt";
			this._HeatCapaTxt.Size = new System.Drawing.Size(125, 22);
			this._HeatCapaTxt.Text = "";
			this._HeatCapaTxt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._HeatCapaTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//Form1
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(948, 526);
			this.Controls.Add(this._GroupBox1);
			this.Controls.Add(this._GroupBox2);
			this.Controls.Add(this._Label16);
			this.Controls.Add(this._Panel2);
			this.Controls.Add(this._Button1);
			this.Controls.Add(this._Button2);
			this.Controls.Add(this._Button3);
			this.Controls.Add(this._Button5);
			this.Controls.Add(this._GroupBox3);
			this.Controls.Add(this._GroupBox4);
			this.Name = "Form1";
			this.Text = "Capacity calculation";
			this._GroupBox1.ResumeLayout(false);
			this._Panel1.ResumeLayout(false);
			this._GroupBox2.ResumeLayout(false);
			this._Panel2.ResumeLayout(false);
			this._GroupBox3.ResumeLayout(false);
			this._Panel3.ResumeLayout(false);
			this._GroupBox4.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		internal virtual System.Windows.Forms.Button Button2
		{
			get { return _Button2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Button2 = value; }
		}
		internal virtual System.Windows.Forms.Button Button3
		{
			get { return _Button3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Button3 = value; }
		}
		internal virtual System.Windows.Forms.Button Button4
		{
			get { return _Button4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Button4 = value; }
		}
		internal virtual System.Windows.Forms.Button Button6
		{
			get { return _Button6; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Button6 = value; }
		}
		internal virtual System.Windows.Forms.RadioButton RadioButton3
		{
			get { return _RadioButton3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _RadioButton3 = value; }
		}
		internal virtual System.Windows.Forms.RadioButton RadioButton10
		{
			get { return _RadioButton10; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _RadioButton10 = value; }
		}
		internal virtual System.Windows.Forms.TextBox AirVolume_TB
		{
			get { return _AirVolume_TB; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _AirVolume_TB = value; }
		}
		internal virtual System.Windows.Forms.TextBox No_path_TB
		{
			get { return _No_path_TB; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _No_path_TB = value; }
		}
		internal virtual System.Windows.Forms.TextBox No_row_TB
		{
			get { return _No_row_TB; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _No_row_TB = value; }
		}
		internal virtual System.Windows.Forms.TextBox No_step_TB
		{
			get { return _No_step_TB; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _No_step_TB = value; }
		}
		internal virtual System.Windows.Forms.Label CoolCapaTxt
		{
			get { return _CoolCapaTxt; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _CoolCapaTxt = value; }
		}
		internal virtual System.Windows.Forms.Label HeatCapaTxt
		{
			get { return _HeatCapaTxt; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _HeatCapaTxt = value; }
		}

	}

}
