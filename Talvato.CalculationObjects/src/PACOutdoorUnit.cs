/*
 * Holds the catalogue values of one outdoor unit as a mutable record: identity, cooling and
 * heating ratings, pressures, fan figures, circulation amounts and two flags. Each value sits in a
 * private field. Its public property is a plain pass-through that neither validates nor derives
 * anything, so zero or negative values are stored as given. The empty constructor leaves the
 * fields at their declared defaults. The copy constructor takes every field from another instance,
 * including four that have no property. Tag is copied by reference, so a copy and its source share
 * the same attached object.
 */
namespace Talvato.CalculationObjects

{
    /// <summary>
    /// No member computes one value from another. Any relation between values, such as rated versus
    /// maximum cycle capacity or rated versus maximum circulation, must be kept by whoever fills
    /// the object.
    /// </summary>
    public class PACOutdoorUnit
    {
        #region == フィールド定義 ==

        //【識別フィールド】

        private string _modelName = "";//型番


        private decimal _horsePower = 0;//馬力


        //【冷房フィールド】

        private decimal _coolInput = 0;//冷房能力時_入力

        private decimal _coolRatedCapacity = 0;//冷房定格能力


        private decimal _coolHighPressure = 0;//冷房時_高圧側圧力


        private decimal _coolLowPressure = 0;//冷房時_低圧側圧力


        private int _coolFanCount = 0;//冷房時_ファンの使用台数


        private decimal _coolFanRPM = 0;//冷房時_ファン風量


        //【暖房フィールド】

        private decimal _heatInput = 0;//暖房能力時_入力

        private decimal _heatRatedCapacity = 0;//暖房定格能力


        private decimal _heatHighPressure = 0;//暖房時_高圧側圧力


        private decimal _heatLowPressure = 0;//暖房時_低圧側圧力


        private int _heatFanCount = 0;//暖房時_ファンの使用台数


        private decimal _heatFanRPM = 0;//暖房時_ファン風量


        /// <summary>
        /// The 70% here and the 100% in the next field's comment are only part of the labels.
        /// Nothing in this class scales the stored numbers by them.
        /// </summary>
        private decimal _heatInvCompRatedCycle = 0;//台数制御室外機用圧縮機定格サイクル能力（70%）


        private decimal _heatInvCompMaxCycle = 0;//台数制御室外機用最大サイクル能力（100%）


        private decimal _heatInvExclusionCapacity = 0;//インバータ除能力


        private decimal _heatFixedVelocityExclusionCapacity1 = 0;//固定速除能力（１台の場合）


        private decimal _heatFixedVelocityExclusionCapacity2 = 0;//固定速除能力（２台以上の場合）


        private decimal _toRatedCapacitySurplusEnergy = 0;//定格能力比余剰能力


        private decimal _ratedCirculation = 0;//定格循環量


        private decimal _maxCirculation = 0;//最大循環量


        private decimal _coolCapacityWindQuantity = 0;//冷房能力時風量

        private decimal _coolFanInput = 0;//冷房能力時ファン入力


        private decimal _heatCapacityWindQuantity = 0;//暖房能力時風量


        private decimal _heatFanInput = 0;//暖房能力時ファン入力


        //リニューアル機フラグ（新設はFalse）

        private bool _renewalFlg = false;

        //ﾐﾆVRF対応

        private bool _miniVRFFlg = false;



        /// <summary>
        /// Unlike every other numeric field this one starts at 130, so a unit built with the empty
        /// constructor reports PiRatio as 130 rather than 0.
        /// </summary>
        private decimal _piRatio = 130;



        /// <summary>
        /// The name points at cooling, but the field is exposed only through the MaxPressure
        /// property, and the copy constructor fills it through that property.
        /// </summary>
        private decimal _coolMaxPressure = 0;



        /// <summary>
        /// Holds whatever object a caller attaches; the class itself never reads or interprets it.
        /// </summary>
        private object _tag = null;





        #endregion



        #region == メソッド ==

        /// <summary>
        /// Leaves every field at its declared default: numbers at zero except PiRatio at 130, both
        /// flags false, ModelName empty and Tag null.
        /// </summary>
        public PACOutdoorUnit() { }

