/*
 * Picks which of four chapter objects to show from saved progress in PlayerPrefs, and lets UI
 * buttons switch between them. Start only activates the chosen chapter and leaves the others as
 * they are.
 */
using UnityEngine;

public class ChapterActive : MonoBehaviour {
	
	int currentActive;
	public GameObject ch1, ch2, ch3, ch4;
	// Use this for initialization
	
	
	void Start () {
		if(PlayerPrefs.GetInt("ActiveChapter") == 0){
			PlayerPrefs.SetInt("ActiveChapter", 1);
		}
		// Saved progress overrides the stored chapter. Up to 15 passed levels gives chapter 1, and
		// 16 to 30 gives chapter 2; above 30 the stored value is kept. For example, LevelPassed 20
		// sets ActiveChapter to 2, so ch2 is shown.
		if(PlayerPrefs.GetInt("LevelPassed") <= 15){
			PlayerPrefs.SetInt("ActiveChapter", 1);
		}
		if(PlayerPrefs.GetInt("LevelPassed") >= 16 && PlayerPrefs.GetInt("LevelPassed") <= 30){
			PlayerPrefs.SetInt("ActiveChapter", 2);
		}
		if(PlayerPrefs.GetInt("ActiveChapter") == 1){
			ch1.SetActive(true);
		}
		if(PlayerPrefs.GetInt("ActiveChapter") == 2){
			ch2.SetActive(true);
		}
		if(PlayerPrefs.GetInt("ActiveChapter") == 3){
			ch3.SetActive(true);
		}
		if(PlayerPrefs.GetInt("ActiveChapter") == 4){
			ch4.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each GoToChapter method shows one chapter object and hides the other three.
	/// </summary>
	public void GoToChapter1(){
		ch1.SetActive(true);
		ch2.SetActive(false);
		ch3.SetActive(false);
		ch4.SetActive(false);
	}

	public void GoToChapter2(){
		ch1.SetActive(false);
		ch2.SetActive(true);
		ch3.SetActive(false);
		ch4.SetActive(false);
	}
	public void GoToChapter3(){
		ch1.SetActive(false);
		ch2.SetActive(false);
		ch3.SetActive(true);
		ch4.SetActive(false);
}
	public void GoToChapter4(){
		ch1.SetActive(false);
		ch2.SetActive(false);
		ch3.SetActive(false);
		ch4.SetActive(true);
	}
}
