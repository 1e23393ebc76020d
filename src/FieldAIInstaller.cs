/*
 * Exposes a native IL2CPP FieldAIInstaller object, a Zenject MonoInstaller, to managed code. The
 * static constructor resolves the native class, its _projectileEffectParent field and two methods
 * once. Every instance member then works through the Pointer of the wrapped native object: the
 * property reads or writes memory at the field's offset, while InstallBindings and the
 * parameterless constructor forward to native methods and turn native exceptions into managed
 * ones.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using UnityEngine;
using Zenject;

namespace MELRERO.AIs.Installer;

public class FieldAIInstaller : MonoInstaller
{
    /// <summary>
    /// Handle to the native field; the property asks for its offset again on each access rather
    /// than caching it.
    /// </summary>
    private static readonly nint NativeFieldInfoPtr__projectileEffectParent;

    private static readonly nint NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

    private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_0;

    /// <summary>
    /// Wraps an existing native object at pointer; the native constructor is not run by this
    /// overload.
    /// </summary>
    public FieldAIInstaller(nint pointer) : base(pointer)
    {
    }

    public unsafe Transform _projectileEffectParent
    {
        get
        {
            IntPtr fieldValue = *(IntPtr*)(this.Pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__projectileEffectParent));
            // A zero pointer maps to null; any other value gets a fresh Transform wrapper on each
            // read, so two reads return different managed objects for the same native one.
            return fieldValue == IntPtr.Zero ? null : new Transform(fieldValue);
        }
        set
        {
            System.IntPtr object0Ptr = this.Pointer;
            // The field holds an object reference, so the store goes through the GC write barrier;
            // a plain pointer write would bypass it.
            IL2CPP.il2cpp_gc_wbarrier_set_field(
                object0Ptr,
                object0Ptr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__projectileEffectParent),
                IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 900693, XrefRangeEnd = 900763, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public override unsafe void InstallBindings()
    {
        System.IntPtr exc = default;
        // The method is resolved on the object's own native class, so a native override is the one
        // invoked; exc is filled when the native code throws.
        IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(this.Pointer, NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), this.Pointer, null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    /// <summary>
    /// Allocates the native object first, then the body runs the native constructor on it; without
    /// the body that constructor never runs.
    /// </summary>
    [CallerCount(12)]
    [CachedScanResults(RefRangeStart = 75368, RefRangeEnd = 75380, XrefRangeStart = 75368, XrefRangeEnd = 75380, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public unsafe FieldAIInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<FieldAIInstaller>.NativeClassPtr))
    {
        System.IntPtr exc = default;
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    static FieldAIInstaller()
    {
        Il2CppClassPointerStore<FieldAIInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.AI.Installer.dll", "MELRERO.AIs.Installer", "FieldAIInstaller");
        // The class pointer must be set and initialized before the field and method lookups below,
        // which all depend on it.
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<FieldAIInstaller>.NativeClassPtr);
        NativeFieldInfoPtr__projectileEffectParent = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<FieldAIInstaller>.NativeClassPtr, "_projectileEffectParent");
        // Methods are located by metadata token rather than by name.
        NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FieldAIInstaller>.NativeClassPtr, 100663297);
        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FieldAIInstaller>.NativeClassPtr, 100663298);
    }
}
