/*
 * While DataBtnSwitch[7] is on, builds the message text from the Data.DataAllMessage counters and
 * then disables itself after one write. Tapping clears the counters and the switch, and enables
 * MessageMove to slide the panel away.
 */
using UnityEngine;

public class MessageBtn : MonoBehaviour
{
	string[] AllMessage=new string[3]{"小貓餓死:","小貓逃跑:","恭喜生小貓了:"};
	string[] AllMessageText=new string[3]{string.Empty,string.Empty,string.Empty};
	// Update is called once per frame
	void Update ()
	{
		if(Data.DataBtnSwitch[7]){
			for(int i=0;i<3;i++){
				// A zero count gives an empty segment, so only the events that occurred appear.
				if(Data.DataAllMessage[i]!=0) AllMessageText[i]=AllMessage[i]+Data.DataAllMessage[i]+"隻    ";
				else AllMessageText[i]=string.Empty;
			}
			GameObject.Find("MessageIcon").GetComponent<MessageBtn>().enabled=false;
			GameObject.Find("MessageText").GetComponent<TextMesh>().text=AllMessageText[0]+AllMessageText[1]+AllMessageText[2];
		}
	}
	
	void OnMouseDown()
	{
		Data.DataBtnSwitch[7]=false;
		for(int i=0;i<3;i++){
			Data.DataAllMessage[i]=0;
		}
		GameObject.Find("Background").GetComponent<MessageMove>().enabled=true;
	}
}
