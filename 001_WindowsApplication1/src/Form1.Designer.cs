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

	}

}
