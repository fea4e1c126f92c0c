using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Vrf.Dxf.Sections;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// Представляет объект двумерной полилинии, которая может использовать цветовой номер FromLayer (256)
    /// </summary>
    [DxfItem(DxfEntityType.Polyline), SubclassMarker("AcDb2dPolyline")]
    public sealed class Polyline2D : Entity, I2DEntity, ICompositeEntity, IPolyline, ICollection<IVertex>
    {
        #region Private Fields
        /// <summary>
        /// Vertices are kept in insertion order, and that order is the order in which they are
        /// enumerated. The list is created once and never replaced. The readonly field keeps the
        /// reference fixed, while Clear and Remove can still empty it.
        /// </summary>
        private readonly List<IVertex> _vertices = new List<IVertex>();
        #endregion

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="Polyline2D"/>.
        /// </summary>
        public Polyline2D()
        {
            // The normal starts as the Z axis, matching the DefaultValue of "0, 0, 1", so a
            // polyline built in code lies in the XY plane.
            Direction = new Vector3D(0, 0, 1);
        }

        #region Properties
        /// <summary>
        /// Получает или задает координаты высоты двумерной полилинии.
        /// </summary>
        /// <value>
        /// Координаты высоты двумерной полилинии.
        /// </value>
        [DxfMember(10, 20, 30)]
        public Point3D Elevation { get; set; }

        /// <summary>
        /// Получает или задает толщину двумерной полилинии.
        /// </summary>
        /// <value>
        /// Толщина двумерной полилинии.
        /// </value>
        [DefaultValue(0.0)]
        [DxfMember(39)]
        public double Thickness { get; set; }        

        /// <summary>
        /// Получает или задает поведение линии.
        /// </summary>
        /// <value>
        /// <see cref="PolylineType.None"/> - отсутствие поведения
        /// <see cref="PolylineType.Closed"/> - указывает, замкнута ли полилиния
        /// <see cref="PolylineType.Curve"/> - указывает, помечена ли полилиния для усечения
        /// <see cref="PolylineType.Extension"/> - указывает, следует ли рисовать кривые типа линии по вершинам полилинии
        /// <see cref="PolylineType.Fit"/> - указывает на наличие дополнительных вершин, созданных в результате процесса сглаживания поверхности
        /// <see cref="PolylineType.Mesh"/> - указывает на то, что данный объект сформирован PolyfaceMesh
        /// <see cref="PolylineType.NotAdd"/> - если не добавить значение сглаживаемых точек сетки в небольших сетках (M или N)
        /// <see cref="PolylineType.NotClose"/> - не замыкать сглаживаемые сетки
        /// <see cref="PolylineType.PolyfaceMesh"/> - указывает на то, полилиния сформирована многогранной сеткой
        /// <see cref="PolylineType.Spline"/> - указывает на то, что полилиния сплайн
        /// <see cref="PolylineType.SplineConstruction"/> - указывает на то, что полилиния является составной частью сплайна
        /// <see cref="PolylineType.Surface3D"/> - указывает на то, что полилиния сформирована трехмерной полигональной сеткой
        /// </value>
        [DefaultValue(PolylineType.None)]
        [DxfMember(70)]
        public PolylineType Type { get; set; }

        /// <summary>
        /// Получает или задает ширину начала двумерной полилинии.
        /// </summary>
        /// <value>
        /// Ширина начала двумерной полилинии.
        /// </value>
        [DefaultValue(0.0)]
        [DxfMember(40)]
        public double StartWidth { get; set; }

        /// <summary>
        /// Получает или задает ширину конца двумерной полилинии.
        /// </summary>
        /// <value>
        /// Ширина конца двумерной полилинии.
        /// </value>
        [DefaultValue(0.0)]
        [DxfMember(41)]
        public double EndWidth { get; set; }

        /// <summary>
        /// Получает или устанавливает значение типа POLYLINE_POLYFACE.
        /// </summary>
        /// <value>
        /// Значение типа POLYLINE_POLYFACE.
        /// </value>
        [DefaultValue((short)0)]
        [DxfMember(71)]
        public short MVertexCount { get; set; }

        /// <summary>
        /// Получает или устанавливает указывает на значение типа POLYLINE_POLYFACE.
        /// </summary>
        /// <value>
        /// Значение типа POLYLINE_POLYFACE.
        /// </value>
        [DefaultValue((short)0)]
        [DxfMember(72)]
        public short NVertexCount { get; set; }

        /// <summary>
        /// Получает или устанавливает плотность сглаживания.
        /// </summary>
        /// <value>
        /// Плотность сглаживания.
        /// </value>
        [DefaultValue((short)0)]
        [DxfMember(73)]
        public short SmoothSurfaceMDensity { get; set; }

        /// <summary>
        /// Получает или устанавливает плотность сглаживания.
        /// </summary>
        /// <value>
        /// Плотность сглаживания.
        /// </value>
        [DefaultValue((short)0)]
        [DxfMember(74)]
        public short SmoothSurfaceNDensity { get; set; }

        /// <summary>
        /// Получает или устанавливает тип поверхности, подгоняемой под сглаживаемый многоугольник <see cref="SmoothSurfaceType"/>.
        /// </summary>
        /// <value>
        /// Тип поверхности.
        /// </value>
        [DefaultValue(SmoothSurfaceType.NotFitted)]
        [DxfMember(75)]
        public SmoothSurfaceType SmoothSurfaceType { get; set; }

        /// <summary>
        /// Получает или устанавливает компонент X выдавливания вектора направления.
        /// </summary>
        /// <value>
        /// Компонент X выдавливания вектора направления.
        /// </value>
        [DefaultValue(typeof(Vector3D), "0, 0, 1")]
        [DxfMember(210, 220, 230)]
        public Vector3D Direction { get; set; }
        #endregion

        #region ICollection Members
        /// <summary>
        /// Получает число элементов, содержащихся в ICollection{T}.
        /// </summary>
        /// <returns>
        /// Число элементов, содержавшихся в экземпляре ICollection{T}.
        /// </returns>
        public int Count { get { return _vertices.Count; } }

        /// <summary>
        /// Получает значение, указывающее на то, доступен ли объект только для чтения.
        /// </summary>
        /// <returns>
        /// Значение true, если объект <see cref="ICollection"/> доступен только для чтения, в противоположном случает — false.
        /// </returns>
        public bool IsReadOnly { get { return ((ICollection<IVertex>)_vertices).IsReadOnly; } }

        /// <summary>
        /// Добавляет в коллекцию указанный объект.
        /// </summary>
        /// <param name="entity">Добавляемый объект.</param>
        /// <returns>Возвращает true, если объект был добавлен в коллекцию, и false в противном случае.</returns>
        public bool Add(Entity entity)
        {
            // This overload lets a generic entity reader pass in any child entity. Only entities
            // that implement IVertex are kept.
            var item = entity as IVertex;
            // A null entity, or one that is not a vertex such as a SEQEND, gives false and leaves
            // the collection unchanged. The caller decides what to do with the rejected entity.
            if (item != null)
            {
                // This goes through the typed Add, so both entry points append in the same way.
                Add(item);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Добавляет элемент в ICollection{T}.
        /// </summary>
        /// <param name="item">Добавляемый элемент.</param>
        public void Add(IVertex item)
        {
            // Neither nulls nor duplicates are rejected. The same vertex added twice appears twice
            // and is counted twice.
            _vertices.Add(item);
        }

        /// <summary>
        /// Удаляет все элементы из ICollection{T}.
        /// </summary>
        public void Clear()
        {
            // Only the vertex list is emptied. SequenceEnd and the header counts, such as
            // MVertexCount, keep their values.
            _vertices.Clear();
        }

        /// <summary>
        /// Определяет содержится ли определенное значение в ICollection{T}.
        /// </summary>
        /// <returns>
        /// Значение true, если элемент <paramref name="item"/> найден в ICollection{T}, в противном случае — значение false.
        /// </returns>
        /// <param name="item">Объект, который необходимо найти в ICollection{T}.
        ///                 </param>
        public bool Contains(IVertex item)
        {
            // Uses List.Contains, so two vertices match only if Equals says they do. With no
            // override of Equals, that means the very same instance.
            return _vertices.Contains(item);
        }

        /// <summary>
        /// Копирует элементы ICollection{T} в массив, начиная с указанного индекса массива.
        /// </summary>
        /// <param name="array">Массив, предназначенный для копирования элементов из ICollection{T}. Массив должен иметь нумерацию с нуля.
        ///                 </param><param name="arrayIndex">Индекс отсчета, начиная с которого будет производиться копирование.
        ///                 </param>
        public void CopyTo(IVertex[] array, int arrayIndex)
        {
            // List.CopyTo throws if the array is null, if arrayIndex is negative, or if the array
            // has fewer than Count slots from arrayIndex onward.
            _vertices.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Удаляет первый вхождения определенного объекта из ICollection{T}.
        /// </summary>
        /// <returns>
        /// Значение true, если элемент <paramref name="item"/> успешно удален из ICollection{T}, в противном случае — значение false. Этот метод также возвращает значение false, если элемент item не найден в исходном ICollection{T}.
        /// </returns>
        /// <param name="item">Объект, который необходимо удалить из ICollection{T}.
        ///                 </param>
        public bool Remove(IVertex item)
        {
            // Removes only the first matching vertex. If a vertex was added twice, one copy stays
            // behind.
            return _vertices.Remove(item);
        }

        /// <summary>
        /// Возвращает перечислитель, осуществляющий итерацию по элементам коллекции.
        /// </summary>
        /// <returns>
        /// Объект <see cref="IEnumerator{T}"/>, предназначенный для итерации по коллекции.
        /// </returns>
        public IEnumerator<IVertex> GetEnumerator()
        {
            // Adding or removing vertices while this enumerator is in use makes its next MoveNext
            // throw InvalidOperationException.
            return _vertices.GetEnumerator();
        }

        /// <summary>
        /// Возвращает энумератор, выполняющий перебор элементов коллекции.
        /// </summary>
        /// <returns>
        /// Объект, который может использоваться для перебора элементов коллекции.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator forwards to the typed one, so both walk the same list in
            // the same order.
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Получает SeqendEntity, присваимаемый последней вершиной.
        /// </summary>
        /// <value>
        /// SeqendEntity, присваимаемый последней вершиной.
        /// </value>
        public Entity SequenceEnd { get; set; }
    }
}
