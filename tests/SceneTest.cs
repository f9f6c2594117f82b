using UnityEngine;
using Xunit;

// The engine's scene and time are one per process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene.
public abstract class SceneTest
{
    protected SceneTest() => Engine.Reset();

    protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
        Assert.True((expected - actual).magnitude < tolerance, $"expected {expected}, was {actual}");
}
