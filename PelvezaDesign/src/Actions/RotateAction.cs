using Vrf.Actions;

namespace Vrf.Design.Actions
{
    /// <summary>
    /// Представляет класс, определяющий действие по повороту объекта.
    /// </summary>
    /// <remarks>
    /// Класс является наследником <see cref="ActionBase"/>. Класс позволяет отменить последнее 
    /// действие заключающиеся в повороте объекта.
    /// </remarks>
    public sealed class RotateAction : DrawingAction
    {
        private readonly IRotatable _rotatable;
        /// <summary>
        /// The total angle grows as merged rotations are added.
        /// </summary>
        private double _angle;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="RotateAction"/>.
        /// </summary>
        /// <param name="drawing">
        /// Чертеж, для которого инициализируется новый экземпляр класса <see cref="RotateAction"/>.
        /// </param>
        /// <param name="rotatable">
        /// Поворачиваемый объект.
        /// </param>
        /// <param name="angle">
        /// Угол на который необходимо повернуть объект.
        /// </param>
        public RotateAction(Drawing drawing, IRotatable rotatable, double angle) :
            base(drawing)
        {
            _rotatable = rotatable;
            _angle = angle;
        }

        public override bool Merge(IAction nextAction)
        {
            var otherAction = nextAction as RotateAction;

            if (otherAction != null && ReferenceEquals(Drawing, otherAction.Drawing) &&
                ReferenceEquals(_rotatable, otherAction._rotatable))
            {
                // The merged action is never executed on its own, so its angle is applied here and
                // added to the total. After 10 and 5, undo rotates by -15.
                _rotatable.Rotate(otherAction._angle);
                _angle += otherAction._angle;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Осуществляет метод действия.
        /// </summary>
        protected override void DoCore()
        {
            _rotatable.Rotate(_angle);
        }

        /// <summary>
        /// Осуществляет метод возвращения действия.
        /// </summary>
        protected override void UndoCore()
        {
            // Undo rotates by the negated total about the object's own rotation point.
            _rotatable.Rotate(-_angle);
        }
    }
}
