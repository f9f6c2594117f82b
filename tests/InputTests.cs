/*
 * Drives the keyboard scripts through the stub engine by pressing or releasing keys between frames
 * and then checking velocity, heading or tilt. A press is seen only in the frame right after it,
 * so a key counts as held only if the script itself remembers it.
 */
using UnityEngine;
using Xunit;

public class InputTests : SceneTest
{
    [Fact]
    public void PushPlayerPushesOncePerUpPressAlongWorldZ()
    {
        var pusher = Add<PushPlayer>("Pusher");
        var body = pusher.gameObject.AddComponent<Rigidbody>();
        pusher.transform.eulerAngles = new Vector3(0, 90, 0);

        Engine.Press(KeyCode.UpArrow);
        Engine.Frames(1);

        // A single frame of 1/60 s turns the push into velocity force × 1/60. The expected (0, 0,
        // 1/60) lies along world z even though the 90° yaw faces x.
        Near(new Vector3(0, 0, 1 / 60f), body.velocity, 0.0001f);
    }

    [Fact]
    public void RunSpeedsUpAlongItsFacingAndTurnsOnlyWhileMoving()
    {
        var car = Add<Run>("Car");
        var body = car.gameObject.AddComponent<Rigidbody>();

        Engine.Press(KeyCode.RightArrow);
        Engine.Frames(0.5f);
        // Right arrow without Up leaves the stationary car's heading at 0.
        Assert.Equal(0, car.transform.eulerAngles.y, 3);

        Engine.Press(KeyCode.UpArrow);
        Engine.Frames(1);
        // About 10 units a second after one second of Up.
        Assert.InRange(body.velocity.magnitude, 9, 11);
        Assert.InRange(car.transform.eulerAngles.y, 30, 70);
        Assert.True(body.velocity.x > 0 && car.transform.position.z > 0);

        Engine.Release(KeyCode.UpArrow);
        Engine.Release(KeyCode.RightArrow);
        Engine.Frames(0.5f);
        var heading = car.transform.eulerAngles.y;
        Engine.Frames(0.5f);
        // After release the heading holds and the speed stays near 10, since stub rigidbodies have
        // no drag.
        Assert.Equal(heading, car.transform.eulerAngles.y, 3);
        Assert.InRange(body.velocity.magnitude, 9, 11);
    }

    [Fact]
    public void TurnTurnsAtITurnForceDegreesASecondWhileHeld()
    {
        var turner = Add<Turn>("Turner");

        Engine.Press(KeyCode.RightArrow);
        Engine.Frames(1);
        // 60 frames at 10°/s give 10°.
        Assert.InRange(turner.transform.eulerAngles.y, 9.9, 10.1);

        Engine.Release(KeyCode.RightArrow);
        Engine.Press(KeyCode.LeftArrow);
        Engine.Frames(0.5f);
        // Half a second of Left takes 10° back to 5°.
        Assert.InRange(turner.transform.eulerAngles.y, 4.9, 5.1);

        Engine.Release(KeyCode.LeftArrow);
        Engine.Frames(0.5f);
        Assert.InRange(turner.transform.eulerAngles.y, 4.9, 5.1);
    }

    [Fact]
    public void TiltTiltsThirtyDegreesAndEasesBack()
    {
        var tilter = Add<Tilt>("Tilter");

        Engine.Press(KeyCode.RightArrow);
        Engine.Frame(1 / 60f);
        Assert.InRange(tilter.fTilt, -30, -29);
        // eulerAngles reports 0..360, so a tilt of -30 shows as 330 about z.
        Near(new Vector3(0, 0, 360 + tilter.fTilt), tilter.transform.eulerAngles, 0.05f);

        Engine.Frames(1);
        // One second later the tilt has eased from -30 to about -11.
        Assert.InRange(tilter.fTilt, -12, -10);

        Engine.Press(KeyCode.LeftArrow);
        Engine.Frame(1 / 60f);
        Assert.InRange(tilter.fTilt, 29, 30);
        Near(new Vector3(0, 0, tilter.fTilt), tilter.transform.eulerAngles, 0.05f);
    }
}
