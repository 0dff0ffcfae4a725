// Stand-in for the Unity player and the game's scene: builds what the scene holds, then plays its frames.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Frames run in a plain loop with one fixed deltaTime, whereas Unity's deltaTime changes every
/// frame.
/// </summary>
public static class Scene
{
    public static YouWon Load()
    {
        GameObject.scene.Clear();
        for (int i = 1; i <= 4; i++)
            new GameObject("cardplace" + i);
        var winScreen = new GameObject("WinScreen");
        winScreen.components.Add(new InputField());
        winScreen.SetActive(false);
        var game = new YouWon { WinScreen = winScreen };
        game.SendMessage("Start");
        return game;
    }

    public static void Main(string[] args)
    {
        var game = Load();
        Time.deltaTime = float.Parse(args[1]);
        for (int card = 0; !game.WinScreen.activeSelf; card++)
        {
            GameObject.Find("cardplace" + (card % 4 + 1)).transform.childCount++;
            game.SendMessage("Update");
        }
        game.WinScreen.GetComponentInChildren<InputField>().text = args[0];
        game.SendMessage("Menu");
    }
}
