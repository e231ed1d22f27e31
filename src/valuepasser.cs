using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the player's progress and settings for every scene. The first copy is kept across scene
/// loads and loads the saved values; a later copy destroys itself. currentScore and reviveGame
/// live for the run only.
/// </summary>
public class valuepasser : MonoBehaviour
{
    public static valuepasser instance;

    public int heartvalue;
    public List<int> itemselected = new List<int>();
    public bool music;
    public bool sound;
    public bool vib;
    public int colortoggleint;
    public string itemname;
    public int spriteselected;
    public int adint;
    public bool reviveGame;
    public int currentScore;
    public int HighScore;
    public int heartrequirednumb = 3;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
            Load();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    // First run: no hearts, nothing owned, all settings on, colour 0 and the free item button0.
    void Load()
    {
        heartvalue = PlayerPrefs.GetInt("heartvalue", 0);
        itemselected = new List<int>();
        foreach (string item in PlayerPrefs.GetString("itemselected", "").Split(','))
        {
            if (item != "")
            {
                itemselected.Add(int.Parse(item));
            }
        }
        music = PlayerPrefs.GetInt("music", 1) == 1;
        sound = PlayerPrefs.GetInt("sound", 1) == 1;
        vib = PlayerPrefs.GetInt("vib", 1) == 1;
        colortoggleint = PlayerPrefs.GetInt("colortoggleint", 0);
        itemname = PlayerPrefs.GetString("itemname", "button0");
        spriteselected = PlayerPrefs.GetInt("spriteselected", 0);
        adint = PlayerPrefs.GetInt("adint", 0);
        HighScore = PlayerPrefs.GetInt("HighScore", 0);
    }

    public void Save()
    {
        PlayerPrefs.SetInt("heartvalue", heartvalue);
        PlayerPrefs.SetString("itemselected", string.Join(",", itemselected));
        PlayerPrefs.SetInt("music", music ? 1 : 0);
        PlayerPrefs.SetInt("sound", sound ? 1 : 0);
        PlayerPrefs.SetInt("vib", vib ? 1 : 0);
        PlayerPrefs.SetInt("colortoggleint", colortoggleint);
        PlayerPrefs.SetString("itemname", itemname);
        PlayerPrefs.SetInt("spriteselected", spriteselected);
        PlayerPrefs.SetInt("adint", adint);
        PlayerPrefs.SetInt("HighScore", HighScore);
        PlayerPrefs.Save();
    }
}
