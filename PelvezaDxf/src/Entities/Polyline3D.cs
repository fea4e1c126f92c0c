using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Vrf.Dxf.Sections;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// Представляет объект трехмерной полилинии, которая всегда имеет цветовой номер DXF FromLayer (256).
    /// </summary>
    [DxfItem(DxfEntityType.Polyline), SubclassMarker("AcDb3dPolyline")]
    public sealed class Polyline3D : Entity, ICompositeEntity, IPolyline, ICollection<IVertex>
    {
        #region Private Fields
        /// <summary>
        /// Vertices are held in insertion order, and enumeration returns them in that order. The
        /// field is readonly, so the reference never changes, but the contents can still be added
        /// to, cleared or removed.
        /// </summary>
        private readonly List<IVertex> _vertices = new List<IVertex>();
        #endregion

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="Polyline3D"/>.
        /// </summary>
        public Polyline3D()
        {
            // The extrusion direction starts as the Z axis, matching the DefaultValue of "0, 0,
            // 1". A polyline created in code therefore carries the same normal as one read with
            // this value absent.
            ExtrusionDirection = new Vector3D(0, 0, 1);
        }

        #region Properties
        /// <summary>
        /// Получает или задает координаты высоты точки 2D полилинии LWPOLYLINE.
        /// </summary>
        /// <value>
        /// Координаты высоты точки 2D полилинии LWPOLYLINE.
        /// </value>
        [DxfMember(10, 20, 30)]
        public Point3D Elevation { get; set; }

        /// <summary>
        /// Получает или задает толщину 2D-полилинии.
        /// </summary>
        /// <value>
        /// Толщина 2D-полилинии.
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
        /// Получает или задает ширину начала 2D-полилинии.
        /// </summary>
        /// <value>
        /// Ширину начала 2D-полилинии.
        /// </value>
        [DefaultValue(0.0)]
        [DxfMember(40)]
        public double StartWidth { get; set; }

        /// <summary>
        /// Получает или задает ширину конца 2D полилинии LWPOLYLINE.
        /// </summary>
        /// <value>
        /// Ширину конца 2D полилинии LWPOLYLINE.
        /// </value>
        [DefaultValue(0.0)]
        [DxfMember(41)]
        public double EndWidth { get; set; }

        /// <summary>
        /// Получает или устанавливает особые значения для POLYLINE_POLYFACE.
        /// </summary>
        /// <value>
        /// Особые значения для POLYLINE_POLYFACE.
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
        /// Получает или устанавливает компонент X направления выдавливания двумерной полилинии.
        /// </summary>
        /// <value>
        /// Компонент X направления выдавливания двумерной полилинии.
        /// </value>
        [DefaultValue(typeof(Vector3D), "0, 0, 1")]
        [DxfMember(210, 220, 230)]
        public Vector3D ExtrusionDirection { get; set; }
        #endregion

        #region ICollection Members
        /// <summary>
        /// Получает число элементов, содержащихся в ICollection{T}.
        /// </summary>
        /// <returns>
        /// Число элементов, содержащихся в экземпляре ICollection{T}.
        /// </returns>
        public int Count { get { return _vertices.Count; } }

        /// <summary>
        /// Получает значение, указывающее на то, доступен ли объект только для чтения.
        /// </summary>
        /// <returns>
        /// Значение true, если объект ICollection доступен только для чтения, в противоположном случает — false.
        /// </returns>
        public bool IsReadOnly { get { return ((ICollection<IVertex>)_vertices).IsReadOnly; } }

        /// <summary>
        /// Добавляет в коллекцию указанный объект.
        /// </summary>
        /// <param name="entity">Добавляемый объект.</param>
        /// <returns>Возвращает true, если объект был добавлен в коллекцию, и false в противном случае.</returns>
        public bool Add(Entity entity)
        {
            // Lets a generic reader hand over any entity. Only IVertex implementations are
            // accepted as vertices.
            var item = entity as IVertex;
            // A null entity, or one that is not a vertex, returns false and leaves the polyline
            // untouched. Rejected entities such as the closing SEQEND are left for the caller to
            // handle.
            if (item != null)
            {
                // Both Add overloads end up in the same append, so vertex order matches the order
                // of the calls.
                Add(item);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Добавляет элемент в ICollection{T}.
        /// </summary>
        /// <param name="item">
        /// Добавляемый элемент.
        /// </param>
        public void Add(IVertex item)
        {
            // No check is made for null or for duplicates. A repeated vertex is stored and
            // enumerated again.
            _vertices.Add(item);
        }

        /// <summary>
        /// Удаляет все элементы из ICollection{T}.
        /// </summary>
        public void Clear()
        {
            // Only the vertices are removed. SequenceEnd and the header counts are kept as they
            // were.
            _vertices.Clear();
        }

        /// <summary>
        /// Определяет содержится ли определенное значение в ICollection{T}.
        /// </summary>
        /// <returns>
        /// Значение true, если элемент <paramref name="item"/> найден в ICollection{T}, в противном случае — значение false.
        /// </returns>
        /// <param name="item">
        /// Объект, который необходимо найти в ICollection{T}.
        /// </param>
        public bool Contains(IVertex item)
        {
            // The match follows the vertex's Equals, which is instance identity unless the vertex
            // type overrides it.
            return _vertices.Contains(item);
        }

        /// <summary>
        /// Копирует элементы ICollection{T} в массив, начиная с указанного индекса массива.
        /// </summary>
        /// <param name="array">Массив, предназначенный для копирования. Массив должен иметь нумерацию с нуля.
        ///                 </param><param name="arrayIndex">Индекс отсчета, начиная с которого будет производиться копирование.
        ///                 </param>
        public void CopyTo(IVertex[] array, int arrayIndex)
        {
            // Throws if the array is null, if arrayIndex is negative, or if there is not enough
            // room for all vertices.
            _vertices.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Удаляет первый вхождения определенного объекта из ICollection{T}.
        /// </summary>
        /// <returns>
        /// Значение true, если элемент <paramref name="item"/> успешно удален из ICollection{T}, в противном случае — значение false. Этот метод также возвращает значение false, если элемент item не найден в исходном ICollection{T}.
        /// </returns>
        /// <param name="item">
        /// Объект, который необходимо удалить из ICollection{T}.
        /// </param>
        public bool Remove(IVertex item)
        {
            // Only the first matching vertex is removed, and any duplicates remain.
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
            // The enumerator fails on its next step if the vertex list changes while it is in use.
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
            // The non-generic path forwards to the typed enumerator, so it gives the same order.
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
