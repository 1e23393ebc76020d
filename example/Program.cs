// Does the host's part, as the game and Zenject's context would, and prints what each job gave.
using System;
using Arbor.BehaviourTree;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using MELRERO.AIs.Installer;
using MELRERO.AIs.Installer.PureInstaller;
using MELRERO.Input.Domain.Interface;
using UnityEngine;
using Zenject;

// il2cpp_object_new gives a zeroed object of the class with no constructor run, so nothing is
// added to NativeRuntime.Calls; a class the runtime lacks gives a zero handle, which fails at
// once.
static IntPtr NewNative(string assembly, string ns, string name) =>
    IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass(assembly, ns, name));
// Prints the native address, so two wrappers on one object print alike.
static string Show(Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase wrapper) =>
    wrapper == null ? "null" : $"0x{wrapper.Pointer:X}";

// Each parameterless constructor makes a native object and runs its native .ctor, which is
// recorded.
var field = new FieldAIInstaller();
var player = new PlayerAIInstaller();
var temptation = new TemptationInstaller();
var enemyData = new EnemyAIDataInstaller();
var sharedInfo = new SharedInfoInstaller();

// The setters write into the native object, not into the wrapper.
field._projectileEffectParent = new Transform(NewNative("UnityEngine.CoreModule.dll", "UnityEngine", "Transform"));
player.belgianRectWidth = 2.5f;
player.maxPlayerAttacked = 3;
player.gridCapacity = 64;
player._behaviourTreeInternal = new BehaviourTreeInternal(NewNative("Arbor.dll", "Arbor.BehaviourTree", "BehaviourTreeInternal"));
temptation.inputEvents = new BaseInputEvents(NewNative("MELRERO.Input.dll", "MELRERO.Input.Domain.Interface", "BaseInputEvents"));

// A new wrapper on the same pointer holds nothing of its own, so these reads come from native
// memory; body was never set and reads as null from the zeroed object.
var fieldAgain = new FieldAIInstaller(field.Pointer);
var playerAgain = new PlayerAIInstaller(player.Pointer);
var temptationAgain = new TemptationInstaller(temptation.Pointer);
Console.WriteLine("Settings read back through a second wrapper on the same native object:");
Console.WriteLine($"FieldAIInstaller._projectileEffectParent: {Show(fieldAgain._projectileEffectParent)}");
Console.WriteLine($"PlayerAIInstaller: belgianRectWidth {playerAgain.belgianRectWidth}, maxPlayerAttacked {playerAgain.maxPlayerAttacked}, " +
    $"gridCapacity {playerAgain.gridCapacity}, _behaviourTreeInternal {Show(playerAgain._behaviourTreeInternal)}, " +
    $"body {Show(playerAgain.body)}");
Console.WriteLine($"TemptationInstaller.inputEvents: {Show(temptationAgain.inputEvents)}");

fieldAgain.InstallBindings();
playerAgain.InstallBindings();
temptationAgain.InstallBindings();
enemyData.InstallBindings();
sharedInfo.InstallBindings();

// Type's static constructor supplies the element class that il2cpp_array_new needs; Types is a
// static native slot, read back as a new wrapper on the same array.
var types = new Il2CppReferenceArray<Il2CppSystem.Type>(3L);
PlayerAITypeData.Types = types;
Console.WriteLine($"PlayerAITypeData.Types: {Show(PlayerAITypeData.Types)} (the array set: {Show(types)})");
PlayerAITypeData.Types = null;
Console.WriteLine($"PlayerAITypeData.Types after clearing: {Show(PlayerAITypeData.Types)}");

// Install builds each installer from its four values, in order, and runs its InstallBindings,
// which binds the installer by its own type; this container adds by type, so a second Install of
// one type would throw.
var container = new DiContainer();
var collider = new Collider(NewNative("UnityEngine.PhysicsModule.dll", "UnityEngine", "Collider"));
SwitchablePlayerSearcherInstaller.Install(container, collider, 10f, 90f, 5f);
VisiblePlayerSearcherInstaller.Install(container, collider, 20f, 60f, 8f);
var switchable = container.Resolve<SwitchablePlayerSearcherInstaller>();
var visible = container.Resolve<VisiblePlayerSearcherInstaller>();
Console.WriteLine($"SwitchablePlayerSearcherInstaller in the container: collider {Show(switchable._collider)}, " +
    $"searchArea {switchable._searchArea}, searchAngle {switchable._searchAngle}, runAwayArea {switchable._runAwayArea}");
Console.WriteLine($"VisiblePlayerSearcherInstaller in the container: collider {Show(visible._collider)}, " +
    $"searchArea {visible._searchArea}, searchAngle {visible._searchAngle}, runAwayArea {visible._runAwayArea}");

// Listed in order: the installers' native constructors, then their InstallBindings calls.
Console.WriteLine("Native calls:");
foreach (var call in NativeRuntime.Calls)
    Console.WriteLine($"  {call.Class}.{call.Method} on 0x{call.Object:X}");
