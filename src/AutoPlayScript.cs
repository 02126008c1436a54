/*
 * The automatic toy: one round of play per enabling, as AutoFoodScript does for food, on the cats'
 * happiness and the charges in DataAutomatic[3].
 */
using UnityEngine;

public class AutoPlayScript : AutoFoodScript
{
	public AutoPlayScript ()
	{
		AutoNumber=3;
	}

	protected override int[] CatValue ()
	{
		return DataCatHappy;
	}
}
