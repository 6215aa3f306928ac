/*
 * Handles one equipment line in the scroll list. Start binds the line's own UIButton. SetInfo
 * picks item index from one of the six slot lists and writes a colored name with its level. A
 * click passes only the position to the owning package.
 */
using UnityEngine;
using System.Collections.Generic;

public class Panel_ui_3_zhuangbeiElement : MonoBehaviour {

	public Panel_ui_3_package script_package;//背包
	
	public UILabel label_name;//品质颜色 名字 +等级
	
	private UIButton btn_element;
	
	private int itemIndex=0;//装备在这一页的位置

	// Use this for initialization
	void Start () {

		btn_element=GetComponent<UIButton>();

		EventDelegate event_element=new EventDelegate(this,"ClickBtn_element");
		btn_element.onClick.Add(event_element);
	}
	
	//装备 table 1-6 第 index 个
	public void SetInfo(int index,int table)
	{
		itemIndex=index;
		
		// The array is rebuilt on every call, so lists replaced by Order_getzbbag are seen. table
		// is used as a 0-based index: 0 selects gameData_getzbbag_1.
		List<GameData_zhuangbei>[] zbbags={GameDataManager.gameData_getzbbag_1,GameDataManager.gameData_getzbbag_2,GameDataManager.gameData_getzbbag_3,GameDataManager.gameData_getzbbag_4,GameDataManager.gameData_getzbbag_5,GameDataManager.gameData_getzbbag_6};
		GameData_zhuangbei zhuangbei=zbbags[table][index];
		
		string colorStr=GameDataManager.GetZhuangbeiColor(GameDataManager.GetZhuangbeiRate(zhuangbei.skillStr));
		// For example, a rate-1 item named X at lv 3 gives "[ffff00]X [00a0ff]+3".
		label_name.text=colorStr+zhuangbei.name+" "+GameTextManager.blue+"+"+zhuangbei.lv;
	}
	
	//装备详情
	private void ClickBtn_element()
	{
		// Only the position is passed; the table is not kept on this line.
		script_package.ShowPackageElementDetail_Zhuangbei(itemIndex);
	}
}
