/*
 * xUnit tests of the singleton base classes on the stub's static scene, which persists across
 * tests, so each test uses its own subclass.
 */
using UnityEngine;
using Xunit;

class Plain : SingletonComponent<Plain> { }
class InScene : SingletonComponentSelf<InScene> { }
class Prefabbed : SingletonComponentSelf<Prefabbed> { }
class PrefabExtra : MonoBehaviour { }
class Made : SingletonComponentSelf<Made> { }
class Disabled : SingletonComponentSelf<Disabled> { }
class Found : MonoBehaviour { }

public class Tests {
    [Fact]
    public void InstanceIsTheFirstInTheScene() {
        Assert.Null(Plain.instance);
        var first = new GameObject().AddComponent(typeof(Plain));
        // A second Plain added later does not displace the first.
        new GameObject().AddComponent(typeof(Plain));
        Assert.Same(first, Plain.instance);
        Assert.Same(first, Plain.instance);
    }

    [Fact]
    public void SelfInstanceIsFoundElseInstantiatedElseMade() {
        var placed = new GameObject().AddComponent(typeof(InScene));
        Assert.Same(placed, InScene.instance);

        Assert.False(Prefabbed.HasInstance());
        // The expected name is the loaded prefab's name, the last segment of its Resources path,
        // plus the "(Clone)" that the stub's Instantiate appends.
        Assert.Equal("Prefabbed(Clone)", Prefabbed.instance.gameObject.name);
        Assert.True(Prefabbed.HasInstance());
        Assert.NotNull(Prefabbed.instance.gameObject.GetComponent(typeof(PrefabExtra)));

        // The stub's Object does not override ToString, so this expects the made GameObject to be
        // named "Made".
        Assert.Equal(Made.instance.ToString(), Made.instance.gameObject.name);
    }

    [Fact]
    public void OnDisableForgetsTheInstance() {
        var first = Disabled.instance;
        first.OnDisable();
        Assert.False(Disabled.HasInstance());
        // The GameObject stays in the stub's scene list, and the next read of instance returns
        // that same component.
        Assert.Same(first, Disabled.instance);
    }

    [Fact]
    public void FindHelpersAreTyped() {
        var all = new[] { new GameObject().AddComponent(typeof(Found)), new GameObject().AddComponent(typeof(Found)) };
        Assert.Equal(all, Plain.FindObjectsOfTypeT<Found>());
        Assert.Equal(all, Made.FindObjectsOfTypeT<Found>());
        Assert.Same(all[0], Plain.FindObjectOfTypeT<Found>());
    }
}
