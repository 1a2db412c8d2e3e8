/*
 * Serves as the service provider for compiled theme builders. Requests for the root, parent stack
 * or URI context return the context itself, and a name-scope request returns its own NameScope.
 * Any other type is looked up first among the static providers, then in the parent provider.
 * Parents form a stack that PushParent and PopParent must change in matched pairs. They are
 * enumerated innermost first, followed by the outer provider's parents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace XamlIlContext
{
    /// <summary>
    /// The service provider a compiled theme file hands to its deferred builders: the root, the pushed
    /// parents (innermost first), the base URI and the name scope; then the file's static providers,
    /// then the parent provider.
    /// </summary>
    public class Context<TTarget> : IServiceProvider, IRootObjectProvider, IAvaloniaXamlIlParentStackProvider, IUriContext
    {
        private readonly IServiceProvider _parentProvider;
        private readonly object[] _staticProviders;
        /// <summary>
        /// Stored outermost first, which is why the Parents getter walks the list backwards.
        /// </summary>
        private readonly List<object> _parents = new();

        public TTarget RootObject;
        public object IntermediateRoot;
        /// <summary>
        /// One scope per context. Every Part registration made through this context lands here.
        /// </summary>
        public readonly NameScope AvaloniaNameScope = new();

        public Context(IServiceProvider parentProvider, object[] staticProviders, string baseUri)
        {
            _parentProvider = parentProvider;
            _staticProviders = staticProviders;
            // new Uri throws on null or on a relative string, so baseUri must be an absolute URI.
            BaseUri = new Uri(baseUri);
        }

        public Uri BaseUri { get; set; }
        object IRootObjectProvider.RootObject => RootObject;
        object IRootObjectProvider.IntermediateRootObject => IntermediateRoot;

        public IEnumerable<object> Parents
        {
            get
            {
                // After pushing A then B, this yields B, then A, then any outer parents.
                for (var i = _parents.Count - 1; i >= 0; i--) yield return _parents[i];
                var outer = _parentProvider?.GetService(typeof(IAvaloniaXamlIlParentStackProvider)) as IAvaloniaXamlIlParentStackProvider;
                // If there is no parent provider, or it offers no parent stack, enumeration ends
                // after the local parents.
                if (outer == null) yield break;
                foreach (var parent in outer.Parents) yield return parent;
            }
        }

        public void PushParent(object parent) => _parents.Add(parent);
        /// <summary>
        /// RemoveAt(-1) is out of range, so popping an empty stack throws.
        /// </summary>
        public void PopParent() => _parents.RemoveAt(_parents.Count - 1);

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IRootObjectProvider) || serviceType == typeof(IAvaloniaXamlIlParentStackProvider) || serviceType == typeof(IUriContext))
                return this;
            if (serviceType == typeof(INameScope))
                return AvaloniaNameScope;
            // The first static provider that is assignable to the type wins, so provider order
            // matters. The result is null when neither source has one.
            return _staticProviders.FirstOrDefault(serviceType.IsInstanceOfType) ?? _parentProvider?.GetService(serviceType);
        }
    }
}
