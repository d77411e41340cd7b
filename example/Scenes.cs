// The game's three scenes, built in code as the Unity scene files hold them, with blank placeholder sprites for the art.
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        // LoadScene looks builders up by these names, including the names scenes switch to; a name
        // missing here makes the dictionary indexer throw KeyNotFoundException.
        Engine.Scenes["MenuScene"] = MenuScene;
        Engine.Scenes["GameScene"] = GameScene;
        Engine.Scenes["ClearScene"] = ClearScene;
    }

    static void MenuScene()
    {
        Sprite[] detailSprite = Sprites("detail", 4);
        // The director and UI_Difficulty_1_0 share one array, so detail_0 to detail_3 stand for
        // the menu's four difficulties; the sign starts on detail_0.
        Add("MenuDirector", 0, 0).AddComponent<MenuDirector>().detailSprite = detailSprite;
        Add("Select", -4, 2, new Sprite("Select"));
        Add("UI_Difficulty_1_0", 3, 0, detailSprite[0]);
    }

    static void GameScene()
    {
        // Fields are filled right after AddComponent. That is early enough because the frame loop,
        // not building, calls Start, so the director's Start sees them all.
        GameDirector director = Add("GameDirector_0", 0, 0).AddComponent<GameDirector>();
        director.exitSprite = Sprites("exit", 10);
        director.BgSprite = Sprites("bg_exit", 2);
        director.train = Sprites("train", 7);
        director.poster_1 = Sprites("poster_1", 5);
        director.poster_2 = Sprites("poster_2", 6);
        director.poster_3 = Sprites("poster_3", 2);
        director.poster_4 = Sprites("poster_4", 5);
        director.door = Sprites("door", 7);
        director.doll = Sprites("doll", 2);

        Sprite[] walkSprite = Sprites("walk", 7);
        Sprite[] runSprite = Sprites("run", 9);
        // Both players share the same sprite arrays; the mirror one starts 2 ahead at x 7, at y -1
        // like the main one.
        Player("Toko_Attack1_1", 5, walkSprite, runSprite);
        Player("Toko_Attack1_1_mirror", 7, walkSprite, runSprite);
        // After the player, so that it follows the player's move of the same frame.
        GameObject camera = Add("Main Camera", 5, 0);
        camera.AddComponent<Camera>();
        camera.AddComponent<Movement>();

        // Both exit signs start on exit_0 and sit 80 apart, at x 20 and 100.
        Add("Exit_0", 20, 3, director.exitSprite[0]);
        Add("Exit_1", 100, 3, director.exitSprite[0]);
        Add("BGs_2", 60, 0, new Sprite("BGs_2"));
        for (int i = 3; i <= 9; i++)
        {
            // Seven walls, BG (3) at x 0 up to BG (9) at x 120, 20 apart: i = 6 gives 60.
            Add("BG (" + i + ")", 20 * (i - 3), 0, new Sprite("BG (" + i + ")"));
        }
        // The grey that ResetCondition gives them back after Level_5.
        GameObject.Find("BG (4)").GetComponent<SpriteRenderer>().color = new Color32(230, 230, 230, 255);
        GameObject.Find("BG (5)").GetComponent<SpriteRenderer>().color = new Color32(230, 230, 230, 255);
        Add("BG2_0", 55, 0, new Sprite("BG2_0"));

        // Posters 1, 2 and 4 are half size; Screen prints their scale as 0.5,0.5.
        Add("Poster1_0", 30, 1, director.poster_1[0]).transform.localScale = new Vector3(0.5f, 0.5f, 1);
        Add("Poster2_0", 45, 1, director.poster_2[0]).transform.localScale = new Vector3(0.5f, 0.5f, 1);
        Add("add_6", 65, 1, director.poster_3[0]);
        Add("Poster3_0", 90, 1, director.poster_4[0]).transform.localScale = new Vector3(0.5f, 0.5f, 1);
        Add("doll3_0", 79, -1, director.doll[0]);
        Add("door2_0", 55, 0, director.door[0]);

        GameObject train = Add("train1_0", 75, 0, director.train[0]);
        train.transform.localScale = new Vector3(4, 4, 1);
        train.GetComponent<SpriteRenderer>().sortingOrder = 1;
        // Its renderer is off, so Screen shows sprite=- for it.
        Add("train1_vehicle_0", 75, 0, new Sprite("train1_vehicle_0")).GetComponent<SpriteRenderer>().enabled = false;

        Add("PoseDirector", 0, 0).AddComponent<PoseDirector>();
        Add("PoseBG", 0, 0, new Sprite("PoseBG"));
    }

    static void ClearScene()
    {
        Add("ClearDirector", 0, 0).AddComponent<ClearDirector>();
    }

    static void Player(string name, float x, Sprite[] walkSprite, Sprite[] runSprite)
    {
        WalkAnimation walk = Add(name, x, -1, walkSprite[0]).AddComponent<WalkAnimation>();
        walk.walkSprite = walkSprite;
        walk.runSprite = runSprite;
    }

    // An object at (x, y); with a sprite, it has a SpriteRenderer showing it.
    static GameObject Add(string name, float x, float y, Sprite sprite = null)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, 0);
        if (sprite != null)
        {
            // Objects without a sprite get no renderer, so GetComponent<SpriteRenderer> returns
            // null for them.
            gameObject.AddComponent<SpriteRenderer>().sprite = sprite;
        }
        return gameObject;
    }

    static Sprite[] Sprites(string name, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            // Names run from name_0 to name_(count-1): Sprites("exit", 10) gives exit_0 to exit_9,
            // the names the exit signs show.
            sprites[i] = new Sprite(name + "_" + i);
        }
        return sprites;
    }
}
