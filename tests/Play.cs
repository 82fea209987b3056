/*
 * Plays whole sessions through the host's typed commands and checks the menu, the controllers,
 * scoring, wall breaking, pause and the end of a round by what is printed, drawn and placed. Each
 * test starts from the fresh launch its base class sets up and usually calls Start to tap Play. It
 * then feeds taps, touches, tilts and waits; Hold repeats one command until a condition holds or
 * 300 tries pass. The printed text builds up over the whole test, so counts such as
 * Printed("sound: click") include every earlier step.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Play : Launch {
	[Fact]
	public void MenuShowsHelpOpensTheStoreAndQuits() {
		// Five frames pass first, so the menu's scripts have started before the Link colour is
		// read.
		Do("wait 0.1");
		float alpha = Example.skin.FindStyle("Link").normal.textColor.a;
		Do(TapHelp);
		Assert.True(Engine.objects.Single(o => o.name == "help").activeSelf);
		Assert.False(Drawn("Play"));
		Do(TapBack);
		Assert.False(Engine.objects.Single(o => o.name == "help").activeSelf);
		Do(TapDownload);
		Assert.True(Example.skin.FindStyle("Link").normal.textColor.a < alpha);
		Assert.Equal(72, Example.skin.FindStyle("Link").fontSize);
		Assert.Equal(36, Example.skin.label.fontSize);
		Assert.Contains("url: https://play.google.com/store/apps/details?id=", printed.ToString());
		// Drawn matches part of the line GUI.Draw records as kind, place, size, quoted text and
		// style, so "\"\" Play" means a control with empty text in the Play style.
		Assert.True(Drawn("\"Download Full Versoin\" Link") && Drawn("\"\" Play") && Drawn("\"\" Setting"));
		Do(TapExit, "wait 1");
		Assert.True(Engine.quit);
		Assert.Equal(1, Printed("quit"));
		Assert.Equal(3, Printed("sound: click"));
	}

	[Fact]
	public void ControllerChoiceIsShownAndObeyed() {
		// Settings then A chooses acceleration before any round starts.
		Do(TapSettings, TapA);
		Assert.True(Drawn("\"Controller: Acceleration\" button"));
		Do(TapBack);
		Start();
		Vector3 p = At;
		Do("touch 270 1020 1");
		// With acceleration chosen, a pad touch leaves z unchanged, while a tilt of -0.3 on y
		// moves the ball more than half a unit down in one second.
		Assert.Equal(p.z, At.z);
		Do("tilt 0 -0.3 -1 1");
		Assert.True(At.z < p.z - 0.5f);
		Do(TapPause, TapJ);
		Assert.True(Drawn("\"Controller: Joystic\" button"));
		Do(TapBack, "wait 1");
		p = At;
		Do("touch 270 1020 1");
		// The pad is the bottom-left square of the screen, 540 wide, or half of 1080; Down at
		// 270,1020 lies inside it, 210 below its centre.
		Assert.True(Drawn("Box 0,540 540x540"));
		Assert.True(At.z < p.z - 0.3f);
	}

	[Fact]
	public void RoundRaisesWallsScattersPickupsAndSpawnsTheBall() {
		Start();
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Equal(1, Count("Audio(Clone)"));
		GameObject[] walls = Engine.objects.Where(o => o.name == "MazeWall(Clone)").ToArray();
		Assert.InRange(walls.Length, 200, 560);
		foreach (GameObject w in walls) {
			Vector3 p = w.transform.position;
			// A wall half a cell off on x parts cells along x, so it must be turned to be thin on
			// x; a wall half a cell off on z keeps no turn.
			Assert.True(p.x % 1 == 0.5f && p.z % 1 == 0 && w.transform.rotation.y != 0 || p.x % 1 == 0 && p.z % 1 == 0.5f && w.transform.rotation.y == 0);
		}
		Assert.InRange(Engine.objects.Count(o => o.name.StartsWith("Item_")), 60, 250);
		Assert.Equal(new[] { 17f, 0, 18f }, new[] { At.x, At.y, At.z });
		Do("touch 270 1020 1", "wait 2");
		Vector3 camera = GameObject.FindGameObjectWithTag("MainCamera").transform.position;
		Assert.True(At.z < 17.5f);
		// The camera follows the ball's x and z and keeps the height of 20 it was made with.
		Assert.Equal(At.z, camera.z, 2);
		Assert.Equal(new[] { At.x, 20 }, new[] { camera.x, camera.y });
	}

	[Fact]
	public void PadPushesTheBall() {
		Start();
		Vector3 p = At;
		// The point 60,810 lies left of the pad centre at 270,810, so the ball moves toward lower
		// x and keeps its z.
		Do("touch 60 810 1");
		Assert.True(At.x < p.x - 0.3f);
		Assert.Equal(p.z, At.z);
		Do("wait 1", "touch 270 1020 1");
		Assert.True(At.z < p.z - 0.3f);
	}

	[Fact]
	public void PickupScoresAndFillsTheMeter() {
		Start();
		// The score is already 100 right after Start, and there are two star sounds after the next
		// pickup, so the star under the spawn point counts as the first.
		Assert.Equal(100, Settings.score);
		Hold(Down, () => Settings.score > 100);
		Assert.True(Drawn("\"Score: 200\" label"));
		Assert.Equal(2, Printed("sound: star"));
		Assert.False(Has("Item_", 17, 17));
		Assert.True(Has("Effect", 17, 17));
		// The meter sits at the right edge, x = 1920 - 216 = 1704, and rises 216 / 5 = 43.2 per
		// pickup: two pickups give y = 1080 - 86.4 = 993.6.
		Assert.True(Drawn("Group 1704,993.6 216x216"));
		Do("wait 1.5");
		Assert.Equal(0, Count("Effect(Clone)"));
	}

	[Fact]
	public void LightBreaksAWallUntilTheChargesRunOut() {
		Start();
		Do(TapCorner);
		Assert.True(Ball.GetComponent<Light>().enabled);
		Hold(Right, () => !Has("MazeWall", 17.5f, 18));
		// Breaking the wall adds 10 to the 100 from the spawn star.
		Assert.Equal(110, Settings.score);
		Assert.Equal(1, Printed("sound: destroy"));
		Assert.True(Has("Effect", 17.5f, 18));
		Do("wait 0.1");
		Assert.False(Ball.GetComponent<Light>().enabled);
		// The last charge is spent, so the count shows 0 in the DestroyOut style and no DestroyIn
		// control is drawn.
		Assert.True(Drawn("Box 1704,864 216x216 \"0\" DestroyOut"));
		Assert.False(Drawn("DestroyIn"));
		Do(TapCorner);
		Assert.Equal(2, Printed("sound: click"));
	}

	[Fact]
	public void PauseStopsTimeAndGoesOnOrLeaves() {
		Start();
		Do(TapPause);
		float time = Time.time;
		Vector3 p = At;
		Do("touch 270 1020 1", "wait 10");
		// Time standing still means each frame added zero, which with the fixed step happens only
		// when Time.timeScale is 0; physics then moves nothing either, since velocity is
		// multiplied by deltaTime.
		Assert.Equal(time, Time.time);
		Assert.Equal(p.z, At.z);
		Assert.True(Drawn("\"\" Play") && Drawn("\"\" Exit") && !Drawn("Score"));
		Do(TapBack, "touch 270 1020 1");
		Assert.True(Time.time > time + 1);
		Assert.True(Drawn("\"Score: "));
		Do(TapPause, TapCorner);
		Assert.Equal("menu", Application.loadedLevelName);
		Start();
		Assert.True(Drawn("\"Score: 0\" label"));
	}

	[Fact]
	public void ReachingTheExitBringsTheTeleport() {
		Start();
		Hold(Right, () => At.x >= 18.6f);
		Do("wait 1");
		// The round is locked once the ball has gone up from the exit column into the corner cell
		// at 19,19.
		Hold(Up, () => Ball.GetComponent<playercontrol>().isLock);
		Do("wait 0.1");
		GameObject teleport = Engine.objects.Single(o => o.name == "Teleport(Clone)");
		Assert.Equal(At.x, teleport.transform.position.x);
		Assert.Equal(1, Printed("sound: teleport"));
		Assert.False(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<camgoplayer>().enabled);
		Do("wait 4.5");
		Assert.NotNull(Ball);
		Do("wait 0.5");
		// The ball is still there 4.5 s after the lock, and the exit level follows by 5 s, with no
		// second teleport sound.
		Assert.Equal("exit", Application.loadedLevelName);
		Assert.Equal(1, Printed("sound: teleport"));
	}

	[Fact]
	public void ExitScreenOpensTheStoreAndGoesBackToTheMenu() {
		Start();
		Hold(Up, () => Application.loadedLevelName == "exit");
		Do("tap 100 1060");
		Assert.Contains("url: https://play.google.com/store/apps/details?id=", printed.ToString());
		Do(TapCorner);
		Assert.Equal("menu", Application.loadedLevelName);
		Do("wait 0.1");
		Assert.True(Drawn("\"\" Play"));
		Assert.Equal(2, Printed("sound: click"));
	}

	[Fact]
	public void AfterFiveMinutesPlayLeadsToTheExitScreen() {
		// Time.time counts from Engine.Launch, so the five minutes can pass on the menu; the game
		// level never loads, as no "level: game" line is printed.
		Do("wait 300", TapPlay);
		Assert.Equal("exit", Application.loadedLevelName);
		Assert.Equal(0, Printed("level: game"));
		Do(TapCorner, "wait 0.1");
		Assert.True(Drawn("\"\" Play") && !Drawn("Loading..."));
	}
}
