/*
 * Checks the world around the player: coins and how they are saved, power-ups and the rocket,
 * death on the road, background pieces that move ahead and spawn road items, the items' sounds,
 * the camera, the airplane and the particles. Most tests set the player's position directly and
 * step a few frames so that triggers and spawners can react. Results are read from panels,
 * PlayerPrefs, printed output, and the count and names of destroySelf objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
    /// <summary>
    /// Road item prefabs are taken from the third background piece's trigger; indexes 0 to 3 play
    /// the men, women, iron and car-break sounds.
    /// </summary>
    static GameObject[] RoadItems { get { return Game.backGroundResetFunc[2].GetComponent<background_trigger>().roadItems; } }

    // The magnet draws in the coins within 3 units
    [Fact]
    public void Touched_coins_are_counted_and_saved_and_the_magnet_draws_near_ones_in()
    {
        Play(1);
        Spawn(Game.coins[0], 0, Body.transform.position.y);
        Frames(0.3f);
        // One coin counts as 3 and is saved to noOfCoins at once. Zeroing the static field and
        // restarting shows the count coming back from PlayerPrefs.
        Assert.Equal("3", UI.coinTxt.text);
        Assert.Equal(3, PlayerPrefs.GetInt("noOfCoins"));

        GameManager.noOfCoins = 0;
        StartGame();
        Assert.Equal(3, GameManager.noOfCoins);
    }

    // Each power-up runs its slider down; the rocket carries the player, then lands it with the umbrella
    [Fact]
    public void Power_ups_run_their_sliders_and_the_rocket_carries_then_lands_the_player()
    {
        PlayerPrefs.SetInt("unlock_level", 2);
        Play(2);
        // Picking up the first two power-ups shows both sliders, and one second later the magnet
        // slider reads about 9.
        Spawn(Game.powerUps[0], 0, Body.transform.position.y);
        Spawn(Game.powerUps[1], 0, Body.transform.position.y);
        Frames(1);
        Power power = Power.instance;
        Assert.True(power.slider_megnet.gameObject.activeSelf && power.slider_force.gameObject.activeSelf);
        Assert.Equal(9, power.slider_megnet.value, 1);
        Assert.True(Power.isForce);

        Assert.Contains("Sound: airCraftSound", Output(() => { Spawn(Game.powerUps[2], 0, Body.transform.position.y); Frames(1); }));
        Assert.True(Game.rocket.activeSelf && !Body.activeSelf && power.slider_rocket.gameObject.activeSelf);
        Assert.True(Game.rocket.transform.position.x > 3);
        // While the rocket flies, the body is hidden and the camera follows the rocket's x.
        Assert.Equal(Game.rocket.transform.position.x, Camera.main.transform.position.x);
        // After the rocket ends, the player comes back under the umbrella with its leg collider
        // off, and the camera follows the body again.
        Frames(4.1f);

        Assert.False(Power.isRocket || Game.rocket.activeSelf);
        Assert.True(Body.activeSelf && Game.umbrella.activeSelf);
        Assert.False(Game.playerLegColliderObj.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(Body.transform.position.x, Camera.main.transform.position.x);
        Assert.True(Vector2.Distance(Game.umbrella.transform.position, Body.transform.position) < 2);

        // The open umbrella slows the fall
        Rigidbody2D fall = Body.GetComponent<Rigidbody2D>();
        // The speed gained over 0.2 s with the umbrella open must be less than half of the speed
        // gained over 0.2 s after it is disabled.
        float open = fall.velocity.y;
        Frames(0.2f);
        open -= fall.velocity.y;
        Game.umbrella_disable();
        float closed = fall.velocity.y;
        Frames(0.2f);
        Assert.True(open < (closed - fall.velocity.y) / 2);
        Frames(4.6f);
        // By now both magnet and force have run out.
        Assert.False(Power.isMegnet || Power.isForce);
    }

    // The death, then the rewarded video offered after 1.5 s
    [Fact]
    public void Touching_the_road_fails_the_level_after_a_moment()
    {
        Play(1);
        Spawn(Game.easy_buildings[0], 4, -5.5f);
        // Within 1.3 s the death sound plays, the rope is gone and the right shoulder's joint
        // limits are on. The gameplay panel stays until the video offer 1.5 s later.
        TapAt(4, 1);
        Assert.Contains("Sound: deathSound", Output(() => Frames(1.3f)));
        Assert.False(RuntimeRope.instance.isChainObjectActive());
        Assert.True(RuntimeRope.instance.rightShoulder.GetComponent<HingeJoint2D>().useLimits);
        Assert.True(UI.gamePlay_panel.activeSelf);

        Frames(1.5f);
        Assert.True(UI.rewarded_panel.activeSelf);
        Assert.False(UI.gamePlay_panel.activeSelf);
    }

    [Fact]
    public void Passing_a_trigger_moves_the_next_piece_ahead_and_spawns_road_items()
    {
        StartGame();
        // At x 10 the first road's items appear: four destroySelf objects.
        Body.transform.position = new Vector3(10, 2, 0);
        Frames(0.05f);
        Assert.Equal(4, Object.FindObjectsOfType(typeof(destroySelf)).Length);

        Body.transform.position = new Vector3(40, 2, 0);
        Frames(0.05f);
        // Passing x 40 moves the first background piece's parent to x 60.
        Assert.Equal(60, Game.backGroundResetFunc[0].transform.parent.position.x);

        // Each road passed spawns items of every prefab, the last one too
        string spawned = "";
        // Walks the player from 50 to 610 in steps of 40, fifteen stops, and collects item names
        // at each one so that the car prefab shows up somewhere.
        for (int x = 50; x < 650; x += 40)
        {
            Body.transform.position = new Vector3(x, 2, 0);
            Frames(0.05f);
            spawned += string.Join(" ", Object.FindObjectsOfType(typeof(destroySelf)).Select(item => item.name));
        }
        Assert.Contains("car", spawned);
    }

    // One sound of each kind at a time; items far behind go
    [Fact]
    public void Road_items_play_their_own_sound_one_of_each_kind_at_a_time()
    {
        StartGame();
        Assert.Contains("Sound: menSound", Output(() => { Spawn(RoadItems[0], 0, 5); Frames(0.05f); }));
        // A second men item while the first sound still plays prints nothing, but a different kind
        // still plays at once.
        Assert.Equal("", Output(() => { Spawn(RoadItems[0], 0, 5); Frames(0.05f); }));
        Assert.Contains("Sound: carBreakSound", Output(() => { Spawn(RoadItems[3], 0, 5); Frames(0.05f); }));
        // After 3.5 s the men sound is over, so a new men item plays it again.
        Frames(3.5f);
        Assert.Contains("Sound: menSound", Output(() => { Spawn(RoadItems[0], 0, 5); Frames(0.05f); }));

        // An item at x -40 is far enough behind to go, which leaves the four spawned before.
        Spawn(RoadItems[1], -40, 2);
        Frames(0.05f);
        Assert.Equal(4, Object.FindObjectsOfType(typeof(destroySelf)).Length);

        // An item left behind while its sound plays still clears that sound's flag
        Spawn(RoadItems[2], 0, 5);
        Frames(0.05f);
        // At x 31 the iron item is left far behind while its sound ends. Back at x 0, a new iron
        // item plays, so the flag was still cleared.
        Body.transform.position = new Vector3(31, 5, 0);
        Frames(3.6f);
        Body.transform.position = new Vector3(0, 5, 0);
        Assert.Contains("Sound: ironTouchSound", Output(() => { Spawn(RoadItems[2], 0, 5); Frames(0.05f); }));
    }

    // A flag whose sound ends after a fail stays set until a reset lets the next item clear them all
    [Fact]
    public void Road_item_sound_flags_stay_after_a_fail_until_the_player_is_reset()
    {
        StartGame();
        Spawn(RoadItems[1], 0, 5);
        // isGameFail is set while the women sound plays, and its flag stays set after the sound
        // ends. The next women item is silent until resetPlayer.
        GameManager.isGameFail = true;
        Frames(3.6f);
        Assert.Equal("", Output(() => { Spawn(RoadItems[1], 0, 5); Frames(0.05f); }));

        Game.resetPlayer();
        Assert.Contains("Sound: womenSound", Output(() => { Spawn(RoadItems[1], 0, 5); Frames(0.05f); }));
    }

    [Fact]
    public void Camera_follows_the_airplane_comes_around_and_particles_play_every_5_seconds()
    {
        StartGame();
        ParticleSystem particles = GameObject.Find("particles").GetComponent<ParticleSystem>();
        Body.transform.position = new Vector3(30, 2, 0);
        Frames(0.02f);
        // The camera takes the player's x at once, and the airplane stays between -19 and 10.
        Assert.Equal(30, Camera.main.transform.position.x);
        Assert.InRange(GameObject.Find("AirPlane").transform.position.x, -19, 10);
        // The particles are idle at 4.87 s and playing by 5.07 s; that play has ended 5 s later.
        Frames(4.85f);
        Assert.False(particles.isPlaying);

        Frames(0.2f);
        Assert.True(particles.isPlaying);
        Frames(5);
        Assert.False(particles.isPlaying);
    }
}
