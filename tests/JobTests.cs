/*
 * Drives the scene that Player.Load builds, one GameObject.Step per call with a hand-set
 * Time.time, and checks the State text, the Event notice and which buttons are visible. Each test
 * reloads first, because Load clears the shared static scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each job through the scene as the player loads it, one frame at a time.
public class JobTests
{
    private static string Frame(float seconds)
    {
        // Set before Step, so the frame's Start and Update calls all see this time.
        Time.time = seconds;
        GameObject.Step();
        return GameObject.Find("State").GetComponent<Text>().text;
    }

    // The Event notice, or null while it is hidden.
    private static string Notice()
    {
        // Find skips inactive objects, so a hidden notice gives null here.
        return GameObject.Find("Event")?.GetComponent<Text>().text;
    }

    [Fact]
    public void TheDayFollowsTheClock()
    {
        Player.Load();
        Assert.Equal("睡觉觉", Frame(0));
        Assert.Null(Notice());
        Assert.Null(GameObject.Find("IfEarly"));
        Assert.Null(GameObject.Find("IfLate"));
        Assert.Equal("吃饭饭", Frame(5));
        Assert.Equal("闹钟响啦！！", Notice());
        Frame(6);
        Assert.Null(Notice());
        Assert.Equal("在上课", Frame(10));
        Assert.Equal("要上课啦！！", Notice());
        Assert.Equal("吃饭饭", Frame(15));
        Assert.Equal("终于下课啦！", Notice());
        Frame(16);
        Assert.Null(Notice());
        // Click goes through Find, so it acts only if the button is visible.
        Player.Click("IfEarly");
        Assert.Equal("看时间", Frame(20));
        Assert.Equal("看时间", Frame(21));
        Assert.NotNull(GameObject.Find("IfEarly"));
        Assert.NotNull(GameObject.Find("IfLate"));
    }

    [Fact]
    public void EarlyPlaysGames()
    {
        Player.Load();
        Frame(20);
        Player.Click("IfEarly");
        Assert.Equal("玩游戏", Frame(21));
    }

    [Fact]
    public void LateGoesToClassAndTheLastClickWins()
    {
        Player.Load();
        Frame(20);
        Player.Click("IfEarly");
        // Both clicks land before the next frame, and the later one decides the state.
        Player.Click("IfLate");
        Assert.Equal("在上课", Frame(21));
    }

    [Fact]
    public void ExitAsksThePlayerToStop()
    {
        Player.Load();
        Frame(0);
        // The quit flag is set by the click itself, so no frame is needed.
        Player.Click("Exit");
        Assert.True(Application.quitRequested);
    }
}
