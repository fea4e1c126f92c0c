using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Vrf.Dxf.Sections;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// Представляет объект сплайна.
    /// </summary>
    [DxfItem("SPLINE"), SubclassMarker("AcDbSpline")]
    public sealed class Spline : Entity
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="Spline"/>.
        /// </summary>
        public Spline()
        {
            // The three tolerances are set here to match their DefaultValue attributes. A new
            // spline therefore carries the same tolerances as one read with these codes absent.
            // Changing a constructor value without changing the attribute makes new splines start
            // with non-default tolerances that will be written out.
            KnotTolerance = 0.0000001;
            // The control point tolerance is 1e-7, the same as the knot tolerance.
            ControlPointTolerance = 0.0000001;
            // The fit point tolerance is 1e-10, three orders of magnitude finer than the other two
            // tolerances.
            FitPointTolerance = 0.0000000001;
        }

        #region Properties
        /// <summary>
        /// Получает или задает вектор нормали.
        /// </summary>
        /// <value>
        /// Вектор нормали.
        /// </value>
        [DxfMember(210, 220, 230), DefaultValue(typeof(Vector3D), "0, 0, 0")]
        public Vector3D NormalVector { get; set; }

        /// <summary>
        /// Получает или задает тип сплайна.
        /// </summary>
        /// <value>
        /// Тип сплайна.
        /// </value>
        [DxfMember(70)]
        public SplineType Type { get; set; }

        /// <summary>
        /// Получает или задает порядок (или степень) сплайна.
        /// </summary>
        /// <value>
        /// Порядок (или степень) сплайна.
        /// </value>
        [DxfMember(71)]
        public short Degree { get; set; }

        /// <summary>
        /// Получает или задает количество узлов сплайна.
        /// </summary>
        /// <value>
        /// Количество узлов сплайна.
        /// </value>
        [DxfMember(72)]
        public short KnotsCount { get; set; }
        
        /// <summary>
        /// Получает или задает количество контрольных вершин сплайна.
        /// </summary>
        /// <value>
        /// Количество контрольных вершин сплайна.
        /// </value>
        [DxfMember(73)]
        public short ControlPointsCount { get; set; }
        
        /// <summary>
        /// Получает или задает количество установочных точек сплайна.
        /// </summary>
        /// <value>
        /// Количество установочных точек сплайна.
        /// </value>
        [DxfMember(74)]
        public short FitPointsCount { get; set; }

        /// <summary>
        /// Получает или устанавливает узловой допуск. 
        /// </summary>
        /// <value>
        /// Узловой допуск.
        /// </value>
        [DxfMember(42), DefaultValue(0.0000001)]
        public double KnotTolerance { get; set; }
        
        /// <summary>
        /// Получает или устанавливает контрольный допуск.
        /// </summary>
        /// <value>
        /// Контрольный допуск.
        /// </value>
        [DxfMember(43), DefaultValue(0.0000001)]
        public double ControlPointTolerance { get; set; }
        
        /// <summary>
        /// Получает или устанавливает к установочный допуск.
        /// </summary>
        /// <value>
        /// Установочный допуск.
        /// </value>
        [DxfMember(44), DefaultValue(0.0000000001)]
        public double FitPointTolerance { get; set; }
        
        /// <summary>
        /// Получает или устанавливает касательный вектор в конечной точке <see cref="Vector3D"/>.
        /// </summary>
        /// <value>
        /// Касательный вектор в конечной точке.
        /// </value>
        [DxfMember(13, 23, 33), DefaultValue(typeof(Point3D), "0, 0, 0")]
        public Point3D EndTangent { get; set; }

        /// <summary>
        /// Получает или устанавливает касательный вектор в начальной точке.
        /// </summary>
        /// <value>
        /// Касательный вектор в начальной точке.
        /// </value>
        [DxfMember(12, 22, 32), DefaultValue(typeof(Point3D), "0, 0, 0")]
        public Point3D StartTangent { get; set; }

        /// <summary>
        /// Получает или устанавливает коллекцию узлов.
        /// </summary>
        /// <value>
        /// Коллекция узлов.
        /// </value>
        [DxfMember(40)]
        public List<double> Knots { get; set; }

        /// <summary>
        /// Получает или устанавливает коллекцию контрольных вершин.
        /// </summary>
        /// <value>
        /// Коллекция контрольных вершин.
        /// </value>
        [DxfMember]
        public List<ControlPoint> ControlPoints { get; set; }

        /// <summary>
        /// Получает или устанавливает коллекцию установочных точек.
        /// </summary>
        /// <value>
        /// Коллекция установочных точек.
        /// </value>
        [DxfMember(11, 21, 31), DefaultValue(null)]
        public List<Point3D> FitPoints { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Возвращает коллекцию контрольных вершин.
        /// </summary>
        /// <returns>
        /// Коллекция контрольных вершин.
        /// </returns>
        public IEnumerable<MathUtils.Spline.ControlPoint> GetControlPoints()
        {
            // Select is lazy, so ControlPoints is read only when the result is enumerated. Items
            // added before enumeration are included, and a null list throws ArgumentNullException
            // right at this call. Each enumeration makes new control point objects carrying the
            // location and weight.
            return ControlPoints.Select(point => new MathUtils.Spline.ControlPoint(point.Location, point.Weight));
        }
        #endregion

        #region Types
        /// <summary>
        /// Представляет объект, содержащий информацию о квартернионе вершин сплайна.
        /// Координаты x, y, z определяют координату X, Y и Z контрольной вершины,
        /// это значение вес квартерниона (должно быть ненулевым и, как правило, является
        /// единицей). Необходимо использовать контрольные вершины, установленные для
        /// плавного изменения веса квартерниона.
        /// </summary>
        public sealed class ControlPoint
        {
            /// <summary>
            /// Инициализирует новый экземпляр класса <see cref="ControlPoint"/>.
            /// </summary>
            public ControlPoint()
            {
                // The weight starts at 1, matching DefaultValue(1.0). A zero weight would break
                // the weighted evaluation of the curve.
                Weight = 1;
            }

            /// <summary>
            /// Получает или устанавливает координаты контрольных вершин.
            /// </summary>
            /// <value>
            /// Координаты контрольных вершин.
            /// </value>
            [DxfMember(10, 20, 30)]
            public Point3D Location { get; set; }

            /// <summary>
            /// Получает или устанавливает вес в контрольных вершинах
            /// Значения веса должны быть больше 0.
            /// </summary>
            /// <value>
            /// Вес в контрольных вершинах.
            /// </value>
            [DxfMember(41), DefaultValue(1.0)]
            public double Weight { get; set; }
        } 
        #endregion
    }
}
