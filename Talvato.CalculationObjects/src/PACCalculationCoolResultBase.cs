namespace Talvato.CalculationObjects
{

	/// <summary>
	/// PAC計算結果ベースクラス
	/// </summary>
	/// <remarks></remarks>
	public class PACCalculationCoolResultBase1 : PACCalculationResultBase
	{
		/// <summary>
		/// 高圧圧力(MPa)
		/// </summary>
		/// <remarks></remarks>
		protected decimal _highPressure;
		/// <summary>
		/// 高圧圧力　補正後 
		/// 
		/// 室外機の定格圧力から計算を行っているので、室外機の定格圧力から求められる高圧圧力を保持しておく変数
		/// _HighPressureは最後に計算された（再計算されたら上書きされる）高圧を格納するので、EEV開度値計算時の高圧などはこの変数を使うべき
		/// </summary>
		protected decimal _saveHighPRessure;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks></remarks>
		public PACCalculationCoolResultBase1()
		{
			_highPressure = default( decimal);
			// HighPressure and SaveHighPressure have separate backing fields. Writing one never
			// changes the other, so a recalculation that sets HighPressure leaves the saved value
			// as it was.
			_saveHighPRessure = default( decimal);
		}

		/// <summary>
		/// 高圧圧力
		/// </summary>
		/// <returns></returns>
		/// <remarks>値 =高圧圧力</remarks>
		public decimal HighPressure { 
			get { return _highPressure; } 
			set { _highPressure = value; } 
		}
		/// <summary>
		/// 高圧圧力
		/// </summary>
		/// <returns></returns>
		/// <remarks>値 =高圧圧力</remarks>
		public decimal SaveHighPressure { 
			get { return _saveHighPRessure; } 
			set { _saveHighPRessure = value; } 
		}
	}

	/// <summary>
	/// PAC計算結果ベースクラス
	/// </summary>
	/// <remarks></remarks>
	public class PACCalculationCoolResultBase2 : PACCalculationCoolResultBase1
    {
		/// <summary>
		/// 入力比
		/// </summary>
		/// <remarks></remarks>
		protected decimal _inputRatio;
		/// <summary>
		/// 低圧圧力(MPa)
		/// </summary>
		/// <remarks></remarks>
		protected decimal _lowPressure;
		/// <summary>
		/// 能力比
		/// </summary>
		/// <remarks></remarks>
		protected decimal _capacityRatio;
		/// <summary>
		/// ⊿t = 冷媒の飽和温度 - 蒸発器出口冷媒温度
		/// </summary>
		/// <remarks></remarks>
		protected decimal _deltaT;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks></remarks>
		public PACCalculationCoolResultBase2()
		{
			// The base constructor runs first, so fields at both levels start at zero.
			_inputRatio = default( decimal);
			_lowPressure = default( decimal);
			_capacityRatio = default( decimal);
			_deltaT = default( decimal);
        }

		/// <summary>
		/// 入力比
		/// </summary>
		/// <returns></returns>
		/// <remarks>値 =入力比</remarks>
		public decimal InputRatio { 
			get { return _inputRatio; } 
			set { _inputRatio = value; } 
		}
		/// <summary>
		/// 低圧圧力(MPa)
		/// </summary>
		/// <returns></returns>
		/// <remarks>値 =低圧圧力(MPa)</remarks>
		public decimal LowPressure { 
			get { return _lowPressure; } 
			set { _lowPressure = value; } 
		}
		/// <summary>
		/// 能力比
		/// </summary>
		/// <returns></returns>
		/// <remarks>値 =能力比</remarks>
		public decimal CapacityRatio { 
			// CapacityRatio and InputRatio are independent. Setting one leaves the other unchanged
			// until something recalculates it.
			get { return _capacityRatio; } 
			set { _capacityRatio = value; } 
		}
		/// <summary>
		/// ⊿t = 冷媒の飽和温度 - 蒸発器出口冷媒温度
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal DeltaT { 
			get { return _deltaT; } 
			set { _deltaT = value; } 
		}
	}
}
