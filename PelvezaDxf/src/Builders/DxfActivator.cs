/*
 * Builds objects through their constructors and keeps one compiled delegate per type, so repeated
 * creation avoids reflection. CreateInstance derives a signature from the runtime types of its
 * arguments. GetCreator then finds or builds a Func delegate, with BuildCreator wrapping the IL
 * that BuildCreatorMethod emits. Typed helpers call that delegate directly for a few common
 * signatures, and other signatures go through DynamicInvoke. When no delegate can be built,
 * Activator.CreateInstance does the work. The cache is static, shared by all callers and guarded
 * by a lock.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;

namespace Vrf.Dxf.Builders
{
    internal static class DxfActivator
    {
        /// <summary>
        /// Indexed by argument count: entry n is the open Func type with n parameters plus the
        /// object result, so creators exist only for zero to three arguments.
        /// </summary>
        private static readonly Type[] CreatorDelegates = new Type[]
        {
            typeof(Func<>),
            typeof(Func<, >),
            typeof(Func<, , >),
            typeof(Func<, , , >)
        };

        /// <summary>
        /// Keyed by the constructed type alone, so it holds one creator per type; a call with
        /// another signature replaces it, and a failed build is stored as null.
        /// </summary>
        private static readonly Dictionary<Type,Delegate> Creators = new Dictionary<Type, Delegate>();

        internal static object CreateInstance(Type type, params object[] args)
        {
            // A null argument counts as object, so (null, 2.0) gives the signature (object,
            // double), which needs a constructor declared with exactly those parameter types.
            var types = Array.ConvertAll<object, Type>(args, arg => arg != null ? arg.GetType() : typeof(object));
            var creator = GetCreator(type, types);

            // A null creator means no delegate could be built for these argument types, so the
            // call goes to Activator.
            if (creator == null)
                // we cannot create a creator => fallback to slow activation
                return Activator.CreateInstance(type, args);

            object result;
            // Each helper casts to the exact Func type only for the signatures it knows, such as
            // (double, double); an unknown one such as (int, int) returns false and falls through
            // to DynamicInvoke.
            if (types.Length == 0)
            {
                if (InvokeCreator0(creator, out result))
                    return result;
            }
            else if (types.Length == 1)
            {
                var paramType = types[0];
                if (InvokeCreator1(creator, paramType, args[0], out result))
                    return result;
            }
            else if (types.Length == 2)
            {
                if (InvokeCreator2(creator, types, args, out result))
                    return result;
            }
            else if (types.Length == 3)
            {
                if (InvokeCreator3(creator, types, args, out result))
                    return result;
            }

            // The creator still matches the argument types here, so DynamicInvoke binds them by
            // reflection, which is slower than a typed call.
            result = creator.DynamicInvoke(args);
            return result;
        }

        private static bool InvokeCreator0(Delegate creator, out object result)
        {
            // The cast holds because an empty signature is always built as Func<object>.
            result = ((Func<object>) creator)();

            return true;
        }

        /// <summary>
        /// The cast to Func&lt;T, object&gt; holds because the creator was built from the same
        /// types array, so T equals paramType, and the unboxing casts hold because paramType is the
        /// argument's own runtime type.
        /// </summary>
        private static bool InvokeCreator1(Delegate creator, Type paramType, object arg, out object result)
        {
            if (paramType == typeof (int))
            {
                result = ((Func<int, object>) creator)((int) arg);
                return true;
            }

            if (paramType == typeof (double))
            {
                result = ((Func<double, object>) creator)((double) arg);
                return true;
            }
            
            if (paramType == typeof (string))
            {
                result = ((Func<string, object>)creator)((string)arg);
                return true;
            }

            if (paramType == typeof (Point3D))
            {
                result = ((Func<Point3D, object>) creator)((Point3D) arg);
                return true;
            }

            result = null;
            return false;
        }

        private static bool InvokeCreator2(Delegate creator, Type[] paramTypes, object[] args, out object result)
        {
            if (paramTypes[0] == typeof (double) && paramTypes[1] == typeof (double))
            {
                result = ((Func<double,double, object>)creator)((double)args[0], (double)args[1]);
                return true;
            }

            result = null;
            return false;
        }

        private static bool InvokeCreator3(Delegate creator, Type[] paramTypes, object[] args, out object result)
        {
            if (paramTypes[0] == typeof (double) && paramTypes[1] == typeof (double) && paramTypes[2] == typeof(double))
            {
                result = ((Func<double, double, double, object>)creator)((double)args[0], (double)args[1], (double)args[2]);
                return true;
            }

            result = null;
            return false;
        }

        private static Delegate GetCreator(Type type, Type[] paramTypes)
        {
            Delegate creator;
            // Lookup, signature check and replacement run under one lock because the dictionary is
            // shared by all callers and a plain Dictionary is not thread-safe.
            lock (Creators)
            if (!Creators.TryGetValue(type, out creator) || !MatchesSignature(creator, paramTypes))
            {
                creator = BuildCreator(type, paramTypes);
                Creators[type] = creator;
            }
            return creator;
        }

        private static bool MatchesSignature(Delegate creator, Type[] paramTypes)
        {
            if (creator == null)
                return false;
            // A Func's generic arguments are its parameter types followed by its result type, so a
            // match needs n + 1 entries, and the first n must equal the signature.
            var genericArgs = creator.GetType().GetGenericArguments();
            if (genericArgs.Length != paramTypes.Length + 1)
                return false;
            for (int i = 0; i < paramTypes.Length; i++)
                if (genericArgs[i] != paramTypes[i])
                    return false;
            return true;
        }

        private static Delegate BuildCreator(Type type, Type[] paramTypes)
        {
            // With four delegate shapes, four or more arguments return null here, and
            // CreateInstance then uses Activator.
            if (paramTypes.Length >= CreatorDelegates.Length)
                return null;

            var method = BuildCreatorMethod(type, paramTypes);
            if (method == null)
                return null;

            // For (double, double) this yields [double, double, object] and so Func<double,
            // double, object>.
            var genericArgs = new Type[paramTypes.Length + 1];
            Array.Copy(paramTypes, genericArgs, paramTypes.Length);
            genericArgs[paramTypes.Length] = typeof (object);
            var delegateType = CreatorDelegates[paramTypes.Length].MakeGenericType(genericArgs);

            return method.CreateDelegate(delegateType);
        }

        private static DynamicMethod BuildCreatorMethod(Type type, Type[] paramTypes)
        {
            // GetConstructor looks for a public instance constructor whose parameter types match
            // exactly; without one, no creator is made.
            var ctor = type.GetConstructor(paramTypes);
            if (ctor == null)
                return null;

            // The dynamic method takes the same parameters as the constructor, returns object, and
            // is attached to this assembly's module.
            var method = new DynamicMethod("CreateInstance", typeof (object), paramTypes, typeof (DxfActivator).Module);

            var il = method.GetILGenerator();

            var paramsCount = paramTypes.Length;
            if (paramsCount > 0)
            {
                // The arguments are pushed in order so that Newobj takes them as constructor
                // arguments.
                il.Emit(OpCodes.Ldarg_0);
                if (paramsCount > 1)
                {
                    il.Emit(OpCodes.Ldarg_1);
                    if (paramsCount > 2)
                    {
                        il.Emit(OpCodes.Ldarg_2);
                        if (paramsCount > 3)
                        {
                            il.Emit(OpCodes.Ldarg_3);

                            if (paramsCount > 4)
                            {
                                for (int i = 4; i < paramsCount; i++)
                                    il.Emit(OpCodes.Ldarg_S, i);
                            }
                        }
                    }
                }
            }

            il.Emit(OpCodes.Newobj, ctor);

            // For a value type such as Point3D, Newobj leaves an unboxed value, which must be
            // boxed to match the object return type.
            if (type.IsValueType)
                il.Emit(OpCodes.Box, type);

            il.Emit(OpCodes.Ret);

            return method;
        }
    }
}
