using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels;

namespace Vrf.Presentation
{
    /// <summary>
    /// Mends one kind of warning on a view model. The resolvers of a warning live in the namespace
    /// Vrf.Presentation.Resolvers.&lt;WarningId name&gt; and are offered in their Order.
    /// </summary>
    public abstract class Resolver
    {
        private const string ResolversNamespace = "Vrf.Presentation.Resolvers.";

        private static readonly Dictionary<WarningId, Resolver[]> _resolvers = new Dictionary<WarningId, Resolver[]>();

        public virtual ResolverType ResolverType
        {
            get { return ResolverType.All; }
        }

        public virtual Image Icon
        {
            get { return null; }
        }

        public abstract int MessageId { get; }

        protected abstract int Order { get; }

        public abstract void Resolve(ViewModel viewModel);

        public virtual bool CanResolve(ViewModel viewModel)
        {
            return true;
        }

        /// <summary>
        /// The resolvers of the warning that work on the given drawing, in their order.
        /// </summary>
        public static IEnumerable<Resolver> GetResolvers(WarningId warningId, ResolverType resolverType)
        {
            return GetResolvers(warningId).Where(resolver => (resolver.ResolverType & resolverType) != 0);
        }

        /// <summary>
        /// True when a resolver of the warning works on the view model's drawing and can act on it
        /// now.
        /// </summary>
        public static bool CanResolve(WarningId warningId, ViewModel viewModel)
        {
            if (viewModel == null)
                return false;

            var resolverType = viewModel is ViewModels.Mounting.IMountingViewModel ? ResolverType.Mounting : ResolverType.Principle;
            return GetResolvers(warningId, resolverType).Any(resolver => resolver.CanResolve(viewModel));
        }

        private static IEnumerable<Resolver> GetResolvers(WarningId warningId)
        {
            lock (_resolvers)
            {
                Resolver[] resolvers;
                if (!_resolvers.TryGetValue(warningId, out resolvers))
                {
                    string ns = ResolversNamespace + warningId;
                    resolvers = typeof(Resolver).Assembly.GetTypes()
                        .Where(type => !type.IsAbstract && typeof(Resolver).IsAssignableFrom(type) && type.Namespace == ns)
                        .Select(type => (Resolver)Activator.CreateInstance(type, true))
                        .OrderBy(resolver => resolver.Order)
                        .ToArray();
                    _resolvers.Add(warningId, resolvers);
                }

                return resolvers;
            }
        }
    }
}
