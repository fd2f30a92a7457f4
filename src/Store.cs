/*
 * Runs the decoration shop. Ten cells each sell one decoration at a fixed price; ownership is
 * stored as a Global flag and paid for from Global.GOLD. Start fills the name and price labels
 * through Translate, wraps every texture in a Button and scales the fonts to the screen. Each
 * frame, a clicked cell buys its item when there is enough gold and the item is not yet owned. A
 * purchase writes the flag, takes the gold and refreshes the labels and the gold display. The back
 * button returns to the menu scene.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class Store : MonoBehaviour {

    /// <summary>
    /// Cells follow the list order: cell1 sells vases for 100 and cell10 sells fish for 10 000.
    /// Start wraps them into BTN1 to BTN10.
    /// </summary>
    public GUITexture cell1;
    public GUITexture cell2;
    public GUITexture cell3;
    public GUITexture cell4;
    public GUITexture cell5;
    public GUITexture cell6;
    public GUITexture cell7;
    public GUITexture cell8;
    public GUITexture cell9;
    public GUITexture cell10;

    /// <summary>
    /// nameN and costN belong to cellN. Translate fills both, and only costN changes after a
    /// purchase.
    /// </summary>
    public GUIText name1;
    public GUIText name2;
    public GUIText name3;
    public GUIText name4;
    public GUIText name5;
    public GUIText name6;
    public GUIText name7;
    public GUIText name8;
    public GUIText name9;
    public GUIText name10;
    public GUIText cost1;
    public GUIText cost2;
    public GUIText cost3;
    public GUIText cost4;
    public GUIText cost5;
    public GUIText cost6;
    public GUIText cost7;
    public GUIText cost8;
    public GUIText cost9;
    public GUIText cost10;

    public GUITexture btnBack;

    /// <summary>
    /// Set in Start and again after each purchase.
    /// </summary>
    public GUIText txtGold;

    /// <summary>
    /// Built from the matching cell texture in Start; Update polls them every frame.
    /// </summary>
    private Button BTN1;
    private Button BTN2;
    private Button BTN3;
    private Button BTN4;
    private Button BTN5;
    private Button BTN6;
    private Button BTN7;
    private Button BTN8;
    private Button BTN9;
    private Button BTN10;

    private Button BTN_BACK;

	// Use this for initialization
	void Start () {
        // Translate touches only text labels, so it can run before the Buttons exist.
        Translate();

        BTN1 = new Button(cell1);
        BTN2 = new Button(cell2);
        BTN3 = new Button(cell3);
        BTN4 = new Button(cell4);
        BTN5 = new Button(cell5);
        BTN6 = new Button(cell6);
        BTN7 = new Button(cell7);
        BTN8 = new Button(cell8);
        BTN9 = new Button(cell9);
        BTN10 = new Button(cell10);

        BTN_BACK = new Button(btnBack);

        // Gold is drawn larger than the rest: on a 1080-pixel screen it gets 72, and each name and
        // cost gets 54.
        txtGold.fontSize = Screen.height / 15;
        txtGold.text = Global.GOLD.ToString();
        name1.fontSize = Screen.height / 20;
        name2.fontSize = Screen.height / 20;
        name3.fontSize = Screen.height / 20;
        name4.fontSize = Screen.height / 20;
        name5.fontSize = Screen.height / 20;
        name6.fontSize = Screen.height / 20;
        name7.fontSize = Screen.height / 20;
        name8.fontSize = Screen.height / 20;
        name9.fontSize = Screen.height / 20;
        name10.fontSize = Screen.height / 20;
        cost1.fontSize = Screen.height / 20;
        cost2.fontSize = Screen.height / 20;
        cost3.fontSize = Screen.height / 20;
        cost4.fontSize = Screen.height / 20;
        cost5.fontSize = Screen.height / 20;
        cost6.fontSize = Screen.height / 20;
        cost7.fontSize = Screen.height / 20;
        cost8.fontSize = Screen.height / 20;
        cost9.fontSize = Screen.height / 20;
        cost10.fontSize = Screen.height / 20;
    }
	
	// Update is called once per frame
	void Update () {

        // A purchase needs a click, enough gold and the item not yet owned. For example, with 250
        // gold, cell2 buys the cover and leaves 50; a second click then fails the owned check.
        if (BTN1.isClicked() && (Global.GOLD >= 100) && Global.VASES == false)
        {
            // The flag is set before UpdMoney so that Translate sees the item as owned and shows
            // the bought text.
            Global.VASES = true;
            Global.GOLD = Global.GOLD - 100;
            // Refreshes the cost labels; the gold label is then set from the already reduced
            // Global.GOLD.
            UpdMoney();
            txtGold.text = Global.GOLD.ToString();
        }
        // Each price appears here as a number and as text in all four Translate branches, so a
        // price change must be made in both places.
        if (BTN2.isClicked() && (Global.GOLD >= 200) && Global.COVER == false)
        {
            Global.COVER = true;
            Global.GOLD = Global.GOLD - 200;
            UpdMoney();
            txtGold.text = Global.GOLD.ToString();
        }
        if (BTN3.isClicked() && (Global.GOLD >= 500) && Global.DOOR == false)
        {
            Global.DOOR = true;
            Global.GOLD = Global.GOLD - 500;
            UpdMoney();
            txtGold.text = Global.GOLD.ToString();
        }
        // Railings cost 300, less than the door at 500, so cell order is not price order.
        if (BTN4.isClicked() && (Global.GOLD >= 300) && Global.RAILING == false)
        {
            Global.RAILING = true;
            Global.GOLD = Global.GOLD - 300;
            UpdMoney();
            txtGold.text = Global.GOLD.ToString();
        }
        if (BTN5.isClicked() && (Global.GOLD >= 1000) && Global.PONY == false)
        {
            Global.PONY = true;
            Global.GOLD = Global.GOLD - 1000;
            UpdMoney();
            txtGold.text = Global.GOLD.ToString();
        }
        // Every branch is a separate if, so several purchases can go through in the same frame if
        // several buttons report a click.
        if (BTN6.isClicked() && (Global.GOLD >= 1200) && Global.CAT == false)
        {
            Global.CAT = true;
            Global.GOLD = Global.GOLD - 1200;
            UpdMoney();
            txtGold.text = Global.GOLD.ToString();
        }
        if (BTN7.isClicked() && (Global.GOLD >= 1500) && Global.FONTAIN == false)
        {
            Global.FONTAIN = true;
            Global.GOLD = Global.GOLD - 1500;
            UpdMoney();
            txtGold.text = Global.GOLD.ToString();
        }
        if (BTN8.isClicked() && (Global.GOLD >= 2000) && Global.CANDELS == false)
        {
            Global.CANDELS = true;
            Global.GOLD = Global.GOLD - 2000;
            UpdMoney();
            txtGold.text = Global.GOLD.ToString();
        }
        if (BTN9.isClicked() && (Global.GOLD >= 5000) && Global.BUTTERFLY == false)
        {
            Global.BUTTERFLY = true;
            Global.GOLD = Global.GOLD - 5000;
            UpdMoney();
            txtGold.text = Global.GOLD.ToString();
        }
        // Gold exactly equal to the price is enough, since the check is >=; buying fish with 10
        // 000 leaves 0.
        if (BTN10.isClicked() && (Global.GOLD >= 10000) && Global.FISH == false)
        {
            Global.FISH = true;
            Global.GOLD = Global.GOLD - 10000;
            UpdMoney();
            txtGold.text = Global.GOLD.ToString();
        }

        // All purchases are already in PlayerPrefs, so leaving needs no extra saving.
        if (BTN_BACK.isClicked())
        {
            Application.LoadLevel("menu");
        }
    }

    /// <summary>
    /// Writes all ten names and, from each flag, either the bought text or the price. It picks one
    /// of four languages by Global.LANGUAGE and leaves the labels unchanged for any other value.
    /// </summary>
    private void Translate()
    {
        if(Global.LANGUAGE == 0)
        {
            //eng
            name1.text = "Vases";
            name2.text = "Capter";
            name3.text = "Door";
            name4.text = "Railings";
            name5.text = "Pony Picture";
            name6.text = "Cat";
            name7.text = "Fountain";
            name8.text = "Chandelier";
            name9.text = "Butterflies";
            name10.text = "Fish";

            if (Global.VASES) { cost1.text = "Bought"; }
            else { cost1.text = "Cost: 100"; }

            if (Global.COVER) { cost2.text = "Bought"; }
            else { cost2.text = "Cost: 200"; }

            if (Global.DOOR) { cost3.text = "Bought"; }
            else { cost3.text = "Cost: 500"; }

            if (Global.RAILING) { cost4.text = "Bought"; }
            else { cost4.text = "Cost: 300"; }

            // Displayed prices put a space between thousands, as in 1 000, while Update compares
            // plain numbers.
            if (Global.PONY) { cost5.text = "Bought"; }
            else { cost5.text = "Cost: 1 000"; }

            if (Global.CAT) { cost6.text = "Bought"; }
            else { cost6.text = "Cost: 1 200"; }

            if (Global.FONTAIN) { cost7.text = "Bought"; }
            else { cost7.text = "Cost: 1 500"; }

            if (Global.CANDELS) { cost8.text = "Bought"; }
            else { cost8.text = "Cost: 2 000"; }

            if (Global.BUTTERFLY) { cost9.text = "Bought"; }
            else { cost9.text = "Cost: 5 000"; }

            if (Global.FISH) { cost10.text = "Bought"; }
            else { cost10.text = "Cost: 10 000"; }
        }

        if (Global.LANGUAGE == 1)
        {
            //rus
            name1.text = "Вазы";
            name2.text = "Дорожка";
            name3.text = "Двери";
            name4.text = "Перила";
            name5.text = "Картина Пони";
            name6.text = "Кот";
            name7.text = "Фонтан";
            name8.text = "Канделябр";
            name9.text = "Бабочки";
            name10.text = "Рыбка";

            // The Russian and Ukrainian branches share the same bought text; only the price prefix
            // differs.
            if (Global.VASES) { cost1.text = "Куплено"; }
            else { cost1.text = "Цена: 100"; }

            if (Global.COVER) { cost2.text = "Куплено"; }
            else { cost2.text = "Цена: 200"; }

            if (Global.DOOR) { cost3.text = "Куплено"; }
            else { cost3.text = "Цена: 500"; }

            if (Global.RAILING) { cost4.text = "Куплено"; }
            else { cost4.text = "Цена: 300"; }

            if (Global.PONY) { cost5.text = "Куплено"; }
            else { cost5.text = "Цена: 1 000"; }

            if (Global.CAT) { cost6.text = "Куплено"; }
            else { cost6.text = "Цена: 1 200"; }

            if (Global.FONTAIN) { cost7.text = "Куплено"; }
            else { cost7.text = "Цена: 1 500"; }

            if (Global.CANDELS) { cost8.text = "Куплено"; }
            else { cost8.text = "Цена: 2 000"; }

            if (Global.BUTTERFLY) { cost9.text = "Куплено"; }
            else { cost9.text = "Цена: 5 000"; }

            if (Global.FISH) { cost10.text = "Куплено"; }
            else { cost10.text = "Цена: 10 000"; }
        }

        if (Global.LANGUAGE == 2)
        {
            //ukr
            name1.text = "Вази";
            name2.text = "Килим";
            name3.text = "Двері";
            name4.text = "Перила";
            name5.text = "Картина Понi";
            name6.text = "Кiт";
            name7.text = "Фонтан";
            name8.text = "Канделябр";
            name9.text = "Метелики";
            name10.text = "Рiбка";

            if (Global.VASES) { cost1.text = "Куплено"; }
            else { cost1.text = "Цiна: 100"; }

            if (Global.COVER) { cost2.text = "Куплено"; }
            else { cost2.text = "Цiна: 200"; }

            if (Global.DOOR) { cost3.text = "Куплено"; }
            else { cost3.text = "Цiна: 500"; }

            if (Global.RAILING) { cost4.text = "Куплено"; }
            else { cost4.text = "Цiна: 300"; }

            if (Global.PONY) { cost5.text = "Куплено"; }
            else { cost5.text = "Цiна: 1 000"; }

            if (Global.CAT) { cost6.text = "Куплено"; }
            else { cost6.text = "Цiна: 1 200"; }

            if (Global.FONTAIN) { cost7.text = "Куплено"; }
            else { cost7.text = "Цiна: 1 500"; }

            if (Global.CANDELS) { cost8.text = "Куплено"; }
            else { cost8.text = "Цiна: 2 000"; }

            if (Global.BUTTERFLY) { cost9.text = "Куплено"; }
            else { cost9.text = "Цiна: 5 000"; }

            if (Global.FISH) { cost10.text = "Куплено"; }
            else { cost10.text = "Цiна: 10 000"; }
        }

        if (Global.LANGUAGE == 3)
        {
            //blr
            name1.text = "Вазы";
            name2.text = "Кiлiм";
            name3.text = "Дзверы";
            name4.text = "Парэнчы";
            name5.text = "Карціна Поні";
            name6.text = "Кот";
            name7.text = "Фантан";
            name8.text = "Кандэлябр";
            name9.text = "Матылі";
            name10.text = "Рыбка";

            // The Belarusian branch uses its own word for bought.
            if (Global.VASES) { cost1.text = "Набыта"; }
            else { cost1.text = "Цана: 100"; }

            if (Global.COVER) { cost2.text = "Набыта"; }
            else { cost2.text = "Цана: 200"; }

            if (Global.DOOR) { cost3.text = "Набыта"; }
            else { cost3.text = "Цана: 500"; }

            if (Global.RAILING) { cost4.text = "Набыта"; }
            else { cost4.text = "Цана: 300"; }

            if (Global.PONY) { cost5.text = "Набыта"; }
            else { cost5.text = "Цана: 1 000"; }

            if (Global.CAT) { cost6.text = "Набыта"; }
            else { cost6.text = "Цана: 1 200"; }

            if (Global.FONTAIN) { cost7.text = "Набыта"; }
            else { cost7.text = "Цана: 1 500"; }

            if (Global.CANDELS) { cost8.text = "Набыта"; }
            else { cost8.text = "Цана: 2 000"; }

            if (Global.BUTTERFLY) { cost9.text = "Набыта"; }
            else { cost9.text = "Цана: 5 000"; }

            if (Global.FISH) { cost10.text = "Набыта"; }
            else { cost10.text = "Цана: 10 000"; }
        }

    }

    /// <summary>
    /// Re-runs Translate only, so the new item's cost label switches to bought; the caller updates
    /// the gold text separately.
    /// </summary>
    private void UpdMoney()
    {
        Translate();
    }
}
