// One test a job, driving the example's scenes with its commands through the stand-in's input and frames.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Each test first empties prefs.txt and then writes its own keys, because the file outlives a
    /// test; that shared state is why the assembly runs tests one at a time.
    /// </summary>
    static void Load(string scene, params (string key, int value)[] prefs)
    {
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        // Register only reassigns dictionary entries, so calling it once per test leaves one
        // builder per name.
        Scenes.Register();
        Engine.Load(scene);
    }

    static void Do(params string[] commands)
    {
        foreach (var command in commands) Program.Command(command);
    }

    /// <summary>
    /// Find gives the first live object with that name, or null, and then GetComponent throws.
    /// </summary>
    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    static string Text(string name) => Get<GUIText>(name).text;

    static Rigidbody2D Nika => Get<Rigidbody2D>("Nika");

    [Fact]
    public void MenuLanguageFollowsTheClickedButtonAndIsKept()
    {
        Load("menu");
        Do("click btnRus");
        Assert.Equal("Замок Маленькой Принцессы", Text("txtTitle"));
        Assert.Equal(1, PlayerPrefs.GetInt("LANGUAGE"));
        Do("click 700 440", "click btnBlr");
        Assert.Equal("Адправіцца", Text("txtPlay"));
        Do("click 700 440");
        Assert.Equal(("menu", 3, "Адправіцца"), (Engine.scene, Global.LANGUAGE, Text("txtPlay")));
    }

    [Fact]
    public void MenuShowsTheGoldAndOnlyTheBoughtDecorations()
    {
        // The prefs are written before the menu is built and started.
        Load("menu", ("GOLD", 700), ("VASES", 1), ("CAT", 1), ("CANDELS", 1));
        Assert.Equal("700", Text("txtGold"));
        Assert.True(Get<SpriteRenderer>("vase2").enabled);
        Assert.False(Get<SpriteRenderer>("door").enabled);
        Assert.NotNull(GameObject.Find("Cat(Clone)"));
        Assert.Null(GameObject.Find("Fish(Clone)"));
        // Bought candles sit at y 0; the reload clears the prefs, so CANDELS reads 0 and they move
        // to 400.
        Assert.Equal(0, GameObject.Find("candels").transform.position.y);
        Load("menu");
        Assert.Equal(400, GameObject.Find("candels").transform.position.y);
    }

    [Fact]
    public void MenuButtonsOpenTheGameAndTheStore()
    {
        Load("menu");
        Do("click btnPlay");
        Assert.Equal("game", Engine.scene);
        Load("menu");
        Do("click btnDecor");
        Assert.Equal("store", Engine.scene);
    }

    [Fact]
    public void StoreSellsEachDecorationOnceForItsPrice()
    {
        // 350 gold buys the vases for 100, leaving 250; a second click on the bought cell charges
        // nothing, and the door's 500 is more than is left.
        Load("store", ("GOLD", 350), ("LANGUAGE", 1));
        Assert.Equal(("Вазы", "Цена: 100"), (Text("name1"), Text("cost1")));
        Do("click cell1");
        Assert.True(Global.VASES);
        Assert.Equal((250, "250", "Куплено"), (Global.GOLD, Text("txtGold"), Text("cost1")));
        Do("click cell1", "click cell3");
        Assert.Equal((250, false, "Цена: 500"), (Global.GOLD, Global.DOOR, Text("cost3")));
        Do("click btnBack");
        Assert.Equal("menu", Engine.scene);
    }

    [Fact]
    public void GameSceneHoldsTheLevelOfTheSavedProgress()
    {
        // LEVEL counts from 0, so a saved 2 shows Level3.
        Load("game", ("LEVEL", 2));
        Do("wait 1");
        Assert.NotNull(GameObject.Find("Level3(Clone)"));
        Assert.Null(GameObject.Find("Level1(Clone)"));
    }

    [Fact]
    public void KeysRunTurnAndJump()
    {
        Load("game");
        // Twenty held frames, each with one 0.02 s physics step, must bring the run speed to 2 to
        // 2.5 and the camera to within 0.1 of Nika.
        Do("key D 20");
        Assert.InRange(Nika.velocity.x, 2f, 2.5f);
        Assert.Equal("RUN", Get<Animator>("Nika").trigger);
        Assert.Equal(Nika.transform.position.x, GameObject.Find("Camera").transform.position.x, 0.1f);
        Do("wait 1");
        Assert.Equal(("STAND", 0f), (Get<Animator>("Nika").trigger, Nika.velocity.x));
        Do("key A");
        Assert.Equal(1, Nika.transform.localScale.x);
        // A jump gives an upward speed of 5 to 6; a second Space one frame later must not add to
        // it, so the upper bound drops to 5.7.
        Do("key Space");
        Assert.InRange(Nika.velocity.y, 5f, 6f);
        Do("key Space");
        Assert.InRange(Nika.velocity.y, 5f, 5.7f);
    }

    [Fact]
    public void TouchesInTheLowZonesRunTurnAndJump()
    {
        Load("game");
        // On the 800 by 480 screen, low touches at x 120, 40 and 700 must run, turn and jump like
        // D, A and Space above.
        Do("touch 120 50 20");
        Assert.InRange(Nika.velocity.x, 2f, 2.5f);
        Do("touch 40 50 1");
        Assert.Equal(1, Nika.transform.localScale.x);
        Do("touch 700 50 1");
        Assert.InRange(Nika.velocity.y, 5f, 6f);
        // After 100 frames Nika has landed; a low touch in the middle and a high one at x 120 must
        // leave her still.
        Do("wait 100", "touch 400 50 1", "touch 120 300 1");
        Assert.Equal((0f, 0f), (Nika.velocity.x, Nika.velocity.y));
    }

    [Fact]
    public void NikaCollectsTheGemOnce()
    {
        Load("game");
        // Sixty frames of running carry Nika past the gem at x 3; 200 points show it was counted
        // just once.
        Do("key D 60");
        Assert.Equal((200, "Points: 200"), (Control.POINTS, Text("txtPOINTS")));
        Assert.Null(GameObject.Find("Gem"));
    }

    [Fact]
    public void MonsterDiesUnderAFallButWinsAWalkIn()
    {
        Load("game");
        // The jump after 350 frames lands on the monster for 100 points and the scene stays on
        // game; without it, 400 frames end in the result scene with Prize set to 0.
        Do("wait 350", "key Space", "wait 70");
        Assert.Equal(("game", 100, "DEAD"), (Engine.scene, Control.POINTS, Get<Animator>("SelfBody").trigger));
        Load("game");
        Global.Prize = 5;
        Do("wait 400");
        Assert.Equal(("result", 0), (Engine.scene, Global.Prize));
    }

    [Fact]
    public void LiftGoesUpAndDownBetweenItsBounds()
    {
        Load("game");
        Do("wait 1");
        var lift = GameObject.Find("Lift").transform;
        // Both extremes start at 0, the lift's starting height; one frame after the 200 measured,
        // it must sit above the lowest point seen.
        float highest = 0, lowest = 0;
        for (int i = 0; i < 200; i++)
        {
            Do("wait 1");
            highest = System.Math.Max(highest, lift.position.y);
            lowest = System.Math.Min(lowest, lift.position.y);
        }
        Assert.Equal(3.4f, highest, 0.06f);
        Assert.Equal(-2.4f, lowest, 0.06f);
        Do("wait 1");
        Assert.True(lift.position.y > lowest);
    }

    [Fact]
    public void EscapeLosesAndPassingTheCastleWinsThePoints()
    {
        Load("game");
        Global.Prize = 5;
        Do("key Escape");
        Assert.Equal(("result", 0, false), (Engine.scene, Global.Prize, Global.IS_WIN));
        Load("game");
        // Frame(0) runs Update with no physics step, so Escape must act without FixedUpdate; in
        // the frame after, the held key is no longer a new press.
        Input.held.Add(KeyCode.Escape);
        Engine.Frame(0);
        Engine.Frame();
        Input.held.Remove(KeyCode.Escape);
        Assert.Equal("result", Engine.scene);
        Load("game");
        // The gem and the monster give 300, which the result scene's Start adds to GOLD from 0,
        // raising LEVEL from 0 to 1.
        Do("wait 350", "key Space", "wait 70", "key D 700");
        Assert.Equal(("result", true, 300), (Engine.scene, Global.IS_WIN, Global.Prize));
        Assert.Equal((300, 1), (Global.GOLD, Global.LEVEL));
    }

    [Fact]
    public void ResultCreditsThePrizeAndAdvancesTheLevelOnAWinOnly()
    {
        Global.IS_WIN = true;
        Global.Prize = 300;
        // GOLD becomes 100 + 300, and LEVEL stays at 9 since it is already at the cap.
        Load("result", ("GOLD", 100), ("LEVEL", 9), ("LANGUAGE", 2));
        Assert.Equal((400, 9, "Перемога! Нагорода: 300"), (Global.GOLD, Global.LEVEL, Text("txtResult")));
        Global.IS_WIN = false;
        Global.Prize = 0;
        Load("result", ("LEVEL", 3));
        Assert.Equal((3, "Defeat"), (Global.LEVEL, Text("txtResult")));
        Do("click btnMenu");
        Assert.Equal("menu", Engine.scene);
        Load("result");
        // btnMenu's position is (400, 96); a touch just below it, a press then two still frames,
        // also returns to the menu.
        Do("touch 400 91 3");
        Assert.Equal("menu", Engine.scene);
    }
}
