/*
 * Checks edge rules of play: where the pad stops responding, how the meter and charges count, that
 * walls hold without the light, that music is made once, and when a round ends. Each test starts
 * from its own fresh launch and drives it with typed commands.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Rules : Launch {
	[Fact]
	public void PadCentreTouchesOffThePadAndSmallTiltsPushNothing() {
		Start();
		Vector3 p = At;
		// The pad centre is 270,810; 800,810 is right of the 540-wide pad, and 270,400 is above
		// its top at 540.
		Do("touch 270 810 1", "touch 800 810 1", "touch 270 400 1");
		Assert.Equal(new[] { p.x, p.z }, new[] { At.x, At.z });
		Do(TapPause, TapA, TapBack, "tilt 0.05 0.05 -1 1");
		Assert.Equal(new[] { p.x, p.z }, new[] { At.x, At.z });
		Do("tilt 0 -0.3 -1 1");
		Assert.True(At.z < p.z - 0.5f);
	}

	[Fact]
	public void FifthPickupGivesAChargeAndEmptiesTheMeter() {
		Start();
		Hold(Down, () => Settings.score >= 400);
		// Four pickups raise the meter 4 * 43.2 = 172.8, to y 907.2, and one charge shows.
		Assert.True(Drawn("Group 1704,907.2 216x216"));
		Assert.True(Drawn("\"1\" DestroyIn"));
		Hold(Down, () => Settings.score >= 500);
		Do("wait 0.1");
		// The fifth pickup brings the meter back to y 1080, empty, and adds a second charge.
		Assert.True(Drawn("Group 1704,1080 216x216"));
		Assert.True(Drawn("\"2\" DestroyIn"));
	}

	[Fact]
	public void WallStaysWithTheLightOff() {
		Start();
		Hold(Right, () => At.x > 18);
		Assert.True(Has("MazeWall", 17.5f, 18));
		// A broken wall would add 10, so a score still in whole hundreds shows that none was
		// broken.
		Assert.Equal(0, Settings.score % 100);
		Assert.Equal(0, Printed("sound: destroy"));
	}

	[Fact]
	public void ChargesComeBackEachHalfMinuteUpToFiveButNotInPause() {
		Start();
		// The 60 s in pause add nothing: one charge shows at 29.5 s of play, two at 30.5 s, five
		// at 120.5 s, and still five 60 s later.
		Do(TapPause, "wait 60", TapBack, "wait 29.5");
		Assert.True(Drawn("\"1\" DestroyIn"));
		Do("wait 1");
		Assert.True(Drawn("\"2\" DestroyIn"));
		Do("wait 90");
		Assert.True(Drawn("\"5\" DestroyIn"));
		Do("wait 60");
		Assert.True(Drawn("\"5\" DestroyIn"));
	}

	[Fact]
	public void MusicStartsOnceALaunch() {
		Start();
		Do(TapPause, TapCorner, "wait 0.1");
		Start();
		Assert.Equal(1, Count("Audio(Clone)"));
	}

	[Fact]
	public void LeavingTheMazeEndsTheRoundOnce() {
		Start();
		Hold(Up, () => Count("Teleport(Clone)") > 0);
		Assert.True(At.z > 19.25f);
		Do("wait 4.9");
		Assert.Equal(1, Count("Teleport(Clone)"));
		Assert.Equal(1, Printed("sound: teleport"));
		Assert.False(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<camgoplayer>().enabled);
		Do("wait 0.2");
		Assert.Equal("exit", Application.loadedLevelName);
	}

	[Fact]
	public void RoundUnderWayEndsAtFiveMinutesAndTheMenuComesBack() {
		Start();
		// Start already used 0.24 s (5 frames, 2 for the tap and 5 more), so the clock stands at
		// 299.94 here with no teleport, and at 300.24 after the next wait.
		Do("wait 299.7");
		Assert.Equal(0, Count("Teleport(Clone)"));
		Do("wait 0.3");
		Assert.Equal(1, Count("Teleport(Clone)"));
		Assert.True(Ball.GetComponent<playercontrol>().isLock);
		Do("wait 5.1", TapCorner, "wait 0.1");
		Assert.True(Drawn("\"\" Play") && !Drawn("Loading..."));
		Do(TapPlay);
		Assert.Equal("exit", Application.loadedLevelName);
	}
}
