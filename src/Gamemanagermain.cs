/*
 * Runs one gameplay scene: it counts a level timer down every frame, shows it as mm:ss, and its
 * public handlers switch the instruction, start, pause, quit and fail panels. Pausing panels scale
 * time to 0.0001 and mute AudioListener, and the resume handlers set both back to 1; both values
 * are global and carry across scene loads. The level comes from the static
 * Levelsslection.LevelSelected, and finishing one raises the "Unlocked" PlayerPrefs value that the
 * level screen reads. Ads are requested only while "Removeads" is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gamemanagermain : MonoBehaviour {

	private static Gamemanagermain instance;
	public static Gamemanagermain Instance
	{
		get{ return instance;}
	}
	/// <summary>
	/// Seconds left in the level; Update subtracts frame time and fails the level once it is zero
	/// or below.
	/// </summary>
	public float timermain;
	string timeString;
	public Text timermaintext;


	public GameObject popupone;
	public GameObject particlesengine;
	public GameObject particlefire;
	public GameObject startpanel;
	public GameObject leveloneobjects;
	public GameObject leveltwoobjects;
	public GameObject levelthreeobjects;
	public GameObject levelfourobjects;
	public GameObject levelfiveobjects;
	public GameObject levelssixobjects;
	public GameObject levelssevenobjects;
	public GameObject levelseightobjects;
	public GameObject levelsnineobjects;
	public GameObject levelstenobjects;
	public GameObject levelselevenobjects;
	public GameObject levelstwelveobjects;
	public GameObject levelsthirteenobjects;
	public GameObject levelsfourteenobjects;
	public GameObject levelsfifteenobjects;
	public GameObject levelssixteenobjects;
	public GameObject levelsseventeenobjects;
	public GameObject levelseightteenobjects;
	public GameObject levelsnineteenobjects;
	public GameObject levelstwentyteenobjects;
	public GameObject AeroplanePrefab;
	public GameObject Startpanelinstrctn;
	public GameObject levelfailpanel, levelcompletepanel;
	public GameObject pausepanel,quitpanel;
	public GameObject trottleupimgtxt;
	public GameObject speedslowimgtxt;
	public GameObject hitwaypointstxt;
	public GameObject tiltbackimgtxt;
	public GameObject brakeholdtxt;
	public GameObject trotlespeedupimg;
	public GameObject trottlehandupsimg;
	public GameObject lowalitude;
	public GameObject levelcomplteobject;
	public AudioClip airportsound;
	public AudioSource airportnew;
	public GameObject planeone,planetwo,planethree,planefour,planefive;
	public GameObject camraone, camratwo;
	public GameObject planePostion;
	public GameObject planepos;
	public GameObject loadingscreengm;

	void Awake()
	{
		instance = this;
		planepos = planePostion;

	}
	/// <summary>
	/// Keeps the timeout from firing twice: only Update sets it, and a scene reload gives a new
	/// instance where it starts false.
	/// </summary>
	private bool isadshow;
	private Scrollbar bar;
	void Start () 
	{
		// okaybtn hides the start panel and sets normal time, so the scene opens with only the
		// instruction panel shown.
		okaybtn ();
		bar = this.gameObject.GetComponent<Scrollbar>();
		levelfailpanel.SetActive(false);
		// True for any level from 1 to 20; any other value skips the instruction panel.
		if(Levelsslection.LevelSelected==1|| Levelsslection.LevelSelected==2 || Levelsslection.LevelSelected==3||Levelsslection.LevelSelected==4||Levelsslection.LevelSelected==5||
			Levelsslection.LevelSelected==6|| Levelsslection.LevelSelected==7 || Levelsslection.LevelSelected==8||Levelsslection.LevelSelected==9||Levelsslection.LevelSelected==10||
			Levelsslection.LevelSelected==11|| Levelsslection.LevelSelected==12 || Levelsslection.LevelSelected==13||Levelsslection.LevelSelected==14||Levelsslection.LevelSelected==15||
			Levelsslection.LevelSelected==16|| Levelsslection.LevelSelected==17 || Levelsslection.LevelSelected==18 || Levelsslection.LevelSelected==19 || Levelsslection.LevelSelected==20)
		{
			print ("level slected jnb");
			Startpanelinstrctn.SetActive(true);
			Time.timeScale = 1;
		}
	}
	public void okaybtn()
	{
		Time.timeScale = 1;
		startpanel.SetActive(false);
	}
	public void playbtninstrct()
	{
		Startpanelinstrctn.SetActive (false);
		startpanel.SetActive (true);
		airportnew.Play ();
		Time.timeScale = 1;
	}
	public void onbackbtninxtrct ()
	{
		startpanel.SetActive (false);
		Application.LoadLevel(2);
		Time.timeScale = 1;
	}

	/// <summary>
	/// The fail panel freezes play by scaling time to 0.0001 and muting audio; onRestart or
	/// onmainmenu restore both.
	/// </summary>
	public void onlevelfail(){
		startpanel.SetActive(false);
		// GetInt falls back to 0 when the key was never saved, so ads show until a purchase stores
		// a nonzero value.
		if(PlayerPrefs.GetInt("Removeads", 0)==0)
			AdsManager.Instance.ShowHeyzappAmobunityStartapp ();
		levelfailpanel.SetActive (true);
		Time.timeScale = 0.0001f;
		AudioListener.volume=0;
	}

	public void onRestart(){
		startpanel.SetActive(true);
		levelfailpanel.SetActive(false);
		// Reloads the current scene; time scale and volume are global, so resetting them here also
		// applies to the reloaded scene.
		Application.LoadLevel(Application.loadedLevel);
		AudioListener.volume=1;
		Time.timeScale = 1;
	}
	public void onrestartlvlfail(){
		startpanel.SetActive(false);
		levelfailpanel.SetActive(false);
		Application.LoadLevel(3);
		Time.timeScale = 0;
		AudioListener.volume=1;
	}
	/// <summary>
	/// Unlike onRestart, this reloads nothing: it only hides the panels and resumes time and audio.
	/// </summary>
	public void onRestartpausepanel(){
		startpanel.SetActive(false);
		levelfailpanel.SetActive(false);
		Time.timeScale = 1;
		AudioListener.volume=1;
	}
	public void onmainmenu(){
		startpanel.SetActive(false);
		Application.LoadLevel(1);
		Time.timeScale = 1;
		AudioListener.volume=1;
	}
	public void onnextlevel(){
		Application.LoadLevel(2);
		Time.timeScale = 1;
	}

	public void onpause(){
		startpanel.SetActive(false);
		pausepanel.SetActive (true);
		if(PlayerPrefs.GetInt("Removeads", 0)==0)
			AdsManager.Instance.ShowHeyzappAmobunityStartapp ();
		Time.timeScale = 0.0001f;
		AudioListener.volume=0;
	}
	public void onresume(){
		pausepanel.SetActive (false);
		Time.timeScale = 1;
		AudioListener.volume=1;
	}
	public void onquit(){
		pausepanel.SetActive (false);
		quitpanel.SetActive (true);
		Time.timeScale = 0.0001f;
		AudioListener.volume=0;
	}
	public void onyes()
	{
		Application.Quit ();
	}
	public void onno()
	{
		Time.timeScale = 1;
		AudioListener.volume=1;
		quitpanel.SetActive (false);
	}
	/// <summary>
	/// Unlocked only grows, to the highest level finished: with Unlocked 4, finishing level 5
	/// passes 5 &gt;= 5 and stores 5, while finishing level 3 fails 3 &gt;= 5 and leaves 4.
	/// </summary>
	public void onlevelcomplete(){
		if (PlayerPrefs.GetInt("Removeads", 0)==0)
			AdsManager.Instance.ShowUnityAdmobStartapp ();
		if(Levelsslection.LevelSelected >= PlayerPrefs.GetInt("Unlocked", 0)+1)
		{
			PlayerPrefs.SetInt("Unlocked", Levelsslection.LevelSelected);
		}
	
	}
	public void onrateus(){
	}
	/// <summary>
	/// Splits whole seconds into minutes and seconds and zero-pads each part below 10: 125 gives
	/// "02:05" and 754 gives "12:34". Minutes are not capped, so 6000 gives "100:00".
	/// </summary>
	public string GetTimeString(int timeTkn)
	{	int min=timeTkn/60;
		int sec=timeTkn%60;
		if (sec<10 && min<10) {
			timeString = "0" + min.ToString () + ":0" + sec.ToString();
		} else if (sec>9 && min<10) {
			timeString = "0" + min.ToString () + ":" + sec.ToString();
		} else if (sec<10 && min>9) {
			timeString = min.ToString () + ":0" + sec.ToString();
		} else {
			timeString =min.ToString()+ ":" + sec.ToString ();
		}

		return timeString;
	}
	public void ontimerstop(){
		timermain = 0;
	}


	void Update () 
	{
		AdsManager.Instance.HideBanner ();
		timermain -= Time.deltaTime;
		timermaintext.text = string.Format("{00:00}", timermain);
		// The cast truncates, so 59.9 seconds left displays as 00:59.
		timermaintext.text = GetTimeString ((int)timermain);
		// After ontimerstop sets the timer to 0 it keeps dropping slightly at the reduced time
		// scale, so it stays at or below zero; isadshow stops onlevelfail from running again each
		// frame.
		if(timermain<=0)
		{ 
			if (!isadshow) {
				onlevelfail ();
				ontimerstop ();
				isadshow = true;
			}
		}

}
}
