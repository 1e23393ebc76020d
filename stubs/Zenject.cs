// Stands in for Zenject as the game's wrappers see it: MonoInstaller and Installer<TDerived> wrap a native
// installer; Installer<P1, P2, P3, P4, TDerived> is the managed base of an installer that takes four values.
using System;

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
        public abstract void InstallBindings();
    }
}
