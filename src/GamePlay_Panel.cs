/*
 * Runs the main play panel. Start binds the battle and gear buttons, loads the bag and equipment
 * from the server, and sets the static currentIndex to 0. Tab clicks are ignored when their index
 * is already current. Opening a bag page always destroys the open package copy and instantiates a
 * new one from the prefab, parented under this panel. Static ShowPopInfo reaches this panel
 * through GameObject.Find, so the panel must be active.
 */
using UnityEngine;

public class GamePlay_Panel : MonoBehaviour {

	public UIButton btn_1_battle;//战斗
	public UIButton btn_4_gear;//装备
	
	public UILabel label_popInfo;//弹出信息
	
	//背包 prefab
	public GameObject obj_package;
	//打开的背包
	private GameObject obj_packageOpen;
	
	/// <summary>
	/// The value is static, so it is shared by every instance and kept across scene reloads. Battle
	/// is 0 and gear is 3.
	/// </summary>
	public static int currentIndex=-1;//当前页面

	// Use this for initialization
	void Start () {

		EventDelegate event_1_battle=new EventDelegate(this,"ClickBtn_1_battle");
		btn_1_battle.onClick.Add(event_1_battle);

		EventDelegate event_4_gear=new EventDelegate(this,"ClickBtn_4_gear");
		btn_4_gear.onClick.Add(event_4_gear);

		//读取 道具 装备
		GameWWWManager.Order_getbag(GameDataManager.GetUserId());
		GameWWWManager.Order_getzbbag(GameDataManager.GetUserId());

		//战斗页面
		currentIndex=0;
	}
	
	//弹出信息
	public static void ShowPopInfo(string info)
	{
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().SetPopInfo(info);
	}
	
	public void SetPopInfo(string info)
	{
		label_popInfo.text=info;
		label_popInfo.gameObject.SetActive(true);
	}
	
	//1 战斗
	public void ClickBtn_1_battle()
	{
		if(currentIndex==0){
			return;
		}
		GameSoundManager.playTab();
		
		currentIndex=0;
		
		//关闭背包
		if(obj_packageOpen!=null){
			// Destroy only queues the removal until the frame ends.
			Destroy(obj_packageOpen);
		}
	}
	
	//4 装备
	public void ClickBtn_4_gear()
	{
		if(currentIndex==3){
			return;
		}
		GameSoundManager.playTab();
		
		currentIndex=3;
		
		ShowGear();
	}
	
	//装备 第1页
	public void ShowGear()
	{
		ClickZhuangbeiTable(0);
	}
	
	//道具仓库
	public void ClickCangKu(int index)
	{
		OpenPackage().SetInfo(0,index);
	}
	
	//装备仓库
	public void ClickZhuangbeiTable(int index)
	{
		OpenPackage().SetInfo(1,index);
	}
	
	//打开新的背包 替换已经打开的
	private Panel_ui_3_package OpenPackage()
	{
		if(obj_packageOpen!=null){
			// The old copy lingers until the frame ends, so both copies exist under the same name
			// for the rest of this frame.
			Destroy(obj_packageOpen);
		}
		
		obj_packageOpen=Instantiate(obj_package);
		// The copy keeps the prefab's name so that GameObject.Find("Panel_ui_3_package") in
		// GameWWWManager locates it.
		obj_packageOpen.name=obj_package.name;
		obj_packageOpen.transform.parent=transform;
		
		return obj_packageOpen.GetComponent<Panel_ui_3_package>();
	}
}
