/*
 * Checks that after one half-second frame the camera stands at the target plus v3Pos turned by the
 * target's 90° yaw: (1,0,1) + (-5,2,0) = (-4,2,1). It also checks that the camera has turned
 * partway toward the target.
 */
using UnityEngine;
using Xunit;

public class FollowTest : SceneTest
{
    [Fact]
    public void CameraStandsBehindAndAboveTheTargetAndTurnsTowardIt()
    {
        var target = new GameObject("Car");
        target.transform.position = new Vector3(1, 0, 1);
        target.transform.eulerAngles = new Vector3(0, 90, 0);
        var camera = Add<Follow>("Camera");
        camera.objTarget = target;
        camera.v3Pos = new Vector3(0, 2, -5);

        Engine.Frame(0.5f);

        Near(new Vector3(-4, 2, 1), camera.transform.position);
        Assert.InRange(camera.transform.eulerAngles.y, 44, 46);
    }
}
