/*
 * Each test builds a fresh run with Play.Start, optionally from a saved JSON string, then drives
 * it with Host input, contacts and Play.Frames, and checks the game's shared static state
 * (GameManager, UIAnim.current, AudioManager.current, Born.blicksList) and scene objects found by
 * name. Tests run one at a time because that state is shared, and every Start gets a new temporary
 * save folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of shared/JOBS.md (numbered as there), with the rules it rests on.</summary>
public class JobTests
{
    /// <summary>
    /// The saved run has a best score of 120, hero 2, 7 money and five hero flags; SavedToggles is
    /// what the player's seven hero toggles should show after loading it, and its last five entries
    /// are exactly those saved flags, which Job10 checks with Skip(2).
    /// </summary>
    const string Saved = "{\"bastcourse\":120,\"currentHero\":2,\"money\":7,\"hero\":[true,false,true,false,false]}";
    static readonly bool[] SavedToggles = { true, true, true, false, true, false, false };

    static GameObject Player => GameObject.Find("player");
    static PlayerMove Move => Play.Find<PlayerMove>("Canvas");
    static UIAnim UI => UIAnim.current;
    static int Count(string name) => Host.Objects.Count(o => o.name == name);
    /// <summary>
    /// Reads AudioManager's private audioSources array by reflection, so renaming that field breaks
    /// every test that uses Sounds; the indices the tests read (0, 1, 6, 7, 8, 10) are positions in
    /// that array.
    /// </summary>
    static AudioSource[] Sounds => (AudioSource[])typeof(AudioManager).GetField("audioSources", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AudioManager.current);

    [Fact]
    public void Job01_StartRunReadsSave()
    {
        Play.Start(Saved);
        Assert.True(Screen.autorotateToLandscapeLeft && !Screen.autorotateToPortrait);
        Assert.Equal(120, GameManager.maxCorse);
        Assert.Equal(2, GameManager.currentHero);
        Assert.Equal("陨星数量：7", UI.money0.text);
        Assert.Equal(SavedToggles, Play.Find<PlayerS>("player").hero.Select(t => t.interactable));
        Assert.True(Sounds[0].isPlaying && Sounds[0].loop);
    }

    [Fact]
    public void Job01_MalformedSaveIsIgnored()
    {
        // A truncated save must leave every loaded value at its default and still let the music
        // start.
        Play.Start("{\"bastcourse\":");
        Assert.Equal(0, GameManager.maxCorse);
        Assert.Equal("陨星数量：0", UI.money0.text);
        Assert.False(Play.Find<PlayerS>("player").hero[2].interactable);
        Assert.True(Sounds[0].isPlaying);
    }

    [Fact]
    public void Job02_DragChargesAndLaunches()
    {
        Play.Start();
        // Press, wait a frame, drag straight up by 200 and hold 10 frames, so the launch should
        // have no x component.
        Host.Press(100, 100);
        Play.Frames(1);
        Host.Move(100, 300);
        Play.Frames(10);
        // While the drag is held, time is expected to run at half speed or slower.
        Assert.InRange(Time.timeScale, 0, 0.5f);
        Assert.True(Move.sliderForce.value > 0);
        Host.Release();
        Play.Frames(1);
        // The expected charge is 20 × 22 / 60 ≈ 7.33, so the launch speed is force × 7.33 upward,
        // and power drops from 60 by about 4 × √7.33 ≈ 10.83, leaving roughly 49.17 to 49.37.
        float charge = 20f * 22 / 60;
        var velocity = Player.GetComponent<Rigidbody2D>().velocity;
        Assert.Equal(0, velocity.x, 3);
        Assert.Equal(Move.force * charge, velocity.y, 3);
        Assert.InRange(Move.redusPower, 60 - 4 * Math.Sqrt(charge), 60.2 - 4 * Math.Sqrt(charge));

        // A full charge launches by itself at force x 20; with award power it costs nothing.
        Move.awardPower = true;
        float power = Move.redusPower;
        Host.Press(100, 100);
        Play.Frames(1);
        Host.Move(300, 100);
        // Fifty frames of a horizontal drag are enough to reach full charge, which launches
        // without a release; power may only rise by regeneration, up to one unit.
        Play.Frames(50);
        Assert.Equal(Move.force * 20, Player.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.InRange(Move.redusPower, power, power + 1);
        Host.Release();

        // Power regenerates to 60; below zero a press only shows a reminder.
        Play.Frames(40, 0.5f);
        Assert.InRange(Move.redusPower, 60, 64);
        Move.redusPower = -5;
        // With power below zero, a press shows the reminder and leaves the charge slider at zero.
        Host.Press(100, 100);
        Play.Frames(1);
        Assert.Equal("核能不足", UI.reminder.text);
        Assert.Equal(0, Move.sliderForce.value);
    }

    [Fact]
    public void Job03_BlocksAndAwardsSpawn()
    {
        Play.Start();
        // Together with Start's 12 frames this is 24 frames, about 0.4 s, by which 11 to 14 blocks
        // are expected, each with speed 3 to 4 on both axes, scale 3 to 7 and blood 0 to 2.
        Play.Frames(12);
        Assert.InRange(Born.blicksList.Count, 11, 14);
        foreach (var block in Born.blicksList.Select(o => o.GetComponent<Block>()))
        {
            var velocity = block.GetComponent<Rigidbody2D>().velocity;
            Assert.InRange(Math.Abs(velocity.x), 3, 4);
            Assert.InRange(Math.Abs(velocity.y), 3, 4);
            Assert.InRange(block.transform.localScale.x, 3, 7);
            Assert.InRange(block.blood, 0, 2);
        }
        // At about 19.4 s of play no award exists yet; at about 30.4 s one must have appeared.
        Play.Frames(19, 1);
        Assert.Null(GameObject.FindGameObjectWithTag("Award"));
        Play.Frames(11, 1);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Award"));
    }

    [Fact]
    public void Job04_SafeBlockLosesBloodThenBreaks()
    {
        Play.Start();
        // One safe block with blood 1: the first contact only takes that blood and shows one blood
        // effect; the second breaks it for 20 points.
        var block = Play.Blocks(true, 1)[0];
        Host.Contact(Player, block.gameObject);
        Assert.Equal(0, block.blood);
        Assert.Equal(0, GameManager.corse);
        Assert.Equal(1, Count("BloodEffect(Clone)"));
        Host.Contact(Player, block.gameObject);
        Assert.Equal(20, GameManager.corse);
        var popup = Play.Find<Addcourse>("Addcourse(Clone)");
        Assert.Same(popup.sprites[1], popup.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(block.transform.localScale.x, GameObject.Find("Explosion(Clone)").transform.localScale.x);
        Assert.True(Sounds[1].isPlaying);
        // The block leaves blicksList at once but is destroyed only on the next frame, when it
        // starts to compare equal to null.
        Assert.DoesNotContain(block.gameObject, Born.blicksList);
        Play.Frames(1);
        Assert.True(block == null);
    }

    [Fact]
    public void Job05_HarmfulBlockDrainsPowerOrEndsGame()
    {
        Play.Start();
        var blocks = Play.Blocks(false);
        // The expected drain is 30 plus a tenth of the game time, so at a game time of 10 a hit
        // costs 31 power.
        float expected = Move.redusPower - (30 + UI.gameTime / 10);
        Host.Contact(Player, blocks[0].gameObject);
        Assert.Equal(expected, Move.redusPower, 3);
        Assert.DoesNotContain(blocks[0].gameObject, Born.blicksList);
        Play.Frames(1);
        // A harmful hit tints the camera background red and sets the border to half-transparent
        // red.
        Assert.True(GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor.r > 0);
        Assert.Equal(new Color(1, 0, 0, 0.5f), UI.border.color);
        Assert.True(blocks[0] == null);

        // With award power the hit scores 30 and costs nothing.
        Move.awardPower = true;
        float power = Move.redusPower;
        Host.Contact(Player, blocks[1].gameObject);
        Assert.Equal(30, GameManager.corse);
        Assert.Equal(power, Move.redusPower);

        // Power at or below zero ends the game.
        Move.awardPower = false;
        // With 10 power, any hit costing 30 or more takes power to zero or below, which must end
        // the game and write the save file.
        Move.redusPower = 10;
        Host.Contact(Player, blocks[2].gameObject);
        Assert.True(GameManager.gamenotBegin);
        Assert.True(File.Exists(Play.Save));
    }

    [Fact]
    public void Job06_TouchingBlocksFlip()
    {
        Play.Start();
        var blocks = Play.Blocks(false);
        // blocks[0] is made safe and given a frame to apply that; after the contact each block of
        // the pair has flipped, the first to harmful (layer 9, red) and the second to safe (layer
        // 10).
        blocks[0].isSafe = true;
        Play.Frames(1);
        Host.Contact(blocks[0].gameObject, blocks[1].gameObject);
        Assert.Equal((false, 9, Color.red), (blocks[0].isSafe, blocks[0].gameObject.layer, blocks[0].GetComponent<SpriteRenderer>().color));
        Assert.Equal((true, 10), (blocks[1].isSafe, blocks[1].gameObject.layer));
        Assert.NotEqual(Color.red, blocks[1].GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void Job07_AwardPickupScoresAndGrantsSkill()
    {
        Play.Start();
        // Thirty-one seconds of play pass the award's spawn window seen in Job03.
        Play.Frames(31, 1);
        var award = GameObject.FindGameObjectWithTag("Award");
        float score = GameManager.corse;
        Host.Contact(Player, award);
        Assert.Equal(score + 30, GameManager.corse);
        var popup = Play.Find<Addcourse>("Addcourse(Clone)");
        Assert.Same(popup.sprites[2], popup.GetComponent<SpriteRenderer>().sprite);
        // Both counts are whole numbers, so their product is 1 only when exactly one award effect
        // and one skill effect exist.
        Assert.Equal(1, Count("AwardEffect(Clone)") * Count("SkillEffect(Clone)"));
        Play.Frames(1);
        Assert.True(award == null);
    }

    [Fact]
    public void Job07_AwardSkills()
    {
        Play.Start();
        var skills = Player.GetComponent<Award>();
        var blocks = Play.Blocks(false);
        // Skill 2 makes every block safe and skill 4 harmful; skill 1 freezes their bodies and
        // turns the border cyan on the next frame.
        skills.Skill(2);
        Assert.All(blocks, b => Assert.True(b.isSafe));
        skills.Skill(4);
        Assert.All(blocks, b => Assert.False(b.isSafe));
        skills.Skill(1);
        Assert.All(blocks, b => Assert.Equal(RigidbodyType2D.Static, b.GetComponent<Rigidbody2D>().bodyType));
        Play.Frames(1);
        Assert.Equal(new Color(0, 1, 1, 0.5f), UI.border.color);
        skills.Skill(0);
        Assert.True(skills.dely);
        skills.Skill(5);
        Assert.True(Move.awardPower);
        Assert.True(GameObject.Find("defence_effect") != null);
        // Skill 3 makes five balls, which must be gone within 21 s, by which time the award power
        // from skill 5 must also have run out.
        skills.Skill(3);
        Assert.Equal(5, Count("Ball(Clone)"));
        Play.Frames(21, 1);
        Assert.Equal(0, Count("Ball(Clone)"));
        Assert.False(Move.awardPower);
    }

    [Fact]
    public void Job08_DoubleClickFiresHeroSkillThenCoolsDown()
    {
        Play.Start(Saved);
        var blocks = Play.Blocks(false);
        // A press and release, then another press a frame later, counts as a double click, which
        // fires hero 2's skill: all blocks safe, sound 10 playing and a cooldown of about 60.
        Play.Drag(0, 0, 0);
        Host.Press(100, 100);
        Play.Frames(1);
        Assert.All(blocks, b => Assert.True(b.isSafe));
        Assert.True(Sounds[10].isPlaying);
        Assert.InRange(Move.CDtime, 59, 60);

        Host.Release();
        Play.Frames(1);
        // The blocks are set harmful again, and a second double click inside the cooldown must
        // leave the ones still alive harmful.
        Play.Blocks(false);
        Play.Drag(0, 0, 0);
        Host.Press(100, 100);
        Play.Frames(1);
        Assert.All(blocks.Where(b => b != null), b => Assert.False(b.isSafe));
    }

    [Fact]
    public void Job09_ChoosingAHeroSetsSpriteAndHero()
    {
        Play.Start();
        Assert.True(GameScene.ClickHero(1));
        var player = Play.Find<PlayerS>("player");
        Assert.Same(player.sprites[1], player.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(1, GameManager.currentHero);
    }

    [Fact]
    public void Job10_GameOverSavesAndStopsScoring()
    {
        Play.Start(Saved);
        GameManager.corse = 200;
        // GameOver makes the player body static on layer 10 and saves a best of 200, money raised
        // from 7 to 27 and the current hero.
        GameObject.Find("Canvas").SendMessage("GameOver");
        Assert.Equal((RigidbodyType2D.Static, 10), (Player.GetComponent<Rigidbody2D>().bodyType, Player.layer));
        var save = JsonUtility.FromJson<Save>(File.ReadAllText(Play.Save));
        Assert.Equal((200f, 27, 2), (save.bastcourse, save.money, save.currentHero));
        Assert.Equal(SavedToggles.Skip(2), save.hero);
        // Once the game is over, further points are ignored.
        GameManager.AddCorse(20);
        Assert.Equal(200, GameManager.corse);
        // After 130 frames the loss panel has slid to y = 0 with its final tint.
        Play.Frames(130);
        var panel = GameObject.Find("Panel_loss");
        Assert.Equal(0, panel.transform.localPosition.y, 3);
        var tint = panel.GetComponent<Image>().color;
        Assert.Equal((0.5, 0.2, 0.7, 0.5), (Math.Round(tint.r, 3), Math.Round(tint.g, 3), Math.Round(tint.b, 3), Math.Round(tint.a, 3)));

        // The best score is never lowered.
        GameManager.corse = 50;
        // With a current score of 50, SaveByBin writes 120, the best score loaded at start, and
        // not 50.
        GameManager.SaveByBin();
        Assert.Equal(120, JsonUtility.FromJson<Save>(File.ReadAllText(Play.Save)).bastcourse);
    }

    [Fact]
    public void Job11_RetryStartsANewRun()
    {
        Play.Start(Saved);
        GameManager.corse = 150;
        GameObject.Find("Canvas").SendMessage("GameOver");
        // Retry first shows the loading reminder; two frames later a fresh scene has score 0 and
        // no destroyed blocks left in blicksList.
        GameObject.Find("Canvas").SendMessage("Retry");
        Assert.Equal("场景加载", UI.reminder.text);
        Play.Frames(2);
        Assert.Equal(0, GameManager.corse);
        Assert.DoesNotContain(Born.blicksList, o => o == null);
        Play.Drag(200, 0, 10);
        Assert.True(Player.GetComponent<Rigidbody2D>().velocity.x > 0);
        // Blocks defaults blood to 0, so one contact breaks the safe block for 20 points.
        Host.Contact(Player, Play.Blocks(true)[0].gameObject);
        Assert.Equal(20, GameManager.corse);
        // The best score of 150 comes from the save made by the earlier GameOver, and the toggles
        // shown are again the saved ones.
        Assert.Equal(150, JsonUtility.FromJson<Save>(File.ReadAllText(Play.Save)).bastcourse);
        Assert.Equal(SavedToggles, Play.Find<PlayerS>("player").hero.Select(t => t.interactable));

        // The new scene's unlock flags are the ones saved.
        UI.hero1[4] = true;
        GameManager.SaveByBin();
        Assert.True(JsonUtility.FromJson<Save>(File.ReadAllText(Play.Save)).hero[4]);
    }

    [Fact]
    public void Job12_PauseStopsTimeMusicAndInput()
    {
        Play.Start();
        // Pause toggles: the first call stops time and music and blocks drag input, the second
        // restores both.
        GameObject.Find("Canvas").SendMessage("Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.False(Sounds[0].isPlaying);
        Play.Drag(200, 0, 10);
        Assert.Equal(0, Player.GetComponent<Rigidbody2D>().velocity.x);
        GameObject.Find("Canvas").SendMessage("Pause");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Sounds[0].isPlaying);
    }

    [Fact]
    public void Job13_TutorialPagesSlide()
    {
        Play.Start();
        var guide = Play.Find<Guide>("Guide");
        // Each Right slides the pages 1400 units left over about 30 frames; the buttons change at
        // once, so on the last page Done shows and Right hides without waiting.
        GameObject.Find("Guide").SendMessage("Right");
        Play.Frames(30);
        Assert.Equal((-1400f, 0f), (guide.guid[0].transform.localPosition.x, guide.guid[1].transform.localPosition.x));
        Assert.True(guide.leftButon.activeSelf && guide.rightbutton.activeSelf && !guide.doneButton.activeSelf);
        GameObject.Find("Guide").SendMessage("Right");
        Assert.True(guide.doneButton.activeSelf && !guide.rightbutton.activeSelf);
        GameObject.Find("Guide").SendMessage("Left");
        Play.Frames(30);
        Assert.Equal((0f, 1400f), (guide.guid[1].transform.localPosition.x, guide.guid[2].transform.localPosition.x));

        // Gone once a best score is saved.
        Play.Start(Saved);
        Assert.Null(GameObject.Find("Guide"));
    }

    [Fact]
    public void Job14_GuideLinesAreTypedThenGuiderGoes()
    {
        Play.Start();
        var text = Play.Find<Text>("Text_guide");
        var lines = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "guide.txt")).Split('\n');
        // At 0.1 s per frame: after 1 s the first guide line is partly typed, after 2.2 s it is
        // complete, the second shows by 7.2 s and the third by 13.2 s, when Guider is gone.
        Play.Frames(10, 0.1f);
        Assert.StartsWith(text.text, lines[0]);
        Assert.InRange(text.text.Length, 1, lines[0].Length - 1);
        Play.Frames(12, 0.1f);
        Assert.Equal(lines[0], text.text);
        Play.Frames(50, 0.1f);
        Assert.Equal(lines[1], text.text);
        Play.Frames(60, 0.1f);
        Assert.Equal(lines[2], text.text);
        Assert.Null(GameObject.Find("Guider"));
    }

    [Fact]
    public void Job15_ExtraBodiesPullTowardThePlayer()
    {
        Play.Start();
        // A score of 100 brings one green moon and 2000 brings five; the moons fall while the
        // player is pulled upward.
        GameManager.corse = 100;
        Play.Frames(1);
        Assert.Equal(1, Count("Moon(Clone)"));
        Assert.Equal(Color.green, Play.Find<SpriteRenderer>("Moon(Clone)").color);
        GameManager.corse = 2000;
        Play.Frames(10);
        Assert.Equal(5, Count("Moon(Clone)"));
        Assert.True(Play.Find<Rigidbody2D>("Moon(Clone)").velocity.y < 0);
        Assert.True(Player.GetComponent<Rigidbody2D>().velocity.y > 0);
    }

    [Fact]
    public void Job16_LightBeamBreaksBlocks()
    {
        Play.Start();
        // The beam scores 5 on its first frame and is gone within 10 s.
        Play.Find<PlayerS>("player").LightEffect();
        Assert.NotNull(GameObject.Find("lighteffect"));
        Play.Frames(1);
        Assert.Equal(5, GameManager.corse);
        Play.Frames(10, 1);
        Assert.Null(GameObject.Find("lighteffect"));
    }

    [Fact]
    public void Job17_ShieldShowsForItsTime()
    {
        Play.Start();
        // A shield of 0.5 s is still shown at about 0.42 s and gone by about 0.58 s.
        Play.Find<PlayerS>("player").Define(0.5f);
        Play.Frames(25);
        Assert.NotNull(GameObject.Find("defence_effect"));
        Play.Frames(10);
        Assert.Null(GameObject.Find("defence_effect"));
    }

    [Fact]
    public void Job18_SoundsHaveTheirOwnSourcesKeptAcrossLoads()
    {
        Play.Start();
        var audio = AudioManager.current;
        Assert.Equal(11, Sounds.Count(s => s != null));
        // A music volume of 0.5 is expected to give music source 0 a volume of 0.8.
        AudioManager.setbgmVolun(0.5f);
        Assert.Equal(0.8f, Sounds[0].volume, 5);
        AudioManager.SetharmAudio();
        Assert.True(Sounds[7].isPlaying && !Sounds[8].isPlaying);
        // Starting the move sound twice keeps it playing, and stopping it once stops it.
        AudioManager.SetmoveAudio(true);
        AudioManager.SetmoveAudio(true);
        Assert.True(Sounds[6].isPlaying);
        AudioManager.SetmoveAudio(false);
        Assert.False(Sounds[6].isPlaying);
        // The AudioManager survives Retry, and its music is still playing in the new scene.
        GameObject.Find("Canvas").SendMessage("Retry");
        Play.Frames(2);
        Assert.Same(audio, AudioManager.current);
        Assert.True(audio != null && Sounds[0].isPlaying);
    }

    [Fact]
    public void Job19_BorderFlashesAndReminderClears()
    {
        Play.Start();
        // The green border shows on the next frame, is clear after 41 frames, green again after 81
        // and clear after 141.
        UIAnim.SetBoder(Color.green, 1, 2);
        Play.Frames(1);
        Assert.Equal(Color.green, UI.border.color);
        Play.Frames(40);
        Assert.Equal(Color.clear, UI.border.color);
        Play.Frames(40);
        Assert.Equal(Color.green, UI.border.color);
        Play.Frames(60);
        Assert.Equal(Color.clear, UI.border.color);
        // The reminder text stays for at least 101 frames and is cleared within 131.
        UIAnim.SetRemain("提示");
        Play.Frames(100);
        Assert.Equal("提示", UI.reminder.text);
        Play.Frames(30);
        Assert.Equal("", UI.reminder.text);
    }

    [Fact]
    public void Job20_EffectsStopAndGoAway()
    {
        Play.Start();
        var prefabs = Player.GetComponent<Award>().gameObjectsPrifab;
        var looped = UnityEngine.Object.Instantiate(prefabs[3], Vector3.zero, Quaternion.identity);
        var spinning = UnityEngine.Object.Instantiate(prefabs[1], Vector3.zero, Quaternion.identity);
        var block = Born.blicksList[0].GetComponent<Block>();
        var harm = UnityEngine.Object.Instantiate(block.notSafeExp, Vector3.zero, Quaternion.identity);
        var drifting = UnityEngine.Object.Instantiate(block.bloodExp, Vector3.zero, Quaternion.identity);
        Play.Frames(1);
        var r = spinning.transform.rotation;
        Play.Frames(59);
        Assert.NotEqual(Vector3.zero, looped.transform.position);
        Assert.NotEqual(Vector3.zero, drifting.transform.position);
        // Spun about its own z at 90°/s and orbited about the world up axis at 30°/s.
        var q = Quaternion.Euler(new Vector3(0, 29.5f, 0)) * r * Quaternion.Euler(new Vector3(0, 0, 88.5f));
        r = spinning.transform.rotation;
        // The summed component difference tolerates frame rounding without mistaking q for −q,
        // which this check would reject.
        Assert.InRange(Math.Abs(q.x - r.x) + Math.Abs(q.y - r.y) + Math.Abs(q.z - r.z) + Math.Abs(q.w - r.w), 0, 1e-3);
        Assert.True(looped.GetComponent<CFX_Demo_Translate>().enabled);
        // By about 2.7 s the looped effect stops moving, the spinning one is destroyed and the
        // harm effect is only deactivated; by about 4.2 s the looped one is destroyed too.
        Play.Frames(100);
        Assert.False(looped.GetComponent<CFX_Demo_Translate>().enabled);
        Assert.True(spinning == null && harm != null && !harm.activeSelf);
        Play.Frames(90);
        Assert.True(looped == null);
    }

    [Fact]
    public void Job21_PopupAndReminderHideThemselves()
    {
        Play.Start();
        var popup = UnityEngine.Object.Instantiate(Player.GetComponent<Award>().gameObjectsPrifab[2], Vector3.zero, Quaternion.identity);
        // SetSprite picks the popup sprite by index; DistoryThis and desit each remove their
        // object by the next frame.
        popup.GetComponent<Addcourse>().SetSprite(0);
        Assert.Same(popup.GetComponent<Addcourse>().sprites[0], popup.GetComponent<SpriteRenderer>().sprite);
        popup.SendMessage("DistoryThis");
        GameObject.Find("Text_remain").SendMessage("desit");
        Play.Frames(1);
        Assert.True(popup == null);
        Assert.Null(GameObject.Find("Text_remain"));
    }

    [Fact]
    public void Job22_SaveFolderIsMade()
    {
        Play.Start();
        // Start must create a Save folder under the data path.
        Assert.True(Directory.Exists(Path.Combine(Application.dataPath, "Save")));
    }
}
