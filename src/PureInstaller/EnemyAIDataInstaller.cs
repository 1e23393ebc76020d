/*
 * Exposes a native EnemyAIDataInstaller to managed code; unlike the MonoInstaller classes, it
 * derives from Zenject's generic Installer<T> and exposes no fields. The static constructor
 * resolves the class from the PureInstaller namespace together with two method handles.
 * InstallBindings dispatches virtually to the native method, and the parameterless constructor
 * allocates and initializes a native instance; both rethrow native exceptions as managed ones.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Zenject;

namespace MELRERO.AIs.Installer.PureInstaller
{
    public class EnemyAIDataInstaller : Installer<EnemyAIDataInstaller>
    {
        private static readonly nint NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

        private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_0;

        /// <summary>
        /// Wraps an existing native object; no native constructor runs.
        /// </summary>
        public EnemyAIDataInstaller(nint pointer) : base(pointer)
        {
        }

        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 900997, XrefRangeEnd = 901041, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public override unsafe void InstallBindings()
        {
            System.IntPtr exc = default;
            // Resolved on the object's actual native class, so a native override is the one
            // called.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(this.Pointer, NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), this.Pointer, null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Allocation and native construction are separate steps, both needed for a usable
        /// instance.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 901041, XrefRangeEnd = 901044, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe EnemyAIDataInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<EnemyAIDataInstaller>.NativeClassPtr))
        {
            System.IntPtr exc = default;
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        static EnemyAIDataInstaller()
        {
            // The namespace here differs from the other installers', so the lookup must use this
            // exact string.
            Il2CppClassPointerStore<EnemyAIDataInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.AI.Installer.dll", "MELRERO.AIs.Installer.PureInstaller", "EnemyAIDataInstaller");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<EnemyAIDataInstaller>.NativeClassPtr);
            NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<EnemyAIDataInstaller>.NativeClassPtr, 100663304);
            NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<EnemyAIDataInstaller>.NativeClassPtr, 100663305);
        }
    }
}
