/*
 * Plays rounds through to the game over scene and checks it: the ad counter cycling 1, 2, 0 with
 * an ad on the second step only, a revive cost that doubles, the prize for a new best, and the
 * delayed scene changes of revive, restart and home.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameOverTests : Play
{
    /// <summary>
    /// Restarts from game over, waits for the level to load and holds the finger at the middle so
    /// that End can lift it again.
    /// </summary>
    static void Again() => Do("click restart", "wait 1", "touch 540 500", "wait 0.5");

    [Fact]
    public void Every_third_finished_round_brings_an_ad()
    {
        Round(0.5f);
        End();
        Do("wait 0.4");
        Assert.Equal(1, Values.adint);
        Assert.DoesNotContain("ad shown", Printed());
        Again();
        End();
        Do("wait 0.4");
        Assert.Equal(2, Values.adint);
        Assert.Contains("ad shown", Printed());
        Again();
        End();
        Do("wait 0.4");
        Assert.Equal(0, Values.adint);
        Assert.DoesNotContain("ad shown", Printed());
    }

    [Fact]
    public void Game_over_shows_the_round_and_revives_at_a_doubling_cost()
    {
        // Nine hearts pay for revives costing 3 and then 6, which leaves 0, so the third revive,
        // costing 12, is disabled.
        Values.heartvalue = 9;
        Round(10);
        End();
        Assert.Equal(("2", "2", "9", "-3"), (Get<Text>("score").text, Get<Text>("best").text, Get<Text>("hearts").text, Get<Text>("revivecost").text));
        Assert.True(Obj("prize").activeSelf);
        Assert.True(Get<Button>("revive").interactable);
        // Two clicks in a row charge only once, taking hearts from 9 to 6, and the level loads
        // between 0.7 and 0.9 seconds after them.
        Do("click revive", "click revive", "wait 0.7");
        Assert.Equal("gameover", Engine.scene);
        Do("wait 0.2");
        Assert.Equal(("lvl1", "2", 6), (Engine.scene, Get<Text>("score").text, Values.heartvalue));
        Do("touch 540 500", "wait 0.3");
        End();
        Assert.Equal("-6", Get<Text>("revivecost").text);
        Do("click revive", "wait 1", "touch 540 500", "wait 0.3");
        End();
        Assert.Equal(("-12", "0"), (Get<Text>("revivecost").text, Get<Text>("hearts").text));
        Assert.False(Get<Button>("revive").interactable);
        Do("click restart", "wait 0.3");
        Assert.Equal(("gameover", 3), (Engine.scene, Values.heartrequirednumb));
        Do("wait 0.3");
        Assert.Equal(("lvl1", "0"), (Engine.scene, Get<Text>("score").text));
    }

    [Fact]
    public void A_score_below_the_best_wins_no_prize_and_home_follows_the_punch()
    {
        Values.HighScore = 5;
        Round(10);
        End();
        Assert.Equal(("2", "5", 5), (Get<Text>("score").text, Get<Text>("best").text, Values.HighScore));
        Assert.False(Obj("prize").activeSelf);
        // Home also changes scene after a delay: it is still game over at 0.1 seconds and home by
        // 0.2.
        Do("click home", "wait 0.1");
        Assert.Equal("gameover", Engine.scene);
        Do("wait 0.1");
        Assert.Equal("home", Engine.scene);
    }
}
