/*
 * Process-wide registry that maps a service type to a factory. Callers register one factory per
 * type, and each GetService call invokes that factory again.
 */
using System;
using System.Collections.Generic;

namespace Vrf.Core
{
    public static class ServiceLocator
    {
        private static readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();

        public static void RegisterFactory<TService>(Func<TService> factory)
            where TService : class
        {
            Type type = typeof (TService);
            // Dictionary.Add throws ArgumentException if a factory for this type is already
            // registered.
            _factories.Add(type, factory);
        }

        public static TService GetService<TService>()
            where TService : class
        {
            Type serviceType = typeof (TService);
            Func<object> factory;
            if (_factories.TryGetValue(serviceType, out factory))
            {
                return (TService) factory();
            }

            // An unregistered type yields null rather than an exception.
            return null;
        }
    }
}
