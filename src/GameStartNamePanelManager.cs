/*
 * Handles the name panel's skip button, which is looked up once in Start. A click plays the button
 * sound and hides this panel and its parent. It also turns on the sibling Story_Label and asks
 * UIRootManager to open GamePlay_Panel.
 */
using UnityEngine;

public class GameStartNamePanelManager : MonoBehaviour {

	/// <summary>
	/// 跳过按钮
	/// </summary>
	private UIButton btn_Enter;

    public UIInput name_Input;

	// Use this for initialization
	void Start () {

		// A child named Skip_Button with a UIButton must exist, or this line throws.
		btn_Enter = transform.Find ("Skip_Button").GetComponent <UIButton> ();

		EventDelegate event_Enter = new EventDelegate (this, "ClickBtn_Enter");

		btn_Enter.onClick.Add (event_Enter);

	}

	/// <summary>
	/// 点击关闭按钮
	/// </summary>
	public void ClickBtn_Enter ()
	{
		GameSoundManager.playBtn ();

		/// 关闭对象
		gameObject.SetActive(false);

		/// 打开故事展示面板
		transform.parent.Find ("Story_Label").gameObject.SetActive (true);

		/// 退出play面板信息展示
		transform.parent.gameObject.SetActive (false);

		// The parent is already inactive here, so Story_Label stays hidden in the hierarchy until
		// the parent is turned back on.
		UIRootManager.GetInstance ().openLabel ("GamePlay_Panel");
	}

    public void OnInputVauleChanged()
    {
    }

}
