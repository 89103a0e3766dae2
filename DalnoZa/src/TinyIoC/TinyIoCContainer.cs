/*
 * Maps each registered type to a RegisterOptions entry that holds a fixed instance, caches one
 * built instance, or builds a new one per resolve. Resolve goes through ResolveInternal: a
 * registered type asks its entry, and an unregistered one is built directly if
 * UnregisteredResolutionAction allows it. Construct takes the widest public constructor whose
 * parameter types CanResolveInternal accepts, without building anything, then resolves each
 * parameter through ResolveInternal in turn. One set of types under construction is passed down
 * every step of a single resolve call, so a type's own constructors cannot pick a path that leads
 * back to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TinyIoC
{
  /// <summary>
  /// The app's service container: interfaces are registered to a class (one shared instance or a
  /// new one each time) or to an instance, and every resolved class gets its constructor
  /// parameters resolved from the container in turn.
  /// </summary>
  public sealed class TinyIoCContainer
  {
    /// <summary>
    /// One container shared by the whole process; the class has a public default constructor, so
    /// other containers can be made, but each starts empty.
    /// </summary>
    public static TinyIoCContainer Current { get; } = new TinyIoCContainer();

    /// <summary>
    /// Keyed by the type asked for, not by the implementation. Every read and write takes a lock on
    /// this dictionary, so registering and resolving can overlap across threads.
    /// </summary>
    private readonly Dictionary<Type, RegisterOptions> _registrations = new Dictionary<Type, RegisterOptions>();

    /// <summary>
    /// Registering a type again replaces its earlier registration.
    /// </summary>
    public DuplicateImplementationActions DuplicateImplementationAction { get; set; } = DuplicateImplementationActions.RegisterSingle;

    /// <summary>
    /// A concrete class that was never registered is still built, a new one on each call.
    /// </summary>
    public UnregisteredResolutionActions UnregisteredResolutionAction { get; set; } = UnregisteredResolutionActions.AttemptResolve;

    /// <summary>
    /// Registers an implementation class; it is a singleton until AsMultiInstance is called.
    /// </summary>
    public RegisterOptions Register<RegisterType, RegisterImplementation>()
      where RegisterType : class
      where RegisterImplementation : class, RegisterType
    {
      // Only the implementation type is stored; nothing is built until the first resolve.
      return AddRegistration(typeof(RegisterType), new RegisterOptions(this, typeof(RegisterImplementation)));
    }

    /// <summary>
    /// Registers an instance that every resolve of the type returns.
    /// </summary>
    public RegisterOptions Register<RegisterType>(RegisterType instance)
      where RegisterType : class
    {
      if (instance == null)
        throw new ArgumentNullException(nameof(instance));

      // The entry's implementation type is the instance's runtime type. Because Instance is
      // already set and _isSingleton starts true, GetInstance returns this object without building
      // anything.
      return AddRegistration(typeof(RegisterType), new RegisterOptions(this, instance.GetType()) { Instance = instance });
    }

    public ResolveType Resolve<ResolveType>()
      where ResolveType : class
    {
      return (ResolveType)Resolve(typeof(ResolveType));
    }

    public object Resolve(Type resolveType)
    {
      // Each top-level resolve starts with an empty set, which is shared down this call's whole
      // dependency chain only.
      return ResolveInternal(resolveType, new HashSet<Type>());
    }

    private RegisterOptions AddRegistration(Type registerType, RegisterOptions options)
    {
      lock (_registrations)
      {
        // With the default RegisterSingle action, a second registration overwrites the first and
        // drops any singleton the old entry had built.
        if (_registrations.ContainsKey(registerType) && DuplicateImplementationAction == DuplicateImplementationActions.Fail)
          throw new TinyIoCRegistrationException(registerType, "it is already registered");

        _registrations[registerType] = options;
      }

      return options;
    }

    private RegisterOptions GetRegistration(Type type)
    {
      lock (_registrations)
      {
        return _registrations.TryGetValue(type, out var options) ? options : null;
      }
    }

    private object ResolveInternal(Type resolveType, HashSet<Type> resolving)
    {
      // A registration wins even when the type could also be built directly.
      var registration = GetRegistration(resolveType);
      if (registration != null)
        return registration.GetInstance(resolving);

      // Interfaces, abstract classes, string and delegates are not constructable. Under
      // GenericsOnly only closed generic classes qualify, and any other setting refuses every
      // unregistered type.
      if (!IsUnregisteredResolvable(resolveType))
        throw new TinyIoCResolutionException(resolveType, "it is not registered");

      return Construct(resolveType, resolving);
    }

    private bool IsUnregisteredResolvable(Type type)
    {
      switch (UnregisteredResolutionAction)
      {
        case UnregisteredResolutionActions.AttemptResolve:
          return IsConstructable(type);
        case UnregisteredResolutionActions.GenericsOnly:
          return type.IsGenericType && IsConstructable(type);
        default:
          return false;
      }
    }

    private static bool IsConstructable(Type type)
    {
      var info = type.GetTypeInfo();
      // ContainsGenericParameters rules out open generics such as List<>, which cannot be
      // instantiated. String is excluded even though it is a concrete class.
      return info.IsClass && !info.IsAbstract && !info.ContainsGenericParameters && type != typeof(string) && !typeof(Delegate).IsAssignableFrom(type);
    }

    private bool CanResolveInternal(Type type, HashSet<Type> resolving)
    {
      // A type already on the current construction path counts as unresolvable, so a constructor
      // whose parameter leads back to it is skipped.
      if (resolving.Contains(type))
        return false;

      var registration = GetRegistration(type);
      if (registration != null)
        return registration.Instance != null || GetConstructor(registration.ImplementationType, resolving) != null;

      return IsUnregisteredResolvable(type) && GetConstructor(type, resolving) != null;
    }

    /// <summary>
    /// The public constructor with the most parameters that can all be resolved.
    /// </summary>
    private ConstructorInfo GetConstructor(Type type, HashSet<Type> resolving)
    {
      // The type is on the path while its constructors are checked, so a parameter chain that
      // returns to it fails the check.
      resolving.Add(type);
      try
      {
        // For example, with constructors (A, B) and (A), where B cannot be resolved, the
        // two-parameter constructor is tried first and fails, and the one-parameter one is
        // returned. If none passes, the result is null. Between constructors of equal length, the
        // order from GetConstructors decides.
        return type.GetConstructors()
          .OrderByDescending(c => c.GetParameters().Length)
          .FirstOrDefault(c => c.GetParameters().All(p => CanResolveInternal(p.ParameterType, resolving)));
      }
      finally
      {
        // The type is removed again because the set tracks the current path, not every type seen,
        // so unrelated branches may still use it.
        resolving.Remove(type);
      }
    }

    private object Construct(Type implementationType, HashSet<Type> resolving)
    {
      // Refuses to build a type that is already being built further up this call's chain.
      if (resolving.Contains(implementationType))
        throw new TinyIoCResolutionException(implementationType, "its constructors depend on it");

      var constructor = GetConstructor(implementationType, resolving);
      if (constructor == null)
        throw new TinyIoCResolutionException(implementationType, "no constructor has parameters that can all be resolved");

      // Added only after GetConstructor, because that method's finally removes the type. If the
      // type were added before, it would already be gone from the set while the parameters below
      // resolve.
      resolving.Add(implementationType);
      try
      {
        // Parameters resolve in declaration order, each through the same path as a top-level
        // resolve, so singletons among them are shared.
        var parameters = constructor.GetParameters()
          .Select(p => ResolveInternal(p.ParameterType, resolving))
          .ToArray();

        return constructor.Invoke(parameters);
      }
      catch (TargetInvocationException exception)
      {
        // Exceptions thrown inside the constructor arrive wrapped, and the inner message becomes
        // the reason. Resolution errors from the parameters above are raised outside Invoke and
        // pass through unchanged.
        throw new TinyIoCResolutionException(implementationType, exception.InnerException?.Message ?? exception.Message, exception.InnerException);
      }
      finally
      {
        resolving.Remove(implementationType);
      }
    }

    public sealed class RegisterOptions
    {
      private readonly TinyIoCContainer _container;
      private bool _isSingleton = true;
      /// <summary>
      /// Each registration has its own lock, and it guards only the build-once step of a singleton.
      /// </summary>
      private readonly object _instanceLock = new object();

      internal RegisterOptions(TinyIoCContainer container, Type implementationType)
      {
        _container = container;
        ImplementationType = implementationType;
      }

      internal Type ImplementationType { get; }

      /// <summary>
      /// Set by the instance overload of Register or by the first singleton resolve. Once it is
      /// set, AsSingleton and AsMultiInstance both throw.
      /// </summary>
      internal object Instance { get; set; }

      /// <summary>
      /// One instance, built on the first resolve, is returned from then on.
      /// </summary>
      public RegisterOptions AsSingleton()
      {
        if (Instance != null)
          throw new TinyIoCRegistrationException(ImplementationType, "an instance registration is already a singleton");

        _isSingleton = true;
        return this;
      }

      /// <summary>
      /// Every resolve builds a new instance.
      /// </summary>
      public RegisterOptions AsMultiInstance()
      {
        if (Instance != null)
          throw new TinyIoCRegistrationException(ImplementationType, "an instance registration cannot build new instances");

        _isSingleton = false;
        return this;
      }

      internal object GetInstance(HashSet<Type> resolving)
      {
        // A multi-instance entry keeps no built object, so no lock is taken.
        if (!_isSingleton)
          return _container.Construct(ImplementationType, resolving);

        lock (_instanceLock)
        {
          // Checked inside the lock, so two threads resolving at once build only one instance. If
          // Construct throws, Instance stays null and the next resolve tries again.
          if (Instance == null)
            Instance = _container.Construct(ImplementationType, resolving);

          return Instance;
        }
      }
    }
  }

  public class TinyIoCResolutionException : Exception
  {
    /// <summary>
    /// The message reads "Unable to resolve type: &lt;full name&gt;: &lt;reason&gt;". When there is
    /// one, innerException carries the constructor's own exception.
    /// </summary>
    public TinyIoCResolutionException(Type type, string reason, Exception innerException = null)
      : base($"Unable to resolve type: {type.FullName}: {reason}", innerException)
    {
    }
  }

  public class TinyIoCRegistrationException : Exception
  {
    public TinyIoCRegistrationException(Type type, string reason)
      : base($"Cannot register type {type.FullName}: {reason}")
    {
    }
  }
}
