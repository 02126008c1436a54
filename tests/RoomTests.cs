/*
 * Tests of the cat room: each sets Data or saved PlayerPrefs, starts Main, clicks, drags and waits
 * through Do, then checks Data, scene objects and texts. Cat objects are named by variety number
 * then slot, so Cat52 is a Cat5 in slot 2. They cover loading and saving, buying kittens and
 * appliances, timed care, growth, births, deaths, stinks and the store window.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests : Play
{
	[Fact]
	public void StartRebuildsTheRoomFromSavedProgress ()
	{
		// Saved values replace Data's defaults; belly 40 comes back as 70 because the feeder
		// spends one of its five charges (5 → 4) for +30 at once.
		PlayerPrefs.SetInt ("DataGameMoney", 999);
		PlayerPrefs.SetString ("DataCatVariety2", "Cat5");
		PlayerPrefs.SetInt ("DataCatBelly2", 40);
		PlayerPrefs.SetInt ("DataCatHappy2", 90);
		PlayerPrefs.SetInt ("DataAutomatic2", 5);
		PlayerPrefs.SetString ("DataStinkNumber3", "Stink3");
		PlayerPrefs.SetInt ("DataEvent2", 2);
		PlayerPrefs.Save ();
		Example.Start ("Main");
		Assert.Equal (999, Data.DataGameMoney);
		Assert.Equal ("Cat4", Find ("Cat52").GetComponent<CatScript> ().CatIcon);
		Assert.Equal (70, Data.DataCatBelly[2]);
		Assert.Equal (4, Data.DataAutomatic[2]);
		Assert.NotNull (Find ("Stink3").GetComponent<StinkScript> ());
		Assert.Equal (2, Data.DataEvent[2]);
	}

	[Fact]
	public void MenusSlideInAndOut ()
	{
		Example.Start ("Main");
		// Menus take a second to slide in to x 0, and closing destroys the clone.
		Do ("click Store", "wait 1");
		Assert.Equal (0, Find ("StoreSprite(Clone)").transform.localPosition.x);
		Do ("click StoreClose", "wait 1");
		Assert.Null (Find ("StoreSprite(Clone)"));
	}

	[Fact]
	public void EachKindOfKittenIsBought ()
	{
		Data.DataGameMoney = 900;
		// Three kittens fill slots 1 to 3 in order for the whole 900, and each new kitten's
		// stamina is reset from 300 to 0; the purchase note then fades within a second.
		Data.DataCatPhysical[1] = Data.DataCatPhysical[2] = Data.DataCatPhysical[3] = 300;
		Example.Start ("Main");
		Do ("click PetStoreCat1", "click PetStoreCat4", "click PetStoreCat7");
		Assert.Equal (new[] { 0, 0, 0 }, Data.DataCatPhysical[1..4]);
		Assert.Equal ("Cat1", Find ("Cat11").GetComponent<CatScript> ().CatIcon);
		Assert.Equal ("Cat4", Find ("Cat42").GetComponent<CatScript> ().CatIcon);
		Assert.Equal ("Cat7", Find ("Cat73").GetComponent<CatScript> ().CatIcon);
		Assert.Equal (0, Data.DataGameMoney);
		Assert.Equal ("紅毛幼喵 購買成功", Text ("PetStoreNoMoney"));
		Do ("wait 1");
		Assert.Equal (0, Find ("PetStoreNoMoney").GetComponent<TextMesh> ().color.a);
	}

	[Fact]
	public void APurchaseNeedsTheMoneyAndAFreeSlot ()
	{
		Example.Start ("Main");
		// New games start with 150: too little for Cat4, enough for Cat1, which is refused here
		// only because slots 1 to DataCatValueMax less one are full.
		Do ("click PetStoreCat4");
		Assert.Equal ("黃金魚不足", Text ("PetStoreNoMoney"));
		for (int i = 1; i < Data.DataCatValueMax; i++) Data.DataCatVariety[i] = "Cat1";
		Do ("click PetStoreCat1");
		Assert.Equal ("數量已達上限", Text ("PetStoreNoMoney"));
		Assert.Equal (150, Data.DataGameMoney);
	}

	[Fact]
	public void AppliancesAreBoughtAndCareForTheCats ()
	{
		Data.DataGameMoney = 500;
		Data.DataBellyInvokeTime = 1;
		Cat (1, "Cat1");
		Data.DataCatBelly[1] = 40;
		Data.DataCatHappy[1] = 50;
		Example.Start ("Main");
		// Buying sets charges of 9, 9 and 30 at indices 2, 3 and 6, and feeder and toy act at
		// once: belly 40 → 70, happiness 50 → 80.
		Do ("click ApplianceAutomaticFood", "click ApplianceAutomaticPlay", "click ApplianceAutomaticSand");
		Assert.Equal (new[] { 9, 9, 30 }, new[] { Data.DataAutomatic[2], Data.DataAutomatic[3], Data.DataAutomatic[6] });
		Assert.Equal (70, Data.DataCatBelly[1]);
		Assert.Equal (80, Data.DataCatHappy[1]);
		Assert.Equal ("貓沙 購買成功", Text ("ApplianceStoreNoMoney"));
		Data.DataCatBelly[1] = 60;
		// One tick costs a point and a charge adds 30: 60 − 1 + 30 = 89, leaving 8 charges.
		Do ("wait 1");
		Assert.Equal (89, Data.DataCatBelly[1]);
		Assert.Equal (8, Data.DataAutomatic[2]);
	}

	[Fact]
	public void AutomaticCareSpendsChargesAndTheApplianceGoesAtNone ()
	{
		Cat (1, "Cat1");
		Cat (2, "Cat1");
		Data.DataCatBelly[1] = Data.DataCatBelly[2] = 10;
		// The one feeder charge feeds slot 1 only (10 → 40) and the feeder is removed; three
		// litter charges clear both stinks and leave 1.
		Data.DataAutomatic[2] = 1;
		Data.DataStinkNumber[4] = "Stink4";
		Data.DataStinkNumber[5] = "Stink5";
		Data.DataStinkValue = 2;
		Data.DataAutomatic[6] = 3;
		Example.Start ("Main");
		Do ("wait 0.1");
		Assert.Equal (new[] { 40, 10 }, new[] { Data.DataCatBelly[1], Data.DataCatBelly[2] });
		Assert.Null (Find ("AutomaticFood"));
		Assert.Null (Find ("Stink4"));
		Assert.Null (Find ("Stink5"));
		Assert.Equal (0, Data.DataStinkValue);
		Assert.Equal (1, Data.DataAutomatic[6]);
		Assert.NotNull (Find ("AutomaticSand"));
	}

	[Fact]
	public void PickingACatShowsItsStatusUntilClosed ()
	{
		Example.Start ("Main");
		Do ("click PetStoreCat1");
		Data.DataCatBelly[1] = 45;
		Do ("click Cat11");
		Assert.Equal ("45%", Text ("BellyText"));
		Sprite icon = Find ("BCatIcon").GetComponent<SpriteRenderer> ().sprite;
		Assert.Equal ("Cat1Icon", icon.name);
		Do ("wait 0.5");
		Assert.Same (icon, Find ("BCatIcon").GetComponent<SpriteRenderer> ().sprite);
		// The icon keeps the same sprite while open, and a 45% belly colours its bar yellow.
		Assert.Equal (new Color (1, 1, 0, 1), Find ("BellyBarColor").GetComponent<SpriteRenderer> ().color);
		Assert.True (Find ("Btn1").GetComponent<Collider> ().enabled);
		// Closing empties the text and disables the action buttons and the Background's MainShow;
		// picking again restores the icon.
		Do ("click StatusClose");
		Assert.Equal ("", Text ("BellyText"));
		Assert.False (Find ("Btn1").GetComponent<Collider> ().enabled);
		Assert.False (Find ("Background").GetComponent<MainShow> ().enabled);
		Do ("click Cat11");
		Assert.Equal ("Cat1Icon", Find ("BCatIcon").GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void FeedingFillsTheBellyUpToAHundredForItsPrice ()
	{
		Example.Start ("Main");
		Do ("click PetStoreCat1", "click Cat11", "click Btn1");
		// Food adds 30 (10 → 40), fish fills to the cap of 100, together costing 80 of 110; with
		// 30 left fish is refused and the note turns opaque.
		Data.DataCatBelly[1] = 10;
		Data.DataGameMoney = 110;
		Do ("click Btn1Food");
		Assert.Equal (40, Data.DataCatBelly[1]);
		Do ("click Btn1Fish");
		Assert.Equal (100, Data.DataCatBelly[1]);
		Assert.Equal ("Cat1EatFish1", Find ("Cat11").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (30, Data.DataGameMoney);
		Data.DataCatBelly[1] = 10;
		Do ("click Btn1Fish");
		Assert.Equal (10, Data.DataCatBelly[1]);
		Assert.Equal (1, Find ("Btn1NoMoney").GetComponent<TextMesh> ().color.a);
	}

	[Fact]
	public void PlayingRaisesHappinessUpToAHundred ()
	{
		Example.Start ("Main");
		Do ("click PetStoreCat1", "click Cat11", "click Btn2");
		// Touch adds 30 for free (50 left after the 100 kitten); the stick fills to 100 for 30.
		Data.DataCatHappy[1] = 10;
		Do ("click Btn2Touch");
		Assert.Equal (40, Data.DataCatHappy[1]);
		Assert.Equal (50, Data.DataGameMoney);
		Do ("click Btn2Stick");
		Assert.Equal (100, Data.DataCatHappy[1]);
		Assert.Equal (20, Data.DataGameMoney);
		Assert.Equal ("撫摸:0", Text ("Btn2TouchText"));
	}

	[Fact]
	public void SellingACatPaysItsPrice ()
	{
		Example.Start ("Main");
		Do ("click PetStoreCat1", "click Cat11", "click Btn3");
		// A Cat1 sells for 50, so money goes 50 → 100 and its slot is emptied.
		Assert.Equal ("名稱:灰色小貓\n\n售價:50", Text ("Btn3Text"));
		Do ("click Btn3Sell");
		Assert.Null (Find ("Cat11"));
		Assert.Equal ("", Data.DataCatVariety[1]);
		Assert.Equal (100, Data.DataGameMoney);
	}

	[Fact]
	public void ACatWandersAndGetsHungryAndBored ()
	{
		Data.DataBellyInvokeTime = Data.DataHappyInvokeTime = 1;
		Example.Start ("Main");
		// Belly and happiness each lose one point within five seconds, and the cat has moved from
		// (0, 0, −2).
		Do ("click PetStoreCat1", "wait 5");
		Assert.Equal (99, Data.DataCatBelly[1]);
		Assert.Equal (99, Data.DataCatHappy[1]);
		Assert.NotEqual (new Vector3 (0, 0, -2), Find ("Cat11").transform.localPosition);
	}

	[Fact]
	public void ACatGrowsOnlyWhenFedAndHappy ()
	{
		Cat (1, "Cat1", 599);
		// Belly 59 stops growth; at 60 the Cat1 at 599 becomes a Cat2, rebuilt as Cat21 with the
		// old icon and scale (0.5, 3, 1).
		Data.DataCatBelly[1] = 59;
		Example.Start ("Main");
		Do ("wait 1.1");
		Assert.Equal (599, Data.DataCatGrow[1]);
		Data.DataCatBelly[1] = 60;
		Do ("wait 2");
		Assert.Equal ("Cat2", Data.DataCatVariety[1]);
		Assert.Null (Find ("Cat11"));
		Assert.Equal ("Cat1", Find ("Cat21").GetComponent<CatScript> ().CatIcon);
		Assert.Equal (new Vector3 (0.5f, 3, 1), Find ("Cat21").transform.localScale);
	}

	[Fact]
	public void OnlyAdultsGainStaminaUpToFull ()
	{
		// An adult Cat3 at 1800 gains stamina up to the cap of 300; the young Cat2 stays at 0.
		Cat (1, "Cat3", 1800);
		Cat (2, "Cat2");
		Data.DataCatPhysical[1] = 299;
		Example.Start ("Main");
		Do ("wait 2.1");
		Assert.Equal (new[] { 300, 0 }, new[] { Data.DataCatPhysical[1], Data.DataCatPhysical[2] });
	}

	[Fact]
	public void AnAdultGivesBirthIntoAFreeSlotOnly ()
	{
		Cat (1, "Cat6", 1800);
		// A child counter of 600 births only into a free slot: with all taken no birth is counted;
		// once slot 7 empties a Cat4 arrives there and the counter resets.
		Data.DataCatChild[1] = 600;
		for (int i = 2; i < Data.DataCatValueMax; i++) Cat (i, "Cat1");
		Example.Start ("Main");
		Do ("wait 1.1");
		Assert.Equal (0, Data.DataAllMessage[2]);
		Data.DataCatVariety[7] = "";
		Do ("wait 1");
		Assert.Equal ("Cat4", Data.DataCatVariety[7]);
		Assert.NotNull (Find ("Cat47"));
		Assert.Equal (0, Data.DataCatChild[1]);
	}

	// A birth is rare (Cat10) at one in five with two adults each of Cat3, Cat6 and Cat9, and rare
	// (Cat13) at one in ten with three each of Cat3, Cat6, Cat9 and Cat12.
	[Theory]
	[InlineData (2, "Cat10")]
	[InlineData (3, "Cat13")]
	public void RareBirths (int each, string rare)
	{
		// Tries seeds 1 to 59, clearing Data each time; adults come in runs of each, so for 2
		// slots 1–2 are Cat3, 3–4 Cat6 and 5–6 Cat9.
		bool born = false;
		for (int seed = 1; seed < 60 && !born; seed++) {
			NewData ();
			string[] adults = { "Cat3", "Cat6", "Cat9", "Cat12" };
			for (int i = 0; i < each * (each + 1); i++) {
				Cat (i + 1, adults[i / each], 1800);
				Data.DataCatChild[i + 1] = 600;
			}
			UnityEngine.Random.seed = seed;
			Example.Start ("Main");
			Do ("wait 1.1");
			born = Data.DataCatVariety.Contains (rare);
		}
		Assert.True (born);
	}

	[Fact]
	public void ACatDiesOrRunsAwayWhenItsCountdownEnds ()
	{
		Cat (1, "Cat1");
		Cat (2, "Cat1");
		// Both countdowns start at 2: after 2.1 seconds cat 1 still stands, by 3.1 both are gone,
		// and each of the first two message counts holds 1.
		Data.DataCatBelly[1] = 0;
		Data.DataCatDead[1] = 2;
		Data.DataCatHappy[2] = 0;
		Data.DataCatflee[2] = 2;
		Example.Start ("Main");
		Do ("wait 2.1");
		Assert.NotNull (Find ("Cat11"));
		Do ("wait 1");
		Assert.Null (Find ("Cat11"));
		Assert.Null (Find ("Cat12"));
		Assert.Equal (new[] { 1, 1, 0 }, Data.DataAllMessage);
		Assert.Equal (new[] { "", "" }, new[] { Data.DataCatVariety[1], Data.DataCatVariety[2] });
	}

	[Fact]
	public void StinksStopAtTwentyAndMakeCatsUnhappier ()
	{
		Data.DataInvokeStinkTime = Data.DataHappyInvokeTime = 1;
		// At 20 stinks no new one appears, and happiness drops 100 → 93 within 1.1 seconds.
		Data.DataStinkValue = 20;
		Cat (1, "Cat1");
		Data.DataCatStink[1] = 1;
		Example.Start ("Main");
		Do ("wait 1.1");
		Assert.Null (Find ("Stink1"));
		Assert.Equal (93, Data.DataCatHappy[1]);
	}

	[Fact]
	public void TheMessagePanelTellsOfEventsUntilTapped ()
	{
		Cat (1, "Cat3", 1800);
		Data.DataCatChild[1] = 600;
		Example.Start ("Main");
		Do ("wait 1.5");
		// A birth posts the panel; MessageIcon closes it and clears the counts, and MessageClose
		// closes a later one without printing an exception.
		Assert.Equal ("恭喜生小貓了:1隻    ", Text ("MessageText"));
		Assert.Equal (0, Find ("MessageSprite(Clone)").transform.localPosition.x);
		Do ("click MessageIcon", "wait 1");
		Assert.Null (Find ("MessageSprite(Clone)"));
		Assert.Equal (new[] { 0, 0, 0 }, Data.DataAllMessage);
		Data.DataCatChild[1] = 600;
		Do ("wait 1.5");
		Assert.Equal (0, Find ("MessageSprite(Clone)").transform.localPosition.x);
		Assert.DoesNotContain ("Exception", Printed (() => Do ("click MessageClose", "wait 1")));
		Assert.Null (Find ("MessageSprite(Clone)"));
	}

	[Fact]
	public void DraggingMovesTheCatToThePointer ()
	{
		Example.Start ("Main");
		// A drag to 240, 400 puts the cat at (−1, −10) and keeps its depth of −2.
		Do ("click PetStoreCat1", "drag Cat11 240 400");
		Assert.Equal (new Vector3 (-1, -10, -2), Find ("Cat11").transform.localPosition);
	}

	[Fact]
	public void AStinkIsCleanedByTappingIt ()
	{
		Data.DataInvokeStinkTime = 1;
		Example.Start ("Main");
		Do ("click PetStoreCat1");
		// A stink level of 1 yields Stink1 within 1.1 seconds; tapping it clears the count and the
		// slot's name.
		Data.DataCatStink[1] = 1;
		Do ("wait 1.1");
		Assert.Equal ("Stink1", Data.DataStinkNumber[1]);
		Do ("click Stink1");
		Assert.Null (Find ("Stink1"));
		Assert.Equal (0, Data.DataStinkValue);
		Assert.Equal ("", Data.DataStinkNumber[1]);
	}

	[Fact]
	public void FightSavesTheRoomAndTheNextStartRebuildsIt ()
	{
		Example.Start ("Main");
		Do ("click PetStoreCat1", "click Cat11");
		Data.DataCatPhysical[1] = 300;
		// Fight saves before leaving for the stage select; after NewData the room reloads with 50
		// left and stamina saved as 1.
		Do ("click Fight");
		Assert.NotNull (Find ("StartLayout"));
		PlayerPrefs.Save ();
		NewData ();
		Example.Start ("Main");
		Assert.Equal ("Cat1", Data.DataCatVariety[1]);
		Assert.NotNull (Find ("Cat11"));
		Assert.Equal (50, Data.DataGameMoney);
		Assert.Equal (1, Data.DataCatPhysical[1]);
	}

	[Fact]
	public void EveryStinkIsSavedAndComesBack ()
	{
		// After saving and reloading, twenty stink clicks bring the count back to 0.
		for (int i = 1; i < Data.DataStinkNumber.Length; i++) Data.DataStinkNumber[i] = "Stink" + i;
		Data.DataStinkValue = 20;
		Cat (1, "Cat1");
		Example.Start ("Main");
		Do ("click Cat11", "click Fight");
		PlayerPrefs.Save ();
		NewData ();
		Example.Start ("Main");
		Do (Enumerable.Range (1, 20).Select (i => "click Stink" + i).ToArray ());
		Assert.Equal (0, Data.DataStinkValue);
	}

	[Fact]
	public void FightIsRefusedBelowFullStamina ()
	{
		Cat (1, "Cat3", 1800);
		Data.DataCatPhysical[1] = 299;
		Example.Start ("Main");
		// Below 300 stamina Fight only warns and the room stays.
		Do ("click Cat31", "click Fight");
		Assert.Equal ("貓的體力不足", Text ("FightText"));
		Assert.NotNull (Find ("Background"));
	}

	[Fact]
	public void ExitEndsTheRunAndKeepsTheSavedProgress ()
	{
		PlayerPrefs.SetInt ("DataGameMoney", 5000);
		PlayerPrefs.Save ();
		// Console input scripts the run: the exit is confirmed, so the queued purchase leaves no
		// cat, the saved 5000 is kept and PlayerPrefs.txt is written.
		System.Console.SetIn (new System.IO.StringReader ("click Exit\nclick ExitDefine\nclick PetStoreCat1\n"));
		Example.Main (new[] { "Bird" });
		Assert.True (Engine.quit);
		Assert.Equal (5000, Data.DataGameMoney);
		Assert.Equal ("", Data.DataCatVariety[1]);
		Assert.True (System.IO.File.Exists ("PlayerPrefs.txt"));
	}

	[Fact]
	public void TheStoreWindowRefusesAnUnpaidPurchaseAndCloses ()
	{
		Example.Start ("Main");
		// Unpaid, the tap at 240, 360 leaves StoreAdmob at 0, and 240, 480 closes the window.
		Do ("click InAppStore", "tap 240 360");
		Assert.True (ExampleWindow.isVisible);
		Assert.Equal (0, Data.StoreAdmob);
		Do ("tap 240 480");
		Assert.False (ExampleWindow.isVisible);
	}

	[Fact]
	public void APaidPurchaseRemovesTheAds ()
	{
		// Paid, the same tap saves StoreAdmob as 1 and the next Bird scene turns its ad component
		// off.
		Billing.Paid = true;
		Example.Start ("Main");
		Do ("click InAppStore", "tap 240 360");
		Assert.Equal (1, PlayerPrefs.GetInt ("StoreAdmob", 0));
		Example.Start ("Bird");
		Do ("wait 0.1");
		Assert.False (Find ("Admob").GetComponent<AdmobScript> ().enabled);
	}
}
