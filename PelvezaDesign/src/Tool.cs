using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Vrf.Actions;
using Vrf.Design.Actions;
using Vrf.Design.Snaps;

namespace Vrf.Design
{
    /// <summary>
    /// Представляет класс, определяющий базовую функциональность для типа <see cref="ITool{TVisual}"/> 
    /// и предоставляющий его реализацию.
    /// </summary>
    public abstract class Tool<TVisual> : Drawing.DrawingObject, ITool<TVisual>
        where TVisual : Visual
    {
        private readonly Drawing.Layer _layer;
        /// <summary>
        /// The last mouse position in world coordinates during a press or drag. Each move measures
        /// its offset from this point.
        /// </summary>
        private Point2D _worldMouseDownPoint = Point2D.Empty;

        /// <summary>
        /// Created lazily on first access through ControlPoints.
        /// </summary>
        private IList<ControlPoint> _controlPoints;
        private ControlPoint _selectedControlPoint;
        /// <summary>
        /// True from a press until the first move that is handled. It decides whether the next
        /// MoveAction starts a new undo entry.
        /// </summary>
        private bool _firstMove;

        #region Constructors and Destructor

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="Tool{TVisual}"/>.
        /// </summary>
        /// <param name="drawing">
        /// Чертеж, для которого инициализируется новый экземпляр класса <see cref="Tool{TVisual}"/>.
        /// </param>
        /// <param name="layer">
        /// Слой визуала, с которым работает инициализируемый инструмент.
        /// </param>
        protected Tool(Drawing drawing, Drawing.Layer layer)
            : this(drawing, layer, null)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="Tool{TVisual}"/>.
        /// </summary>
        /// <param name="drawing">
        /// Чертеж, для которого инициализируется новый экземпляр класса <see cref="Tool{TVisual}"/>.
        /// </param>
        /// <param name="target">
        /// Визуал, который обрабатывается инструментом.
        /// </param>
        protected Tool(Drawing drawing, TVisual target)
            : this(drawing, target.Layer, target)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="Tool{TVisual}"/>.
        /// </summary>
        /// <param name="drawing">
        /// Чертеж, для которого инициализируется новый экземпляр класса <see cref="Tool{TVisual}"/>.
        /// </param>
        /// <param name="layer">
        /// Слой визуала, с которым работает инициализируемый инструмент.
        /// </param>
        /// <param name="target">
        /// Визуал, который обрабатывается инструментом.
        /// </param>
        protected Tool(Drawing drawing, Drawing.Layer layer, TVisual target)
            : base(drawing)
        {
            _layer = layer;
            // May be null when the tool only has a layer. Such a tool hit-tests control points
            // only.
            Target = target;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Возвращает визуал, который обрабатывается инструментом.
        /// </summary>
        /// <returns>
        /// Визуал, который обрабатывается инструментом.
        /// </returns>
        public TVisual Target { get; protected set; }

        /// <summary>
        /// Возвращает признак исключительного владения вводом данных пользователя.
        /// </summary>
        /// <returns>
        ///   <c>true</c>, если инструмент является единственным обработчиком событий ввода; иначе, <c>false</c>
        /// </returns>
        public bool IsExclusive { get; protected set; }

        #endregion

        #region Protected properties

        /// <summary>
        /// Возвращает слой визуала, с которым работает инструмент.
        /// </summary>
        protected Drawing.Layer Layer { get { return _layer; } }
        
        /// <summary>
        /// Возвращает список контрольных точек инструмента.
        /// </summary>
        protected IList<ControlPoint> ControlPoints
        {
            // The list is created on first use, which may be the first render, hit test or
            // AddControlPoint. An override of InitializeControlPoints therefore must not rely on
            // state set later.
            get { return _controlPoints ?? (_controlPoints = InitializeControlPoints()); }
        }
        
        /// <summary>
        /// Возвращает или задает последнюю перемещенную контрольную точку.
        /// </summary>
        protected ControlPoint SelectedControlPoint
        {
            // Setting a new point clears the Selected flag of the previous one, so at most one
            // point is selected.
            get { return _selectedControlPoint; }
            set
            {
                if (_selectedControlPoint != null)
                {
                    _selectedControlPoint.Selected = false;
                }

                _selectedControlPoint = value;

                if (_selectedControlPoint != null)
                {
                    _selectedControlPoint.Selected = true;
                }
            }
        }

        /// <summary>
        /// Указывает, выполняется ли перемещение курсора мыши впервые с момента нажатия кнопки.
        /// </summary>
        protected bool FirstMove { get { return _firstMove; } }

        /// <summary>
        /// Возвращает точку, в которой была нажата левая кнопка мыши.
        /// </summary>
        protected Point2D LeftMouseDownPoint { get; private set; }

        #endregion

        #region Protected methods

        /// <summary>
        /// Goes through ControlPoints, so the list is initialized first if needed.
        /// </summary>
        protected void AddControlPoint(ControlPoint controlPoint)
        {
            ControlPoints.Add(controlPoint);
        }

        protected void RemoveControlPoint(ControlPoint controlPoint)
        {
            ControlPoints.Remove(controlPoint);
        }

        /// <summary>
        /// Инициализирует список контрольных точек инструмента.
        /// </summary>
        /// <returns>
        /// Список инициализированных контрольных точек инструмента.
        /// </returns>
        protected virtual IList<ControlPoint> InitializeControlPoints()
        {
            return new List<ControlPoint>(4);
        }

        /// <summary>
        /// Определяет, попадает ли указанная в мировых координатах точка в одну из зарегистрированных контрольных 
        /// точек.
        /// </summary>
        /// <param name="worldPoint">
        /// Точка в мировых координатах, по которой необходимо выполнить поиск контрольной точки.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой выполняется тестирование.
        /// </param>
        /// <returns>
        /// Первая обнаруженная контрольная точка, в которую попадает заданная точка или <c>null</c>, если такая точка
        /// не была обнаружена.
        /// </returns>
        protected ControlPoint HitTestControlPoint(Point2D worldPoint, IViewport viewport)
        {
            // Points are tested in list order, and the first hit wins when points overlap.
            return ControlPoints.FirstOrDefault(controlPoint => controlPoint.HitTest(worldPoint, viewport));
        }

        #endregion

        #region Overridden methods

        /// <summary>
        /// The tool is hit where one of its control points or its target is hit.
        /// </summary>
        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            return HitTestControlPoint(worldPoint, viewport) != null || Target != null && Target.HitTest(worldPoint, viewport);
        }

        /// <summary>
        /// Отображает содержимое объекта.
        /// </summary>
        /// <param name="g">
        /// Графический контекст, в который выполняется отображение.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой выполняется отображение.
        /// </param>
        protected override void DoRender(Graphics g, IViewport viewport)
        {
            // Control points are drawn in list order, so later ones are painted on top.
            foreach (var controlPoint in ControlPoints)
            {
                controlPoint.Render(g, viewport);
            }
        }

        #endregion

        #region Implementation of ITool

        /// <summary>
        /// Вызывается при нажатии кнопки мыши.
        /// </summary>
        /// <param name="mouseArgs">
        /// Данные о нажатии кнопки мыши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло нажатие кнопки мыши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        public virtual bool MouseDown(MouseArgs mouseArgs, IViewport viewport)
        {
            if (mouseArgs.Button == MouseButtons.Left)
            {
                // Only the left button updates this point. A middle press leaves the previous
                // value.
                LeftMouseDownPoint = mouseArgs.Location;
            }

            // Both the left and the middle button start a possible drag, but MouseMove acts only
            // while the left button is held.
            if (mouseArgs.Button == MouseButtons.Left || mouseArgs.Button == MouseButtons.Middle)
            {
                _firstMove = true;
                _worldMouseDownPoint = mouseArgs.Location;

                // The hit test runs before the refresh, so the newly selected point is drawn
                // highlighted.
                SelectedControlPoint = HitTestControlPoint(_worldMouseDownPoint, viewport);
                
                Drawing.Refresh();

                // The press is claimed when it hits a control point or the target itself.
                // Otherwise it returns false, so other handlers can still receive it.
                if (SelectedControlPoint != null || Target != null && Target.HitTest(_worldMouseDownPoint, viewport))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Вызывается при отпускании кнопки мыши.
        /// </summary>
        /// <param name="mouseArgs">
        /// Данные об отпускании кнопки мыши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло отпускании кнопки мыши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        public virtual bool MouseUp(MouseArgs mouseArgs, IViewport viewport)
        {
            // Ending the drag resets the state so the next press starts a fresh undo entry. It
            // returns false so others still see the release.
            SelectedControlPoint = null;
            _firstMove = true;

            return false;
        }

        /// <summary>
        /// Вызывается при щелчке кнопки мыши.
        /// </summary>
        /// <param name="mouseArgs">
        /// Данные о щелчке кнопки мыши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло нажатие кнопки мыши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        public virtual bool MouseClick(MouseArgs mouseArgs, IViewport viewport)
        {
            return false;
        }

        /// <summary>
        /// Вызывается при двойном щелчке кнопки мыши.
        /// </summary>
        /// <param name="mouseArgs">
        /// Данные о нажатии кнопки мыши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло нажатие кнопки мыши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        public virtual bool MouseDoubleClick(MouseArgs mouseArgs, IViewport viewport)
        {
            return false;
        }

        /// <summary>
        /// Вызывается при перемещении курсора мыши.
        /// </summary>
        /// <param name="mouseArgs">
        /// Данные о перемещении курсора мыши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло перемещения курсора мыши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        public virtual bool MouseMove(MouseArgs mouseArgs, IViewport viewport)
        {
            // This is a bitwise test, so the move counts while the left button is held together
            // with other buttons.
            if ((mouseArgs.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The previous position is kept to compute this step's offset. The field is then
                // moved to the new position.
                var prevWorldMouseDownPoint = _worldMouseDownPoint;

                _worldMouseDownPoint = mouseArgs.Location;

                if (SelectedControlPoint != null)
                {
                    // The control point is set to the raw cursor position, and its callback
                    // receives the old and new location.
                    SelectedControlPoint.Location = _worldMouseDownPoint;

                    _firstMove = false;
                    Drawing.Refresh();

                    return true;
                }
                else if (Move(ref _worldMouseDownPoint, prevWorldMouseDownPoint))
                {
                    Drawing.Refresh();
                    // This is cleared only after Move has recorded its action. That keeps the
                    // first step of a drag unmergeable and the later steps mergeable.
                    _firstMove = false;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Вызывается при нажатии клавиши на клавиатуре.
        /// </summary>
        /// <param name="keyEventArgs">
        /// Данные о нажатии клавиши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло нажатие клавиши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        public virtual bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            return false;
        }

        /// <summary>
        /// Вызывается при отпускании клавиши на клавиатуре.
        /// </summary>
        /// <param name="keyEventArgs">
        /// Данные об отпускании клавиши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло отпускании клавиши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        public virtual bool KeyUp(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            return false;
        }

        /// <summary>
        /// Вызывается при активации инструмента.
        /// </summary>
        public virtual void Activate()
        {
        }

        /// <summary>
        /// Вызывается при деактивации инструмента.
        /// </summary>
        public virtual void Deactivate()
        {
        }

        /// <summary>
        /// Records one MoveAction for the step between the two points. It returns false when the
        /// target is not IMovable or the point did not change.
        /// </summary>
        protected virtual bool Move(ref Point2D worldMouseDownPoint, Point2D prevWorldMouseDownPoint)
        {
            var movableTarget = Target as IMovable;

            if (movableTarget != null && !MathUtils.Equals(worldMouseDownPoint, prevWorldMouseDownPoint))
            {
                var worldOffset = new Size2D(
                    worldMouseDownPoint.X - prevWorldMouseDownPoint.X,
                    worldMouseDownPoint.Y - prevWorldMouseDownPoint.Y);

                // The first step of a drag starts a new undo entry. Later steps merge into it, so
                // a whole drag undoes at once. For steps of (3,0) then (2,1), one undo reverses
                // (5,1).
                var moveAction = new MoveAction(Drawing, movableTarget, worldOffset) { Mergeable = !_firstMove };

                Drawing.ActionManager.RecordAction(moveAction);

                return true;
            }

            return false;
        }

        protected SnapPoint GetSnapPoint(Point2D worldPoint, double snapDistance,
            Func<IEnumerable<ObjectSnapPoint>, IEnumerable<ObjectSnapPoint>> snapPointSelector = null, bool pin = false)
        {
            return Drawing.GetSnapPoint(worldPoint, snapDistance, snapPointSelector, pin);
        }

        #endregion

        #region Nested types

        /// <summary>
        /// A draggable handle that reads its position through a callback and reports changes
        /// through another. It stores no position of its own.
        /// </summary>
        protected class ControlPoint : Drawing.DrawingObject
        {
            protected const double ControlPointRadius = 4;
            
            private readonly Func<Point2D> _getLocation;
            private readonly Action<Point2D, Point2D> _locationChanged;

            public ControlPoint(Drawing drawing, Func<Point2D> getLocation, Action<Point2D, Point2D> locationChanged)
                : base(drawing)
            {
                if (getLocation == null)
                {
                    throw new ArgumentNullException("getLocation");
                }

                if (locationChanged == null)
                {
                    throw new ArgumentNullException("locationChanged");
                }
                
                _getLocation = getLocation;
                _locationChanged = locationChanged;
            }

            public Point2D Location
            {
                get { return _getLocation(); }
                set
                {
                    // The old location is read before the callback runs, so the callback gets both
                    // the old and the new value.
                    var oldValue = Location;
                    _locationChanged(oldValue, value);
                }
            }

            public bool Selected { get; internal set; }

            public override bool HitTest(Point2D worldPoint, IViewport viewport)
            {
                var dist = MathExtensions.Distance(worldPoint, Location);

                // The radius is in screen pixels and is converted to world units. The hit area
                // therefore stays 4 pixels at any zoom.
                return dist <= viewport.ToWorld(ControlPointRadius);
            }

            protected override void DoRender(Graphics g, IViewport viewport)
            {
                Point2D point = Location;

                // A wide black ring is drawn first, then a thin white ring over it, so the handle
                // shows on both light and dark backgrounds.
                using (Pen drawingPen = new Pen(Color.Black, 3f))
                {
                    viewport.DrawFixedCircle(g, drawingPen, point, ControlPointRadius);
                    drawingPen.Color = Color.White;
                    drawingPen.Width = 1f;
                    viewport.DrawFixedCircle(g, drawingPen, point, ControlPointRadius);
                }
            }
        }

        /// <summary>
        /// A command bound to an integer key that runs against the action manager.
        /// </summary>
        public abstract class ToolCommand : IToolCommand
        {
            private readonly int _key;

            protected ToolCommand(int key)
            {
                _key = key;
            }

            public int Key { get { return _key; } }
            public abstract void Execute(ActionManager actionManager);
        }

        protected sealed class DelegateToolCommand : ToolCommand
        {
            private readonly Action<ActionManager> _action;

            public DelegateToolCommand(int key, Action<ActionManager> action)
                : base(key)
            {
                if (action == null)
                {
                    throw new ArgumentNullException("action");
                }

                _action = action;
            }

            public override void Execute(ActionManager actionManager)
            {
                _action(actionManager);
            }
        }

        protected sealed class ActionToolCommand : ToolCommand
        {
            private readonly IAction _action;

            public ActionToolCommand(int key, IAction action)
                : base(key)
            {
                if (action == null)
                {
                    throw new ArgumentNullException("action");
                }

                _action = action;
            }

            public override void Execute(ActionManager actionManager)
            {
                actionManager.RecordAction(_action);
            }
        }

        protected sealed class TransactionToolCommand : ToolCommand
        {
            /// <summary>
            /// Each inner array is recorded in its own transaction. The outer sequence is
            /// enumerated again on each Execute.
            /// </summary>
            private readonly IEnumerable<IAction[]> _actions;

            public TransactionToolCommand(int key, IEnumerable<IAction[]> actions)
                : base(key)
            {
                if (actions == null)
                {
                    throw new ArgumentNullException("actions");
                }

                _actions = actions;
            }

            public override void Execute(ActionManager actionManager)
            {
                foreach (IAction[] arr in _actions)
                {
                    // Disposing the transaction closes it before the next array starts.
                    using (actionManager.CreateTransaction())
                    {
                        foreach (IAction action in arr)
                        {
                            actionManager.RecordAction(action);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
