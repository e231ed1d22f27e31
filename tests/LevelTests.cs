/*
 * Plays rounds of the level and checks the tutorial, the camera's climb and speed-up, the kinds of
 * sets spawned and how their lines move, heart and star pickups, milestones, sign-in and
 * achievement reports, and each way a round ends. Most tests start with Round, which begins from
 * home and holds a touch at the screen middle. They then read objects by name, Values fields and
 * the static fields of spawningobjects and newmovement.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// The last object named set in Engine.Objects is taken as the newest one spawned.
    /// </summary>
    static GameObject NewestSet() => Engine.Objects.Last(g => g.name == "set");
    /// <summary>
    /// The first prefab found under the heart resource path, used to place hearts at chosen spots.
    /// </summary>
    static GameObject Heart => Resources.LoadAll<GameObject>("heart")[0];

    [Fact]
    public void The_start_button_opens_the_level_whose_tutorial_plays_until_the_first_touch()
    {
        // A stale required-heart count is set so that loading home can be seen resetting it to 3.
        Values.heartrequirednumb = 12;
        Do("scene home");
        Assert.Equal(3, Values.heartrequirednumb);
        Do("click start", "wait 0.1");
        Assert.Equal("lvl1", Engine.scene);
        // The hand's start position is kept so that, 2.1 seconds later, it can be shown to have
        // moved while the tap hint and the demo ball on the hand show the tutorial.
        var hand = Obj("hand").transform.position;
        Do("wait 2.1");
        Assert.NotEqual(hand, Obj("hand").transform.position);
        Assert.True(Obj("tap").activeSelf);
        Assert.Equal("hand", Obj("demoball").transform.parent.name);
        Assert.Equal("Don't Let Go!", Get<Text>("tutorial").text);
        // The first touch removes every tutorial object listed in gone.
        Do("touch 540 500", "wait 0.1");
        var gone = new[] { "tutorial", "hand", "demoball", "tap", "path", "circleinitial" };
        Assert.DoesNotContain(Engine.Objects, g => gone.Contains(g.name));
    }

    [Fact]
    public void The_piece_follows_the_finger_as_the_camera_climbs_faster_among_sets_and_hearts()
    {
        // After 15.1 seconds the camera should be between y 40 and 42 with the player 2.4 below
        // it. The speed should be one 7 percent step above 2.7, about 2.889.
        Round(15.1f);
        var camera = Obj("camera");
        float height = camera.transform.position.y;
        Assert.InRange(height, 40, 42);
        Assert.Equal(height - 2.4f, Obj("player").transform.position.y, 1);
        Assert.Equal(2.7f * 1.07f, spawningobjects.speed, 3);
        Assert.Contains(Engine.Objects, g => g.name == "set" && g.transform.position.y > height);
        Assert.Contains(Engine.Objects, g => g.tag == "heart");
        // Moving the finger to x 800 should bring the player to x 1.35 within a second.
        Do("move 800 500", "wait 1");
        Assert.Equal(1.35f, Obj("player").transform.position.x, 2);
        Assert.NotEqual(new Color(), camera.GetComponent<Camera>().backgroundColor);
    }

    [Fact]
    public void Sets_come_from_training_then_easy_medium_and_hard_and_their_lines_move()
    {
        // The newest set is sampled at about 1.1, 11.1, 41.1 and 131.1 seconds into the round, and
        // each has a different mover on its line: rotate, RotationTurn, allhorizontalMover taking
        // a line from x 2 to 1.5, and squaresanim.
        Round(1.1f);
        var line = NewestSet().transform.GetChild(0);
        Do("wait 0.5");
        Assert.NotNull(line.GetComponent<rotate>());
        Assert.NotEqual(0, line.eulerAngles.z);
        Do("wait 9.5");
        line = NewestSet().transform.GetChild(0);
        Do("wait 1");
        Assert.NotNull(line.GetComponent<RotationTurn>());
        Assert.InRange(line.position.x, -1.99f, -1.6f);
        Do("wait 29");
        line = NewestSet().transform.GetChild(1);
        Assert.Equal(2, line.position.x);
        Do("wait 5");
        Assert.NotNull(line.GetComponent<allhorizontalMover>());
        Assert.Equal(1.5f, line.position.x, 3);
        Do("wait 85");
        line = NewestSet().transform.GetChild(0);
        Do("wait 0.3");
        Assert.NotNull(line.GetComponent<squaresanim>());
        Assert.NotEqual(2, line.localScale.x);
        // Every set and tagged object more than 9.5 below the camera must have been removed by
        // now.
        float bottom = Obj("camera").transform.position.y - 9.5f;
        Assert.DoesNotContain(Engine.Objects, g => g.transform.position.y < bottom && (g.name == "set" || g.tag != "Untagged"));
    }

    [Fact]
    public void A_heart_on_a_gate_goes_and_one_in_the_open_stays()
    {
        Round(1.1f);
        var set = NewestSet().transform.position;
        // One heart is placed 0.5 right and 0.3 up from the newest set, on its gate, and one 5
        // above it. The null checks use Unity's overloaded equality, which reports a destroyed
        // object as null.
        var onGate = Object.Instantiate(Heart, set + new Vector3(0.5f, 0.3f, 0), Quaternion.identity);
        var open = Object.Instantiate(Heart, set + new Vector3(0, 5, 0), Quaternion.identity);
        Do("wait 0.1");
        Assert.True(onGate == null);
        Assert.False(open == null);
    }

    [Fact]
    public void Gates_and_stars_score_and_a_new_best_is_saved()
    {
        Round(10);
        // Ten seconds held at the middle give a score of 2, which is also stored as the best.
        Assert.Equal("2", Get<Text>("score").text);
        Assert.Equal(2, PlayerPrefs.GetInt("HighScore"));
        Assert.Contains("sound pickup", Printed());
    }

    [Fact]
    public void A_heart_picked_up_counts_one_heart()
    {
        Round(0.5f);
        // A heart placed 1 above the player is picked up within half a second.
        Object.Instantiate(Heart, Obj("player").transform.position + new Vector3(0, 1, 0), Quaternion.identity);
        Do("wait 0.5");
        Assert.Equal((1, "1"), (Values.heartvalue, Get<Text>("hearts").text));
        Assert.Contains("sound heartsfx", Printed());
        Assert.DoesNotContain(Engine.Objects, g => g.tag == "heart");
    }

    [Fact]
    public void Each_250_points_pop_a_milestone_worth_the_score_over_250_in_hearts()
    {
        Round(5);
        // Setting scorer to 499 makes the next point 500. Until then steps frames up to that
        // score, where the milestone shows 500 / 250 = 2. After 1.4 seconds those 2 hearts are
        // added and the popup is hidden.
        newmovement.scorer = 499;
        Until(() => Get<Text>("score").text == "500");
        Assert.True(Obj("milestone").activeSelf);
        Assert.Equal("2", Get<Text>("milestonetext").text);
        Assert.Contains("sound clap", Printed());
        Do("wait 1.4");
        Assert.Equal((2, "2"), (Values.heartvalue, Get<Text>("hearts").text));
        Assert.False(Obj("milestone").activeSelf);
    }

    [Fact]
    public void Sign_in_is_asked_when_needed_and_game_over_reports_the_score()
    {
        // Startup tries a silent sign-in that fails. The first games button then signs in, and
        // later buttons go straight to their panel.
        Assert.Contains("games: silent sign-in failed", Printed());
        Do("click achievements");
        Assert.Contains("games: sign-in succeeded\ngames: achievements", Printed());
        Do("click leaderboards");
        string printed = Printed();
        Assert.DoesNotContain("sign-in", printed);
        Assert.Contains("games: leaderboards", printed);
        Round(10);
        End();
        Do("click home", "wait 0.5", "click leaderboards");
        // The output since the leaderboards check covers the round, game over and the return home,
        // and it must include the score 2 sent with the leaderboard id.
        Assert.Contains("games:   YOUR_LEADERBOARD_ID 2", Printed());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Achievements_count_gates_and_stars_only_when_signed_in(bool signedIn)
    {
        // Leaderboards is clicked only in the signed-in case. With nilscorestart at 98, three
        // seconds of play report progress on one achievement and a step on two others, and none of
        // this without sign-in.
        if (signedIn) Do("click leaderboards");
        Round(5);
        newmovement.nilscorestart = 98;
        Printed();
        Do("wait 3");
        string printed = Printed();
        Assert.Equal(signedIn, printed.Contains("games: progress 100 on ACHIEVEMENT_QUICK_LEARNER_ID"));
        Assert.Equal(signedIn, printed.Contains("games: step 1 on ACHIEVEMENT_ID_SEMIPRO_PLAYER"));
        Assert.Equal(signedIn, printed.Contains("games: step 1 on ACHIEVEMENT_ID_ADDICTED"));
        Assert.DoesNotContain("ACHIEVEMENT_ID_PRO_PLAYER", printed);
    }

    [Fact]
    public void Lifting_the_finger_ends_the_round_and_game_over_follows()
    {
        Round(1.5f);
        // The set count is taken before lifting so it can be shown unchanged 1.7 seconds later,
        // after spawning has stopped.
        int sets = Engine.Objects.Count(g => g.name == "set");
        Printed();
        Do("lift", "wait 0.1");
        string printed = Printed();
        Assert.Contains("particles burst", printed);
        Assert.Contains("vibrate", printed);
        Assert.Contains("sound hit", printed);
        var camera = Obj("camera");
        // The camera is moved off x 0 and stops climbing, and the bgf volume is lowered.
        Assert.NotEqual(0, camera.transform.position.x);
        Assert.Equal(0, camera.GetComponent<Rigidbody2D>().velocity.y);
        Assert.True(Get<AudioSource>("bgf").volume < 1);
        Assert.Equal(1, Values.adint);
        // A stored 0 shows the hearts were saved when the round ended, since -1 would mean nothing
        // was stored.
        Assert.Equal(0, PlayerPrefs.GetInt("heartvalue", -1));
        Do("wait 1.7");
        Assert.Equal("lvl1", Engine.scene);
        Assert.Equal(sets, Engine.Objects.Count(g => g.name == "set"));
        Do("wait 0.3");
        Assert.Equal("gameover", Engine.scene);
    }

    [Fact]
    public void Touching_a_line_ends_the_round_with_the_finger_still_down()
    {
        // A touch at x 156, far left, holds the piece on a line, which ends the round while the
        // finger is still down.
        Do("click start", "wait 0.1", "touch 156 500", "wait 10");
        Assert.Equal("gameover", Engine.scene);
        Assert.Equal(1, Values.adint);
    }

    [Fact]
    public void Pausing_the_app_in_play_counts_as_a_loss()
    {
        Round(1);
        Printed();
        // Pausing ends the round and loads game over within 0.04 seconds.
        Do("pause", "wait 0.04");
        Assert.Equal("gameover", Engine.scene);
        Assert.Equal(1, Values.adint);
        Assert.Contains("vibrate", Printed());
    }
}
