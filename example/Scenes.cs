// The three scenes that Unity would load from the game's scene files, built for the host. The art is
// a blank placeholder: a renderer with nothing to draw. On screen, one world unit is 108 pixels and
// the world's (0, 0) is pixel (960, 540).
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // Scene 0: song select, the pacman on its path and the menu.
    public static void StartScreen()
    {
        MainCamera();
        GameObject start = Make("GAMESTART", 0, 2);
        var game = start.AddComponent<GAMESTART>();
        game.music = start.AddComponent<AudioSource>();
        game.handclap = Make("handclap", -4, 2);
        // Objects made inactive are skipped by Load's activation pass, because Activate returns
        // for them, so they get no Awake or OnEnable until something activates them.
        game.yeomyung = Make("yeomyung", -4, 2, active: false);
        game.LOCK = Make("LOCK", 4, 0, active: false);
        game.START = Make("START", 4, 0);
        game.hand_Song = Make("hand_Song", -4, 0);
        game.yeo_Song = Make("yeo_Song", -4, 0, active: false);
        game.hand_Song_x = Make("hand_Song_x", -4, 0, active: false);
        game.yeo_Song_x = Make("yeo_Song_x", -4, 0, active: false);
        game.x = Prefab("x");

        // The pacman carries the only Rigidbody2D in this scene. Triggers skips pairs where
        // neither side has one, so the dots meet the pacman but not each other.
        Body(Make("pacman", -6, -1.15f, "pacman"), true).AddComponent<PACKMANANI>();
        Body(Make("dot1", 0, -1.15f));
        Body(Make("dot2", 7.1f, -3));
        Body(Make("dot3", 0, -4.1f));
        Body(Make("dot4", -7.1f, -2.5f));
        Make("menu", 0, -3).AddComponent<menu>();
    }

    // Scene 1: the shooter.
    public static void Shooter()
    {
        MainCamera();
        GameObject quad = Make("background", 0, 0);
        quad.AddComponent<Renderer>();
        quad.AddComponent<BGscroll>().quadGameObject = quad;

        // One HP slider is shared: PlayerMove and PlayerUI both get it.
        Slider hp = Make("HP", 0, 0).AddComponent<Slider>();
        GameObject player = Body(Make("player", 0, -4, "Player"), true);
        var move = player.AddComponent<PlayerMove>();
        move.moveSpead = 10;
        move.HPBar = hp;
        move.explosionPrefab = Effect("explosion");
        move.afdielanol = Prefab("afdielanol");
        // The gun is made 0.5 above the player and becomes its child. Load activates only root
        // objects, so the gun is reached through the player's children when the player is
        // activated.
        move.bul = Make("bul", 0, -3.5f);
        move.bul.transform.parent = player.transform;
        var gun = move.bul.AddComponent<BulletShoot>();
        // Bullets have a collider but no Rigidbody2D, so of this scene's objects they meet only
        // the player and the enemy.
        gun.bullet = Bullet("bullet", "bullet");
        gun.bullet2 = Bullet("bullet2", "bullet");
        gun.bullet3 = Bullet("bullet3", "bullet");
        gun.skill = Bullet("skill", "skill");
        gun.skillnum = 1;
        gun.skillnumber = Label("skillnumber");
        move.sol = Make("sol", 0, 0);
        var tally = move.sol.AddComponent<diereason>();
        tally.cond = Label("cond");
        tally.soj = Label("soj");
        tally.pok = Label("pok");
        tally.lame = Label("lame");
        tally.energ = Label("energ");
        tally.t = Label("t");
        player.AddComponent<PlayerUI>().HPBar = hp;

        GameObject canvas = Make("Canvas2", 0, 0);
        // Canvas2's five children start inactive under an active parent, so Load reaches none of
        // their behaviours until they are switched on.
        foreach (string name in new[] { "Panel", "Button", "Button2", "Text", "Text3" })
            Make(name, 0, 0, active: false).transform.parent = canvas.transform;
        canvas.transform.Find("Button").gameObject.AddComponent<menu>();
        canvas.transform.Find("Button2").gameObject.AddComponent<menu>();

        // The enemy prefab stays out of the scene; the spawner at the top centre, (0, 6), is
        // handed it as Enemy2.
        GameObject enemy = Body(Prefab("enemy", "Enemy"), true);
        enemy.AddComponent<EnemyMove>();
        Spawner("EnemyRespawn", 0, 6, enemy);
        // One column an item, 2.5 apart on both sides of the enemies' column.
        string[] items = { "dieitem", "lamen", "pokari", "soju", "energydrink", "condition" };
        for (int i = 0; i < items.Length; i++)
        {
            GameObject item = Body(Prefab(items[i], items[i]));
            item.AddComponent<gainingmove>();
            // Worked x values: i = 0, 1 and 2 give −7.5, −5 and −2.5, and i = 3, 4 and 5 give 2.5,
            // 5 and 7.5, so x = 0 stays free. Items have no Rigidbody2D, so they meet only the
            // player and the enemy.
            Spawner(items[i] + "Respawn", i * 2.5f - (i < 3 ? 7.5f : 5), 6, item);
        }
    }

    // Scene 2: the rhythm game. Notes fall from above the view: notemake's four lanes into noteget,
    // dianotemaker's into diaget and, when missed, on into notehit below it. The centre holds the
    // player, its triangles, pacmanhit and the "crt" catcher; items come in from the four sides.
    public static void Rhythm()
    {
        Camera cam = MainCamera();
        Make("GameManager", 0, 0).AddComponent<GameManager>();
        GameObject music = Make("music", 0, 0);
        music.AddComponent<AudioSource>();
        music.AddComponent<Sound_Control>().time = 3;
        Make("Readystart", 0, 0).AddComponent<Readystart>().UIText = Label("Ready", "Ready").gameObject;
        // These names match the PlayerPrefs keys that GameManager writes, Score and Streak.
        foreach (string key in new[] { "Score", "Streak" })
            Label(key + "Text").gameObject.AddComponent<PPText>().name = key;

        var notes = new Dictionary<string, GameObject>();
        // Each note prefab is tagged with its own name and carries a Rigidbody2D, so it meets the
        // zones below, which have none. All seven notes get a speed of 5.
        foreach (string tag in new[] { "red", "yellow", "blue", "green", "change_note", "change_note2", "Last_game_note" })
        {
            notes[tag] = Prefab(tag, tag);
            notes[tag].AddComponent<Collider2D>();
            notes[tag].AddComponent<Rigidbody2D>();
            notes[tag].AddComponent<Note>().speed = 5;
        }
        // The four effects are shared: noteget, diaget, notehit and drumkey all get the same
        // objects.
        GameObject red = Effect("redeffect"), yellow = Effect("yelloweffect"), blue = Effect("blueeffect"), green = Effect("greeneffect");
        // Go_to starts inactive and take_off starts active; noteget, notehit and take_off_xscene
        // share them.
        GameObject goTo = Make("Go_to", 0, 0, active: false), takeOff = Make("take_off", 0, 0);

        // Spawned notes start above the view. The camera sees y from −5 to 5 and x from about −8.9
        // to 8.9, so y = 8 is out of sight.
        var make = Make("notemake", -3.5f, 8).AddComponent<notemake>();
        make.red = notes["red"]; make.yellow = notes["yellow"]; make.blue = notes["blue"]; make.green = notes["green"];
        // noteget's box is 10 wide and 1 high at y = 4, covering x from −8.5 to 1.5 around the
        // lane column at −3.5.
        var get = Zone("noteget", -3.5f, 4, 10).gameObject.AddComponent<noteget>();
        get.red = red; get.yellow = yellow; get.blue = blue; get.green = green;
        get.take_off = takeOff;
        get.Go_to = goTo;

        var diaMake = Make("dianotemaker", 6.5f, 8).AddComponent<dianotemaker>();
        diaMake.red = notes["red"]; diaMake.yellow = notes["yellow"]; diaMake.blue = notes["blue"]; diaMake.green = notes["green"];
        // Both boxes are 1 by 1: diaget spans y from 1.5 to 2.5, and notehit spans y from −2.5 to
        // −1.5.
        var dia = Zone("diaget", 6.5f, 2, 1).gameObject.AddComponent<diaget>();
        dia.reddestroy = red; dia.yeldestroy = yellow; dia.bludestroy = blue; dia.gredestroy = green;
        dia.keyred = KeyCode.A; dia.keyyellow = KeyCode.S; dia.keyblue = KeyCode.F; dia.keygreen = KeyCode.D;
        dia.GO_TO = Make("GO_TO", 0, 0, active: false);
        dia.Go_scene = 0;
        var miss = Zone("notehit", 6.5f, -2, 1).gameObject.AddComponent<notehit>();
        miss.red = red; miss.yellow = yellow; miss.blue = blue; miss.green = green;
        miss.Go_to = goTo;
        miss.dia_note = Make("dia_note", 0, 0, active: false);
        miss.Go_to2 = Make("Go_to2", 0, 0, active: false);

        // The markers: Z into noteget, X into diaget, C into notehit, V through diaget into notehit,
        // B into diaget.
        var markers = new (KeyCode key, string tag, float x, float y)[]
        {
            (KeyCode.Z, "change_note", -3.5f, 8), (KeyCode.X, "change_note", 6.5f, 8), (KeyCode.C, "change_note", 6.5f, 0),
            (KeyCode.V, "change_note2", 6.5f, 8), (KeyCode.B, "Last_game_note", 6.5f, 8),
        };
        foreach (var marker in markers)
        {
            // All the marker objects share the name notemaker. Each gets its own key and one of
            // the note prefabs above, so the markers share their prefabs with the lanes.
            var maker = Make("notemaker", marker.x, marker.y).AddComponent<notemaker>();
            maker.key = marker.key;
            maker.note = notes[marker.tag];
        }
        Make("take_off_xscene", 0, 0).AddComponent<take_off_xscene>().take_off = takeOff;

        Make("player", 0, 0, "Player").AddComponent<player>();
        var triangles = new (string tag, float x, float y)[] { ("tri_yellow", -2.5f, 1), ("tri_red", -2.5f, -1), ("tri_blue", 2.5f, 1), ("tri_green", 2.5f, -1) };
        foreach (var triangle in triangles)
        {
            GameObject o = Make(triangle.tag, triangle.x, triangle.y, triangle.tag);
            // Moving the triangles to z = −1 puts them nearer the camera at z = −10.
            // GetRayIntersection measures 9 for them against 10 for objects at z = 0, so a click
            // that falls inside both picks the triangle.
            o.transform.position = new Vector3(triangle.x, triangle.y, -1);
            o.AddComponent<Collider2D>().size = new Vector2(2, 2);
            var shake = o.AddComponent<camerashake>();
            shake.camTransform = cam.transform;
            shake.shake = 1;
        }
        Zone("pacmanhit", 0, 0, 1).gameObject.AddComponent<pacmanhit>();
        // Zone makes the crt box 5 by 1, and the size set here widens it to 5 by 5.
        Zone("crt", 0, 0, 5, "crt").size = new Vector2(5, 5);
        // The item spawners sit outside the view on all four sides: up and down at y = ±7, past
        // the edge at ±5, and left and right at x = ±11, past about ±8.9. dialeft sits at the
        // upper right, turned 45 degrees.
        Item<upitem>("upitem", 0, 7, 0);
        Item<downitem>("downitem", 0, -7, 0);
        Item<leftitem>("leftitem", -11, 0, 0);
        Item<rightitem>("rightitem", 11, 0, 0);
        Item<dialeft>("dialeft", 7, 7, 45);

        var drum = Make("drumkey", 0, 0).AddComponent<drumkey>();
        drum.reddestroy = red; drum.yeldestroy = yellow; drum.bludestroy = blue; drum.gredestroy = green;
        GameObject bar = Make("thirdbar", 0, -4.5f);
        bar.AddComponent<SpriteRenderer>();
        var flash = bar.AddComponent<thirdbar>();
        flash.keyred = KeyCode.A; flash.keyyellow = KeyCode.S; flash.keyblue = KeyCode.F; flash.keygreen = KeyCode.D;
    }

    static Camera MainCamera()
    {
        GameObject o = Make("camera", 0, 0);
        // z = −10 puts the camera behind the scene, which GetRayIntersection needs, because it
        // counts only colliders at or ahead of the ray's z.
        o.transform.position = new Vector3(0, 0, -10);
        return o.AddComponent<Camera>();
    }

    static GameObject Make(string name, float x, float y, string tag = "Untagged", bool active = true)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        o.SetActive(active);
        return o;
    }

    static GameObject Prefab(string name, string tag = "Untagged")
    {
        GameObject o = Engine.Prefab(name);
        o.tag = tag;
        return o;
    }

    // Something that can be touched and seen; with a Rigidbody2D it meets the colliders that have none.
    static GameObject Body(GameObject o, bool rigid = false)
    {
        // The Renderer lets Visibility send OnBecameInvisible once the object has been in view and
        // then leaves it. The collider is the default 1 by 1 box.
        o.AddComponent<Collider2D>();
        o.AddComponent<Renderer>();
        if (rigid) o.AddComponent<Rigidbody2D>();
        return o;
    }

    static Collider2D Zone(string name, float x, float y, float width, string tag = "Untagged")
    {
        // A zone is a box width wide and 1 high with no Rigidbody2D, so only objects that have
        // one, such as the notes, meet it.
        Collider2D box = Make(name, x, y, tag).AddComponent<Collider2D>();
        box.size = new Vector2(width, 1);
        return box;
    }

    static Text Label(string name, string text = "")
    {
        Text label = Make(name, 0, 0).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static GameObject Effect(string name)
    {
        GameObject o = Prefab(name);
        o.AddComponent<explosion>();
        return o;
    }

    static GameObject Bullet(string name, string tag)
    {
        GameObject o = Prefab(name, tag);
        o.AddComponent<Collider2D>();
        o.AddComponent<BulletMove>();
        return o;
    }

    static EnemyRespawn Spawner(string name, float x, float y, GameObject prefab)
    {
        var spawner = Make(name, x, y).AddComponent<EnemyRespawn>();
        spawner.Enemy2 = prefab;
        return spawner;
    }

    // Items from one side, a new one each 20 s, turned by angle degrees.
    static void Item<T>(string name, float x, float y, float angle) where T : Component, new()
    {
        GameObject item = Body(Prefab(name), true);
        item.AddComponent<T>();
        EnemyRespawn spawner = Spawner(name + "Respawn", x, y, item);
        // The turn is set on the spawner after it is made; Euler(0, 0, angle) is a turn about z
        // only.
        spawner.transform.rotation = Quaternion.Euler(0, 0, angle);
        spawner.respawnTime = 20;
    }
}
