using UnityEngine;

public class GameStartStoryPanelManager : MonoBehaviour {

	/// <summary>
	/// 跳过按钮
	/// </summary>
	private UIButton btn_Skip;

	// Use this for initialization
	void Start () {

		// Needs a child named Skip_Button holding a UIButton, or Start throws.
		btn_Skip = transform.Find ("Skip_Button").GetComponent <UIButton> ();

		// Bound by method name; renaming ClickBtn_Skip breaks it.
		EventDelegate event_Skip = new EventDelegate (this, "ClickBtn_Skip");

		btn_Skip.onClick.Add (event_Skip);

	}

	/// <summary>
	/// 点击关闭按钮
	/// </summary>
	public void ClickBtn_Skip ()
	{
		GameSoundManager.playBtn ();

		/// 关闭对象
		gameObject.SetActive(false);

		/// 打开名称输入面板
		transform.parent.Find ("Name_Label").gameObject.SetActive (true);
	}
}
