/*
 * Moves a sprite character left or right with the arrow keys on each physics step, raises its
 * speed while Shift or Space is held, and cycles walk or run frames at a rate set by that speed.
 * Its x position wraps within 0 to 120, and crossing zones on that strip advances the static
 * Judge.Search stage, which past the outer zones calls GameDirector.JudgeExit.
 */
using UnityEngine;

public class WalkAnimation : MonoBehaviour {

    public Sprite[] walkSprite;
    public Sprite[] runSprite;
    public float speed;
    private int speed_s;
    private int num;
    private float size_;
    private Vector3 mirrorPos;
    private GameObject gameDirector;
    private GameObject train1;

    // Start is called before the first frame update
    void Start() {
        this.gameDirector = GameObject.Find("GameDirector_0");
        train1 = GameObject.Find("train1_0");
        size_ = this.gameObject.transform.localScale.x;
    }

    void FixedUpdate() {
        if (this.gameObject.name == "Toko_Attack1_1_mirror") {
            mirrorPos = GameObject.Find("Toko_Attack1_1").GetComponent<Transform>().transform.position;
            this.gameObject.transform.position = new Vector3(mirrorPos.x + 2f, this.transform.position.y, 0);
        }

        // Speed climbs by 0.01 per step to about 0.3 while held, otherwise falls back toward 0.1,
        // and an arrow press lifts it to at least 0.1.
        if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.Space)) {
            if (speed < 0.3f) {
                speed += 0.01f;
            }
        }
        else if (speed > 0.1f) {
            speed -= 0.01f;
        }

        if (Input.GetKey(KeyCode.LeftArrow)) {
            if (speed < 0.1f) {
                speed = 0.1f;
            }
            LButtonDown();
        }

        if (Input.GetKey(KeyCode.RightArrow)) {
            if (speed < 0.1f) {
                speed = 0.1f;
            }
            RButtonDown();
        }

        // Holding both arrows gives zero net movement, because both translations already ran with
        // the same speed.
        if (!Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow) ||
            Input.GetKey(KeyCode.LeftArrow) && Input.GetKey(KeyCode.RightArrow)) {
            speed = 0;
        }

        // A frame timer: at speed 0.1 it adds about 10 per step, so the frame advances roughly
        // every 10 steps, and at 0.3 roughly every 4.
        speed_s += (int)(100.0f * speed);

        if (speed_s >= 100) {
            speed_s = 0;

            num++;

            // Walk frames cycle through indexes 1 to 6 and run frames through 1 to 8, since index
            // 0 is the standing frame, so walkSprite needs 7 entries and runSprite 9.
            if (!Input.GetKey(KeyCode.LeftShift) && !Input.GetKey(KeyCode.Space)) {
                if (num > 6) {
                    num = 1;
                }
                this.gameObject.GetComponent<SpriteRenderer>().sprite = walkSprite[num];
            }
            else {
                if (num > 8) {
                    num = 1;
                }
                this.gameObject.GetComponent<SpriteRenderer>().sprite = runSprite[num];
            }
        }

        if (speed == 0) {
            num = 0;
            this.gameObject.GetComponent<SpriteRenderer>().sprite = walkSprite[0];
        }

        // A negative x scale mirrors the sprite to face left; size_ holds the starting scale.
        if (Input.GetKey(KeyCode.LeftArrow)) {
            this.gameObject.transform.localScale = new Vector3(-(size_), size_, 1);
        }
        else if (Input.GetKey(KeyCode.RightArrow)) {
            this.gameObject.transform.localScale = new Vector3(size_, size_, 1);
        }


        // Crossing either edge wraps the position by 120; once Search has started, it resets to 0
        // and the train returns to x 75.
        if (this.gameObject.transform.position.x > 120f) {
            this.gameObject.transform.Translate(-120f, 0, 0);
            if (Judge.Search >= 1) {
                Judge.Change = true;
                Judge.Search = 0;
                train1.transform.position = new Vector3(75f, 0, 0);
                Judge.train_move = false;
            }
        }
        if (this.gameObject.transform.position.x < 0f) {
            this.gameObject.transform.Translate(120f, 0, 0);
            if (Judge.Search >= 1) {
                Judge.Change = true;
                Judge.Search = 0;
                train1.transform.position = new Vector3(75f, 0, 0);
                Judge.train_move = false;
            }
        }


        // Search moves from 0 to 2 inside 28–94, then to 3 inside 40–50, but only while exitNum is
        // below 9.
        if (this.gameObject.transform.position.x > 28f && this.gameObject.transform.position.x < 94f && Judge.Search == 0 && Judge.exitNum < 9) //見取り範囲
            {
            Judge.Search = 2;
        }

        if (this.gameObject.transform.position.x > 40f && this.gameObject.transform.position.x < 50f && Judge.Search == 2 && Judge.exitNum < 9) // 背を向けた判定
            {
            Judge.Search = 3;
        }

        // Leaving past 15 or 105 from stage 2 or later sets Search to 1, and Back records which
        // side was used.
        if (Judge.Search >= 2 && this.gameObject.transform.position.x < 15f)  // 範囲外判定
            {
            Judge.Search = 1;
            Judge.Back = true;
            this.gameDirector.GetComponent<GameDirector>().JudgeExit();
        }
        if (Judge.Search >= 2 && this.gameObject.transform.position.x > 105f) // 範囲外判定
            {
            Judge.Search = 1;
            Judge.Back = false;
            this.gameDirector.GetComponent<GameDirector>().JudgeExit();
        }

    }

    public void LButtonDown() {
        this.gameObject.transform.Translate(-(speed), 0, 0);
    }

    public void RButtonDown() {
        this.gameObject.transform.Translate(speed, 0, 0);
    }
}
