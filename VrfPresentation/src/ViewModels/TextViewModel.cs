/*
 * Holds a text label on a drawing with its font, colour and position, and raises a property-change
 * notification only when a value actually changes. Setting Location is turned into a relative
 * offset and sent through Move, so absolute and relative moves share one update and notification
 * path. Removal is recorded through the owning system's action manager inside a transaction rather
 * than done directly.
 */
using System;
using System.Drawing;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Actions;

namespace Vrf.Presentation.ViewModels
{
  public sealed class TextViewModel : DrawingElementViewModel, IMovable, IMountingViewModel {
    private String _text;
    private Font _font;
    private Point2D _location;
    private Color _color;

    public TextViewModel() {
      // Default font is Arial 8; Text starts null and Color starts as Color.Empty.
      _font = new Font("Arial", 8);
    }

    public Font Font 
      {
      get
        {
        return _font;
        }
      set
        {
        // Compares by reference, so assigning an equal but distinct Font object still replaces it
        // and notifies.
        if (!Object.ReferenceEquals(_font, value))
          {
          _font = value;
          NotifyPropertyChanged("Font");
          }
        }
      }

    public String Text
      {
      get
        {
        return _text;
        }
      set
        {
        if (_text != value)
          {
          _text = value;
          NotifyPropertyChanged("Text");
          }
        }
      }

    public Color Color 
      {
      get
        {
        return _color;
        }
      set
        {
        if (_color != value)
          {
          _color = value;
          NotifyPropertyChanged("Color");
          }
        }
      }

    public Point2D Location
      {
      get
        {
        return _location;
        }
      set
        {
        if (!MathUtils.Equals(_location, value))
          {
          // Converts the absolute target into an offset: moving from (10,5) to (12,9) gives delta
          // (2,4), which Move adds back to land on the target.
          Size2D delta = new Size2D(value.X - _location.X, value.Y - _location.Y);
          Move(delta);
          }
        }
      }

    #region IMountingViewModel Members

    Mounting.SystemViewModel.SystemPart IMountingViewModel.SystemPart
      {
      get
        {
        // The cast goes through Object so it compiles; it throws at run time if the container is
        // not a SystemPart.
        return (Mounting.SystemViewModel.SystemPart)(Object)ViewModelContainer;
        }
      }

    #endregion

    public void Move(Size2D offset) {
      _location = MathExtensions.Add(_location, offset);
      NotifyPropertyChanged("Location");
    }

    public override void Remove() {
      using (ActionManager.Transaction transaction = ViewModelContainer.System.ActionManager.CreateTransaction()) {
        // Commit is reached only if recording the removal does not throw.
        ViewModelContainer.System.RecordRemoveDrawingElementViewModelAction(ViewModelContainer, this);
        transaction.Commit();
      }
    }
    }
  }
