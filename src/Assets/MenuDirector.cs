/*
 * Runs the difficulty menu. Arrow keys move a cursor among four choices, with 0 at the top and 3
 * at the bottom, and swap the description sprite. Return stores the choice in Judge.Difficulty,
 * zeroes the exit streak and loads GameScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuDirector : MonoBehaviour
{
    int select_difficulty;// Difficulty
    GameObject Select1;
    GameObject Detail1;

    public Sprite[] detailSprite;

    // Start is called before the first frame update
    void Start()
    {
        Select1 = GameObject.Find("Select");
        Detail1 = GameObject.Find("UI_Difficulty_1_0");
    }

    // Update is called once per frame
    void Update()
    {
        // Each step moves the cursor 1.5 units, so detailSprite needs entries 0 to 3, and the
        // cursor must start at choice 0.
        if (Input.GetKeyDown(KeyCode.UpArrow) && select_difficulty>0)
        {
            select_difficulty -= 1;
            Select1.transform.Translate(0, 1.5f, 0);
            Detail1.GetComponent<SpriteRenderer>().sprite = detailSprite[select_difficulty];
        }
        if (Input.GetKeyDown(KeyCode.DownArrow) && select_difficulty<3)
        {
            select_difficulty += 1;
            Select1.transform.Translate(0, -1.5f, 0);
            Detail1.GetComponent<SpriteRenderer>().sprite = detailSprite[select_difficulty];
        }

        if (Input.GetKeyDown(KeyCode.Return))
        {
            switch(select_difficulty){
                case 0:
                    Judge.Difficulty = 0; break;
                case 1:
                    Judge.Difficulty = 1; break;
                case 2:
                    Judge.Difficulty = 2; break;
                case 3:
                    Judge.Difficulty = 3; break;
            }
            
            Judge.exitNum = 0;
            SceneManager.LoadScene("GameScene");
        }
    }

}
