/*
 * Escape toggles a pause: it disables the player's WalkAnimation and the GameDirector component,
 * which stops their Update and FixedUpdate, and shows the PoseBG overlay. ButtonDownContinue
 * clears the pause. ButtonDownQuit resets the shared Judge fields and returns to the menu, leaving
 * exitNum for MenuDirector to zero when a game starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PoseDirector : MonoBehaviour
{
    GameObject player;
    GameObject gameDirector;
    GameObject poseBG;
    bool pose;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Toko_Attack1_1");
        gameDirector = GameObject.Find("GameDirector_0");
        poseBG = GameObject.Find("PoseBG");
        // Hidden only after Find, because Find cannot locate inactive objects.
        poseBG.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape)){
            pose = !pose;
            ButtonDownPose(pose);
        }
    }

    void ButtonDownPose(bool pose){
        player.GetComponent<WalkAnimation>().enabled = !pose;
        gameDirector.GetComponent<GameDirector>().enabled = !pose;
        poseBG.SetActive(pose);
    }

    public void ButtonDownContinue(){
        pose = false;
        player.GetComponent<WalkAnimation>().enabled = true;
        gameDirector.GetComponent<GameDirector>().enabled = true;
        poseBG.SetActive(false);
    }

    public void ButtonDownQuit(){
        Judge.Abnormalities = false;
        Judge.Back = false;
        Judge.Search = 0;
        Judge.Change = false;
        Judge.Chase = true;
        Judge.Difficulty = 0;
        Judge.train_move = false;
        SceneManager.LoadScene("MenuScene");
    }
}
