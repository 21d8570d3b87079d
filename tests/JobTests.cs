/*
 * Plays each job through a scene with the Game helpers: load a scene, move objects, press or hold
 * inputs, step or wait whole frames, then assert on the objects, texts, sliders and static values
 * that the game scripts leave behind. Every test starts from Load, so each begins from the same
 * static values and seed. An Engine.Step after an action gives the scripts one frame to react, and
 * Wait runs frames over a span of seconds. Firing tests first wait past the reload that starts
 * with the scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

/// <summary>
/// One test a job of shared/JOBS.md, through the example's scenes.
/// </summary>
public class JobTests : Game
{
	[Fact]
	public void MainMenuLoadsALevelAndQuits()
	{
		Load("MainMenu");
		// LoadLevels only asks for the scene, and the Step after it gives the load a frame before
		// the menu's absence is checked.
		Get<MainMenuOptions>("Menu").LoadLevels("Island");
		Engine.Step();
		Assert.Null(Find("Menu"));
		Assert.NotNull(Find("Player"));

		Load("MainMenu");
		Get<MainMenuOptions>("Menu").QuitGame();
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void MusicPlaysARandomClipAndAnotherWhenItEnds()
	{
		Load("MainMenu");
		AudioSource music = Get<AudioSource>("Music");
		Assert.True(music.isPlaying);
		Assert.Contains(music.clip.name, new[] { "Song1", "Song2", "Song3" });
		// Waiting 0.1 s past the clip's length means the first clip has ended, so playing again
		// shows that another clip was started.
		Wait(music.clip.length + 0.1f);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void CancelPausesAndResumes()
	{
		Load("Island");
		// A moving player gives the pause check its meaning: with the time scale at 0, the
		// position must stay within 0.01 for a whole second.
		Get<Rigidbody>("Player").velocity = new Vector3(0, 0, 1);
		Press("Cancel");
		Assert.True(Find("PauseMenu").activeSelf);
		Assert.Equal((0f, CursorLockMode.None, true), (Time.timeScale, Cursor.lockState, Cursor.visible));
		Vector3 before = At("Player");
		Wait(1);
		Near(before, At("Player"));
		Press("Cancel");
		Assert.False(Find("PauseMenu").activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void StatsShowMoneyBuyAttackAndSurviveALoad()
	{
		Load("Island");
		GameObject first = Find("KeepTrack");
		// 150 less the 100 that the upgrade costs leaves the 50 shown, with a leading space in the
		// text.
		KeepTrack.Money = 150;
		first.GetComponent<KeepTrack>().addAttack();
		Engine.Step();
		Assert.Equal((2, 50, " 50"), (KeepTrack.attackValues, KeepTrack.Money, Shown("Money")));
		// Reloading the same scene must keep the first KeepTrack object and leave one Money text,
		// not two.
		Application.LoadLevel("Island");
		Wait(0.1f);
		Assert.Equal(1, Count("KeepTrack"));
		Assert.Same(first, Find("KeepTrack"));
		Assert.Equal(1, Count("Money"));
	}

	[Fact]
	public void LevelAndBarFollowExperience()
	{
		Load("Island");
		// By the bands that RuleTests checks, level 2 starts after 60 and fills at 500, so 280
		// gives (280 − 60) / 440 = 0.5.
		KeepTrack.Exp = 280;
		Engine.Step();
		Assert.Equal(("2", 0.5f), (Shown("Level"), Get<Slider>("ExpBar").value));
		Assert.Equal(2, KeepTrack.Level);
	}

	[Fact]
	public void BadThingsHurtAndTheFloorKills()
	{
		Load("Island");
		GameObject player = Find("Player");
		// A still bird on the player's spot drops the health bar to 0.95 within 0.05 s and shows
		// the blood, and moving it 200 away hides the blood again.
		StillBird(0, 0, 0);
		Wait(0.05f);
		Assert.Equal(0.95f, Get<Slider>("HealthBar").value, 3);
		Assert.True(Find("Blood").activeSelf);
		Move("Bird(Clone)", 0, 0, 200);
		Engine.Step();
		Assert.False(Find("Blood").activeSelf);

		Move("Player", 0, -1000, 0);
		Engine.Step();
		Assert.Equal(20, KeepTrack.Health);
		Assert.NotSame(player, Find("Player"));
		Near(At("SpawnPoint"), At("Player"));
	}

	[Fact]
	public void GunShootsAfterReloadAndGoesBack()
	{
		Load("Island");
		// 2.1 s covers the reload that starts with the scene, so the text reads 0 and the aim is
		// green.
		Wait(2.1f);
		Assert.Equal("Reload Time : 0", Shown("Reload"));
		Assert.Equal(Color.green, Get<Text>("Aim").color);
		Press("Fire1");
		Near(new Vector3(0, 0.5f, 35), At("Boom(Clone)"));
		Animator body = Get<Animator>("Body");
		Assert.Equal(("Shoot", true), (body.triggers.Single(), body.bools["GetGun"]));
		Assert.True(Find("HeldGun").activeSelf);
		Assert.False(Find("GunOnBack").activeSelf);
		Engine.Step();
		Assert.StartsWith("Reload Time : 1.9", Shown("Reload"));

		Aim(0, 0.5f, -40);
		Grapple.Kills = 3;
		Wait(20);
		Assert.Equal(Color.red, Get<Text>("Aim").color);
		Assert.Equal(" 3", Shown("Kills"));
		Assert.False(body.bools["GetGun"]);
		Assert.False(Find("HeldGun").activeSelf);
		Assert.True(Find("GunOnBack").activeSelf);
	}

	[Fact]
	public void GrappleHooksReelsInDropsAndLetsGo()
	{
		Load("Island");
		Aim(0, 0.5f, -150);
		Press("Fire2");
		Press("Fire2");
		Assert.Equal(1, Count("Hook(Clone)"));
		Assert.Same(Find("FarRock").transform, Find("Hook(Clone)").transform.parent);
		SpringJoint joint = Get<SpringJoint>("Player");
		Assert.Equal((10f, 20f), (joint.spring, joint.damper));
		Assert.True(Get<LineRenderer>("Hand").enabled);
		Assert.True(Get<Rigidbody>("Player").velocity.z < 0);

		// Holding Fire3 for one second raises the spring from 10 to 35 and the damper from 20 to
		// 105.
		Input.Hold("Fire3");
		Wait(1);
		Assert.Equal((35f, 105f), (joint.spring, joint.damper));
		Input.Release("Fire3");
		Engine.Step();
		// After release, the velocity must be exactly one frame's downward change at 100 per
		// second squared, with nothing left from reeling in.
		Near(Vector3.down * 100 * Engine.FrameTime, Get<Rigidbody>("Player").velocity);
		Assert.Equal(10f, Get<Grapple>("MainCamera").springyness);

		Press("Jump");
		Assert.Equal((0f, 0f), (joint.spring, joint.damper));
		Assert.False(Get<LineRenderer>("Hand").enabled);
	}

	[Fact]
	public void ClickShowsABoomForThreeSeconds()
	{
		Load("Island");
		Assert.Equal((CursorLockMode.Locked, false), (Cursor.lockState, Cursor.visible));
		Assert.Contains("label \"*\" at (957, 534)", Engine.Screen());
		Press("mouse0");
		Near(new Vector3(0, 0.5f, 35), At("Boom(Clone)"));
		// The boom is still there at 2.9 s and gone by 3.1 s.
		Wait(2.9f);
		Assert.NotNull(Find("Boom(Clone)"));
		Wait(0.2f);
		Assert.Null(Find("Boom(Clone)"));
	}

	[Fact]
	public void BirdsSpawnFlyAndDieToBullets()
	{
		Load("Island");
		Assert.Equal(1, Count("Bird(Clone)"));
		BaddyAI bird = StillBird(0, 0.5f, 20).GetComponent<BaddyAI>();
		// With the bird held at (0, 0.5, 20), one shot after the reload leaves CurHealth at 65 and
		// its bar at 0.65.
		Wait(2.1f);
		Press("Fire1");
		Wait(0.1f);
		Assert.Equal((65f, 0.65f), (bird.CurHealth, bird.healthBar.value));
		KeepTrack.Exp = 2001;
		KeepTrack.attackValues = 2;
		// With attackValues at 2, the next shot kills the bird, raising Exp from 2001 to 2061 (60
		// for the kill) and Kills to 1.
		Wait(2);
		Press("Fire1");
		Wait(0.1f);
		Assert.Null(Find("Bird(Clone)"));
		Assert.Equal((2061, 1), (KeepTrack.Exp, Grapple.Kills));

		// A new bird appears within 6 s and flies about 5 units in one second; the count then
		// reads 1 at 4 s, 2 at 5.1 s and 4 at 21.1 s.
		Wait(6);
		GameObject next = Find("Bird(Clone)");
		Vector3 from = next.transform.position;
		Wait(1);
		Assert.Equal(5, Vector3.Distance(from, next.transform.position), 2);
		Wait(3);
		Assert.Equal(1, Count("Bird(Clone)"));
		Wait(1.1f);
		Assert.Equal(2, Count("Bird(Clone)"));
		Wait(16);
		Assert.Equal(4, Count("Bird(Clone)"));
	}

	[Fact]
	public void KillZoneDestroysBadThingsAsKills()
	{
		Load("Island");
		Move("Bird(Clone)", -300, 0, 0);
		Wait(0.05f);
		Assert.Null(Find("Bird(Clone)"));
		Assert.Equal(1, Grapple.Kills);
	}

	[Fact]
	public void ShotsGoAfterEightSecondsAndRocksFloat()
	{
		Load("Island");
		Wait(2.1f);
		Press("Fire1");
		// Booms from shots last eight seconds: one is there 7.9 s after the press and gone by 8.1
		// s.
		Wait(7.9f);
		Assert.NotNull(Find("Boom(Clone)"));
		Wait(0.2f);
		Assert.Null(Find("Boom(Clone)"));

		Vector3 before = At("FloatingRock");
		Engine.Step();
		Vector3 after = At("FloatingRock");
		Assert.Equal((before.x, before.z), (after.x, after.z));
		Assert.InRange(after.y - before.y, -0.1f, 0.1f);
		Assert.NotEqual(before.y, after.y);
	}

	[Fact]
	public void TurretFacesAndFiresAtBadThingsInRange()
	{
		Load("Island");
		StillBird(100, 0, -80).GetComponent<BaddyAI>().CurHealth = 1000;
		Engine.Step();
		Near(new Vector3(0, 0, 1), Find("Turret").transform.forward);
		Rigidbody ball = Get<Rigidbody>("Cannonball(Clone)");
		Near(new Vector3(0, 0, 225), ball.velocity, 0.1f);
		Wait(2);
		Assert.Equal(3, Count("Cannonball(Clone)"));
		// At z = 3000 the bird is out of range, and the count of cannonballs holds at three.
		Move("Bird(Clone)", 0, 0, 3000);
		Wait(2);
		Assert.Equal(3, Count("Cannonball(Clone)"));
	}

	[Fact]
	public void ShopOpensAndSells()
	{
		Load("Island");
		Move("Player", -40, 0, 0);
		Engine.Step();
		Assert.True(Find("ShopMenu").activeSelf);
		Assert.Equal((CursorLockMode.None, true), (Cursor.lockState, Cursor.visible));
		ShopManager shop = Get<ShopManager>("Shop");
		KeepTrack.Money = 90;
		// Starting from 90, buying items 1 and 2 and trying item 2 a second time leaves 0 money
		// and both items owned.
		shop.PurchasItem(1);
		shop.PurchasItem(2);
		shop.PurchasItem(2);
		Assert.Equal((0, "0"), (KeepTrack.Money, Shown("ShopMoney")));
		Assert.Equal(new[] { true, true }, ItemsManager.items);
		Move("Player", 0, 0, 0);
		Engine.Step();
		Assert.False(Find("ShopMenu").activeSelf);
		Assert.Equal((CursorLockMode.Locked, false), (Cursor.lockState, Cursor.visible));
	}

	[Fact]
	public void EscortedShipLandsAtGundinarForTheReward()
	{
		Load("Island");
		// The quest giver stands near z = 400. After Y, 40 s with the player away lets the ship
		// land, adding 250 to the 50 money from Load and 50 experience.
		Move("Player", 0, 0, 400);
		Engine.Step();
		Assert.Equal("Hey! You want a quest?? \n we are Going to Gundinar_Dock_4\n'Y' or 'N'", Shown("DialogBox"));
		Assert.True(Find("DialogPanel").activeSelf);
		Press("y");
		Near(At("Aptinsper_Start"), At("Ship(Clone)"), 0.2f);
		Assert.True(KeepTrack.activeQuest);
		Move("Player", 0, 0, 0);
		Wait(40);
		Assert.Null(Find("Ship(Clone)"));
		Assert.Equal((50, 300, false), (KeepTrack.Exp, KeepTrack.Money, KeepTrack.activeQuest));
		Move("Player", 0, 0, 400);
		Engine.Step();
		Assert.StartsWith("Hey! You want a quest??", Shown("DialogBox"));
	}

	[Fact]
	public void OldEscortShipsFlyToTheirDocks()
	{
		Load("OldHarbour");
		Assert.Equal(1, Count("Ship(Clone)"));
		Assert.Contains("NullReferenceException", Log.ToString());
		Move("Player", 0, 0, 0);
		Engine.Step();
		Press("y");
		GameObject ship = Engine.Objects.Last(g => g.name == "Ship(Clone)");
		Near(At("E_Dock_1"), ship.transform.position, 0.2f);
		Wait(10);
		Assert.InRange(Vector3.Distance(At("S_Dock_1"), ship.transform.position), 0, 7);
		Assert.Contains("A ship has hit this box!", Log.ToString());
		// A rock placed on the ship leaves it with 4900 health points.
		Move("Rock", ship.transform.position.x, 0, ship.transform.position.z);
		Wait(0.05f);
		Assert.Equal(4900, ship.GetComponent<ShipHealth>().HealthPoints);

		Get<ShipFly>("Cruiser").setTarget(Find("S_Dock_1"));
		KeepTrackShip.Health = 0;
		float distance = Vector3.Distance(At("S_Dock_1"), At("Cruiser"));
		Wait(1);
		Assert.True(Vector3.Distance(At("S_Dock_1"), At("Cruiser")) < distance - 9);
	}

	[Fact]
	public void VillagerSaysALineForSixSeconds()
	{
		Load("Island");
		Move("Player", 40, 0, 0);
		Engine.Step();
		string line = Shown("DialogBox");
		Assert.NotEqual("", line);
		Move("Player", 0, 0, 0);
		Wait(1);
		Move("Player", 40, 0, 0);
		// The line stays through a second away and back, 5.9 s after it first showed, and is
		// cleared by 6.1 s.
		Wait(4.9f);
		Assert.Equal(line, Shown("DialogBox"));
		Wait(0.2f);
		Assert.Equal("", Shown("DialogBox"));
	}

	[Fact]
	public void WalkerFollowsThePlayer()
	{
		Load("Island");
		Move("Player", 10, 0, 10);
		Wait(15);
		Near(At("Player"), At("Walker"));
	}

	[Fact]
	public void CarDrivesSteersAndSuspends()
	{
		Load("Garage");
		Input.SetAxis("Vertical", 1);
		Input.SetAxis("Horizontal", 1);
		Wait(1);
		Assert.True(At("Car").z > 4);
		Assert.Equal(25f, Get<CarController>("Car").CurrentSteerAngle);
		Near(Quaternion.Euler(0, 25, 0) * Vector3.forward, Find("Mudguard").transform.localRotation * Vector3.forward);
		Transform wheel = Find("Wheel").transform, suspension = Find("Suspension").transform;
		Vector3 rest = suspension.localPosition;
		// Lowering the wheel by 0.1 must lower the suspension's local position by the same 0.1
		// within one frame.
		wheel.localPosition += new Vector3(0, -0.1f, 0);
		Engine.Step();
		Near(rest + new Vector3(0, -0.1f, 0), suspension.localPosition);
		Assert.NotNull(Find("SkidTrail"));
		Wait(4);
		Assert.Null(Find("SkidTrail"));
	}
}
