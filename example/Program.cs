// The example: plays the Unity engine's part. It loads MenuScene, then reads a line at a time: the KeyCode names of the
// keys held and a frame count (1 if none), runs those frames and prints what is on screen; or "click Continue" or
// "click Quit", the pause menu's buttons. It ends with its input.
using System;
using System.Collections.Generic;
using UnityEngine;

Scenes.Register();
Engine.LoadScene("MenuScene");
Console.WriteLine(Screen.Text());
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 2 && words[0] == "click")
    {
        // Press gives false when the menu is hidden or the word names neither button.
        Console.WriteLine(PauseMenu.Press(words[1]) ? Screen.Text() : "no such button on screen: " + words[1]);
        continue;
    }
    List<KeyCode> keys = new List<KeyCode>();
    int frames = 1;
    bool understood = true;
    foreach (string word in words)
    {
        // The last number wins; a count of zero or less, or any other word, rejects the whole
        // line.
        if (int.TryParse(word, out int number))
        {
            frames = number;
            understood &= number > 0;
        }
        else if (Enum.TryParse(word, out KeyCode key))
        {
            keys.Add(key);
        }
        else
        {
            understood = false;
        }
    }
    if (understood)
    {
        Engine.Run(frames, keys.ToArray());
        Console.WriteLine(Screen.Text());
    }
    else
    {
        Console.WriteLine("not key names and a frame count: " + line);
    }
}
