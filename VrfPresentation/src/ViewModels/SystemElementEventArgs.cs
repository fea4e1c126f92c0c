/*
 * Event data holding one SystemElementViewModel, set once in the constructor and read-only to
 * outside code.
 */
using System;

namespace Vrf.Presentation.ViewModels
{
  public class SystemElementEventArgs : EventArgs {
    public SystemElementEventArgs(SystemElementViewModel systemElement) {
      SystemElement = systemElement;
    }

    public SystemElementViewModel SystemElement { get; private set; }
  }
}
