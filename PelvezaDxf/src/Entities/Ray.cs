using Vrf.Dxf.Sections;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// Представляет объет луча.
    /// </summary>
    [DxfItem("RAY"), SubclassMarker("AcDbRay")]
    public sealed class Ray : Entity
    {
        #region Properties
        /// <summary>
        /// Получает или задает точку учала.
        /// </summary>
        /// <value>
        /// Точка учала.
        /// </value>
        [DxfMember(10, 20, 30)]
        public Point3D Start { get; set; }

        /// <summary>
        /// Получает или задает вектор направления луча.
        /// </summary>
        /// <value>
        /// Вектор направления луча.
        /// </value>
        [DxfMember(11, 21, 31)]
        public Point3D End { get; set; }
        #endregion
    }
}
