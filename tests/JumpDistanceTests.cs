/*
 * Checks JumpDistance on the stub engine. Each test builds a fresh object with 90 rotate degrees,
 * a 0.5 rotate interval and a 1 grow interval, and sends Start. It then advances time by sending
 * FixedUpdate with a chosen step length, switching modes through SetPower, Hide, SetDirection and
 * Reset.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JumpDistanceTests
{
    static readonly Color start = new Color(0, 1, 0, 1), max = new Color(1, 0, 0, 1);
    readonly GameObject go = new GameObject();
    readonly JumpDistance jump;

    public JumpDistanceTests()
    {
        jump = go.AddComponent<JumpDistance>();
        jump.arrow = go.AddComponent<Image>();
        jump.m_RotateDegrees = 90;
        jump.m_RotateInterval = 0.5f;
        jump.m_GrowInterval = 1;
        jump.m_startColor = start;
        jump.m_maxColor = max;
        go.SendMessage("Start");
    }

    void Step(float seconds)
    {
        // Time is static, so each step sets its own length rather than relying on one left by an
        // earlier test.
        Time.fixedDeltaTime = seconds;
        go.SendMessage("FixedUpdate");
    }

    [Fact]
    public void AimingSwingsSnapsAtTheEdgeAndTurnsBack()
    {
        Step(0.25f);
        Assert.Equal(0.5f, jump.GetTrajectory());
        Assert.Equal(Quaternion.Euler(0, 0, -45), go.transform.rotation);
        Step(0.375f);
        // Together the two steps pass 0.5 seconds, the rotate interval, yet exactly 1 is expected.
        Assert.Equal(1f, jump.GetTrajectory());
        Step(0.25f);
        Assert.Equal(0.5f, jump.GetTrajectory());
    }

    [Fact]
    public void PowerFillsToFullEmptiesAndFillsAgain()
    {
        jump.SetPower();
        Assert.Equal(0.25f, jump.GetFactor());
        foreach (var fill in new[] { 0.75f, 1, 0.5f, 0, 0.5f })
        {
            Step(0.5f);
            Assert.Equal(fill, jump.GetFactor());
            // At a fill of 0.5 the expected colour is (0.5, 0.5, 0, 1), halfway from green to red.
            Assert.Equal(Color.Lerp(start, max, fill), jump.arrow.color);
        }
    }

    [Fact]
    public void HideThenSetDirectionShowsAFullArrowAimingAgain()
    {
        jump.SetPower();
        Step(0.5f);
        jump.Hide();
        Assert.False(go.activeSelf);
        jump.SetDirection();
        Assert.True(go.activeSelf);
        Assert.Equal(1f, jump.GetFactor());
        Assert.Equal(start, jump.arrow.color);
        Step(0.25f);
        Assert.Equal(0.5f, jump.GetTrajectory());
    }

    [Fact]
    public void ResetPutsTheStartColourBack()
    {
        jump.SetPower();
        Step(0.5f);
        jump.Reset();
        Assert.Equal(start, jump.arrow.color);
    }
}
