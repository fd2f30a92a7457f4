/*
 * On start, spawns one level prefab chosen by the saved Global.LEVEL, from 0 for SCENE1 up to 9
 * for SCENE10. Any other value spawns nothing, and Update does no work.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class SceneManager : MonoBehaviour {

    public GameObject SCENE1;
    public GameObject SCENE2;
    public GameObject SCENE3;
    public GameObject SCENE4;
    public GameObject SCENE5;
    public GameObject SCENE6;
    public GameObject SCENE7;
    public GameObject SCENE8;
    public GameObject SCENE9;
    public GameObject SCENE10;

	// Use this for initialization
	void Start () {
        // Each check reads the value again from PlayerPrefs through the Global property.
        if (Global.LEVEL == 0)
        {
            Instantiate(SCENE1);
        }

        if (Global.LEVEL == 1)
        {
            Instantiate(SCENE2);
        }

        if (Global.LEVEL == 2)
        {
            Instantiate(SCENE3);
        }

        if (Global.LEVEL == 3)
        {
            Instantiate(SCENE4);
        }

        if (Global.LEVEL == 4)
        {
            Instantiate(SCENE5);
        }

        if (Global.LEVEL == 5)
        {
            Instantiate(SCENE6);
        }

        if (Global.LEVEL == 6)
        {
            Instantiate(SCENE7);
        }

        if (Global.LEVEL == 7)
        {
            Instantiate(SCENE8);
        }

        if (Global.LEVEL == 8)
        {
            Instantiate(SCENE9);
        }

        if (Global.LEVEL == 9)
        {
            Instantiate(SCENE10);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
