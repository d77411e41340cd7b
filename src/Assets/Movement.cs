/*
 * Places the camera on each physics step at the player's x, at height heigh (which GameDirector
 * writes) and at z -10. Holding Up or Down zooms the orthographic size between 3 and 5 by 0.005
 * per frame, about 400 frames end to end, and N resets it to 5.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    GameObject player;
    Vector3 playerPos;
    float view_ = 5f;
    public float heigh;

    void Start()
    {
        player = GameObject.Find("Toko_Attack1_1");
    }

    private void FixedUpdate()
    {
        //プレイヤーの移動によるカメラ追尾
        playerPos = player.GetComponent<Transform>().position; 
        gameObject.transform.position = new Vector3(playerPos.x , heigh, -10);
    }
    void Update()
    {
        //上下キーでカメラの視野角変更(3.0Fでプレイ画面は二倍近く拡大)
        if(Input.GetKey(KeyCode.UpArrow) && view_ > 3.0F){
            view_ -= 0.005f;
            gameObject.GetComponent<Camera>().orthographicSize = view_;
        }
        if(Input.GetKey(KeyCode.DownArrow) && view_ < 5.0F){
            view_ += 0.005f;
            gameObject.GetComponent<Camera>().orthographicSize = view_;
        }

        if(Input.GetKey(KeyCode.N)){
            view_ = 5f;
            gameObject.GetComponent<Camera>().orthographicSize = view_;
        }
    }
}
