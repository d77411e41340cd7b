/*
 * Drives the game through the example's scene builders, checking each part in turn: menu choice,
 * walking and running, a round's watching, judging and wrap, the exit-sign count, random map draws
 * and their undoing, the camera, pausing and logging. Start resets every Judge field the tests
 * rely on and loads a scene. Walk and Draw then push the frame loop forward until a player
 * position or a wanted case is reached. Asserts read object state back through GameObject.Find.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test loads a scene through the example's builders and runs the stand-in engine's frames; Judge and the engine
// are static, so the tests of this one class run one at a time and each sets the Judge values it relies on.
public class GameTests
{
    /// <summary>
    /// Looked up anew on each use, because every scene load builds fresh objects and a held
    /// reference would point at the old scene's.
    /// </summary>
    static GameDirector Director => GameObject.Find("GameDirector_0").GetComponent<GameDirector>();
    static Transform Player => GameObject.Find("Toko_Attack1_1").transform;

    static SpriteRenderer Renderer(string name)
    {
        return GameObject.Find(name).GetComponent<SpriteRenderer>();
    }

    static void Start(string scene, int difficulty = 0, int exitNum = 0)
    {
        // Registering again only overwrites the same three dictionary entries, so calling it in
        // every test is harmless.
        Scenes.Register();
        Judge.Abnormalities = false;
        Judge.Back = false;
        Judge.exitNum = exitNum;
        Judge.Search = 0;
        Judge.Change = false;
        Judge.Difficulty = difficulty;
        Judge.train_move = false;
        // Loading clears all objects, so nothing from an earlier test's scene is left.
        Engine.LoadScene(scene);
    }

    static void Walk(KeyCode arrow, Func<float, bool> until)
    {
        // Runs at least one frame, then keeps going until the condition on the main player's x
        // holds. LeftShift is held throughout.
        do
        {
            Engine.Run(1, arrow, KeyCode.LeftShift);
        }
        while (!until(Player.position.x));
    }

    // Starts new rounds until the given level and case are drawn. Each puts the train back, as the corridor's wrap
    // does when it starts a round; else level 2 case 6 rounds would push it past -60, where it stops.
    static void Draw(int level, int abnormality)
    {
        // Stops after 1000 rounds with Assert.Fail, so an undrawable case fails the test.
        for (int round = 0; round < 1000; round++)
        {
            GameObject.Find("train1_0").transform.position = new Vector3(75, 0, 0);
            Judge.Change = true;
            Engine.Run(1);
            if (Judge.Abnormalities && Director.abnormality_level == level && Director.abnormality == abnormality)
            {
                return;
            }
        }
        Assert.Fail("level " + level + " case " + abnormality + " never drawn");
    }

    [Fact]
    public void MenuPicksADifficultyAndStartsTheGame()
    {
        // exitNum starts at 5 so that the Return below can be seen resetting it to 0.
        Start("MenuScene", exitNum: 5);
        Engine.Run(1, KeyCode.DownArrow);
        // One press moves Select from 2 to 0.5, a step of 1.5, and turns the sign to detail_1.
        Assert.Equal(0.5f, GameObject.Find("Select").transform.position.y, 3);
        Assert.Equal("detail_1", Renderer("UI_Difficulty_1_0").sprite.name);
        Engine.Run(1, KeyCode.Return);
        Assert.Equal(1, Judge.Difficulty);
        Assert.Equal(0, Judge.exitNum);
        Assert.Equal("GameScene", Engine.SceneName);
    }

    [Fact]
    public void MenuNeverPassesTheFirstOrLastDifficulty()
    {
        Start("MenuScene");
        Engine.Run(1, KeyCode.UpArrow);
        // Up at the top difficulty leaves Select at 2.
        Assert.Equal(2f, GameObject.Find("Select").transform.position.y, 3);
        for (int press = 0; press < 5; press++)
        {
            Engine.Run(1, KeyCode.DownArrow);
        }
        // Five presses stop at the fourth difficulty: 2 - 3 × 1.5 = -2.5.
        Assert.Equal(-2.5f, GameObject.Find("Select").transform.position.y, 3);
        Assert.Equal("detail_3", Renderer("UI_Difficulty_1_0").sprite.name);
        Engine.Run(1, KeyCode.Return);
        Assert.Equal(3, Judge.Difficulty);
    }

    [Fact]
    public void PlayerWalksRunsAndStops()
    {
        Start("GameScene");
        Engine.Run(10, KeyCode.RightArrow);
        // Ten walking frames take the player from 5 to 6, which is 0.1 a frame.
        Assert.Equal(6f, Player.position.x, 3);
        Assert.Equal("walk_1", Renderer("Toko_Attack1_1").sprite.name);
        Assert.True(Player.localScale.x > 0);

        Engine.Run(30, KeyCode.LeftArrow, KeyCode.LeftShift);
        float x = Player.position.x;
        Engine.Run(1, KeyCode.LeftArrow, KeyCode.Space);
        // With Space held, a frame moves 0.3, and a negative x scale faces the player left.
        Assert.Equal(x - 0.3f, Player.position.x, 3);
        Assert.StartsWith("run_", Renderer("Toko_Attack1_1").sprite.name);
        Assert.True(Player.localScale.x < 0);

        x = Player.position.x;
        Engine.Run(1, KeyCode.LeftArrow, KeyCode.RightArrow);
        // Both arrows together cancel out, and the sprite goes back to walk_0.
        Assert.Equal(x, Player.position.x, 3);
        Assert.Equal("walk_0", Renderer("Toko_Attack1_1").sprite.name);
    }

    [Fact]
    public void ARoundIsWatchedJudgedAndTheCorridorWraps()
    {
        Start("GameScene", difficulty: 3);
        // On a normal round, passing x 30 sets Search to 2 and passing 45 sets it to 3. Within two
        // more frames the train leaves x 75.
        Walk(KeyCode.RightArrow, x => x > 30);
        Assert.Equal(2, Judge.Search);
        Walk(KeyCode.RightArrow, x => x > 45);
        Assert.Equal(3, Judge.Search);
        Engine.Run(2);
        Assert.True(GameObject.Find("train1_0").transform.position.x < 75);

        Walk(KeyCode.RightArrow, x => x > 105);
        // Going on past 105 on a round without abnormalities counts as a right choice: exitNum
        // goes from 0 to 1.
        Assert.Equal(1, Judge.Search);
        Assert.Equal(1, Judge.exitNum);

        // Walking on wraps x back below 15. This starts a new round: Search is 0, Change has been
        // used, and the train is back at 75.
        Walk(KeyCode.RightArrow, x => x < 15);
        Assert.Equal(0, Judge.Search);
        Assert.False(Judge.Change);
        Assert.False(Judge.train_move);
        Assert.Equal(75f, GameObject.Find("train1_0").transform.position.x);
    }

    [Fact]
    public void TurningBackOnAnAbnormalRoundCountsUpTheExitSign()
    {
        Start("GameScene", exitNum: 8);
        Judge.Abnormalities = true;
        Walk(KeyCode.RightArrow, x => x > 30);
        Walk(KeyCode.LeftArrow, x => x < 15);
        // Turning back on an abnormal round is right, so 8 becomes 9. Both signs, and the
        // backgrounds that change at nine, follow, and posters 1 and 2 are hidden.
        Assert.Equal(9, Judge.exitNum);
        Assert.Equal("exit_9", Renderer("Exit_0").sprite.name);
        Assert.Equal("exit_9", Renderer("Exit_1").sprite.name);
        Assert.Equal("bg_exit_0", Renderer("BG2_0").sprite.name);
        Assert.Equal("bg_exit_1", Renderer("BG (6)").sprite.name);
        Assert.False(Renderer("Poster1_0").enabled);
        Assert.False(Renderer("Poster2_0").enabled);
    }

    [Fact]
    public void AWrongChoiceResetsTheExitSignAndNineIsTheMost()
    {
        Start("GameScene", exitNum: 5);
        Judge.Abnormalities = true;
        Walk(KeyCode.RightArrow, x => x > 105);
        // Going forward on an abnormal round is wrong and drops the count from 5 to 0.
        Assert.Equal(0, Judge.exitNum);
        Assert.Equal("exit_0", Renderer("Exit_0").sprite.name);

        Judge.exitNum = 9;
        Judge.Back = true;
        // A right choice at 9 leaves the count at 9.
        Director.JudgeExit();
        Assert.Equal(9, Judge.exitNum);
    }

    [Fact]
    public void EachRoundDrawsANewMapFromTheDifficultysLevels()
    {
        Start("GameScene");
        bool normal = false, abnormal = false;
        // At difficulty 0, sixty rounds must show both kinds, and every abnormal one is level 1 or
        // 2.
        for (int round = 0; round < 60; round++)
        {
            Judge.Change = true;
            Engine.Run(1);
            Assert.False(Judge.Change);
            if (Judge.Abnormalities)
            {
                abnormal = true;
                Assert.InRange(Director.abnormality_level, 1, 2);
            }
            else
            {
                normal = true;
            }
        }
        Assert.True(normal && abnormal);
    }

    [Fact]
    public void DifficultyThreeDrawsOnlyLevelSevenAndNineExitsDrawNone()
    {
        Start("GameScene", difficulty: 3);
        for (int round = 0; round < 60; round++)
        {
            // The first thirty rounds may draw only level 7. Once exitNum is 9, no round may draw
            // any abnormality.
            Judge.exitNum = round < 30 ? 0 : 9;
            Judge.Change = true;
            Engine.Run(1);
            if (Judge.Abnormalities)
            {
                Assert.True(round < 30);
                Assert.Equal(7, Director.abnormality_level);
            }
        }
    }

    [Fact]
    public void ResetConditionUndoesWhatALevelDid()
    {
        for (int round = 0; round < 100; round++)
        {
            // Alternates difficulties 2 and 3. The first frame runs Start, so the snapshot holds
            // the scene as a round begins.
            Start("GameScene", difficulty: 2 + round % 2);
            Engine.Run(1);
            string before = Screen.Text();
            Judge.Change = true;
            Engine.Run(1);
            // Level 1 case 0 only acts while watched (its reset whitens every wall, BG (4) and (5) too).
            if (!Judge.Abnormalities || Director.abnormality_level == 1 && Director.abnormality == 0)
            {
                continue;
            }
            // At nine exits the next round draws no abnormality, as the test above shows, so this
            // round only undoes the last one.
            Judge.exitNum = 9;
            Judge.Change = true;
            Engine.Run(1);
            // The train is put back by the wrap of the corridor, not by ResetCondition.
            GameObject.Find("train1_0").transform.position = new Vector3(75, 0, 0);
            Assert.Equal(before, Screen.Text());
        }
    }

    [Fact]
    public void AbnormalitiesActWhileWatched()
    {
        Start("GameScene", difficulty: 1);
        // Level 3 case 3 moves the train 1.5 a frame once Search reaches 3.
        Draw(3, 3);
        Walk(KeyCode.RightArrow, x => Judge.Search == 3);
        Engine.Run(1);
        float trainX = GameObject.Find("train1_0").transform.position.x;
        Engine.Run(1);
        Assert.Equal(trainX - 1.5f, GameObject.Find("train1_0").transform.position.x, 3);

        Draw(1, 0);
        Engine.Run(10);
        // Level 1 case 0 tints BG (3) by lowering green while red stays 255.
        Assert.True(Renderer("BG (3)").color.g < 255);
        Assert.Equal(255, Renderer("BG (3)").color.r);

        Draw(1, 2);
        // Drawing the next case first puts BG (3)'s green back.
        Assert.Equal(255, Renderer("BG (3)").color.g);
        Engine.Run(5);
        Assert.NotEqual(0f, GameObject.Find("Poster1_0").transform.rotation.z);

        Draw(2, 1);
        // Level 2 case 1 starts from an unrotated poster. Its mirror player, 2 ahead at the start,
        // stays 2 to 2.5 ahead after a step.
        Assert.Equal(Quaternion.identity, GameObject.Find("Poster1_0").transform.rotation);
        Engine.Run(1, KeyCode.RightArrow);
        Assert.InRange(GameObject.Find("Toko_Attack1_1_mirror").transform.position.x - Player.position.x, 2f, 2.5f);
    }

    [Fact]
    public void EnterAtTheExitLeavesTheStationAfterNineExits()
    {
        Start("GameScene", exitNum: 9);
        // Past x 53, near door2_0 at 55, Return with nine exits loads ClearScene.
        Walk(KeyCode.RightArrow, x => x > 53);
        Engine.Run(1, KeyCode.Return);
        Assert.Equal("ClearScene", Engine.SceneName);
    }

    [Fact]
    public void EnterAwayFromTheExitOrBeforeNineExitsDoesNothing()
    {
        Start("GameScene", exitNum: 9);
        // At the start, x is 5, too far from the exit.
        Engine.Run(1, KeyCode.Return);
        Assert.Equal("GameScene", Engine.SceneName);
        Judge.exitNum = 8;
        Walk(KeyCode.RightArrow, x => x > 53);
        Engine.Run(1, KeyCode.Return);
        Assert.Equal("GameScene", Engine.SceneName);
    }

    [Fact]
    public void ClearScreenGoesBackToTheMenu()
    {
        Start("ClearScene");
        Engine.Run(1, KeyCode.Return);
        Assert.Equal("MenuScene", Engine.SceneName);
    }

    [Fact]
    public void CameraFollowsAndZooms()
    {
        Start("GameScene");
        Walk(KeyCode.RightArrow, x => x > 20);
        Transform camera = GameObject.Find("Main Camera").transform;
        // The camera takes the player's x, with y 0 and z -10.
        Assert.Equal(Player.position.x, camera.position.x);
        Assert.Equal(0f, camera.position.y);
        Assert.Equal(-10f, camera.position.z);

        Camera view = camera.gameObject.GetComponent<Camera>();
        Engine.Run(10, KeyCode.DownArrow);
        // Down at size 5 changes nothing. A hundred frames of Up take it to 4.5, which is 0.005 a
        // frame.
        Assert.Equal(5f, view.orthographicSize);
        Engine.Run(100, KeyCode.UpArrow);
        Assert.Equal(4.5f, view.orthographicSize, 2);
        Engine.Run(500, KeyCode.UpArrow);
        // It stops at 3; the range allows float rounding. N puts it back to 5.
        Assert.InRange(view.orthographicSize, 2.99f, 3f);
        Engine.Run(1, KeyCode.N);
        Assert.Equal(5f, view.orthographicSize);
    }

    [Fact]
    public void EscapePausesAndThePauseMenuContinuesOrQuits()
    {
        Start("GameScene", difficulty: 2);
        Engine.Run(1, KeyCode.Escape);
        // While paused, arrows do not move the player from 5.
        Engine.Run(10, KeyCode.RightArrow);
        Assert.Equal(5f, Player.position.x);
        Assert.NotNull(GameObject.Find("PoseBG"));

        // Press runs a frame of its own, so the click takes effect before the asserts.
        Assert.True(PauseMenu.Press("Continue"));
        Assert.Null(GameObject.Find("PoseBG"));
        Engine.Run(10, KeyCode.RightArrow);
        Assert.Equal(6f, Player.position.x, 3);

        Engine.Run(1, KeyCode.Escape);
        // These are set true, and Chase false, so that Quit can be seen resetting every one of
        // them.
        Judge.Abnormalities = Judge.Back = Judge.Change = Judge.train_move = true;
        Judge.Chase = false;
        Judge.Search = 3;
        Assert.True(PauseMenu.Press("Quit"));
        Assert.False(Judge.Abnormalities || Judge.Back || Judge.Change || Judge.train_move);
        Assert.True(Judge.Chase);
        Assert.Equal(0, Judge.Search);
        Assert.Equal(0, Judge.Difficulty);
        Assert.Equal("MenuScene", Engine.SceneName);
    }

    [Fact]
    public void FLogsTheRound()
    {
        Start("GameScene");
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        // The stub's Debug.Log writes to the console, so Console.Out is swapped for a
        // StringWriter. The old writer is put back before the assert.
        Console.SetOut(log);
        Engine.Run(1, KeyCode.F);
        Console.SetOut(console);
        Assert.Contains("異変：False , レベル：0 , 種類：0", log.ToString());
    }
}
