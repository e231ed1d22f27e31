/*
 * Builds every scene and prefab folder in code and wires the game scripts' fields to what it
 * builds. Register hands Engine a factory for each folder name, the heart and four obstacle sets,
 * and a builder for each scene name. Builders create objects through the helpers at the end: World
 * places by world position and local scale, Ui by anchored position, and Label, Press and Switch
 * add text, buttons and toggles. The static clickSound is shared between them: Press and Switch
 * take its value when they run, so Home sets it before its first button and clears it after its
 * last.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part that scene files play in the editor: each scene and prefab folder built in
/// code from the game's scripts, with their fields set. Art is blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Null outside Home, so buttons in the other scenes get only their own action.
    /// </summary>
    static Action clickSound;

    public static void Register()
    {
        // Level loads this folder and takes element 0 as the spawner's heart prefab.
        Engine.Folder("heart", () =>
        {
            var heart = World("heart", null, 0, 0, 0.5f, 0.5f, typeof(SpriteRenderer), typeof(Collider2D), typeof(heartcolliderdest), typeof(dead));
            heart.tag = "heart";
            return new[] { heart };
        });
        // The four level sets differ only in the scripts the callback adds to their two lines; Set
        // has already tagged the lines and built the gate and star.
        Engine.Folder("training", () => new[] { Set((left, right) => left.AddComponent<rotate>().speed = 90) });
        Engine.Folder("easy", () => new[] { Set((left, right) =>
        {
            var turn = left.AddComponent<RotationTurn>();
            turn.movement = -1.6f;
            turn.time = 1.5f;
        }) });
        Engine.Folder("medium", () => new[] { Set((left, right) => right.AddComponent<allhorizontalMover>().movement = 1.5f) });
        Engine.Folder("hard", () => new[] { Set((left, right) =>
        {
            left.AddComponent<squaresanim>();
            right.AddComponent<squaresanim>();
            right.AddComponent<rotate>().speed = -120;
        }) });

        // home is the scene Program loads first; lvl1 is the name both newscene and gameovercanvas
        // are given.
        Engine.Scene("home", Home);
        Engine.Scene("lvl1", Level);
        Engine.Scene("gameover", GameOver);
        Engine.Scene("classic", Classic);
    }

    static void Home()
    {
        // Made on each load of home; valuepasser's Awake keeps the first copy across loads, and a
        // later copy destroys itself.
        new GameObject("valuepasser", typeof(valuepasser));
        Camera();
        var music = new GameObject("bgm", typeof(AudioSource), typeof(bgmuic));
        // Set before the first Press so every home button and toggle also plays the click.
        clickSound = new GameObject("click", typeof(AudioSource), typeof(UISFX)).GetComponent<UISFX>().UIsound;
        var next = new GameObject("newscene", typeof(newscene)).GetComponent<newscene>();
        next.currentscene = "lvl1";
        var board = new GameObject("leaderboard", typeof(leaderboard)).GetComponent<leaderboard>();
        var ads = new GameObject("rewardad", typeof(rewardad)).GetComponent<rewardad>();
        var canvas = Ui("canvas", null, 0, 0, typeof(UImoments)).transform;
        var ui = canvas.GetComponent<UImoments>();
        ui.bgmuc = music;

        ui.staroutline = Ui("staroutline", canvas, 0, 300, typeof(Image));
        ui.n = Ui("n", canvas, 120, 300, typeof(Image));
        ui.circletrail = Ui("startrail", canvas, 0, 300, typeof(SpriteRenderer), typeof(TrailRenderer));
        ui.startbutton = Press("start", canvas, 0, 0, next.restart);
        ui.heartnumb = Label("hearts", canvas, 400, 850, "0");
        ui.square = Ui("square", canvas, 0, -200);
        ui.help = ui.helpButton = Ui("help", canvas, 150, 850);
        ui.settings = Press("settings", canvas, -100, 850, ui.settingPanelActivate);
        ui.sharebutton = Press("share", canvas, 300, 200, ui.shareclick);
        ui.shareolutline = Ui("shareoutline", canvas, 300, 200);
        ui.belowsetup = Ui("bottombar", canvas, 0, -400);
        var bar = ui.belowsetup.transform;
        Press("shop", bar, -300, 0, ui.panelActivate);
        Press("speaker", bar, -150, 0, ui.bgmusic);
        Press("leaderboards", bar, 0, 0, board.ShowLeaderboards);
        Press("achievements", bar, 150, 0, board.ShowAchievements);
        Press("rate", bar, 300, 0, ui.ratepage);
        Press("page", bar, 450, 0, ui.fbpage);

        ui.itemPanel = Ui("itempanel", canvas, 0, 0);
        var items = ui.itemPanel.transform;
        // Sixteen shop buttons, four per row, 200 apart across and 250 down: button5 lands at x =
        // 1*200-300 = -100, y = 600-1*250 = 350. Each press calls the UImoments method named like
        // the button; CreateDelegate throws while the scene is built if that method is missing.
        for (int i = 0; i <= 15; i++)
        {
            var item = Press("button" + i, items, (i % 4) * 200 - 300, 600 - (i / 4) * 250,
                (Action)Delegate.CreateDelegate(typeof(Action), ui, "button" + i));
            // Every item but button0 gets a lock; button0 is the item valuepasser gives by
            // default.
            if (i > 0) Ui("lock", item.transform, 0, 0, typeof(Image));
        }
        // Child index i is button i only because the buttons are the first children made under
        // items, so glow and shopclose must stay after the loop; button0 is left out.
        ui.itemButton = Enumerable.Range(1, 15).Select(i => items.GetChild(i).GetComponent<Button>()).ToArray();
        ui.glowUI = Ui("glow", items, 0, 0, typeof(Image));
        Press("shopclose", items, 400, 800, ui.itempanelClose);
        ui.itemPanel.SetActive(false);

        ui.settingsPanel = Ui("settingspanel", canvas, 800, 0);
        var settings = ui.settingsPanel.transform;
        ui.musictog = Switch("music", settings, 0, 300);
        ui.soundtog = Switch("sound", settings, 0, 150);
        ui.vibtog = Switch("vibration", settings, 0, 0);
        // Colour toggles sit at x = i*150-225, which gives -225, -75, 75 and 225.
        ui.colortoggles = new[] { "white", "green", "cyan", "red" }.Select((name, i) => Switch(name, settings, i * 150 - 225, -200)).ToArray();
        foreach (var colour in ui.colortoggles)
        {
            // Added after the click sound that Switch set, so a click plays the sound, then turns
            // this toggle on and the other three off; each lambda compares with its own toggle
            // because foreach gives a fresh variable on each pass.
            colour.onClick += () => { foreach (var other in ui.colortoggles) other.isOn = other == colour; };
        }
        Press("settingsclose", settings, 300, 400, ui.settingsPanelClose);
        ui.settingsPanel.SetActive(false);

        // The heart panel is one object shared by UImoments and rewardad.
        ui.adheartPanel = ads.adheartPanel = Ui("heartpanel", canvas, 0, 1000);
        Press("watchad", ui.adheartPanel.transform, 0, 0, ads.ShowRewardedAd);
        Press("heartcancel", ui.adheartPanel.transform, 300, 300, ui.adPanelcancel);
        ui.adheartPanel.SetActive(false);
        ads.lowadspanel = Ui("lowadspanel", canvas, -750, 0);
        Press("lowadscancel", ads.lowadspanel.transform, 300, 300, ads.cancel);
        ads.lowadspanel.SetActive(false);
        ads.adsrewardedpanel = Ui("rewardedpanel", canvas, -750, 0);
        Press("rewardedcancel", ads.adsrewardedpanel.transform, 300, 300, ads.cancelrewardads);
        ads.adsrewardedpanel.SetActive(false);
        ads.zoneId = "rewardedVideo";
        clickSound = null;
    }

    static void Level()
    {
        var camera = Camera(typeof(Rigidbody2D), typeof(spawningobjects));
        var spawner = camera.GetComponent<spawningobjects>();
        // Index 0 is the single object the heart folder's factory returns.
        spawner.heartprefab = Resources.LoadAll<GameObject>("heart")[0];
        spawner.circleinitial = World("circleinitial", null, 0, -3, 1, 1, typeof(SpriteRenderer));

        // The player starts at (0, -3), the same spot as circleinitial, at a scale of 0.4.
        var player = World("player", null, 0, -3, 0.4f, 0.4f, typeof(SpriteRenderer), typeof(TrailRenderer), typeof(Collider2D),
            typeof(Rigidbody2D), typeof(newmovement), typeof(playerspriteSelection));
        player.tag = "ball";
        var look = player.GetComponent<playerspriteSelection>();
        // Sixteen blank sprites, sprite0 to sprite15, as many as the shop has item buttons.
        look.playerSprites = Enumerable.Range(0, 16).Select(i => new Sprite { name = "sprite" + i }).ToArray();
        // World sets position after parenting, so children given (0, -3) start on the player.
        look.trailObject = World("trail", player.transform, 0, -3, 1, 1, typeof(TrailRenderer));
        var move = player.GetComponent<newmovement>();
        move.speed = 20;
        move.bursts = World("burst", player.transform, 0, -3, 1, 1, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        World("noparent", player.transform, 0, -3, 1, 1, typeof(noparent));
        move.hit = Sound("hit");
        move.bgf = Sound("bgf");
        move.heartsfx = Sound("heartsfx");
        move.clap = Sound("clap");
        Sound("pickup");

        var canvas = Ui("canvas", null, 0, 0).transform;
        move.scores = Label("score", canvas, 0, 850, "0");
        move.heart = Ui("heart", canvas, 280, 600, typeof(Image), typeof(ParticleSystem));
        move.hearttext = Label("hearts", canvas, 380, 600, "0");
        move.heartmilestonePrefab = Ui("milestone", canvas, 0, 0, typeof(Image));
        // The milestone starts hidden and at zero scale, with its text as a child.
        move.heartmilestonePrefab.transform.localScale = Vector3.zero;
        move.heartmilestonetext = Label("milestonetext", move.heartmilestonePrefab.transform, 0, 0, "");
        move.heartmilestonePrefab.SetActive(false);

        // The tutorial text gets commandTxt, whose hand, tap mark, path and demo ball are made
        // next.
        var tutorial = Label("tutorial", canvas, 0, 75, "Tap & hold to move!").gameObject.AddComponent<commandTxt>();
        tutorial.handsMover = World("hand", null, 0, -4.5f, 1, 1);
        World("handsprite", tutorial.handsMover.transform, 0, -4.5f, 1, 1, typeof(SpriteRenderer));
        tutorial.tapped = World("tap", null, 0, -2.55f, 1, 1, typeof(SpriteRenderer));
        tutorial.tapped.SetActive(false);
        tutorial.handsPathImg = Ui("path", canvas, 0, -300, typeof(Image));
        tutorial.testBall = World("demoball", null, -0.04f, -2.61f, 0.4f, 0.4f, typeof(SpriteRenderer));
    }

    static void GameOver()
    {
        Camera();
        var canvas = Ui("canvas", null, 0, 0, typeof(gameovercanvas)).transform;
        var over = canvas.GetComponent<gameovercanvas>();
        // The level name given to gameovercanvas; it matches the lvl1 scene registered above.
        over.level = "lvl1";
        over.restartGroup = Ui("restartgroup", canvas, -600, 0);
        var group = over.restartGroup.transform;
        over.restartOutline = Ui("restartoutline", group, 0, 0, typeof(Image));
        Press("restart", group, 0, 0, over.restartGame);
        // The revive button holds the cost label, whose heartrequired script is given a second
        // label below the group.
        over.heartminus = Press("revive", group, 0, -250, over.heartMinus);
        var cost = Label("revivecost", over.heartminus.transform, 0, 0, "");
        cost.gameObject.AddComponent<heartrequired>().heartrequiredtext = Label("revivelabel", group, 0, -320, "");
        // Only the GameObject of the minus label is kept, unlike the other labels.
        over.totalheartSubtraction = Label("minus", canvas, 300, 650, "").gameObject;
        over.totalHeartText = Label("hearts", canvas, 400, 700, "0");
        over.score = Label("score", canvas, 0, 600, "0");
        over.besttext = Label("besttext", canvas, 0, 450, "BEST").gameObject;
        over.BestScore = Label("best", canvas, 0, 400, "0");
        over.prize = Ui("prize", canvas, 0, 300, typeof(Image));
        over.prize.SetActive(false);
        over.share = Press("share", canvas, 300, -600, over.shareclick);
        over.home = Press("home", canvas, -300, -600, over.homeScene);
        Press("rate", canvas, 0, -600, over.ratepage);
        Press("page", canvas, 0, -750, over.fbpage);
        new GameObject("ads", typeof(UnityAdsButton));
    }

    static void Classic()
    {
        Camera();
        // Classic has no spawner: one ball, one score gate at y = 1 with a width scale of 6, and
        // one enemy line at (-1.5, 3).
        var ball = World("ball", null, 0, -3, 0.4f, 0.4f, typeof(SpriteRenderer), typeof(Collider2D), typeof(Rigidbody2D), typeof(circlemove));
        ball.tag = "ball";
        var move = ball.GetComponent<circlemove>();
        move.speed = 5;
        move.bursts = World("burst", ball.transform, 0, -3, 1, 1, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        move.hit = Sound("hit");
        move.bgf = Sound("bgf");
        move.scores = Label("score", Ui("canvas", null, 0, 0).transform, 0, 850, "0");
        World("gate", null, 0, 1, 6, 0.2f, typeof(Collider2D)).tag = "score";
        World("line", null, -1.5f, 3, 3, 0.2f, typeof(SpriteRenderer), typeof(Collider2D)).tag = "enemy";
    }

    /// <summary>An obstacle set: two lines with a scoring gate between them and a star above.</summary>
    static GameObject Set(Action<GameObject, GameObject> moving)
    {
        // The root at the origin carries destroysetupscript; the lines, gate and star are its
        // children, and each has dead.
        var set = World("set", null, 0, 0, 1, 1, typeof(destroysetupscript));
        GameObject Line(float x) =>
            World("line", set.transform, x, 0, 2, 0.2f, typeof(SpriteRenderer), typeof(Collider2D), typeof(dead));
        // Lines at x = -2 and 2, each scaled 2 wide, leave the score gate at x = 0 between them,
        // with the star 2 above.
        var left = Line(-2);
        var right = Line(2);
        left.tag = right.tag = "enemy";
        World("gate", set.transform, 0, 0, 2, 0.2f, typeof(Collider2D), typeof(dead)).tag = "score";
        World("star", set.transform, 0, 2, 0.4f, 0.4f, typeof(SpriteRenderer), typeof(Collider2D), typeof(starscript), typeof(dead));
        // Runs last, so the scripts it adds find the lines already tagged enemy.
        moving(left, right);
        return set;
    }

    static GameObject Camera(params Type[] parts)
    {
        // Camera goes first in the list; z = -10 puts it in front of objects made at z = 0.
        var camera = new GameObject("camera", parts.Prepend(typeof(Camera)).ToArray());
        camera.transform.position = new Vector3(0, 0, -10);
        return camera;
    }

    static GameObject World(string name, Transform parent, float x, float y, float width, float height, params Type[] parts)
    {
        var thing = new GameObject(name, parts);
        thing.transform.SetParent(parent);
        thing.transform.position = new Vector3(x, y, 0);
        thing.transform.localScale = new Vector3(width, height, 1);
        return thing;
    }

    static AudioSource Sound(string name) => new GameObject(name, typeof(AudioSource)).GetComponent<AudioSource>();

    static GameObject Ui(string name, Transform parent, float x, float y, params Type[] parts)
    {
        // RectTransform is added to the list so the cast to it below holds; x and y become an
        // anchored position relative to the parent.
        var thing = new GameObject(name, parts.Append(typeof(RectTransform)).ToArray());
        thing.transform.SetParent(parent);
        ((RectTransform)thing.transform).anchoredPosition = new Vector2(x, y);
        return thing;
    }

    static Text Label(string name, Transform parent, float x, float y, string text)
    {
        var label = Ui(name, parent, x, y, typeof(Text)).GetComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>A button whose press calls the script method it is named after, with the click sound.</summary>
    static GameObject Press(string name, Transform parent, float x, float y, Action press)
    {
        var button = Ui(name, parent, x, y, typeof(Image), typeof(Button));
        // Combines the action with clickSound as it is now; a null sound leaves just the action,
        // and the sound runs after it.
        button.GetComponent<Button>().onClick = press + clickSound;
        return button;
    }

    static Toggle Switch(string name, Transform parent, float x, float y)
    {
        var toggle = Ui(name, parent, x, y, typeof(Toggle)).GetComponent<Toggle>();
        // Assigned rather than added, so the sound comes first and handlers that callers add later
        // run after it.
        toggle.onClick = clickSound;
        return toggle;
    }
}
