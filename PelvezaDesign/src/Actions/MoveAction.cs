using Vrf.Actions;

namespace Vrf.Design.Actions
{
    /// <summary>
    /// Представляет класс, определяющий действие по перемещению графического объекта.
    /// </summary>
    /// <remarks>
    /// Класс является наследником <see cref="ActionBase"/>. Класс позволяет отменить последнее 
    /// действие, заключающиеся в перемещении визуала.
    /// </remarks>
    public sealed class MoveAction : DrawingAction
    {
        /// <summary>
        /// The offset is total and grows as merged steps are added.
        /// </summary>
        private readonly IMovable _movable;
        private Size2D _offset;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="MoveAction"/>.
        /// </summary>
        /// <param name="drawing">
        /// Чертеж, для которого инициализируется новый экземпляр класса <see cref="MoveAction"/>.
        /// </param>
        /// <param name="movable">
        /// Объект, имеющий операции позиционирования.
        /// </param>
        /// <param name="offset">
        /// Смещение, на которое необходимо переместить указанный визуал.
        /// </param>
        public MoveAction(Drawing drawing, IMovable movable, Size2D offset) :
            base(drawing)
        {
            _movable = movable;
            _offset = offset;
        }

        public override bool Merge(IAction nextAction)
        {
            var otherAction = nextAction as MoveAction;

            if (otherAction != null && ReferenceEquals(Drawing, otherAction.Drawing) &&
                ReferenceEquals(_movable, otherAction._movable))
            {
                // The next action is never executed on its own once merged, so its offset is
                // applied here. Then it is added to the total, so undo reverses the sum. For (3,0)
                // then (2,1), undo moves by (-5,-1).
                _movable.Move(otherAction._offset);
                _offset += otherAction._offset;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Осуществляет метод действия.
        /// </summary>
        protected override void DoCore()
        {
            _movable.Move(_offset);
        }

        /// <summary>
        /// Осуществляет метод возвращения действия.
        /// </summary>
        protected override void UndoCore()
        {
            // Moves back by the negated total offset.
            _movable.Move(Size2D.Empty - _offset);
        }
    }
}
