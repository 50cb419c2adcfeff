/*
 * Shows a sequence of story page sprites on this object's SpriteRenderer, stepping with
 * Next/Previous buttons while pageNo stays between zero and the last array index.
 */
using UnityEngine;
using UnityEngine.UI;

public class storyUIManager : MonoBehaviour {

	int pageNo = 0;

	public Sprite[] dynamicSprites;
	public Button next;
	public Button previous;
	public Text storyText;
	
	// Use this for initialization
	void Start() {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LoadHome() {
		Application.LoadLevel ("home");
	}

	public void NextPage() {
		// With three sprites, pageNo stops at 2.
		if (pageNo < dynamicSprites.Length - 1) {
			pageNo++;
			GetComponent<SpriteRenderer> ().sprite = dynamicSprites [pageNo];
		}
	}
	public void PreviousPage() {
		if (pageNo > 0) {
			pageNo--;
			GetComponent<SpriteRenderer> ().sprite= dynamicSprites [pageNo];
		}
	}
}
