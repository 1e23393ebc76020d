// Stands in for the game's other generated wrappers (Il2CppSystem, UnityEngine, Arbor and the game's input
// assembly): each wraps a native object by its pointer; Type also names its native class, for arrays of it.
using System;

namespace Il2CppSystem
{
    public class Object : Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase
    {
        public Object(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Type : Object
    {
        static Type() => Il2CppInterop.Runtime.Il2CppClassPointerStore<Type>.NativeClassPtr =
            Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "Type");

        public Type(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace UnityEngine
{
    public class Transform : Il2CppSystem.Object
    {
        public Transform(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Collider : Il2CppSystem.Object
    {
        public Collider(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Arbor.BehaviourTree
{
    public class BehaviourTreeInternal : Il2CppSystem.Object
    {
        public BehaviourTreeInternal(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace MELRERO.Input.Domain.Interface
{
    public class BaseInputEvents : Il2CppSystem.Object
    {
        public BaseInputEvents(IntPtr pointer) : base(pointer)
        {
        }
    }
}
