/*
 * Slides the message sprite 0.5 per frame. It moves toward x=0 while DataBtnSwitch[7] is set. Once
 * the switch is cleared it moves toward x=-10 and then destroys the sprite. At either end it
 * disables the MessageMove on Background.
 */
using UnityEngine;

public class MessageMove : Data
{
	GameObject[] MessageGO=new GameObject[2];
	string[] MessageStr=new string[2]{"MessageSprite(Clone)","Background"};
	// Use this for initialization
	void Start ()
	{
		for(int i=0;i<2;i++){
			MessageGO[i]=GameObject.Find(MessageStr[i]);
		}
	}
	// Update is called once per frame
	void Update ()
	{
		// The sprite is looked up again every frame, so a newly spawned clone is picked up.
		MessageGO[0]=GameObject.Find(MessageStr[0]);
		
		if(Data.DataBtnSwitch[7]){
			if(MessageGO[0].transform.localPosition.x!=0){
				MessageGO[0].transform.Translate(0.5f,0,0);
				if(MessageGO[0].transform.localPosition.x==0){
					MessageGO[1].GetComponent<MessageMove>().enabled=false;
				}
			}
		}
		else if (Data.DataBtnSwitch[7]==false){
			if(MessageGO[0].transform.localPosition.x!=-10){
				MessageGO[0].transform.Translate(-0.5f,0,0);
				if(MessageGO[0].transform.localPosition.x==-10){
					Destroy(MessageGO[0]);
					MessageGO[1].GetComponent<MessageMove>().enabled=false;
				}
			}
		}
	}
}
