// Stands in for Il2CppInterop.Runtime: only the members the wrappers call. The il2cpp_* members are, in the
// game, exports of its native runtime; here they are served by the runtime stand-in NativeRuntime.
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppInterop.Runtime
{
    public static unsafe class IL2CPP
    {
        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) =>
            NativeRuntime.FindClass(assemblyName, namespaze, className);

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) =>
            NativeRuntime.Get<NativeClass>(clazz).Fields.TryGetValue(fieldName, out var field) ? field.Ptr : IntPtr.Zero;

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) =>
            NativeRuntime.Get<NativeClass>(clazz).Methods.TryGetValue(token, out var method) ? method.Ptr : IntPtr.Zero;

        /// <summary>
        /// This stub only looks the class up; il2cpp_runtime_class_init in il2cpp also runs the
        /// class's static constructor.
        /// </summary>
        public static void il2cpp_runtime_class_init(IntPtr klass) => NativeRuntime.Get<NativeClass>(klass);

        public static IntPtr il2cpp_object_new(IntPtr klass) => NativeRuntime.Allocate(NativeRuntime.Get<NativeClass>(klass), 0);

        public static IntPtr il2cpp_array_new(IntPtr elementTypeInfo, ulong length) =>
            NativeRuntime.NewArray(NativeRuntime.Get<NativeClass>(elementTypeInfo), (long)length);

        public static uint il2cpp_field_get_offset(IntPtr field) => (uint)NativeRuntime.Get<NativeField>(field).Offset;

        // As in il2cpp, a reference is got as the object pointer written to value, and set as value itself.
        public static void il2cpp_field_static_get_value(IntPtr field, void* value) =>
            *(IntPtr*)value = *(IntPtr*)NativeRuntime.Get<NativeField>(field).StaticData;

        public static void il2cpp_field_static_set_value(IntPtr field, void* value) =>
            *(IntPtr*)NativeRuntime.Get<NativeField>(field).StaticData = (IntPtr)value;

        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr gcObj) =>
            *(IntPtr*)targetAddress = gcObj;

        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method) =>
            NativeRuntime.VirtualMethod(obj, method);

        /// <summary>
        /// This stub ignores param, so no argument reaches the method, unlike
        /// il2cpp_runtime_invoke, which passes the arguments to it.
        /// </summary>
        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc) =>
            NativeRuntime.Invoke(method, obj, ref exc);

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) =>
            obj?.Pointer ?? throw new NullReferenceException();
    }

    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        // A wrapper's static constructor is where its class pointer is set.
        static Il2CppClassPointerStore() => RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
    }

    public class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception) : base(NativeRuntime.ExceptionMessage(exception))
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
                throw new Il2CppException(returnedException);
        }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        /// <summary>
        /// This stub only keeps the pointer; Il2CppInterop's constructor also takes a GC handle on
        /// the native object.
        /// </summary>
        public Il2CppObjectBase(IntPtr pointer)
        {
            Pointer = pointer;
        }

        public IntPtr Pointer { get; }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    public class Il2CppReferenceArray<T> : Il2CppObjectBase where T : Il2CppObjectBase
    {
        public Il2CppReferenceArray(IntPtr pointer) : base(pointer)
        {
        }

        public Il2CppReferenceArray(long size)
            : base(IL2CPP.il2cpp_array_new(Il2CppClassPointerStore<T>.NativeClassPtr, (ulong)size))
        {
        }
    }
}
