/*
 * Exercises the home screen: progress kept across a program restart, the settings toggles for
 * music, sound, vibration and colour, the shop's prices, selection and glow marker, hearts from a
 * watched ad, the panel shown when no ad is ready, the share and link buttons, and the click
 * sound. State is read through Values and PlayerPrefs. Panels are checked by their anchored
 * positions as they slide in and out.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class HomeTests : Play
{
    [Fact]
    public void Progress_survives_a_restart_and_a_first_run_has_the_defaults()
    {
        // On an empty preferences store every counter is 0, no item is owned, the item name is
        // button0, and music, sound and vibration are on.
        Assert.Equal((0, 0, 0, 0, "button0"), (Values.heartvalue, Values.itemselected.Count, Values.colortoggleint, Values.spriteselected, Values.itemname));
        Assert.True(Values.music && Values.sound && Values.vib);
        Values.heartvalue = 20;
        Do("click shop", "click button7", "click shopclose");
        Round(10);
        End();
        Do("click home", "wait 0.5", "click settings", "click vibration", "click red", "wait 0.1", "click settingsclose");

        // RestartProgram starts the program again without clearing PlayerPrefs, so each value
        // below must come back from storage, such as the ad counter 1 from the one finished round
        // and the best 2 from its score.
        RestartProgram();
        Assert.Equal((2, 7, 3, 7, "button7", 1, 2), (Values.heartvalue, Values.itemselected[0], Values.colortoggleint, Values.spriteselected, Values.itemname, Values.adint, Values.HighScore));
        Assert.False(Values.vib);
        Assert.True(Values.music && Values.sound);
    }

    [Fact]
    public void Settings_are_copied_saved_on_close_and_obeyed()
    {
        Do("click settings", "wait 0.3");
        // The panel slides to x 0 when it opens. When it closes it slides to x 800 and is then
        // deactivated.
        Assert.Equal(0, X("settingspanel"));
        Do("click music", "click sound", "click vibration", "wait 0.1");
        Assert.False(Values.music || Values.sound || Values.vib);
        Assert.True(Get<AudioSource>("bgm").mute);
        // The toggles act at once, muting the music source, but the stored music value still holds
        // its default 1 until the panel is closed.
        Assert.Equal(1, PlayerPrefs.GetInt("music", 1));
        Do("click settingsclose", "wait 0.3");
        Assert.Equal((0, 0, 0), (PlayerPrefs.GetInt("music"), PlayerPrefs.GetInt("sound"), PlayerPrefs.GetInt("vib")));
        Assert.Equal(800, X("settingspanel"));
        Assert.False(Obj("settingspanel").activeSelf);

        // A round played after these settings are saved must print no pickup or hit sound and no
        // vibration.
        Round(10);
        End();
        string printed = Printed();
        Assert.DoesNotContain("sound pickup", printed);
        Assert.DoesNotContain("sound hit", printed);
        Assert.DoesNotContain("vibrate", printed);
    }

    [Fact]
    public void The_speaker_button_flips_the_music_mute()
    {
        var music = Get<AudioSource>("bgm");
        Do("click speaker");
        Assert.True(music.mute);
        Do("click speaker");
        Assert.False(music.mute);
    }

    [Fact]
    public void The_colour_theme_reaches_the_home_screen_and_the_player()
    {
        // Colours are compared as strings, which rounds each channel, so small float error from
        // the byte-to-float conversion does not fail the checks. Two seconds are given for the red
        // theme to reach the outline, the start button, the n image and the trail.
        Do("click settings", "click red", "wait 2");
        var red = Rgb(255, 26, 26).ToString();
        Assert.Equal(3, Values.colortoggleint);
        Assert.Equal(red, Get<Image>("staroutline").color.ToString());
        Assert.Equal(red, Get<Image>("start").color.ToString());
        Assert.Equal(red, Get<Image>("n").color.ToString());
        Assert.Equal(red, Get<TrailRenderer>("startrail").endColor.ToString());
        // The chosen colour must carry into the level, onto the player sprite and the start of its
        // trail.
        Do("click settingsclose", "wait 0.3", "click start", "wait 0.1");
        Assert.Equal(red, Get<SpriteRenderer>("player").color.ToString());
        Assert.Equal(red, Get<TrailRenderer>("trail").startColor.ToString());
    }

    [Theory]
    [InlineData("white", 0, 255, 255, 255)]
    [InlineData("green", 1, 151, 255, 6)]
    [InlineData("cyan", 2, 1, 246, 255)]
    public void Each_colour_toggle_has_its_number_and_colour(string toggle, int number, byte r, byte g, byte b)
    {
        // Each case switches to red first, so that choosing the toggle under test is a real change
        // from the current colour.
        Do("click settings", "click red", "wait 2", "click " + toggle, "wait 2");
        Assert.Equal(number, Values.colortoggleint);
        Assert.Equal(Rgb(r, g, b).ToString(), Get<Image>("staroutline").color.ToString());
    }

    [Fact]
    public void The_shop_sells_selects_and_remembers_items()
    {
        // Thirty hearts pay for button12 at 25, which leaves 5.
        Values.heartvalue = 30;
        Do("click shop");
        Assert.Equal("button0", Obj("glow").transform.parent.name);
        Do("click button12");
        Assert.Equal((5, 12), (Values.heartvalue, Values.spriteselected));
        Assert.Equal(new[] { 12 }, Values.itemselected);
        Assert.Equal(5, PlayerPrefs.GetInt("heartvalue"));
        // Buying an item hides the first child of its button, and the glow object moves under the
        // selected button.
        Assert.False(Obj("button12").transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal("button12", Obj("glow").transform.parent.name);
        Do("click button0");
        Assert.Equal(0, Values.spriteselected);
        // Clicking an item that is already owned only selects it, so hearts stay at 5.
        Do("click button12");
        Assert.Equal((5, 12), (Values.heartvalue, Values.spriteselected));

        Do("click shopclose", "click start", "wait 0.1");
        Assert.Equal("sprite12", Get<SpriteRenderer>("player").sprite.name);
        // Reloading home rebuilds the shop from saved state: button12 owned, button11 still
        // locked, and the glow on button12.
        Do("scene home", "click shop");
        Assert.False(Obj("button12").transform.GetChild(0).gameObject.activeSelf);
        Assert.True(Obj("button11").transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal("button12", Obj("glow").transform.parent.name);
    }

    [Theory]
    [InlineData(1, 7)]
    [InlineData(5, 10)]
    [InlineData(9, 18)]
    [InlineData(12, 25)]
    [InlineData(14, 35)]
    [InlineData(15, 50)]
    public void Each_item_costs_its_price_and_too_few_hearts_buy_nothing(int item, int price)
    {
        // With one heart too few, the click buys nothing and the heart panel slides in to y 0.
        // With the exact price, for example 50 for item 15, the purchase leaves 0 hearts.
        Values.heartvalue = price - 1;
        Do("click shop", "click button" + item, "wait 0.3");
        Assert.Equal(price - 1, Values.heartvalue);
        Assert.Empty(Values.itemselected);
        Assert.Equal(0, Y("heartpanel"));
        Values.heartvalue = price;
        Do("click button" + item);
        Assert.Equal((0, item), (Values.heartvalue, Values.spriteselected));
        Assert.Equal(new[] { item }, Values.itemselected);
    }

    [Fact]
    public void A_watched_ad_gives_two_hearts()
    {
        // Clicking a locked item with no hearts opens the heart panel. Its watch-ad button grants
        // and saves 2 hearts, then replaces the heart panel with the rewarded panel at x 0.
        Do("click shop", "click button1", "wait 0.3", "click watchad", "wait 0.6");
        Assert.Equal(2, Values.heartvalue);
        Assert.Equal(2, PlayerPrefs.GetInt("heartvalue"));
        Assert.False(Obj("heartpanel").activeSelf);
        Assert.Equal(0, X("rewardedpanel"));
        Do("click rewardedcancel", "wait 0.6");
        // Cancel slides the rewarded panel to x -750 and then deactivates it.
        Assert.Equal(-750, X("rewardedpanel"));
        Assert.False(Obj("rewardedpanel").activeSelf);
    }

    [Fact]
    public void With_no_ad_ready_the_low_ads_panel_comes_and_goes()
    {
        // With noAd set, no ad is ready, so watching grants nothing and shows the low-ads panel.
        // Cancelling both panels returns the heart panel to y 1000.
        Advertisement.noAd = true;
        Do("click shop", "click button1", "wait 0.3", "click watchad", "wait 0.6");
        Assert.Equal(0, Values.heartvalue);
        Assert.Equal(0, X("lowadspanel"));
        Do("click lowadscancel", "click heartcancel", "wait 0.6");
        Assert.False(Obj("lowadspanel").activeSelf);
        Assert.False(Obj("heartpanel").activeSelf);
        Assert.Equal(1000, Y("heartpanel"));
    }

    [Fact]
    public void Share_rate_and_page_reach_the_device_on_home_and_game_over()
    {
        // The first pass runs on home. After Round and End, the second pass runs on the game over
        // screen.
        for (int screen = 0; screen < 2; screen++)
        {
            // Calling Printed first discards earlier output, so the checks see only what the three
            // buttons printed: a send intent for sharing, and two opened store and page addresses.
            Printed();
            Do("click share", "click rate", "click page");
            string printed = Printed();
            Assert.Contains("android android.content.Intent.setAction(ACTION_SEND)", printed);
            Assert.Contains("putExtra(EXTRA_TEXT, ", printed);
            Assert.Contains("android currentActivity.startActivity(android.content.Intent)", printed);
            Assert.Contains("open https://play.google.com/store/apps/details?id=", printed);
            Assert.Contains("open https://www.facebook.com/", printed);
            Round(0.5f);
            End();
        }
    }

    [Fact]
    public void A_button_press_plays_the_click_sound()
    {
        // Earlier output is discarded so the click sound is seen to come from the shop button.
        Printed();
        Do("click shop");
        Assert.Contains("sound click", Printed());
    }
}
