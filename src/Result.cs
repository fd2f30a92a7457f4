/*
 * On loading, adds Global.Prize to Global.GOLD, raises Global.LEVEL by one on a win while it is
 * below 9, sizes the result text from the screen height and writes it in the chosen language; each
 * frame afterwards, a click on the menu button loads the menu scene.
 */
using UnityEngine;

public class Result : MonoBehaviour {

    public GUITexture btnMenu;

    public GUIText txtResult;

    private Button BTN_MENU;

    // Use this for initialization
    void Start () {
        BTN_MENU = new Button(btnMenu);

        // Credited win or lose, so a defeat still adds whatever Prize holds.
        Global.GOLD = Global.GOLD + Global.Prize;

        // Level 8 becomes 9, and 9 stays 9, so this never raises LEVEL past 9.
        if (Global.IS_WIN == true && Global.LEVEL < 9)
        {
            Global.LEVEL = Global.LEVEL + 1;
        }

        // A 480-pixel-high screen gives 24; integer division drops any remainder.
        txtResult.fontSize = Screen.height / 20;

        Translate();
    }

    // Update is called once per frame
    void Update () {

        if (BTN_MENU.isClicked())
        {
            Application.LoadLevel("menu");
        }
    }

    private void Translate()
    {
        // A LANGUAGE outside 0 to 3 leaves the text as it was.
        if (Global.LANGUAGE == 0)
        {
            if (Global.IS_WIN) { txtResult.text = "Victory! Prize: " + Global.Prize; }
            else { txtResult.text = "Defeat"; }
        }

        if (Global.LANGUAGE == 1)
        {
            if (Global.IS_WIN) { txtResult.text = "Победа! Награда: " + Global.Prize; }
            else { txtResult.text = "Поражение"; }
        }

        if (Global.LANGUAGE == 2)
        {
            if (Global.IS_WIN) { txtResult.text = "Перемога! Нагорода: " + Global.Prize; }
            else { txtResult.text = "Поразка"; }
        }

        if (Global.LANGUAGE == 3)
        {
            if (Global.IS_WIN) { txtResult.text = "Перамога! Узнагарода: " + Global.Prize; }
            else { txtResult.text = "Паражэнне"; }
        }
    }
}
