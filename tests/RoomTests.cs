using UnityEngine;
using Xunit;

public class RoomTests : Play
{
	[Fact]
	public void FightSavesTheRoomAndTheNextStartRebuildsIt ()
	{
		Example.Start ("Main");
		Do ("click PetStoreCat1", "click Cat11");
		Data.DataCatPhysical[1] = 300;
		Do ("click Fight");
		Assert.NotNull (Find ("StartLayout"));
		PlayerPrefs.Save ();
		NewData ();
		Assert.Equal ("", Data.DataCatVariety[1]);
		Example.Start ("Main");
		Assert.Equal ("Cat1", Data.DataCatVariety[1]);
		Assert.NotNull (Find ("Cat11"));
		Assert.Equal (50, Data.DataGameMoney);
	}
}
