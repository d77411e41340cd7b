// The pause menu's two buttons, which sit on PoseBG and which the Unity scene wires to PoseDirector's methods.
using UnityEngine;

public static class PauseMenu
{
    // Presses the button, only while PoseBG shows; the click is handled in a frame of its own.
    public static bool Press(string button)
    {
        // GameObject.Find skips inactive objects, so a hidden menu gives null here.
        if (GameObject.Find("PoseBG") == null || button != "Continue" && button != "Quit")
        {
            return false;
        }
        PoseDirector director = GameObject.Find("PoseDirector").GetComponent<PoseDirector>();
        if (button == "Continue")
        {
            director.ButtonDownContinue();
        }
        else
        {
            director.ButtonDownQuit();
        }
        // A Quit scene load takes effect at the end of this frame.
        Engine.Run(1);
        return true;
    }
}
