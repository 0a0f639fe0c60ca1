/*
 * Runs Level1 from a fresh load, with one frame of setup, and checks movement, camera following,
 * death, finishing, quitting and the moving block. Time passes at 60 frames a second through wait.
 * Most tests first wait 2.1 s, because input is ignored until the two-second fade-in ends.
 */
using UnityEngine;
using Xunit;

public class Level1Tests : GameTest
{
	// Loads Level1 as the engine does, and runs its first frame.
	public Level1Tests()
	{
		// This load replaces the MainMenu that the base constructor loaded. The frame after it
		// runs Start on Level1's behaviours.
		Engine.Load("Level1");
		Engine.Frame();
	}

	[Fact]
	public void PlayerIgnoresInputUntilTheFadeInEnds()
	{
		// The input is held from the start, yet the player stays at spawn while the fade is still
		// drawn at 1.9 s. It only moves once the fade has gone.
		Run("axis Horizontal 1", "button Jump 1", "wait 1.9");
		Assert.Contains(Show(), line => line.StartsWith("fade"));
		AssertAt(0, 1, 0, "Player");
		Run("wait 0.2");
		Assert.DoesNotContain(Show(), line => line.StartsWith("fade"));
		Run("wait 0.5");
		Assert.True(Find("Player").position.x > 0);
	}

	[Fact]
	public void PlayerRunsJumpsAndFallsBackAndTheCameraFollows()
	{
		Run("wait 2.1", "axis Horizontal 1", "wait 1");
		Transform player = Find("Player"), camera = Find("Main Camera");
		// Holding right for 60 frames must carry the player between x 5.5 and 6.1, at ground
		// height y 1.
		Assert.InRange(player.position.x, 5.5f, 6.1f);
		Assert.Equal(1, player.position.y, 3);
		// The camera lags behind: it has moved past 0.1 but not beyond the player, and its z stays
		// at 15.
		Assert.InRange(camera.position.x, 0.1f, player.position.x);
		Assert.Equal(15, camera.position.z);
		Run("axis Horizontal -1", "wait 0.5");
		Assert.InRange(player.position.x, 2.5f, 3.1f);
		Run("axis Horizontal 0", "button Jump 1", "wait 0.2");
		Assert.True(player.position.y > 2);
		Run("button Jump 0", "wait 2");
		Assert.Equal(1, player.position.y, 3);
		Assert.Equal(0, player.position.z);
		// Once settled, the camera sits at the player plus (0, 2, 15), the same offset as the
		// Level1 start at (0, 3, 15) over spawn (0, 1, 0).
		Assert.True(camera.position == player.position + new Vector3(0, 2, 15));
	}

	[Fact]
	public void DeathZoneStopsThePlayerAndRestartBringsItBack()
	{
		Run("wait 2.1", "gui Restart", "wait 0.1");
		AssertAt(0, 1, 0, "Player");
		// Running left for 3 s passes the ground's left end at x -5 and falls into the DeathZone.
		Run("axis Horizontal -1", "wait 3");
		string[] dead = Show();
		Assert.Contains("gui label \"You are dead! Not big surprise...\"", dead);
		Assert.Contains("gui button \"Restart\"", dead);
		Assert.Contains("gui button \"Quit Game\"", dead);
		Vector3 stopped = Find("Player").position;
		Run("wait 0.5");
		// Left input is still held, but the dead player does not move.
		Assert.True(stopped == Find("Player").position);
		Run("axis Horizontal 1", "gui Restart", "wait 0.1");
		AssertAt(0, 1, 0, "Player");
		// Restart also resets the camera's follow speed to 20.
		Assert.Equal(20, GameObject.Find("Main Camera").GetComponent<CameraScript>().CameraSpeed);
		Run("wait 1.5");
		Assert.True(Find("Player").position.x > 1);
	}

	[Fact]
	public void FinishShowsTheWinnerAndRestarts()
	{
		// Running right for 4.5 s reaches the Finish trigger at x 21 to 23.
		Run("wait 2.1", "axis Horizontal 1", "wait 4.5");
		Assert.Contains("gui label \"YOU ARE WINNER\"", Show());
		Assert.False(GameObject.Find("Player").GetComponent<CharacterMotor>().enabled);
		Run("gui Restart");
		AssertAt(0, 1, 0, "Player");
	}

	[Fact]
	public void QuitGameFadesOutToTheMainMenu()
	{
		Run("wait 2.1", "gui Quit Game", "wait 1.8");
		string[] fading = Show();
		Assert.Equal("scene Level1", fading[0]);
		Assert.Contains(fading, line => line.StartsWith("fade 0.9"));
		Run("wait 0.3");
		Assert.Equal("scene MainMenu", Show()[0]);
		// During the fade-in too.
		Engine.Load("Level1");
		Run("gui Quit Game", "wait 0.5");
		Assert.Equal("scene MainMenu", Show()[0]);
	}

	[Fact]
	public void MovingBlockSwingsBetweenItsTargetsOnceEveryTwoSeconds()
	{
		Vector3 start = Find("MovingBlock").position;
		Run("wait 1");
		// After one second the block has crossed to the mirror point about the targets' midpoint,
		// x = 10 - start.x. After two seconds it is back at the start.
		Assert.Equal(3 + 7 - start.x, Find("MovingBlock").position.x, 2);
		Run("wait 1");
		Assert.Equal(start.x, Find("MovingBlock").position.x, 2);
		Assert.Equal(3, Find("MovingBlock").position.y);
	}
}
