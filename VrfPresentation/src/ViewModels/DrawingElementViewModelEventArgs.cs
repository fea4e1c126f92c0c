/*
 * Carries one DrawingElementViewModel as event data; the constructor stores it unchecked, so it
 * may be null, and it stays read-only afterwards.
 */
using System;

namespace Vrf.Presentation.ViewModels
{
  public sealed class DrawingElementViewModelEventArgs : EventArgs {
    private readonly DrawingElementViewModel _viewModel;

    public DrawingElementViewModelEventArgs(DrawingElementViewModel viewModel) {
      _viewModel = viewModel;
    }

    public DrawingElementViewModel ViewModel 
      { 
      get 
        {
        return _viewModel;
        }
      }
    }
  }
