/*
 * Drives a Unity NGUI panel with two views, selected by objIndex: a paged grid of bag entries read
 * from GameDataManager.gameData_getbag, and a scroll list of gear entries read from one of the six
 * lists GameDataManager.gameData_getzbbag_1 to _6. Start binds every button to a handler by method
 * name and fills the bag cells. SetInfo or RefreshZhuangbeiUI then chooses the view and builds the
 * gear cells. Clicking a cell opens a detail view that stores the entry's position in
 * packageElementIndex and, for gear, its zbbagid. Confirm buttons send GameWWWManager orders. The
 * public RefreshInfo_* methods then copy the server result back into the same list slot and redraw
 * the cells and the detail labels. Several handlers destroy the panel and ask GamePlay_Panel to
 * rebuild it, so the static fields carry state across that rebuild.
 */
using UnityEngine;
using System;

public class Panel_ui_3_package : MonoBehaviour {

	//背包
	//装备
	public Panel_ui_3_packageElement[] elementScripts;
	/// <summary>
	/// Gear cells. SetScrollViewElements_zhuangbei replaces this array on each call: it destroys
	/// the old cells and stores the components of the newly created ones, one for each entry in the
	/// selected gear list.
	/// </summary>
	public Panel_ui_3_zhuangbeiElement[] elementScripts_zhuangbei;
	
	/// <summary>
	/// Static, so every instance shares it and it outlives Destroy. Start sets it to
	/// elementScripts.Length before SetElementsUI loops over that many cells.
	/// </summary>
	public static int totalElmentAmount_beibao;//背包道具 一共要几个
	/// <summary>
	/// Number of entries in the selected gear list. It keeps its previous value when the gear tab
	/// is outside 0 to 5 or the matching list is null, and RefreshInfo_* methods loop over it to
	/// redraw the cells.
	/// </summary>
	private int totalElmentAmount_zhuangbei;//装备 一共要几个
	//背包
	//装备
	
	public UIButton btn_close;//关闭
	
	/// <summary>
	/// Parallel to btn_group: SetElementsUI shows only the green object at the selected page index
	/// and the white one everywhere else. Each array needs at least btn_group.Length entries.
	/// </summary>
	public GameObject[] obj_group_green;
	public GameObject[] obj_group_white;
	/// <summary>
	/// Start binds button i to the handler named ClickBtn_daoju_(i+1). Six such handlers exist, so
	/// extra buttons would not resolve to any method.
	/// </summary>
	public UIButton[] btn_group;//分类按钮 6个
	public UITexture[] texture_icon;//
	
	public UIButton btn_checkDaoju;//查看道具
	public UIButton btn_checkZhuangbe;//查看装备
	
	public UILabel label_title;//标题
	
	//--------------------背包道具
	//-ScrollView
	public GameObject scrollViewUI;//
	
	/// <summary>
	/// Static flag. When it is true, rebuilding the gear list puts the scroll view back at the
	/// position saved by RefreshScrollViewPos.
	/// ClickBtn_packageElementDetailUI_Zhuangbei_4_fenjie_yes sets it, and the handlers that
	/// destroy this panel clear it.
	/// </summary>
	public static bool isElementBtnClicked=false;//
	
	//关闭 背包里的道具物品详情
	public UIButton btn_close_packageElementDetail_Daoju;
	public UILabel label_packageElementDetail_Daoju_title ;
	public UILabel label_packageElementDetail_Daoju_amount;
	public UILabel label_packageElementDetail_Daoju_des;
	public UITexture texture_packageElementDetail_Daoju_icon;
	public UILabel label_packageElementDetail_Daoju_iconName;//
	/// <summary>
	/// Position of the entry shown in a detail view. The bag detail and the gear detail share it.
	/// The auction and use popups read it from gameData_getbag, and the gear RefreshInfo_* methods
	/// overwrite that slot of the selected gear list.
	/// </summary>
	private int packageElementIndex=0;//背包里道具物品详情
	
	//拍卖 背包里的道具物品详情
	public UIButton btn_auction_packageElementDetail_Daoju;
	//弹出窗口
	public GameObject obj_packageElementDetailUI_Daoju_auction;//
	/// <summary>
	/// Buttons of the auction popup. Start binds each one to the
	/// ClickBtn_auction_packageElementDetail_Daoju_* handler with the matching suffix.
	/// </summary>
	public UIButton btn_packageElementDetailUI_Daoju_auction_yes;//
	public UIButton btn_packageElementDetailUI_Daoju_auction_no;//
	public UIButton btn_packageElementDetailUI_Daoju_auction_close;//
	
	public UIButton btn_packageElementDetailUI_Daoju_auction_add;//
	public UIButton btn_packageElementDetailUI_Daoju_auction_minus;//
	
	/// <summary>
	/// Text labels of the auction popup, filled by RefreshPackageElementDetailUI, by the add and
	/// minus handlers and by the input callbacks.
	/// </summary>
	public UILabel btn_packageElementDetailUI_Daoju_auction_itemName;//
	public UILabel btn_packageElementDetailUI_Daoju_auction_itemNumberTotal;//
	public UILabel btn_packageElementDetailUI_Daoju_auction_itemNumberCurrent;//
	/// <summary>
	/// Quantity typed for the auction. OnInputVauleChanged_number parses its value and clamps it
	/// into the allowed range.
	/// </summary>
	public UIInput numberInput;//
	
	/// <summary>
	/// Auction quantity in the range 1 to auction_itemNumberTotal. Add and minus stay inside that
	/// range, and the input callback clamps typed values into it. The refresh, no and close
	/// handlers reset it to 1.
	/// </summary>
	private int auction_itemNumberCurrent;
	/// <summary>
	/// Count of the selected bag entry (its num), read when the auction popup is refreshed. It is
	/// the upper bound for the quantity.
	/// </summary>
	private int auction_itemNumberTotal;
	
	public UILabel btn_packageElementDetailUI_Daoju_auction_itemPrice;
	/// <summary>
	/// OnInputVauleChanged_price parses this input into auction_itemTotalPrice without clamping.
	/// The yes handler rejects any price of zero or less.
	/// </summary>
	public UIInput priceInput;//
	/// <summary>
	/// Price sent with the auction order. It starts at 0, and the no and close handlers reset it to
	/// 0.
	/// </summary>
	private int auction_itemTotalPrice;//
	
	
	//使用 背包里的道具物品详情
	public UIButton btn_use_packageElementDetail_Daoju;
	//弹出窗口
	public GameObject obj_packageElementDetailUI_Daoju_use;//
	/// <summary>
	/// Buttons of the use popup. Like the auction popup they are bound in Start, but this popup has
	/// no price step.
	/// </summary>
	public UIButton btn_packageElementDetailUI_Daoju_use_yes;//
	public UIButton btn_packageElementDetailUI_Daoju_use_no;//
	public UIButton btn_packageElementDetailUI_Daoju_use_close;//
	
	public UIButton btn_packageElementDetailUI_Daoju_use_add;//
	public UIButton btn_packageElementDetailUI_Daoju_use_minus;//
	
	public UILabel btn_packageElementDetailUI_Daoju_use_itemName;//
	public UILabel btn_packageElementDetailUI_Daoju_use_itemNumberTotal;//
	public UILabel btn_packageElementDetailUI_Daoju_use_itemNumberCurrent;//
	/// <summary>
	/// Quantity typed for use. OnInputVauleChanged_number_use clamps it into 1 to
	/// use_itemNumberTotal.
	/// </summary>
	public UIInput numberInput_use;//
	
	/// <summary>
	/// Use quantity, kept in the range 1 to use_itemNumberTotal the same way as the auction
	/// quantity, and reset to 1 whenever the use popup is refreshed or closed.
	/// </summary>
	private int use_itemNumberCurrent;
	private int use_itemNumberTotal;
	
	//物品详情 背包道具
	public GameObject packageElementDetailUI_Daoju;
	//--------------------背包道具
	
	//物品详情 装备
	public GameObject packageElementDetailUI_Zhuangbei;
	//装备 table 1-6
	private int objIndex=0;//
	/// <summary>
	/// Selected bag page, 0 to 5, set by RefreshPackageUI. SetElementsUI passes it to every cell
	/// and shows it to the player as page number index+1.
	/// </summary>
	private int tableIndex_daoju=0;//
	/// <summary>
	/// Selected gear tab, 0 to 5. It picks which of gameData_getzbbag_1 to _6 the list, the detail
	/// view and the RefreshInfo_* methods read and write.
	/// </summary>
	private int tableIndex_zhuangbei=0;//
	
	/// <summary>
	/// Display name of the current gear tab. The empty-list message in Start and in
	/// SetScrollViewElements_zhuangbei reuses it, so it must be set before the list is built.
	/// </summary>
	private string gearTypeName_str;
	
	//log
	public UILabel label_noZhuangbei;//
	/// <summary>
	/// Message shown when gameData_getbag is empty. Start and SetInfo turn it on or off, and
	/// SetElementsUI can only turn it on.
	/// </summary>
	public UILabel label_noDaoju;//
	
	// 区分道具 装备 放在不同的scrollview里
	// 道具panel
	public GameObject Obj_daojuPanel;
	/// <summary>
	/// Only one of the two view roots is active at a time. ClickBtn_checkDaoju and
	/// RefreshZhuangbeiUI swap them.
	/// </summary>
	public GameObject Obj_zhuangbeiPanel;
	
	// 装备panel
	public GameObject scroll_zhuangbei_prefab;
	/// <summary>
	/// Parent of the generated gear cells. The gear detail view hides it while open and
	/// HidePackageElementDetail_Zhuangbei shows it again.
	/// </summary>
	public GameObject scroll_zhuangbei_prefab_parent;
	public GameObject scroll_zhuangbei_scrollView_parent;
	
	/// <summary>
	/// Buttons of the gear detail view. Five of them open a confirm popup; the chuandai button
	/// sends its order immediately.
	/// </summary>
	public UIButton btn_packageElementDetailUI_Zhuangbei_close;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_1_duanzao;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_2_chongzhu;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_3_fumo;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_4_fenjie;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_5_chuandai;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_6_qianghua;//
	
	/// <summary>
	/// Icon of the gear detail. When Resources.Load finds no texture it is hidden and the name
	/// label beside it is shown instead.
	/// </summary>
	public UITexture label_packageElementDetailUI_Zhuangbei_icon;//
	public UILabel label_packageElementDetailUI_Zhuangbei_iconName;//
	
	/// <summary>
	/// Name label that holds the whole colored title line. The confirm popups copy its text into
	/// their question text.
	/// </summary>
	public UILabel label_packageElementDetailUI_Zhuangbei_name;//
	public UILabel label_packageElementDetailUI_Zhuangbei_type ;//
	public UILabel label_packageElementDetailUI_Zhuangbei_level ;//
	/// <summary>
	/// Rate label. Only the RefreshInfo_* methods write it.
	/// </summary>
	public UILabel label_packageElementDetailUI_Zhuangbei_rate ;//
	public UILabel label_packageElementDetailUI_Zhuangbei_fumo ;//
	public UILabel label_packageElementDetailUI_Zhuangbei_needLevel ;//
	/// <summary>
	/// Skill slots. Non-empty skill strings are packed into them from index 0 in their original
	/// order.
	/// </summary>
	public UILabel[] label_packageElementDetailUI_Zhuangbei_skill;//
	
	/// <summary>
	/// Tab highlight for the six gear tabs, handled like obj_group_green and obj_group_white: green
	/// at the selected index, white elsewhere.
	/// </summary>
	public GameObject[] obj_packageElementDetailUI_Zhuangbei_table_green;//
	public GameObject[] obj_packageElementDetailUI_Zhuangbei_table_white;//
	public UIButton[] btn_packageElementDetailUI_Zhuangbei_table;//
	
	/// <summary>
	/// zbbagid of the gear shown in the detail view. It is sent with every gear order: forge,
	/// recast, enchant, decompose, wear and strengthen.
	/// </summary>
	private int packageElementDetailUI_Zhuangbei_zbbagid=0;//
	
	//锻造弹出窗口
	public GameObject obj_packageElementDetailUI_Zhuangbei_1_duanzao;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_1_duanzao_close;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_1_duanzao_yes;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_1_duanzao_no;//
	public UILabel label_packageElementDetailUI_Zhuangbei_1_duanzao_info;//
	public UILabel label_packageElementDetailUI_Zhuangbei_1_duanzao_materialNeed;//
	public UILabel label_packageElementDetailUI_Zhuangbei_1_duanzao_materialHave;//
	