        /// <summary>
        /// Builds a field-by-field copy of ou, and passing null throws NullReferenceException at
        /// the first property read. Any field added to the class must also be copied here,
        /// otherwise copies silently keep that field's default value.
        /// </summary>
        public PACOutdoorUnit(PACOutdoorUnit ou)
        {
            _modelName = ou.ModelName;//型番


            _horsePower = ou.HorsePower;//馬力


            //【冷房フィールド】

            _coolInput = ou.CoolInput;//冷房能力時_入力

            _coolRatedCapacity = ou.CoolRatedCapacity;//冷房定格能力


            _coolHighPressure = ou.CoolHighPressure;//冷房時_高圧側圧力


            _coolLowPressure = ou.CoolLowPressure;//冷房時_低圧側圧力


            _coolFanCount = ou.CoolFanCount;//冷房時_ファンの使用台数


            _coolFanRPM = ou.CoolFanRPM;//冷房時_ファン風量


            //【暖房フィールド】

            _heatInput = ou.HeatInput;//暖房能力時_入力

            _heatRatedCapacity = ou.HeatRatedCapacity;//暖房定格能力


            _heatHighPressure = ou.HeatHighPressure;//暖房時_高圧側圧力


            _heatLowPressure = ou.HeatLowPressure;//暖房時_低圧側圧力


            _heatFanCount = ou.HeatFanCount;//暖房時_ファンの使用台数


            _heatFanRPM = ou.HeatFanRPM;//暖房時_ファン風量


            _heatInvCompRatedCycle = ou.HeatInvCompRatedCycle;//台数制御室外機用圧縮機定格サイクル能力（70%）


            _heatInvCompMaxCycle = ou.HeatInvCompMaxCycle;//台数制御室外機用最大サイクル能力（100%）


            _heatInvExclusionCapacity = ou.HeatInvExclusionCapacity;//インバータ除能力


            _heatFixedVelocityExclusionCapacity1 = ou.HeatFixedVelocityExclusionCapacity1;//固定速除能力（１台の場合）


            _heatFixedVelocityExclusionCapacity2 = ou.HeatFixedVelocityExclusionCapacity2;//固定速除能力（２台以上の場合）


            _toRatedCapacitySurplusEnergy = ou.ToRatedCapacitySurplusEnergy;//定格能力比余剰能力


            _ratedCirculation = ou.RatedCirculation;//定格循環量


            _maxCirculation = ou.MaxCirculation;//最大循環量

            // These four fields have no property, so they are read straight from the source's
            // private fields, which C# allows between instances of the same class.
            _coolCapacityWindQuantity = ou._coolCapacityWindQuantity;//冷房能力時風量

            _coolFanInput = ou._coolFanInput;//冷房能力時ファン入力

            _heatCapacityWindQuantity = ou._heatCapacityWindQuantity;//暖房能力時風量

            _heatFanInput = ou._heatFanInput;//暖房能力時ファン入力

            _renewalFlg = ou.RenewalFlg;//リニューアル機フラグ

            _miniVRFFlg = ou.MiniVRFFlg;//ﾐﾆVRF対応

            _piRatio = ou.PiRatio;

            //最大操作圧力

            _coolMaxPressure = ou.MaxPressure;

            // Only the reference is copied, so changes to the tagged object made through either
            // unit are seen through both.
            _tag = ou.Tag;

        }



        #endregion



        #region == プロパティ定義 ==


        //識別プロパティ
        //型番

        public string ModelName

        {

            get { return _modelName; }

            set { _modelName = value; }

        }

        /// <summary>
        /// Not part of the unit's rating data. The class stores it and the copy constructor passes
        /// it on, but nothing else here uses it.
        /// </summary>
        public object Tag

        {

            get { return _tag; }

            set { _tag = value; }

        }

        //馬力


        public decimal HorsePower
        {
            get { return _horsePower; }
            set { _horsePower = value; }
        }


        #region == 冷房プロパティ ==


        //冷房定格能力

        public decimal CoolRatedCapacity
        {

            get { return _coolRatedCapacity; }

            set { _coolRatedCapacity = value; }

        }

        //冷房能力時_入力

        public decimal CoolInput
        {

            get { return _coolInput; }

            set { _coolInput = value; }

        }

        //冷房時_高圧側圧力


        public decimal CoolHighPressure
        {

            get { return _coolHighPressure; }

            set { _coolHighPressure = value; }

        }


