/*
 * The automatic litter box. Each time it is enabled it removes every stink (its object, its
 * DataStinkNumber slot and one from DataStinkValue) for one charge of DataAutomatic[6] each, then
 * disables itself. With no charges left the appliance goes.
 */
using UnityEngine;

public class AutoSandScript : Data
{
	void Update ()
	{
		for(int i=1;i<DataStinkNumber.Length;i++){
			if(DataStinkNumber[i]!=string.Empty&&DataAutomatic[6]>0){
				Destroy(GameObject.Find(DataStinkNumber[i]));
				DataStinkNumber[i]=string.Empty;
				DataStinkValue--;
				DataAutomatic[6]--;
			}
		}
		if(DataAutomatic[6]<=0) Destroy(gameObject);
		enabled=false;
	}
}
