// Stands in for FreshMvvm's FreshIOC and its TinyIoC container: registrations by type, instance and name, resolved with constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FreshTinyIoC;

namespace FreshMvvm
{
    public static class FreshIOC
    {
        public static FreshTinyIoCContainer Container { get; } = new FreshTinyIoCContainer();
    }
}

namespace FreshTinyIoC
{
    public class FreshTinyIoCContainer
    {
        private readonly Dictionary<(Type, string), RegisterOptions> _registrations = new Dictionary<(Type, string), RegisterOptions>();

        /// <summary>A new TImplementation for every Resolve, unless AsSingleton is called on the result.</summary>
        public RegisterOptions Register<TService, TImplementation>() where TImplementation : class, TService
        {
            // Each Resolve builds a new instance here unless AsSingleton is called; TinyIoC's own
            // type registrations are singletons by default and need AsMultiInstance to get a new
            // object each time.
            return Add(typeof(TService), null, new RegisterOptions(typeof(TImplementation), null));
        }

        /// <summary>Resolve hands out this instance; a later registration of the same type replaces it.</summary>
        public RegisterOptions Register<TService>(TService instance) where TService : class
        {
            return Add(typeof(TService), null, new RegisterOptions(instance.GetType(), instance));
        }

        internal RegisterOptions Register<TService>(TService instance, string name) where TService : class
        {
            return Add(typeof(TService), name, new RegisterOptions(instance.GetType(), instance));
        }

        public TService Resolve<TService>() where TService : class => (TService)Resolve(typeof(TService), null);

        public TService Resolve<TService>(string name) where TService : class => (TService)Resolve(typeof(TService), name);

        private RegisterOptions Add(Type service, string name, RegisterOptions options)
        {
            lock (_registrations)
            {
                _registrations[(service, name)] = options;
            }
            return options;
        }

        private RegisterOptions Find(Type service, string name)
        {
            lock (_registrations)
            {
                return _registrations.TryGetValue((service, name), out RegisterOptions options) ? options : null;
            }
        }

        private object Resolve(Type service, string name)
        {
            RegisterOptions options = Find(service, name);
            if (options != null)
            {
                return options.Get(this);
            }
            // Concrete classes (page models, validators ...) are built without a registration.
            if (name == null && CanConstruct(service))
            {
                return Construct(service);
            }
            // TinyIoC reports a failed resolve with TinyIoCResolutionException, while this stub
            // throws InvalidOperationException.
            throw new InvalidOperationException($"FreshIOC: nothing is registered for {service.FullName}" + (name == null ? "." : $" named '{name}'."));
        }

        private static bool CanConstruct(Type type) =>
            type.IsClass && !type.IsAbstract && type != typeof(string) && !type.ContainsGenericParameters;

        internal object Construct(Type type)
        {
            // The constructor with the most parameters that can all be resolved is used.
            ConstructorInfo ctor = type.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => Find(p.ParameterType, null) != null || CanConstruct(p.ParameterType)))
                ?? throw new InvalidOperationException($"FreshIOC: no constructor of {type.FullName} can be satisfied.");
            object[] args = ctor.GetParameters().Select(p => Resolve(p.ParameterType, null)).ToArray();
            return ctor.Invoke(args);
        }
    }

    public class RegisterOptions
    {
        private readonly Type _implementation;
        private object _instance;
        private bool _singleton;

        internal RegisterOptions(Type implementation, object instance)
        {
            _implementation = implementation;
            _instance = instance;
            _singleton = instance != null;
        }

        /// <summary>The first Resolve builds the instance; every later one gets the same object.</summary>
        public RegisterOptions AsSingleton()
        {
            _singleton = true;
            return this;
        }

        internal object Get(FreshTinyIoCContainer container)
        {
            if (!_singleton)
            {
                return container.Construct(_implementation);
            }
            lock (this)
            {
                return _instance ?? (_instance = container.Construct(_implementation));
            }
        }
    }
}
