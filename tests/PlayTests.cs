/*
 * Checks play after tap-to-play: the fall, ropes on buildings and on the airplane, the taps that
 * are ignored, the force power-up, spawning ahead, distance and the timer. Buildings are placed
 * with Spawn and tapped with TapAt, which turns a world point into a screen press through the main
 * camera. Rope state is read from RuntimeRope and from the Chain object that a rope creates.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
    [Fact]
    public void Tap_to_play_hides_the_target_panel_and_the_player_falls()
    {
        PlayerPrefs.SetInt("unlock_level", 2);
        Play(2);
        // Half a second after tap-to-play, the timer must read 59 sec and the player must have
        // fallen more than one unit.
        float y = Body.transform.position.y;
        Frames(0.5f);

        Assert.False(UI.target_Panel.activeSelf);
        Assert.True(GameManager.isPlayerTouchable);
        Assert.Equal("59 sec", UI.timer.text);
        Assert.True(Body.transform.position.y < y - 1);
    }

    // A building, where the rope holds the player in a swing forward, a release, then the airplane
    [Fact]
    public void A_tap_hangs_a_rope_on_a_building_or_the_plane_and_the_next_releases_it()
    {
        Play(1);
        // The tap is straight above a building at x 4, and the rope's end joint must land within
        // 0.1 of that x.
        Spawn(Game.easy_buildings[0], 4, -5.5f);
        Assert.Contains("Sound: createRopeSound", Output(() => TapAt(4, 10)));

        Transform chain = GameObject.Find("Chain").transform;
        Assert.True(RuntimeRope.instance.isChainObjectActive());
        Assert.Equal(4, Game.endingJoint.transform.position.x, 1);
        // The first chain link hangs on the end joint and the hand hangs on the last link, so the
        // player hangs from the building through the whole chain.
        Assert.Same(Game.endingJoint.GetComponent<Rigidbody2D>(), chain.GetChild(0).GetComponent<HingeJoint2D>().connectedBody);
        Assert.Same(chain.GetChild(chain.childCount - 1).GetComponent<Rigidbody2D>(), RuntimeRope.instance.hand.GetComponent<HingeJoint2D>().connectedBody);
        Frames(1.5f);
        // After 1.5 s on the rope, the player has swung past x 4 and stays above 2 without
        // failing.
        Assert.True(Body.transform.position.x > 4 && Body.transform.position.y > 2 && !GameManager.isGameFail);

        // A tap at (-6, 5), away from the building, still releases the rope, and the Chain object
        // is gone.
        Assert.Contains("Sound: destroyRopeSound", Output(() => TapAt(-6, 5)));
        Assert.False(RuntimeRope.instance.isChainObjectActive());
        Assert.Null(GameObject.Find("Chain"));

        GameObject plane = GameObject.Find("AirPlane");
        // The plane is moved to a known point so that a tap there hangs the new rope on its body.
        plane.transform.position = new Vector3(-3, 4, 5);
        TapAt(-3, 4);
        Assert.Same(plane.GetComponent<Rigidbody2D>(), GameObject.Find("Chain").transform.GetChild(0).GetComponent<HingeJoint2D>().connectedBody);
    }

    // Before tap-to-play, or in the top-right corner (the pause button), a tap does nothing
    [Fact]
    public void Taps_before_tap_to_play_or_in_the_top_right_corner_do_nothing()
    {
        StartGame();
        Click("UI_Manager.levelsBtnClicked_level", 1);
        Frames(3);
        Spawn(Game.easy_buildings[0], 4, -5.5f);
        // Before tap-to-play, a tap right on the building makes no rope.
        TapAt(4, 1);
        Assert.False(RuntimeRope.instance.isChainObjectActive());

        Click("UI_Manager.tapToGamePlayBtnClicked_gamePlay", "target_Panel");
        Spawn(Game.easy_buildings[0], 9, -5.5f);
        // A press at screen pixel (1850, 1000), in the top-right corner, makes no rope. The tap on
        // the building that follows it does.
        Input.Press(1850, 1000);
        Engine.Step();
        Assert.False(RuntimeRope.instance.isChainObjectActive());
        TapAt(9, 2);
        Assert.True(RuntimeRope.instance.isChainObjectActive());
    }

    [Fact]
    public void With_force_a_new_rope_throws_the_player_toward_its_end()
    {
        Play(1);
        // Force is switched on directly, with no pickup. The new rope must then throw the player
        // forward faster than 5 units a second and upward.
        Click("Power.setForceActive");
        Spawn(Game.easy_buildings[0], 4, -5.5f);
        TapAt(4, 8);

        Vector2 velocity = Body.GetComponent<Rigidbody2D>().velocity;
        Assert.True(velocity.x > 5 && velocity.y > 0);
    }

    // Every kind of power-up comes, the rocket too
    [Fact]
    public void Buildings_of_the_difficulty_coins_and_power_ups_spawn_ahead()
    {
        PlayerPrefs.SetInt("difficultyTypeIndex", 2);
        StartGame();
        // lastPlayerTransform is moved to x 2000. Four seconds later the buildings must reach past
        // it, all of them hard ones, at least 140, along with coins and every power-up kind.
        Game.lastPlayerTransform.position = new Vector3(2000, 2, 0);
        Frames(4);

        string[] spawned = Enumerable.Range(0, Game.cloneParent.transform.childCount).Select(i => Game.cloneParent.transform.GetChild(i).name).ToArray();
        Assert.True(spawned.Count(name => name == "building_hard(Clone)") >= 140);
        Assert.DoesNotContain("building_easy(Clone)", spawned);
        Assert.Contains("Coins(Clone)", spawned);
        Assert.Contains("Magnet(Clone)", spawned);
        Assert.Contains("Force(Clone)", spawned);
        Assert.Contains("Rocket(Clone)", spawned);
        Assert.True(Game.lastBuildingTransform.position.x > 2000);
    }

    // The distance text follows the player, and a met distance target completes the level
    [Fact]
    public void Distance_follows_the_player_and_meets_its_target()
    {
        Play(1);
        // At x 12.5 the distance text reads 12 and the target is not met; at x 21 it is, and the
        // complete panel opens.
        Body.transform.position = new Vector3(12.5f, 3, 0);
        Frames(0.02f);
        Assert.Equal("12", UI.distanceCover.text);
        Assert.False(UI.complete_panel.activeSelf);

        Body.transform.position = new Vector3(21, 3, 0);
        Frames(0.02f);
        Assert.True(UI.complete_panel.activeSelf);
    }

    // Below one second the timer fails the level, but completes a Time target
    [Fact]
    public void Timer_below_one_second_fails_but_completes_a_time_target()
    {
        PlayerPrefs.SetInt("unlock_level", 4);
        Play(4);
        // 1.1 s drops below one second within 0.15 s. The timer then shows 0 sec, the rewarded
        // panel opens and the body is frozen as kinematic.
        GameManager.remainingTime = 1.1f;
        Frames(0.15f);
        Assert.Equal("0 sec", UI.timer.text);
        Assert.True(UI.rewarded_panel.activeSelf);
        Assert.True(Body.GetComponent<Rigidbody2D>().isKinematic);

        // Level 2's Time target is still in play with 0.5 s left after 0.1 s, and it completes
        // once the time runs out.
        Play(2);
        GameManager.remainingTime = 0.5f;
        Frames(0.1f);
        Assert.True(UI.gamePlay_panel.activeSelf);
        Frames(0.5f);
        Assert.True(UI.complete_panel.activeSelf);
    }
}
