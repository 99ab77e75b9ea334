/*
 * Main menu handlers: buttons load scenes by build index or open store pages, and Escape toggles a
 * quit prompt.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Mainmenu : MonoBehaviour {

	public InappPurchases inapp;
	public GameObject next;
	public GameObject back;
	public GameObject quitpanel;
	public int airplaneCounter;
	public GameObject gameoneadd;

	public void OnPlay()
	{
		Application.LoadLevel(2);

	}

	public void OnBack()
	{
		Application.LoadLevel(1);

	}

	public void OnNext()
	{
		Application.LoadLevel(3);

	}

	public void purchased(){
	}
	public GameObject[] Airplanes;

	public void onyes(){
		Application.Quit();

	}
	/// <summary>
	/// Undoes what Escape did when the panel opened, and also resets time scale.
	/// </summary>
	public void onno(){
		quitpanel.SetActive (false);
		Time.timeScale = 1;
		gameoneadd.SetActive (true);
		AudioListener.volume=1;
	}
	public void onrateus(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.planegame");
	}
	public void gametourest(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargame");
	}
	public void gametruckcar(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.boatgame");
	}
	void Start () {
		// Once "Removeads" is 1 or more, the first inapp object is hidden.
		if(PlayerPrefs.GetInt("Removeads")>=1)
		{
			inapp.inapp [0].SetActive (false);
		}
	}

	// Update is called once per frame
	void Update () {
		// Each Escape press flips the quit panel: opening it hides gameoneadd and mutes audio, and
		// the else branch reverses both; the activeSelf checks keep one press from doing both.
		if (Input.GetKeyDown (KeyCode.Escape)&& !quitpanel.activeSelf) {
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowStartappSplash ();
			quitpanel.SetActive (true);
			gameoneadd.SetActive (false);
			AudioListener.volume=0;
		} else if (Input.GetKeyDown (KeyCode.Escape)&& quitpanel.activeSelf) {
			quitpanel.SetActive (false);
			gameoneadd.SetActive (true);
			Time.timeScale=1;
			AudioListener.volume=1;
		}
	}
}
