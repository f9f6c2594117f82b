/*
 * Drives the on-screen movers, buttons and dice by calling their public methods as button clicks
 * would, then runs frames. The shared sprite pairs let Lit check by reference which button shows
 * its lit sprite.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UITests : SceneTest
{
    static readonly Sprite[] left = { new Sprite("LeftIdle"), new Sprite("LeftLit") };
    static readonly Sprite[] right = { new Sprite("RightIdle"), new Sprite("RightLit") };

    static Button NewButton(string name)
    {
        var button = Add<Button>(name);
        button.gameObject.AddComponent<Image>();
        return button;
    }

    /// <summary>
    /// Asserts each button's Image sprite, where 0 means idle and 1 means lit.
    /// </summary>
    static void Lit(Button btnLeft, Button btnRight, int leftIndex, int rightIndex)
    {
        Assert.Same(left[leftIndex], btnLeft.image.sprite);
        Assert.Same(right[rightIndex], btnRight.image.sprite);
    }

    [Fact]
    public void LRMove1BouncesBetweenItsMarginsAndShowsSpeedAndMargin()
    {
        var mover = Add<LRMove1>("Mover1");
        mover.txtSpeed = Add<Text>("Speed");
        mover.txtMargin = Add<Text>("Margin");
        mover.iMargin = 2;
        // Three SA calls; the speed text is expected to read 4 afterwards.
        mover.SA();
        mover.SA();
        mover.SA();

        Engine.Frames(0.75f);

        // 4 units/s for 0.75 s covers 3 units: 2 out to the margin, then 1 back, so x ≈ 1 with
        // iDir = -1.
        Assert.InRange(mover.transform.position.x, 0.8, 1.2);
        Assert.Equal(-1, mover.iDir);
        Assert.Equal("4", mover.txtSpeed.text);
        Assert.Equal("2", mover.txtMargin.text);
    }

    [Fact]
    public void SpeedStaysWithinZeroToTenAndMarginWithinOneToEight()
    {
        var one = new GameObject("Mover1").AddComponent<LRMove1>();
        var two = new GameObject("Mover2").AddComponent<LRMove2>();
        for (int i = 0; i < 20; i++)
        {
            one.SS(); one.MS(); two.SS(); two.MS();
        }
        // Twenty decrements stop at speed 0 and margin 1.
        Assert.Equal((0f, 1, 0f, 1), (one.fSpeed, one.iMargin, two.fSpeed, two.iMargin));
        for (int i = 0; i < 20; i++)
        {
            one.SA(); one.MA(); two.SA(); two.MA();
        }
        // Twenty increments stop at speed 10 and margin 8.
        Assert.Equal((10f, 8, 10f, 8), (one.fSpeed, one.iMargin, two.fSpeed, two.iMargin));
    }

    [Fact]
    public void LRMove2MovesWhileADirectionIsHeldAndStopsAtTheMargin()
    {
        var mover = Add<LRMove2>("Mover2");
        mover.transform.position = new Vector3(0, 1, 2);
        mover.txtSpeed = Add<Text>("Speed");
        mover.txtMargin = Add<Text>("Margin");
        mover.spLeft = left;
        mover.spRight = right;
        mover.btnLeft = NewButton("Left");
        mover.btnRight = NewButton("Right");
        mover.iMargin = 2;
        mover.fSpeed = 4;

        mover.RightPress();
        Engine.Frames(1);
        // The margin stops the mover at 2, not 4. The extra 0.07 allows one frame of overshoot,
        // since 4/60 ≈ 0.067.
        Assert.InRange(mover.transform.position.x, 2, 2.07);
        // Only x moves; y and z keep their values.
        Assert.Equal(new[] { 1f, 2f }, new[] { mover.transform.position.y, mover.transform.position.z });
        Lit(mover.btnLeft, mover.btnRight, 0, 1);

        mover.StopPress();
        var x = mover.transform.position.x;
        Engine.Frames(0.5f);
        Assert.Equal(x, mover.transform.position.x);
        Lit(mover.btnLeft, mover.btnRight, 0, 0);

        mover.LeftPress();
        Engine.Frames(0.25f);
        // From 2, moving left at 4/s for 0.25 s reaches 1.
        Assert.InRange(mover.transform.position.x, 0.9, 1.1);
        Lit(mover.btnLeft, mover.btnRight, 1, 0);
    }

    [Fact]
    public void TwoStepBtnLightsThePressedButton()
    {
        var buttons = Add<TwoStepBtn>("Buttons");
        buttons.spLeft = left;
        buttons.spRight = right;
        buttons.btnLeft = NewButton("Left");
        buttons.btnRight = NewButton("Right");

        buttons.LeftPress();
        Engine.Frame(1 / 60f);
        Lit(buttons.btnLeft, buttons.btnRight, 1, 0);
        buttons.RightPress();
        Engine.Frame(1 / 60f);
        Lit(buttons.btnLeft, buttons.btnRight, 0, 1);
        buttons.StopPress();
        Engine.Frame(1 / 60f);
        Lit(buttons.btnLeft, buttons.btnRight, 0, 0);
    }

    [Fact]
    public void TimeRandomShowsFourDistinctDigitsEachSecond()
    {
        var dice = Add<TimeRandom>("Dice");
        dice.txtNum = Add<Text>("Num");
        dice.txtR = Enumerable.Range(0, 4).Select(i => Add<Text>("Digit" + i)).ToArray();

        // 63 frames take time past the first whole second.
        Engine.Frames(1.05f);
        var digits = dice.txtR.Select(t => int.Parse(t.text)).ToList();
        Assert.Equal(4, digits.Distinct().Count());
        Assert.All(digits, d => Assert.InRange(d, 0, 9));

        foreach (var text in dice.txtR)
            text.text = null;
        Engine.Frames(0.5f);
        Assert.All(dice.txtR, t => Assert.Null(t.text));
        Engine.Frames(0.5f);
        Assert.All(dice.txtR, t => Assert.NotNull(t.text));
    }
}
