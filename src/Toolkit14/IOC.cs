using System;
using System.Collections.Generic;
using System.Threading;

namespace dalnefen.Toolkit14;

/// <summary>Marks a type of which IOC hands out one shared instance.</summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class SingletonAttribute : Attribute
{
}

public static class IOC
{
    static readonly Dictionary<Type, object> _singletons = new();

    /// <summary>The UI thread's context, handed over by the app at launch.</summary>
    public static SynchronizationContext UIContext { get; set; }

    public static T Get<T>() where T : new()
    {
        if (!typeof(T).IsDefined(typeof(SingletonAttribute), false)) return new T();
        lock (_singletons)
        {
            if (!_singletons.TryGetValue(typeof(T), out var instance))
                _singletons[typeof(T)] = instance = new T();
            return (T)instance;
        }
    }

    public static void RunAtUI(Action action)
    {
        if (UIContext == null) action();
        else UIContext.Post(_ => action(), null);
    }
}