        //冷房時_低圧側圧力


        public decimal CoolLowPressure
        {

            get { return _coolLowPressure; }

            set { _coolLowPressure = value; }

        }


        //冷房時_ファンの使用台数


        public int CoolFanCount
        {

            get { return _coolFanCount; }

            set { _coolFanCount = value; }

        }


        //冷房時_ファン風量


        public decimal CoolFanRPM
        {

            get { return _coolFanRPM; }

            set { _coolFanRPM = value; }

        }


        #endregion

        #region == 暖房プロパティ ==

        //暖房定格能力

        public decimal HeatRatedCapacity
        {

            get { return _heatRatedCapacity; }

            set { _heatRatedCapacity = value; }

        }


        //暖房能力時_入力

        public decimal HeatInput
        {

            get { return _heatInput; }

            set { _heatInput = value; }

        }


        //暖房時_高圧側圧力


        public decimal HeatHighPressure
        {

            get { return _heatHighPressure; }

            set { _heatHighPressure = value; }

        }


        //暖房時_低圧側圧力


        public decimal HeatLowPressure
        {

            get { return _heatLowPressure; }

            set { _heatLowPressure = value; }

        }


        //暖房時_ファンの使用台数


        public int HeatFanCount
        {

            get { return _heatFanCount; }

            set { _heatFanCount = value; }

        }


        //暖房時_ファン風量


        public decimal HeatFanRPM
        {

            get { return _heatFanRPM; }

            set { _heatFanRPM = value; }

        }


        //台数制御室外機用圧縮機定格サイクル能力（70%）


        public decimal HeatInvCompRatedCycle
        {

            get { return _heatInvCompRatedCycle; }

            set { _heatInvCompRatedCycle = value; }

        }


        //台数制御室外機用最大サイクル能力（100%）


        public decimal HeatInvCompMaxCycle
        {

            get { return _heatInvCompMaxCycle; }

            set { _heatInvCompMaxCycle = value; }

        }


        public decimal HeatInvExclusionCapacity
        {

            get { return _heatInvExclusionCapacity; }

            set { _heatInvExclusionCapacity = value; }

        }


        /// <summary>
        /// The one-unit and two-or-more-unit fixed-speed values are kept separately, and nothing in
        /// this class chooses between them. The caller must pick the one that matches its unit
        /// count.
        /// </summary>
        public decimal HeatFixedVelocityExclusionCapacity1
        {

            get { return _heatFixedVelocityExclusionCapacity1; }

            set { _heatFixedVelocityExclusionCapacity1 = value; }

        }


        public decimal HeatFixedVelocityExclusionCapacity2
        {

            get { return _heatFixedVelocityExclusionCapacity2; }

            set { _heatFixedVelocityExclusionCapacity2 = value; }

        }


        #endregion

        //定格能力比余剰能力


        public decimal ToRatedCapacitySurplusEnergy
        {

            get { return _toRatedCapacitySurplusEnergy; }

            set { _toRatedCapacitySurplusEnergy = value; }

        }

        //定格循環量


        public decimal RatedCirculation
        {

            get { return _ratedCirculation; }

            set { _ratedCirculation = value; }

        }


        //最大循環量


        public decimal MaxCirculation
        {

            get { return _maxCirculation; }

            set { _maxCirculation = value; }

        }



        //リニューアル機フラグ（新設はFalse）


        public bool RenewalFlg
        {

            // Defaults to false, which the field's comment ties to a new installation.
            get { return _renewalFlg; }

            set { _renewalFlg = value; }

        }

        //ﾐﾆVRF対応

        public bool MiniVRFFlg
        {
            get { return _miniVRFFlg; }
            set { _miniVRFFlg = value; }

        }



        /// <summary>
        /// Stores any value unchanged. The 130 default comes from the field initializer, not from
        /// this setter, so assigning 0 here really yields 0.
        /// </summary>
        public decimal PiRatio
        {

            get { return _piRatio; }

            set { _piRatio = value; }

        }



        /// <summary>
        /// Reads and writes _coolMaxPressure. The property name drops the cooling prefix that the
        /// backing field carries.
        /// </summary>
        public decimal MaxPressure
        {

            get { return _coolMaxPressure; }

            set { _coolMaxPressure = value; }

        }

        #endregion



    }

}
