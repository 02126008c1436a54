/*
 * Drives one cat on screen through repeating timers and per-frame updates. The timers started in
 * Start lower its fullness and happiness, drop waste, grow it into a new variety, breed kittens,
 * raise stamina and check for death or running away. Every counter is read and written in the
 * inherited Data arrays at the cat's CatNumber slot. Growth and breeding each spawn a new
 * GameObject carrying a fresh CatScript that gets the same slot or a free one. Dragging and
 * clicking take over movement and open the detail panel.
 */
using UnityEngine;
//各部分使用说明：
public class CatScript : Data {
    public string CatComponent=string.Empty;//猫对象名（猫品种#）
    public string CatName=string.Empty;//猫狗独特名字（昵称）
    public string CatVariety=string.Empty;//猫品种（判断成长系统准备）
    public string CatIcon=string.Empty;//猫品牌为图片素材名称
    public string MoveStr1 = string.Empty;//1、2两组图片切换
    public string MoveStr2 = string.Empty;
    /// <summary>
    /// Slots 0-2 are the buttons, 3 Background, 4 and 5 both BellyBarColor, 6 HappyBarColor, 7
    /// GrowBarColor, 8 this cat's own object, 9 the object named variety plus number, 10 the grown
    /// cat, 11 a newborn, 12 Fight and 13 PhysicalBarColor.
    /// </summary>
    GameObject[] CatC = new GameObject[14];
    string[] CatStr = new string[] { "Btn1", "Btn2", "Btn3", "Background", "BellyBarColor", "BellyBarColor", "HappyBarColor", "GrowBarColor", "Fight", "PhysicalBarColor" };//0.Btn、1.Btn2、2.Btn3、3.Background、4和5.BellyBarColor、6.HappyBarColor、7.GrowBarColor、8.Fight、9.PhysicalBarColor
    public int CatNumber=0;//下标（编号）从1开始
    public float MPX=0;
    public float MPY=0;//鼠标移动了猫几个单位位置
    public float CatPositionX=0;
    public float CatPositionY=0;//猫一定坐标
    public float XCatPositionX=0;
    public float XCatPositionY=0;//猫变动坐标
    public float XCatPositionZ=-2.0f;//猫的Z层级
    public bool CatMove = false;//无单位（经常使用），判断随机运作（已运动）
    public bool OtherMove = false;//判断悬浮开始后，运动方向不变（防止随机运动停止）
    public int MoveValue=0;//无单位（经常使用）
    void Start() {
        // Fills CatC[0..7] from CatStr[0..7]. Because CatStr repeats "BellyBarColor", CatC[4] and
        // CatC[5] point at the same object.
        for (int i = 0; i < 8; i++) {
            CatC[i] = GameObject.Find(CatStr[i]);
        }
        CatC[8] = GameObject.Find(CatComponent);
        CatC[9] = GameObject.Find(CatVariety+CatNumber.ToString());
        CatC[12] = GameObject.Find(CatStr[8]);//战斗按钮
        CatC[13] = GameObject.Find(CatStr[9]);//体力条背景
        // The first move comes after 1–3 s. The repeat period is drawn once here, between 2 and 5
        // s, and is then fixed for this cat.
        InvokeRepeating("CatMoveTime", Random.Range(1.0f,3.0f),Random.Range(2.0f, 5.0f));//猫运动（反复）
        InvokeRepeating("BellyTime", DataBellyInvokeTime, 120.0f);//饱食度下降（每单位时间120s下降1点）（反复）
        InvokeRepeating("HappyTime", DataHappyInvokeTime, 100.0f);//幸福度下降（每单位时间100s下降1点）（反复）
        InvokeRepeating("StinkTime", DataInvokeStinkTime, 60.0f);//猫屎、尿增加（每单位时间60s下降1点）（反复）
        InvokeRepeating("GrowTime", 1.0f, 1.0f);//成长（发现达到成长，进入判断）每单位时间下降1（反复）
        InvokeRepeating("ChildTime", 1.0f, 1.0f);//繁殖（发现达到繁殖，进入判断）每单位时间下降1（反复）
        InvokeRepeating("CatPhysicalTime", 1.0f, 1.0f);//体力起始时间增长（反复）
        InvokeRepeating("DeadFleeStart", 1.0f, 1.0f);//死亡，出走判断（反复）
    }
    void Update() {
        //移动值
        if (CatMove && OtherMove == false || OtherMove){
            XCatPositionX += CatPositionX;
            XCatPositionY += CatPositionY;
            CatC[8].transform.localPosition = new Vector3(XCatPositionX, XCatPositionY, XCatPositionZ);//移动值
            // Swaps between two frames every ten updates: MoveValue 0–10 gives frame 1, 11–20
            // frame 2, 21–30 frame 1, and so on until 59.
            if(MoveValue <= 10 || (MoveValue > 20 && MoveValue <= 30) || (MoveValue > 40 && MoveValue <= 50)){
                CatC[8].GetComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>(MoveStr1),new Rect(0.0f,0.0f,256.0f,256.0f),new Vector2(0.0f,0.0f),100.0f);}
            else if((MoveValue > 10 && MoveValue <= 20) || (MoveValue > 30 && MoveValue <= 40) || MoveValue > 50){
                CatC[8].GetComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>(MoveStr2),new Rect(0.0f,0.0f,256.0f,256.0f),new Vector2(0.0f,0.0f),100.0f);}
            MoveValue++;
            // A move lasts 60 updates. At 0.15 per update a vertical move covers 9 units, and at
            // 0.02 a sideways move covers 1.2 units. Then the step is zeroed so the cat stands
            // still until the next tick.
            if(MoveValue >= 60){
                MoveValue = 0;
                CatPositionX = 0;
                CatPositionY = 0;
                CatMove = false;
            }
        }
    }

    void CatMoveTime(){
        if (OtherMove == false) {
            // The integer overload excludes the upper bound, so num is 1 to 5: up, down, left,
            // right or stand.
            int num = Random.Range(1, 6);
            // Blocks a step that would leave the play area (y at or above 10, y at or below -35, x
            // at or below -4.5, x at or above 1.5). num 0 matches no case, so the cat stays put
            // this tick.
            if ((num == 1 && CatC[8].transform.localPosition.y >= 10) || (num == 2 && CatC[8].transform.localPosition.y <= -35) || (num == 3 && CatC[8].transform.localPosition.x <= -4.5) || (num == 4 && CatC[8].transform.localPosition.x >= 1.5))
            {
                num = 0;
            }
            switch (num)
            {
                case 1:
                    CatMove = true;
                    CatPositionY = 0.15f;
                    MoveStr1 = CatIcon + "Up1";
                    MoveStr2 = CatIcon + "Up2";
                    break;
                case 2:
                    CatMove = true;
                    CatPositionY = -0.15f;
                    MoveStr1 = CatIcon + "Down1";
                    MoveStr2 = CatIcon + "Down2";
                    break;
                case 3:
                    CatMove = true;
                    CatPositionX = -0.02f;
                    MoveStr1 = CatIcon + "Left1";
                    MoveStr2 = CatIcon + "Left2";
                    break;
                case 4:
                    CatMove = true;
                    CatPositionX = 0.02f;
                    MoveStr1 = CatIcon + "Right1";
                    MoveStr2 = CatIcon + "Right2";
                    break;
                case 5:
                    CatMove = true;
                    CatPositionX = 0f;
                    MoveStr1 = CatIcon + "Stop1";
                    MoveStr2 = CatIcon + "Stop2";
                    break;
            }
        }else if (OtherMove){
            // After a drag, schedules StartOtherMove 2.5 s later to clear OtherMove, which hands
            // control back to random movement.
            OtherMoveTime();
        }
    }
    void StinkTime(){
        bool StinkCreated = false;
        // Counts down once per minute. When it reaches zero and fewer than 20 droppings exist, one
        // dropping is placed at the cat's position.
        DataCatStink[CatNumber]--;
        if (DataCatStink[CatNumber] <= 0 && DataStinkValue < 20) {
            for (int i = 1; i <= 20; i++) {
                // StinkCreated stops the loop after it fills the first free slot in 1–20. If no
                // slot is free, the countdown stays at or below zero and the check repeats next
                // minute.
                if (DataStinkNumber[i] == string.Empty && StinkCreated == false) {
                    DataStinkValue++;//总共猫屎数据增加1
                    DataStinkNumber[i] = "Stink" + i.ToString();
                    GameObject Create = new GameObject("Stink" + i.ToString());
                    Create.transform.parent = CatC[3].transform;
                    Create.AddComponent<SpriteRenderer>().sprite = Sprite.Create(Resources.Load<Texture2D>("StinkIcon"), new Rect(0.0f, 0.0f, 256.0f, 256.0f), new Vector2(0.0f, 0.0f), 100.0f);
                    Create.transform.localPosition = new Vector3(XCatPositionX, XCatPositionY, -1f);
                    Create.transform.localRotation = new Quaternion(0, 0, 0, 0);
                    Create.transform.localScale = new Vector3(0.4f, 2f, 1f);
                    Create.AddComponent<StinkScript>().StinkComponent = "Stink" + i.ToString();
                    Create.GetComponent<StinkScript>().StinkNumber = i;
                    Create.AddComponent<BoxCollider>().enabled = true;
                    Create.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 0f);
                    // Resets the countdown to 50–100 minutes.
                    DataCatStink[CatNumber] = Random.Range(50, 101);
                    if (GameObject.Find("AutomaticSand") != null){//AutomaticSand：执行脚本渐变
                        GameObject.Find("AutomaticSand").GetComponent<AutoSandScript>().enabled = true;
                    }
                    StinkCreated=true;
                }
            }
        }
    }
    void BellyTime(){
        if (DataCatBelly[CatNumber] > 0){
            DataCatBelly[CatNumber]--;
        }else{
            DataCatBelly[CatNumber] = 0;
        }
        if (GameObject.Find("AutomaticFood") != null){//AutomaticFood：执行脚本渐变
            GameObject.Find("AutomaticFood").GetComponent<AutoFoodScript>().enabled = true;
        }
        // Shows or removes the hunger marker, which appears when fullness drops below 30.
        Mark("Belly","a1",0.63f,DataCatBelly[CatNumber]);
    }
    void HappyTime(){
        if (DataCatHappy[CatNumber] > 0){
            // Each dropping adds to the loss through integer division: 7 droppings cost 1 + 2 = 3
            // points per tick. The value can go below zero for one tick before the else branch
            // clamps it.
            DataCatHappy[CatNumber] = DataCatHappy[CatNumber] - (1 + DataStinkValue/3);//DataStinkValue：总共猫屎数据
        }else{
            DataCatHappy[CatNumber] = 0;
        }
        if (GameObject.Find("AutomaticPlay") != null){//AutomaticPlay：执行脚本渐变
            GameObject.Find("AutomaticPlay").GetComponent<AutoPlayScript>().enabled = true;
        }
        Mark("Happy","a2",1.3f,DataCatHappy[CatNumber]);
    }
    void CatPhysicalTime() {
        // Only the five final varieties gain stamina, at 1 per second, capped at 300.
        if(DataCatPhysical[CatNumber]<300){
            if (CatVariety == "Cat3" || CatVariety == "Cat6" || CatVariety == "Cat9" || CatVariety == "Cat12" || CatVariety == "Cat15"){
                DataCatPhysical[CatNumber]++;
                if(DataCatPhysical[CatNumber]>=300){
                    DataCatPhysical[CatNumber]=300;
                }
            }
        }
    }
    /// <summary>
    /// Removes this cat for good: posts the message, destroys its object, hides the Fight button
    /// and the bars, and frees its slot so ChildTime can reuse it.
    /// </summary>
    void ClearAllData(){
        CatMessage();
        Destroy(CatC[9]);//猫和品种管理削掉
        CatC[12].GetComponent<SpriteRenderer>().enabled = false;
        CatC[12].GetComponent<BoxCollider>().enabled = false;
        for (int i = 0; i < 3; i++)//改变按钮状态（饱食和幸福）
        {
            CatC[i].GetComponent<BoxCollider>().enabled = false;
            CatC[i + 5].GetComponent<SpriteRenderer>().enabled = false;
        }
        DataCatVariety[CatNumber] = string.Empty;
        DataCatGrow[CatNumber] = 0;
        DataCatChild[CatNumber] = 0;//数据清空
        DataShowValue = 0;
    }

    void GrowTime(){
        string CatVarietyChange=string.Empty;
        string CatNameChange=string.Empty;
        string CatNumberChange=string.Empty;//最终为更换的猫品种组件；CatNumber：可酌情而定
        string CatDeleteName=string.Empty;//删除值
        bool Change=false;//成长改变
        int pt = 0;//等待变化的变量赋值（需要多少时间成长）
        Vector3 ch=new Vector3(0.0f,0.0f,0.0f);//成长后猫大小
        // If several rows match, the last one wins. With no match, pt stays 0 and CatNumberChange
        // stays empty, so Change is not set and the cat does not grow.
        for (int i = 1;i<DataGrowNumber.Length;i++){//每一个猫的数值大小，在此感觉不如拆分，分配更简单
            if(CatVariety==DataGrowNumber[i]){
                pt=DataGrowTime[i];//修改目标时间
                CatVarietyChange=DataGrowNumberAfter[i];//成长后猫品种
                ch=DataGrowSize[i];//改变后猫大小
                CatNameChange=DataCatName[i];//改变后的猫名
                CatNumberChange=DataGrowNumber[i];//成长前的下标
            }
        }
        // Growth needs both fullness and happiness at 60 or more. Each tick adds 1, capped at pt,
        // so pt = 600 needs at least 600 seconds of good care.
        if(DataCatGrow[CatNumber]>=pt){
            if(CatVariety==CatNumberChange && Change==false){
                CatDeleteName=CatComponent;
                Change=true;
            }
        }else if(DataCatGrow[CatNumber]<pt && DataCatBelly[CatNumber]>=60 && DataCatHappy[CatNumber]>=60){
            DataCatGrow[CatNumber]++;
            if(DataCatGrow[CatNumber]>=pt){
                DataCatGrow[CatNumber]=pt;//成长条拉完吸附
            }
        }
        //成长增生
        if (Change && CatVariety!="Cat3" && CatVariety!="Cat6" && CatVariety!="Cat9" && CatVariety!="Cat12" && CatVariety!="Cat15"){
            DataCatVariety[CatNumber]=CatVarietyChange;
            CatC[10]=new GameObject(CatVarietyChange+CatNumber.ToString());//生猫
            CatC[10].transform.parent=CatC[3].transform;
            // The grown cat keeps the old CatIcon prefix, so its sprites come from the same image
            // set.
            CatC[10].AddComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>(CatIcon+"Stop1"),new Rect(0.0f,0.0f,256.0f,256.0f),new Vector2(0.0f,0.0f),100.0f);
            CatC[10].transform.localPosition=new Vector3(XCatPositionX,XCatPositionY,-2f);//position是相对于世界坐标原点，localPosition是相对于父对象坐标原点
            CatC[10].transform.localRotation=new Quaternion(0,0,0,0);
            CatC[10].transform.localScale=ch;
            CatC[10].AddComponent<CatScript>().CatComponent=DataCatVariety[CatNumber]+CatNumber.ToString();
            CatC[10].GetComponent<CatScript>().CatVariety=DataCatVariety[CatNumber];
            CatC[10].GetComponent<CatScript>().CatName=CatNameChange;
            // The grown cat reuses this slot number, so the counters for fullness, happiness,
            // waste and breeding carry over. Only the growth counter is reset below.
            CatC[10].GetComponent<CatScript>().CatNumber=CatNumber;//赋值
            CatC[10].GetComponent<CatScript>().CatIcon=CatIcon;//赋值
            CatC[10].GetComponent<CatScript>().XCatPositionX=XCatPositionX;
            CatC[10].GetComponent<CatScript>().XCatPositionY=XCatPositionY;
            CatC[10].AddComponent<BoxCollider>().enabled=true;
            CatC[10].GetComponent<BoxCollider>().size=new Vector3(1.2f,1.2f,0f);
            // Keeps the open detail panel pointing at the new object when this cat is the one on
            // display.
            if(DataShowValue==CatNumber){
                DataShowComponent=(DataCatVariety[CatNumber]+CatNumber.ToString());//展示猫的组件进入成长过程更改脚本值（菜单显示的猫会改变）
            }
            DataCatGrow[CatNumber]=0;//成长数值初始化
            Destroy(GameObject.Find(CatDeleteName));//成长后删除脚本
        }
    }
    void ChildTime() {
        bool space = false;
        bool childeffective = false;
        bool Change = false;
        int newlist = 0, childtime = 0, tm = 0, cat3Count = 0, cat6Count = 0, cat9Count = 0, cat12Count = 0;
        string Nchname = string.Empty, BabyCatIcon = string.Empty;
        Vector3 Nch = new Vector3(0.0f, 0.0f, 0.0f);
        for (int i = 1; i < DataGrowNumber.Length; i++)
        {
            Change = false;
            if (CatVariety == DataGrowNumber[i])
            {
                childtime = DataNewChild[i];
                Change = true;
            }
            // Breeding needs the row for this variety, a nonzero breeding time, full growth, and a
            // breeding counter that has reached that time.
            if ((DataCatChild[CatNumber] >= childtime && DataCatGrow[CatNumber] >= DataGrowTime[i] && childtime != 0 && Change != false))
            {
                newlist = 0;
                space = false;
                childeffective = false;
                // Takes the first empty slot from 1 to DataCatValueMax-1. If none is free, nothing
                // is born and the counter stays ready, so the attempt repeats every second.
                for (int j = 1; j < DataCatValueMax; j++)//新猫数据
                {
                    if (DataCatVariety[j] == string.Empty && space == false)//猫品种（小猫把变量赋值）
                    {
                        newlist = j;//存储
                        space = true;
                        childeffective = true;
                    }
                }
                if (childeffective)
                {
                    //Random.Range整数类型表示从int类型值返回<最小值>和<最大值>-1之间的随机数
                    //下面随机设置（1/10~1/5）
                    for (int m = 0; m < DataCatValueMax; m++){
                        if (DataCatVariety[m] == "Cat3"){
                            cat3Count++;
                        }
                        if (DataCatVariety[m] == "Cat6"){
                            cat6Count++;
                        }
                        if (DataCatVariety[m] == "Cat9"){
                            cat9Count++;
                        }
                        if (DataCatVariety[m] == "Cat12"){
                            cat12Count++;
                        }
                    }
                    
                    if (cat3Count >= 3 && cat6Count >= 3 && cat9Count >= 3 && cat12Count >= 3){
                        tm = Random.Range(1, 11);
                        if (tm == 1){
                            // Setting i picks the row the kitten is drawn from. It also moves the
                            // outer loop past that row.
                            i = 15;//十分之一
                        }
                    }
                    else if (cat3Count >= 2 && cat6Count >= 2 && cat9Count >= 2){
                        tm = Random.Range(1, 6);
                        if (tm == 1){
                            i = 12;//五分之一
                        }
                    }
                    DataCatVariety[newlist] = DataNewChildNumber[i];//猫品种
                    Nchname = DataNewChildName[i];//猫名字
                    Nch = DataNewChildSize[i];//小猫大小
                    BabyCatIcon = DataIconNumber[i];//图片素材
                    // A newborn starts with full fullness and happiness and a 100-minute waste
                    // countdown. Its growth, breeding and stamina start at zero.
                    DataCatBelly[newlist] = 100;//小猫入场数据
                    DataCatHappy[newlist] = 100;
                    DataCatStink[newlist] = 100;
                    DataCatGrow[newlist] = 0;
                    DataCatChild[newlist] = 0;//小猫繁殖次数
                    DataCatPhysical[newlist] = 0;
                    CatC[11] = new GameObject(DataCatVariety[newlist] + newlist.ToString());
                    CatC[11].transform.parent = CatC[3].transform;
                    CatC[11].AddComponent<SpriteRenderer>().sprite = Sprite.Create(Resources.Load<Texture2D>(BabyCatIcon + "Stop1"), new Rect(0.0f, 0.0f, 256.0f, 256.0f), new Vector2(0.0f, 0.0f), 100.0f);
                    CatC[11].transform.localPosition = new Vector3(XCatPositionX, XCatPositionY, -2f);
                    CatC[11].transform.localRotation = new Quaternion(0, 0, 0, 0);
                    CatC[11].transform.localScale = Nch;
                    CatC[11].AddComponent<CatScript>().CatComponent = DataCatVariety[newlist] + newlist.ToString();
                    CatC[11].GetComponent<CatScript>().CatVariety = DataCatVariety[newlist];
                    CatC[11].GetComponent<CatScript>().CatName = Nchname;
                    CatC[11].GetComponent<CatScript>().CatNumber = newlist;
                    CatC[11].GetComponent<CatScript>().CatIcon = BabyCatIcon;
                    CatC[11].GetComponent<CatScript>().XCatPositionX = XCatPositionX;
                    CatC[11].GetComponent<CatScript>().XCatPositionY = XCatPositionY;
                    CatC[11].AddComponent<BoxCollider>().enabled = true;
                    CatC[11].GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 0f);
                    //<1>繁殖增生(允许繁殖条件才能后续开始)
                    DataCatChild[CatNumber] = 0;//（繁殖次数）
                    //<2>全局数据
                    DataAllMessage[2]++;
                    //<3>文本
                    CatMessage();//消息文本
                }
            }
            else if (CatVariety == DataGrowNumber[i] && DataCatGrow[CatNumber] >= DataGrowTime[i] && childtime != 0) {
                // Once fully grown, the breeding counter gains 1 per second until it reaches the
                // breeding time.
                DataCatChild[CatNumber]++;
            }
        }
    }
    void CatMessage(){
        // Spawns the message prefab only when no clone exists yet, then signals the message button
        // and starts the Background move script.
        if(GameObject.Find("MessageSprite(Clone)")==null){//在Data脚本中展示项目：DataAllMessage[]
            Instantiate(Resources.Load("ComponentPackage/MessageSprite"),new Vector3(-10f,0f,0f),new Quaternion(0,0,0,0));//生成消息来
        }
        DataBtnSwitch[7] = true;//更换显示（激发操作）intermittent：间断
        GameObject.Find("MessageIcon").GetComponent<MessageBtn>().enabled = true;
        CatC[3].GetComponent<MessageMove>().enabled = true;//执行移动操作
    }
    void Mark(string kind,string icon,float x,int value){
        // At 30 the marker is removed. While the marker exists, the cat is drawn at z -4 instead
        // of -2.
        if(value<30){
            if(GameObject.Find(CatComponent+kind)==null){
                GameObject MarkGO=new GameObject(CatComponent+kind);
                MarkGO.transform.parent=GameObject.Find(CatComponent).transform;
                // A 64-pixel icon at 130 pixels per unit is about 0.49 units wide before the 1.3 ×
                // 1.2 scale.
                MarkGO.AddComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>(icon),new Rect(0.0f,0.0f,64.0f,64.0f),new Vector2(0.0f,0.0f),130.0f);
                MarkGO.transform.localPosition=new Vector3(x,2f,-3f);
                MarkGO.transform.localRotation=new Quaternion(0,0,0,0);
                MarkGO.transform.localScale=new Vector3(1.3f,1.2f,0f);
                XCatPositionZ=-4;//z值加大
            }
        }else{
            if(GameObject.Find(CatComponent+kind)!=null){
                Destroy(GameObject.Find(CatComponent+kind));
                XCatPositionZ=-2;//z值恢复正常
            }
        }
    }
    void DeadFleeStart(){
        // Hunger and unhappiness each have a 43200-tick grace timer, which is 12 hours at one tick
        // per second. The timer resets whenever the value is above zero and counts down while it
        // is at zero. When it runs out, the matching total is counted and the cat is cleared.
        if(DataCatBelly[CatNumber]<=0 && DataCatDead[CatNumber]<=0){
            DataAllMessage[0]++;//死亡值增加
            ClearAllData();
        }else if(DataCatBelly[CatNumber]>0){
            DataCatDead[CatNumber]=43200;
        }else if(DataCatBelly[CatNumber]<=0){
            DataCatDead[CatNumber]--;
        }
        if(DataCatHappy[CatNumber]<=0 && DataCatflee[CatNumber]<=0){
            DataAllMessage[1]++;//逃跑值增加
            ClearAllData();
        }
        else if(DataCatHappy[CatNumber]>0){
            DataCatflee[CatNumber]=43200;
        }else if(DataCatHappy[CatNumber]<=0){
            DataCatflee[CatNumber]--;
        }
    }
    void OtherMoveTime()//手动操作停止时，运动方向延伸一段时间
    {
        InvokeRepeating("StartOtherMove", 2.5f, 0.0f);
    }
    void StartOtherMove()//否布尔
    {
        OtherMove = false;
    }
    void OnMouseDrag() {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        //立刻准确定位猫脚下，手动操作时猫运动停止，运动方式改变
        if (Physics.Raycast(ray, out hit)) {
            MoveStr1 = CatIcon + "Stop1";
            MoveStr2 = CatIcon + "Stop2";
            OtherMove=true;
            // Picks the per-variety offset that puts the cursor at the cat's feet. The scan starts
            // at row 0, unlike GrowTime.
            for(int i=0;i<DataGrowNumber.Length;i++){
                if(CatVariety==DataGrowNumber[i]){
                    MPX=DataMousePositionX[i];
                    MPY=DataMousePositionY[i];//猫的每个品种偏离值
                }
            }
            // Maps the screen to 0–10 units across and 0–100 up. For example, on a 1000-pixel-wide
            // screen, x = 500 gives 5 minus MPX. Update then writes this position each frame while
            // OtherMove is set.
            XCatPositionX=Input.mousePosition.x/(Screen.width/10f)-MPX;
            XCatPositionY=Input.mousePosition.y/(Screen.height/100f)-MPY;
        }
    }
    void OnMouseDown() {
        // Exposes this cat's slot, object name and icon through the Data fields so the panel
        // scripts can show it.
        BirdCatIcon = CatIcon;//备用便于应用数据赋值
        CatC[12].GetComponent<SpriteRenderer>().enabled = true;//战斗按钮可点击
        CatC[12].GetComponent<BoxCollider>().enabled = true;
        CatC[13].GetComponent<SpriteRenderer>().enabled = true;//体力条可显示
        for (int i = 0; i < 3; i++)//改变按钮状态（饱食和幸福）
        {
            CatC[i].GetComponent<BoxCollider>().enabled = true;
            CatC[i + 5].GetComponent<SpriteRenderer>().enabled = true;
        }
        DataShowValue = CatNumber;//数据存储，用于后续展示方便管理
        DataShowComponent = CatComponent;
        DataShowCatIcon = CatIcon;
        // Collapses the BellyBarColor object, which CatC[4] and CatC[5] both point at, to zero
        // scale.
        CatC[4].transform.localScale = new Vector3(0, 0, 0);//饱食条隐藏
        CatC[3].GetComponent<MainShow>().enabled = true;//整理界面展示打开
    }
}
