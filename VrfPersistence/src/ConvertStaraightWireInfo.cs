using System.Collections.Generic;
using System.Drawing;
using Vrf.Core;
using Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Persistence
{
    public class ConvertStaraightWireInfo
    {
        public ControlWireViewModel Communication { get; set; }

        /// <summary>
        ///     Выбранная промежуточная точка, т.е. центр диаметра
        /// </summary>
        public Point IntermidiatePoint { get; set; }

        /// <summary>
        ///     Доступные для выбора промежуточные точки,
        /// </summary>
        public IList<Point> AllAvailableIntermidiatePoints { get; set; }

        /// <summary>
        ///     Точка пересечения, от которой будут отходить два новых провода,
        ///     причем одним концом они будут соединены с текущим и с ней.
        /// </summary>
        public CommunicationPointViewModel IntersectionPoint { get; set; }

        /// <summary>
        /// Точка, в которой соединяются оригинальный Провод 1-2 и Провод кольцо
        /// </summary>
        public Point ConnectionPoint { get; set; }

        /// <summary>
        ///     Связующий провод между устройством и Outdoor
        ///     даже если индор-сайд идет до outdoor
        /// </summary>
        public bool IsIndoorSideConnection
        {
            get { return Communication.State == DirectionState.IndoorSide && Item is OutdoorViewModel; }
        }

        public IList<Point> PathPoints { get; set; }

        public ItemViewModel Item { get; set; }
    }
}
