/*
 * Contracts for design tools and tool commands. A tool handles input, can be paused or exclusive,
 * hit-tests and renders against a viewport, and its key handlers return a bool. It has Activate,
 * Activated and Deactivate hooks. A command has an integer key and runs against an ActionManager.
 */
using System.Drawing;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;

namespace LanriDor.Design.Tools
{
    public interface ITool : IInputHandler
    {
        bool IsPaused { get; set; }
        bool IsExclusive { get; }
        bool HitTest(Point2D location, IViewport viewport);
        void Render(Graphics g, IViewport viewport);
        bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport);
        bool KeyUp(KeyEventArgs keyEventArgs, IViewport viewport);
        void Activate();
        void Activated();
        void Deactivate();
    }

    public interface IToolCommand
    {
        int Key { get; }
        void Execute(Vrf.Actions.ActionManager actionManager);
    }
}
