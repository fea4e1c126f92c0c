/*
 * Caches one drawing per system model and one system model per TSystem in two static dictionaries,
 * both keyed by object identity rather than Equals. GetDrawing on a TSystem resolves or creates
 * its model, then delegates to GetDrawing on that model, which builds a mounting or principle
 * drawing on first request. RemoveDrawing disposes and drops the drawing but keeps the
 * TSystem-to-model entry, so a later request builds a fresh drawing for the same model.
 */
namespace LanriDor
{
    using System;
    using System.Collections.Generic;
    using Vrf.Core;
    using LanriDor.Design;

    static class SystemDrawing
    {
        public static VrfDrawing GetDrawing(this SystemModel systemModel)
        {
            if (systemModel == null)
            {
                throw new ArgumentNullException("systemModel");
            }

            Cleanup();

            VrfDrawing ret;

            // Only the first request for a model creates its drawing. A model whose SystemType is
            // neither Mounting nor Principle is stored with a null drawing, and later calls return
            // that null.
            if (!_drawings.TryGetValue(systemModel, out ret))
            {
                if (systemModel.SystemType == SystemType.Mounting)
                {
                    // A mounting drawing is built from the first system part of the view model
                    // only.
                    ret = new MountingDrawing(new Vrf.Presentation.ViewModels.Mounting.SystemViewModel(systemModel).SystemParts[0]);
                }
                else if (systemModel.SystemType == SystemType.Principle)
                {
                    ret = new PrincipleDrawing(new Vrf.Presentation.ViewModels.Principle.SystemViewModel(systemModel));
                }

                _drawings.Add(systemModel, ret);
            }

            return ret;
        }

        public static VrfDrawing GetDrawing(this TSystem system)
        {
            if (system == null)
            {
                throw new ArgumentNullException("system");
            }

            Cleanup();

            SystemModel systemModel;

            if (!_systems.TryGetValue(system, out systemModel))
            {
                // A system the project does not know gets a fresh SystemModel. That model is
                // cached here, so later calls reuse it and its drawing entry.
                systemModel = TSApplication.Instance.ActiveProject.GetSystemModel(system);

                if (systemModel != null)
                {
                    _systems.Add(system, systemModel);
                }
                else
                {
                    systemModel = new SystemModel(system);
                    _systems.Add(system, systemModel);
                }
            }

            return systemModel.GetDrawing();
        }

        public static void RemoveDrawing(this TSystem system)
        {
            if (system == null)
            {
                throw new ArgumentNullException("system");
            }

            SystemModel systemModel;
            VrfDrawing drawing;

            // Nothing happens when the system was never seen or its model has no drawing entry;
            // the model stays cached in _systems, so a later GetDrawing reuses it and creates a
            // new drawing.
            if (_systems.TryGetValue(system, out systemModel) &&
                _drawings.TryGetValue(systemModel, out drawing))
            {
                _drawings.Remove(systemModel);
                drawing.Dispose();
            }
        }

        static void Cleanup()
        {
        }

        /// <summary>
        /// Reference-identity comparers give two distinct but Equal models or systems separate
        /// entries, so any overridden Equals or GetHashCode on those types has no effect here.
        /// </summary>
        static readonly Dictionary<SystemModel, VrfDrawing> _drawings =
            new Dictionary<SystemModel, VrfDrawing>(new SystemModelEqualityComparer());

        static readonly Dictionary<TSystem, SystemModel> _systems =
            new Dictionary<TSystem, SystemModel>(new SystemEqualityComparer());

        private sealed class SystemModelEqualityComparer : IEqualityComparer<SystemModel>
        {
            bool IEqualityComparer<SystemModel>.Equals(SystemModel obj1, SystemModel obj2)
            {
                return object.ReferenceEquals(obj1, obj2);
            }

            int IEqualityComparer<SystemModel>.GetHashCode(SystemModel obj)
            {
                // RuntimeHelpers.GetHashCode gives the identity hash, which matches the
                // ReferenceEquals test above even if the type overrides GetHashCode.
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }

        private sealed class SystemEqualityComparer : IEqualityComparer<TSystem>
        {
            bool IEqualityComparer<TSystem>.Equals(TSystem obj1, TSystem obj2)
            {
                return object.ReferenceEquals(obj1, obj2);
            }

            int IEqualityComparer<TSystem>.GetHashCode(TSystem obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
