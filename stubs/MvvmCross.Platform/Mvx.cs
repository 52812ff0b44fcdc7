// Stand-in for MvvmCross, which the NuGet registry here does not serve: the part of its
// container that this library calls.
using System;
using System.Collections.Generic;

namespace MvvmCross.Platform
{
    /// <summary>
    /// A container of one instance per registered type.
    /// </summary>
    public static class Mvx
    {
        private static readonly Dictionary<Type, object> Singletons = new Dictionary<Type, object>();

        public static void RegisterSingleton<T>(T instance)
        {
            lock (Singletons)
            {
                Singletons[typeof(T)] = instance;
            }
        }

        /// <summary>
        /// Returns what was registered for T; throws when nothing was.
        /// </summary>
        public static T Resolve<T>()
        {
            lock (Singletons)
            {
                if (!Singletons.TryGetValue(typeof(T), out var instance))
                {
                    throw new InvalidOperationException("Nothing is registered for " + typeof(T).FullName);
                }
                return (T)instance;
            }
        }
    }
}
