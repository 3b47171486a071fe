// The host's part of the editor's scenes: builds the splash scene (0) and the game scene (1) in
// code, as the saved scenes would hold them, with blank placeholders for art and sound.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        // Each scene index is tied to the method that builds it, and Program loads index 0 first.
        SceneManager.Register(0, Splash);
        SceneManager.Register(1, Game);
    }

    static GameObject Make(string name, GameObject parent, float x = 0, float y = 0, bool active = true)
    {
        // The parent is set before the position, so x and y are world coordinates and not offsets.
        // That is why child parts below give absolute heights.
        GameObject gameObject = new GameObject(name);
        if (parent != null)
            gameObject.transform.parent = parent.transform;
        gameObject.transform.position = new Vector3(x, y, 0);
        // The active flag is applied last. Children of an object made inactive here are inactive
        // in the hierarchy whatever their own flag.
        gameObject.SetActive(active);
        return gameObject;
    }

    static T Add<T>(string name, GameObject parent) where T : Component, new()
    {
        // Makes a child object that holds just the one component T.
        return Make(name, parent).AddComponent<T>();
    }

    static BoxCollider2D Box(GameObject gameObject, float width, float height, bool isTrigger = false)
    {
        BoxCollider2D box = gameObject.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = isTrigger;
        return box;
    }

    static GameObject Tagged(GameObject gameObject, string tag)
    {
        gameObject.tag = tag;
        return gameObject;
    }

    static Slider Bar(string name, GameObject parent, float maxValue, bool active = true)
    {
        Slider slider = Add<Slider>(name, parent);
        slider.maxValue = maxValue;
        // The slider's own object is deactivated when asked, so power bars can start hidden.
        slider.gameObject.SetActive(active);
        return slider;
    }

    static void Splash()
    {
        // The splash scene holds only the loader and a 0 to 100 slider at the top level.
        Make("Loading", null).AddComponent<LoadingScript>().loadingSlider = Bar("loadingSlider", null, 100);
    }

    static void Game()
    {
        // Canvas And Panels
        UI_Manager ui = Make("Canvas", null).AddComponent<UI_Manager>();
        // There are 13 panels, and only index 0, mainMenu_panel, starts active (i == 0). The
        // assignments below rely on this order.
        string[] names = { "mainMenu_panel", "mode_panel", "loading_panel", "quit_panel", "tutorial_panel", "setting_panel", "pause_panel", "fail_panel", "complete_panel", "gamePlay_panel", "rewarded_panel", "level_panel", "target_Panel" };
        GameObject[] panels = new GameObject[names.Length];
        for (int i = 0; i < panels.Length; i++)
            panels[i] = Make(names[i], ui.gameObject, 0, 0, i == 0);
        ui.mainMenu_panel = panels[0]; ui.mode_panel = panels[1]; ui.loading_panel = panels[2]; ui.quit_panel = panels[3];
        ui.tutorial_panel = panels[4]; ui.setting_panel = panels[5]; ui.pause_panel = panels[6]; ui.fail_panel = panels[7];
        ui.complete_panel = panels[8]; ui.gamePlay_panel = panels[9]; ui.rewarded_panel = panels[10]; ui.level_panel = panels[11];
        // target_Panel and tapToPlayBtn are the same object, so showing or hiding one does the
        // same to the other.
        ui.target_Panel = ui.tapToPlayBtn = panels[12];
        ui.modeType = Add<Text>("modeType", ui.mode_panel);
        ui.difficultyType = Add<Text>("difficultyType", ui.mode_panel);
        ui.loadingSlider = Bar("loadingSlider", ui.loading_panel, 100);
        ui.distanceObject = Make("distance", ui.gamePlay_panel);
        ui.distanceCover = Add<Text>("distanceCover", ui.distanceObject);
        // The distance and coin counters start at "0", and the timer object below starts hidden.
        ui.distanceCover.text = "0";
        ui.timerObject = Make("timerObject", ui.gamePlay_panel, 0, 0, false);
        ui.timer = Add<Text>("timer", ui.timerObject);
        ui.coinObject = Make("coins", ui.gamePlay_panel);
        ui.coinTxt = Add<Text>("coinTxt", ui.coinObject);
        ui.coinTxt.text = "0";
        ui.distance_txt_fail = Add<Text>("distance_txt_fail", ui.fail_panel);
        ui.time_txt_fail = Add<Text>("time_txt_fail", ui.fail_panel);
        ui.coin_txt_fail = Add<Text>("coin_txt_fail", ui.fail_panel);
        ui.distance_txt_complete = Add<Text>("distance_txt_complete", ui.complete_panel);
        ui.time_txt_complete = Add<Text>("time_txt_complete", ui.complete_panel);
        ui.coin_txt_complete = Add<Text>("coin_txt_complete", ui.complete_panel);
        ui.rewardedStatus = Add<Text>("rewardedStatus", ui.rewarded_panel);
        ui.TargetTxt = new Text[] { Add<Text>("target1", ui.target_Panel), Add<Text>("target2", ui.target_Panel), Add<Text>("target3", ui.target_Panel) };

        // Level Panel: content holds the 20 level buttons, each but the first with a lock
        GameObject viewport = Make("viewport", ui.level_panel);
        viewport.AddComponent<ScrollRect>();
        GameObject content = Make("content", viewport);
        Level_Manager contentLevels = content.AddComponent<Level_Manager>();
        // There are 21 positions: index 0 stays 0 and entry i+1 gets (i+1)/20. So level 1 maps to
        // 0.05 and level 20 to 1.
        contentLevels.scrollBarPosition = new float[21];
        ui.levels = new GameObject[20];
        for (int i = 0; i < ui.levels.Length; i++)
        {
            contentLevels.scrollBarPosition[i + 1] = (i + 1) / 20f;
            ui.levels[i] = Make("level" + (i + 1), content);
            Level_Manager level = ui.levels[i].AddComponent<Level_Manager>();
            // Targets cycle through seven Target_Type values, so level 8 repeats level 1's type.
            // Distance runs from 20 for level 1 to 115 for level 20, time alternates 30 and 60,
            // and coins run from 3 to 22.
            level.target = (Target_Type)(i % 7);
            level.distance_target = 20 + 5 * i;
            level.time_target = 30 + 30 * (i % 2);
            level.coin_target = 3 + i;
            // Only level1 has no "lock" child, which is what PrintScreen reads as unlocked.
            if (i > 0)
                Make("lock", ui.levels[i]);
        }

        // Sound, Made Before Prefrences
        GameObject sound = Make("Sound_Manager", null);
        sound.AddComponent<AudioSource>();
        sound.AddComponent<AudioListener>();
        Sound_Manager soundManager = sound.AddComponent<Sound_Manager>();
        soundManager.soundBtn = Add<Button>("soundBtn", ui.mainMenu_panel);
        // The button's image is an Image on the same object, and it starts with the sound-on
        // sprite.
        soundManager.soundBtn.image = soundManager.soundBtn.gameObject.AddComponent<Image>();
        soundManager.soundOnSprite = new Sprite { name = "soundOn" };
        soundManager.soundOffSprite = new Sprite { name = "soundOff" };
        soundManager.soundBtn.image.sprite = soundManager.soundOnSprite;
        // Reflection gives every public AudioClip field a 1.5 s clip named after the field, so a
        // new clip field is filled without a change here.
        foreach (System.Reflection.FieldInfo field in typeof(Sound_Manager).GetFields())
            if (field.FieldType == typeof(AudioClip))
                field.SetValue(soundManager, new AudioClip { name = field.Name, length = 1.5f });

        Make("Prefrences", null).AddComponent<Prefrences>();
        AdsManager ads = Make("AdsManager", null).AddComponent<AdsManager>();
        ads.bannerId = "banner-unit";
        ads.interstitialId = "interstitial-unit";
        ads.nativeLargeId = "native-unit";
        Make("RewardedVideo", null).AddComponent<RewardedVideo_Admob>().rewardedVideoId = "rewarded-unit";
        Power power = Make("Power", null).AddComponent<Power>();
        // The three power bars run from 0 to 1 and start hidden.
        power.slider_megnet = Bar("slider_megnet", ui.gamePlay_panel, 1, false);
        power.slider_rocket = Bar("slider_rocket", ui.gamePlay_panel, 1, false);
        power.slider_force = Bar("slider_force", ui.gamePlay_panel, 1, false);
        RuntimeRope rope = Make("RuntimeRope", null).AddComponent<RuntimeRope>();

        // Player: the body and its parts; the body resets first, so its parts come back with it
        GameObject player = Make("Player", null);
        // Heights are world values: body at 5, legs at 4, shoulders at 5.4, hands at 6.2 and
        // umbrella at 6.8.
        GameObject body = Make("body", player, 0, 5);
        body.AddComponent<Rigidbody2D>();
        Box(body, 0.6f, 1.2f);
        GameObject rightLeg = Make("right_leg", body, 0.15f, 4);
        Box(rightLeg, 0.3f, 0.8f);
        GameObject leftShoulder = Make("left_shoulder", body, -0.3f, 5.4f);
        GameObject rightShoulder = Make("right_shoulder", body, 0.3f, 5.4f);
        leftShoulder.AddComponent<HingeJoint2D>();
        rightShoulder.AddComponent<HingeJoint2D>();
        GameObject hand = Make("left_hand", leftShoulder, -0.3f, 6.2f);
        Rigidbody2D handBody = hand.AddComponent<Rigidbody2D>();
        // The left hand has no gravity and a mass of 0.1, and the umbrella it holds starts
        // inactive.
        handBody.gravityScale = 0;
        handBody.mass = 0.1f;
        GameObject umbrella = Make("umbrella", hand, -0.3f, 6.8f, false);
        GameObject leg = Make("leg", body, -0.15f, 4);
        Box(leg, 0.3f, 0.8f);
        // Only these six parts get resetValues and make up playerWholeBody. The body is listed
        // first, and right_hand is left out.
        GameObject[] parts = { body, rightLeg, leftShoulder, rightShoulder, hand, leg };
        foreach (GameObject part in parts)
            part.AddComponent<resetValues>();
        // right_hand is the end on which RuntimeRope hangs its hinge.
        rope.hand = Make("right_hand", body, 0.3f, 6.2f);
        rope.rightShoulder = rightShoulder;

        // The rocket starts inactive at the body's height, and PrintWorld follows it while it is
        // active.
        GameObject rocket = Make("Rocket", null, 0, 5, false);
        rocket.AddComponent<powerUps_trigger>().soundType = SoundType.none;
        GameObject rocketBody = Make("body", rocket);
        rocketBody.AddComponent<Rigidbody2D>().isKinematic = true;
        Box(rocketBody, 1, 1);

        // Camera, Airplane And Particles
        GameObject camera = Tagged(Make("Main Camera", null), "MainCamera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 11;
        camera.AddComponent<cameraMove>();
        BoxCollider sky = camera.AddComponent<BoxCollider>();
        sky.center = new Vector3(0, 0, 110);
        sky.size = new Vector3(1000, 1000, 1);

        // The plane starts 20 units left of the player at height 4. The tag lets PrintWorld list
        // it, and rope.airPlane is what setPlane makes point A.
        GameObject airPlane = Tagged(Make("AirPlane", null, -20, 4), "AirPlane");
        airPlane.AddComponent<BoxCollider>().size = new Vector3(3, 1, 1);
        airPlane.AddComponent<Rigidbody2D>().isKinematic = true;
        airPlane.AddComponent<airPlaneMove>().player = body.transform;
        rope.airPlane = airPlane;

        GameObject particles = Make("particles", null);
        particles.AddComponent<ParticleSystem>();
        particles.AddComponent<Renderer>();
        particleScript particle = particles.AddComponent<particleScript>();
        particle.sortingLayerName = "Front";
        particle.sortingOrder = 5;

        // Prefabs, under an inactive holder
        GameObject prefabs = Make("Prefabs", null, 0, 0, false);
        GameManager game = Make("GameManager", null).AddComponent<GameManager>();
        // Harder buildings are narrower: widths run 6 and 5 for easy down to 4 and 3 for hard,
        // with heights 18 and 17.
        game.easy_buildings = new[] { Building("easy", prefabs, 6, 18), Building("easy", prefabs, 5, 17) };
        game.medium_buildings = new[] { Building("medium", prefabs, 5, 18), Building("medium", prefabs, 4, 17) };
        game.hard_buildings = new[] { Building("hard", prefabs, 4, 18), Building("hard", prefabs, 3, 17) };
        game.powerUps = new[] { Pickup("Magnet", prefabs, "powerUp", SoundType.powerUp), Pickup("Force", prefabs, "powerUp", SoundType.powerUp), Pickup("Rocket", prefabs, "powerUp", SoundType.powerUp) };
        GameObject coins = Make("Coins", prefabs);
        // The coin group holds five coins spaced one unit apart along x.
        for (int i = 0; i < 5; i++)
            Pickup("coin", coins, "coin", SoundType.coin).transform.position = new Vector3(i, 0, 0);
        game.coins = new[] { coins };
        GameObject[] roadItems = { RoadItem("man", prefabs, SoundType.menSound), RoadItem("woman", prefabs, SoundType.womenSound), RoadItem("iron", prefabs, SoundType.ironTouchSound), RoadItem("car", prefabs, SoundType.carBreakSound) };

        // Road And Background
        GameObject cloneParent = Make("cloneParent", null);
        // Roads are 40 apart and move 40, and backgrounds are 30 apart and move 30. Each piece's
        // nextObjectToMove is the other piece, so the two leapfrog.
        background_trigger[] roads = { Road(0, roadItems, cloneParent), Road(40, roadItems, cloneParent) };
        background_trigger[] backgrounds = { Background(0), Background(30) };
        for (int i = 0; i < roads.Length; i++)
        {
            roads[i].nextObjectToMove = roads[1 - i].gameObject;
            // A background's trigger is a child, so the object that moves is the other trigger's
            // parent.
            backgrounds[i].nextObjectToMove = backgrounds[1 - i].transform.parent.gameObject;
        }

        // Game Manager
        game.MyCamera = camera;
        // The kinematic endingJoint at height 5 becomes RuntimeRope's first point A.
        game.endingJoint = Make("endingJoint", null, 0, 5);
        game.endingJoint.AddComponent<Rigidbody2D>().isKinematic = true;
        game.cloneParent = cloneParent;
        game.player = body;
        game.lastBuildingTransform = Make("lastBuilding", null, 0, -5).transform;
        game.lastPlayerTransform = Make("lastPlayer", null, 0, 5).transform;
        game.backGroundResetFunc = new[] { backgrounds[0].gameObject, backgrounds[1].gameObject, roads[0].gameObject, roads[1].gameObject };
        game.playerWholeBody = parts;
        // The first target comes from level 1's Level_Manager.
        game.targetType = ui.levels[0].GetComponent<Level_Manager>();
        game.rocket = rocket;
        game.umbrella = umbrella;
        game.gravityHandObject = hand;
        game.playerLeftShoulder = leftShoulder;
        game.playerLegColliderObj = leg;
        game.contentOfUnlockLevels = content;
    }

    static GameObject Building(string difficulty, GameObject prefabs, float width, float height)
    {
        GameObject building = Tagged(Make("building_" + difficulty, prefabs), "Building");
        BoxCollider box = building.AddComponent<BoxCollider>();
        // The center is raised by half the height, so the box stands on the object's origin.
        // Height 18 spans y 0 to 18 above it.
        box.center = new Vector3(0, height / 2, 0);
        box.size = new Vector3(width, height, 1);
        return building;
    }

    static GameObject Pickup(string name, GameObject parent, string tag, SoundType soundType)
    {
        GameObject pickup = Tagged(Make(name, parent), tag);
        // Pickups are 0.5-unit triggers, while road items below are solid 1 by 2 boxes.
        Box(pickup, 0.5f, 0.5f, true);
        pickup.AddComponent<powerUps_trigger>().soundType = soundType;
        return pickup;
    }

    static GameObject RoadItem(string name, GameObject prefabs, SoundType soundType)
    {
        GameObject item = Make(name, prefabs);
        Box(item, 1, 2);
        item.AddComponent<destroySelf>().soundType = soundType;
        return item;
    }

    // A road piece: solid on top, with a trigger further on that moves the next piece ahead
    static background_trigger Road(float x, GameObject[] roadItems, GameObject cloneParent)
    {
        // The solid part is 40 wide and 1 high at y -4.5, so its top is at -4. The trigger is 1 by
        // 20 with offset (10, 10), so it spans x 9.5 to 10.5 from the road's center and y -4.5 to
        // 15.5.
        GameObject road = Make("road", null, x, -4.5f);
        Box(road, 40, 1);
        Box(road, 1, 20, true).offset = new Vector2(10, 10);
        background_trigger trigger = road.AddComponent<background_trigger>();
        trigger.addNextPositionX = 40;
        trigger.roadItems = roadItems;
        trigger.cloneParent = cloneParent;
        return trigger;
    }

    static background_trigger Background(float x)
    {
        // The trigger's world x is x + 10 under a "background" parent at x. For example,
        // Background(30) puts it at 40.
        GameObject trigger = Make("collider_trigger", Make("background", null, x, 0), x + 10, 0);
        Box(trigger, 1, 40, true);
        background_trigger background = trigger.AddComponent<background_trigger>();
        background.addNextPositionX = 30;
        return background;
    }
}
