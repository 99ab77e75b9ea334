/*
 * Drives the level-select screen. Start hides one lock overlay per level recorded in the
 * "Unlocked" PlayerPrefs value, and ButtonClick stores the chosen level in the static
 * LevelSelected before loading the gameplay scene at build index 3, where Gamemanagermain reads
 * it. Because LevelSelected is static it keeps its value across scene loads without any saved
 * state. An interstitial ad is requested with each pick unless "Removeads" is nonzero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Levelsslection : MonoBehaviour 
{
	/// <summary>
	/// Assigned in Awake; Instance returns whichever object woke last, or null before any has.
	/// </summary>
	private static Levelsslection instance;

	public static Levelsslection Instance
	{
		get {return instance;}
	}

	/// <summary>
	/// Static, so it outlives the scene load in ButtonClick; Gamemanagermain reads it in Start and
	/// in onlevelcomplete to update progress.
	/// </summary>
	public static int LevelSelected;
	public GameObject loadinglevelsscren;
	/// <summary>
	/// The first object in its inapp array is hidden in Start once 19 or more levels are unlocked.
	/// </summary>
	public InappPurchases inapp;

	/// <summary>
	/// Lock overlays in level order: entry i is hidden when Unlocked is at least i + 1, so the
	/// array needs 19 entries once Unlocked reaches 19.
	/// </summary>
	[SerializeField]
	private GameObject[] LockedeBtn;
	// Use this for initialization
	void Awake () 
	{
		instance = this;
	}

	void Start () 
	{
		// GetInt returns 0 for a missing key, so on a first run every check fails and all locks
		// stay visible. With Unlocked 3, the checks for 1, 2 and 3 pass and LockedeBtn 0 to 2 are
		// hidden; 3 onward stay locked.
		if(PlayerPrefs.GetInt("Unlocked")>=19)
		{
			inapp.inapp [0].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=1)
		{
			LockedeBtn [0].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=2)
		{
			LockedeBtn [1].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=3)
		{
			LockedeBtn [2].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=4)
		{
			LockedeBtn [3].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=5)
		{
			LockedeBtn [4].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=6)
		{
			LockedeBtn [5].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=7)
		{
			LockedeBtn [6].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=8)
		{
			LockedeBtn [7].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=9)
		{
			LockedeBtn [8].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=10)
		{
			LockedeBtn [9].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=11)
		{
			LockedeBtn [10].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=12)
		{
			LockedeBtn [11].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=13)
		{
			LockedeBtn [12].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=14)
		{
			LockedeBtn [13].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=15)
		{
			LockedeBtn [14].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=16)
		{
			LockedeBtn [15].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=17)
		{
			LockedeBtn [16].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=18)
		{
			LockedeBtn [17].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Unlocked")>=19)
		{
			LockedeBtn [18].SetActive (false);
		}
	}

	/// <summary>
	/// The button passes its level number as text, "1" to "20"; any other string matches no branch
	/// and does nothing. Each branch sets LevelSelected before the scene load so the gameplay scene
	/// sees it: "7" sets 7 and loads index 3.
	/// </summary>
	public void ButtonClick(string btnname)
	{
		if (btnname == "1") 
		{
			LevelSelected = 1;
			Application.LoadLevel (3);
			// Skipped once a purchase stores a nonzero "Removeads"; a missing key reads as 0 and
			// shows the ad.
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "2") {
			LevelSelected = 2;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "3") {
			LevelSelected = 3;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "4") {
			LevelSelected = 4;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "5") {
			print (btnname);
			LevelSelected = 5;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "6") {
			LevelSelected = 6;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "7") {
			LevelSelected = 7;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "8") {
			LevelSelected = 8;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "9") {
			LevelSelected = 9;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "10") {
			LevelSelected = 10;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		}  
		else if (btnname == "11") {
			LevelSelected = 11;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "12") {
			LevelSelected = 12;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "13") {
			LevelSelected = 13;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "14") {
			LevelSelected = 14;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "15") {
			LevelSelected = 15;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "16") {
			LevelSelected = 16;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "17") {
			LevelSelected = 17;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "18") {
			LevelSelected = 18;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		} else if (btnname == "19") {
			LevelSelected = 19;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		}else if (btnname == "20") {
			LevelSelected = 20;
			Application.LoadLevel (3);
			if(PlayerPrefs.GetInt("Removeads", 0)==0)
				AdsManager.Instance.ShowInterstitial();
		}
	}
	/// <summary>
	/// Goes back to scene 1 and restores time scale 1, which carries into that scene.
	/// </summary>
	public void bckbtnlvl(){
		AdsManager.Instance.ShowbackpressAdd ();
		Application.LoadLevel(1);
		Time.timeScale = 1;
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
