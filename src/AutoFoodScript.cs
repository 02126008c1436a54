/*
 * The automatic feeder. Each time it is enabled it does one round and disables itself: every cat
 * whose value is below 60 gets 30 more, capped at 100, for one charge of DataAutomatic[AutoNumber]
 * each. With no charges left the appliance goes.
 */
using UnityEngine;

public class AutoFoodScript : Data
{
	protected int AutoNumber=2;

	protected virtual int[] CatValue ()
	{
		return DataCatBelly;
	}

	void Update ()
	{
		int[] value=CatValue();
		for(int i=1;i<DataCatValueMax;i++){
			if(DataCatVariety[i]!=string.Empty&&value[i]<60&&DataAutomatic[AutoNumber]>0){
				value[i]=value[i]+30>100?100:value[i]+30;
				DataAutomatic[AutoNumber]--;
			}
		}
		if(DataAutomatic[AutoNumber]<=0) Destroy(gameObject);
		enabled=false;
	}
}
