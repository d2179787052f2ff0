/*
 * A click on moreGamesType4 shows more games through the ads manager; every click logs.
 */
using UnityEngine;

public class moregamess : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown()
	{
		if(gameObject.name == "moreGamesType4")
		{
			print("....");
			PromiseAdsManager.Instance.ShowMoreGamesNew();
		}
		Debug.Log(" moregames clicked..");
	}
}
