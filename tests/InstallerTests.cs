/*
 * Checks the installer wrappers against NativeRuntime: creating one runs its native constructor,
 * InstallBindings runs on the object's own native class, a native failure comes back as
 * Il2CppException, and settings and the static Types array live in native memory rather than in a
 * wrapper. The two theories run once per row of Installers, and the constructor's token is always
 * the InstallBindings token plus one. Most assertions read the last entry of NativeRuntime.Calls,
 * which every test appends to.
 */
using System;
using Arbor.BehaviourTree;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using MELRERO.AIs.Installer;
using MELRERO.AIs.Installer.PureInstaller;
using MELRERO.Input.Domain.Interface;
using UnityEngine;
using Xunit;
using Zenject;

// The native runtime stand-in records every call in one list.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class InstallerTests
{
    private const string Ai = "MELRERO.AIs.Installer", Pure = Ai + ".PureInstaller";

    /// <summary>
    /// A row is an installer's namespace, name and InstallBindings token, a factory that builds a
    /// new native object, and one that wraps a given pointer; the tokens match those NativeRuntime
    /// gives each installer.
    /// </summary>
    public static TheoryData<string, string, int, Func<object>, Func<IntPtr, object>> Installers => new()
    {
        { Ai, "FieldAIInstaller", 0x06000001, () => new FieldAIInstaller(), p => new FieldAIInstaller(p) },
        { Ai, "PlayerAIInstaller", 0x06000003, () => new PlayerAIInstaller(), p => new PlayerAIInstaller(p) },
        { Ai, "TemptationInstaller", 0x06000006, () => new TemptationInstaller(), p => new TemptationInstaller(p) },
        { Pure, "EnemyAIDataInstaller", 0x06000008, () => new EnemyAIDataInstaller(), p => new EnemyAIDataInstaller(p) },
        { Pure, "SharedInfoInstaller", 0x0600000A, () => new SharedInfoInstaller(), p => new SharedInfoInstaller(p) },
    };

    /// <summary>
    /// Allocates a zeroed object without running any constructor and wraps it; an unknown class
    /// gives a zero handle, which fails at once.
    /// </summary>
    private static T New<T>(string assembly, string ns, string name, Func<IntPtr, T> wrap) =>
        wrap(IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass(assembly, ns, name)));

    [Theory, MemberData(nameof(Installers))]
    public void NewRunsNativeConstructorAndInstallBindingsRunsOnTheObjectsOwnClass(
        string ns, string name, int token, Func<object> create, Func<IntPtr, object> wrap)
    {
        dynamic installer = create();
        IntPtr pointer = installer.Pointer;
        // [^1] is the newest call, so this holds only if construction ran .ctor last, on this very
        // object.
        Assert.Equal(new NativeCall($"{ns}.{name}", ".ctor", pointer), NativeRuntime.Calls[^1]);
        installer.InstallBindings();
        Assert.Equal(new NativeCall($"{ns}.{name}", "InstallBindings", pointer), NativeRuntime.Calls[^1]);

        // A subclass whose InstallBindings has the same token; VirtualMethod searches upward from
        // the object's own class, so the call must be recorded on, for example,
        // Mod.ModdedFieldAIInstaller, not on its parent.
        var modded = NativeRuntime.DefineClass("Mod.dll", "Mod", "Modded" + name, IL2CPP.GetIl2CppClass("MELRERO.AI.Installer.dll", ns, name));
        NativeRuntime.AddMethod(modded, token, "InstallBindings");
        dynamic moddedInstaller = wrap(IL2CPP.il2cpp_object_new(modded));
        moddedInstaller.InstallBindings();
        Assert.Equal(new NativeCall("Mod.Modded" + name, "InstallBindings", (IntPtr)moddedInstaller.Pointer), NativeRuntime.Calls[^1]);
    }

    [Theory, MemberData(nameof(Installers))]
    public void NativeFailureComesBackAsIl2CppException(
        string ns, string name, int token, Func<object> create, Func<IntPtr, object> wrap)
    {
        var klass = IL2CPP.GetIl2CppClass("MELRERO.AI.Installer.dll", ns, name);
        var installBindings = IL2CPP.GetIl2CppMethodByToken(klass, token);
        var constructor = IL2CPP.GetIl2CppMethodByToken(klass, token + 1);
        // The runtime is static, so the finally must disarm both methods with null, or later tests
        // that run them would fail.
        NativeRuntime.Fail(installBindings, name + ".InstallBindings failed");
        NativeRuntime.Fail(constructor, name + "..ctor failed");
        try
        {
            // The message is name plus "..ctor failed", so for FieldAIInstaller it is
            // "FieldAIInstaller..ctor failed", with two dots.
            Assert.Equal(name + "..ctor failed", Assert.Throws<Il2CppException>(create).Message);
            dynamic installer = wrap(IL2CPP.il2cpp_object_new(klass));
            Assert.Equal(name + ".InstallBindings failed", Assert.Throws<Il2CppException>((Action)(() => installer.InstallBindings())).Message);
        }
        finally
        {
            NativeRuntime.Fail(installBindings, null);
            NativeRuntime.Fail(constructor, null);
        }
    }

    [Fact]
    public void SettingsWrittenThroughOneWrapperReadBackThroughAnother()
    {
        var field = new FieldAIInstaller();
        var parent = New("UnityEngine.CoreModule.dll", "UnityEngine", "Transform", p => new Transform(p));
        field._projectileEffectParent = parent;
        // A fresh wrapper on the same pointer sees the reference only if the setter wrote into
        // native memory.
        Assert.Equal(parent.Pointer, new FieldAIInstaller(field.Pointer)._projectileEffectParent.Pointer);
        field._projectileEffectParent = null;
        Assert.Null(new FieldAIInstaller(field.Pointer)._projectileEffectParent);

        var player = new PlayerAIInstaller();
        var tree = New("Arbor.dll", "Arbor.BehaviourTree", "BehaviourTreeInternal", p => new BehaviourTreeInternal(p));
        var body = New("UnityEngine.CoreModule.dll", "UnityEngine", "Transform", p => new Transform(p));
        player.belgianRectWidth = 2.5f;
        player.maxPlayerAttacked = 3;
        player.gridCapacity = 64;
        player._behaviourTreeInternal = tree;
        player.body = body;
        var playerAgain = new PlayerAIInstaller(player.Pointer);
        Assert.Equal((2.5f, 3, 64, tree.Pointer, body.Pointer), (playerAgain.belgianRectWidth, playerAgain.maxPlayerAttacked,
            playerAgain.gridCapacity, playerAgain._behaviourTreeInternal.Pointer, playerAgain.body.Pointer));
        player._behaviourTreeInternal = null;
        player.body = null;
        // playerAgain was made before the nulls were written, so this shows that each get reads
        // native memory again.
        Assert.Null(playerAgain._behaviourTreeInternal);
        Assert.Null(playerAgain.body);

        var temptation = new TemptationInstaller();
        var events = New("MELRERO.Input.dll", "MELRERO.Input.Domain.Interface", "BaseInputEvents", p => new BaseInputEvents(p));
        temptation.inputEvents = events;
        Assert.Equal(events.Pointer, new TemptationInstaller(temptation.Pointer).inputEvents.Pointer);
        temptation.inputEvents = null;
        Assert.Null(new TemptationInstaller(temptation.Pointer).inputEvents);
    }

    [Fact]
    public void PlayerAITypesReadBackTheArraySetAndNullWhenCleared()
    {
        // Type's static constructor gives the array its element class; NewArray makes the class
        // Type[] on first use and reuses it.
        var types = new Il2CppReferenceArray<Il2CppSystem.Type>(2L);
        PlayerAITypeData.Types = types;
        Assert.Equal(types.Pointer, PlayerAITypeData.Types.Pointer);
        // Types is one static slot for the whole run, so clearing it leaves nothing for later
        // tests.
        PlayerAITypeData.Types = null;
        Assert.Null(PlayerAITypeData.Types);
    }

    [Fact]
    public void SearcherInstallersBindThemselvesWithTheirColliderAndValuesInOrder()
    {
        var collider = New("UnityEngine.PhysicsModule.dll", "UnityEngine", "Collider", p => new Collider(p));
        var container = new DiContainer();
        // The four values go to the constructor in order, so 1, 2 and 3 must come back as
        // _searchArea, _searchAngle and _runAwayArea.
        SwitchablePlayerSearcherInstaller.Install(container, collider, 1f, 2f, 3f);
        VisiblePlayerSearcherInstaller.Install(container, collider, 4f, 5f, 6f);
        var switchable = container.Resolve<SwitchablePlayerSearcherInstaller>();
        var visible = container.Resolve<VisiblePlayerSearcherInstaller>();
        // Tuple equality compares the collider by reference here, so the installer must hold this
        // same wrapper.
        Assert.Equal((collider, 1f, 2f, 3f), (switchable._collider, switchable._searchArea, switchable._searchAngle, switchable._runAwayArea));
        Assert.Equal((collider, 4f, 5f, 6f), (visible._collider, visible._searchArea, visible._searchAngle, visible._runAwayArea));
    }
}
