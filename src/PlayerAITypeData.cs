/*
 * Reads and writes the static Types field, an array of Type objects, on a native IL2CPP class. The
 * static constructor finds the class in its native assembly, runs its class initializer and caches
 * the field handle. The property's getter and setter then use that handle.
 */
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using System;

namespace MELRERO.AIs.Installer
{
    public abstract class PlayerAITypeData : Il2CppSystem.Object
    {
        static PlayerAITypeData()
        {
            Il2CppClassPointerStore<PlayerAITypeData>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.AI.Installer.dll", "MELRERO.AIs.Installer", "PlayerAITypeData");
            // The class initializer runs before any field access, so reads see the field after the
            // class's static setup.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<PlayerAITypeData>.NativeClassPtr);
            PlayerAITypeData.NativeFieldInfoPtr_Types = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PlayerAITypeData>.NativeClassPtr, "Types");
        }

        public PlayerAITypeData(IntPtr pointer) : base(pointer)
        {
        }

        public unsafe static Il2CppReferenceArray<Il2CppSystem.Type> Types
        {
            get
            {
                IntPtr value;
                IL2CPP.il2cpp_field_static_get_value(PlayerAITypeData.NativeFieldInfoPtr_Types, &value);
                // A zero pointer means the field is unset, so the getter returns null; otherwise
                // each read wraps the pointer in a new array object.
                if (value == IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new Il2CppReferenceArray<Il2CppSystem.Type>(value);
                }
            }
            set
            {
                // Stores the native pointer behind the given managed array into the static field.
                IL2CPP.il2cpp_field_static_set_value(PlayerAITypeData.NativeFieldInfoPtr_Types, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        private static readonly IntPtr NativeFieldInfoPtr_Types;
    }
}