	//重铸弹出窗口
	public GameObject obj_packageElementDetailUI_Zhuangbei_2_chongzhu;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_2_chongzhu_close;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_2_chongzhu_yes;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_2_chongzhu_no;//
	public UILabel label_packageElementDetailUI_Zhuangbei_2_chongzhu_info;//
	public UILabel label_packageElementDetailUI_Zhuangbei_2_chongzhu_materialNeed;//
	public UILabel label_packageElementDetailUI_Zhuangbei_2_chongzhu_materialHave;//
	
	//附魔弹出窗口
	public GameObject obj_packageElementDetailUI_Zhuangbei_3_fumo;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_3_fumo_close;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_3_fumo_yes_coin;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_3_fumo_yes_diamond;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_3_fumo_no;//
	public UILabel label_packageElementDetailUI_Zhuangbei_3_fumo_info;//
	public UILabel label_packageElementDetailUI_Zhuangbei_3_fumo_materialNeed;//
	public UILabel label_packageElementDetailUI_Zhuangbei_3_fumo_materialHave;//
	
	//分解弹出窗口
	public GameObject obj_packageElementDetailUI_Zhuangbei_4_fenjie;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_4_fenjie_close;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_4_fenjie_yes;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_4_fenjie_no;//
	public UILabel label_packageElementDetailUI_Zhuangbei_4_fenjie_info_1;//
	public UILabel label_packageElementDetailUI_Zhuangbei_4_fenjie_info_2;//
	public UILabel label_packageElementDetailUI_Zhuangbei_4_fenjie_info_3;//
	
	//穿戴弹出窗口
	public GameObject obj_packageElementDetailUI_Zhuangbei_5_chuandai;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_5_chuandai_close;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_5_chuandai_yes;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_5_chuandai_no;//
	public UILabel label_packageElementDetailUI_Zhuangbei_5_chuandai_info_1;//
	public UILabel label_packageElementDetailUI_Zhuangbei_5_chuandai_info_2;//
	public UILabel label_packageElementDetailUI_Zhuangbei_5_chuandai_info_3;//
	
	//强化弹出窗口
	public GameObject obj_packageElementDetailUI_Zhuangbei_6_qianghua;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_6_qianghua_close;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_6_qianghua_yes;//
	public UIButton btn_packageElementDetailUI_Zhuangbei_6_qianghua_no;//
	public UILabel label_packageElementDetailUI_Zhuangbei_6_qianghua_info;//
	public UILabel label_packageElementDetailUI_Zhuangbei_6_qianghua_info_materialNeed;//
	public UILabel label_packageElementDetailUI_Zhuangbei_6_qianghua_info_materialHave;//
	

	// Use this for initialization
	void Start () {
		
		
		// Replaces any Inspector value with the child found by this path. A missing Info_1_Sprite
		// or Close_Button child leaves a null from Transform.Find, and the chained call then
		// throws.
		btn_close=transform.Find("Info_1_Sprite").Find("Close_Button").GetComponent<UIButton>();

		// NGUI's EventDelegate resolves its target by method name string. Renaming any ClickBtn_
		// handler therefore breaks its binding silently instead of failing at compile time.
		EventDelegate event_close=new EventDelegate(this,"ClickBtn_close");
		btn_close.onClick.Add(event_close);

		EventDelegate event_checkDaoju=new EventDelegate(this,"ClickBtn_checkDaoju");
		btn_checkDaoju.onClick.Add(event_checkDaoju);

		EventDelegate event_checkZhuangbe=new EventDelegate(this,"ClickBtn_checkZhuangbe");
		btn_checkZhuangbe.onClick.Add(event_checkZhuangbe);


		//打开 关闭 背包道具 详情
		EventDelegate event_close_packageElementDetail_Daoju=new EventDelegate(this,"ClickBtn_close_packageElementDetail_Daoju");
		btn_close_packageElementDetail_Daoju.onClick.Add(event_close_packageElementDetail_Daoju);

		//拍卖 背包道具 详情
		EventDelegate event_auction_packageElementDetail_Daoju=new EventDelegate(this,"ClickBtn_auction_packageElementDetail_Daoju");
		btn_auction_packageElementDetail_Daoju.onClick.Add(event_auction_packageElementDetail_Daoju);
		
		//拍卖 背包里的道具物品详情
		EventDelegate event_auction_packageElementDetail_Daoju_yes=new EventDelegate(this,"ClickBtn_auction_packageElementDetail_Daoju_yes");
		btn_packageElementDetailUI_Daoju_auction_yes.onClick.Add(event_auction_packageElementDetail_Daoju_yes);
		
		EventDelegate event_auction_packageElementDetail_Daoju_no=new EventDelegate(this,"ClickBtn_auction_packageElementDetail_Daoju_no");
		btn_packageElementDetailUI_Daoju_auction_no.onClick.Add(event_auction_packageElementDetail_Daoju_no);
		
		EventDelegate event_auction_packageElementDetail_Daoju_close=new EventDelegate(this,"ClickBtn_auction_packageElementDetail_Daoju_close");
		btn_packageElementDetailUI_Daoju_auction_close.onClick.Add(event_auction_packageElementDetail_Daoju_close);
		
		EventDelegate event_auction_packageElementDetail_Daoju_add=new EventDelegate(this,"ClickBtn_auction_packageElementDetail_Daoju_add");
		btn_packageElementDetailUI_Daoju_auction_add.onClick.Add(event_auction_packageElementDetail_Daoju_add);
		
		EventDelegate event_auction_packageElementDetail_Daoju_minus=new EventDelegate(this,"ClickBtn_auction_packageElementDetail_Daoju_minus");
		btn_packageElementDetailUI_Daoju_auction_minus.onClick.Add(event_auction_packageElementDetail_Daoju_minus);
		
		//使用 背包道具 详情
		EventDelegate event_use_packageElementDetail_Daoju=new EventDelegate(this,"ClickBtn_use_packageElementDetail_Daoju");
		btn_use_packageElementDetail_Daoju.onClick.Add(event_use_packageElementDetail_Daoju);
		
		//使用 背包里的道具物品详情
		EventDelegate event_use_packageElementDetail_Daoju_yes=new EventDelegate(this,"ClickBtn_use_packageElementDetail_Daoju_yes");
		btn_packageElementDetailUI_Daoju_use_yes.onClick.Add(event_use_packageElementDetail_Daoju_yes);
		
		EventDelegate event_use_packageElementDetail_Daoju_no=new EventDelegate(this,"ClickBtn_use_packageElementDetail_Daoju_no");
		btn_packageElementDetailUI_Daoju_use_no.onClick.Add(event_use_packageElementDetail_Daoju_no);
		
		EventDelegate event_use_packageElementDetail_Daoju_close=new EventDelegate(this,"ClickBtn_use_packageElementDetail_Daoju_close");
		btn_packageElementDetailUI_Daoju_use_close.onClick.Add(event_use_packageElementDetail_Daoju_close);
		
		EventDelegate event_use_packageElementDetail_Daoju_add=new EventDelegate(this,"ClickBtn_use_packageElementDetail_Daoju_add");
		btn_packageElementDetailUI_Daoju_use_add.onClick.Add(event_use_packageElementDetail_Daoju_add);
		
		EventDelegate event_use_packageElementDetail_Daoju_minus=new EventDelegate(this,"ClickBtn_use_packageElementDetail_Daoju_minus");
		btn_packageElementDetailUI_Daoju_use_minus.onClick.Add(event_use_packageElementDetail_Daoju_minus);
		
		
		//打开 关闭 装备 详情
		EventDelegate event_packageElementDetail_Zhuangbei_close=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_close");
		btn_packageElementDetailUI_Zhuangbei_close.onClick.Add(event_packageElementDetail_Zhuangbei_close);

		//打开 装备 详情详情
		EventDelegate event_packageElementDetailUI_Zhuangbei_1_duanzao=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_1_duanzao");
		btn_packageElementDetailUI_Zhuangbei_1_duanzao.onClick.Add(event_packageElementDetailUI_Zhuangbei_1_duanzao);

		EventDelegate event_packageElementDetailUI_Zhuangbei_2_chongzhu=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_2_chongzhu");
		btn_packageElementDetailUI_Zhuangbei_2_chongzhu.onClick.Add(event_packageElementDetailUI_Zhuangbei_2_chongzhu);

		EventDelegate event_packageElementDetailUI_Zhuangbei_3_fumo=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_3_fumo");
		btn_packageElementDetailUI_Zhuangbei_3_fumo.onClick.Add(event_packageElementDetailUI_Zhuangbei_3_fumo);

		EventDelegate event_packageElementDetailUI_Zhuangbei_4_fenjie=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_4_fenjie");
		btn_packageElementDetailUI_Zhuangbei_4_fenjie.onClick.Add(event_packageElementDetailUI_Zhuangbei_4_fenjie);

		EventDelegate event_packageElementDetailUI_Zhuangbei_5_chuandai=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_5_chuandai");
		btn_packageElementDetailUI_Zhuangbei_5_chuandai.onClick.Add(event_packageElementDetailUI_Zhuangbei_5_chuandai);

		EventDelegate event_packageElementDetailUI_Zhuangbei_6_qianghua=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_6_qianghua");
		btn_packageElementDetailUI_Zhuangbei_6_qianghua.onClick.Add(event_packageElementDetailUI_Zhuangbei_6_qianghua);

		//弹出窗口 锻造
		EventDelegate event_packageElementDetailUI_Zhuangbei_1_duanzao_close=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_1_duanzao_close");
		btn_packageElementDetailUI_Zhuangbei_1_duanzao_close.onClick.Add(event_packageElementDetailUI_Zhuangbei_1_duanzao_close);

		EventDelegate event_packageElementDetailUI_Zhuangbei_1_duanzao_yes=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_1_duanzao_yes");
		btn_packageElementDetailUI_Zhuangbei_1_duanzao_yes.onClick.Add(event_packageElementDetailUI_Zhuangbei_1_duanzao_yes);

		EventDelegate event_packageElementDetailUI_Zhuangbei_1_duanzao_no=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_1_duanzao_no");
		btn_packageElementDetailUI_Zhuangbei_1_duanzao_no.onClick.Add(event_packageElementDetailUI_Zhuangbei_1_duanzao_no);

		//弹出窗口 重铸
		EventDelegate event_packageElementDetailUI_Zhuangbei_2_chongzhu_close=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_2_chongzhu_close");
		btn_packageElementDetailUI_Zhuangbei_2_chongzhu_close.onClick.Add(event_packageElementDetailUI_Zhuangbei_2_chongzhu_close);

		EventDelegate event_packageElementDetailUI_Zhuangbei_2_chongzhu_yes=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_2_chongzhu_yes");
		btn_packageElementDetailUI_Zhuangbei_2_chongzhu_yes.onClick.Add(event_packageElementDetailUI_Zhuangbei_2_chongzhu_yes);

		EventDelegate event_packageElementDetailUI_Zhuangbei_2_chongzhu_no=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_2_chongzhu_no");
		btn_packageElementDetailUI_Zhuangbei_2_chongzhu_no.onClick.Add(event_packageElementDetailUI_Zhuangbei_2_chongzhu_no);

		//弹出窗口 附魔
		EventDelegate event_packageElementDetailUI_Zhuangbei_3_fumo_close=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_3_fumo_close");
		btn_packageElementDetailUI_Zhuangbei_3_fumo_close.onClick.Add(event_packageElementDetailUI_Zhuangbei_3_fumo_close);

		EventDelegate event_packageElementDetailUI_Zhuangbei_3_fumo_yes_coin=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_3_fumo_yes_coin");
		btn_packageElementDetailUI_Zhuangbei_3_fumo_yes_coin.onClick.Add(event_packageElementDetailUI_Zhuangbei_3_fumo_yes_coin);
		
		EventDelegate event_packageElementDetailUI_Zhuangbei_3_fumo_yes_diamond=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_3_fumo_yes_diamond");
		btn_packageElementDetailUI_Zhuangbei_3_fumo_yes_diamond.onClick.Add(event_packageElementDetailUI_Zhuangbei_3_fumo_yes_diamond);

		EventDelegate event_packageElementDetailUI_Zhuangbei_3_fumo_no=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_3_fumo_no");
		btn_packageElementDetailUI_Zhuangbei_3_fumo_no.onClick.Add(event_packageElementDetailUI_Zhuangbei_3_fumo_no);

		//弹出窗口 分解
		EventDelegate event_packageElementDetailUI_Zhuangbei_4_fenjie_close=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_4_fenjie_close");
		btn_packageElementDetailUI_Zhuangbei_4_fenjie_close.onClick.Add(event_packageElementDetailUI_Zhuangbei_4_fenjie_close);

		EventDelegate event_packageElementDetailUI_Zhuangbei_4_fenjie_yes=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_4_fenjie_yes");
		btn_packageElementDetailUI_Zhuangbei_4_fenjie_yes.onClick.Add(event_packageElementDetailUI_Zhuangbei_4_fenjie_yes);

		EventDelegate event_packageElementDetailUI_Zhuangbei_4_fenjie_no=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_4_fenjie_no");
		btn_packageElementDetailUI_Zhuangbei_4_fenjie_no.onClick.Add(event_packageElementDetailUI_Zhuangbei_4_fenjie_no);

		//弹出窗口 穿戴
		EventDelegate event_packageElementDetailUI_Zhuangbei_5_chuandai_close=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_5_chuandai_close");
		btn_packageElementDetailUI_Zhuangbei_5_chuandai_close.onClick.Add(event_packageElementDetailUI_Zhuangbei_5_chuandai_close);

		EventDelegate event_packageElementDetailUI_Zhuangbei_5_chuandai_yes=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_5_chuandai_yes");
		btn_packageElementDetailUI_Zhuangbei_5_chuandai_yes.onClick.Add(event_packageElementDetailUI_Zhuangbei_5_chuandai_yes);

		EventDelegate event_packageElementDetailUI_Zhuangbei_5_chuandai_no=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_5_chuandai_no");
		btn_packageElementDetailUI_Zhuangbei_5_chuandai_no.onClick.Add(event_packageElementDetailUI_Zhuangbei_5_chuandai_no);

		//弹出窗口 强化
		EventDelegate event_packageElementDetailUI_Zhuangbei_6_qianghua_close=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_6_qianghua_close");
		btn_packageElementDetailUI_Zhuangbei_6_qianghua_close.onClick.Add(event_packageElementDetailUI_Zhuangbei_6_qianghua_close);

		EventDelegate event_packageElementDetailUI_Zhuangbei_6_qianghua_yes=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_6_qianghua_yes");
		btn_packageElementDetailUI_Zhuangbei_6_qianghua_yes.onClick.Add(event_packageElementDetailUI_Zhuangbei_6_qianghua_yes);

		EventDelegate event_packageElementDetailUI_Zhuangbei_6_qianghua_no=new EventDelegate(this,"ClickBtn_packageElementDetailUI_Zhuangbei_6_qianghua_no");
		btn_packageElementDetailUI_Zhuangbei_6_qianghua_no.onClick.Add(event_packageElementDetailUI_Zhuangbei_6_qianghua_no);



		//组
		//道具 ps 主界面的 6个道具分类
		for (int i=0; i<btn_group.Length; i++) {
			// Names are built at runtime: button index 0 gives "ClickBtn_daoju_1", which calls
			// RefreshPackageUI(0), and index 5 gives "ClickBtn_daoju_6".
			int j=i+1;
			EventDelegate event_group=new EventDelegate(this,"ClickBtn_daoju_"+j);
			btn_group[i].onClick.Add(event_group);
		}
		
		//装备背包
		for (int i=0; i<btn_packageElementDetailUI_Zhuangbei_table.Length; i++) {
			// Tab button i binds to ClickBtn_zhuangbei_(i+1). That handler asks
			// ChangeZhuangbeiTable to rebuild the panel at tab i.
			int j=i+1;
			EventDelegate event_group=new EventDelegate(this,"ClickBtn_zhuangbei_"+j);
			btn_packageElementDetailUI_Zhuangbei_table[i].onClick.Add(event_group);
		}
		
		// Fills the auction popup for entry 0, since packageElementIndex starts at 0. The guard
		// inside skips the count and name when the bag is empty.
		RefreshPackageElementDetailUI();
		
		// 区分道具 装备 放在不同的scrollview里
		totalElmentAmount_beibao=elementScripts.Length;
		
		// Both messages start hidden. The checks below and SetElementsUI turn on only the one that
		// fits the current view.
		label_noZhuangbei.gameObject.SetActive(false);
		label_noDaoju.gameObject.SetActive(false);
		
		SetElementsUI();

		
		//log
		if(objIndex==1){
			if(totalElmentAmount_zhuangbei==0){
				label_noZhuangbei.text="暂时没有"+gearTypeName_str+"装备";
				label_noZhuangbei.gameObject.SetActive(true);
			}
			else{
				label_noZhuangbei.gameObject.SetActive(false);
			}
		}
		
		if(objIndex==0){
			if(GameDataManager.gameData_getbag.Count==0){
				label_noDaoju.gameObject.SetActive(true);
			}else{
				label_noDaoju.gameObject.SetActive(false);
			}
		}
		
	}
	
