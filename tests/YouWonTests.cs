/*
 * Runs the game through Scene: one test sets card counts around 13 per place and watches the win
 * screen, the other plays three whole games and reads back the saved highscores.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class YouWonTests
{
    static YouWonTests() => File.Delete("playerprefs.txt");

    [Fact]
    public void WinsOnceEachPlaceHolds13Cards()
    {
        var game = Scene.Load();
        for (int i = 1; i <= 4; i++)
            GameObject.Find("cardplace" + i).transform.childCount = 13;
        GameObject.Find("cardplace4").transform.childCount--;
        game.SendMessage("Update");
        Assert.False(game.WinScreen.activeSelf);

        GameObject.Find("cardplace4").transform.childCount++;
        game.SendMessage("Update");
        Assert.True(game.WinScreen.activeSelf);
    }

    [Fact]
    public void MenuSavesHighscoresFastestFirstAndLoadsMenu()
    {
        Scene.Main(new[] { "Alice", "0.5" });
        Scene.Main(new[] { "", "0.25" });
        Scene.Main(new[] { "Bob", "2" });

        Assert.Equal("menu", Application.loadedLevelName);
        // Each expected time is 51 × deltaTime (0.25 gives 12.75, 0.5 gives 25.5, 2 gives 102),
        // sorted fastest first; the blank-named run appears as Pelaaja1 and the unused fourth slot
        // as an empty name with 0.
        Assert.Equal(new[] { "Pelaaja1 12.75", "Alice 25.5", "Bob 102", " 0" },
            Enumerable.Range(0, 4).Select(i => PlayerPrefs.GetString("scoreName" + i) + " " + PlayerPrefs.GetFloat("score" + i)));
    }
}
