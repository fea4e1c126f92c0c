using System;
using System.Windows.Forms;

namespace WindowsApplication1 {
public partial class Form1 : System.Windows.Forms.Form
{
	public object CirculationAmount(int capa, double outletE, double VolumeRatio){
			return capa/((outletE - 261.7049514)/3600)*VolumeRatio;
	}
	public double Gas_outlet_E(double T){
	return -2.68617108938329E-05*Math.Pow(T, 3)-0.00337293521366*Math.Pow(T, 2)+0.377195469190458*T+432.427236649352;
	}
	// Evaporating temperature (°C) of a coil taking capa kW from airVolume m3/h of air that enters
	// at wet bulb wb with enthalpy inletE (kJ/kg); bf is the coil's contact factor.
	public double Te_calc(int wb, double inletE, double capa, double airVolume, double bf){
	double outletE = inletE - capa/(airVolume*1.2/3600);
	double coilE = inletE - (inletE - outletE)/bf;
	return wb - (Air_T(inletE) - Air_T(coilE));
	}
	// Saturated air temperature (°C) at enthalpy E (kJ/kg).
	private double Air_T(double E){
	return 4.212E-06*Math.Pow(E, 3)-0.004427395*Math.Pow(E, 2)+0.678701684*E-6.07886029;
	}
	// Specific volume (m3/kg) of the refrigerant gas leaving the coil at Te, from the low pressure
	// (MPa gauge) at that saturation temperature.
	public double VolumeRatio(double Te){
	double P = 0.000365445*Math.Pow(Te, 2)+0.0247574*Te+0.695684778+0.1;
	return 0.11455*(Te+273.15)/(P*1000);
	}
	// Gas velocity (m/s) for a volume flow cca (m3/h) split over path tubes of inside diameter
	// TubeSize (mm).
	public double RefSpeed(double cca, double path, double TubeSize){
	return cca/3600/path/(Math.PI*Math.Pow(TubeSize/1000, 2)/4);
	}
	// Pressure drop (bar) over a tube length SA (mm) at velocity v (m/s), gas density 1/VolumeRatio.
	public double PressDrop(double SA, double v, double TubeSize, double VolumeRatio){
	return 0.02*(SA/TubeSize)*(1/VolumeRatio)*Math.Pow(v, 2)/2/100000;
	}
	// Saturation temperature (°C) at the high pressure P (MPa gauge).
	public double PtoT(double P){
	return 0.877680801*Math.Pow(P, 3)-9.03924734*Math.Pow(P, 2)+44.8027676*P-25.8748493;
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