	//从 主界面 "2_工作台" 过来
	public void SetInfo(int theObjIndex,int theTableIndex)
	{
		// Entry point taking a view and a tab. objIndex 1 builds the gear list for theTableIndex,
		// and the title uses gearTypeName[theTableIndex+1], so tab 0 reads gearTypeName[1].
		// objIndex 0 only sets the empty-bag message; the bag cells themselves are filled in
		// Start.
		objIndex=theObjIndex;
		//装备仓库
		if(objIndex==1){
			tableIndex_zhuangbei=theTableIndex;
			
			RefreshZhuangbeiUI(theTableIndex);
			
			label_title.text="装备: "+GameTextManager.gearTypeName[theTableIndex+1];
			gearTypeName_str=GameTextManager.gearTypeName[theTableIndex+1];

		}
		
		//道具仓库
		if(objIndex==0){
			if(GameDataManager.gameData_getbag.Count==0){
				label_noDaoju.gameObject.SetActive(true);
			}else{
				label_noDaoju.gameObject.SetActive(false);
			}
			
			
		}

		// Runs one second later. A decomposition payout that arrived before the panel was rebuilt
		// is reported only after the new panel exists. Unity cancels the call if this object is
		// destroyed first.
		Invoke ("ShowFenJieNews", 1.0f);
	}
	
	
	void ShowFenJieNews()
	{
		// coinsEarn is zeroed after the popup, so each payout is announced once even across
		// several SetInfo calls.
		if (GameDataManager.gameData_fenjie.coinsEarn > 0) {
			GamePlay_Panel.ShowPopInfo("分解装备成功，获得了"+GameDataManager.gameData_fenjie.coinsEarn+"积分");
			GameDataManager.gameData_fenjie.coinsEarn=0;
		}
		
	}
	

	
	//设置 元素
	private void SetElementsUI()
	{
		// Highlights the selected page tab. For page 2, only obj_group_green[2] is active and all
		// other indexes show their white object.
		for (int i = 0; i < btn_group.Length; i++) {
			if(tableIndex_daoju==i){
				obj_group_green[i].SetActive(true);
				obj_group_white[i].SetActive(false);
			}else{
				obj_group_green[i].SetActive(false);
				obj_group_white[i].SetActive(true);
			}
		}
		
		
		//道具背包
		// 区分道具 装备 放在不同的scrollview里
		for (int i = 0; i < totalElmentAmount_beibao; i++) {
			// Each cell receives its own slot number and the page. The cell decides from these
			// which bag entry, if any, it shows.
			elementScripts[i].SetInfo(i,tableIndex_daoju);
		}

		// Only turns the message on. Clearing it is left to Start, SetInfo and the view switches.
		if(objIndex==0 && GameDataManager.gameData_getbag.Count==0){
			label_noDaoju.gameObject.SetActive(true);
		}
		
		if(objIndex==0){
			// Title shows page index+1, so tableIndex_daoju 0 reads page 1.
			int j=tableIndex_daoju+1;
			label_title.text="背包： "+"第"+j+"页";
		}

		
	}
	
	private void ChangeCangKu(int index)
	{
		isElementBtnClicked=false;
	
		Destroy(gameObject);
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().ClickCangKu(index);
	}
	
	
	private void ClickBtn_close()
	{
		// Clears the static scroll-restore flag before the rebuild, because a later panel should
		// open at its default scroll position.
		isElementBtnClicked=false;
		
		GameSoundManager.playTab();

		// Destroy takes effect at the end of the frame, so the calls after it still run on this
		// object.
		Destroy(gameObject);

		// Resets GamePlay_Panel's static current index to -1 before switching to the battle
		// screen.
		GamePlay_Panel.currentIndex=-1;
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().ClickBtn_1_battle();
	}
	//切换到 背包
	private void ClickBtn_checkDaoju()
	{
		GameSoundManager.playTab();
		
		// Switches to the bag view and shows page 1 through the same path a page button uses.
		objIndex=0;
		
		// 区分道具 装备 放在不同的scrollview里
		Obj_daojuPanel.SetActive(true);
		Obj_zhuangbeiPanel.SetActive(false);
		ClickBtn_daoju_1();
		
		label_noZhuangbei.gameObject.SetActive(false);
	}
	//切换到 装备
	private void ClickBtn_checkZhuangbe()
	{
		GameSoundManager.playTab();
		
		// Only requests the gear bag from the server. The view swap to gear is done by
		// RefreshZhuangbeiUI, not here.
		GameWWWManager.Order_getzbbag(GameDataManager.GetUserId());
		
		label_noDaoju.gameObject.SetActive(false);
		
	}
	
	
	
	//刷新 弹出窗口 拍卖
	public void RefreshPackageElementDetailUI()
	{
		// Resets the auction quantity to 1 and reads the count and name of the entry at
		// packageElementIndex. Example: an entry with num 7 sets the total to 7, so add can raise
		// the quantity to at most 7. An empty bag or an out-of-range index leaves the total and
		// name labels as they were.
		auction_itemNumberCurrent=1;
		btn_packageElementDetailUI_Daoju_auction_itemNumberCurrent.text=auction_itemNumberCurrent.ToString();
		
		if (GameDataManager.gameData_getbag != null && GameDataManager.gameData_getbag.Count > 0 && packageElementIndex < GameDataManager.gameData_getbag.Count) {
			auction_itemNumberTotal = GameDataManager.gameData_getbag[packageElementIndex].num;
			btn_packageElementDetailUI_Daoju_auction_itemNumberTotal.text=auction_itemNumberTotal.ToString();
			
			btn_packageElementDetailUI_Daoju_auction_itemName.text=GameDataManager.gameData_getbag[packageElementIndex].name;
		}
	}
	
	//刷新 弹出窗口 使用
	public void RefreshPackageElementDetailUI_use()
	{
		// Same as the auction refresh, but for the use popup and its fields.
		use_itemNumberCurrent=1;
		btn_packageElementDetailUI_Daoju_use_itemNumberCurrent.text=use_itemNumberCurrent.ToString();
		
		if (GameDataManager.gameData_getbag != null && GameDataManager.gameData_getbag.Count > 0 && packageElementIndex < GameDataManager.gameData_getbag.Count) {
			use_itemNumberTotal = GameDataManager.gameData_getbag[packageElementIndex].num;
			btn_packageElementDetailUI_Daoju_use_itemNumberTotal.text=use_itemNumberTotal.ToString();
			
			btn_packageElementDetailUI_Daoju_use_itemName.text=GameDataManager.gameData_getbag[packageElementIndex].name;
		}
	}



	//刷新 装备UI
	public void RefreshZhuangbeiUI(int tableIndex)
	{
		// Forces the gear view. It records the tab, swaps the panel roots, sets the title from
		// gearTypeName[tab+1], highlights the tab and rebuilds the cells.
		objIndex=1;
		//装备 table 1 
		tableIndex_zhuangbei=tableIndex;
		
		Obj_daojuPanel.SetActive(false);
		Obj_zhuangbeiPanel.SetActive(true);
		
		
		label_title.text="装备: "+GameTextManager.gearTypeName[tableIndex_zhuangbei+1];
		gearTypeName_str=GameTextManager.gearTypeName[tableIndex_zhuangbei+1];

		//装备 table 1-6 的颜色
		for (int i = 0; i < btn_packageElementDetailUI_Zhuangbei_table.Length; i++) {
			
			// Only the selected tab shows green; the other five show white.
			if(tableIndex_zhuangbei==i){
				obj_packageElementDetailUI_Zhuangbei_table_green[i].SetActive(true);
				obj_packageElementDetailUI_Zhuangbei_table_white[i].SetActive(false);
			}else{
				obj_packageElementDetailUI_Zhuangbei_table_green[i].SetActive(false);
				obj_packageElementDetailUI_Zhuangbei_table_white[i].SetActive(true);
			}
		}
		
		SetScrollViewElements_zhuangbei();

	}
	
	
	
