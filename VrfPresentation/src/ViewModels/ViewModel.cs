/*
 * Base for view models, giving each a property bag created on first access and hidden from
 * property grids by Browsable(false).
 */
using System.ComponentModel;

namespace Vrf.Presentation.ViewModels
{
  public abstract class ViewModel : CustomTypeDescriptorObject {
    private PropertyBag _properties;

    [Browsable(false)]
    public PropertyBag Properties
      {
      get
        {
        return _properties ?? (_properties = new PropertyBag());
        }
      }
    }
  }
