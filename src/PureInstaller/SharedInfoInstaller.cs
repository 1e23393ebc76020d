/*
 * Exposes a native IL2CPP class to managed code as a Zenject installer. The static constructor
 * resolves the native class and two method handles once. InstallBindings and the parameterless
 * constructor then call those handles through il2cpp_runtime_invoke, and a native exception is
 * rethrown as a managed one.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Zenject;

namespace MELRERO.AIs.Installer.PureInstaller
{
	public class SharedInfoInstaller : Installer<SharedInfoInstaller>
	{
		private static readonly IntPtr InstallBindingsMethodPtr;

		private static readonly IntPtr ConstructorMethodPtr;

		static SharedInfoInstaller()
		{
			Il2CppClassPointerStore<SharedInfoInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.AI.Installer.dll", "MELRERO.AIs.Installer.PureInstaller", "SharedInfoInstaller");
			IntPtr classPtr = Il2CppClassPointerStore<SharedInfoInstaller>.NativeClassPtr;
			// Runs the native class's static initialization before its methods are resolved.
			IL2CPP.il2cpp_runtime_class_init(classPtr);
			InstallBindingsMethodPtr = IL2CPP.GetIl2CppMethodByToken(classPtr, 0x0600000A);
			ConstructorMethodPtr = IL2CPP.GetIl2CppMethodByToken(classPtr, 0x0600000B);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 901044, XrefRangeEnd = 901090, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public override unsafe void InstallBindings()
		{
			IntPtr instance = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exception = IntPtr.Zero;
			// Looks up the override for the object's runtime class, so a native subclass's
			// InstallBindings runs.
			IntPtr method = IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), InstallBindingsMethodPtr);
			IL2CPP.il2cpp_runtime_invoke(method, instance, null, ref exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 901090, XrefRangeEnd = 901093, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe SharedInfoInstaller()
			: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SharedInfoInstaller>.NativeClassPtr))
		{
			// The chained constructor only allocates and wraps the native object. This call runs
			// its native constructor.
			IntPtr exception = IntPtr.Zero;
			IL2CPP.il2cpp_runtime_invoke(ConstructorMethodPtr, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
		}

		/// <summary>
		/// Wraps an existing native object without running its constructor.
		/// </summary>
		public SharedInfoInstaller(IntPtr pointer)
			: base(pointer)
		{
		}
	}
}
