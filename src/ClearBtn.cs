/*
 * Closes the cat detail panel when released: it hides the Fight button and the bars, turns off the
 * three panel buttons, clears the selection and text, and disables MainShow on Background.
 */
using UnityEngine;
public class ClearBtn : Data {
    GameObject[] GO = new GameObject[4];//猫
    string[] GOStr = new string[] { "Background", "BellyText", "HappyText", "BCatIcon" };
    void Start() {
        for (int i = 0; i < 4; i++) {
            GO[i] = GameObject.Find(GOStr[i]);
        }
    }
    void OnMouseUp() {
        GameObject.Find("Fight").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Fight").GetComponent<BoxCollider>().enabled = false;
        for (int i = 0; i < 3; i++) {//关闭(饱食度btn、幸福度btn、清整理btn)按钮交互
            GameObject.Find(DataBtnStr[i]).GetComponent<BoxCollider>().enabled = false;
        }
        for (int i = 0; i < 4; i++) {
            GameObject.Find(BarStr[i]).GetComponent<SpriteRenderer>().enabled = false;
        }
        DataShowValue = 0;
        DataShowComponent = string.Empty;
        GO[1].GetComponent<TextMesh>().text = string.Empty;
        GO[2].GetComponent<TextMesh>().text = string.Empty;
        // DataShowValue is already reset to 0 here, so the icon is loaded from slot 0's variety
        // name plus "Icon".
        GO[3].GetComponent<SpriteRenderer>().sprite = Sprite.Create(Resources.Load<Texture2D>(DataCatVariety[DataShowValue] + "Icon"), new Rect(0.0f, 0.0f, 256.0f, 256.0f), new Vector2(0.0f, 0.0f), 100.0f);
        GO[0].GetComponent<MainShow>().enabled = false;//关闭整理界面
    }
}
