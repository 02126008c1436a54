/*
 * Tests of the flying game, which start the Bird scene, pick a stage from the paged grid, then
 * advance time and fire touches and hits through Do before reading Data, scene objects and HUD
 * texts. Stage, cat icon and the fish count set beforehand decide speed, perks, obstacles, the
 * boss and the outcome.
 */
using UnityEngine;
using Xunit;

public class FlyingTests : Play
{
	// Opens the stage, picks it on its page of the stage-select screen and starts the run.
	static void Fly (int stage, string icon = "Cat1")
	{
		// 1 marks a stage open; a cleared stage holds 2.
		Data.DataEvent[stage] = 1;
		Data.BirdCatIcon = icon;
		Example.Start ("Bird");
		// Ten stages to a page: stage 21 taps the next-page button twice.
		for (int page = (stage - 1) / 10; page > 0; page--) Do ("tap 360 400");
		int k = (stage - 1) % 10;
		// Five columns 70 apart and rows 60 apart: stage 12 gives k = 1, so the tap lands at 170,
		// 280.
		Do ("tap " + (100 + 70 * (k % 5)) + " " + (280 + 60 * (k / 5)), "click StartLayout");
	}

	[Fact]
	public void StageSelectPagesAndPicksOpenStagesOnly ()
	{
		// Clearing stage 1 opens stage 2; the tap at 240, 280 is shut stage 3, so nothing is
		// picked, and paging drops the pick.
		Data.DataEvent[1] = 2;
		Example.Start ("Bird");
		Assert.Equal (1, Data.DataEvent[2]);
		Assert.Contains ("Button (70, 245, 35, 35) Leader", GUI.drawn);
		Do ("tap 240 280");
		Assert.Equal (0, Data.DataEventSelectValue);
		Do ("tap 170 280");
		Assert.Equal (2, Data.DataEventSelectValue);
		Assert.Equal (0.1f, Data.Speed);
		Do ("tap 360 400");
		Assert.Equal (0, Data.DataEventSelectValue);
		Assert.Contains ("Button (140, 192, 200, 80) Level : 2", GUI.drawn);
		Assert.Contains ("Box (77, 257, 46, 46) ", GUI.drawn);
	}

	[Fact]
	public void ARunStartsWithTheCatsPerks ()
	{
		// Cat13 starts with a shield of 10 on the bird; Cat10 flies at 0.09 as bird2.
		Fly (1, "Cat13");
		Assert.Null (Find ("StartLayout"));
		Assert.True (Data.GameStart);
		Assert.Equal (10, Data.BuffValue);
		Assert.Equal ("bird1", Find ("Buff").transform.parent.gameObject.name);
		Fly (1, "Cat10");
		Assert.Equal (0.09f, Data.Speed, 5);
		Assert.NotNull (Find ("bird2"));
	}

	[Fact]
	public void DraggingSteersAndTheHudFollows ()
	{
		Fly (1);
		Do ("drag Touch 240 0");
		Assert.Equal (-1.3f, Find ("bird1").transform.localPosition.x, 5);
		Assert.Equal ("0 / 3", Text ("PlaneUpGoldFishText"));
		Assert.Equal ("Speed :  10", Text ("PlaneUpSpeedText"));
	}

	[Fact]
	public void TheCourseLoopsWithNewRocksAndFish ()
	{
		Fly (1);
		// Obstacles come only after 16 seconds, under Image001.
		Assert.Null (Find ("rock1"));
		Do ("wait 16");
		Assert.Equal ("Image001", Find ("rock1").transform.parent.gameObject.name);
		Assert.NotNull (Find ("rock2").GetComponent<Rock> ());
		Assert.Equal (1, Find ("Fish1").GetComponent<FishScript> ().FishValue);
	}

	[Theory]
	[InlineData (10, false, false)]
	[InlineData (11, true, false)]
	[InlineData (20, true, false)]
	[InlineData (21, true, true)]
	public void RaftsDriftPastStageTenAndBombsPastTwenty (int stage, bool rafts, bool bombs)
	{
		// From stage 11 rock1 drifts within half a second; from stage 21 bombs appear too.
		Fly (stage);
		Do ("wait 16");
		float x = Find ("rock1").transform.localPosition.x;
		Do ("wait 0.5");
		Assert.Equal (rafts, x != Find ("rock1").transform.localPosition.x);
		Assert.Equal (bombs, Find ("Bomb0") != null);
	}

	[Fact]
	public void CollectingAFishCountsIt ()
	{
		Fly (1);
		Do ("wait 16", "hit Fish1");
		Assert.Equal (1, Data.Distance);
		Assert.Null (Find ("Fish1"));
		Assert.Equal ("1 / 3", Text ("PlaneUpGoldFishText"));
	}

