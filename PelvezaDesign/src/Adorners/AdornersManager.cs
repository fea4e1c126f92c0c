/*
 * Keeps adorners in static registries nested by drawing, then by owning visual, then by the
 * adorner's Key, with one registry for topmost adorners and one for the rest. Extension methods on
 * Visual add, remove, list and clear an owner's adorners. A drawing-level enumeration yields the
 * topmost adorners whose owner's layer is visible. Adding sets the adorner's Owner and keeps
 * whatever adorner is already stored under the same key. Because the registries are static,
 * entries for a drawing stay until they are removed or ClearAdorners is called for that drawing.
 */
using System;
using System.Collections.Generic;
using Pelveza.Collections;

namespace Vrf.Design.Adorners
{
    public static class AdornersManager
    {
        /// <summary>
        /// Topmost registry: drawing, then owner visual, then adorner key, then adorner.
        /// </summary>
        private static readonly Dictionary<Drawing, Dictionary<Visual, Dictionary<Object, Adorner>>> TopmostAdorners =
            new Dictionary<Drawing, Dictionary<Visual, Dictionary<Object, Adorner>>>();

        /// <summary>
        /// Same nesting, for adorners added with topmost set to false.
        /// </summary>
        private static readonly Dictionary<Drawing, Dictionary<Visual, Dictionary<Object, Adorner>>> VisualAdorners =
            new Dictionary<Drawing, Dictionary<Visual, Dictionary<Object, Adorner>>>();

        /// <summary>
        /// True when the owner has an entry in either registry, even if that entry's inner
        /// dictionary is empty, for example after RemoveAdorner took out its last key.
        /// </summary>
        public static Boolean HasAdorners(this Visual owner)
        {
            if (owner == null) { throw new ArgumentNullException("owner"); }

            // && binds tighter than ||, so each registry is tested as a drawing-then-visual pair.
            return
                TopmostAdorners.ContainsKey(owner.Drawing) &&
                    TopmostAdorners[owner.Drawing].ContainsKey(owner) ||
                VisualAdorners.ContainsKey(owner.Drawing) &&
                    VisualAdorners[owner.Drawing].ContainsKey(owner);
        }

        public static void AddAdorner(this Visual owner, Adorner adorner, Boolean topmost = true)
        {
            if (owner == null) { throw new ArgumentNullException("owner"); }
            if (adorner == null) { throw new ArgumentNullException("adorner"); }

            // Owner is assigned even when the key already exists and the adorner ends up not
            // stored.
            adorner.Owner = owner;
            // Picks the registry from topmost and fetches this owner's key dictionary through
            // GetOrAdd at both levels.
            var adorners = topmost ?
                TopmostAdorners.GetOrAdd(owner.Drawing).GetOrAdd(owner) :
                VisualAdorners.GetOrAdd(owner.Drawing).GetOrAdd(owner);
            // Duplicate keys are ignored. Example: add A under key "x", then B under "x";
            // GetAdorners yields only A, though B.Owner now points at the owner too.
            if (!adorners.ContainsKey(adorner.Key))
            {
                adorners.Add(adorner.Key, adorner);
            }
        }

        public static void RemoveAdorner(this Visual owner, Object key)
        {
            if (owner == null) { throw new ArgumentNullException("owner"); }
            if (key == null) { throw new ArgumentNullException("key"); }

            Dictionary<Visual, Dictionary<Object, Adorner>> visualAdorners;
            Dictionary<Object, Adorner> adorners;
            // The key is removed from both registries because the caller does not say which one
            // holds it; a missing drawing, owner or key is a no-op.
            if (TopmostAdorners.TryGetValue(owner.Drawing, out visualAdorners) &&
                visualAdorners.TryGetValue(owner, out adorners))
            {
                adorners.Remove(key);
            }

            if (VisualAdorners.TryGetValue(owner.Drawing, out visualAdorners) &&
                visualAdorners.TryGetValue(owner, out adorners))
            {
                adorners.Remove(key);
            }
        }

