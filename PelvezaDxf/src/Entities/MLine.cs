using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Vrf.Dxf.Sections;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// Представляет мультилинию.
    /// </summary>
    [DxfItem("MLINE"), SubclassMarker("AcDbMline")]
    public sealed class MLine : Entity, I2DEntity
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="MLine"/>.
        /// </summary>
        public MLine()
        {
            // Set here to match the DefaultValue of "0, 0, 1" on Direction, so a new multiline
            // starts with the Z axis as its normal. A normal left at the zero vector would have no
            // plane to lie in.
            Direction = new Vector3D(0, 0, 1);
        }

        #region Properties
        /// <summary>
        /// Получает или задает имя стиля линии.
        /// </summary>
        /// <value>
        /// Имя стиля линии.
        /// </value>
        [DxfMember(2)]
        public string StyleName { get; set; }

        /// <summary>
        /// Получает или задает идентификатор стиля линии в таблице стилей.
        /// </summary>
        /// <value>
        /// Идентификатор стиля линии.
        /// </value>
        [DxfMember(340)]
        public string StyleId { get; set; }

        /// <summary>
        /// Получает или задает масштаб сегментов и их параметров.
        /// </summary>
        /// <value>
        /// Масштаб сегментов и их параметров в диапазоне от 0 до 1.
        /// </value>
        [DefaultValue(0.0)]
        [DxfMember(40)]
        public double Scale { get; set; }

        /// <summary>
        /// Получает или задает линию мультилинии, которая является поляризованной при создании или редактировании мультилинии.
        /// </summary>
        /// <value>
        /// <see cref="Justification.Top"/> - верхняя линия
        /// <see cref="Justification.Zero"/> - центральная линия
        /// <see cref="Justification.Bottom"/> - нижняя линия
        /// </value>
        [DefaultValue(Justification.Top)]
        [DxfMember(70)]
        public Justification Justification { get; set; }

        /// <summary>
        /// Получает тип мультилинии.
        /// </summary>
        /// <value>
        /// Тип мультилинии.
        /// </value>
        [DefaultValue(MLineType.HasAtLeastOneVertex)]
        [DxfMember(71)]
        public MLineType Type { get; set; }

        /// <summary>
        /// Получает количество вершин.
        /// </summary>
        /// <value>
        /// Количество вершин.
        /// </value>
        [DefaultValue((short)0)]
        [DxfMember(72)]
        public short VerticesCount { get; set; }

        /// <summary>
        /// Получает количество элементов стиля.
        /// </summary>
        /// <value>
        /// Количество элементов стиля.
        /// </value>
        [DefaultValue((short)0)]
        [DxfMember(73)]
        public short StyleElementsCount { get; set; }
        
        /// <summary>
        /// Получает начальную точку мультилинии.
        /// </summary>
        /// <value>
        /// Начальная точка мультилинии.
        /// </value>
        [DefaultValue(typeof(Point3D), "0, 0, 0")]
        [DxfMember(10, 20, 30)]
        public Point3D StartPoint { get; set; }

        /// <summary>
        /// Получает вектор нормали к плоскости, в которой лежит мультилиния.
        /// </summary>
        /// <value>
        /// Вектор нормали к плоскости, в которой лежит мультилиния.
        /// </value>
        [DefaultValue(typeof(Vector3D), "0, 0, 1")]
        [DxfMember(210, 220, 230)]
        public Vector3D Direction { get; set; }

        /// <summary>
        /// Получения коллекция сегментов мультилинии.
        /// </summary>
        /// <value>
        /// Коллекция сегментов мультилинии.
        /// </value>
        [DxfMember]
        public List<Segment> Segments { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Brings the stored counts and the start point into line with Segments before the entity
        /// is used. Segments must be non-null and non-empty, or this method throws.
        /// </summary>
        internal override void Refresh()
        {
            // The base refresh runs first, so the fields set below are applied after whatever the
            // base refresh has done.
            base.Refresh();
            // The cast to short wraps silently past 32767 segments. For example, 32768 segments
            // would be stored as -32768.
            VerticesCount = (short)Segments.Count;
            // First() throws InvalidOperationException on an empty list, so a multiline with no
            // segments cannot be refreshed. The start point always follows the first segment's
            // location and overwrites any value set by hand.
            StartPoint = Segments.First().Location;

            // Each segment must have a non-null Parameters list, or the inner loop throws.
            foreach (var segment in Segments)
            {
                foreach (var parameter in segment.Parameters)
                {
                    // A null Areas list leaves AreasCount as it was instead of resetting it to
                    // zero. The count and the list can therefore disagree after a reader leaves
                    // Areas unset.
                    if (parameter.Areas != null) { parameter.AreasCount = (short)parameter.Areas.Count; }
                    // The same rule holds for Distances: when the list is null, DistancesCount
                    // keeps its previous value. With 3 distances the count becomes 3, and the cast
                    // wraps past 32767.
                    if (parameter.Distances != null) { parameter.DistancesCount = (short)parameter.Distances.Count; }
                }
            }
        }
        #endregion

        #region Types
        /// <summary>
        /// Представляет сегмент мультилинии.
        /// </summary>
        public sealed class Segment
        {
            #region Properties
            /// <summary>
            /// Получает или устанвливает координаты вершины.
            /// </summary>
            /// <value>
            /// Координаты вершины.
            /// </value>
            [DefaultValue(typeof(Point3D), "0, 0, 0")]
            [DxfMember(11, 21, 31)]
            public Point3D Location { get; set; }

            /// <summary>
            /// Получает или устанавливает ориентацию сегмента.
            /// </summary>
            /// <value>
            /// Ориентация сегмента.
            /// </value>
            [DefaultValue(typeof(Vector3D), "0, 0, 0")]
            [DxfMember(12, 22, 32)]
            public Vector3D Direction { get; set; }

            /// <summary>
            /// Получает или устанвливает угол поворота сегмента.
            /// </summary>
            /// <value>
            /// Угол поворота сегмента.
            /// </value>
            [DefaultValue(typeof(Vector3D), "0, 0, 0")]
            [DxfMember(13, 23, 33)]
            public Vector3D MiterDirection { get; set; }

            /// <summary>
            /// Получает или устанвливает коллецию настроек параметров сегмента.
            /// </summary>
            /// <value>
            /// Коллекция настроек параметров сегмента.
            /// </value>
            [DxfMember]
            public List<Parameter> Parameters { get; set; } 
            #endregion
        }

        /// <summary>
        /// Представляет настройки параметров сегмента.
        /// </summary>
        public sealed class Parameter
        {
            /// <summary>
            /// Получает количество элементов стиля в параметре сегмента.
            /// </summary>
            /// <value>
            /// Количество элементов стиля в параметре сегмента.
            /// </value>
            [DxfMember(74)]
            public short DistancesCount { get; set; }
            /// <summary>
            /// Получает коллекцию смещений от оси мультилинии для каждого элемента стиля.
            /// </summary>
            /// <value>
            /// Коллекция смещений от оси мультилинии для каждого элемента стиля.
            /// </value>
            [DefaultValue(null)]
            [DxfMember(41)]
            public List<double> Distances { get; set; }
            /// <summary>
            /// Получает количество областей заливки в параметре сегмента.
            /// </summary>
            /// <value>
            /// Количество областей заливки в параметре сегмента.
            /// </value>
            [DxfMember(75)]
            public short AreasCount { get; set; }
            /// <summary>
            /// Получает коллекцию углов заливки.
            /// </summary>
            /// <value>
            /// Коллекция углов заливки.
            /// </value>
            [DefaultValue(null)]
            [DxfMember(42)]
            public List<double> Areas { get; set; }
        }
        #endregion
    }
}
