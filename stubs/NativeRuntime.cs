// Stands in for the game's native IL2CPP runtime, which is not to be had here. It holds the native classes the
// wrappers look up, by assembly, namespace and name, with their fields and their methods by metadata token; an
// unknown class, field or token is zero, and a zero or unknown handle fails at once. Objects live in zeroed
// unmanaged memory with their class at their head and each field at its own offset; static fields have storage
// of their own. Running a native method records the call in Calls; a method made to fail with Fail hands a
// native exception back through exc.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Il2CppInterop.Runtime.Runtime
{
    /// <summary>A native class, field or method; its handle is what the il2cpp_* calls pass around.</summary>
    internal abstract class NativeHandle
    {
        protected NativeHandle() => Ptr = GCHandle.ToIntPtr(GCHandle.Alloc(this));

        public IntPtr Ptr { get; }
    }

    internal sealed class NativeClass : NativeHandle
    {
        public string Assembly, Namespace, Name;
        public NativeClass Parent;
        public int InstanceSize;
        public readonly Dictionary<string, NativeField> Fields = new();
        public readonly Dictionary<int, NativeMethod> Methods = new();

        public string FullName => Namespace + "." + Name;
    }

    internal sealed class NativeField : NativeHandle
    {
        public int Offset;
        public IntPtr StaticData;
    }

    internal sealed class NativeMethod : NativeHandle
    {
        public NativeClass Owner;
        public string Name, FailMessage;
    }

    public record NativeCall(string Class, string Method, IntPtr Object);

    public static unsafe class NativeRuntime
    {
        private const string Image = "MELRERO.AI.Installer.dll", Ai = "MELRERO.AIs.Installer", Pure = Ai + ".PureInstaller";

        private static readonly List<NativeClass> Classes = new();
        private static readonly Dictionary<IntPtr, string> ExceptionMessages = new();

        /// <summary>Every native method run, in order.</summary>
        public static readonly List<NativeCall> Calls = new();

        static NativeRuntime()
        {
            DefineClass("mscorlib.dll", "System", "Exception");
            DefineClass("mscorlib.dll", "System", "Type");
            DefineClass("UnityEngine.CoreModule.dll", "UnityEngine", "Transform");
            DefineClass("UnityEngine.PhysicsModule.dll", "UnityEngine", "Collider");
            DefineClass("Arbor.dll", "Arbor.BehaviourTree", "BehaviourTreeInternal");
            DefineClass("MELRERO.Input.dll", "MELRERO.Input.Domain.Interface", "BaseInputEvents");
            DefineInstaller(Ai, "FieldAIInstaller", 0x06000001, "_projectileEffectParent");
            DefineInstaller(Ai, "PlayerAIInstaller", 0x06000003,
                "belgianRectWidth", "maxPlayerAttacked", "gridCapacity", "_behaviourTreeInternal", "body");
            DefineInstaller(Ai, "TemptationInstaller", 0x06000006, "inputEvents");
            DefineInstaller(Pure, "EnemyAIDataInstaller", 0x06000008);
            DefineInstaller(Pure, "SharedInfoInstaller", 0x0600000A);
            var typeData = Get<NativeClass>(DefineClass(Image, Ai, "PlayerAITypeData"));
            typeData.Fields["Types"] = new NativeField { StaticData = (IntPtr)NativeMemory.AllocZeroed((nuint)IntPtr.Size) };
        }

        /// <summary>Adds a native class, below parent if it has one, with a pointer-sized slot a field.</summary>
        public static IntPtr DefineClass(string assembly, string ns, string name, IntPtr parent = default, params string[] fields)
        {
            var parentClass = parent == IntPtr.Zero ? null : Get<NativeClass>(parent);
            var klass = new NativeClass
            {
                Assembly = assembly, Namespace = ns, Name = name, Parent = parentClass,
                InstanceSize = parentClass?.InstanceSize ?? 2 * IntPtr.Size,
            };
            foreach (var field in fields)
            {
                klass.Fields[field] = new NativeField { Offset = klass.InstanceSize };
                klass.InstanceSize += IntPtr.Size;
            }
            Classes.Add(klass);
            return klass.Ptr;
        }

        public static IntPtr AddMethod(IntPtr klass, int token, string name)
        {
            var owner = Get<NativeClass>(klass);
            return (owner.Methods[token] = new NativeMethod { Owner = owner, Name = name }).Ptr;
        }

        /// <summary>Makes the native method throw message when it runs; null makes it run again.</summary>
        public static void Fail(IntPtr method, string message) => Get<NativeMethod>(method).FailMessage = message;

        internal static string ExceptionMessage(IntPtr exception) => ExceptionMessages[exception];

        internal static T Get<T>(IntPtr handle) where T : NativeHandle => (T)GCHandle.FromIntPtr(handle).Target;

        internal static IntPtr FindClass(string assembly, string ns, string name) =>
            Classes.FirstOrDefault(c => c.Assembly == assembly && c.Namespace == ns && c.Name == name)?.Ptr ?? IntPtr.Zero;

        internal static IntPtr Allocate(NativeClass klass, int extraBytes)
        {
            var obj = (IntPtr)NativeMemory.AllocZeroed((nuint)(klass.InstanceSize + extraBytes));
            *(IntPtr*)obj = klass.Ptr;
            return obj;
        }

        /// <summary>An array of length references: its class, named after the element's, then the length at offset
        /// 3 pointers, then the elements.</summary>
        internal static IntPtr NewArray(NativeClass element, long length)
        {
            var arrayClass = FindClass(element.Assembly, element.Namespace, element.Name + "[]");
            if (arrayClass == IntPtr.Zero)
            {
                arrayClass = DefineClass(element.Assembly, element.Namespace, element.Name + "[]");
                Get<NativeClass>(arrayClass).InstanceSize = 4 * IntPtr.Size;
            }
            var array = Allocate(Get<NativeClass>(arrayClass), (int)length * IntPtr.Size);
            *(long*)(array + 3 * IntPtr.Size) = length;
            return array;
        }

        /// <summary>The method of that name on the object's own class or the nearest class above it.</summary>
        internal static IntPtr VirtualMethod(IntPtr obj, IntPtr method)
        {
            var name = Get<NativeMethod>(method).Name;
            for (var klass = Get<NativeClass>(*(IntPtr*)obj); klass != null; klass = klass.Parent)
                if (klass.Methods.Values.FirstOrDefault(m => m.Name == name) is { } found)
                    return found.Ptr;
            return IntPtr.Zero;
        }

        internal static IntPtr Invoke(IntPtr method, IntPtr obj, ref IntPtr exc)
        {
            var called = Get<NativeMethod>(method);
            Calls.Add(new NativeCall(called.Owner.FullName, called.Name, obj));
            if (called.FailMessage != null)
            {
                exc = Allocate(Get<NativeClass>(FindClass("mscorlib.dll", "System", "Exception")), 0);
                ExceptionMessages[exc] = called.FailMessage;
            }
            return IntPtr.Zero;
        }

        private static void DefineInstaller(string ns, string name, int installBindingsToken, params string[] fields)
        {
            var klass = DefineClass(Image, ns, name, default, fields);
            AddMethod(klass, installBindingsToken, "InstallBindings");
            AddMethod(klass, installBindingsToken + 1, ".ctor");
        }
    }
}