	[Fact]
	public void AShieldAbsorbsABombAndSlowTimeWearsOff ()
	{
		Fly (21);
		// Waits at most 100 seconds for both pickups; the bomb hit is the one named by BombValue
		// less one.
		for (int i = 0; i < 20 && (Find ("Buff0") == null || Find ("BuffTime0") == null); i++) Do ("wait 5");
		Do ("hit Buff0", "hit Bomb" + (Data.BombValue - 1));
		Assert.True (Data.GameStart);
		Assert.Equal (0, Data.BuffValue);
		Assert.Null (Find ("GameOverLayout(Clone)"));
		Do ("hit BuffTime0");
		Assert.Equal (0.09f, Data.Speed, 5);
		// Slow time wears off within 9.1 seconds, leaving this stage's speed of 0.12.
		Do ("wait 9.1");
		Assert.Equal (0.12f, Data.Speed, 5);
	}

	[Fact]
	public void ACrashEndsTheRunWithTenFishAFish ()
	{
		Fly (1);
		Do ("wait 16", "hit Fish1", "hit rock1");
		Assert.False (Data.GameStart);
		// A crash pays 10 a fish: 150 starting money plus 10 gives 160.
		Assert.Equal ("挑戰失敗!!\n獲得黃金魚:10", Text ("GameOverText"));
		Assert.Equal (160, PlayerPrefs.GetInt ("DataGameMoney", 0));
		Assert.True (Find ("FrontCamera").GetComponent<AdmobScript> ().enabled);
		Do ("wait 1");
		Assert.Equal (0, Find ("GameOverLayout(Clone)").transform.localPosition.y);
		Assert.False (Find ("FrontCamera").GetComponent<GameOverMove> ().enabled);
	}

	[Fact]
	public void TheBossComesDropsBombsAndLeaves ()
	{
		Fly (1);
		// Two fish call the boss on stage 1; it halts the course, drops bombs, and after 30
		// seconds is gone with speed back at 0.1.
		Data.Distance = 2;
		Do ("wait 4");
		Assert.NotNull (Find ("Boss").GetComponent<BossScripte> ());
		Assert.Equal (0, Data.Speed);
		Do ("wait 30");
		Assert.True (Data.BombValue > 0);
		Assert.Null (Find ("Boss"));
		Assert.Equal (0.1f, Data.Speed);
	}

	[Theory]
	[InlineData (10, 29, true)]
	[InlineData (2, 2, false)]
	[InlineData (10, 2, false)]
	public void TheBossComesOnItsStagesOnly (int stage, int fish, bool boss)
	{
		Fly (stage);
		Data.Distance = fish;
		Do ("wait 5");
		Assert.Equal (boss, Find ("Boss") != null);
	}

	[Fact]
	public void AWinPaysAThousandAFishAndOpensTheNextStage ()
	{
		Fly (1);
		// Three fish win: 3 × 1000 added to 150 gives 3150, and stage 1 is saved as cleared.
		Data.Distance = 3;
		Do ("wait 0.1");
		Assert.Equal ("恭喜過關!!\n獲得黃金魚:3000", Text ("GameOverText"));
		Assert.Equal (3150, PlayerPrefs.GetInt ("DataGameMoney", 0));
		Assert.Equal (2, PlayerPrefs.GetInt ("DataEvent1", 0));
		Example.Start ("Bird");
		Assert.Equal (1, Data.DataEvent[2]);
	}

	[Fact]
	public void TheBannerAdShowsOnStageSelectUntilTheRunStarts ()
	{
		Assert.Equal ("AdMob: banner shown", Printed (() => Example.Start ("Bird")));
		Assert.Equal ("AdMob: banner hidden", Printed (() => Do ("tap 100 280", "click StartLayout")));
		Assert.Null (Find ("Admob"));
	}

	[Fact]
	public void NoAdsOnceTheyAreRemoved ()
	{
		// With ads removed, the banner is never shown and the ad component stays off after a
		// crash.
		Data.StoreAdmob = 1;
		Assert.DoesNotContain ("banner shown", Printed (() => {
			Fly (1);
			Do ("wait 16", "hit rock1");
		}));
		Assert.False (Find ("FrontCamera").GetComponent<AdmobScript> ().enabled);
	}

	[Fact]
	public void TheBackgroundFitsTheView ()
	{
		Example.Start ("Bird");
		Assert.Equal (new Vector3 (0.6f, 0.1f, 1), Find ("Screen").transform.localScale);
	}
}