	// 区分道具 装备 放在不同的scrollview里
	private void SetScrollViewElements_zhuangbei()
	{
		//建立物品数根据包裹数据   
		if (tableIndex_zhuangbei == 0 && GameDataManager.gameData_getzbbag_1 != null) { 
			// Picks the entry count from the list matching the tab. Example: tab 2 with four
			// entries in gameData_getzbbag_3 gives 4. A null list or a tab outside 0 to 5 keeps
			// the previous count.
			totalElmentAmount_zhuangbei = GameDataManager.gameData_getzbbag_1.Count; 
		}
		else if (tableIndex_zhuangbei == 1 && GameDataManager.gameData_getzbbag_2 != null) {
			totalElmentAmount_zhuangbei = GameDataManager.gameData_getzbbag_2.Count;
		}
		else if (tableIndex_zhuangbei == 2 && GameDataManager.gameData_getzbbag_3 != null) {
			totalElmentAmount_zhuangbei = GameDataManager.gameData_getzbbag_3.Count;
		}
		else if (tableIndex_zhuangbei == 3 && GameDataManager.gameData_getzbbag_4 != null) {
			totalElmentAmount_zhuangbei = GameDataManager.gameData_getzbbag_4.Count;
		}
		else if (tableIndex_zhuangbei == 4 && GameDataManager.gameData_getzbbag_5 != null) {
			totalElmentAmount_zhuangbei = GameDataManager.gameData_getzbbag_5.Count;
		}
		else if (tableIndex_zhuangbei == 5 && GameDataManager.gameData_getzbbag_6 != null) {
			totalElmentAmount_zhuangbei = GameDataManager.gameData_getzbbag_6.Count;
		}
		
		
		
		//建立物品  根据格子的数量
		for (int i = 0; i < elementScripts_zhuangbei.Length; i++) {
			// Old cells are destroyed before new ones are created. Unity's Destroy is deferred, so
			// they disappear at the end of the frame.
			Destroy(elementScripts_zhuangbei[i].gameObject);
		}

		
		// Row spacing passed to UIRootManager, which creates totalElmentAmount_zhuangbei copies of
		// the prefab under the given parents.
		int spaceY_element=90;
		//-UI
		GameObject[] uiElements=UIRootManager.GetInstance().SetScrollViewElements(scroll_zhuangbei_prefab,scroll_zhuangbei_prefab_parent,scroll_zhuangbei_scrollView_parent,totalElmentAmount_zhuangbei,spaceY_element);
		
		// Reads the first totalElmentAmount_zhuangbei returned objects and expects each to carry a
		// Panel_ui_3_zhuangbeiElement. Each cell gets its slot number and the tab.
		elementScripts_zhuangbei = new Panel_ui_3_zhuangbeiElement[totalElmentAmount_zhuangbei];
		for (int i = 0; i < totalElmentAmount_zhuangbei; i++) {
			elementScripts_zhuangbei[i] = uiElements[i].GetComponent<Panel_ui_3_zhuangbeiElement>();
			elementScripts_zhuangbei[i].SetInfo(i,tableIndex_zhuangbei);
		}
		
		
		// The empty message combines gearTypeName_str, so it needs the tab name set earlier in
		// RefreshZhuangbeiUI.
		if(totalElmentAmount_zhuangbei==0){
			label_noZhuangbei.text="暂时没有"+gearTypeName_str+"装备";
			label_noZhuangbei.gameObject.SetActive(true);
		}else{
			label_noZhuangbei.gameObject.SetActive(false);
		}
		
		// Set only on the decompose path. After that rebuild the list scrolls back to where the
		// player was instead of to the top.
		if(isElementBtnClicked){
			SetScrollViewPos();
		}
		
	}
	
	//------------------------------------------切换装备
	//切换装备种类 1 帽子
	private void ClickBtn_zhuangbei_1()
	{
		// ChangeZhuangbeiTable destroys this panel and hands the tab to GamePlay_Panel. The title
		// written afterwards lands on an object that Unity removes at the end of the frame.
		GameSoundManager.playTab();

		ChangeZhuangbeiTable(0);

		// Tab 0 uses gearTypeName[1], the same +1 offset as RefreshZhuangbeiUI. The other five
		// handlers follow it with tabs 1 to 5.
		label_title.text="装备: "+GameTextManager.gearTypeName[1];
		gearTypeName_str=GameTextManager.gearTypeName[1];
	}
	//切换装备种类 2 盔甲
	private void ClickBtn_zhuangbei_2()
	{
		GameSoundManager.playTab();

		ChangeZhuangbeiTable(1);

		label_title.text="装备: "+GameTextManager.gearTypeName[2];
		gearTypeName_str=GameTextManager.gearTypeName[2];
	}
	//切换装备种类 3 护手
	private void ClickBtn_zhuangbei_3()
	{
		GameSoundManager.playTab();

		ChangeZhuangbeiTable(2);

		label_title.text="装备: "+GameTextManager.gearTypeName[3];
		gearTypeName_str=GameTextManager.gearTypeName[3];
	}
	//切换装备种类 4 鞋靴
	private void ClickBtn_zhuangbei_4()
	{
		GameSoundManager.playTab();

		ChangeZhuangbeiTable(3);

		label_title.text="装备: "+GameTextManager.gearTypeName[4];
		gearTypeName_str=GameTextManager.gearTypeName[4];
	}
	//切换装备种类 5 护符
	private void ClickBtn_zhuangbei_5()
	{
		GameSoundManager.playTab();

		ChangeZhuangbeiTable(4);

		label_title.text="装备: "+GameTextManager.gearTypeName[5];
		gearTypeName_str=GameTextManager.gearTypeName[5];
	}
	//切换装备种类 6 武器
	private void ClickBtn_zhuangbei_6()
	{
		GameSoundManager.playTab();

		ChangeZhuangbeiTable(5);

		label_title.text="装备: "+GameTextManager.gearTypeName[6];
		gearTypeName_str=GameTextManager.gearTypeName[6];
	}

	//------------------------------------------切换装备


	
	private void ClickBtn_close_packageElementDetail_Daoju()
	{
		GameSoundManager.playTab();
		
		// Hides the bag detail only. Any open auction or use popup keeps its own active state.
		HidePackageElementDetail_Daoju();
	}
	


	private void ClickBtn_auction_packageElementDetail_Daoju()
	{
		// Refreshes the popup values from packageElementIndex before showing it, so it always
		// opens with quantity 1 for the entry last shown.
		GameSoundManager.playBtn();
		
		RefreshPackageElementDetailUI();
		
		obj_packageElementDetailUI_Daoju_auction.SetActive(true);
	}
	
	private void ClickBtn_auction_packageElementDetail_Daoju_yes()
	{
		//操作
		int packagecell=GameDataManager.gameData_getbag[packageElementIndex].id;
		// The quantity and price are copied into locals before the close handler below resets the
		// fields to 1 and 0. So the order still carries the values the player chose.
		int num=auction_itemNumberCurrent;
		int price=auction_itemTotalPrice;
		// A price of zero or less shows a message and returns with the popup still open and
		// nothing sent.
		if(price<=0){
			GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().SetPopInfo("拍卖价格不能为0");
			return;
		}else{
			obj_packageElementDetailUI_Daoju_auction.SetActive(false);
			ClickBtn_auction_packageElementDetail_Daoju_close();
		}
		
		//UserId  上架的道具ID  上架数量   起拍价格
		GameWWWManager.Order_shangjia(GameDataManager.GetUserId(),packagecell,num,price);
	}
	
	private void ClickBtn_auction_packageElementDetail_Daoju_no()
	{
		// Cancel restores quantity 1 and price 0 in both the fields and their labels, so the next
		// opening starts clean. Only the sound differs from the close handler.
		auction_itemNumberCurrent=1;
		btn_packageElementDetailUI_Daoju_auction_itemNumberCurrent.text=auction_itemNumberCurrent.ToString();
		
		auction_itemTotalPrice=0;
		btn_packageElementDetailUI_Daoju_auction_itemPrice.text=auction_itemTotalPrice.ToString();
		
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Daoju_auction.SetActive(false);
	}
	
	private void ClickBtn_auction_packageElementDetail_Daoju_close()
	{
		auction_itemNumberCurrent=1;
		btn_packageElementDetailUI_Daoju_auction_itemNumberCurrent.text=auction_itemNumberCurrent.ToString();
		
		auction_itemTotalPrice=0;
		btn_packageElementDetailUI_Daoju_auction_itemPrice.text=auction_itemTotalPrice.ToString();
		
		GameSoundManager.playTab();
		
		obj_packageElementDetailUI_Daoju_auction.SetActive(false);
	}
	
	private void ClickBtn_auction_packageElementDetail_Daoju_add()
	{
		GameSoundManager.playClick();
		
		// Stops at auction_itemNumberTotal. With a total of 0 the quantity stays at 1.
		if(auction_itemNumberCurrent<auction_itemNumberTotal){
			auction_itemNumberCurrent++;
			btn_packageElementDetailUI_Daoju_auction_itemNumberCurrent.text=auction_itemNumberCurrent.ToString();
		}
	}
	
	private void ClickBtn_auction_packageElementDetail_Daoju_minus()
	{
		GameSoundManager.playClick();
		
		// Stops at 1, so the quantity never drops to 0 through this button.
		if(auction_itemNumberCurrent>1){
			auction_itemNumberCurrent--;
			btn_packageElementDetailUI_Daoju_auction_itemNumberCurrent.text=auction_itemNumberCurrent.ToString();
		}
	}
	
	public void OnInputVauleChanged_number()
	{
		// int.Parse throws on empty or non-numeric text, so the clamps below run only for parsed
		// numbers. Example: with a total of 5, input 9 becomes 5 and input -2 becomes 1. With a
		// total of 0, any positive input ends at 0.
		int num=int.Parse(numberInput.value);
		if(num<=0){
			num=1;
		}
		if(num>auction_itemNumberTotal){
			num=auction_itemNumberTotal;
		}
		
		GameSoundManager.playClick();
		
		auction_itemNumberCurrent=num;
		btn_packageElementDetailUI_Daoju_auction_itemNumberCurrent.text=auction_itemNumberCurrent.ToString();
	}
	
	public void OnInputVauleChanged_price()
	{
		GameSoundManager.playClick();
		
		// Stored unclamped, including negative values. The yes handler is where prices of zero or
		// less are refused.
		auction_itemTotalPrice=int.Parse(priceInput.value);
		btn_packageElementDetailUI_Daoju_auction_itemPrice.text=auction_itemTotalPrice.ToString();
	}
	
	
	
	
	private void ClickBtn_use_packageElementDetail_Daoju()
	{
		GameSoundManager.playBtn();
		
		// Same order as the auction popup: refresh from packageElementIndex, then show.
		RefreshPackageElementDetailUI_use();
		
		obj_packageElementDetailUI_Daoju_use.SetActive(true);
	}
	
	private void ClickBtn_use_packageElementDetail_Daoju_yes()
	{
		// Entry id and quantity are read before the close handler resets use_itemNumberCurrent to
		// 1. The bag and the detail are then closed before the use order is sent.
		int packagecell=GameDataManager.gameData_getbag[packageElementIndex].id;
		int num=use_itemNumberCurrent;
		
		obj_packageElementDetailUI_Daoju_use.SetActive(false);
		ClickBtn_use_packageElementDetail_Daoju_close();
		ClickBtn_close_packageElementDetail_Daoju();
		
		//UserId 使用的道具ID 使用数量
		GameWWWManager.Order_useitem(GameDataManager.GetUserId(),packagecell,num);
	}
	
	private void ClickBtn_use_packageElementDetail_Daoju_no()
	{
		use_itemNumberCurrent=1;
		btn_packageElementDetailUI_Daoju_use_itemNumberCurrent.text=use_itemNumberCurrent.ToString();
		
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Daoju_use.SetActive(false);
	}
	
	private void ClickBtn_use_packageElementDetail_Daoju_close()
	{
		use_itemNumberCurrent=1;
		btn_packageElementDetailUI_Daoju_use_itemNumberCurrent.text=use_itemNumberCurrent.ToString();
		
		GameSoundManager.playTab();
		
		obj_packageElementDetailUI_Daoju_use.SetActive(false);
	}
	
	private void ClickBtn_use_packageElementDetail_Daoju_add()
	{
		GameSoundManager.playClick();
		
		// Upper bound is the entry's num, read when the use popup was refreshed.
		if(use_itemNumberCurrent<use_itemNumberTotal){
			use_itemNumberCurrent++;
			btn_packageElementDetailUI_Daoju_use_itemNumberCurrent.text=use_itemNumberCurrent.ToString();
		}
	}
	
