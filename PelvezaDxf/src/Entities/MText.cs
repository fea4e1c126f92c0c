using System.ComponentModel;
using Vrf.Dxf.Sections;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// Представляет строку многострочного текста.
    /// </summary>
    [DxfItem("MTEXT"), SubclassMarker("AcDbMText")]
    public sealed class MText : Entity, I2DEntity
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="MText"/>.
        /// </summary>
        public MText()
        {
            // The values set here repeat the DefaultValue attributes on the same properties. A
            // freshly built text therefore holds the defaults, and any writer that skips default
            // values leaves these group codes out. If a constructor value and its attribute ever
            // differ, the object starts with a non-default value that will be written out.
            Direction = new Vector3D(0, 0, 1);
            // The text axis starts as the zero vector, which equals its declared default of "0, 0,
            // 0". A caller has to set a real direction for it to carry any meaning.
            Axis = new Vector3D(0, 0, 0);
            // A line spacing factor of 1.0 means normal spacing and matches the DefaultValue of
            // 1.0. Leaving it at the double default of 0 would collapse the line spacing.
            LineSpacingFactor = 1.0;
            // Background fill starts switched off, matching the DefaultValue attribute. With fill
            // off, BackgroundColor and BackgroundFillColor stay null unless a caller sets them.
            BackgroundFillSettings = BackgroundFillSettings.FillOff;
        }

        #region Properties
        /// <summary>
        /// Получает или задает точку вставки текста.
        /// </summary>
        /// <value>
        /// Точка вставки текста.
        /// </value>
        [DxfMember(10, 20, 30)]
        public Point3D InsertionPoint { get; set; }

        /// <summary>
        /// Получает или задает высоту символов по умолчанию.
        /// </summary>
        /// <value>
        /// Высота символов по умолчанию.
        /// </value>
        [DxfMember(40)]
        public double TextHeight { get; set; }

        /// <summary>
        /// Получает или задает рекомендуемую ширину прямоугольника, в котором вписан текст.
        /// </summary>
        /// <value>
        /// Рекомендуемая ширина прямоугольника, в котором вписан текст.
        /// </value>
        [DxfMember(41)]
        public double ReferenceRectangleWidth { get; set; }

        /// <summary>
        /// Получает или задает высоту прямоугольника, в котором вписан текст.
        /// </summary>
        /// <value>
        /// Высота прямоугольника, в котором вписан текст.
        /// </value>
        [DefaultValue(null)]
        [DxfMember(46)]
        public double? ReferenceRectangleHeight { get; set; }

        /// <summary>
        /// Получает или задает состояние квантования текста.
        /// </summary>
        /// <value>
        /// Состояние квантования текста.
        /// </value>
        [DxfMember(71)]
        public PointState PointState { get; set; }

        /// <summary>
        /// Получает или задает направление, в котором “считывается” строка текста.
        /// </summary>
        /// <value>
        /// Направление, в котором “считывается” строка текста.
        /// </value>
        [DxfMember(72)]
        public DrawingDirection DrawingDirection { get; set; }

        /// <summary>
        /// Получает или задает ASCII строку.
        /// </summary>
        /// <value>
        /// ASCII строка.
        /// </value>
        [DxfMember(1)]
        public string Text { get; set; }

        /// <summary>
        /// Получает или задает дополнительную ASCII строку.
        /// </summary>
        /// <value>
        /// Дополнительная ASCII строка.
        /// </value>
        [DefaultValue(null)]
        [DxfMember(3)]
        public string AdditionalText { get; set; }

        /// <summary>
        /// Получает или задает имя стиля текста.
        /// </summary>
        /// <value>
        /// Имя стиля текста.
        /// </value>
        [DefaultValue(null)]
        [DxfMember(7)]
        public string TextStyleName { get; set; }

        /// <summary>
        /// Получает или задает вектор нормали.
        /// </summary>
        /// <value>
        /// Вектор нормали.
        /// </value>
        [DefaultValue(typeof(Vector3D), "0, 0, 1")]
        [DxfMember(210, 220, 230)]
        public Vector3D Direction { get; set; }

        /// <summary>
        /// Получает или задает оси текста.
        /// </summary>
        /// <value>
        /// Оси текста.
        /// </value>
        [DefaultValue(typeof(Vector3D), "0, 0, 0")]
        [DxfMember(11, 21, 31)]
        public Vector3D Axis { get; set; }

        /// <summary>
        /// Получает или задает нормализованную ширину межстрочного интервала на 100%.
        /// </summary>
        /// <value>
        /// Нормализованную ширину межстрочного интервала на 100%.
        /// </value>
        [DefaultValue(null)]
        [DxfMember(42)]
        public double? Width { get; set; }

        /// <summary>
        /// Получает или задает высоту межстрочного интервала с множителем 5/3 (этот множитель относится к многострочному текстовому объекту, сосданному в редакторе AutoCAD).
        /// </summary>
        /// <value>
        /// Высота межстрочного интервала с множителем 5/3.
        /// </value>
        [DxfMember(43), DefaultValue(null)]
        public double? Height { get; set; }

        /// <summary>
        /// Получает или задает угол поворота текста.
        /// </summary>
        /// <value>
        /// Угол поворота текста.
        /// </value>
        [DxfMember(50), DefaultValue(null)]
        public double? RotationAngle { get; set; }

        /// <summary>
        /// Получает или задает значение, указывающее на наличие стиля междустрочного интервала.
        /// </summary>
        /// <value>
        /// Возможные значения:
        /// <see cref="LineSpacingStyle.AtLeast"/> - распространить текст столько, сколько потребуется
        /// <see cref="LineSpacingStyle.Exact"/> - распространить текст на определенный размер
        /// </value>
        [DefaultValue(LineSpacingStyle.Undefined)]
        [DxfMember(73)]
        public LineSpacingStyle LineSpacingStyle { get; set; }
        
        /// <summary>
        /// Получает или задает значение, указывающее на наличие фактора междустрочного интервала.
        /// </summary>
        /// <value>
        /// Значение, указывающее на наличие фактора междустрочного интервала.
        /// </value>
        [DefaultValue(1.0)]
        [DxfMember(44)]
        public double LineSpacingFactor { get; set; }

        /// <summary>
        /// Получает или задает настройку цвета заливки текста.
        /// </summary>
        /// <value>
        /// <see cref="Entities.BackgroundFillSettings.FillOff"/> - не заливать
        /// <see cref="Entities.BackgroundFillSettings.UseBackgroundColor"/> - заливать с учетом цвета заднего плана
        /// <see cref="Entities.BackgroundFillSettings.UseDrawingWindowColor"/> - заливать с учетом цвета рисовальной поверхности
        /// <see cref="Entities.BackgroundFillSettings.UseSpecifiedColor"/> - заливать с учетом указанного цвета
        /// </value>
        [DefaultValue(BackgroundFillSettings.FillOff)]
        [DxfMember(90)]
        public BackgroundFillSettings BackgroundFillSettings { get; set; }
        
        /// <summary>
        /// Получает настройки цвета заднего плана, используемые, если в качестве параметра настройки заливки используется режим одного из цветов.
        /// </summary>
        /// <value>
        /// Настройки цвета заднего плана.
        /// </value>
        [DefaultValue(null)]
        [DxfMember]
        public BackgroundColor BackgroundColor { get; set; }
        
        /// <summary>
        /// Получает или задает масштабный множитель для коробки заливки.
        /// </summary>
        /// <value>
        /// Масштабный множитель для коробки заливки.
        /// </value>
        [DefaultValue(null)]
        [DxfMember(45)]
        public double? FillBoxScale { get; set; }
        
        /// <summary>
        /// Получает или задает цвет заливки, если цветом многострочного текста является FromObjectColor (256), иначе флаги BackgroundFillColor. Если цветом многострочного текста является FromObjectColor (256), это просто значение DXFобъекта.
        /// Если этот код отсутствует, параметр настройки режима заливки использовать ValueBackgroundFillColor.
        /// </summary>
        /// <value>
        /// Цвет заливки.
        /// </value>
        /// <remarks>
        /// Если цветом многострочного текста является FromObjectColor (256), это просто значение DXFобъекта.
        /// Если этот код отсутствует, устанавливает параметр настройки режима заливки использовать значение заливки фона.
        /// </remarks>
        [DxfMember(63), DefaultValue(null)]
        public short? BackgroundFillColor { get; set; }

        /// <summary>
        /// Получает настройки для расширения тестового обекта, насречение которого можно узнать с помощью MtextColumn.ColumnType.
        /// </summary>
        /// <value>
        /// Настройки для расширения тестового обекта.
        /// </value>
        [DefaultValue(null)]
        [DxfMember]
        public Column Column { get; set; } 
        #endregion
    }

    /// <summary>
    /// Представляет настройки для расширения тестового обекта, насречение которого можно узнать с помощью MtextColumn.ColumnType.
    /// </summary>
    public sealed class Column
    {
        /// <summary>
        /// Получает или задает тип столбца.
        /// </summary>
        /// <value>
        /// Тип столбца.
        /// </value>
        [DxfMember(75)]
        public short ColumnType { get; set; }

        /// <summary>
        /// Получает или задает количество колонок для многострочного текстового объекта.
        /// </summary>
        /// <value>
        /// Количество колонок для многострочного текстового объекта.
        /// </value>
        [DxfMember(76), DefaultValue(null)]
        public short? ColumnCount { get; set; }

        /// <summary>
        /// Получает или задает значение, указывающее на то, являются ли столбцы для многострочного текстового объекта изменяемыми.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, являются ли столбцы для многострочного текстового объекта изменяемыми.
        /// </value>
        [DefaultValue(null)]
        [DxfMember(78)]
        public short? ColumnFlowReversed { get; set; }

        /// <summary>
        /// Получает или задает значение, указывающее на то, что ширина столбца для многострочного текстового объекта автоматическая.
        /// </summary>
        /// <value>
        /// Значение, указывающее на то, что ширина столбца для многострочного текстового объекта автоматическая.
        /// </value>
        [DxfMember(79), DefaultValue(null)]
        public short? ColumnAutoHeight { get; set; }

        /// <summary>
        /// Повторяется 48 ReferenceRectangleWidth. Ширина столбца для многострочного текстового объекта.
        /// </summary>
        /// <value>
        /// Ширина столбца для многострочного текстового объекта.
        /// </value>
        [DefaultValue(null)]
        [DxfMember(48)]
        public double? ColumnWidth { get; set; }

        /// <summary>
        /// Получает или задает ширину пространства, разделяющего столбцы, для многострочного текстового объекта.
        /// </summary>
        /// <value>
        /// Ширина пространства, разделяющего столбцы, для многострочного текстового объекта.
        /// </value>
        [DefaultValue(null)]
        [DxfMember(49)]
        public double? ColumnGutter { get; set; }

        /// <summary>
        /// Получает или устанавливает ряды высот столбцов для многострочного текстового объекта.
        /// </summary>
        /// <value>
        /// Ряды высот столбцов для многострочного текстового объекта.
        /// </value>
        [DxfMember(50), DefaultValue(null)]
        public double? ColumnHeights { get; set; }
    }

    /// <summary>
    /// Представляет настройки цвета заднего плана.
    /// </summary>
    public sealed class BackgroundColor
    {
        /// <summary>
        /// Получает цвет заднего плана.
        /// </summary>
        /// <value>
        /// Цвет заднего плана.
        /// </value>
        [DxfMember(420)]
        public int Color { get; set; }

        /// <summary>
        /// Получает имя цвета заднего плана.
        /// </summary>
        /// <value>
        /// Имя цвета заднего плана.
        /// </value>
        [DxfMember(430)]
        public string ColorName { get; set; }
    }
}
