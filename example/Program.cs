// The console start: it plays Unity's part. It registers the game's two scenes, built in code with
// the names, tags, components and inspector values that the scripts look up (1: level selection,
// where it starts; 0: the level), then reads commands from standard input, one a line:
//   <object> <method> [argument]   a button press: SendMessage to the named object; an argument that
//                                  names an object passes that object, else a number or text
//   wait <seconds>                 runs frames of 1/30 s
//   axis <name> <value>            an input axis, such as "axis Vertical 1" or "axis Mouse X 0.5"
//   button <name> <0|1>            an input button, such as "button Jump 1"
//   mouse <x> <y>                  the mouse position, in pixels of a 1280 x 720 screen
//   touch <phase> <x> <y> | none   the first touch: Began, Moved, Stationary, Ended or Canceled
// After each command it prints one status line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static readonly string[] Panels =
        { "HudPanel", "PausePanel", "LevelCompletePanel", "FailedPanel", "objectivePanel", "areaCompletedPanel" };

    // Level 5 and 9 are played by the alien spawners: no LevelFive or LevelNine was written.
    public static readonly string[] LevelScripts =
    {
        "LevelOne", "LevelTwo", "LevelThree", "LevelFour", "AlienSpawnerLevel5", "LevelSix", "LevelSeven", "LevelEight",
        "AlienSpawnerLevel9", "LevelTen", "LevelEleven", "LevelTwelve", "LevelThirteen", "LevelFourteen", "LevelFifteen",
        "LevelSixteen",
    };

    public static void Main() => Run(Console.In);

    /// <summary>
    /// Prints one status line before reading anything, so the output has one more status line than
    /// the input has non-blank lines; a null from ReadLine, at the end of the input, ends the loop.
    /// </summary>
    public static void Run(TextReader input)
    {
        Start();
        Console.WriteLine(Status());
        for (string line; (line = input.ReadLine()) != null;)
        {
            // A line of only spaces is skipped and prints no status; without this check it would
            // split into no words, and words[^1] in Command would throw.
            if (line.Trim() == "") continue;
            Command(line.Trim());
            Console.WriteLine(Status());
        }
    }

    /// <summary>A fresh run: the scenes registered and the level selection loaded.</summary>
    public static void Start()
    {
        // LoadLevel(1) comes last, once both builders are registered, so the first scene built is
        // the level selection.
        Host.Reset();
        SceneManager.Register(1, BuildMenu);
        SceneManager.Register(0, BuildLevel);
        Application.LoadLevel(1);
    }

    /// <summary>
    /// Dispatches on the first word. The five host commands return early; any other first word is
    /// taken as an object name and the second as the message sent to it.
    /// </summary>
    public static void Command(string line)
    {
        // Removing empty entries lets several spaces separate words; Run passes only trimmed,
        // non-blank lines, so at least one word exists and words[0] and words[^1] are valid.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string last = words[^1];
        switch (words[0])
        {
            case "wait": Host.Run(Number(last)); return;
            // The name is every word between the command and the value, so it may hold spaces: in
            // "axis Mouse X 0.5", words[1..^1] gives "Mouse X" and last gives 0.5.
            case "axis": Input.SetAxis(string.Join(" ", words[1..^1]), Number(last)); return;
            // Only the exact word "1" presses the button; "0" or any other word releases it.
            case "button": Input.SetButton(words[1], last == "1"); return;
            // Only x and y are set and z stays 0; "mouse 640 360" puts the pointer at the middle
            // of the 1280 x 720 screen.
            case "mouse": Input.mousePosition = new Vector3(Number(words[1]), Number(last)); return;
            // "touch none" clears the touches with an empty array. Otherwise exactly one touch is
            // set, its position taken from words[2] and the last word; "touch Began 100 200" gives
            // position (100, 200).
            case "touch":
                Input.SetTouches(last == "none" ? new Touch[0] : new[] { new Touch
                {
                    // Enum.Parse<TouchPhase> is case-sensitive: "Began" parses, but "began"
                    // throws.
                    phase = Enum.Parse<TouchPhase>(words[1]), position = new Vector2(Number(words[2]), Number(last)),
                } });
                return;
        }
        GameObject target = GameObject.Find(words[0]);
        // Command only returns here, so Run still prints a status line after this note.
        if (target == null) { Console.WriteLine($"no active object named {words[0]}"); return; }
        // With two words the message carries no argument; "Gun Shoot", for example, sends Shoot to
        // the Gun object.
        if (words.Length < 3) { Host.Press(target, words[1]); return; }
        // The argument is the rest of the line, rejoined with single spaces, so it may name an
        // object whose name has spaces, such as "Main Camera".
        string text = string.Join(" ", words[2..]);
        // The argument's type is tried in order: an object found by that name, then an int, then a
        // float read in the invariant culture, then the text itself. So "3" passes the int 3,
        // "0.5" the float 0.5, and "Spawn1" the marker object while the level is loaded.
        object argument = (object)GameObject.Find(text) ?? (int.TryParse(text, out int i) ? i
            : float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : text);
        Host.Press(target, words[1], argument);
    }

    /// <summary>
    /// The invariant culture makes "0.5" mean one half on any system locale; text that is not a
    /// number throws FormatException, which nothing here catches.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>
    /// Builds the status from the live world, finding everything by name or tag, so the same line
    /// works in either scene.
    /// </summary>
    public static string Status()
    {
        // In the level selection no Player exists, so the null-conditional leaves health null and
        // the line shows "-".
        PlayerHealth health = GameObject.Find("Player")?.GetComponent<PlayerHealth>();
        string panels = string.Join(", ", Panels.Where(p => GameObject.Find(p) != null));
        // A fresh PlayerHealth holds 1, printed as "1.00".
        string life = health == null ? "-" : health.healthValue.ToString("0.00", CultureInfo.InvariantCulture);
        // PlayerPrefs.GetInt falls back to 1 when no SelectedLevel is stored; time is shown with
        // one decimal.
        return string.Format(CultureInfo.InvariantCulture,
            "[status] scene {0} | time {1:0.0} s | level {2} | health {3} | enemies {4} | panels: {5}",
            Application.loadedLevel, Time.time, PlayerPrefs.GetInt("SelectedLevel", 1), life,
            GameObject.FindGameObjectsWithTag("Enemy").Length, panels == "" ? "none" : panels);
    }

    /// <summary>
    /// The position is given in world space: it is set after SetParent. Lock3, for example, is made
    /// at the origin under "3" at (3, 0, 0), so its local position becomes (-3, 0, 0). SetActive
    /// comes last, and callers add components afterward, onto an object that may already be
    /// inactive.
    /// </summary>
    static GameObject Make(string name, Vector3 position, Transform parent = null, string tag = "Untagged", bool active = true)
    {
        var g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.SetParent(parent);
        g.transform.position = position;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// The lambda sets the component's inspector fields at once, before the next component is
    /// added; returning the component lets callers keep it, as with the Text given to SwipeControl.
    /// </summary>
    static T Add<T>(this GameObject g, Action<T> set = null) where T : Component, new()
    {
        T c = g.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }

    /// <summary>
    /// The fields are set while the behaviour is still enabled; it is then unticked, as an
    /// unchecked box in the inspector would leave it.
    /// </summary>
    static T Unticked<T>(this GameObject g, Action<T> set = null) where T : Behaviour, new()
    {
        T c = g.Add(set);
        c.enabled = false;
        return c;
    }

    /// <summary>
    /// A trigger sphere is used for the missile, door, key and walls; enemies, allies, the car, the
    /// civilian and the lock body get solid ones.
    /// </summary>
    static void Sphere(this GameObject g, float radius, bool trigger = false) =>
        g.Add<SphereCollider>(c => { c.radius = radius; c.isTrigger = trigger; });

    /// <summary>
    /// A clip carries only its name; no sound data is loaded.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// The AudioSource is added first, so it is already present when SoundPlayerScript's Awake
    /// looks it up with GetComponent. Both scenes call this, and each Awake sets
    /// SoundPlayerScript.instance.
    /// </summary>
    static void Sounds(GameObject g)
    {
        g.AddComponent<AudioSource>();
        g.Add<SoundPlayerScript>(s =>
        {
            s.enemyDeathSound = Clip("enemy_death");
            s.buttonClickSound = Clip("button_click");
            s.slanderExplosionSound = Clip("explosion");
            s.collegueFireSound = Clip("collegue_fire");
            s.fireSound = Clip("fire");
            s.enemyFireSound = Clip("enemy_fire");
        });
    }

    /// <summary>
    /// Builds scene 1: a moving camera, a wandering zombie, sixteen objects named 1 to 16 that each
    /// hold a child LockN, and the LevelSelection object that carries the locks, the menu handlers
    /// and the sounds.
    /// </summary>
    static void BuildMenu()
    {
        GameObject camera = Make("Main Camera", new Vector3(0, 3, -10), tag: "MainCamera");
        camera.AddComponent<Camera>();
        camera.Add<MenuCameraMove>(m => { m.PosTemp = new Vector3(1, 0, 0); m.rotationTemp = new Vector3(0, 0.1f, 0); });
        GameObject zombie = Make("MenuZombie", Vector3.zero);
        zombie.AddComponent<NavMeshAgent>();
        zombie.AddComponent<Animation>();
        zombie.Add<MenuZombieAI>(z => { z.startTingAnimationName = "walk"; z.walkRadius = 10; });
        // locks[i - 1] holds LockN: index 0 is Lock1 and index 15 is Lock16. Each parent is placed
        // at x = i, while each lock stays at the world origin.
        var locks = new GameObject[16];
        for (int i = 1; i <= 16; i++)
            locks[i - 1] = Make("Lock" + i, Vector3.zero, Make(i.ToString(), new Vector3(i, 0, 0)).transform);
        GameObject menu = Make("LevelSelection", Vector3.zero);
        menu.Add<LevelSelectionHandler>(h => h.allLocks = locks);
        menu.AddComponent<MenuHandler>();
        Sounds(menu);
        Make("googleAna", Vector3.zero).AddComponent<myAnalytics>();
    }

    /// <summary>
    /// Builds scene 0, which all sixteen levels share. It makes the player rig, the UI panels,
    /// inactive prefabs, the props and markers, and the LevelHandler that carries every level
    /// script unticked.
    /// </summary>
    static void BuildLevel()
    {
        // The player, its camera and its gun.
        GameObject player = Make("Player", Vector3.zero, tag: "Player");
        player.AddComponent<PlayerHealth>();
        player.AddComponent<Animator>();
        player.AddComponent<CharacterController>();
        player.AddComponent<FPSController>();
        player.AddComponent<Movement>();
        Text swipeText = Make("SwipeText", Vector3.zero).AddComponent<Text>();
        player.Add<SwipeControl>(s => { s.msg = swipeText; s.player = player; s.minSwipeDistX = s.minSwipeDistY = 50; });
        // This child is tagged MainCamera, so in the level Camera.main, which Gun reads for its
        // ray and its zoom, is this camera.
        GameObject camera = Make("PlayerCamera", Vector3.zero, player.transform, "MainCamera");
        camera.AddComponent<Camera>();
        camera.Add<MouseAim>(m => m.target = player);
        camera.AddComponent<ColliderDetection>();
        // The gun hangs under the camera and so turns with the aim; Manager_han is handed the Gun
        // object, not the component.
        GameObject gun = Make("Gun", new Vector3(0.3f, -0.3f, 0.5f), camera.transform);
        gun.Add<weaponSway>(w => w.myCamera = camera.transform);
        gun.AddComponent<Gun>();
        Make("Manager", Vector3.zero).Add<Manager_han>(m => m._gun = gun);

        // Panels: the objective shows first, and Play brings the HUD.
        GameObject hud = Make("HudPanel", Vector3.zero, active: false);
        GameObject pause = Make("PausePanel", Vector3.zero, active: false);
        GameObject complete = Make("LevelCompletePanel", Vector3.zero, active: false);
        GameObject failed = Make("FailedPanel", Vector3.zero, active: false);
        GameObject objective = Make("objectivePanel", Vector3.zero);
        GameObject areaCompleted = Make("areaCompletedPanel", Vector3.zero, active: false);
        GameObject joystick = Make("JoyStick", Vector3.zero);
        GameObject nextButton = Make("NextButton", Vector3.zero);
        // LevelData1 to 16 and ModeData1 to 4 are inactive children of objectivePanel. Index n - 1
        // goes to level n or mode n below; levelData[4], for example, goes to AlienSpawnerLevel5.
        GameObject[] levelData = Enumerable.Range(1, 16).Select(i => Make("LevelData" + i, Vector3.zero, objective.transform, active: false)).ToArray();
        GameObject[] modeData = Enumerable.Range(1, 4).Select(i => Make("ModeData" + i, Vector3.zero, objective.transform, active: false)).ToArray();
        // One bar for each ally that the four mode walls can bring.
        for (int i = 1; i <= 8; i++) Make("HealthBar" + i, Vector3.zero, tag: "healthBarUI").AddComponent<Image>();

        // Prefabs, under an inactive parent.
        Transform prefabs = Make("Prefabs", Vector3.zero, active: false).transform;
        // Each effect prefab is a child of the inactive Prefabs object and carries a
        // ParticleSystem and an AutoDestroy with Timerr 2.
        GameObject Effect(string name)
        {
            GameObject e = Make(name, Vector3.zero, prefabs);
            e.AddComponent<ParticleSystem>();
            e.Add<AutoDestroy>(a => a.Timerr = 2);
            return e;
        }
        // Blood goes to the allies' bloodSplatter; spark and explosion go to the car.
        GameObject blood = Effect("Blood"), spark = Effect("Spark"), explosion = Effect("Explosion");
        // The missile is the shot that each FirePoint below is given.
        GameObject missile = Make("Missile", Vector3.zero, prefabs);
        missile.AddComponent<Rigidbody>();
        missile.Sphere(0.5f, true);
        missile.AddComponent<missileScript>();
        // Collegue_Fire is handed this prefab's Rigidbody, not the object.
        GameObject allyBullet = Make("AllyBullet", Vector3.zero, prefabs);
        allyBullet.AddComponent<Rigidbody>();

        // Every enemy prefab is tagged Enemy, the tag that Status counts, and has a solid sphere
        // of radius 1.5 and a NavMeshAgent.
        GameObject Enemy(string name)
        {
            GameObject e = Make(name, Vector3.zero, prefabs, "Enemy");
            e.Sphere(1.5f);
            e.AddComponent<NavMeshAgent>();
            return e;
        }
        // Zombies add a Health of 200 and the legacy Animation component.
        GameObject Zombie(string name)
        {
            GameObject z = Enemy(name);
            z.Add<Health>(h => h._maximumHealth = 200);
            z.AddComponent<Animation>();
            return z;
        }
        // One array of idle names is shared by the walking zombie and the civilian chaser.
        string[] idles = { "idle0", "idle1", "idle2" };
        GameObject zombie = Zombie("Zombie");
        zombie.Add<EnemyMovement>(z =>
        {
            z.idleAnimationName = idles; z.walkAnimationName = "walk"; z.attackAnimationName = "attack";
            z.eatingAnimationName = "eat"; z.miniMumattackDistance = 2;
        });
        GameObject runner = Zombie("RunZombie");
        runner.Add<zombieRunAttack>(z =>
        {
            z.RunAnimationName = "run"; z.attackAnimationName = "attack"; z.eatingAnimationName = "eat";
            z.miniMumattackDistance = 2; z.agentSpeed = 2;
        });
        GameObject chaser = Zombie("CivilianZombie");
        chaser.Add<ZombieChasingCivilian>(z =>
        {
            z.idleAnimationName = idles; z.runAnimationName = "run"; z.attackAnimationName = "attack";
            z.eatingAnimationName = "eat"; z.miniMumattackDistance = 2;
        });
        GameObject faller = Zombie("FallingZombie");
        // The falling zombie's agent is off: it has a Rigidbody and a downward ConstantForce of
        // 0.2, and its AI script is added unticked.
        faller.GetComponent<NavMeshAgent>().enabled = false;
        faller.AddComponent<Rigidbody>();
        faller.Add<ConstantForce>(f => f.force = new Vector3(0, -0.2f, 0));
        faller.AddComponent<ZombieConstantForce>();
        faller.Unticked<ZombieAIWithoutMecanimController>(z =>
        {
            z.walkAnimationName = "walk"; z.attackAnimationName = "attack"; z.eatingAnimationName = "eat";
            z.miniMumattackDistance = 2;
        });

        // Each shooting alien gets its own inactive FirePoint child half a unit ahead; the alien's
        // AI script is then given that point.
        GameObject FirePoint(GameObject alien)
        {
            GameObject point = Make("FirePoint", new Vector3(0, 0, 0.5f), alien.transform, active: false);
            point.Add<lineHandler>(l => { l.bullet = missile; l.bulletSpeed = 12; });
            return point;
        }
        // Duddo and Rabbit pair an Animator with RabittHealth at 300; SmileZo and ActionHero pair
        // legacy Animation with BossEnemyHealth set to anim_animation.
        GameObject duddo = Enemy("Duddo");
        duddo.AddComponent<Animator>();
        duddo.Add<RabittHealth>(h => { h._maximumHealth = 300; h.deathAnimationName = new[] { "death0", "death1" }; });
        duddo.AddComponent<DuddoAlienAI>();
        GameObject smileZo = Enemy("SmileZo");
        smileZo.AddComponent<Animation>();
        smileZo.Add<BossEnemyHealth>(h =>
        {
            h._maximumHealth = 500; h.deathAnimationName = new[] { "die0", "die1" };
            h.type = BossEnemyHealth.AnimationControllerType.anim_animation;
        });
        GameObject smileZoPoint = FirePoint(smileZo);
        smileZo.Add<SmileZo_Alien_AI>(a => { a.firePoint = smileZoPoint; a.type = SmileZo_Alien_AI.AnimationControllerType.anim_animation; });
        GameObject hero = Enemy("ActionHero");
        hero.AddComponent<Animation>();
        hero.Add<BossEnemyHealth>(h =>
        {
            h._maximumHealth = 400; h.deathAnimationName = new[] { "ah_death0", "ah_death1" };
            h.type = BossEnemyHealth.AnimationControllerType.anim_animation;
        });
        GameObject heroPoint = FirePoint(hero);
        hero.Add<ActionHero>(a =>
        {
            a.idleAnimationName = "ah_idle"; a.runAnimationName = "ah_walking"; a.ShootAnimationName = "ah_shoot";
            a.deathAnimationName = "ah_death"; a.firePoint = heroPoint;
        });
        GameObject rabbit = Enemy("Rabbit");
        rabbit.AddComponent<Animator>();
        rabbit.Add<RabittHealth>(h => { h._maximumHealth = 300; h.deathAnimationName = new[] { "death0", "death1" }; });
        rabbit.AddComponent<RabbitAI>();
        // These eight prefabs, in this order, go as aliens to LevelOne through LevelFourteen;
        // index 0 is the zombie and index 7 the rabbit.
        GameObject[] enemies = { zombie, runner, chaser, faller, duddo, smileZo, hero, rabbit };

        // Five ally prefabs, each tagged Player. Status finds the player by name, so these allies
        // do not affect it. Each ally's agent and Collegue_Fire start unticked, and its GunPoint
        // child is its fire point.
        GameObject[] allies = Enumerable.Range(1, 5).Select(i =>
        {
            GameObject ally = Make("ToonSoldier" + i, Vector3.zero, prefabs, "Player");
            ally.Sphere(0.5f);
            ally.AddComponent<Animator>();
            ally.Unticked<NavMeshAgent>();
            ally.AddComponent<Collegue_Player_AI>();
            GameObject point = Make("GunPoint", new Vector3(0, 0, 0.6f), ally.transform);
            ally.Unticked<Collegue_Fire>(f => { f.bullet = allyBullet.GetComponent<Rigidbody>(); f.point = point; f.FireRate = 0.5f; });
            ally.Add<Collegue_Health>(h => { h._maximumHealth = 1000; h.bloodSplatter = blood; });
            return ally;
        }).ToArray();

        // The level: markers, the civilian, the car, the door, the key, the walls and the rest.
        // The first marker lies straight ahead, the others fan out behind it.
        GameObject[] spawns = Enumerable.Range(0, 8).Select(i =>
            Make("Spawn" + (i + 1), new Vector3(i % 2 == 0 ? -4 * (i / 2) : 4 * (i / 2 + 1), 0, 12 + 2 * ((i + 1) / 2)))).ToArray();
        // The two ally places behind the start go to all four mode scripts; PlayerPosition goes to
        // modes 2 to 4, and Monster waits inactive far ahead for Mode4Script.
        GameObject ally1 = Make("AllyPos1", new Vector3(-3, 0, -3)), ally2 = Make("AllyPos2", new Vector3(3, 0, -3));
        GameObject playerPosition = Make("PlayerPosition", new Vector3(0, 0, -5));
        GameObject monster = Make("Monster", new Vector3(0, 0, 40), active: false);
        Make("Civilian", new Vector3(-10, 0, 12), tag: "Civilian").Sphere(0.5f);
        GameObject car = Make("Car", new Vector3(10, 0, 12));
        car.Sphere(2);
        car.Add<CarHealth>(c => { c._maximumHealth = 300; c.explosionPrefab = explosion; c.spark = spark; });
        // Door, DoorParticle and Arrow start inactive at z = 20 and are handed to levels 6, 11, 13
        // and 14.
        GameObject door = Make("Door", new Vector3(0, 0, 20), active: false);
        door.Sphere(1.5f, true);
        door.AddComponent<DoorScript>();
        GameObject doorParticle = Make("DoorParticle", new Vector3(0, 0, 20), active: false);
        doorParticle.AddComponent<ParticleSystem>();
        GameObject arrow = Make("Arrow", new Vector3(0, 3, 20), active: false);
        arrow.Add<ArrowIndicator>(a => a.temp = new Vector3(0, 1, 0));
        GameObject key = Make("Key", new Vector3(4, 0, 8));
        key.Sphere(0.5f, true);
        key.AddComponent<Rigidbody>();
        // The key's upward force of 5 is unticked, so it pushes only once something enables it.
        key.Unticked<ConstantForce>(f => f.force = new Vector3(0, 5, 0));
        key.AddComponent<Key>();
        string[] walls = { "AlienSpawnerLevel5", "AlienSpawnerLevel9", "Mode1Script", "Mode2Script", "Mode3Script", "Mode4Script" };
        // Wall1 to Wall6 stand at z = 30, 36, 42, 48, 54 and 60; Wall1 names AlienSpawnerLevel5
        // and Wall3 names Mode1Script.
        for (int i = 0; i < walls.Length; i++)
        {
            GameObject wall = Make("Wall" + (i + 1), new Vector3(0, 0, 30 + 6 * i));
            wall.Sphere(1, true);
            // Add runs the lambda at once, so the shared loop variable i still holds this pass's
            // value when walls[i] is read.
            wall.Add<PlayerDetectoreWall>(w => w.scriptName = walls[i]);
        }
        GameObject laser = Make("Laser", new Vector3(-20, 0, 0));
        laser.AddComponent<LineRenderer>();
        laser.AddComponent<LaserBeam>();
        GameObject shootable = Make("Shootable", new Vector3(-20, 0, 10));
        shootable.layer = LayerMask.NameToLayer("Shootable");
        shootable.Sphere(1);
        GameObject music = Make("Music", Vector3.zero);
        music.AddComponent<AudioSource>();
        music.AddComponent<stopAfterFewSecon>();
        GameObject projectile = Make("Projectile", new Vector3(0, 10, 0));
        projectile.AddComponent<MoveForward>();
        // The inner Make runs first: Lock, tagged lock, is a root at (0, 0, -10), and its child
        // LockBody holds the solid sphere at the same place.
        Make("LockBody", new Vector3(0, 0, -10), Make("Lock", new Vector3(0, 0, -10), tag: "lock").transform).Sphere(1);
        Make("Guard", new Vector3(20, 0, -5)).AddComponent<LookAtEnemy>();

        // The level handler: the buttons, the outcome, the sounds, and the level scripts unticked.
        GameObject handler = Make("LevelHandler", Vector3.zero);
        // ButtonClicks gets the player, the allies, the gun, every panel, the joystick and the
        // projectile.
        handler.Add<ButtonClicks>(b =>
        {
            b.player = player; b.allColleguePlayers = allies; b.gunView = gun; b.HudPanel = hud; b.PausePanel = pause;
            b.LevelCompletePanel = complete; b.FailedPanel = failed; b.objectivePanel = objective;
            b.areaCompletedPanel = areaCompleted; b.joyStickP = joystick; b.projectile = projectile;
            b.allSkyBox = new[] { new Material { name = "SkyDay" }, new Material { name = "SkyNight" } };
            b.runToggleImage = new[] { new Sprite { name = "Run" }, new Sprite { name = "Walk" } };
            b.AppleAppId = "000000000";
        });
        handler.AddComponent<ScoreScript>();
        Sounds(handler);
        // Index n - 1 of LevelScripts names level n's script: index 4 is AlienSpawnerLevel5, which
        // Wall1 also names.
        handler.Add<ScriptEnabler>(s => s.allClassesName = LevelScripts);
        // The spawns are Spawn1 at (0, 0, 12), Spawn2 at (4, 0, 14), Spawn3 at (-4, 0, 14), Spawn4
        // at (8, 0, 16) and so on, up to Spawn8 at (16, 0, 20).
        handler.Unticked<LevelOne>(l => { l.levelData = levelData[0]; l.aliens = enemies; l.allPosLayer1 = spawns; });
        handler.Unticked<LevelTwo>(l => { l.levelData = levelData[1]; l.aliens = enemies; l.allPosLayer2 = spawns; });
        handler.Unticked<LevelThree>(l => { l.levelData = levelData[2]; l.aliens = enemies; l.allPosLayer3 = spawns; });
        handler.Unticked<LevelFour>(l => { l.levelData = levelData[3]; l.aliens = enemies; l.allPosLayer4 = spawns; });
        handler.Unticked<AlienSpawnerLevel5>(l => { l.levelData = levelData[4]; l.aliens = enemies; l.allPosLayer5 = spawns; });
        handler.Unticked<LevelSix>(l =>
        {
            l.levelData = levelData[5]; l.aliens = enemies; l.allPosLayer5 = spawns; l.door = door; l.doorParticle = doorParticle;
        });
        // From level five on, the markers go through allPosLayer5; LevelEleven alone uses
        // allPosLayer11.
        handler.Unticked<LevelSeven>(l => { l.levelData = levelData[6]; l.aliens = enemies; l.allPosLayer5 = spawns; });
        handler.Unticked<LevelEight>(l => { l.levelData = levelData[7]; l.aliens = enemies; l.allPosLayer5 = spawns; });
        handler.Unticked<AlienSpawnerLevel9>(l => { l.levelData = levelData[8]; l.aliens = enemies; l.allPosLayer5 = spawns; });
        handler.Unticked<LevelTen>(l => { l.levelData = levelData[9]; l.aliens = enemies; l.allPosLayer5 = spawns; });
        handler.Unticked<LevelEleven>(l =>
        {
            l.levelData = levelData[10]; l.aliens = enemies; l.allPosLayer11 = spawns; l.door = door; l.doorParticle = doorParticle;
        });
        handler.Unticked<LevelTwelve>(l => { l.levelData = levelData[11]; l.aliens = enemies; l.allPosLayer5 = spawns; });
        handler.Unticked<LevelThirteen>(l =>
        {
            l.levelData = levelData[12]; l.aliens = enemies; l.allPosLayer5 = spawns; l.arrowIndicator = arrow;
        });
        handler.Unticked<LevelFourteen>(l =>
        {
            l.levelData = levelData[13]; l.aliens = enemies; l.allPosLayer5 = spawns; l.door = door;
            l.doorParticle = doorParticle; l.indicator_arrow = arrow;
        });
        // LevelFifteen and LevelSixteen are added with no fields set.
        handler.Unticked<LevelFifteen>();
        handler.Unticked<LevelSixteen>();
        // Each mode script gets its ModeData and both ally places; only Mode4Script also gets the
        // monster and the next button.
        handler.Unticked<Mode1Script>(m => { m.lvlData = modeData[0]; m.collegue1_Pos = ally1; m.collegue2_Pos = ally2; });
        handler.Unticked<Mode2Script>(m =>
        {
            m.lvlData = modeData[1]; m.collegue1_Pos = ally1; m.collegue2_Pos = ally2; m.playerPosition = playerPosition;
        });
        handler.Unticked<Mode3Script>(m =>
        {
            m.lvlData = modeData[2]; m.collegue1_Pos = ally1; m.collegue2_Pos = ally2; m.playerPosition = playerPosition;
        });
        handler.Unticked<Mode4Script>(m =>
        {
            m.lvlData = modeData[3]; m.collegue1_Pos = ally1; m.collegue2_Pos = ally2; m.playerPosition = playerPosition;
            m.monster = monster; m.nextButton = nextButton;
        });
    }
}