	private void ClickBtn_use_packageElementDetail_Daoju_minus()
	{
		GameSoundManager.playClick();
		
		if(use_itemNumberCurrent>1){
			use_itemNumberCurrent--;
			btn_packageElementDetailUI_Daoju_use_itemNumberCurrent.text=use_itemNumberCurrent.ToString();
		}
	}
	
	public void OnInputVauleChanged_number_use()
	{
		// Same clamping as the auction quantity. With a use total of 3, input 10 becomes 3 and
		// input 0 becomes 1.
		int num=int.Parse(numberInput_use.value);
		if(num<=0){
			num=1;
		}
		if(num>use_itemNumberTotal){
			num=use_itemNumberTotal;
		}
		
		GameSoundManager.playClick();
		
		use_itemNumberCurrent=num;
		btn_packageElementDetailUI_Daoju_use_itemNumberCurrent.text=use_itemNumberCurrent.ToString();
	}

	private void ClickBtn_daoju_1()
	{
		GameSoundManager.playTab();

		// Page buttons 1 to 6 map to page indexes 0 to 5 through RefreshPackageUI.
		RefreshPackageUI(0);
	}
	private void ClickBtn_daoju_2()
	{
		GameSoundManager.playTab();

		RefreshPackageUI(1);
	}
	private void ClickBtn_daoju_3()
	{
		GameSoundManager.playTab();

		RefreshPackageUI(2);
	}
	private void ClickBtn_daoju_4()
	{
		GameSoundManager.playTab();

		RefreshPackageUI(3);
	}
	private void ClickBtn_daoju_5()
	{
		GameSoundManager.playTab();

		RefreshPackageUI(4);
	}
	private void ClickBtn_daoju_6()
	{
		GameSoundManager.playTab();

		RefreshPackageUI(5);
	}
	
	/// <summary>
	/// Stores the page and redraws every bag cell plus the tab highlight and the title through
	/// SetElementsUI.
	/// </summary>
	private void RefreshPackageUI(int index)
	{
		//设置物品UI
		tableIndex_daoju=index;
		SetElementsUI();
	}
	
	/// <summary>
	/// Clears the scroll flag and destroys this panel. GamePlay_Panel is then asked to show the
	/// gear tab at index, which replaces the in-place rebuild.
	/// </summary>
	private void ChangeZhuangbeiTable(int index)
	{
		//设置物品UI
		isElementBtnClicked=false;
			
		Destroy(gameObject);
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().ClickZhuangbeiTable(index);
	}
	
	public void ShowPackageElementDetail_Daoju(int itemIndex)
	{
		// Fills the bag detail from gameData_getbag[itemIndex]. The index must be valid for that
		// list, or the indexer throws before packageElementIndex is updated.
		packageElementDetailUI_Daoju.SetActive(true);
		
		label_packageElementDetail_Daoju_title.text=GameDataManager.gameData_getbag[itemIndex].name;

		label_packageElementDetail_Daoju_amount.text=GameDataManager.gameData_getbag[itemIndex].num.ToString();
		label_packageElementDetail_Daoju_des.text=GameDataManager.gameData_getbag[itemIndex].des;
			
		string tu_str=GameDataManager.gameData_getbag[itemIndex].tu;
		// Icons load from the Resources folder path UI/Textures_icon/ plus the entry's tu string.
		// Resources.Load returns null when no asset has that name.
		Texture texture_tu=Resources.Load<Texture>("UI/Textures_icon/"+tu_str);
		texture_packageElementDetail_Daoju_icon.mainTexture=texture_tu;
		label_packageElementDetail_Daoju_iconName.text=GameDataManager.gameData_getbag[itemIndex].name;
		
		//temp
		if(texture_tu==null){
			// With no icon, the item name label stands in for the picture. With an icon, only the
			// picture is shown.
			label_packageElementDetail_Daoju_iconName.gameObject.SetActive(true);
			texture_packageElementDetail_Daoju_icon.gameObject.SetActive(false);
		}else{
			label_packageElementDetail_Daoju_iconName.gameObject.SetActive(false);
			texture_packageElementDetail_Daoju_icon.gameObject.SetActive(true);
		}
		
		// Set last. The auction and use popups opened afterwards act on this entry.
		packageElementIndex=itemIndex;
	}
	
	//隐藏 背包里的道具物品详情
	public void HidePackageElementDetail_Daoju()
	{
		// Only hides the detail root. packageElementIndex keeps pointing at the last shown entry.
		packageElementDetailUI_Daoju.SetActive(false);
	}




