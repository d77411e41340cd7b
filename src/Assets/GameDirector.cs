/*
 * Runs the station loop in the game scene. It looks up scene objects once, and each time
 * Judge.Change is raised it undoes the previous anomaly. It then either leaves the map normal or
 * draws an anomaly level from a range set by Judge.Difficulty and applies one random variant of
 * it. abnormality_level and abnormality record that pick, so ResetCondition can undo exactly that
 * change on the next switch. FixedUpdate drives the train and the anomalies that change over time.
 * JudgeExit moves the Judge.exitNum streak, and a value of 9 unlocks ClearScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameDirector : MonoBehaviour
{
    /// <summary>
    /// Selects which Level_N method ran, 1 to 7; it stays set after the anomaly ends so
    /// ResetCondition knows which branch to undo.
    /// </summary>
    public int abnormality_level;//異変の種類
    /// <summary>
    /// Variant index inside the chosen level, drawn by Random.Range(0, n) in each Level_N;
    /// FixedUpdate reads it for the animated variants and ResetCondition reads it to undo them.
    /// </summary>
    public int abnormality;//異変の何個目か
    GameObject player;
    GameObject camera_1;//カメラ
    GameObject player_mirror;//気づき時反転プレイヤー
    GameObject Exit0,Exit1;//脱出前後
    GameObject BGs_2;//駅
    GameObject BG3,BG4,BG5,BG6,BG7,BG8,BG9,BG2_0;
    GameObject poster1,poster2,poster3,poster4;//ポスター1~4
    GameObject doll1,door1;//サングラス人形と扉
    GameObject train1;//電車
    GameObject vehicle1;//運転席

    Vector3 playerPos;

    /// <summary>
    /// variety_min and variety_max bound the level draw; timer counts fixed steps between fade
    /// steps of the level 1 variant 0 tint.
    /// </summary>
    int variety_min,variety_max,timer;
    /// <summary>
    /// Green and blue channel of that tint; the decrement check keeps it at 1 or above.
    /// </summary>
    byte color_GB = 255;
    /// <summary>
    /// Distance the train moves per fixed step along its local x axis; the normal value is 0.1,
    /// several variants change it and ResetCondition restores it.
    /// </summary>
    float train_speed = 0.1f;
    /// <summary>
    /// Zeroed together with Movement.heigh in ResetCondition; the camera reads its own
    /// Movement.heigh, not this field.
    /// </summary>
    public float heigh;

    /// <summary>
    /// Indexed by Judge.exitNum, so it needs entries 0 through 9.
    /// </summary>
    public Sprite[] exitSprite;//switch用
    /// <summary>
    /// BgSprite[0] and [1] replace the sprites of BG2_0 and BG (6) once the streak reaches 9.
    /// </summary>
    public Sprite[] BgSprite;
    /// <summary>
    /// In train and each array below it, index 0 is the normal look that ResetCondition restores
    /// and higher indices are anomaly variants; for example door uses 1 to 6 and poster_2 uses 1 to
    /// 5.
    /// </summary>
    public Sprite[] train;
    public Sprite[] poster_1;
    public Sprite[] poster_2;
    public Sprite[] poster_3;
    public Sprite[] poster_4;
    public Sprite[] door;
    public Sprite[] doll;

    // Start is called before the first frame update
    void Start()
    {
        // カメラ
        camera_1 = GameObject.Find("Main Camera");
        // GameObject.Find matches the exact name and returns only active objects, so each of these
        // must exist and be active when the scene starts, or later calls on the field throw.
        player = GameObject.Find("Toko_Attack1_1");
        player_mirror = GameObject.Find("Toko_Attack1_1_mirror");
        Exit0 = GameObject.Find("Exit_0");
        Exit1 = GameObject.Find("Exit_1");
        BGs_2 = GameObject.Find("BGs_2");
        BG3 = GameObject.Find("BG (3)");
        BG4 = GameObject.Find("BG (4)");
        BG5 = GameObject.Find("BG (5)");
        BG6 = GameObject.Find("BG (6)");
        BG7 = GameObject.Find("BG (7)");
        BG8 = GameObject.Find("BG (8)");
        BG9 = GameObject.Find("BG (9)");
        BG2_0 = GameObject.Find("BG2_0");

        poster1 = GameObject.Find("Poster1_0");
        poster2 = GameObject.Find("Poster2_0");
        poster3 = GameObject.Find("add_6");
        poster4 = GameObject.Find("Poster3_0");

        doll1 = GameObject.Find("doll3_0");
        door1 = GameObject.Find("door2_0");

        train1 = GameObject.Find("train1_0");
        vehicle1 = GameObject.Find("train1_vehicle_0");

        // Deactivated only after it was found, because Find cannot see inactive objects; Level_2
        // variant 1 turns it back on.
        player_mirror.SetActive(false);
        
    }
    void Update()
    {
        // Cached each frame; FixedUpdate reads this copy for the doll check.
        playerPos = player.GetComponent<Transform>().position; 
        //エンターで脱出（新マップ）
        if (Input.GetKeyDown(KeyCode.Return) && Judge.exitNum == 9 && playerPos.x > 53 && playerPos.x < 58)
        {
            // Needs a full streak (exitNum 9) and the player strictly between x 53 and 58.
            SceneManager.LoadScene("ClearScene");
        }
        //普通のマップで一定条件下になるとマップ変更
        if (Judge.Change)
        {
            // Cleared first, so one raised flag causes exactly one map switch.
            Judge.Change = false;
            if (Judge.Abnormalities)
            {
                // Must run before the new level and variant are drawn, because it reads
                // abnormality_level and abnormality to know what to undo.
                ResetCondition();
            }
            // Random.Range with ints excludes the upper bound. Difficulty 0 draws level 1 or 2, 1
            // draws 1 to 4, 2 draws 1 to 6, and 3 always draws 7. Any other value leaves the
            // previous bounds in place.
            switch(Judge.Difficulty){
                case (0):
                    variety_min = 1; variety_max = 3;
                    break;
                case (1):
                    variety_min = 1; variety_max = 5;
                    break;
                case (2):
                    variety_min = 1; variety_max = 7;
                    break;
                case (3):
                    variety_min = 7; variety_max = 8;//Lv7限定
                    break;
            }
            //脱出できそうな時は確率UP
            if (Random.Range(0, 3) == 0 || Judge.exitNum == 9)
            {
                // Random.Range(0, 3) yields 0, 1 or 2, so a normal map comes up about one time in
                // three; with exitNum at 9 the map is always normal.
                Judge.Abnormalities = false;
            }
            else
            {
                Judge.Abnormalities = true;
                // Example: on difficulty 1 a draw of 3 calls Level_3, which then picks one of its
                // five variants.
                abnormality_level = Random.Range(variety_min,variety_max);
                switch(abnormality_level){
                    case 1:
                        Level_1();break;
                    case 2:
                        Level_2();break;
                    case 3:
                        Level_3();break;
                    case 4:
                        Level_4();break;
                    case 5:
                        Level_5();break;
                    case 6:
                        Level_6();break;
                    case 7:
                        Level_7();break;
                    // Reached only if the bounds give a value outside 1 to 7; Judge.Abnormalities
                    // is still true in that case.
                    default:
                        break;
                }
            }

        }

        // Debug key that logs whether an anomaly is active, with its level and variant.
        if(Input.GetKeyDown(KeyCode.F)){
            Debug.Log("異変："+Judge.Abnormalities+" , "+"レベル："+abnormality_level+" , "+"種類："+abnormality);
        }
    }
    
    /// <summary>
    /// Counts a correct answer when Judge.Back matches Judge.Abnormalities, for example Back true
    /// while an anomaly is present, and drops the streak to 0 on a mismatch. At 9 neither branch
    /// runs, so the streak stays at 9 and the finished look is applied again on each call.
    /// </summary>
    public void JudgeExit()
    {
        if(Judge.Abnormalities == Judge.Back && Judge.exitNum < 9){
            Judge.exitNum++;
        }else if(Judge.Abnormalities != Judge.Back && Judge.exitNum < 9){
            Judge.exitNum = 0;
        }
        //脱出スプライトの上下を変化するように変更
        Exit0.GetComponent<SpriteRenderer>().sprite = exitSprite[Judge.exitNum];
        Exit1.GetComponent<SpriteRenderer>().sprite = exitSprite[Judge.exitNum];

        //9回見続けたら新しいスプライトへ切り替える（背面・脱出スプライト）
        if(Judge.exitNum == 9){
            BG2_0.GetComponent<SpriteRenderer>().sprite = BgSprite[0];
            BG6.GetComponent<SpriteRenderer>().sprite = BgSprite[1];
            // Only the renderers are disabled; the objects and their transforms stay in place.
            poster1.GetComponent<SpriteRenderer>().enabled = false;
            poster2.GetComponent<SpriteRenderer>().enabled = false;
        }
    }
    /// <summary>
    /// Runs on the physics step. Every anomaly effect here needs Judge.Search of at least 2, so it
    /// stays dormant until then even after its variant was applied.
    /// </summary>
    void FixedUpdate()
    {
        //電車が動き出す(bonus)
        if(Judge.Search == 3 && !Judge.train_move){
            // Latched: nothing in this class clears it, so the train keeps moving even if Search
            // changes later; PoseDirector.ButtonDownQuit resets it.
            Judge.train_move = true;
        }
        if(Judge.train_move && train1.transform.position.x > -60){
            // Each step moves the train by -train_speed until x is no longer above -60, and a
            // negative speed moves it toward +x instead. Example: Level_1 variant 4 places it at x
            // 180 with speed 0.5, so it needs 480 steps to pass -60.
            train1.transform.Translate(-train_speed, 0, 0);
        }
        //背景色の変化
        if (Judge.Abnormalities && Judge.Search >= 2 && abnormality_level == 1 && abnormality == 0)
        {
            // timer goes 1, 2, 3 and resets at 3, so the tint darkens one step every third fixed
            // update.
            timer++;
            if(timer > 2){
                timer = 0;
                // Stops at 1. From 255 that is 254 decrements, or about 762 fixed steps, ending at
                // an almost pure red tint of (255, 1, 1).
                if(color_GB > 1){
                    color_GB--;
                }
                // Multiplies each sprite's colour, keeping red at 255 while green and blue fall;
                // ResetCondition sets them back to white.
                BG3.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                BG4.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                BG5.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                BG6.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                BG7.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                BG8.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                BG9.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                BG2_0.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                poster1.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                poster2.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                poster3.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                poster4.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                doll1.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);
                door1.GetComponent<SpriteRenderer>().color = new Color32(255,color_GB,color_GB,255);

            }
            
        }
        //ポスター回転
        if (Judge.Abnormalities && Judge.Search >= 2 && abnormality_level == 1 && abnormality == 2)
        {
            // Adds one degree about z per fixed step, and the rotation keeps growing until
            // ResetCondition restores the identity rotation.
            poster1.transform.Rotate(0f, 0f, 1f);
            poster2.transform.Rotate(0f, 0f, 1f);
            poster3.transform.Rotate(0f, 0f, 1f);
            poster4.transform.Rotate(0f, 0f, 1f);
            
        }
        //視点高さ変化
        if (Judge.Abnormalities && Judge.Search >= 2 && abnormality_level == 1 && abnormality == 3)
        {
            // A new random height between -0.5 and 0.5 on every step makes the camera jitter,
            // because Movement places the camera at this y.
            camera_1.GetComponent<Movement>().heigh = Random.Range(-0.5f, 0.5f);
        }
        //人形の動き
        if (Judge.Abnormalities && Judge.Search >= 2 && abnormality_level == 4 && abnormality == 1)
        {
            // Swaps the doll sprite when the player crosses x 79: doll[0] left of it, doll[1] at
            // or right of it. The sprite checks limit each swap to once per crossing.
            if (playerPos.x < 79 && doll1.GetComponent<SpriteRenderer>().sprite == doll[1])
            {
                doll1.GetComponent<SpriteRenderer>().sprite = doll[0];
            }
            else if (playerPos.x >= 79 && doll1.GetComponent<SpriteRenderer>().sprite == doll[0])
            {
                doll1.GetComponent<SpriteRenderer>().sprite = doll[1];
            }
        }
    }

    //異変の定義・処理関数

    void Level_1()//黒背景
    {
        // Variants 0 and 2 change nothing here, since FixedUpdate produces their effect over time.
        // Variant 3 clears Judge.Chase and relies on FixedUpdate to move the camera.
        abnormality = Random.Range(0, 5);
        switch (abnormality)
        {
            case 0:
                break;
            case 1://駅名板変化
                train1.GetComponent<SpriteRenderer>().sprite = train[1];
                break;
            case 2://ポスター回転
                break;
            case 3://視点の高さ変化
                Judge.Chase = false;
                break;
            case 4://電車からちらり
                // Moves the train to x 180, draws it above its normal sorting order of 1, doubles
                // its scale from 4 to 8 and raises its speed to 0.5 per step.
                train1.transform.position = new Vector3(180,0,0);
                train1.GetComponent<SpriteRenderer>().sortingOrder = 7;
                train1.transform.localScale = new Vector3(8,8,1);
                train_speed = 0.5f;
                break;
        }
    }
    void Level_2()//出口
    {
        // Seven variants, 0 to 6, each undone by the matching branch in ResetCondition.
        abnormality = Random.Range(0, 7);
        switch (abnormality)
        {
            case 0:
                poster1.GetComponent<SpriteRenderer>().sprite = poster_1[1];
                break;
            case 1://ミラー
                player_mirror.SetActive(true);
                break;
            case 2:
                poster2.GetComponent<SpriteRenderer>().sprite = poster_2[1];
                break;
            case 3:
                poster4.GetComponent<SpriteRenderer>().sprite = poster_4[1];
                break;
            case 4:
                door1.GetComponent<SpriteRenderer>().sprite = door[1];
                break;
            case 5:
                vehicle1.GetComponent<SpriteRenderer>().enabled = true;
                break;
            case 6:
                // Mirrors the train on x and shifts it 60 units along its local x; the negative
                // speed reverses the FixedUpdate step.
                train_speed = -0.1f;
                train1.GetComponent<Transform>().localScale = new Vector3(-4,4,1);
                train1.transform.Translate(-60,0,0);
                break;
        }
    }
    void Level_3()//落書き
    {
        abnormality = Random.Range(0, 5);
        switch (abnormality)
        {
            case 0:
                poster1.GetComponent<SpriteRenderer>().sprite = poster_1[2];
                break;
            case 1:
                poster2.GetComponent<SpriteRenderer>().sprite = poster_2[2];
                break;
            case 2://減速
                // Half the normal 0.1 speed; variant 3 raises it to 15 times normal.
                train_speed = 0.05f;
                break;
            case 3://高速
                train_speed = 1.5f;
                break;
            case 4:
                door1.GetComponent<SpriteRenderer>().sprite = door[2];
                break;
        }
    }
    void Level_4()//紫幕
    {
        // Variant 1 makes no immediate change; FixedUpdate handles the doll for level 4 variant 1.
        abnormality = Random.Range(0, 5);
        switch (abnormality)
        {
            case 0:
                door1.GetComponent<SpriteRenderer>().sprite = door[3];
                break;
            case 1:
                break;
            case 2:
                poster4.GetComponent<SpriteRenderer>().sprite = poster_4[2];
                break;
            case 3:
                poster3.GetComponent<SpriteRenderer>().sprite = poster_3[1];
                break;
            case 4:
                train1.GetComponent<SpriteRenderer>().sprite = train[2];
                break;
        }
    }
    void Level_5()//灰背景
    {
        abnormality = Random.Range(0, 5);
        switch (abnormality)
        {
            case 0:
                door1.GetComponent<SpriteRenderer>().sprite = door[4];
                break;
            case 1:
                door1.GetComponent<SpriteRenderer>().sprite = door[5];
                break;
            case 2:
                // Greys BG (4) and BG (5) to 200 of 255 per channel.
                BG4.GetComponent<SpriteRenderer>().color = new Color32(200,200,200,255);
                BG5.GetComponent<SpriteRenderer>().color = new Color32(200,200,200,255);
                break;
            case 3:
                poster2.GetComponent<SpriteRenderer>().sprite = poster_2[3];
                break;
            case 4:
                poster1.GetComponent<SpriteRenderer>().sprite = poster_1[3];
                break;
        }
    }
    void Level_6()//傾き
    {
        abnormality = Random.Range(0, 5);
        switch (abnormality)
        {
            case 0:
                poster2.GetComponent<SpriteRenderer>().sprite = poster_2[4];
                break;
            case 1:
                poster4.GetComponent<SpriteRenderer>().sprite = poster_4[3];
                break;
            case 2://大きさ変化
                // Shrinks only the y scale of each poster, from 0.50 to 0.48, or from 1 to 0.98
                // for poster3.
                poster1.GetComponent<Transform>().localScale = new Vector3(0.5f,0.48f,1f);
                poster2.GetComponent<Transform>().localScale = new Vector3(0.5f,0.48f,1f);
                poster3.GetComponent<Transform>().localScale = new Vector3(1f,0.98f,1f);
                poster4.GetComponent<Transform>().localScale = new Vector3(0.5f,0.48f,1f);
                break;
            case 3:
                train1.GetComponent<SpriteRenderer>().sprite = train[3];
                break;
            case 4:
                train1.GetComponent<SpriteRenderer>().sprite = train[4];
                break;
        }
    }
    void Level_7()//すべて
    {
        // Nine variants, 0 to 8, each a small change such as a near-white doll tint of 249 or a
        // slightly wider station.
        abnormality = Random.Range(0, 9);
        switch (abnormality)
        {
            case 0:
                doll1.GetComponent<SpriteRenderer>().color = new Color32(249,249,249,255);
                break;
            case 1:
                train1.GetComponent<SpriteRenderer>().sprite = train[5];
                break;
            case 2:
                poster2.GetComponent<SpriteRenderer>().sprite = poster_2[5];
                break;
            case 3:
                // Stretches the station 0.5% wider along x.
                BGs_2.GetComponent<Transform>().localScale = new Vector3(1.005f,1,1);
                break;
            case 4:
                // 0.09 instead of the normal 0.1.
                train_speed = 0.09f;
                break;
            case 5:
                poster4.GetComponent<SpriteRenderer>().sprite = poster_4[4];
                break;
            case 6:
                door1.GetComponent<SpriteRenderer>().sprite = door[6];
                break;
            case 7:
                train1.GetComponent<SpriteRenderer>().sprite = train[6];
                break;
            case 8:
                poster1.GetComponent<SpriteRenderer>().sprite = poster_1[4];
                break;
        }
    }

    /// <summary>
    /// Undoes the anomaly recorded in abnormality_level and abnormality by restoring each changed
    /// property, mostly to index 0 of the sprite arrays. It does not clear the two fields, so it
    /// must run once per switch, before the next draw overwrites them.
    /// </summary>
    void ResetCondition()
    {
        if (abnormality_level == 1)
        {
            switch (abnormality)
            {
                case 0:
                    // Resetting color_GB restarts the fade from full brightness if this variant is
                    // drawn again.
                    color_GB = 255;

                    BG3.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    BG4.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    BG5.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    BG6.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    BG7.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    BG8.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    BG9.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    BG2_0.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    poster1.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    poster2.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    poster3.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    poster4.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    doll1.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    door1.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    break;
                case 1:
                    train1.GetComponent<SpriteRenderer>().sprite = train[0];
                    break;
                case 2:
                    poster1.GetComponent<Transform>().rotation = Quaternion.identity;
                    poster2.GetComponent<Transform>().rotation = Quaternion.identity;
                    poster3.GetComponent<Transform>().rotation = Quaternion.identity;
                    poster4.GetComponent<Transform>().rotation = Quaternion.identity;
                    break;
                case 3:
                    // Restores camera following and zeroes the height on both this director and
                    // the camera's Movement.
                    Judge.Chase = true;
                    heigh = 0;
                    camera_1.GetComponent<Movement>().heigh = 0;
                    break;
                case 4:
                    // Back to sorting order 1, scale 4 and speed 0.1.
                    train1.GetComponent<SpriteRenderer>().sortingOrder = 1;
                    train1.transform.localScale = new Vector3(4.0f,4.0f,1);
                    train_speed = 0.1f;
                    break;
            }
        }
        else if (abnormality_level == 2)
        {
            switch (abnormality)
            {
                case 0:
                    poster1.GetComponent<SpriteRenderer>().sprite = poster_1[0];
                    break;
                case 1:
                    player_mirror.SetActive(false);
                    break;
                case 2:
                    poster2.GetComponent<SpriteRenderer>().sprite = poster_2[0];
                    break;
                case 3:
                    poster4.GetComponent<SpriteRenderer>().sprite = poster_4[0];
                    break;
                case 4:
                    door1.GetComponent<SpriteRenderer>().sprite = door[0];
                    break;
                case 5:
                    vehicle1.GetComponent<SpriteRenderer>().enabled = false;
                    break;
                case 6:
                    train_speed = 0.1f;
                    // Restores the unmirrored scale and the normal speed.
                    train1.GetComponent<Transform>().localScale = new Vector3(4,4,1);
                    break;
            }
        }
        else if (abnormality_level == 3)
        {
            switch (abnormality)
            {
                case 0:
                    poster1.GetComponent<SpriteRenderer>().sprite = poster_1[0];
                    break;
                case 1:
                    poster2.GetComponent<SpriteRenderer>().sprite = poster_2[0];
                    break;
                case 2:
                    train_speed = 0.1f;
                    break;
                case 3:
                    train_speed = 0.1f;
                    break;
                case 4:
                    door1.GetComponent<SpriteRenderer>().sprite = door[0];
                    break;
            }
        }
        else if (abnormality_level == 4)
        {
            switch (abnormality)
            {
                case 0:
                    door1.GetComponent<SpriteRenderer>().sprite = door[0];
                    break;
                case 1:
                    // FixedUpdate may have left the doll on either sprite, so it is set back to
                    // doll[0].
                    doll1.GetComponent<SpriteRenderer>().sprite =doll[0];
                    break;
                case 2:
                    poster4.GetComponent<SpriteRenderer>().sprite = poster_4[0];
                    break;
                case 3:
                    poster3.GetComponent<SpriteRenderer>().sprite = poster_3[0];
                    break;
                case 4:
                    train1.GetComponent<SpriteRenderer>().sprite = train[0];
                    break;
            }
        }
        else if (abnormality_level == 5)
        {
            switch (abnormality)
            {
                case 0:
                    door1.GetComponent<SpriteRenderer>().sprite = door[0];
                    break;
                case 1:
                    door1.GetComponent<SpriteRenderer>().sprite = door[0];
                    break;
                case 2:
                    // Sets BG (4) and BG (5) from 200 to 230 per channel.
                    BG4.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);
                    BG5.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);
                    break;
                case 3:
                    poster2.GetComponent<SpriteRenderer>().sprite = poster_2[0];
                    break;
                case 4:
                    poster1.GetComponent<SpriteRenderer>().sprite = poster_1[0];
                    break;
            }
        }
        // Levels 6 and 7 use separate if statements, but abnormality_level holds one value, so at
        // most one branch runs.
        if (abnormality_level == 6)
        {
            switch (abnormality)
            {
                case 0:
                    poster2.GetComponent<SpriteRenderer>().sprite = poster_2[0];
                    break;
                case 1:
                    poster4.GetComponent<SpriteRenderer>().sprite = poster_4[0];
                    break;
                case 2:
                    // Restores the y scale to 0.50, or to 1 for poster3.
                    poster1.GetComponent<Transform>().localScale = new Vector3(0.5f,0.50f,1f);
                    poster2.GetComponent<Transform>().localScale = new Vector3(0.5f,0.50f,1f);
                    poster3.GetComponent<Transform>().localScale = new Vector3(1f,1f,1f);
                    poster4.GetComponent<Transform>().localScale = new Vector3(0.5f,0.50f,1f);
                    break;
                case 3:
                    train1.GetComponent<SpriteRenderer>().sprite = train[0];
                    break;
                case 4:
                    train1.GetComponent<SpriteRenderer>().sprite = train[0];
                    break;
            }
        }
        if (abnormality_level == 7)
        {
            switch (abnormality)
            {
                case 0:
                    doll1.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
                    break;
                case 1:
                    train1.GetComponent<SpriteRenderer>().sprite = train[0];
                    break;
                case 2:
                    poster2.GetComponent<SpriteRenderer>().sprite = poster_2[0];
                    break;
                case 3:
                    // Returns the station to scale 1.
                    BGs_2.GetComponent<Transform>().localScale = new Vector3(1f,1,1);
                    break;
                case 4:
                    train_speed = 0.1f;
                    break;
                case 5:
                    poster4.GetComponent<SpriteRenderer>().sprite = poster_4[0];
                    break;
                case 6:
                    door1.GetComponent<SpriteRenderer>().sprite = door[0];
                    break;
                case 7:
                    train1.GetComponent<SpriteRenderer>().sprite = train[0];
                    break;
                case 8:
                    poster1.GetComponent<SpriteRenderer>().sprite = poster_1[0];
                    break;
            }
        }
    }
}
