/*
 * Defines a VRF unit model with an abstract elevation, a default 1 by 1 size on the coordination
 * diagram, and a connection point at its centre. It caps connections at one pipe and two control
 * wires. UnitModel adds nothing to VrfItemModel.
 */
using System;

namespace Vrf.Core {
    public abstract class VrfUnitModel : UnitModel {

        /// <summary>
        /// 安装高度
        /// </summary>
        public abstract double Elevation{get;set;}

        /// <summary>
        /// 协调图上的大小
        /// </summary>
        public virtual double Width {
            get {
                return 1;
            }
        }

        /// <summary>
        /// 协调图上的大小
        /// </summary>
        public virtual double Depth {
            get {
                return 1;
            }
        }

        /// <summary>
        /// The connection point is the centre of the footprint, so the default Width of 1 gives
        /// 0.5, and overriding Width moves it.
        /// </summary>
        public virtual double ConnectionX {
            get {
                return this.Width / 2;
            }
        }

        public virtual double ConnectionY {
            get {
                return this.Depth / 2;
            }
        }

        public virtual string ModelName {
            get {
                return string.Empty;
            }
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// This unit accepts a single pipe connection.
        /// </summary>
        protected override int MaxPipeConnections {
            get {
                return 1;
            }
        }

        /// <summary>
        /// Up to two control wires may connect to this unit.
        /// </summary>
        protected override int MaxControlWireConnections {
            get {
                return 2;
            }
        }
    }

    public class UnitModel : VrfItemModel {

    }

}
