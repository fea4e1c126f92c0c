/*
 * Groups indoor unit view models and mirrors each membership and master change into a
 * WireGroupModel built on the project's model. Add and Remove keep three things in step: the
 * observable item list, each item's WireGroup back-reference, and the model's item list. Callers
 * see items only through a read-only wrapper, so membership changes must go through Add and
 * Remove.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels
{
  public sealed class WireGroup : ViewModel {
    private readonly ProjectViewModel _project;
    private readonly ObservableCollection<IIndoorViewModel> _items;
    private readonly ReadOnlyObservableCollection<IIndoorViewModel> _readOnlyItems;
    private readonly WireGroupModel _model;
    private IIndoorViewModel _master;

    public WireGroup(ProjectViewModel project) {
      _project = project;
      _items = new System.Collections.ObjectModel.ObservableCollection<IIndoorViewModel>();
      // The wrapper reflects the live list, so observers of Items see every Add and Remove.
      _readOnlyItems = new ReadOnlyObservableCollection<IIndoorViewModel>(_items);
      _model = new WireGroupModel(project.Model);
    }

    public ProjectViewModel Project 
      {
      get
        {
        return _project;
        }
      }

    public WireGroupModel Model 
      {
      get
        {
        return _model;
        }
      }

    public void Add(IIndoorViewModel item) {
      // Null is ignored, and an item already present is not added again, so the model list gets no
      // duplicate either.
      if (item == null)
        return;

      if (!_items.Contains(item))
        {
        _items.Add(item);
        item.WireGroup = this;
        _model.Items.Add(item.Model);
        }
      }

    public ReadOnlyObservableCollection<IIndoorViewModel> Items
      {
      get
        {
        return _readOnlyItems;
        }
      }

    /// <summary>
    /// Stored only on the model; the view model keeps no copy and raises no change notification for
    /// it.
    /// </summary>
    public Int32 Id 
      {
      get
        {
        return _model.Id;
        }
      set
        {
        _model.Id = value;
        }
      }

    public IIndoorViewModel Master 
      {
      get
        {
        return _master;
        }
      set
        {
        if (!Object.ReferenceEquals(_master, value))
          {
          _master = value;
          // Clearing the master clears the model's master too; the setter does not check that the
          // new master is in Items.
          _model.Master = _master == null ? null : _master.Model;
          NotifyPropertyChanged("Master");
          }
        }
      }

    public Int32 Count 
      { 
      get
        {
        return _items.Count;
        }
      }

    public Boolean IsMaster(IIndoorViewModel item) {
      return ReferenceEquals(item, _master);
      }

    public void Remove(IIndoorViewModel item) {
      // Only an item that was in the list loses its back-reference and model entry; unknown or
      // null items change nothing.
      if (_items.Remove(item))
        {
        item.WireGroup = null;
        _model.Items.Remove(item.Model);
        }
      }

    public List<SystemViewModelBase> GetInvolvedSystems() {
      // Each item is cast to IUnitViewModel, which throws if an item lacks that interface;
      // Distinct drops repeated systems, keeping the order in which they first appear.
      return Items
        .Select(i => ((IUnitViewModel)i).System)
        .Distinct()
        .ToList();
      }
    }
  }
