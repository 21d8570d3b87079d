/*
 * Each test starts from Game.Load and pushes one rule to its edge: the limits of the experience
 * bands, money one short of a price, an unknown item number or scene name, and a second answer to
 * the quest giver. SpawnEscort serves the ship tests: it moves the player to the quest giver at z
 * = 400, gives the offer one frame, presses Y and returns the new ship.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : Game
{
	/// <summary>
	/// The expected values fit exp / 60 for level 1, (exp − 60) / 440 for level 2 and (exp − 500) /
	/// 1500 for level 3, so 1250 gives 750 / 1500 = 0.5.
	/// </summary>
	[Theory]
	[InlineData(0, "1", 0f)]
	[InlineData(60, "1", 1f)]
	[InlineData(61, "2", 1f / 440)]
	[InlineData(500, "2", 1f)]
	[InlineData(1250, "3", 0.5f)]
	[InlineData(2000, "3", 1f)]
	[InlineData(26000, "4", 0.5f)]
	public void ExperienceBandsSetLevelAndBar(int exp, string level, float bar)
	{
		Load("Island");
		KeepTrack.Exp = exp;
		Engine.Step();
		Assert.Equal(level, Shown("Level"));
		Assert.Equal(bar, Get<Slider>("ExpBar").value, 4);
	}

	[Fact]
	public void EveryEscortRouteLeadsBackAndIsTheOneOffered()
	{
		// Eight islands with docks 4, 5 and 6 give 24 routes with ids 1 to 24; docks the scene
		// lacks are made as empty objects so that every route has a target.
		string[] docks = new[] { "Aptinsper", "Elsewhere", "Gundinar", "Nuluk", "Entfurnun", "Mohill", "Epos", "Bowick" }
			.SelectMany(island => new[] { 4, 5, 6 }.Select(n => island + "_Dock_" + n)).ToArray();
		Load("Island");
		foreach (string dock in docks)
			if (Find(dock) == null) new GameObject(dock);
		ShipNavManager4 manager = Get<ShipNavManager4>("ShipNavManager");
		for (int id = 1; id <= docks.Length; id++)
		{
			manager.MakeAndAddShipToList(id);
			manager.setShipStartLocation(id, docks[id - 1]);
			manager.determineToLocation(id);
			string to = manager.getShip(id).getNavTarget().name;
			Assert.Equal("Going to " + to, manager.findShipPath(docks[id - 1]));
			Assert.Equal("Going to " + docks[id - 1], manager.findShipPath(to));
		}
	}

	[Fact]
	public void AttackUpgradeNeedsAHundred()
	{
		Load("Island");
		// 99 is one short of the 100 that the upgrade costs, so nothing changes.
		KeepTrack.Money = 99;
		Get<KeepTrack>("KeepTrack").addAttack();
		Assert.Equal((1, 99), (KeepTrack.attackValues, KeepTrack.Money));
	}

	[Fact]
	public void NpcTakesNoForAnAnswerAndTellsABusyPlayer()
	{
		Load("Island");
		Move("Player", 0, 0, 400);
		Engine.Step();
		// N spawns no ship. A later Y thanks the player, and the next frame already reports the
		// running job, as does (400, 0, 400).
		Press("n");
		Assert.Equal("Fine, I guess I didn't want your help anyways.", Shown("DialogBox"));
		Assert.False(KeepTrack.activeQuest);
		Assert.Null(Find("Ship(Clone)"));
		Press("y");
		Assert.Equal("Thank you so much! I am extremmely grateful! :D", Shown("DialogBox"));
		Engine.Step();
		Assert.Equal("Looks like you already have a job. -_-", Shown("DialogBox"));
		Move("Player", 0, 0, 0);
		Engine.Step();
		Assert.False(Find("DialogPanel").activeSelf);
		Move("Player", 400, 0, 400);
		Wait(0.1f);
		Assert.Equal("Looks like you already have a job. -_-", Shown("DialogBox"));
	}

	[Fact]
	public void GunDoesNotFireWhileReloading()
	{
		Load("Island");
		// Fire1 right after loading falls inside the reload, so there is no boom and the gun stays
		// away.
		Press("Fire1");
		Assert.Null(Find("Boom(Clone)"));
		Assert.False(Find("HeldGun").activeSelf);
	}

	[Fact]
	public void ShopSellsNothingForAnUnknownNumber()
	{
		Load("Island");
		Get<ShopManager>("Shop").PurchasItem(3);
		Assert.Equal((50, "50"), (KeepTrack.Money, Shown("ShopMoney")));
		Assert.Equal(new[] { false, false }, ItemsManager.items);
	}

	[Fact]
	public void UnknownLevelChangesNothing()
	{
		Load("MainMenu");
		Get<MainMenuOptions>("Menu").LoadLevels("Nowhere");
		Engine.Step();
		Assert.NotNull(Find("Menu"));
		Assert.Contains("Scene 'Nowhere' couldn't be loaded", Log.ToString());
	}

	static GameObject SpawnEscort()
	{
		Move("Player", 0, 0, 400);
		Engine.Step();
		Press("y");
		return Find("Ship(Clone)");
	}

	[Fact]
	public void PlayerRidesTheDeckUntilLeavingIt()
	{
		Load("Island");
		GameObject ship = SpawnEscort();
		// At (30, 1, 400) the player stands on the deck, becomes the ship's child and keeps its
		// offset for a second; back at the origin it has no parent.
		Move("Player", 30, 1, 400);
		Engine.Step();
		Assert.Same(ship.transform, Find("Player").transform.parent);
		Vector3 offset = At("Player") - ship.transform.position;
		Wait(1);
		Near(offset, At("Player") - ship.transform.position);
		Move("Player", 0, 0, 0);
		Engine.Step();
		Assert.Null(Find("Player").transform.parent);
	}

	[Fact]
	public void ShipWithoutHealthIsLostWithTheQuest()
	{
		Load("Island");
		// With ship health at 100, a still bird at (30, 0, 400) sinks the ship within 0.1 s and
		// ends the quest with −25 experience and −50 reputation.
		KeepTrackShip.Health = 100;
		GameObject ship = SpawnEscort();
		StillBird(30, 0, 400);
		Wait(0.1f);
		Assert.Null(Find("Ship(Clone)"));
		Assert.Equal((false, -25, -50), (KeepTrack.activeQuest, KeepTrack.Exp, KeepTrack.Rep));
	}

	[Fact]
	public void LandingBoxRemovesShips()
	{
		Load("Island");
		SpawnEscort();
		Move("Ship(Clone)", 200, 0, 300);
		Engine.Step();
		Assert.Null(Find("Ship(Clone)"));
	}

	[Fact]
	public void BirdsTurnToGoodThingsStopInHitZonesAndRoarLeavingReAttack()
	{
		Load("Island");
		GameObject bird = StillBird(3, 0.5f, 40);
		BaddyAI baddy = bird.GetComponent<BaddyAI>();
		// The bird turns to face −x, stops attacking once moved to (300, 0, 0), and attacks again
		// with its roar at (300, 0, 50).
		Wait(0.05f);
		Near(new Vector3(-1, 0, 0), bird.transform.forward);
		Move("Bird(Clone)", 300, 0, 0);
		Vector3 heading = bird.transform.forward;
		Wait(0.05f);
		Assert.False(baddy.attacking);
		Assert.NotEqual(heading, bird.transform.forward);
		Move("Bird(Clone)", 300, 0, 50);
		Engine.Step();
		Assert.True(baddy.attacking);
		Assert.True(baddy.Rawr.isPlaying);
	}
}