	public void ShowPackageElementDetail_Zhuangbei(int itemIndex)
	{
		// Opens the gear detail over the list, hiding the generated cells until
		// HidePackageElementDetail_Zhuangbei restores them. Each branch reads slot itemIndex of
		// the list matching tableIndex_zhuangbei.
		packageElementDetailUI_Zhuangbei.SetActive(true);
		
		scroll_zhuangbei_prefab_parent.SetActive(false);
		
		//装备 table 1 
		
		
		/*装备背包1点缀的*/
		//判断有几个装备背包要做改动
		if(tableIndex_zhuangbei==0){
			//建立物品UI
			label_packageElementDetailUI_Zhuangbei_fumo.text=GameDataManager.gameData_getzbbag_1[itemIndex].fumo.ToString();
			// Tab 0 reads gameData_getzbbag_1. Enchant value, required level and level are written
			// as plain numbers.
			label_packageElementDetailUI_Zhuangbei_needLevel.text=GameDataManager.gameData_getzbbag_1[itemIndex].needlv.ToString();
		
			// j, derived from the skill strings by GameDataManager.GetZhuangbeiRate, indexes
			// gearRateName and picks the color used for the rate word and the item name.
			int j=GameDataManager.GetZhuangbeiRate(GameDataManager.gameData_getzbbag_1[itemIndex].skillStr);
			string colorStr=GameDataManager.GetZhuangbeiColor(j);
			
			// Level suffix in blue. An entry with lv 3 ends its title with "+3".
			string ccStr=GameTextManager.blue+"+"+GameDataManager.gameData_getzbbag_1[itemIndex].lv;
			string rateStr=colorStr+GameTextManager.gearRateName[j];
			// Title layout: colored rate word, space, name in the same color, space, blue level
			// suffix. The action popups later copy this whole string, including its color tags.
			label_packageElementDetailUI_Zhuangbei_name.text=rateStr+" "+colorStr+GameDataManager.gameData_getzbbag_1[itemIndex].name+" "+ccStr;
			
			string tu_str=GameDataManager.gameData_getzbbag_1[itemIndex].tu;
			Texture texture_tu=Resources.Load<Texture>("UI/Textures_icon/"+tu_str);
			
			label_packageElementDetailUI_Zhuangbei_icon.mainTexture=texture_tu;
			label_packageElementDetailUI_Zhuangbei_iconName.text=GameDataManager.gameData_getzbbag_1[itemIndex].name;
			
			//temp
			if(texture_tu==null){
				// Same fallback as the bag detail: a missing texture shows the name label instead
				// of the icon.
				label_packageElementDetailUI_Zhuangbei_iconName.gameObject.SetActive(true);
				label_packageElementDetailUI_Zhuangbei_icon.gameObject.SetActive(false);
			}else{
				label_packageElementDetailUI_Zhuangbei_iconName.gameObject.SetActive(false);
				label_packageElementDetailUI_Zhuangbei_icon.gameObject.SetActive(true);
			}
			
			label_packageElementDetailUI_Zhuangbei_level.text=GameDataManager.gameData_getzbbag_1[itemIndex].lv.ToString();
			
			// Clears every skill slot first, so an item with fewer skills does not keep text left
			// over from the previous one.
			for (int i=0; i<label_packageElementDetailUI_Zhuangbei_skill.Length; i++) {
				label_packageElementDetailUI_Zhuangbei_skill[i].text="";
			}
			int index=0;
			// Empty strings are skipped and the rest are packed from slot 0. Example: skills
			// {"A","","B"} put white A in slot 0 and yellow B in slot 1; B is yellow because its
			// original index is 2. The count of non-empty strings must not exceed the number of
			// slots.
			for (int i=0; i<GameDataManager.gameData_getzbbag_1[itemIndex].skillStr.Length;i++) {
				
				if(GameDataManager.gameData_getzbbag_1[itemIndex].skillStr[i]!=""){
					
					string item_colorStr="";
					// Color follows the original index: 0 to 1 white, 2 to 6 yellow, 7 to 11 red,
					// 12 orange. Any index above 12 gets no color prefix.
					if(i>=0 &&i<2){
						item_colorStr=GameTextManager.white;
					}else if(i>=2 &&i<7){
						item_colorStr=GameTextManager.yellow;
					}else if(i>=7 &&i<12){
						item_colorStr=GameTextManager.red;
					}else if(i==12){
						item_colorStr=GameTextManager.orange;
					}
					
					label_packageElementDetailUI_Zhuangbei_skill[index].text=item_colorStr+GameDataManager.gameData_getzbbag_1[itemIndex].skillStr[i];
					index++;
				}
			}
			
			// Stores the id that every gear order from the detail view sends.
			packageElementDetailUI_Zhuangbei_zbbagid=GameDataManager.gameData_getzbbag_1[itemIndex].zbbagid;
		}
		/*装备背包2点缀的*/
		else if(tableIndex_zhuangbei==1){
			//建立物品UI			
			string tu_str=GameDataManager.gameData_getzbbag_2[itemIndex].tu;
			// Tabs 1 to 5 fill the same labels the same way from gameData_getzbbag_2 to _6.
			Texture texture_tu=Resources.Load<Texture>("UI/Textures_icon/"+tu_str);
			
			label_packageElementDetailUI_Zhuangbei_icon.mainTexture=texture_tu;
			label_packageElementDetailUI_Zhuangbei_fumo.text=GameDataManager.gameData_getzbbag_2[itemIndex].fumo.ToString();
			label_packageElementDetailUI_Zhuangbei_needLevel.text=GameDataManager.gameData_getzbbag_2[itemIndex].needlv.ToString();
			
			int j=GameDataManager.GetZhuangbeiRate(GameDataManager.gameData_getzbbag_2[itemIndex].skillStr);
			string colorStr=GameDataManager.GetZhuangbeiColor(j);
			
			label_packageElementDetailUI_Zhuangbei_level.text=GameDataManager.gameData_getzbbag_2[itemIndex].lv.ToString();
			string ccStr=GameTextManager.blue+"+"+GameDataManager.gameData_getzbbag_2[itemIndex].lv;
			string rateStr=colorStr+GameTextManager.gearRateName[j];
			label_packageElementDetailUI_Zhuangbei_name.text=rateStr+" "+colorStr+GameDataManager.gameData_getzbbag_2[itemIndex].name+" "+ccStr;
			
			for (int i=0; i<label_packageElementDetailUI_Zhuangbei_skill.Length; i++) {
				label_packageElementDetailUI_Zhuangbei_skill[i].text="";
			}
			int index=0;
			for (int i=0; i<GameDataManager.gameData_getzbbag_2[itemIndex].skillStr.Length;i++) {
				
				if(GameDataManager.gameData_getzbbag_2[itemIndex].skillStr[i]!=""){
					
					string item_colorStr="";
					if(i>=0 &&i<2){
						item_colorStr=GameTextManager.white;
					}else if(i>=2 &&i<7){
						item_colorStr=GameTextManager.yellow;
					}else if(i>=7 &&i<12){
						item_colorStr=GameTextManager.red;
					}else if(i==12){
						item_colorStr=GameTextManager.orange;
					}
					
					label_packageElementDetailUI_Zhuangbei_skill[index].text=item_colorStr+GameDataManager.gameData_getzbbag_2[itemIndex].skillStr[i];
					index++;
				}
			}
			
			packageElementDetailUI_Zhuangbei_zbbagid=GameDataManager.gameData_getzbbag_2[itemIndex].zbbagid;
		}
		/*装备背包3点缀的*/
		else if(tableIndex_zhuangbei==2){
			//建立物品UI
			string tu_str=GameDataManager.gameData_getzbbag_3[itemIndex].tu;
			Texture texture_tu=Resources.Load<Texture>("UI/Textures_icon/"+tu_str);
			
			label_packageElementDetailUI_Zhuangbei_icon.mainTexture=texture_tu;
			label_packageElementDetailUI_Zhuangbei_fumo.text=GameDataManager.gameData_getzbbag_3[itemIndex].fumo.ToString();
			label_packageElementDetailUI_Zhuangbei_needLevel.text=GameDataManager.gameData_getzbbag_3[itemIndex].needlv.ToString();
			
			int j=GameDataManager.GetZhuangbeiRate(GameDataManager.gameData_getzbbag_3[itemIndex].skillStr);
			string colorStr=GameDataManager.GetZhuangbeiColor(j);
			
			label_packageElementDetailUI_Zhuangbei_level.text=GameDataManager.gameData_getzbbag_3[itemIndex].lv.ToString();
			string ccStr=GameTextManager.blue+"+"+GameDataManager.gameData_getzbbag_3[itemIndex].lv;
			string rateStr=colorStr+GameTextManager.gearRateName[j];
			label_packageElementDetailUI_Zhuangbei_name.text=rateStr+" "+colorStr+GameDataManager.gameData_getzbbag_3[itemIndex].name+" "+ccStr;
			
			for (int i=0; i<label_packageElementDetailUI_Zhuangbei_skill.Length; i++) {
				label_packageElementDetailUI_Zhuangbei_skill[i].text="";
			}
			int index=0;
			for (int i=0; i<GameDataManager.gameData_getzbbag_3[itemIndex].skillStr.Length;i++) {
				
				if(GameDataManager.gameData_getzbbag_3[itemIndex].skillStr[i]!=""){
					
					string item_colorStr="";
					if(i>=0 &&i<2){
						item_colorStr=GameTextManager.white;
					}else if(i>=2 &&i<7){
						item_colorStr=GameTextManager.yellow;
					}else if(i>=7 &&i<12){
						item_colorStr=GameTextManager.red;
					}else if(i==12){
						item_colorStr=GameTextManager.orange;
					}
					
					label_packageElementDetailUI_Zhuangbei_skill[index].text=item_colorStr+GameDataManager.gameData_getzbbag_3[itemIndex].skillStr[i];
					index++;
				}
			}
			
			packageElementDetailUI_Zhuangbei_zbbagid=GameDataManager.gameData_getzbbag_3[itemIndex].zbbagid;
		}
		/*装备背包4点缀的*/
		else if(tableIndex_zhuangbei==3){
			//建立物品UI
			string tu_str=GameDataManager.gameData_getzbbag_4[itemIndex].tu;
			Texture texture_tu=Resources.Load<Texture>("UI/Textures_icon/"+tu_str);
			
			label_packageElementDetailUI_Zhuangbei_icon.mainTexture=texture_tu;
			label_packageElementDetailUI_Zhuangbei_fumo.text=GameDataManager.gameData_getzbbag_4[itemIndex].fumo.ToString();
			label_packageElementDetailUI_Zhuangbei_needLevel.text=GameDataManager.gameData_getzbbag_4[itemIndex].needlv.ToString();
			
			int j=GameDataManager.GetZhuangbeiRate(GameDataManager.gameData_getzbbag_4[itemIndex].skillStr);
			string colorStr=GameDataManager.GetZhuangbeiColor(j);
			
			label_packageElementDetailUI_Zhuangbei_level.text=GameDataManager.gameData_getzbbag_4[itemIndex].lv.ToString();
			string ccStr=GameTextManager.blue+"+"+GameDataManager.gameData_getzbbag_4[itemIndex].lv;
			string rateStr=colorStr+GameTextManager.gearRateName[j];
			label_packageElementDetailUI_Zhuangbei_name.text=rateStr+" "+colorStr+GameDataManager.gameData_getzbbag_4[itemIndex].name+" "+ccStr;
			
			for (int i=0; i<label_packageElementDetailUI_Zhuangbei_skill.Length; i++) {
				label_packageElementDetailUI_Zhuangbei_skill[i].text="";
			}
			int index=0;
			for (int i=0; i<GameDataManager.gameData_getzbbag_4[itemIndex].skillStr.Length;i++) {
				
				if(GameDataManager.gameData_getzbbag_4[itemIndex].skillStr[i]!=""){
					
					string item_colorStr="";
					if(i>=0 &&i<2){
						item_colorStr=GameTextManager.white;
					}else if(i>=2 &&i<7){
						item_colorStr=GameTextManager.yellow;
					}else if(i>=7 &&i<12){
						item_colorStr=GameTextManager.red;
					}else if(i==12){
						item_colorStr=GameTextManager.orange;
					}
					
					label_packageElementDetailUI_Zhuangbei_skill[index].text=item_colorStr+GameDataManager.gameData_getzbbag_4[itemIndex].skillStr[i];
					index++;
				}
			}
			
			packageElementDetailUI_Zhuangbei_zbbagid=GameDataManager.gameData_getzbbag_4[itemIndex].zbbagid;
		}
		/*装备背包5点缀的*/
		else if(tableIndex_zhuangbei==4){
			//建立物品UI
			string tu_str=GameDataManager.gameData_getzbbag_5[itemIndex].tu;
			Texture texture_tu=Resources.Load<Texture>("UI/Textures_icon/"+tu_str);
			
			label_packageElementDetailUI_Zhuangbei_icon.mainTexture=texture_tu;
			label_packageElementDetailUI_Zhuangbei_fumo.text=GameDataManager.gameData_getzbbag_5[itemIndex].fumo.ToString();
			label_packageElementDetailUI_Zhuangbei_needLevel.text=GameDataManager.gameData_getzbbag_5[itemIndex].needlv.ToString();
			
			int j=GameDataManager.GetZhuangbeiRate(GameDataManager.gameData_getzbbag_5[itemIndex].skillStr);
			string colorStr=GameDataManager.GetZhuangbeiColor(j);
			
			label_packageElementDetailUI_Zhuangbei_level.text=GameDataManager.gameData_getzbbag_5[itemIndex].lv.ToString();
			string ccStr=GameTextManager.blue+"+"+GameDataManager.gameData_getzbbag_5[itemIndex].lv;
			string rateStr=colorStr+GameTextManager.gearRateName[j];
			label_packageElementDetailUI_Zhuangbei_name.text=rateStr+" "+colorStr+GameDataManager.gameData_getzbbag_5[itemIndex].name+" "+ccStr;
			
			for (int i=0; i<label_packageElementDetailUI_Zhuangbei_skill.Length; i++) {
				label_packageElementDetailUI_Zhuangbei_skill[i].text="";
			}
			int index=0;
			for (int i=0; i<GameDataManager.gameData_getzbbag_5[itemIndex].skillStr.Length;i++) {
				
				if(GameDataManager.gameData_getzbbag_5[itemIndex].skillStr[i]!=""){
					
					string item_colorStr="";
					if(i>=0 &&i<2){
						item_colorStr=GameTextManager.white;
					}else if(i>=2 &&i<7){
						item_colorStr=GameTextManager.yellow;
					}else if(i>=7 &&i<12){
						item_colorStr=GameTextManager.red;
					}else if(i==12){
						item_colorStr=GameTextManager.orange;
					}
					
					label_packageElementDetailUI_Zhuangbei_skill[index].text=item_colorStr+GameDataManager.gameData_getzbbag_5[itemIndex].skillStr[i];
					index++;
				}
			}
			
			packageElementDetailUI_Zhuangbei_zbbagid=GameDataManager.gameData_getzbbag_5[itemIndex].zbbagid;
		}
		/*装备背包6点缀的*/
		else if(tableIndex_zhuangbei==5){
			//建立物品UI
			string tu_str=GameDataManager.gameData_getzbbag_6[itemIndex].tu;
			Texture texture_tu=Resources.Load<Texture>("UI/Textures_icon/"+tu_str);
			
			label_packageElementDetailUI_Zhuangbei_icon.mainTexture=texture_tu;
			label_packageElementDetailUI_Zhuangbei_fumo.text=GameDataManager.gameData_getzbbag_6[itemIndex].fumo.ToString();
			label_packageElementDetailUI_Zhuangbei_needLevel.text=GameDataManager.gameData_getzbbag_6[itemIndex].needlv.ToString();
			
			int j=GameDataManager.GetZhuangbeiRate(GameDataManager.gameData_getzbbag_6[itemIndex].skillStr);
			string colorStr=GameDataManager.GetZhuangbeiColor(j);
			
			label_packageElementDetailUI_Zhuangbei_level.text=GameDataManager.gameData_getzbbag_6[itemIndex].lv.ToString();
			string ccStr=GameTextManager.blue+"+"+GameDataManager.gameData_getzbbag_6[itemIndex].lv;
			string rateStr=colorStr+GameTextManager.gearRateName[j];
			label_packageElementDetailUI_Zhuangbei_name.text=rateStr+" "+colorStr+GameDataManager.gameData_getzbbag_6[itemIndex].name+" "+ccStr;
			
			for (int i=0; i<label_packageElementDetailUI_Zhuangbei_skill.Length; i++) {
				label_packageElementDetailUI_Zhuangbei_skill[i].text="";
			}
			int index=0;
			for (int i=0; i<GameDataManager.gameData_getzbbag_6[itemIndex].skillStr.Length;i++) {
				
				if(GameDataManager.gameData_getzbbag_6[itemIndex].skillStr[i]!=""){
					
					string item_colorStr="";
					if(i>=0 &&i<2){
						item_colorStr=GameTextManager.white;
					}else if(i>=2 &&i<7){
						item_colorStr=GameTextManager.yellow;
					}else if(i>=7 &&i<12){
						item_colorStr=GameTextManager.red;
					}else if(i==12){
						item_colorStr=GameTextManager.orange;
					}
					
					label_packageElementDetailUI_Zhuangbei_skill[index].text=item_colorStr+GameDataManager.gameData_getzbbag_6[itemIndex].skillStr[i];
					index++;
				}
			}
			
			packageElementDetailUI_Zhuangbei_zbbagid=GameDataManager.gameData_getzbbag_6[itemIndex].zbbagid;
		}
			
		// Set after any branch. With a tab outside 0 to 5 no labels change, but the index is still
		// recorded.
		packageElementIndex=itemIndex;

	}
	


	
	public void HidePackageElementDetail_Zhuangbei()
	{
		// Closes the detail and shows the generated list again.
		packageElementDetailUI_Zhuangbei.SetActive(false);
		scroll_zhuangbei_prefab_parent.SetActive(true);
	}
	//------------------------------------------装备详情界面
	private void ClickBtn_packageElementDetailUI_Zhuangbei_close()
	{
		// Clears the fallback name so it cannot appear with the next item before that item sets
		// its own.
		label_packageElementDetailUI_Zhuangbei_iconName.text="";
		GameSoundManager.playTab();

		HidePackageElementDetail_Zhuangbei();
	}
	
	
	//锻造
	private void ClickBtn_packageElementDetailUI_Zhuangbei_1_duanzao()
	{
		GameSoundManager.playBtn();
		
		// The question repeats the detail title with its color markup. Each "[ffffff]" is an NGUI
		// color tag that switches the following text back to white.
		obj_packageElementDetailUI_Zhuangbei_1_duanzao.SetActive(true);
		string zhuangbeiStr=label_packageElementDetailUI_Zhuangbei_name.text;
		
		label_packageElementDetailUI_Zhuangbei_1_duanzao_info.text="[ffffff]是否对\r\n\r\n"+zhuangbeiStr+"\r\n\r\n[ffffff]进行锻造?";
	}
	//重铸
	private void ClickBtn_packageElementDetailUI_Zhuangbei_2_chongzhu()
	{
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Zhuangbei_2_chongzhu.SetActive(true);
		string zhuangbeiStr=label_packageElementDetailUI_Zhuangbei_name.text;
		label_packageElementDetailUI_Zhuangbei_2_chongzhu_info.text="[ffffff]是否对\r\n\r\n"+zhuangbeiStr+"\r\n\r\n[ffffff]进行重铸?";
	}
	//附魔
	private void ClickBtn_packageElementDetailUI_Zhuangbei_3_fumo()
	{
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Zhuangbei_3_fumo.SetActive(true);
		string zhuangbeiStr=label_packageElementDetailUI_Zhuangbei_name.text;
		label_packageElementDetailUI_Zhuangbei_3_fumo_info.text="[ffffff]是否对\r\n\r\n"+zhuangbeiStr+"\r\n\r\n[ffffff]进行附魔?";
	}
	//分解 
	private void ClickBtn_packageElementDetailUI_Zhuangbei_4_fenjie()
	{
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Zhuangbei_4_fenjie.SetActive(true);
		string zhuangbeiStr=label_packageElementDetailUI_Zhuangbei_name.text;
		label_packageElementDetailUI_Zhuangbei_4_fenjie_info_1.text="[ffffff]\r\n\r\n是否对 "+zhuangbeiStr+"\r\n\r\n[ffffff]进行分解?";
	}
	//穿戴
	private void ClickBtn_packageElementDetailUI_Zhuangbei_5_chuandai()
	{
		//UserId 要穿的装备 zbid[5]
		GameWWWManager.Order_chuan(GameDataManager.GetUserId(),packageElementDetailUI_Zhuangbei_zbbagid);
	}
	//强化
	private void ClickBtn_packageElementDetailUI_Zhuangbei_6_qianghua()
	{
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Zhuangbei_6_qianghua.SetActive(true);
		string zhuangbeiStr=label_packageElementDetailUI_Zhuangbei_name.text;
		label_packageElementDetailUI_Zhuangbei_6_qianghua_info.text="[ffffff]是否对\r\n\r\n"+zhuangbeiStr+"\r\n\r\n[ffffff]进行强化?";
	}
	//------------------------------------------装备详情界面
	
	
	//------------------------------------------装备详情界面弹出窗口
	
