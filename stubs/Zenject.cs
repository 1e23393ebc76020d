// Stands in for Zenject as the game's wrappers see it: MonoInstaller and Installer<TDerived> wrap a native
// installer; Installer<P1, P2, P3, P4, TDerived> is the managed base of an installer that takes four values, and
// DiContainer holds the instances bound into it.
using System;
using System.Collections.Generic;

namespace Zenject
{
    public abstract class MonoInstaller : Il2CppSystem.Object
    {
        protected MonoInstaller(IntPtr pointer) : base(pointer)
        {
        }

        public abstract void InstallBindings();
    }

    public abstract class Installer<TDerived> : Il2CppSystem.Object where TDerived : Installer<TDerived>
    {
        protected Installer(IntPtr pointer) : base(pointer)
        {
        }

        public abstract void InstallBindings();
    }

    public abstract class Installer<TParam1, TParam2, TParam3, TParam4, TDerived>
        where TDerived : Installer<TParam1, TParam2, TParam3, TParam4, TDerived>
    {
        protected DiContainer Container { get; private set; }

        public abstract void InstallBindings();

        /// <summary>Makes TDerived by its constructor of the four values, in their order, and installs it.</summary>
        public static void Install(DiContainer container, TParam1 p1, TParam2 p2, TParam3 p3, TParam4 p4)
        {
            var constructor = typeof(TDerived).GetConstructor(new[] { typeof(TParam1), typeof(TParam2), typeof(TParam3), typeof(TParam4) });
            var installer = (TDerived)constructor.Invoke(new object[] { p1, p2, p3, p4 });
            installer.Container = container;
            installer.InstallBindings();
        }
    }

    public class DiContainer
    {
        private readonly Dictionary<Type, object> _instances = new();

        public void BindInstance<TContract>(TContract instance) => _instances.Add(typeof(TContract), instance);

        public TContract Resolve<TContract>() => (TContract)_instances[typeof(TContract)];
    }
}
