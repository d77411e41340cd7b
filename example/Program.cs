// The example: plays the Unity engine's part. It loads MenuScene, then reads a line at a time: the KeyCode names of the
// keys held and a frame count (1 if none), runs those frames and prints what is on screen; or "click Continue" or
// "click Quit", the pause menu's buttons. It ends with its input.
using System;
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
        Console.WriteLine(PauseMenu.Press(words[1]) ? Screen.Text() : "no such button on screen: " + words[1]);
        continue;
    }
    KeyCode[] keys = new KeyCode[words.Length];
    int frames = 1, count = 0;
    bool understood = true;
    foreach (string word in words)
    {
        if (int.TryParse(word, out int number) && number > 0)
        {
            frames = number;
        }
        else if (!int.TryParse(word, out _) && Enum.TryParse(word, out KeyCode key))
        {
            keys[count++] = key;
        }
        else
        {
            Console.WriteLine("not a key or a frame count: " + word);
            understood = false;
        }
    }
    if (understood)
    {
        Engine.Run(frames, keys[..count]);
        Console.WriteLine(Screen.Text());
    }
}