	//弹出窗口 关闭
	private void ClickBtn_packageElementDetailUI_Zhuangbei_1_duanzao_close()
	{
		// Close and no both only hide the popup. They differ in the sound played.
		GameSoundManager.playTab();
		
		obj_packageElementDetailUI_Zhuangbei_1_duanzao.SetActive(false);
	}
	private void ClickBtn_packageElementDetailUI_Zhuangbei_1_duanzao_yes()
	{
		// Sends the forge order and leaves the popup open.
		// RefreshInfo_packageElementDetailUI_Zhuangbei_1_duanzao hides it once called.
		GameSoundManager.playBtn();
		
		//UserId 要锻造的装备zbid[5]
		GameWWWManager.Order_shenqi(GameDataManager.GetUserId(),packageElementDetailUI_Zhuangbei_zbbagid);
	}
	private void ClickBtn_packageElementDetailUI_Zhuangbei_1_duanzao_no()
	{
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Zhuangbei_1_duanzao.SetActive(false);
	}
	//刷新界面
	public void RefreshInfo_packageElementDetailUI_Zhuangbei_1_duanzao()
	{
		// Applies the forge result: the gear in gameData_duanzao replaces slot packageElementIndex
		// of the list for the current tab. All cells and the detail labels are then redrawn from
		// it.
		GameData_duanzao gameData_duanzao=GameDataManager.gameData_duanzao;
		int tempIndex=packageElementIndex;
		// Overwrites in place, so the list length and totalElmentAmount_zhuangbei are unchanged.
		if(tableIndex_zhuangbei==0){
			GameDataManager.gameData_getzbbag_1[tempIndex]=gameData_duanzao.zhuangbei;
		}else if(tableIndex_zhuangbei==1){
			GameDataManager.gameData_getzbbag_2[tempIndex]=gameData_duanzao.zhuangbei;
		}else if(tableIndex_zhuangbei==2){
			GameDataManager.gameData_getzbbag_3[tempIndex]=gameData_duanzao.zhuangbei;
		}else if(tableIndex_zhuangbei==3){
			GameDataManager.gameData_getzbbag_4[tempIndex]=gameData_duanzao.zhuangbei;
		}else if(tableIndex_zhuangbei==4){
			GameDataManager.gameData_getzbbag_5[tempIndex]=gameData_duanzao.zhuangbei;
		}else if(tableIndex_zhuangbei==5){
			GameDataManager.gameData_getzbbag_6[tempIndex]=gameData_duanzao.zhuangbei;
		}
		
		//建立物品UI
		for (int i = 0; i < totalElmentAmount_zhuangbei; i++) {
			// Redraws every cell, not only the changed one, from the lists just updated.
			elementScripts_zhuangbei[i].SetInfo(i,tableIndex_zhuangbei);
		}
		
		// buwei indexes gearTypeName directly, with no +1 offset, unlike the tab-based titles.
		label_packageElementDetailUI_Zhuangbei_type.text=GameTextManager.gearTypeName[gameData_duanzao.zhuangbei.buwei];
		label_packageElementDetailUI_Zhuangbei_level.text=gameData_duanzao.zhuangbei.lv.ToString();
		label_packageElementDetailUI_Zhuangbei_fumo.text=gameData_duanzao.zhuangbei.fumo.ToString();
		label_packageElementDetailUI_Zhuangbei_needLevel.text=gameData_duanzao.zhuangbei.needlv.ToString();
		
		int j=GameDataManager.GetZhuangbeiRate(gameData_duanzao.zhuangbei.skillStr);
		string colorStr=GameDataManager.GetZhuangbeiColor(j);
		
		// The RefreshInfo_* methods also fill the separate rate label, using the same j and color
		// as the title.
		label_packageElementDetailUI_Zhuangbei_rate.text=colorStr+GameTextManager.gearRateName[j];
		
		string ccStr=GameTextManager.blue+"+"+gameData_duanzao.zhuangbei.lv;
		string rateStr=colorStr+GameTextManager.gearRateName[j];
		label_packageElementDetailUI_Zhuangbei_name.text=rateStr+" "+colorStr+gameData_duanzao.zhuangbei.name+" "+ccStr;
		
		for (int i=0; i<label_packageElementDetailUI_Zhuangbei_skill.Length; i++) {
			label_packageElementDetailUI_Zhuangbei_skill[i].text="";
		}
		int index=0;
		for (int i=0; i<gameData_duanzao.zhuangbei.skillStr.Length;i++) {
			
			if(gameData_duanzao.zhuangbei.skillStr[i]!=""){
				
				string item_colorStr="";
				if(i>=0 &&i<2){
					item_colorStr=GameTextManager.white;
				}else if(i>=2 &&i<7){
					item_colorStr=GameTextManager.yellow;
				}else if(i>=7 &&i<12){
					item_colorStr=GameTextManager.red;
				}else if(i==12){
					item_colorStr=GameTextManager.orange;
				}
				
				label_packageElementDetailUI_Zhuangbei_skill[index].text=item_colorStr+gameData_duanzao.zhuangbei.skillStr[i];
				index++;
			}
		}

	
		//隐藏弹出窗口
		obj_packageElementDetailUI_Zhuangbei_1_duanzao.SetActive(false);
	}
	
	//弹出窗口 关闭
	private void ClickBtn_packageElementDetailUI_Zhuangbei_2_chongzhu_close()
	{
		GameSoundManager.playTab();
		
		obj_packageElementDetailUI_Zhuangbei_2_chongzhu.SetActive(false);
	}
	private void ClickBtn_packageElementDetailUI_Zhuangbei_2_chongzhu_yes()
	{
		GameSoundManager.playBtn();
		
		//UserId 要重铸的装备zbid[5]
		GameWWWManager.Order_chongzhu(GameDataManager.GetUserId(),packageElementDetailUI_Zhuangbei_zbbagid);
	}
	private void ClickBtn_packageElementDetailUI_Zhuangbei_2_chongzhu_no()
	{
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Zhuangbei_2_chongzhu.SetActive(false);
	}
	//刷新界面
	public void RefreshInfo_packageElementDetailUI_Zhuangbei_2_chongzhu()
	{

		// Recast result handled like forging, but the icon is also reloaded from the new tu value,
		// since recasting may return different art.
		GameData_chongzhu gameData_chongzhu=GameDataManager.gameData_chongzhu;
		int tempIndex=packageElementIndex;
		if(tableIndex_zhuangbei==0){
			GameDataManager.gameData_getzbbag_1[tempIndex]=gameData_chongzhu.zhuangbei;
		}else if(tableIndex_zhuangbei==1){
			GameDataManager.gameData_getzbbag_2[tempIndex]=gameData_chongzhu.zhuangbei;
		}else if(tableIndex_zhuangbei==2){
			GameDataManager.gameData_getzbbag_3[tempIndex]=gameData_chongzhu.zhuangbei;
		}else if(tableIndex_zhuangbei==3){
			GameDataManager.gameData_getzbbag_4[tempIndex]=gameData_chongzhu.zhuangbei;
		}else if(tableIndex_zhuangbei==4){
			GameDataManager.gameData_getzbbag_5[tempIndex]=gameData_chongzhu.zhuangbei;
		}else if(tableIndex_zhuangbei==5){
			GameDataManager.gameData_getzbbag_6[tempIndex]=gameData_chongzhu.zhuangbei;
		}
		//建立物品UI
		for (int i = 0; i < totalElmentAmount_zhuangbei; i++) {
			elementScripts_zhuangbei[i].SetInfo(i,tableIndex_zhuangbei);
		}
		
		//指示图片
		string tu_str=gameData_chongzhu.zhuangbei.tu;
		Texture texture_tu=Resources.Load<Texture>("UI/Textures_icon/"+tu_str);
		
		label_packageElementDetailUI_Zhuangbei_icon.mainTexture=texture_tu;

		
		label_packageElementDetailUI_Zhuangbei_type.text=GameTextManager.gearTypeName[gameData_chongzhu.zhuangbei.buwei];
		label_packageElementDetailUI_Zhuangbei_level.text=gameData_chongzhu.zhuangbei.lv.ToString();
		label_packageElementDetailUI_Zhuangbei_fumo.text=gameData_chongzhu.zhuangbei.fumo.ToString();
		label_packageElementDetailUI_Zhuangbei_needLevel.text=gameData_chongzhu.zhuangbei.needlv.ToString();
		
		int j=GameDataManager.GetZhuangbeiRate(gameData_chongzhu.zhuangbei.skillStr);
		string colorStr=GameDataManager.GetZhuangbeiColor(j);
		
		label_packageElementDetailUI_Zhuangbei_rate.text=colorStr+GameTextManager.gearRateName[j];
		
		string ccStr=GameTextManager.blue+"+"+gameData_chongzhu.zhuangbei.lv;
		string rateStr=colorStr+GameTextManager.gearRateName[j];
		label_packageElementDetailUI_Zhuangbei_name.text=rateStr+" "+colorStr+gameData_chongzhu.zhuangbei.name+" "+ccStr;
		
		for (int i=0; i<label_packageElementDetailUI_Zhuangbei_skill.Length; i++) {
			label_packageElementDetailUI_Zhuangbei_skill[i].text="";
		}
		int index=0;
		for (int i=0; i<gameData_chongzhu.zhuangbei.skillStr.Length;i++) {
			
			if(gameData_chongzhu.zhuangbei.skillStr[i]!=""){
				
				string item_colorStr="";
				if(i>=0 &&i<2){
					item_colorStr=GameTextManager.white;
				}else if(i>=2 &&i<7){
					item_colorStr=GameTextManager.yellow;
				}else if(i>=7 &&i<12){
					item_colorStr=GameTextManager.red;
				}else if(i==12){
					item_colorStr=GameTextManager.orange;
				}
				
				label_packageElementDetailUI_Zhuangbei_skill[index].text=item_colorStr+gameData_chongzhu.zhuangbei.skillStr[i];
				index++;
			}
		}
		
		
		//隐藏弹出窗口
		obj_packageElementDetailUI_Zhuangbei_2_chongzhu.SetActive(false);
	}
	

	private void ClickBtn_packageElementDetailUI_Zhuangbei_3_fumo_close()
	{
		GameSoundManager.playTab();
		
		obj_packageElementDetailUI_Zhuangbei_3_fumo.SetActive(false);
	}
	private void ClickBtn_packageElementDetailUI_Zhuangbei_3_fumo_no()
	{
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Zhuangbei_3_fumo.SetActive(false);
	}
	
