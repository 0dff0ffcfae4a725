/*
 * Runs the solitaire win check and the fastest-time high score table. Each frame, Update adds to
 * the elapsed timer until all four card places hold 13 cards, then starts GameOver, which shows
 * the win screen. Menu then saves the time under the entered name and loads the menu scene. Scores
 * live in PlayerPrefs under "score"+i and "scoreName"+i, and LoadHighscores reads them in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class YouWon : MonoBehaviour
{
    public GameObject WinScreen;
    private int winnings;
    public List<float> highscores = new List<float>();
    public List<string> highscoresNames = new List<string>();
    private float timer;
    private bool gameWon;


    /// <summary>
    /// Number of PlayerPrefs slots that are read and written.
    /// </summary>
    private int maxHighscores = 10;

    GameObject cHolder1, cHolder2, cHolder3, cHolder4;

    // Use this for initialization
    void Start()
    {
        cHolder1 = GameObject.Find("cardplace1");
        cHolder2 = GameObject.Find("cardplace2");
        cHolder3 = GameObject.Find("cardplace3");
        cHolder4 = GameObject.Find("cardplace4");

        LoadHighscores();
    }

    // Update is called once per frame
    void Update()
    {
        // Setting gameWon in GameOver stops this from starting the coroutine again on later
        // frames.
        if (cHolder1.transform.childCount == 13 && cHolder2.transform.childCount == 13 && cHolder3.transform.childCount == 13 && cHolder4.transform.childCount == 13 && !gameWon)
        {
            StartCoroutine(GameOver());
        }
        if (!gameWon)
        {
            timer += Time.deltaTime;
        }
    }
    IEnumerator GameOver()
    {
        gameWon = true;
        winnings++;
        yield return new WaitForSeconds(0.05f);
        WinScreen.SetActive(true);
    }

    void Menu()
    {
        SaveHighscore();
        Application.LoadLevel("menu");
    }

    void SaveHighscore()
    {
        string name = WinScreen.GetComponentInChildren<InputField>().text;
        if (name.Length < 1)
            name = "Pelaaja1";
        // A zero in slot 0 means nothing has been saved yet, because a missing key reads as 0.
        if (highscores[0] == 0)
        {
            PlayerPrefs.SetFloat("score0", timer);
            PlayerPrefs.SetString("scoreName0", name);
            PlayerPrefs.Save();
            return;
        }
        // Lower times rank higher. The new time goes to the first slot it beats, or the first
        // empty (zero) slot; for example, 15 against [10, 20, …] lands at index 1.
        int indexOfPlacement = highscores.Count;
        for (int i = 0; i < highscores.Count; i++)
        {
            if (timer < highscores[i]|| highscores[i] == 0)
            {
                indexOfPlacement = i;
                break;
            }
        }
        List<float> temp = new List<float>(highscores);
        List<string> tempStr = new List<string>(highscoresNames);
        temp.RemoveRange(0, indexOfPlacement);
        tempStr.RemoveRange(0, indexOfPlacement);
        highscores.Insert(indexOfPlacement, timer);
        highscoresNames.Insert(indexOfPlacement, name);
        highscores.InsertRange(indexOfPlacement + 1, temp);
        highscoresNames.InsertRange(indexOfPlacement + 1, tempStr);
        // Only the first maxHighscores entries are written, so a time slower than all ten saved
        // scores is not stored.
        for (int i = 0; i < maxHighscores; i++)
        {
            PlayerPrefs.SetFloat("score" + i, highscores[i]);
            PlayerPrefs.SetString("scoreName" + i, highscoresNames[i]);
        }
        PlayerPrefs.Save();
    }

    void LoadHighscores()
    {
        for (int i = 0; i < maxHighscores; i++)
        {
            // Missing keys give 0 and an empty name, which the code treats as empty slots.
            highscores.Add(PlayerPrefs.GetFloat("score" + i));
            highscoresNames.Add(PlayerPrefs.GetString("scoreName" + i));
        }
    }
}
