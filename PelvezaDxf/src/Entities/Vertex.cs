using System.ComponentModel;
using Vrf.Dxf.Sections;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// Представляет объект вершины <see cref="Entity"/>.
    /// </summary>
    [SubclassMarker("AcDbVertex")]
    public abstract class Vertex : Entity { }

    /// <summary>
    /// Представляет объект двухмерной вершины.
    /// </summary>
    [DxfItem("VERTEX"), SubclassMarker("AcDb2dVertex")]
    public sealed class Vertex2D : Vertex, IVertex
    {
        #region Properties
        /// <summary>
        /// Получает или задает координаты вершины
        /// </summary>
        /// <value>
        /// Координаты вершины.
        /// </value>
        [DxfMember(10, 20, 30)]
        public Point3D Location { get; set; }

        /// <summary>
        /// Получает или устанавливает начальную ширину <see cref="Polyline2D"/>.
        /// </summary>
        /// <value>
        /// Начальная ширина <see cref="Polyline2D"/>.
        /// </value>
        [DxfMember(40), DefaultValue(0.0)]
        public double StartWidth { get; set; }

        /// <summary>
        /// Получает или устанавливает конечную ширину <see cref="Polyline2D"/>.
        /// </summary>
        /// <value>
        /// Конечная <see cref="Polyline2D"/>.
        /// </value>
        [DxfMember(41), DefaultValue(0.0)]
        public double EndWidth { get; set; }

        /// <summary>
        /// Получает или устанавливает значение балджа для сегмента прямой или дуги, помеченной
        /// вершиной. Значение балджа - это выпуклость линии сегмента, определяемая как Tan(An) / 4, где An - включенный
        /// угол дуги, произведенный сегментом. 
        /// +-значение балджа указывает, что сегмент равнозначен дуге против часовой стрелки, а
        /// -такое же значение утверждает, что сегмент равнозначен дуге по часовой стрелке. Вершина, которая не
        /// стартовая вершина дуги, имеет балдж. Во избежании бэйк-компатибильности, код 42 должен быть
        /// опущен, если значение разделяемого сегмента - 0 (т.е.. сегмент является прямой линией).
        /// </summary>
        /// <value>
        /// Значение <see cref="Bulge"/>.
        /// </value>
        [DxfMember(42), DefaultValue(null)]
        public double? Bulge { get; set; }

        /// <summary>
        /// Получает или устанавливает битную конфигурацию маркировки двухмерных полилиний и их вершин.
        /// </summary>
        /// <value>
        /// <see cref="VertexFlag.None"/> - вершина не выбрана
        /// <see cref="VertexFlag.DeferredTangent"/> - вершина имеет дополнительную касательную (dxf код 50) и ее параметр является установившимся
        /// <see cref="VertexFlag.Invisible"/> - вершину нужно отсоединить от остальных
        /// <see cref="VertexFlag.Mesh"/> - вершина является небольшой сеткой
        /// <see cref="VertexFlag.SplineFrame"/> - вершина используется только для корректировки установленной сетки
        /// <see cref="VertexFlag.SplineVertex"/> - вершина задается сплайн
        /// <see cref="VertexFlag.Tangent"/> - дополнительная касательная
        /// <see cref="VertexFlag.X"/> - вершина является чертой полигонной сетки (2D)
        /// </value>
        [DxfMember(70), DefaultValue(VertexFlag.None)]
        public VertexFlag Flag { get; set; }

        /// <summary>
        /// Получает или устанавливает указывает радианы касательной подгонки кривых, посмтроенных по вершине.
        /// </summary>
        /// <value>
        /// Радианы касательной подгонки кривых, посмтроенных по вершине.
        /// </value>
        [DxfMember(50), DefaultValue(0.0)]
        public double CurveFitTangentDirection { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается первой вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается первой вершине.
        /// </value>
        [DxfMember(71), DefaultValue((short)0)]
        public short FirstIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается второй вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается второй вершине.
        /// </value>
        [DxfMember(72), DefaultValue((short)0)]
        public short SecondIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается третьей вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается третьей вершине.
        /// </value>
        [DxfMember(73), DefaultValue((short)0)]
        public short ThirdIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается четвертой вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается четвертой вершине.
        /// </value>
        [DxfMember(74), DefaultValue((short)0)]
        public short FourhtIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает идентификатор, указывающий, что DXF-файл включает в себя код ID группы для всех объектов.
        /// </summary>
        /// <value>
        /// Идентификатор, указывающий, что DXF-файл включает в себя код ID группы для всех объектов.
        /// </value>
        [DxfMember(91), DefaultValue(0)]
        public int Id { get; set; }
        #endregion
    }

    /// <summary>
    /// Представляет объект тривмерной вершины.
    /// </summary>
    [DxfItem("VERTEX"), SubclassMarker("AcDb3dPolylineVertex")]
    public sealed class Vertex3D : Vertex, IVertex
    {
        #region Properties
        /// <summary>
        /// Получает или устанавливает координаты вершины.
        /// </summary>
        /// <value>
        /// Координаты вершины.
        /// </value>
        [DxfMember(10, 20, 30)]
        public Point3D Location { get; set; }

        /// <summary>
        /// Получает или устанавливает начальную ширину <see cref="Polyline3D"/>.
        /// </summary>
        /// <value>
        /// Начальная ширина <see cref="Polyline3D"/>.
        /// </value>
        [DxfMember(40), DefaultValue(0.0)]
        public double StartWidth { get; set; }

        /// <summary>
        /// Получает или устанавливает конечную ширину <see cref="Polyline3D"/>.
        /// </summary>
        /// <value>
        /// Конечная ширина <see cref="Polyline3D"/>.
        /// </value>
        [DxfMember(41), DefaultValue(0.0)]
        public double EndWidth { get; set; }

        /// <summary>
        /// Получает или устанавливает значение балджа для сегмента прямой или дуги, помеченной
        /// вершиной. Значение балджа - это выпуклость линии сегмента, определяемая как Tan(An) / 4, где An - включенный
        /// угол дуги, произведенный сегментом. 
        /// +-значение балджа указывает, что сегмент равнозначен дуге против часовой стрелки, а
        /// -такое же значение утверждает, что сегмент равнозначен дуге по часовой стрелке. Вершина, которая не
        /// стартовая вершина дуги, имеет балдж. Во избежании бэйк-компатибильности, код 42 должен быть
        /// опущен, если значение разделяемого сегмента - 0 (т.е.. сегмент является прямой линией).
        /// </summary>
        /// <value>
        /// Значение <see cref="Bulge"/>.
        /// </value>
        [DxfMember(42), DefaultValue(null)]
        public double? Bulge { get; set; }

        /// <summary>
        /// Получает или устанавливает битную конфигурацию маркировки двухмерных полилиний и их вершин.
        /// </summary>
        /// <value>
        /// <see cref="VertexFlag.None"/> - вершина не выбрана
        /// <see cref="VertexFlag.DeferredTangent"/> - вершина имеет дополнительную касательную (dxf код 50) и ее параметр является установившимся
        /// <see cref="VertexFlag.Invisible"/> - вершину нужно отсоединить от остальных
        /// <see cref="VertexFlag.Mesh"/> - вершина является небольшой сеткой
        /// <see cref="VertexFlag.SplineFrame"/> - вершина используется только для корректировки установленной сетки
        /// <see cref="VertexFlag.SplineVertex"/> - вершина задается сплайн
        /// <see cref="VertexFlag.Tangent"/> - дополнительная касательная
        /// <see cref="VertexFlag.X"/> - вершина является чертой полигонной сетки (2D)
        /// </value>
        [DxfMember(70)]
        public VertexFlag Flag { get; set; }

        /// <summary>
        /// Получает или устанавливает указывает радианы касательной подгонки кривых, посмтроенных по вершине.
        /// </summary>
        /// <value>
        /// Радианы касательной подгонки кривых, посмтроенных по вершине.
        /// </value>
        [DxfMember(50), DefaultValue(0.0)]
        public double CurveFitTangentDirection { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается первой вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается первой вершине.
        /// </value>
        [DxfMember(71), DefaultValue((short)0)]
        public short FirstIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается второй вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается второй вершине.
        /// </value>
        [DxfMember(72), DefaultValue((short)0)]
        public short SecondIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается третьей вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается третьей вершине.
        /// </value>
        [DxfMember(73), DefaultValue((short)0)]
        public short ThirdIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается четвертой вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается четвертой вершине.
        /// </value>
        [DxfMember(74), DefaultValue((short)0)]
        public short FourhtIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает идентификатор, указывающий, что DXF-файл включает в себя код ID группы для всех объектов.
        /// </summary>
        /// <value>
        /// Идентификатор, указывающий, что DXF-файл включает в себя код ID группы для всех объектов.
        /// </value>
        [DxfMember(91), DefaultValue(0)]
        public int Id { get; set; }
        #endregion
    }

    /// <summary>
    /// Представляет объект, содержащий данные о вершинах, которые описываются полигональной сеткой, созданной объектом POLYLINE сетки.
    /// </summary>
    [DxfItem("VERTEX"), SubclassMarker("AcDbPolyFaceMeshVertex")]
    public sealed class VertexFaceMesh : Vertex
    {
        #region Properties
        /// <summary>
        /// Получает или устанавливает координаты вершины.
        /// </summary>
        /// <value>
        /// Координаты вершины.
        /// </value>
        [DxfMember(10, 20, 30)]
        public Point3D Location { get; set; }

        /// <summary>
        /// Получает или устанавливает начальную ширину <see cref="Polyline2D"/> или <see cref="Polyline3D"/>.
        /// </summary>
        /// <value>
        /// Начальная ширина <see cref="Polyline2D"/> или <see cref="Polyline3D"/>.
        /// </value>
        [DxfMember(40), DefaultValue(0.0)]
        public double StartWidth { get; set; }

        /// <summary>
        /// Получает или устанавливает конечную ширину <see cref="Polyline2D"/> или <see cref="Polyline3D"/>.
        /// </summary>
        /// <value>
        /// Конечная ширина <see cref="Polyline2D"/> или <see cref="Polyline3D"/>.
        /// </value>
        [DxfMember(41), DefaultValue(0.0)]
        public double EndWidth { get; set; }

        /// <summary>
        /// Получает или устанавливает значение балджа для сегмента прямой или дуги, помеченной
        /// вершиной. Значение балджа - это выпуклость линии сегмента, определяемая как Tan(An) / 4, где An - включенный
        /// угол дуги, произведенный сегментом. 
        /// +-значение балджа указывает, что сегмент равнозначен дуге против часовой стрелки, а
        /// -такое же значение утверждает, что сегмент равнозначен дуге по часовой стрелке. Вершина, которая не
        /// стартовая вершина дуги, имеет балдж. Во избежании бэйк-компатибильности, код 42 должен быть
        /// опущен, если значение разделяемого сегмента - 0 (т.е.. сегмент является прямой линией).
        /// </summary>
        /// <value>
        /// Значение <see cref="Bulge"/>.
        /// </value>
        [DxfMember(42), DefaultValue(null)]
        public double? Bulge { get; set; }

        /// <summary>
        /// Получает или устанавливает битную конфигурацию маркировки двухмерных полилиний и их вершин.
        /// </summary>
        /// <value>
        /// <see cref="VertexFlag.None"/> - вершина не выбрана
        /// <see cref="VertexFlag.DeferredTangent"/> - вершина имеет дополнительную касательную (dxf код 50) и ее параметр является установившимся
        /// <see cref="VertexFlag.Invisible"/> - вершину нужно отсоединить от остальных
        /// <see cref="VertexFlag.Mesh"/> - вершина является небольшой сеткой
        /// <see cref="VertexFlag.SplineFrame"/> - вершина используется только для корректировки установленной сетки
        /// <see cref="VertexFlag.SplineVertex"/> - вершина задается сплайн
        /// <see cref="VertexFlag.Tangent"/> - дополнительная касательная
        /// <see cref="VertexFlag.X"/> - вершина является чертой полигонной сетки (2D)
        /// </value>
        [DxfMember(70)]
        public VertexFlag Flag { get; set; }

        /// <summary>
        /// Получает или устанавливает указывает радианы касательной подгонки кривых, посмтроенных по вершине.
        /// </summary>
        /// <value>
        /// Радианы касательной подгонки кривых, посмтроенных по вершине.
        /// </value>
        [DxfMember(50), DefaultValue(0.0)]
        public double CurveFitTangentDirection { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается первой вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается первой вершине.
        /// </value>
        [DxfMember(71), DefaultValue((short)0)]
        public short FirstIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается второй вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается второй вершине.
        /// </value>
        [DxfMember(72), DefaultValue((short)0)]
        public short SecondIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается третьей вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается третьей вершине.
        /// </value>
        [DxfMember(73), DefaultValue((short)0)]
        public short ThirdIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается четвертой вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается четвертой вершине.
        /// </value>
        [DxfMember(74), DefaultValue((short)0)]
        public short FourhtIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает идентификатор, указывающий, что DXF-файл включает в себя код ID группы для всех объектов.
        /// </summary>
        /// <value>
        /// Идентификатор, указывающий, что DXF-файл включает в себя код ID группы для всех объектов.
        /// </value>
        [DxfMember(91), DefaultValue(0)]
        public int Id { get; set; }
        #endregion
    }

    /// <summary>
    /// Представляет объект, содержащий данные о вершинах, которые описываются полигональной сеткой, созданной объектом POLYLINE сетки.
    /// </summary>
    [DxfItem("VERTEX"), SubclassMarker("AcDbFaceRecord")]
    public sealed class VertexFaceRecord : Entity
    {
        #region Properties
        /// <summary>
        /// Получает или устанавливает координаты вершины.
        /// </summary>
        /// <value>
        /// Координаты вершины.
        /// </value>
        [DxfMember(10, 20, 30)]
        public Point3D Location { get; set; }

        /// <summary>
        /// Получает или устанавливает начальную ширину <see cref="Polyline2D"/> или <see cref="Polyline3D"/>.
        /// </summary>
        /// <value>
        /// Начальная ширина <see cref="Polyline2D"/> или <see cref="Polyline3D"/>.
        /// </value>
        [DxfMember(40), DefaultValue(0.0)]
        public double StartWidth { get; set; }

        /// <summary>
        /// Получает или устанавливает конечную ширину <see cref="Polyline2D"/> или<see cref="Polyline3D"/>.
        /// </summary>
        /// <value>
        /// Конечная ширина <see cref="Polyline2D"/> или <see cref="Polyline3D"/>.
        /// </value>
        [DxfMember(41), DefaultValue(0.0)]
        public double EndWidth { get; set; }

        /// <summary>
        /// Получает или устанавливает значение балджа для сегмента прямой или дуги, помеченной
        /// вершиной. Значение балджа - это выпуклость линии сегмента, определяемая как Tan(An) / 4, где An - включенный
        /// угол дуги, произведенный сегментом. 
        /// +-значение балджа указывает, что сегмент равнозначен дуге против часовой стрелки, а
        /// -такое же значение утверждает, что сегмент равнозначен дуге по часовой стрелке. Вершина, которая не
        /// стартовая вершина дуги, имеет балдж. Во избежании бэйк-компатибильности, код 42 должен быть
        /// опущен, если значение разделяемого сегмента - 0 (т.е.. сегмент является прямой линией).
        /// </summary>
        /// <value>
        /// Значение <see cref="Bulge"/>.
        /// </value>
        [DxfMember(42), DefaultValue(null)]
        public double? Bulge { get; set; }

        /// <summary>
        /// Получает или устанавливает битную конфигурацию маркировки двухмерных полилиний и их вершин.
        /// </summary>
        /// <value>
        /// <see cref="VertexFlag.None"/> - вершина не выбрана
        /// <see cref="VertexFlag.DeferredTangent"/> - вершина имеет дополнительную касательную (dxf код 50) и ее параметр является установившимся
        /// <see cref="VertexFlag.Invisible"/> - вершину нужно отсоединить от остальных
        /// <see cref="VertexFlag.Mesh"/> - вершина является небольшой сеткой
        /// <see cref="VertexFlag.SplineFrame"/> - вершина используется только для корректировки установленной сетки
        /// <see cref="VertexFlag.SplineVertex"/> - вершина задается сплайн
        /// <see cref="VertexFlag.Tangent"/> - дополнительная касательная
        /// <see cref="VertexFlag.X"/> - вершина является чертой полигонной сетки (2D)
        /// </value>
        [DxfMember(70)]
        public VertexFlag Flag { get; set; }

        /// <summary>
        /// Получает или устанавливает указывает радианы касательной подгонки кривых, посмтроенных по вершине.
        /// </summary>
        /// <value>
        /// Радианы касательной подгонки кривых, посмтроенных по вершине.
        /// </value>
        [DxfMember(50), DefaultValue(0.0)]
        public double CurveFitTangentDirection { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается первой вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается первой вершине.
        /// </value>
        [DxfMember(71), DefaultValue((short)0)]
        public short FirstIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается второй вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается второй вершине.
        /// </value>
        [DxfMember(72), DefaultValue((short)0)]
        public short SecondIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается третьей вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается третьей вершине.
        /// </value>
        [DxfMember(73), DefaultValue((short)0)]
        public short ThirdIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает значение, указывающее на то, что структура PLINEVERTEX присваивается четвертой вершине.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что структура PLINEVERTEX присваивается четвертой вершине.
        /// </value>
        [DxfMember(74), DefaultValue((short)0)]
        public short FourhtIndex { get; set; }

        /// <summary>
        /// Получает или устанавливает идентификатор, указывающий, что DXF-файл включает в себя код ID группы для всех объектов.
        /// </summary>
        /// <value>
        /// Идентификатор, указывающий, что DXF-файл включает в себя код ID группы для всех объектов.
        /// </value>
        [DxfMember(91), DefaultValue(0)]
        public int Id { get; set; }
        #endregion
    }
}
