/*
 * Subclasses Scene so each test can feed frames and read the ball, player, camera and pickups
 * directly, with Application.isPlaying as static state shared between tests.
 */
using UnityEngine;
using Xunit;

public class GameTests : Scene
{
    [Fact]
    public void Roll()
    {
        Frame("1 -1");
        Assert.Equal(new Vector2(10, -10), ball.velocity);
    }

    [Fact]
    public void CollectAndWin()
    {
        // A collider with no tag leaves the score at 0.
        Call(player, "OnTriggerEnter2D", new Collider2D());
        Assert.StartsWith("Score: 0 camera", Frame(""));
        Frame("pickup");
        Assert.Matches("Score: 2.*pickups 1", Frame("pickup"));
        Assert.StartsWith("Score: 3 You win! shadow", Frame("pickup"));
        Frame("1 1");
        Assert.Equal(Vector2.Zero, ball.velocity);
    }

    [Fact]
    public void Quit()
    {
        Frame("esc");
        Assert.True(Application.isPlaying);
        // Running one pickup frame per pickup collects all three, and only after that does esc
        // clear isPlaying.
        pickups.ForEach(p => Frame("pickup"));
        Frame("esc");
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void Camera()
    {
        Frame("1 0");
        Assert.Equal(ball.transform.position + new Vector3(0, 0, -10), camera.transform.position);
    }
}
