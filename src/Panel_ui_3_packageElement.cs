/*
 * Handles one cell of the item grid. Start binds the cell's own UIButton to ClickBtn_element.
 * SetInfo maps a page and slot onto an index into GameDataManager.gameData_getbag and shows that
 * item, or blanks the cell past the end. A click opens the item's detail through the owning
 * package.
 */
using UnityEngine;

public class Panel_ui_3_packageElement : MonoBehaviour {

	public Panel_ui_3_package script_package;//背包
	
	public UILabel label_name;//名字
	public UILabel label_num;//数量
	
	private UIButton btn_element;
	
	private int itemIndex=0;//道具在背包里的位置

	// Use this for initialization
	void Start () {

		btn_element=GetComponent<UIButton>();

		EventDelegate event_element=new EventDelegate(this,"ClickBtn_element");
		btn_element.onClick.Add(event_element);
	}
	
	//第 page 页 第 index 个格子
	public void SetInfo(int index,int page)
	{
		// With per-page count N from Panel_ui_3_package.totalElmentAmount_beibao, page 2, slot 3
		// gives index 2N + 3.
		itemIndex=page*Panel_ui_3_package.totalElmentAmount_beibao+index;
		
		if(itemIndex<GameDataManager.gameData_getbag.Count){
			label_name.text=GameDataManager.gameData_getbag[itemIndex].name;
			label_num.text=GameDataManager.gameData_getbag[itemIndex].num.ToString();
		}else{
			//空格子
			label_name.text="";
			label_num.text="";
		}
	}
	
	//道具详情
	private void ClickBtn_element()
	{
		// Blank cells are ignored. Before SetInfo runs, itemIndex is 0, so a click on a non-empty
		// bag opens the first item.
		if(itemIndex<GameDataManager.gameData_getbag.Count){
			script_package.ShowPackageElementDetail_Daoju(itemIndex);
		}
	}
}
