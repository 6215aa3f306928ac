/*
 * Provides a way to reach the UI root object and helpers on it. GetInstance finds the active "UI
 * Root" by name. openLabel activates a direct child by name, and SetScrollViewElements lays out
 * copies of a prefab in a column.
 */
using UnityEngine;

public class UIRootManager : MonoBehaviour {

	public static UIRootManager GetInstance()
	{
		return GameObject.Find("UI Root").GetComponent<UIRootManager>();
	}
	
	//打开面板
	public void openLabel(string labelName)
	{
		// Transform.Find checks direct children only, active or not. A name found nowhere there
		// makes the call throw.
		transform.Find(labelName).gameObject.SetActive(true);
	}
	
	//建立 scrollview 里的元素 每个间隔 spaceY
	public GameObject[] SetScrollViewElements(GameObject prefab,GameObject parent,GameObject scrollView,int amount,int spaceY)
	{
		GameObject[] elements=new GameObject[amount];
		for (int i = 0; i < amount; i++) {
			elements[i]=Instantiate(prefab);
			elements[i].name=prefab.name+"_"+(i+1);
			elements[i].transform.parent=parent.transform;
			// Copies stack downward. For example, spaceY 40 gives y values 0, -40 and -80. Each
			// copy is activated even when the prefab is hidden, and an amount of 0 returns an
			// empty array.
			elements[i].transform.localPosition=new Vector3(0,-i*spaceY,0);
			elements[i].SetActive(true);
		}
		return elements;
	}
}
