/*
 * Drives a new Example through Run commands and checks the screen line it returns, often after
 * FirstBallX has left exactly one ball in the scene.
 */
using System.Linq;
using Xunit;

// One class, as the scene is global as in Unity.
public class Tests
{
    private Example e = new();

    private float FirstBallX()
    {
        e.Run("play");
        e.Run("wait 40");
        return e.Balls().Single().transform.position.x;
    }

    [Fact]
    public void PlayHidesThePanelAndMakesThePaddle()
    {
        Assert.Equal("Catch | Play | Score: 0 | paddle  | balls", e.Run("wait 60"));
        Assert.Equal("Catch | Play hidden | Score: 0 | paddle 0 | balls", e.Run("play"));
    }

    [Fact]
    public void ABallDropsFromTheTopAfterTwoSeconds()
    {
        Assert.InRange(FirstBallX(), -7, 6);
        e.Run("wait 39");
        Assert.Single(e.Balls());
        e.Run("wait 2");
        // A ball made during a frame's Update is not moved that frame, so it still shows its
        // starting height.
        Assert.Equal(6, e.Balls().Last().transform.position.y);
    }

    [Fact]
    public void ThePaddleFollowsTheKeyAndStopsShortOfTheEdge()
    {
        e.Run("play");
        Assert.Contains("paddle -3 |", e.Run("left 3"));
        Assert.Contains("paddle 7 |", e.Run("right 20"));
    }

    [Fact]
    public void ACaughtBallScoresAndIsGone()
    {
        var x = FirstBallX();
        // The paddle starts at 0 and, as the test above expects, moves one unit per frame, so it
        // ends under the ball.
        e.Run(x < 0 ? $"left {-x}" : $"right {x}");
        Assert.StartsWith("Catch | Play hidden | Score: 1", e.Run("wait 60"));
    }

    [Fact]
    public void AMissEndsTheRoundAndPlayStartsAgain()
    {
        // Moving 7 units toward the far side keeps the paddle more than 1.5 units from the ball.
        e.Run(FirstBallX() < 0 ? "right 7" : "left 7");
        Assert.Equal("Game Over | Replay | Score: 0 | paddle  | balls", e.Run("wait 140"));
        // A nonzero score shows that Play resets it.
        e.gc.Score = 2;
        Assert.Equal("Game Over | Replay hidden | Score: 0 | paddle 0 | balls", e.Run("play"));
    }
}
