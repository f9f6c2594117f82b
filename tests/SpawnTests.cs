/*
 * Spawns balls from a prefab and flies them until their time, distance or a hit on the target ends
 * them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawnTests : SceneTest
{
    [Fact]
    public void SpawnBallCopiesThePrefabEveryFSpeedSecondsAtItsPose()
    {
        var prefab = new GameObject("Ball");
        // Kept out of the scene, the prefab gets no calls and no contacts.
        Engine.scene.Remove(prefab);
        prefab.AddComponent<Collider>();
        var spawner = Add<SpawnBall>("Spawner");
        spawner.transform.position = new Vector3(1, 2, 3);
        spawner.transform.eulerAngles = new Vector3(0, 90, 0);
        spawner.goBall = prefab;
        spawner.fSpeed = 0.2f;

        Engine.Frames(1.05f);

        var copies = Engine.scene.Where(o => o.name == "Ball(Clone)").ToList();
        // Frames(1.05f) runs 63 frames, so time passes 0.2, 0.4, 0.6, 0.8 and 1.0, which gives
        // five copies.
        Assert.Equal(5, copies.Count);
        // A yaw of 90° gives forward (1, 0, 0).
        Assert.All(copies, copy => Near(new Vector3(1, 0, 0), copy.transform.forward));
        Assert.All(copies, copy => Near(new Vector3(1, 2, 3), copy.transform.position));
        // Instantiate points each cloned component at the copy, not at the prefab.
        Assert.All(copies, copy => Assert.Same(copy, copy.GetComponent<Collider>().gameObject));
        Assert.DoesNotContain(prefab, Engine.scene);
    }

    [Fact]
    public void BallFliesAlongItsForwardUntilItsLifeTimeOrDistRunsOut()
    {
        var timed = Add<ball>("Timed");
        timed.transform.eulerAngles = new Vector3(0, 90, 0);
        timed.speed = 2;
        timed.lifeTime = 1;
        var short_ = Add<ball>("Short");
        short_.dist = 0.5;

        Engine.Frames(0.5f);
        // Speed 2 for 0.5 s along +x gives x = 1.
        Near(new Vector3(1, 0, 0), timed.transform.position, 0.05f);
        Assert.Contains(timed.gameObject, Engine.scene);
        // With dist 0.5 the second ball is gone within the first half second.
        Assert.DoesNotContain(short_.gameObject, Engine.scene);

        Engine.Frames(0.6f);
        Assert.DoesNotContain(timed.gameObject, Engine.scene);
    }

    [Fact]
    public void BallFlownIntoTheTargetRemovesBoth()
    {
        var target = Add<Target>("Target");
        target.gameObject.AddComponent<Collider>();
        target.gameObject.AddComponent<Rigidbody>();
        var flying = Add<ball>("Ball");
        flying.gameObject.AddComponent<Collider>();
        flying.transform.position = new Vector3(0, 0, -3);

        Engine.Frames(1.5f);
        // At 1.5 s both objects are still there; the hit and both removals fall within the next
        // second.
        Assert.Equal(2, Engine.scene.Count);

        Engine.Frames(1);
        Assert.Empty(Engine.scene);
    }
}
