// Stand-in for Prism's modularity and Unity bootstrapper, which no package registry serves here:
// only the members that the program calls, written from its callers.
namespace Microsoft.Practices.Prism.Modularity
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    #endregion Using Directives

    /// <summary>A module that the bootstrapper initializes.</summary>
    public interface IModule
    {
        /// <summary>Initializes the module.</summary>
        void Initialize();
    }

    /// <summary>A catalog of the modules to initialize.</summary>
    public interface IModuleCatalog
    {
        /// <summary>Gets the module types in initialization order, each after the modules it names.</summary>
        IList<Type> InitializationOrder();
    }

    /// <summary>A catalog whose dependencies are given by module name.</summary>
    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<Tuple<Type, string[]>> modules = new List<Tuple<Type, string[]>>();

        /// <summary>Adds a module that initializes after the modules named in <paramref name="dependsOn"/>.</summary>
        public void AddModule(Type moduleType, params string[] dependsOn)
        {
            this.modules.Add(Tuple.Create(moduleType, dependsOn));
        }

        /// <summary>Gets the module types in initialization order, each after the modules it names.</summary>
        public IList<Type> InitializationOrder()
        {
            List<Type> order = new List<Type>();
            foreach (Tuple<Type, string[]> module in this.modules)
            {
                this.Visit(module, order, new List<string>());
            }

            return order;
        }

        private void Visit(Tuple<Type, string[]> module, List<Type> order, List<string> path)
        {
            string name = module.Item1.Name;
            if (path.Contains(name))
            {
                throw new InvalidOperationException("Module " + name + " depends on itself.");
            }

            if (!order.Contains(module.Item1))
            {
                path.Add(name);
                foreach (string dependsOn in module.Item2)
                {
                    this.Visit(this.modules.Find(m => m.Item1.Name == dependsOn)
                        ?? throw new InvalidOperationException("Module " + name + " depends on the unknown module " + dependsOn + "."), order, path);
                }

                path.Remove(name);
                order.Add(module.Item1);
            }
        }
    }
}

namespace Microsoft.Practices.Prism.UnityExtensions
{
    #region Using Directives

    using Microsoft.Practices.Prism.Modularity;
    using System;
    using System.Windows;
    using Unity;

    #endregion Using Directives

    /// <summary>Starts a program with a Unity container and a module catalog.</summary>
    public abstract class UnityBootstrapper
    {
        /// <summary>Gets the container.</summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>Gets the shell.</summary>
        protected DependencyObject Shell { get; private set; }

        /// <summary>Creates the catalog, the container and the shell, then initializes the modules.</summary>
        public void Run()
        {
            IModuleCatalog catalog = this.CreateModuleCatalog();
            this.Container = new UnityContainer();
            this.ConfigureContainer();
            this.Shell = this.CreateShell();
            this.InitializeShell();

            foreach (Type moduleType in catalog.InitializationOrder())
            {
                ((IModule)this.Container.Resolve(moduleType)).Initialize();
            }
        }

        /// <summary>Creates the module catalog.</summary>
        protected abstract IModuleCatalog CreateModuleCatalog();

        /// <summary>Creates the shell.</summary>
        protected abstract DependencyObject CreateShell();

        /// <summary>Configures the container.</summary>
        protected abstract void ConfigureContainer();

        /// <summary>Initializes the shell.</summary>
        protected abstract void InitializeShell();
    }
}
