// The host's part of the scenes: each built in code in its plainest form, no art, every public
// field that a script reads wired. GUITextures are rectangles in screen fractions.
using UnityEngine;

/// <summary>
/// Register fills Engine.scenes with one builder per name; Engine.Load runs the builder and then
/// wakes and starts whatever it left in the scene, so every field a script reads must be set before
/// the builder returns.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.scenes["menu"] = () =>
        {
            var menu = new GameObject("Menu").AddComponent<Menu>();
            string[] languages = { "btnEng", "btnRus", "btnUkr", "btnBlr" };
            // Four square language buttons in a row along the top at x 0.1, 0.2, 0.3 and 0.4, so
            // btnRus is clicked at (160, 432) on an 800 by 480 screen.
            for (int i = 0; i < 4; i++) Wire<GUITexture>(menu, languages[i], 0.1f + 0.1f * i, 0.9f, 0.08f, 0.08f);
            Wire<GUITexture>(menu, "btnPlay", 0.5f, 0.3f, 0.3f, 0.1f);
            Wire<GUITexture>(menu, "btnDecor", 0.5f, 0.15f, 0.3f, 0.1f);
            Wire<GUIText>(menu, "txtTitle", 0.5f, 0.7f);
            Wire<GUIText>(menu, "txtGold", 0.9f, 0.9f);
            Wire<GUIText>(menu, "txtPlay", 0.5f, 0.3f);
            Wire<GUIText>(menu, "txtStore", 0.5f, 0.15f);
            string[] decorations = { "vase1", "vase2", "cover", "door", "railing1", "railing2", "pony", "fontain1", "fontain2" };
            // The decorations sit in one row from x -4 to 4 at y 1, keeping the default scale of
            // 1.
            for (int i = 0; i < decorations.Length; i++) Wire<SpriteRenderer>(menu, decorations[i], i - 4, 1);
            // candels is a plain object, not a component, so it is assigned directly instead of
            // through Wire.
            menu.candels = new GameObject("candels");
            // The prefabs leave the scene at once, so a search by name finds only the clones that
            // Menu instantiates.
            menu.Cat = Engine.Prefab(new GameObject("Cat"));
            menu.butterfly = Engine.Prefab(new GameObject("Butterfly"));
            menu.fish = Engine.Prefab(new GameObject("Fish"));
        };

        Engine.scenes["store"] = () =>
        {
            var store = new GameObject("Store").AddComponent<Store>();
            for (int i = 0; i < 10; i++)
            {
                // Two rows of five: i % 5 picks the column and i < 5 the row, so cell7 (i = 6)
                // lands at x 0.3, y 0.3, with its name 0.05 above and its cost 0.05 below.
                float x = 0.1f + 0.2f * (i % 5), y = i < 5 ? 0.6f : 0.3f;
                Wire<GUITexture>(store, "cell" + (i + 1), x, y, 0.18f, 0.25f);
                Wire<GUIText>(store, "name" + (i + 1), x, y + 0.05f);
                Wire<GUIText>(store, "cost" + (i + 1), x, y - 0.05f);
            }
            Wire<GUITexture>(store, "btnBack", 0.1f, 0.9f, 0.15f, 0.1f);
            Wire<GUIText>(store, "txtGold", 0.9f, 0.9f);
        };

        Engine.scenes["game"] = () =>
        {
            var nika = new GameObject("Nika");
            nika.AddComponent<Rigidbody2D>();
            nika.AddComponent<Animator>();
            var control = nika.AddComponent<Control>();
            Child("NikaBootPivot", nika, 0, 0);
            // The object itself goes into BODY; Camera and Castle get no parent, so they don't
            // move with Nika, and Castle starts 30 units to her right.
            control.BODY = nika;
            control.CAM = Child("Camera", null, 0, 2).transform;
            control.Castle = Child("Castle", null, 30, 0).transform;
            Wire<GUIText>(control, "txtPOINTS", 0.1f, 0.9f);
            var levels = new GameObject("SceneManager").AddComponent<SceneManager>();
            for (int i = 1; i <= 10; i++)
            {
                // Every level is built at the origin, with the gem at x 3, the monster at 10 and
                // the lift at 18 relative to it.
                var level = new GameObject("Level" + i);
                Child("Gem", level, 3, 0).AddComponent<Collect>();
                var monster = Child("Monster", level, 10, 0);
                monster.AddComponent<Rigidbody2D>();
                // SelfBody holds the Animator and Monster's field points at it, so Instantiate
                // repoints each clone's field to that clone's own SelfBody.
                var self = Child("SelfBody", monster, 0, 0);
                self.AddComponent<Animator>();
                monster.AddComponent<Monster>().SelfBody = self;
                Child("Lift", level, 18, 0).AddComponent<Lift>();
                // The levels go into SCENE1 to SCENE10 by reflection and leave the scene as
                // prefabs; a name missing from SceneManager makes GetField return null and
                // SetValue throw.
                typeof(SceneManager).GetField("SCENE" + i).SetValue(levels, Engine.Prefab(level));
            }
        };

        Engine.scenes["result"] = () =>
        {
            var result = new GameObject("Result").AddComponent<Result>();
            Wire<GUITexture>(result, "btnMenu", 0.5f, 0.2f, 0.3f, 0.1f);
            Wire<GUIText>(result, "txtResult", 0.5f, 0.6f);
        };
    }

    /// <summary>
    /// With a null parent the object stays at the top level, where localPosition is also its
    /// position.
    /// </summary>
    static GameObject Child(string name, GameObject parent, float x, float y)
    {
        var go = new GameObject(name);
        go.transform.parent = parent?.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    // A new object named after the script's public field, holding the component that the field takes.
    static T Wire<T>(MonoBehaviour script, string field, float x, float y, float width = 1, float height = 1) where T : Component, new()
    {
        var go = Child(field, null, x, y);
        // Width and height are kept in localScale; texts keep the default of 1.
        go.transform.localScale = new Vector3(width, height, 1);
        var component = go.AddComponent<T>();
        // The object's name must match a public field of the script's class exactly, and that
        // field's type must accept T, or this line throws.
        script.GetType().GetField(field).SetValue(script, component);
        return component;
    }
}
