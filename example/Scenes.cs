using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// The game's scenes, built in code with the objects, tags, colliders and references that the
/// scripts read, as the Unity editor's scene data would hold them. No art.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("MainMenu", MainMenu);
		Engine.RegisterScene("Island", Island);
		Engine.RegisterScene("OldHarbour", OldHarbour);
		Engine.RegisterScene("Garage", Garage);
	}

	static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }

	static GameObject Make(string name, Vector3 position = default(Vector3), GameObject parent = null, string tag = null)
	{
		GameObject g = new GameObject(name);
		if (tag != null) g.tag = tag;
		if (parent != null) g.transform.SetParent(parent.transform);
		g.transform.position = position;
		return g;
	}

	static GameObject Sphere(GameObject g, float radius)
	{
		g.AddComponent<Collider>().radius = radius;
		return g;
	}

	static Text Label(string name, GameObject parent = null, string text = "")
	{
		Text label = Make(name, default(Vector3), parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static Slider Bar(string name, GameObject parent = null, float value = 0)
	{
		Slider bar = Make(name, default(Vector3), parent).AddComponent<Slider>();
		bar.value = value;
		return bar;
	}

	static GameObject Hidden(string name)
	{
		GameObject panel = Make(name);
		panel.SetActive(false);
		return panel;
	}

	static void Music()
	{
		GameObject music = Make("Music");
		music.AddComponent<AudioSource>();
		MusicMam mam = music.AddComponent<MusicMam>();
		mam.Song1 = new AudioClip("Song1", 3);
		mam.Song2 = new AudioClip("Song2", 4);
		mam.Song3 = new AudioClip("Song3", 5);
	}

	static void MainMenu()
	{
		Make("Menu").AddComponent<MainMenuOptions>();
		Music();
	}

	static void Island()
	{
		// HUD
		GameObject keepTrack = Make("KeepTrack");
		keepTrack.AddComponent<KeepTrack>().moneyses = Label("Money", keepTrack);
		GameObject stats = Make("Stats");
		UpdateStates states = stats.AddComponent<UpdateStates>();
		states.LvlLables = Label("Level", stats);
		states.ExpSdr = Bar("ExpBar", stats);
		Make("Pause").AddComponent<Pause>().PauseMenuUI = Hidden("PauseMenu");
		Label("DialogBox");
		GameObject dialogPanel = Hidden("DialogPanel");

		// The player, its camera and what the camera holds
		GameObject player = Sphere(Make("Player", V(0, 0, 0), null, "Player"), 1);
		player.AddComponent<Rigidbody>();
		player.AddComponent<SpringJoint>();
		player.AddComponent<MyThirdPersonCharacter>();
		Health health = player.AddComponent<Health>();
		health.healthUI = Bar("HealthBar", null, 1);
		health.BloodUI = Hidden("Blood");
		health.spawnpoint = Make("SpawnPoint", V(0, 0, 0));
		health.PlayerWithRB = health.CurentPlayer = player;
		health.LevelToLoad = "Island";
		player.AddComponent<allAboard4>().mainPlayer = player;

		GameObject boom = Sphere(Make("Boom", default(Vector3), null, "Bullet"), 1);
		boom.AddComponent<KillMyself>();
		GameObject hook = Make("Hook", default(Vector3), null, "Hook");
		hook.AddComponent<Rigidbody>().isKinematic = true;
		hook.AddComponent<FixedJoint>();

		GameObject camera = Make("MainCamera", V(0, 0.5f, 0), player, "MainCamera");
		camera.AddComponent<Camera>();
		Grapple grapple = camera.AddComponent<Grapple>();
		grapple.player = player;
		grapple.Hook = Engine.MarkPrefab(hook);
		grapple.boom = Engine.MarkPrefab(boom);
		grapple.Speed = 1;
		grapple.springyness = 10;
		grapple.LayerMasky = ~0;
		grapple.drawBetween = new Vector3[2];
		grapple.hand = Make("Hand", V(0.4f, 0.2f, 0.3f), camera);
		grapple.hand.AddComponent<LineRenderer>().enabled = false;
		grapple.mainChar = Make("Body", V(0, 0, 0), camera);
		grapple.mainChar.AddComponent<Animator>();
		grapple.arm = Make("Arm", V(0.4f, 0.3f, 0), camera);
		grapple.Headturn = Make("Head", V(0, 0.7f, 0), camera);
		grapple.GunOnBack = Make("GunOnBack", V(0, 0.4f, -0.3f), camera);
		grapple.HeldGun = Make("HeldGun", V(0.4f, 0.2f, 0.4f), camera);
		grapple.HeldGun.SetActive(false);
		grapple.lookAimer = Make("AimPoint", V(0, 0.5f, 10), camera);
		grapple.Aimer = Label("Aim", null, "+");
		grapple.timerUI = Label("Reload");
		grapple.Killz = Label("Kills");
		camera.AddComponent<FPSshot>().boom = boom;

		// The world
		Sphere(Make("Floor", V(0, -1000, 0), null, "Floor"), 100);
		Sphere(Make("Rock", V(0, 0.5f, 40), null, "Good"), 5);
		Sphere(Make("FarRock", V(0, 0.5f, -150), null, "Good"), 5);
		Make("FloatingRock", V(0, 50, 0)).AddComponent<Float>();
		ShopManager shop = Sphere(Make("Shop", V(-40, 0, 0)), 5).AddComponent<ShopManager>();
		shop.UIShopMenu = Hidden("ShopMenu");
		shop.moneyUI = Label("ShopMoney");
		Sphere(Make("Villager", V(40, 0, 0)), 3).AddComponent<VillagerScript4>();
		GameObject walker = Make("Walker", V(0, 0, -30));
		walker.AddComponent<NavMeshAgent>();
		walker.AddComponent<WalkAround>().target = player;

		// Birds and what they meet
		GameObject bird = Make("Bird", default(Vector3), null, "Bad");
		bird.AddComponent<CharacterController>().radius = 2;
		AudioSource roar = bird.AddComponent<AudioSource>();
		roar.clip = new AudioClip("Roar", 1);
		BaddyAI baddy = bird.AddComponent<BaddyAI>();
		baddy.Rawr = roar;
		baddy.healthBar = Bar("BirdHealth", bird, 1);
		baddy.LevelLbl = Label("BirdLevel", bird);
		CreatAI spawner = Make("BirdSpawner", V(0, 200, 3000)).AddComponent<CreatAI>();
		spawner.Bird = Engine.MarkPrefab(bird);
		spawner.target = player;
		Sphere(Make("ReAttackZone", V(300, 0, 0), null, "ReAttack"), 20);
		Sphere(Make("HitZone", V(300, 0, 0), null, "Hit"), 5);
		Sphere(Make("Area1", V(300, 0, 100), null, "Area1"), 10);
		Sphere(Make("KillZone", V(-300, 0, 0)), 10).AddComponent<BadyAnihalator>();

		// The turret
		GameObject cannonball = Sphere(Make("Cannonball", default(Vector3), null, "Bullet"), 0.5f);
		cannonball.AddComponent<Rigidbody>();
		cannonball.AddComponent<KillMyself>();
		Engine.MarkPrefab(cannonball);
		GameObject turret = Sphere(Make("Turret", V(100, 0, -100)), 30);
		Engine.SetField(turret.AddComponent<lookAT>(), "cannonballPrefab", cannonball);
		GameObject barrel = Make("Barrel", V(100, 2, -100), turret);
		barrel.transform.rotation = Quaternion.Euler(90, 0, 0);
		SpawnCannonBall gun = barrel.AddComponent<SpawnCannonBall>();
		Engine.SetField(gun, "cannonballPrefab", cannonball);
		gun.myParent = turret;

		Music();

		// The escort quest
		Make("ShipNavManager").AddComponent<ShipNavManager4>();
		GameObject ship = Make("Ship", default(Vector3), null, "Ship");
		ship.AddComponent<CharacterController>().radius = 2;
		ship.AddComponent<ShipFlew4>();
		ship.AddComponent<PortMyself4>();
		ship.AddComponent<ShipHealth>().healthSldr = Bar("ShipHealthBar", ship, 1);
		Sphere(Make("Deck", V(0, 1, 0), ship, "Deck"), 2);
		Engine.MarkPrefab(ship);
		EscortIsland("Aptinsper_", V(0, 0, 400), V(30, 0, 400), V(30, 0, 430), V(50, 0, 430), dialogPanel, ship);
		EscortIsland("Gundinar_", V(400, 0, 400), V(370, 0, 380), V(370, 0, 350), V(350, 0, 430), dialogPanel, ship);
		Sphere(Make("ShipLandingBox", V(200, 0, 300)), 5).AddComponent<ShipLanding4>();
	}

	// Ships leave from X_Start by X_Intersection to X_Dock_4, whose child trigger sends them on.
	static void EscortIsland(string name, Vector3 npc, Vector3 start, Vector3 intersection, Vector3 dock, GameObject dialogPanel, GameObject ship)
	{
		GameObject island = Make(name, npc);
		GameObject box = Sphere(Make("NPCBox", npc, Make(name + "NPC_4", npc, island)), 3);
		Engine.SetField(box.AddComponent<SpawnShip4>(), "ship", ship);
		box.AddComponent<Open_NPC_UI4>().dBox = dialogPanel;
		Make(name + "Start", start, island);
		Sphere(Make("IntersectionTrigger", intersection, Make(name + "Intersection", intersection, island)), 3).AddComponent<IntersectionScript4>();
		GameObject dock4 = Sphere(Make(name + "Dock_4", dock, island, "Dock"), 1);
		Sphere(Make("DockTrigger", dock, dock4), 5).AddComponent<DockScript4>();
	}

	static void OldHarbour()
	{
		Make("PersonManager").AddComponent<ShipNavManager>();
		Label("DialogBox");
		Sphere(Make("Player", V(0, 0, -30), null, "Player"), 1);

		GameObject ship = Make("Ship", default(Vector3), null, "Ship");
		ship.AddComponent<CharacterController>().radius = 2;
		ship.AddComponent<ShipFlew>();
		ship.AddComponent<ShipHealth>().healthSldr = Bar("ShipHealthBar", ship, 1);
		Engine.MarkPrefab(ship);

		GameObject box = Sphere(Make("NPCBox", V(0, 0, 0), Make("E_NPC_1")), 3);
		box.AddComponent<Open_NPC_UI>();
		Engine.SetField(box.AddComponent<SpawnShip>(), "ship", ship);
		Make("E_Dock_1", V(20, 0, 0));
		Sphere(Make("S_Dock_1", V(120, 0, 0)), 5).AddComponent<ShipLanding>();

		GameObject cruiser = Make("Cruiser", V(0, 0, 100), null, "Ship");
		cruiser.AddComponent<CharacterController>().radius = 2;
		cruiser.AddComponent<ShipFly>();

		string[] spawners = { "SW_NPC_N", "SW_NPC_E", "NW_NPC_S", "NW_NPC_E", "SE_NPC_N", "SE_NPC_W", "NE_NPC_S", "NE_NPC_W" };
		for (int i = 0; i < spawners.Length; i++)
		{
			Vector3 place = V(spawners[i][1] == 'E' ? 300 : -300, 0, (spawners[i][0] == 'N' ? 300 : -300) + i * 20);
			GameObject spawner = Make(spawners[i], place);
			Engine.SetField(Make("Box", place, spawner).AddComponent<SpawnShip>(), "ship", ship);
			Make(spawners[i].Replace("NPC", "Dock"), place + V(0, 0, 10));
		}
		Make("ShipSpawner").AddComponent<SpawnRandomShips>().howOften = 30;
		Sphere(Make("Rock", V(60, 0, 60), null, "Bad"), 2);
	}

	static void Garage()
	{
		GameObject car = Make("Car");
		CarController controller = car.AddComponent<CarController>();
		car.AddComponent<CarUserControl>();
		Make("Mudguard", V(1, 0.5f, 1.5f), car).AddComponent<Mudguard>().carController = controller;
		GameObject wheel = Make("Wheel", V(1, 0, 1.5f), car);
		Make("Suspension", V(1, 0.5f, 1.5f), car).AddComponent<Suspension>().wheel = wheel;
		// This holder has lost its parent, the car, so its trail goes after its persist time.
		GameObject trail = Make("SkidTrail", V(0, 0, -5), Make("TrailHolder", V(0, 0, -5)));
		Engine.SetField(trail.AddComponent<SkidTrail>(), "m_PersistTime", 5f);
	}
}
