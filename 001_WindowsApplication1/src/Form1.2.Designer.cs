using System;
using System.Windows.Forms;

namespace WindowsApplication1 {
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class Form1 : System.Windows.Forms.Form
{
	public object CirculationAmount(int capa, double outletE, double VolumeRatio){
			double The_cca = capa/((outletE - 261.7049514)/3600)*VolumeRatio;
			return The_cca;
	}
	public double Gas_outlet_E(double T){
	double E_air;
	E_air = -2.68617108938329E-05*Math.Pow(T, 3)-0.00337293521366*Math.Pow(T, 2)+0.377195469190458*T+432.427236649352;
	return E_air;
	}
    [System.Diagnostics.DebuggerNonUserCode()]
protected override void Dispose(bool disposing){
	try {
		if (disposing && components != null) {
			components.Dispose();
		}
	} finally {
		base.Dispose(disposing);
	}
}
    }
}
