/*
 * Plays the classic scene with a simulated touch held and lifted, then checks how the ball moves,
 * the score and saved best, and how hitting a line ends play.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ClassicTests : Play
{
    [Fact]
    public void The_held_pointer_steers_the_ball_through_the_gate_and_release_stops_it()
    {
        // A touch at x 900 lies right of the middle (540), so the ball is expected to rise at 2.5
        // and drift right, to x between 1.45 and 1.9.
        Do("scene classic", "touch 900 1700", "wait 1");
        var ball = Obj("ball").transform;
        Assert.Equal(2.5f, Get<Rigidbody2D>("ball").velocity.y);
        Assert.InRange(ball.position.x, 1.45f, 1.9f);
        Do("wait 2");
        Assert.Equal("1", Get<Text>("score").text);
        Assert.Equal(1, PlayerPrefs.GetInt("HighScore"));
        Assert.InRange(ball.position.y, 3.5f, 4.5f);
        Do("lift", "wait 0.1");
        var held = ball.position;
        Do("wait 1");
        Assert.Equal(held.x, ball.position.x, 2);
        Assert.Null(Obj("burst").transform.parent);
    }

    [Fact]
    public void A_line_destroys_the_ball_with_a_burst()
    {
        // A touch at x 200, far left, steers the ball into a line within three seconds.
        Do("scene classic", "touch 200 1700", "wait 3");
        Assert.DoesNotContain(Engine.Objects, g => g.name == "ball");
        Assert.Contains("particles burst", Printed());
        Assert.True(spawningobjects.cancelinvoke);
    }
}
