/*
 * Static game state shared by the menu, game and pause code; static fields keep their values
 * across SceneManager.LoadScene until something resets them.
 */
using UnityEngine;

public static class Judge
{
    public static bool Abnormalities = false;//異変の有無
    public static bool Back = false;//引き返したかどうか

    public static int exitNum = 0;//扉を何回見たか
    public static int Search = 0;//電車まで向かったかどうか(0:未開始,1:向かい中,2:モニター探索可,3:電車可動)

    public static bool Change = false;//異変(脱出可能マップ)遷移の有無
    public static bool Chase = true;//　ループマップで求める情報がある場所にプレイヤーが置かれているかどうか

    public static int Difficulty = 0;//難易度
    public static bool train_move = false;//電車が動くかどうか
}
