/*
 * Each test resets the engine's static state, sends console output to a buffer, and builds a new
 * Game, which loads scene 1 and runs Awake and Start. Play then runs typed commands through
 * Game.Run and returns what they printed. Find and Active look objects up by name in game.objects.
 * Every scene load clears and remakes that list, so lookups must be repeated after a scene change;
 * a reference kept from before points to a discarded object.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the game anew, as a new run of the example does, and plays typed commands
/// through it. The tests share the engine's static state, so they stay in this one class, which
/// xunit runs one test at a time.
/// </summary>
public class GameTests {

	/// <summary>
	/// Replaced within a test when it needs to start again from scene 1, since Game always loads
	/// scene 1 first.
	/// </summary>
	Game game;
	StringWriter output = new StringWriter ();

	/// <summary>
	/// These statics outlive a test, so they are reset before new Game runs Awake and Start, which
	/// may read them. isQuitting left true would also cut every wait loop short.
	/// </summary>
	public GameTests () {
		PlayerPrefs.SetInt ("Unlocked", 0);
		PlayerPrefs.SetInt ("Removeads", 0);
		Levelsslection.LevelSelected = 0;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.isQuitting = false;
		// Redirected before anything prints, so that all output lands in the buffer that Play
		// reads.
		Console.SetOut (output);
		game = new Game ();
	}

	/// <summary>
	/// Runs the commands and gives what they printed.
	/// </summary>
	string Play (params string[] commands) {
		// Cleared so that each call returns only its own commands' output, including the status
		// line that Run prints after each command.
		output.GetStringBuilder ().Clear ();
		foreach (string command in commands)
			game.Run (command);
		return output.ToString ();
	}

	GameObject Find (string name) {
		// List.Find gives null for an unknown name, so Active would throw; array elements are
		// named as "LockedeBtn[4]".
		return game.objects.Find (obj => obj.name == name);
	}

	bool Active (string name) {
		return Find (name).activeSelf;
	}

	[Fact]
	public void TimeStringPadsMinutesAndSeconds () {
		Gamemanagermain level = new Gamemanagermain ();
		// Whole minutes and leftover seconds, each two digits: 75 gives 01:15.
		Assert.Equal ("00:05", level.GetTimeString (5));
		Assert.Equal ("01:15", level.GetTimeString (75));
		Assert.Equal ("10:00", level.GetTimeString (600));
		Assert.Equal ("10:15", level.GetTimeString (615));
	}

	[Fact]
	public void TitleMenuButtonsLoadTheirScenes () {
		GameObject quitpanel = Find ("quitpanel");
		Play ("click OnBack");
		Assert.Equal (1, Application.loadedLevel);
		// OnBack reloads scene 1 itself, so the panel object has been remade.
		Assert.NotSame (quitpanel, Find ("quitpanel"));
		Play ("click OnPlay");
		Assert.Equal (2, Application.loadedLevel);
		game = new Game ();
		Play ("click OnNext");
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void EscapeOpensAndClosesTheQuitDialog () {
		Assert.Contains ("ad: ShowStartappSplash", Play ("key Escape"));
		Assert.True (Active ("quitpanel"));
		Assert.False (Active ("gameoneadd"));
		Assert.Equal (0, AudioListener.volume);
		Play ("key Escape");
		Assert.False (Active ("quitpanel"));
		Assert.True (Active ("gameoneadd"));
		Assert.Equal (1, AudioListener.volume);
		Play ("key Escape", "click onno");
		Assert.False (Active ("quitpanel"));
		Assert.True (Active ("gameoneadd"));
		Assert.Equal (1, AudioListener.volume);
		Play ("key Escape", "click onyes");
		Assert.True (Application.isQuitting);
	}

	[Fact]
	public void StoreLinksOpenTheirOwnAddresses () {
		Assert.Contains ("id=com.example.planegame", Play ("click onrateus"));
		Assert.Contains ("id=com.example.cargame", Play ("click gametourest"));
		Assert.Contains ("id=com.example.boatgame", Play ("click gametruckcar"));
	}

	/// <summary>
	/// With 3 unlocked, locks 0 to 2 are hidden and 3 to 18 shown; the purchase button shows only
	/// below 19.
	/// </summary>
	[Theory]
	[InlineData (0)]
	[InlineData (3)]
	[InlineData (19)]
	public void LevelSelectHidesTheUnlockedLocks (int unlocked) {
		PlayerPrefs.SetInt ("Unlocked", unlocked);
		Play ("click OnPlay");
		for (int i = 0; i < 19; i++)
			Assert.Equal (i >= unlocked, Active ("LockedeBtn[" + i + "]"));
		Assert.Equal (unlocked < 19, Active ("inapp[0]"));
	}

	[Fact]
	public void LevelButtonOpensTheLevelWithItsInstructions () {
		Play ("click OnPlay");
		Assert.Contains ("ad: ShowInterstitial", Play ("click ButtonClick 5"));
		Assert.Equal (5, Levelsslection.LevelSelected);
		Assert.Equal (3, Application.loadedLevel);
		Assert.True (Active ("Startpanelinstrctn"));
	}

	[Theory]
	[InlineData ("click ButtonClick 21")]
	[InlineData ("click ButtonClick")]
	public void OtherLevelTextsDoNothing (string click) {
		Play ("click OnPlay");
		Assert.DoesNotContain ("ad:", Play (click));
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (0, Levelsslection.LevelSelected);
	}

	[Fact]
	public void BackFromTheLevelSelectShowsAnAdAndTheTitleMenu () {
		Play ("click OnPlay");
		Assert.Contains ("ad: ShowbackpressAdd", Play ("click bckbtnlvl"));
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void InstructionPanelStartsTheLevelOrGoesBack () {
		Play ("click OnPlay", "click ButtonClick 1", "click playbtninstrct");
		Assert.False (Active ("Startpanelinstrctn"));
		Assert.True (Active ("startpanel"));
		Assert.True (Find ("airportnew").GetComponent<AudioSource> ().isPlaying);
		Play ("click onbackbtninxtrct");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void LevelFromTheTitleMenuShowsNoInstructions () {
		Play ("click OnNext");
		Assert.False (Active ("Startpanelinstrctn"));
	}

	[Fact]
	public void CountdownFailsTheLevelOnce () {
		Play ("click OnNext");
		// 2.5 seconds is 150 frames of 1/60 each, taking the 60-second timer to 57.5, shown as
		// 00:57.
		Assert.Contains ("| timer 00:57 |", Play ("wait 2.5"));
		// Both waits total 61 seconds, past the 60-second timer, and exactly one ad line is
		// expected. Afterwards timeScale 0.0001 makes each frame's deltaTime tiny, so ten more
		// seconds show no ad.
		Assert.Single (Play ("wait 58.5").Split ('\n'), line => line.StartsWith ("ad:"));
		Assert.True (Active ("levelfailpanel"));
		Assert.Equal (0.0001f, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Assert.DoesNotContain ("ad:", Play ("wait 10"));
	}

	[Fact]
	public void FailPanelButtonsRestartOrLeaveTheLevel () {
		Play ("click OnNext", "wait 61");
		GameObject levelfailpanel = Find ("levelfailpanel");
		Play ("click onRestart");
		Assert.Equal (3, Application.loadedLevel);
		Assert.NotSame (levelfailpanel, Find ("levelfailpanel"));
		Assert.False (Active ("levelfailpanel"));
		Play ("wait 61", "click onrestartlvlfail");
		Assert.Equal (1, Time.timeScale);
		// After the restart, timeScale is back to 1, so 30 frames leave 59.5 on the timer.
		Assert.Contains ("| timer 00:59 |", Play ("wait 0.5"));
		Play ("wait 61", "click onmainmenu");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (1, AudioListener.volume);
		Play ("click OnNext", "wait 61", "click onnextlevel");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void PauseNearlyStopsTimeUntilResumed () {
		Play ("click OnNext");
		Assert.Contains ("ad: ShowHeyzappAmobunityStartapp", Play ("click onpause"));
		Assert.True (Active ("pausepanel"));
		// Compared as an exact float, the same literal the pause sets.
		Assert.Equal (0.0001f, Time.timeScale);
		Play ("click onresume");
		Assert.False (Active ("pausepanel"));
		Assert.Equal (1, Time.timeScale);
		Play ("click onpause", "click onRestartpausepanel");
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void QuitOnThePausePanelShowsTheQuitDialog () {
		Play ("click OnNext", "click onpause", "click onquit");
		Assert.True (Active ("quitpanel"));
		Assert.False (Active ("pausepanel"));
		Play ("click onno");
		Assert.False (Active ("quitpanel"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Play ("click onpause", "click onquit", "click onyes");
		Assert.True (Application.isQuitting);
	}

	[Fact]
	public void LevelCompleteStoresTheHighestClearedLevel () {
		// Starting from 4, completing level 5 stores 5; completing level 3 afterwards must leave
		// 5.
		PlayerPrefs.SetInt ("Unlocked", 4);
		Play ("click OnPlay", "click ButtonClick 5");
		Assert.Contains ("ad: ShowUnityAdmobStartapp", Play ("click onlevelcomplete"));
		Assert.Equal (5, PlayerPrefs.GetInt ("Unlocked"));
		Play ("click onnextlevel", "click ButtonClick 3", "click onlevelcomplete");
		Assert.Equal (5, PlayerPrefs.GetInt ("Unlocked"));
		Play ("click onnextlevel");
		// The lock test rule i >= unlocked, with 5 unlocked: lock 4 hidden, lock 5 shown.
		Assert.False (Active ("LockedeBtn[4]"));
		Assert.True (Active ("LockedeBtn[5]"));
	}

	[Fact]
	public void CollisionLogsOnlyAPlayertestHit () {
		Play ("click OnNext");
		// Run makes a throwaway object with the given tag and sends OnCollisionEnter to every
		// MonoBehaviour in the scene.
		Assert.Contains ("collision working", Play ("collide Playertest"));
		Assert.DoesNotContain ("collision working", Play ("collide Untagged"));
	}

	[Fact]
	public void RemovedAdsHideThePurchaseAndTheAds () {
		// Set before OnBack reloads scene 1, so Awake and Start see it.
		PlayerPrefs.SetInt ("Removeads", 1);
		Play ("click OnBack");
		Assert.False (Active ("inapp[0]"));
		// The level is never completed before the 61-second wait, so the timer runs out first; the
		// whole log must still contain no ad line.
		string log = Play ("key Escape", "key Escape", "click OnPlay", "click ButtonClick 5", "click onpause", "click onresume", "wait 61", "click onlevelcomplete");
		Assert.DoesNotContain ("ad:", log);
		Assert.True (Active ("levelfailpanel"));
	}
}
