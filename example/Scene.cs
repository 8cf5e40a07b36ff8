// Scene 0 of the game, built in code the way its Unity scene file would hold it. Art and sound are
// blank placeholders.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class GameScene
{
    /// <summary>
    /// The index is not read, so every scene number builds this same set. Host calls it while
    /// collecting new behaviours, so no Awake or OnEnable runs until every object here and its
    /// fields are in place.
    /// </summary>
    public static void Build(int index)
    {
        new GameObject("GameManager").AddComponent<GameManager>();
        new GameObject("AudioManager").AddComponent<AudioManager>().audioClips = Enumerable.Range(0, 11).Select(i => new AudioClip()).ToArray();
        new GameObject("Main Camera").AddComponent<Camera>();

        var canvas = new GameObject("Canvas");
        canvas.AddComponent<CanvasScaler>();
        var ui = canvas.AddComponent<UIAnim>();
        ui.money0 = Make<Text>("Text_money");
        ui.border = Make<Image>("Image_border");
        ui.reminder = Make<Text>("Text_remain");
        ui.reminder.gameObject.AddComponent<TextActive>();
        var move = canvas.AddComponent<PlayerMove>();
        Make<Slider>("Slider_Force");
        Make<Slider>("Slider_Power");
        Make<Image>("Panel_loss").transform.position = new Vector3(0, 1400, 0);

        // 效果预制体
        var explosion = Effect("Explosion");
        var harm = Effect("HarmExplosion");
        harm.GetComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
        var blood = Effect("BloodEffect");
        blood.AddComponent<CFX_Demo_RandomDirectionTranslate>().speed = 2;
        var pickup = Effect("AwardEffect");
        pickup.AddComponent<CFX_AutoRotate>().rotation = new Vector3(0, 0, 90);
        pickup.AddComponent<CFX_Demo_RandomDir>();
        pickup.AddComponent<CFX_Demo_RotateCamera>().rotationCenter = pickup.transform;
        var skill = Effect("SkillEffect");
        skill.GetComponent<ParticleSystem>().loop = true;
        skill.AddComponent<CFX_AutoStopLoopedEffect>();
        skill.AddComponent<CFX_Demo_Translate>().speed = 2;
        var popup = Host.Prefab("Addcourse");
        popup.AddComponent<SpriteRenderer>();
        popup.AddComponent<Addcourse>().sprites = Sprites(3);
        var ball = Body(Host.Prefab("Ball"));
        ball.layer = 8;
        // The same four prefabs, in this order, go to the player's Award and to the award prefab's
        // Award.
        var prefabs = new[] { ball, pickup, popup, skill };

        // The Player tag is how ClickHero and UIAnim.Start find this object.
        var player = Body(new GameObject("player") { tag = "Player", layer = 8 });
        player.transform.position = new Vector3(0, -3, 0);
        move.Player = player;
        move.player_vfx = new GameObject("player_vfx");
        move.force = 1;
        var playerS = player.AddComponent<PlayerS>();
        playerS.defence_effect = new GameObject("defence_effect");
        playerS.lighteffect = new GameObject("lighteffect");
        // Seven hero toggles with the first on; ClickHero later rewrites them so only the clicked
        // one is on.
        playerS.hero = Enumerable.Range(0, 7).Select(i => Make<Toggle>("Toggle_hero" + i)).ToArray();
        playerS.hero[0].isOn = true;
        playerS.sprites = Sprites(7);
        // 1 << 9 | 1 << 10 is 512 + 1024 = 1536, bits 9 and 10. The stub Raycast tests layerMask &
        // 1 << layer, so this mask matches objects on layer 9 or 10 and not the layer-8 player or
        // ball.
        playerS.groundLayer = 1 << 9 | 1 << 10;
        player.AddComponent<Award>().gameObjectsPrifab = prefabs;

        var born = new GameObject("Born").AddComponent<Born>();
        // Five block prefabs, Block0 to Block4, each sharing the same explosion, harm, blood and
        // popup prefabs.
        born.block = Enumerable.Range(0, 5).Select(i =>
        {
            var b = Body(Host.Prefab("Block" + i));
            b.tag = "Block";
            var block = b.AddComponent<Block>();
            // i < 3 makes Block0, Block1 and Block2 safe, and Block3 and Block4 not.
            block.isSafe = i < 3;
            block.explore_partical = explosion;
            block.notSafeExp = harm;
            block.bloodExp = blood;
            block.addsourcePrifab = popup;
            return b;
        }).ToArray();
        born.award = Body(Host.Prefab("Award"));
        born.award.tag = "Award";
        var award = born.award.AddComponent<Award>();
        award.sprites = Sprites(7);
        award.gameObjectsPrifab = prefabs;
        born.parentTrans = new GameObject("Blocks").transform;

        var moon = Body(Host.Prefab("Moon"));
        // GetComponent finds the Moon added on the line above, so both fields land on one
        // component.
        moon.AddComponent<Moon>().guility = 1;
        moon.GetComponent<Moon>().each = true;
        var moonBorn = new GameObject("MoonBorn").AddComponent<MoonBorn>();
        moonBorn.diffPlayer = moon;
        moonBorn.scoreBorn = 100;

        var guide = new GameObject("Guide").AddComponent<Guide>();
        guide.guid = Enumerable.Range(0, 3).Select(i => new GameObject("Page" + i)).ToArray();
        // Page0 stays at the origin while Page1 and Page2 start at x = 1400.
        guide.guid[1].transform.position = guide.guid[2].transform.position = new Vector3(1400, 0, 0);
        guide.rightbutton = new GameObject("Button_right");
        guide.leftButon = new GameObject("Button_left");
        guide.doneButton = new GameObject("Button_done");
        guide.leftButon.SetActive(false);
        guide.doneButton.SetActive(false);

        var guider = new GameObject("Guider").AddComponent<Guider>();
        // guide.txt is read from the program's own folder, not the save folder. File.ReadAllText
        // throws when it is missing, which stops the build.
        guider.textAsset = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "guide.txt")));
        guider.guideText = Make<Text>("Text_guide");

        new GameObject("TestWeituo").AddComponent<TestWeituo>();
    }

    /// <summary>A click on hero toggle n: refused while it is locked, else it alone is on and PlayerS.ChooseHero runs.</summary>
    public static bool ClickHero(int n)
    {
        // Only the player object carries the Player tag, so this finds its PlayerS.
        var playerS = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerS>();
        // A toggle that is not interactable counts as locked. An n outside 0 to 6 throws on the
        // index before any toggle changes.
        if (!playerS.hero[n].interactable)
            return false;
        // Every toggle is rewritten before ChooseHero runs, so it sees toggle n alone on.
        for (int i = 0; i < playerS.hero.Length; i++)
            playerS.hero[i].isOn = i == n;
        playerS.ChooseHero();
        return true;
    }

    static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static Sprite[] Sprites(int count) => Enumerable.Range(0, count).Select(i => new Sprite()).ToArray();

    /// <summary>
    /// Rigidbody2D puts the object in Program's list output, and Collider2D lets the stub Raycast
    /// consider it.
    /// </summary>
    static GameObject Body(GameObject go)
    {
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<Collider2D>();
        return go;
    }

    /// <summary>
    /// Each effect prefab gets a particle system and an auto-destruct component, which Build then
    /// tunes per effect.
    /// </summary>
    static GameObject Effect(string name)
    {
        var effect = Host.Prefab(name);
        effect.AddComponent<ParticleSystem>();
        effect.AddComponent<CFX_AutoDestructShuriken>();
        return effect;
    }
}