        /// <summary>
        /// A null topmost yields topmost adorners first, then the others; true yields only topmost
        /// and false only the others. As an iterator, the owner null check runs when enumeration
        /// starts, not at the call.
        /// </summary>
        public static IEnumerable<Adorner> GetAdorners(this Visual owner, Boolean? topmost = default(Boolean?))
        {
            if (owner == null) { throw new ArgumentNullException("owner"); }

            Dictionary<Object, Adorner> adorners;
            // GetValueOrDefault is reached only when HasValue is true, so it reads topmost's
            // actual value.
            if ((!topmost.HasValue || topmost.GetValueOrDefault()) &&
                TopmostAdorners.ContainsKey(owner.Drawing) &&
                TopmostAdorners[owner.Drawing].TryGetValue(owner, out adorners))
            {
                foreach (var adorner in adorners.Values)
                {
                    yield return adorner;
                }
            }

            if ((!topmost.HasValue || !topmost.GetValueOrDefault()) &&
                VisualAdorners.ContainsKey(owner.Drawing) &&
                VisualAdorners[owner.Drawing].TryGetValue(owner, out adorners))
            {
                foreach (var adorner in adorners.Values)
                {
                    yield return adorner;
                }
            }
        }

        /// <summary>
        /// Yields topmost adorners of every owner in the drawing, skipping owners with no layer or
        /// a hidden one. The drawing null check is likewise deferred until enumeration.
        /// </summary>
        public static IEnumerable<Adorner> EnumerateTopmostAdorners(this Drawing drawing)
        {
            if (drawing == null) { throw new ArgumentNullException("drawing"); }

            Dictionary<Visual, Dictionary<Object, Adorner>> adorners;
            if (TopmostAdorners.TryGetValue(drawing, out adorners))
            {
                foreach (var visualAdorners in adorners.Values)
                {
                    foreach (var adorner in visualAdorners.Values)
                    {
                        // Owner is set by both add methods, so every stored adorner has one.
                        if (adorner.Owner.Layer != null && adorner.Owner.Layer.Visible)
                        {
                            yield return adorner;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// As in AddAdorner, existing keys are kept and Owner is set on every adorner. Unlike
        /// AddAdorner, a null owner is not checked before owner.Drawing is used.
        /// </summary>
        public static void AddAdornerCollection(this Visual owner, IEnumerable<Adorner> adorners, Boolean topmost)
        {
            if (adorners == null) { throw new ArgumentNullException("adorners"); }

            var visualAdorners = topmost ?
                TopmostAdorners.GetOrAdd(owner.Drawing).GetOrAdd(owner) :
                VisualAdorners.GetOrAdd(owner.Drawing).GetOrAdd(owner);
            // Input order decides which adorner wins when two share a key: the first one.
            foreach (var adorner in adorners)
            {
                adorner.Owner = owner;
                if (!visualAdorners.ContainsKey(adorner.Key))
                {
                    visualAdorners.Add(adorner.Key, adorner);
                }
            }
        }

        /// <summary>
        /// Removes the owner's whole key dictionary from both registries, so HasAdorners becomes
        /// false for it.
        /// </summary>
        public static void ClearAdorners(this Visual owner)
        {
            if (owner == null) { throw new ArgumentNullException("owner"); }

            TopmostAdorners.GetOrAdd(owner.Drawing).Remove(owner);
            VisualAdorners.GetOrAdd(owner.Drawing).Remove(owner);
        }

        /// <summary>
        /// Drawing-wide reset: drops every owner's adorners for that drawing from both registries.
        /// </summary>
        internal static void ClearAdorners(this Drawing drawing)
        {
            if (drawing == null) { throw new ArgumentNullException("drawing"); }

            TopmostAdorners.Remove(drawing);
            VisualAdorners.Remove(drawing);
        }
    }
}