	private void ClickBtn_packageElementDetailUI_Zhuangbei_3_fumo_yes_coin()
	{
		GameSoundManager.playBtn();
		
		
		GameWWWManager.Order_coinfumo(GameDataManager.GetUserId(),packageElementDetailUI_Zhuangbei_zbbagid);
	}
	private void ClickBtn_packageElementDetailUI_Zhuangbei_3_fumo_yes_diamond()
	{
		GameSoundManager.playBtn();
		
		GameWWWManager.Order_diamondfumo(GameDataManager.GetUserId(),packageElementDetailUI_Zhuangbei_zbbagid);
	}
	//刷新界面
	public void RefreshInfo_packageElementDetailUI_Zhuangbei_3_fumo(int fumoType)
	{
		// fumoType 0 takes the coin enchant result and 1 takes the diamond result. Any other value
		// keeps the newly constructed GameData_fumo.
		GameData_fumo gameData_fumo = new GameData_fumo ();
		
		if (fumoType == 0) {
			gameData_fumo = GameDataManager.gameData_coinfumo;
		} else if (fumoType == 1) {
			gameData_fumo = GameDataManager.gameData_diamondfumo;
		}
		
		
		// Writes the enchant result into the same list slot and redraws, as the forge refresh
		// does.
		int tempIndex=packageElementIndex;
		if(tableIndex_zhuangbei==0){
			GameDataManager.gameData_getzbbag_1[tempIndex]=gameData_fumo.zhuangbei;
		}else if(tableIndex_zhuangbei==1){
			GameDataManager.gameData_getzbbag_2[tempIndex]=gameData_fumo.zhuangbei;
		}else if(tableIndex_zhuangbei==2){
			GameDataManager.gameData_getzbbag_3[tempIndex]=gameData_fumo.zhuangbei;
		}else if(tableIndex_zhuangbei==3){
			GameDataManager.gameData_getzbbag_4[tempIndex]=gameData_fumo.zhuangbei;
		}else if(tableIndex_zhuangbei==4){
			GameDataManager.gameData_getzbbag_5[tempIndex]=gameData_fumo.zhuangbei;
		}else if(tableIndex_zhuangbei==5){
			GameDataManager.gameData_getzbbag_6[tempIndex]=gameData_fumo.zhuangbei;
		}
		//建立物品UI
		for (int i = 0; i < totalElmentAmount_zhuangbei; i++) {
			elementScripts_zhuangbei[i].SetInfo(i,tableIndex_zhuangbei);
		}
		
		//指示图片
		string tu_str=gameData_fumo.zhuangbei.tu;
		Texture texture_tu=Resources.Load<Texture>("UI/Textures_icon/"+tu_str);
		
		label_packageElementDetailUI_Zhuangbei_icon.mainTexture=texture_tu;

		
		label_packageElementDetailUI_Zhuangbei_type.text=GameTextManager.gearTypeName[gameData_fumo.zhuangbei.buwei];
		label_packageElementDetailUI_Zhuangbei_level.text=gameData_fumo.zhuangbei.lv.ToString();
		label_packageElementDetailUI_Zhuangbei_fumo.text=gameData_fumo.zhuangbei.fumo.ToString();
		label_packageElementDetailUI_Zhuangbei_needLevel.text=gameData_fumo.zhuangbei.needlv.ToString();
		
		int j=GameDataManager.GetZhuangbeiRate(gameData_fumo.zhuangbei.skillStr);
		string colorStr=GameDataManager.GetZhuangbeiColor(j);
		
		label_packageElementDetailUI_Zhuangbei_rate.text=colorStr+GameTextManager.gearRateName[j];
		
		string ccStr=GameTextManager.blue+"+"+gameData_fumo.zhuangbei.lv;
		string rateStr=colorStr+GameTextManager.gearRateName[j];
		label_packageElementDetailUI_Zhuangbei_name.text=rateStr+" "+colorStr+gameData_fumo.zhuangbei.name+" "+ccStr;
		
		for (int i=0; i<label_packageElementDetailUI_Zhuangbei_skill.Length; i++) {
			label_packageElementDetailUI_Zhuangbei_skill[i].text="";
		}
		int index=0;
		for (int i=0; i<gameData_fumo.zhuangbei.skillStr.Length;i++) {
			
			if(gameData_fumo.zhuangbei.skillStr[i]!=""){
				
				string item_colorStr="";
				if(i>=0 &&i<2){
					item_colorStr=GameTextManager.white;
				}else if(i>=2 &&i<7){
					item_colorStr=GameTextManager.yellow;
				}else if(i>=7 &&i<12){
					item_colorStr=GameTextManager.red;
				}else if(i==12){
					item_colorStr=GameTextManager.orange;
				}
				
				label_packageElementDetailUI_Zhuangbei_skill[index].text=item_colorStr+gameData_fumo.zhuangbei.skillStr[i];
				index++;
			}
		}
		
		
		//隐藏弹出窗口
		obj_packageElementDetailUI_Zhuangbei_3_fumo.SetActive(false);
	}




	private void ClickBtn_packageElementDetailUI_Zhuangbei_4_fenjie_close()
	{
		GameSoundManager.playTab();
		
		
		obj_packageElementDetailUI_Zhuangbei_4_fenjie.SetActive(false);
	}



	private void ClickBtn_packageElementDetailUI_Zhuangbei_4_fenjie_yes()
	{
		// The scroll position and clip offset are saved before the detail closes. Setting the flag
		// makes the next gear list rebuild restore them.
		RefreshScrollViewPos(scrollViewUI.transform.localPosition, scrollViewUI.GetComponent<UIPanel>().clipOffset);
		
		isElementBtnClicked=true;
		
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Zhuangbei_4_fenjie.SetActive(false);
		
		
		// The detail closes before the order is sent, so the list is back in view when the result
		// arrives.
		HidePackageElementDetail_Zhuangbei();
		
		// The decompose result is handled by
		// RefreshInfo_packageElementDetailUI_Zhuangbei_4_fenjie.
		GameWWWManager.Order_fenjie(GameDataManager.GetUserId(),packageElementDetailUI_Zhuangbei_zbbagid);
	}


	private void ClickBtn_packageElementDetailUI_Zhuangbei_4_fenjie_no()
	{
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Zhuangbei_4_fenjie.SetActive(false);
	}


	//刷新界面
	public void RefreshInfo_packageElementDetailUI_Zhuangbei_4_fenjie()
	{

		// success 1 closes the popup and the detail. In every case GamePlay_Panel then reloads the
		// same gear tab, so the list reflects the server's bag.
		if (GameDataManager.gameData_fenjie.success == 1) {
			ClickBtn_packageElementDetailUI_Zhuangbei_4_fenjie_close();
			ClickBtn_packageElementDetailUI_Zhuangbei_close();
		}
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().ClickZhuangbeiTable(tableIndex_zhuangbei);
	}


	private void ClickBtn_packageElementDetailUI_Zhuangbei_5_chuandai_close()
	{
		GameSoundManager.playTab();
		
		obj_packageElementDetailUI_Zhuangbei_5_chuandai.SetActive(false);
	}
	private void ClickBtn_packageElementDetailUI_Zhuangbei_5_chuandai_yes()
	{
	}
	private void ClickBtn_packageElementDetailUI_Zhuangbei_5_chuandai_no()
	{
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Zhuangbei_5_chuandai.SetActive(false);
	}
	//刷新界面  界面主动刷新
	public void RefreshInfo_packageElementDetailUI_Zhuangbei_5_chuandai()
	{
		// A wear result rebuilds through GamePlay_Panel.ShowGear after destroying this panel.
		// Clearing the flag means that rebuild starts at the default scroll position.
		isElementBtnClicked=false;
		Destroy(gameObject);
		
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().ShowGear();
	}
	
	
	private void ClickBtn_packageElementDetailUI_Zhuangbei_6_qianghua_close()
	{
		GameSoundManager.playTab();
		
		obj_packageElementDetailUI_Zhuangbei_6_qianghua.SetActive(false);
	}
	private void ClickBtn_packageElementDetailUI_Zhuangbei_6_qianghua_yes()
	{
		GameSoundManager.playBtn();
		
		GameWWWManager.Order_qianghua(GameDataManager.GetUserId(),packageElementDetailUI_Zhuangbei_zbbagid);
	}
	private void ClickBtn_packageElementDetailUI_Zhuangbei_6_qianghua_no()
	{
		GameSoundManager.playBtn();
		
		obj_packageElementDetailUI_Zhuangbei_6_qianghua.SetActive(false);
	}
	//刷新界面
	public void RefreshInfo_packageElementDetailUI_Zhuangbei_6_qianghua()
	{
		// Strengthen result handled like recasting: slot replaced, cells redrawn, icon and labels
		// refreshed, popup hidden.
		GameData_qianghua gameData_qianghua=GameDataManager.gameData_qianghua;
		int tempIndex=packageElementIndex;
		if(tableIndex_zhuangbei==0){
			GameDataManager.gameData_getzbbag_1[tempIndex]=gameData_qianghua.zhuangbei;
		}else if(tableIndex_zhuangbei==1){
			GameDataManager.gameData_getzbbag_2[tempIndex]=gameData_qianghua.zhuangbei;
		}else if(tableIndex_zhuangbei==2){
			GameDataManager.gameData_getzbbag_3[tempIndex]=gameData_qianghua.zhuangbei;
		}else if(tableIndex_zhuangbei==3){
			GameDataManager.gameData_getzbbag_4[tempIndex]=gameData_qianghua.zhuangbei;
		}else if(tableIndex_zhuangbei==4){
			GameDataManager.gameData_getzbbag_5[tempIndex]=gameData_qianghua.zhuangbei;
		}else if(tableIndex_zhuangbei==5){
			GameDataManager.gameData_getzbbag_6[tempIndex]=gameData_qianghua.zhuangbei;
		}
		//建立物品UI
		for (int i = 0; i < totalElmentAmount_zhuangbei; i++) {
			elementScripts_zhuangbei[i].SetInfo(i,tableIndex_zhuangbei);
		}
		
		//指示图片
		string tu_str=gameData_qianghua.zhuangbei.tu;
		Texture texture_tu=Resources.Load<Texture>("UI/Textures_icon/"+tu_str);
		
		label_packageElementDetailUI_Zhuangbei_icon.mainTexture=texture_tu;

		
		label_packageElementDetailUI_Zhuangbei_type.text=GameTextManager.gearTypeName[gameData_qianghua.zhuangbei.buwei];
		label_packageElementDetailUI_Zhuangbei_level.text=gameData_qianghua.zhuangbei.lv.ToString();
		label_packageElementDetailUI_Zhuangbei_fumo.text=gameData_qianghua.zhuangbei.fumo.ToString();
		label_packageElementDetailUI_Zhuangbei_needLevel.text=gameData_qianghua.zhuangbei.needlv.ToString();
		
		int j=GameDataManager.GetZhuangbeiRate(gameData_qianghua.zhuangbei.skillStr);
		string colorStr=GameDataManager.GetZhuangbeiColor(j);
		
		label_packageElementDetailUI_Zhuangbei_rate.text=colorStr+GameTextManager.gearRateName[j];
		
		string ccStr=GameTextManager.blue+"+"+gameData_qianghua.zhuangbei.lv;
		string rateStr=colorStr+GameTextManager.gearRateName[j];
		label_packageElementDetailUI_Zhuangbei_name.text=rateStr+" "+colorStr+gameData_qianghua.zhuangbei.name+" "+ccStr;
		
		for (int i=0; i<label_packageElementDetailUI_Zhuangbei_skill.Length; i++) {
			label_packageElementDetailUI_Zhuangbei_skill[i].text="";
		}
		int index=0;
		for (int i=0; i<gameData_qianghua.zhuangbei.skillStr.Length;i++) {
			
			if(gameData_qianghua.zhuangbei.skillStr[i]!=""){
				
				string item_colorStr="";
				if(i>=0 &&i<2){
					item_colorStr=GameTextManager.white;
				}else if(i>=2 &&i<7){
					item_colorStr=GameTextManager.yellow;
				}else if(i>=7 &&i<12){
					item_colorStr=GameTextManager.red;
				}else if(i==12){
					item_colorStr=GameTextManager.orange;
				}
				
				label_packageElementDetailUI_Zhuangbei_skill[index].text=item_colorStr+gameData_qianghua.zhuangbei.skillStr[i];
				index++;
			}
		}
		
		
		//隐藏弹出窗口
		obj_packageElementDetailUI_Zhuangbei_6_qianghua.SetActive(false);
	}
	//------------------------------------------装备详情界面弹出窗口
	
	
	public void Res_zhuangbei(int result)
	{
		// Any result other than 1 does nothing here. Result 1 shows the confirmation and moves to
		// the gear screen.
		if (result == 1) {
			GamePlay_Panel.ShowPopInfo("该装备已经成功穿戴");
			GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().ClickBtn_4_gear();
		}
	}
	
	public void RefreshRoleStatus()
	{
	}
	



	public void RefreshScrollViewPos(Vector3 pos, Vector2 clipOffset)
	{
		// Stored in statics rather than instance fields, so the values survive this panel being
		// destroyed and recreated.
		scrollView_pos=pos;
		scrollView_clipOffset=clipOffset;
	}
	
	/// <summary>
	/// Shared by all instances. They keep their last saved values until RefreshScrollViewPos runs
	/// again.
	/// </summary>
	private static Vector3 scrollView_pos;
	private static Vector2 scrollView_clipOffset;
	public void SetScrollViewPos()
	{
		// NGUI scroll views move the panel and its clip offset together. Restoring both keeps the
		// visible area over the same rows it showed before.
		scrollViewUI.transform.localPosition=scrollView_pos;
		scrollViewUI.GetComponent<UIPanel>().clipOffset=scrollView_clipOffset;
	}
	
}
