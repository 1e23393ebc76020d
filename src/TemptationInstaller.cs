/*
 * Exposes a native TemptationInstaller, a Zenject MonoInstaller, to managed code, with its
 * inputEvents field shown as a BaseInputEvents property. The static constructor resolves the
 * class, the field handle and two method handles once. The property reads or writes the reference
 * at the field's offset from Pointer, and InstallBindings and the parameterless constructor call
 * the native methods and rethrow any native exception.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using MELRERO.Input.Domain.Interface;
using Zenject;

namespace MELRERO.AIs.Installer;

public class TemptationInstaller : MonoInstaller
{
    /// <summary>
    /// Handle to the native inputEvents field; its offset is looked up on every property access.
    /// </summary>
    private static readonly nint NativeFieldInfoPtr_inputEvents;

    private static readonly nint NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

    private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_0;

    /// <summary>
    /// Wraps an existing native object without constructing it.
    /// </summary>
    public TemptationInstaller(nint pointer) : base(pointer)
    {
    }

    public unsafe BaseInputEvents inputEvents
    {
        get
        {
            IntPtr fieldValue = *(IntPtr*)(this.Pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_inputEvents));
            // Zero maps to null; otherwise a new BaseInputEvents wrapper is made per read.
            return fieldValue == IntPtr.Zero ? null : new BaseInputEvents(fieldValue);
        }
        set
        {
            System.IntPtr object0Ptr = this.Pointer;
            // Uses the GC write barrier because the field stores an object reference.
            IL2CPP.il2cpp_gc_wbarrier_set_field(
                object0Ptr,
                object0Ptr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_inputEvents),
                IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 900979, XrefRangeEnd = 900997, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public override unsafe void InstallBindings()
    {
        System.IntPtr exc = default;
        // Virtual lookup on the native object, then exc is converted to a managed exception if it
        // was set.
        IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(this.Pointer, NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), this.Pointer, null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    /// <summary>
    /// Creates the native object, then runs its native constructor in the body.
    /// </summary>
    [CallerCount(12)]
    [CachedScanResults(RefRangeStart = 75368, RefRangeEnd = 75380, XrefRangeStart = 75368, XrefRangeEnd = 75380, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public unsafe TemptationInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<TemptationInstaller>.NativeClassPtr))
    {
        System.IntPtr exc = default;
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    static TemptationInstaller()
    {
        Il2CppClassPointerStore<TemptationInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.AI.Installer.dll", "MELRERO.AIs.Installer", "TemptationInstaller");
        // Class initialization must come before the field and method lookups that use the class
        // pointer.
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<TemptationInstaller>.NativeClassPtr);
        NativeFieldInfoPtr_inputEvents = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<TemptationInstaller>.NativeClassPtr, "inputEvents");
        NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TemptationInstaller>.NativeClassPtr, 100663302);
        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TemptationInstaller>.NativeClassPtr, 100663303);
    }
}
