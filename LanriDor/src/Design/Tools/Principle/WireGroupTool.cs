/*
 * Lets the user edit the wire group of an anchor indoor unit on a principle drawing. The pointer
 * shows a remove cursor over members of the anchor's group and an add cursor over other units.
 * Left clicks and context menu commands add or remove units, or move the anchor. Escape, Return or
 * a click on empty space ends the tool. Add and Remove record group-wire changes in one undoable
 * transaction each and then refresh group routes. Rendering marks every group's members with
 * corner brackets, and the anchor's group in lime.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Principle;
using SystemViewModel = Vrf.Presentation.ViewModels.Principle.SystemViewModel;

namespace LanriDor.Design.Tools.Principle;

#nullable disable
internal sealed class WireGroupTool : VrfTool<Indoor>
{
    /// <summary>
    /// Anchor unit; every add or remove works on this unit's group. Shift-click, the re-anchor menu
    /// command and Remove (when the anchor leaves) all replace it.
    /// </summary>
    private Indoor _indoor;

    public WireGroupTool(VrfDrawing drawing, Indoor target)
      : base(drawing, target)
    {
      this._indoor = target;
    }

    public PrincipleDrawing Drawing => (PrincipleDrawing) base.Drawing;

    public SystemViewModel System => this.Drawing.System;

    /// <summary>
    /// Read through the anchor on every access, so replacing _indoor switches the current group at
    /// once; null while the anchor belongs to no group.
    /// </summary>
    public WireGroup WireGroup => this._indoor.ViewModel.WireGroup;

    public event EventHandler<ToolCommandEventArgs> NeedContextMenu;

    public event EventHandler<CursorEventArgs> NeedChangeCursor;

    /// <summary>
    /// Claims every point, so all mouse input comes to this tool while it is active.
    /// </summary>
    public override bool HitTest(Vrf.Point2D worldPoint, IViewport viewport) => true;

    public override void Activate()
    {
      this.IsExclusive = true;
      base.Activate();
    }

    public override void Deactivate()
    {
      this.IsExclusive = false;
      // Restores the arrow so the add or remove cursor does not outlive the tool.
      this.OnNeedChangeCursor(new CursorEventArgs(Cursors.Arrow));
      base.Deactivate();
    }

    public override bool MouseClick(MouseInputData mouseArgs, IViewport viewport)
    {
      return mouseArgs.Button == MouseButtons.Left ? this.MouseLeftButtonClick(mouseArgs, viewport) : (mouseArgs.Button == MouseButtons.Right ? this.MouseRightButtonClick(mouseArgs, viewport) : base.MouseClick(mouseArgs, viewport));
    }

    public override bool MouseMove(Vrf.Point2D point, IViewport viewport)
    {
      // Takes the first indoor whose HitTest passes, so where units overlap the layer's visual
      // order decides.
      Indoor indoor = this.Drawing.UnitsLayer.Visuals.OfType<Indoor>().FirstOrDefault<Indoor>(visual => visual.HitTest(point, viewport));
      Cursor cursor = Cursors.Arrow;
      if (indoor != null)
      {
        IndoorViewModel viewModel = indoor.ViewModel;
        // A member of the current group, including the anchor, gets the remove cursor; any other
        // unit gets the add cursor; an ungrouped anchor keeps the arrow.
        if (this.WireGroup != null && viewModel.WireGroup == this.WireGroup)
          cursor = TImages.RemoveFromGroupCursor;
        else if (this._indoor != indoor)
          cursor = TImages.AddToGroupCursor;
      }
      this.OnNeedChangeCursor(new CursorEventArgs(cursor));
      // Returns false so the move is not consumed and other handlers still see it.
      return false;
    }

    public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
    {
      // Escape and Return both end the tool the same way an empty left click does.
      if (keyEventArgs.KeyCode == Keys.Escape || keyEventArgs.KeyCode == Keys.Return)
      {
        this.Drawing.ViewModelContainer.ClearSelectedItems();
        this.Drawing.SetTool(null);
        return true;
      }
      return (keyEventArgs.KeyCode & Keys.Shift) == Keys.Shift || base.KeyDown(keyEventArgs, viewport);
    }

    protected override void DoRender(Graphics g, IViewport viewport)
    {
      // Draws every group in the project, but only members whose System is this drawing's system,
      // since other systems' units have no view here.
      foreach (WireGroup wireGroup in this.System.Project.WireGroups)
      {
        Pen pen = wireGroup == this.WireGroup ? Pens.Lime : Pens.Gray;
        foreach (Indoor indoor in wireGroup.Items.Where<IIndoorViewModel>(i => i.System == this.Drawing.System).Select<IIndoorViewModel, Indoor>(item => (Indoor) this.Drawing.GetViewFromViewModel((IndoorViewModel) item)))
          this.RenderItem(g, viewport, pen, indoor);
      }
      // An ungrouped anchor is not in any group's Items, so it is bracketed on its own to stay
      // visible.
      if (this.WireGroup != null)
        return;
      this.RenderItem(g, viewport, Pens.Lime, this._indoor);
    }

    /// <summary>
    /// Grows the unit bounds by twice MinorGridStep, then draws two legs one MinorGridStep long at
    /// each of the four corners, giving bracket marks rather than a full outline.
    /// </summary>
    private void RenderItem(Graphics g, IViewport viewport, Pen pen, Indoor indoor)
    {
      Vrf.Rectangle rectangle = indoor.Bounds;
      rectangle.Inflate(this.Drawing.System.MinorGridStep * 2, this.Drawing.System.MinorGridStep * 2);
      Vrf.Point2D location = rectangle.Location;
      Vrf.Point2D point1 = new Vrf.Point2D(rectangle.Right, rectangle.Bottom);
      Vrf.Point2D point2 = new Vrf.Point2D(rectangle.Right, rectangle.Top);
      Vrf.Point2D point3 = new Vrf.Point2D(rectangle.Left, rectangle.Bottom);
      viewport.DrawLine(g, pen, location, location.Add(this.Drawing.System.MinorGridStep, 0.0));
      viewport.DrawLine(g, pen, location, location.Add(0.0, this.Drawing.System.MinorGridStep));
      viewport.DrawLine(g, pen, point1, point1.Subtract(this.Drawing.System.MinorGridStep, 0.0));
      viewport.DrawLine(g, pen, point1, point1.Subtract(0.0, this.Drawing.System.MinorGridStep));
      viewport.DrawLine(g, pen, point2, point2.Subtract(this.Drawing.System.MinorGridStep, 0.0));
      viewport.DrawLine(g, pen, point2, point2.Add(0.0, this.Drawing.System.MinorGridStep));
      viewport.DrawLine(g, pen, point3, point3.Add(this.Drawing.System.MinorGridStep, 0.0));
      viewport.DrawLine(g, pen, point3, point3.Subtract(0.0, this.Drawing.System.MinorGridStep));
    }

    private bool MouseLeftButtonClick(MouseInputData mouseArgs, IViewport viewport)
    {
      Vrf.Point2D clickPoint = mouseArgs.Location;
      Indoor indoor = this.Drawing.UnitsLayer.Visuals.OfType<Indoor>().FirstOrDefault<Indoor>(visual => visual.HitTest(clickPoint, viewport));
      switch (mouseArgs.Clicks)
      {
        case 1:
          if (indoor != null)
          {
            // Shift-click only moves the anchor, which also changes WireGroup; the model is not
            // edited.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
              this._indoor = indoor;
            else if (this.WireGroup != null && this.WireGroup == indoor.ViewModel.WireGroup)
              this.Remove(indoor.ViewModel);
            else if (this._indoor != indoor)
              this.Add(this.Drawing.ActionManager, this.WireGroup, indoor.ViewModel);
            // Clicking an ungrouped anchor without Shift changes nothing and only repaints.
            this.Drawing.Refresh();
          }
          else
          {
            // A single click on empty space clears the selection and ends the tool.
            this.Drawing.ViewModelContainer.ClearSelectedItems();
            this.Drawing.SetTool(null);
          }
          return true;
        case 2:
          // A double-click on a unit ends the tool; a double-click on empty space is consumed with
          // no effect.
          if (indoor != null)
          {
            this.Drawing.ViewModelContainer.ClearSelectedItems();
            this.Drawing.SetTool(null);
          }
          return true;
        default:
          return false;
      }
    }

    private bool MouseRightButtonClick(MouseInputData mouseArgs, IViewport viewport)
    {
      // Only a single right click can open the menu; other counts fall through unhandled.
      if (mouseArgs.Clicks != 1)
        return false;
      Vrf.Design.Visual visual = this.Drawing.UnitsLayer.VisualFromPoint(mouseArgs.Location, viewport);
      if (visual != null)
      {
        // A right click on a unit that is not an indoor, or on a wire with no unit under it, is
        // consumed without a menu.
        if (!(visual is Indoor))
          return true;
      }
      else if ((this.Drawing.WiresLayer).HitTest(mouseArgs.Location, viewport))
        return true;
      // On empty space the cast gives null, so the menu holds only the exit command.
      IEnumerable<IToolCommand> commands = this.GetCommands(visual as Indoor);
      this.OnNeedContextMenu(new ToolCommandEventArgs(commands));
      this.Drawing.Refresh();
      return true;
    }

    /// <summary>
    /// Lazy iterator, so these checks run when the menu enumerates the commands. The lambdas
    /// capture model and indoor, so each command acts on the unit that was right-clicked.
    /// </summary>
    private IEnumerable<IToolCommand> GetCommands(Indoor indoor)
    {
        if (indoor != null)
        {
            IndoorViewModel model = indoor.ViewModel;
            // Same choice as a left click: a group member can be removed, and another non-anchor
            // unit can become the anchor or be added.
            if (WireGroup != null && WireGroup == model.WireGroup)
            {
                yield return new DelegateToolCommand(275, actionManager => Remove(model));
            }
            else if (!ReferenceEquals(_indoor, indoor))
            {
                // The text id depends on whether the clicked unit already has a group.
                yield return new DelegateToolCommand((model.HasGroup) ? 1013 : 1017, actionManager => _indoor = indoor);
                yield return new DelegateToolCommand(393, actionManager => Add(actionManager, WireGroup, model));
            }
        }
        // The exit command is yielded in every case, always last.
        yield return new DelegateToolCommand(1014, delegate
        {
            Drawing.SetTool(null);
        });
    }

    private void Add(
      ActionManager actionManager,
      WireGroup wireGroup,
      IndoorViewModel indoorViewModel)
    {
      // With no group the anchor is the other end, so anchor and unit form a new two-unit chain.
      // Otherwise the first member with exactly one group wire is used; First throws if no member
      // qualifies.
      IndoorViewModel chainEnd = wireGroup == null ? this._indoor.ViewModel : wireGroup.Items.Cast<IndoorViewModel>().First<IndoorViewModel>(item => item.GetEndPoints(typeof (GroupWireViewModel)).Count<Vrf.Presentation.IEndPoint<ICommunicationViewModel, IItemViewModel>>() == 1);
      GroupWireViewModel communication = new GroupWireViewModel();
      // The new wire gets one point at each unit's group-wire connection before the transaction
      // begins.
      communication.AddPointLast(new CommunicationPointViewModel((Point) indoorViewModel.GroupWireConnection.Location));
      communication.AddPointLast(new CommunicationPointViewModel((Point) chainEnd.GroupWireConnection.Location));
      ProjectViewModel project = this.System.Project;
      using (ActionManager.Transaction transaction = actionManager.CreateTransaction())
      {
        this.System.RecordSuspendCalculationsAction();
        // Recorded HandleMode changes here and at the end are paired with direct assignments, so
        // the manager runs in CompleteDisable while wires change and is back in PartialEnable
        // afterwards.
        project.RecordSetPropertyAction(project.GroupManager, "HandleMode", WireGroupManager.Mode.PartialEnable, null);
        project.GroupManager.HandleMode = WireGroupManager.Mode.CompleteDisable;
        // A unit already in a group is detached first. With one group wire it sits at a chain end
        // and that wire is removed; with two it sits mid-chain and RemoveGroupItem takes it out.
        if (indoorViewModel.HasGroup)
        {
          List<Vrf.Presentation.IEndPoint<ICommunicationViewModel, IItemViewModel>> list = indoorViewModel.GetEndPoints(typeof (GroupWireViewModel)).ToList<Vrf.Presentation.IEndPoint<ICommunicationViewModel, IItemViewModel>>();
          if (list.Count == 1)
            list[0].Communication.Remove();
          else if (list.Count == 2)
            project.GroupManager.RemoveGroupItem(indoorViewModel);
        }
        // RecordActions runs after each structural step: detaching, then connecting each wire end.
        project.GroupManager.RecordActions();
        this.System.RecordAddViewModelAction(communication);
        this.System.RecordConnectAction(chainEnd, communication.EndPoint1);
        project.GroupManager.RecordActions();
        this.System.RecordConnectAction(indoorViewModel, communication.EndPoint2);
        project.GroupManager.RecordActions();
        project.GroupManager.HandleMode = WireGroupManager.Mode.PartialEnable;
        project.RecordSetPropertyAction(project.GroupManager, "HandleMode", WireGroupManager.Mode.CompleteDisable, null);
        // Routes and remote sensors are refreshed for the whole project after the new link.
        project.UpdateAllGroupRoutes();
        project.GroupManager.ValidateRemoteSensorsInProject();
        this.System.RecordResumeCalculationsAction();
        transaction.Commit();
      }
    }

    private void Remove(IndoorViewModel indoorViewModel)
    {
      ProjectViewModel project = this.System.Project;
      WireGroup wireGroup = indoorViewModel.WireGroup;
      // Involved systems are captured before any change, so the route update afterwards still
      // covers systems the unit is leaving.
      List<SystemViewModelBase> systemViewModelBaseList = new List<SystemViewModelBase>();
      if (wireGroup != null)
        systemViewModelBaseList = wireGroup.GetInvolvedSystems();
      // When the anchor itself is removed, another member from the same system becomes the anchor;
      // if none exists, the removed unit stays the anchor.
      if (this._indoor.ViewModel == indoorViewModel)
      {
        IndoorViewModel newAnchor = (IndoorViewModel) this.WireGroup.Items.FirstOrDefault<IIndoorViewModel>(item => item.System == indoorViewModel.System && item != this._indoor.ViewModel);
        if (newAnchor != null)
          this._indoor = (Indoor) this.Drawing.GetViewFromViewModel(newAnchor);
      }
      List<Vrf.Presentation.IEndPoint<ICommunicationViewModel, IItemViewModel>> list = indoorViewModel.GetEndPoints(typeof (GroupWireViewModel)).ToList<Vrf.Presentation.IEndPoint<ICommunicationViewModel, IItemViewModel>>();
      // A single group wire means the unit is at a chain end, and removing that wire detaches it.
      // Any other count, including zero, goes through RemoveGroupItem with calculations suspended.
      if (list.Count == 1)
      {
        using (ActionManager.Transaction transaction = this.Drawing.ActionManager.CreateTransaction())
        {
          list[0].Communication.Remove();
          project.UpdateAllGroupRoutes(systemViewModelBaseList.ToArray());
          project.GroupManager.ValidateRemoteSensorsInProject();
          transaction.Commit();
        }
      }
      else
      {
        using (ActionManager.Transaction transaction = this.Drawing.ActionManager.CreateTransaction())
        {
          this.System.RecordSuspendCalculationsAction();
          project.GroupManager.RemoveGroupItem(indoorViewModel);
          project.GroupManager.RecordActions();
          project.UpdateAllGroupRoutes(systemViewModelBaseList.ToArray());
          project.GroupManager.ValidateRemoteSensorsInProject();
          this.System.RecordResumeCalculationsAction();
          transaction.Commit();
        }
      }
    }

    private void OnNeedContextMenu(ToolCommandEventArgs e)
    {
      // The handler is copied to a local before the null check, so an unsubscribe between the
      // check and the call cannot leave a null delegate.
      EventHandler<ToolCommandEventArgs> needContextMenu = this.NeedContextMenu;
      if (needContextMenu == null)
        return;
      needContextMenu(this, e);
    }

    private void OnNeedChangeCursor(CursorEventArgs e)
    {
      EventHandler<CursorEventArgs> needChangeCursor = this.NeedChangeCursor;
      if (needChangeCursor == null)
        return;
      needChangeCursor(this, e);
    }

    private IEnumerable<Point> GetUnitsOccupiedPoints()
    {
      // Asks the drawing for grid points taken by PrincipleItem objects only.
      return Drawing.GetOccupiedPoints(gridObject => gridObject is PrincipleItem);
    }
}
