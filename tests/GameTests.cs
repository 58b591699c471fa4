/*
 * Drives Game through Step with the same words a player would type, and checks its reply text
 * along with everything printed to the console. Because the stubs keep their state in static
 * fields, the constructor redirects output, clears the quit flag and returns to scene 0 before
 * building a new Game. Play first runs StartGame for 101 frames to reach the playing scene, then
 * places the player and camera at known spots.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    System.IO.StringWriter output = new();
    Game game;

    public GameTests()
    {
        System.Console.SetOut(output);
        Application.quit = false;
        SceneManager.LoadScene(0);
        game = new Game();
    }

    string Play(string line, float x = 0, float z = 0)
    {
        game.Step("StartGame 101");
        game.movement.transform.position = new Vector3(x, 0, z);
        game.cam.transform.position = new Vector3(0, 3, 0);
        return game.Step(line) + output;
    }

    [Fact]
    public void StartWaitsTwoSeconds()
    {
        // 98 frames at 0.02 seconds come to about 1.96 seconds, so the scene is still 0; three
        // more frames pass two seconds.
        Assert.EndsWith("scene 0", game.Step("StartGame 98"));
        Assert.StartsWith("scene 1", game.Step("3"));
    }

    [Fact]
    public void QuitEndsTheGame()
    {
        game.Step("QuitGame");
        Assert.True(Application.quit);
    }

    [Theory]
    [InlineData("+q", 0, 0, "^scene 0")]
    [InlineData("hit:Wall", 0, 0, "stage Wall.*\nplay bounce volume 0.5 pitch 1")]
    [InlineData("RightDown 35", 9, 0, @"player \(0\.0, 0\.0,")]
    [InlineData("1", 0, 235, "score 24 ")]
    public void Plays(string line, float x, float z, string expected) => Assert.Matches(expected, Play(line, x, z));

    [Fact]
    public void CameraEasesTowardThePlayerAndLooksAtIt()
    {
        Assert.Contains("camera (0.0, 3.0, 11.3)", Play("", z: 100));
        Assert.Equal(100, game.cam.transform.lookingAt.z);
    }

    [Theory]
    [InlineData("+a", "-a", -1)]
    [InlineData("+d", "-d", 1)]
    [InlineData("LeftDown", "LeftUp", -1)]
    [InlineData("RightDown", "RightUp", 1)]
    public void SteersWhileHeldAndPushesForward(string down, string up, int side)
    {
        Play(down + " 20");
        var velocity = game.movement.rb.velocity;
        Assert.True(velocity.x * side > 0 && velocity.z > 0);
        game.Step(up + " 20");
        Assert.Equal(velocity.x, game.movement.rb.velocity.x);
    }
}
