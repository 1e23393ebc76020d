/*
 * Exposes a native PlayerAIInstaller, a Zenject MonoInstaller, to managed code as properties over
 * the wrapped native memory. It has three value fields, belgianRectWidth, maxPlayerAttacked and
 * gridCapacity, and two object fields, _behaviourTreeInternal and body. The static constructor
 * resolves the class, the five field handles and two method handles once, and each property then
 * finds its field by offset from Pointer. Value fields are read and written in place, while object
 * fields get a new wrapper on read and pass through the GC write barrier on write. InstallBindings
 * and the constructor forward to native code and rethrow native exceptions.
 */
using System;
using Arbor.BehaviourTree;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using UnityEngine;
using Zenject;

namespace MELRERO.AIs.Installer;

public class PlayerAIInstaller : MonoInstaller
{
    /// <summary>
    /// Field handles are cached once, but each property access still queries the offset from them.
    /// </summary>
    private static readonly nint NativeFieldInfoPtr_belgianRectWidth;

    private static readonly nint NativeFieldInfoPtr_maxPlayerAttacked;

    private static readonly nint NativeFieldInfoPtr_gridCapacity;

    private static readonly nint NativeFieldInfoPtr__behaviourTreeInternal;

    private static readonly nint NativeFieldInfoPtr_body;

    private static readonly nint NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

    private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_0;

    /// <summary>
    /// Wraps an existing native object without running its native constructor.
    /// </summary>
    public PlayerAIInstaller(nint pointer) : base(pointer)
    {
    }

    public unsafe float belgianRectWidth
    {
        get
        {
            // The float is read in place at the field offset; the setter writes the same way, with
            // no write barrier because no object reference is stored.
            return *(float*)(this.Pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_belgianRectWidth));
        }
        set
        {
            *(float*)(this.Pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_belgianRectWidth)) = value;
        }
    }

    public unsafe int maxPlayerAttacked
    {
        get
        {
            // Reads the native int directly; neither accessor checks the range of the value.
            return *(int*)(this.Pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_maxPlayerAttacked));
        }
        set
        {
            *(int*)(this.Pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_maxPlayerAttacked)) = value;
        }
    }

    public unsafe int gridCapacity
    {
        get
        {
            // Same in-place access as maxPlayerAttacked, using the gridCapacity field's own
            // offset.
            return *(int*)(this.Pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_gridCapacity));
        }
        set
        {
            *(int*)(this.Pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_gridCapacity)) = value;
        }
    }

    public unsafe BehaviourTreeInternal _behaviourTreeInternal
    {
        get
        {
            IntPtr fieldValue = *(IntPtr*)(this.Pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__behaviourTreeInternal));
            // Zero gives null; any other value is wrapped in a new BehaviourTreeInternal on each
            // read, so comparing two reads by reference does not show whether they hold the same
            // native object.
            return fieldValue == IntPtr.Zero ? null : new BehaviourTreeInternal(fieldValue);
        }
        set
        {
            System.IntPtr object0Ptr = this.Pointer;
            // A reference store, so it goes through the GC write barrier instead of a raw write.
            IL2CPP.il2cpp_gc_wbarrier_set_field(
                object0Ptr,
                object0Ptr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__behaviourTreeInternal),
                IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    public unsafe Transform body
    {
        get
        {
            IntPtr fieldValue = *(IntPtr*)(this.Pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_body));
            // Same null-or-new-wrapper rule as _behaviourTreeInternal, here for a Transform.
            return fieldValue == IntPtr.Zero ? null : new Transform(fieldValue);
        }
        set
        {
            System.IntPtr object0Ptr = this.Pointer;
            // The write barrier keeps the GC aware of the stored Transform reference.
            IL2CPP.il2cpp_gc_wbarrier_set_field(
                object0Ptr,
                object0Ptr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_body),
                IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 900763, XrefRangeEnd = 900861, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public override unsafe void InstallBindings()
    {
        System.IntPtr exc = default;
        // Dispatches virtually on the native object, then the next line turns any native exception
        // in exc into a managed one.
        IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(this.Pointer, NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), this.Pointer, null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    /// <summary>
    /// Allocates the native instance, wraps it via the pointer constructor, then runs the native
    /// constructor in the body.
    /// </summary>
    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 900861, XrefRangeEnd = 900979, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public unsafe PlayerAIInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<PlayerAIInstaller>.NativeClassPtr))
    {
        System.IntPtr exc = default;
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    static PlayerAIInstaller()
    {
        Il2CppClassPointerStore<PlayerAIInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.AI.Installer.dll", "MELRERO.AIs.Installer", "PlayerAIInstaller");
        // Initializes the native class before the lookups; each field name below must match the
        // native field exactly.
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<PlayerAIInstaller>.NativeClassPtr);
        NativeFieldInfoPtr_belgianRectWidth = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PlayerAIInstaller>.NativeClassPtr, "belgianRectWidth");
        NativeFieldInfoPtr_maxPlayerAttacked = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PlayerAIInstaller>.NativeClassPtr, "maxPlayerAttacked");
        NativeFieldInfoPtr_gridCapacity = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PlayerAIInstaller>.NativeClassPtr, "gridCapacity");
        NativeFieldInfoPtr__behaviourTreeInternal = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PlayerAIInstaller>.NativeClassPtr, "_behaviourTreeInternal");
        NativeFieldInfoPtr_body = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PlayerAIInstaller>.NativeClassPtr, "body");
        // Both method handles are found by metadata token, not by name.
        NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PlayerAIInstaller>.NativeClassPtr, 100663299);
        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PlayerAIInstaller>.NativeClassPtr, 100663300);
    }
}
