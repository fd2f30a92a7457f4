/*
 * Drives the main menu. Start wraps six GUITextures in Button objects, sizes the labels from the
 * screen height, shows the saved gold, applies the saved language and shows or spawns each bought
 * decoration. Each frame Update polls the buttons: the four language buttons store a new
 * Global.LANGUAGE and re-run Translate, while play and decorate load the game and store scenes.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class Menu : MonoBehaviour {

    public GUITexture btnEng;
    public GUITexture btnRus;
    public GUITexture btnUkr;
    public GUITexture btnBlr;
    public GUITexture btnPlay;
    public GUITexture btnDecor;
    

    public GUIText txtTitle;
    public GUIText txtGold;
    public GUIText txtPlay;
    public GUIText txtStore;

    public SpriteRenderer vase1;
    public SpriteRenderer vase2;
    public SpriteRenderer cover;
    public SpriteRenderer door;
    public SpriteRenderer railing1;
    public SpriteRenderer railing2;
    public SpriteRenderer pony;
    public GameObject Cat;
    public SpriteRenderer fontain1;
    public SpriteRenderer fontain2;

    public GameObject candels;
    public GameObject butterfly;
    public GameObject fish;

    /// <summary>
    /// Built from the matching textures in Start; Update polls them every frame.
    /// </summary>
    private Button BTN_ENG;
    private Button BTN_RUS;
    private Button BTN_UKR;
    private Button BTN_BLR;

    private Button BTN_PLAY;
    private Button BTN_DECOR;

    // Use this for initialization
    void Start () {
        BTN_ENG = new Button(btnEng);
        BTN_RUS = new Button(btnRus);
        BTN_UKR = new Button(btnUkr);
        BTN_BLR = new Button(btnBlr);
        BTN_PLAY = new Button(btnPlay);
        BTN_DECOR = new Button(btnDecor);

        // Integer division of the screen height: on a 1080-pixel screen the title and gold get 54,
        // and the two button labels get 43.
        txtTitle.fontSize = Screen.height / 20;
        txtGold.fontSize = Screen.height / 20;
        txtGold.text = Global.GOLD.ToString();
        txtPlay.fontSize = Screen.height / 25;
        txtStore.fontSize = Screen.height / 25;


        // A LANGUAGE value outside 0 to 3 leaves the texts as set in the scene.
        Translate();


        // Sprites already in the scene are switched by their flag, and both branches set the state
        // explicitly.
        if(Global.VASES == true)
        {
            vase1.enabled = true;
            vase2.enabled = true;
        }
        else
        {
            vase1.enabled = false;
            vase2.enabled = false;
        }

        if (Global.COVER == true)
        {
            cover.enabled = true;
        }
        else
        {
            cover.enabled = false;
        }

        if (Global.DOOR == true)
        {
            door.enabled = true;
        }
        else
        {
            door.enabled = false;
        }

        if (Global.RAILING == true)
        {
            railing1.enabled = true;
            railing2.enabled = true;
        }
        else
        {
            railing1.enabled = false;
            railing2.enabled = false;
        }

        if (Global.PONY == true)
        {
            pony.enabled = true;
        }
        else
        {
            pony.enabled = false;
        }

        // The cat, butterflies and fish are cloned only when bought; there is no else branch.
        if (Global.CAT == true)
        {
            Instantiate(Cat);
        }

        if (Global.FONTAIN == true)
        {
            fontain1.enabled = true;
            fontain2.enabled = true;
        }
        else
        {
            fontain1.enabled = false;
            fontain2.enabled = false;
        }

        if(Global.CANDELS == true)
        {
            // The candles object is not toggled but moved: to the origin when bought, 400 units up
            // otherwise.
            candels.transform.position = Vector3.zero;
        }
        else
        {
            candels.transform.position = new Vector3(0, 400, 0);
        }

        if (Global.BUTTERFLY == true)
        {
            Instantiate(butterfly);
        }

        if (Global.FISH == true)
        {
            Instantiate(fish);
        }
    }

    

    // Update is called once per frame
    void Update () {

        if(BTN_ENG.isClicked())
        {
            Global.LANGUAGE = 0;
            Translate();
        }

        if (BTN_RUS.isClicked())
        {
            Global.LANGUAGE = 1;
            Translate();
        }

        if (BTN_UKR.isClicked())
        {
            Global.LANGUAGE = 2;
            Translate();
        }

        if (BTN_BLR.isClicked())
        {
            Global.LANGUAGE = 3;
            Translate();
        }

        if (BTN_PLAY.isClicked())
        {
            // Nothing needs saving first, since every setting is written to PlayerPrefs as soon as
            // it changes.
            Application.LoadLevel("game");
        }

        if (BTN_DECOR.isClicked())
        {
            Application.LoadLevel("store");
        }
    }

    /// <summary>
    /// Sets the title and both button labels for the stored language. Each case is its own if, so
    /// only the matching one writes text.
    /// </summary>
    private void Translate()
    {
        if(Global.LANGUAGE == 0)
        {
            txtTitle.text = "Little Princess Castle";
            txtPlay.text = "Go to Travel";
            txtStore.text = "Decorate The Castle";
        }

        if (Global.LANGUAGE == 1)
        {
            txtTitle.text = "Замок Маленькой Принцессы";
            txtPlay.text = "Путешествие";
            txtStore.text = "Украсить Замок";
        }

        if (Global.LANGUAGE == 2)
        {
            txtTitle.text = "Замок Маленької Принцеси";
            txtPlay.text = "Відправитися";
            txtStore.text = "Прикрасити Замок";
        }

        if (Global.LANGUAGE == 3)
        {
            txtTitle.text = "Замак Маленькай Прынцэсы";
            txtPlay.text = "Адправіцца";
            txtStore.text = "Упрыгожыць замак";
        }

    }
}
