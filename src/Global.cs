/*
 * Holds the game's shared state as static members. Prize and IS_WIN live only in memory. Language,
 * gold, level and the ten decoration flags are read and written straight through PlayerPrefs under
 * their own keys, so they persist between runs. Menu, Store, SceneManager and Monster each read or
 * change some of it.
 */
using UnityEngine;
using GameAnalyticsSDK;


public static class Global 
{
	/// <summary>
	/// Monster sets this to 0 when the player loses; it is not saved.
	/// </summary>
	public static int Prize;
    public static bool IS_WIN = false;

    /// <summary>
    /// Menu and Store translate values 0 to 3; PlayerPrefs returns 0 for a missing key, so a first
    /// run uses 0.
    /// </summary>
    public static int LANGUAGE
    {
        get { return PlayerPrefs.GetInt("LANGUAGE"); }
        set { PlayerPrefs.SetInt("LANGUAGE", value); }
    }

    public static int GOLD
    {
        get { return PlayerPrefs.GetInt("GOLD"); }
        set { PlayerPrefs.SetInt("GOLD", value); }
    }

    /// <summary>
    /// Each decoration flag is an int where any value above 0 means owned. The setter writes only 1
    /// and ignores false, so a flag cannot be cleared through this property.
    /// </summary>
    public static bool VASES
    {
        get { if (PlayerPrefs.GetInt("VASES") > 0) { return true; } else { return false; } }
        set { if (value == true) { PlayerPrefs.SetInt("VASES", 1); } }
    }
    public static bool COVER
    {
        get { if (PlayerPrefs.GetInt("COVER") > 0) { return true; } else { return false; } }
        set { if (value == true) { PlayerPrefs.SetInt("COVER", 1); } }
    }
    public static bool DOOR
    {
        get { if (PlayerPrefs.GetInt("DOOR") > 0) { return true; } else { return false; } }
        set { if (value == true) { PlayerPrefs.SetInt("DOOR", 1); } }
    }
    public static bool RAILING
    {
        get { if (PlayerPrefs.GetInt("RAILING") > 0) { return true; } else { return false; } }
        set { if (value == true) { PlayerPrefs.SetInt("RAILING", 1); } }
    }
    public static bool PONY
    {
        get { if (PlayerPrefs.GetInt("PONY") > 0) { return true; } else { return false; } }
        set { if (value == true) { PlayerPrefs.SetInt("PONY", 1); } }
    }
    public static bool CAT
    {
        get { if (PlayerPrefs.GetInt("CAT") > 0) { return true; } else { return false; } }
        set { if (value == true) { PlayerPrefs.SetInt("CAT", 1); } }
    }
    public static bool FONTAIN
    {
        get { if (PlayerPrefs.GetInt("FONTAIN") > 0) { return true; } else { return false; } }
        set { if (value == true) { PlayerPrefs.SetInt("FONTAIN", 1); } }
    }
    public static bool CANDELS
    {
        get { if (PlayerPrefs.GetInt("CANDELS") > 0) { return true; } else { return false; } }
        set { if (value == true) { PlayerPrefs.SetInt("CANDELS", 1); } }
    }
    public static bool BUTTERFLY
    {
        get { if (PlayerPrefs.GetInt("BUTTERFLY") > 0) { return true; } else { return false; } }
        set { if (value == true) { PlayerPrefs.SetInt("BUTTERFLY", 1); } }
    }
    public static bool FISH
    {
        get { if (PlayerPrefs.GetInt("FISH") > 0) { return true; } else { return false; } }
        set { if (value == true) { PlayerPrefs.SetInt("FISH", 1); } }
    }

    /// <summary>
    /// SceneManager maps 0 to 9 to its ten scene prefabs; a missing key reads as 0.
    /// </summary>
    public static int LEVEL
    {
        get { return PlayerPrefs.GetInt("LEVEL"); }
        set { PlayerPrefs.SetInt("LEVEL", value); }
    }
}
