/*
 * Runs MainMenu as the base constructor loads it, and checks each menu control through hover,
 * click, press, mouse and axis commands. Results are read from the show output, from object
 * positions and from QualitySettings. Each test starts a fresh Program, with no input held.
 */
using System;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void FadesInFromBlackOverTwoSeconds()
	{
		// The first frame draws the fade at alpha 0.99. It has reached 0.0 by 1.9 s and is gone by
		// 2.1 s.
		Assert.Contains("fade 0.99", Show());
		Run("wait 1.9");
		Assert.Contains(Show(), line => line.StartsWith("fade 0.0"));
		Run("wait 0.2");
		Assert.DoesNotContain(Show(), line => line.StartsWith("fade"));
	}

	[Fact]
	public void EveryButtonHighlightsOnHoverAndGreysOnLeaving()
	{
		string left = null;
		foreach (string button in new[] { "opt_NewGame", "opt_Options", "opt_Quit", "opt_Quality", "opt_AA", "opt_AF", "opt_VSync", "opt_shadowSlider", "opt_shadowBlock", "opt_Back" })
		{
			// Buttons start grey at 150 per channel and turn yellow within 0.5 s of a hover. The
			// previously hovered button goes grey again, because the next hover sends it
			// OnMouseExit.
			Assert.EndsWith("color (150, 150, 150)", Line(button));
			Run("hover " + button, "wait 0.5");
			Assert.EndsWith("color (246, 255, 0)", Line(button));
			if (left != null)
				Assert.EndsWith("color (150, 150, 150)", Line(left));
			left = button;
		}
	}

	[Fact]
	public void NewGameFadesOutAndLoadsLevel1()
	{
		// Level1 is in place 2.5 s after the click, including the fade-out and the end-of-frame
		// load.
		Run("click opt_NewGame", "wait 2.5");
		Assert.Equal("scene Level1", Show()[0]);
		Assert.NotNull(GameObject.Find("Player"));
	}

	[Fact]
	public void OptionsMovesTheCameraThereAndTheWheelScrollsItWithinRange()
	{
		Run("click opt_Options", "wait 1.5");
		// The camera ends 7 units in front of the options column at x -19.5, facing along -x.
		AssertAt(-12.5f, 0, -5.5f, "Main Camera");
		Assert.True(Find("Main Camera").TransformDirection(new Vector3(0, 0, 1)) == new Vector3(-1, 0, 0));
		Run("axis Mouse ScrollWheel -1", "wait 2");
		// Scrolling down stops at y -5. Everything given the camera as CameraObject or target
		// moves down the same 5 units.
		AssertAt(-12.5f, -5, -5.5f, "Main Camera");
		AssertAt(-19.5f, -5, -8, "opt_Back");
		AssertAt(-15, -5, -5.5f, "Point Light");
		AssertAt(-19.5f, -5, -5.5f, "txt_Options");
		Run("axis Mouse ScrollWheel 1", "wait 0.5");
		// Scrolling up stops at y 0.
		AssertAt(-12.5f, 0, -5.5f, "Main Camera");
	}

	[Fact]
	public void BackReturnsTheCameraAndStopsScrolling()
	{
		Run("click opt_Options", "wait 1.5", "click opt_Back", "wait 1.5", "axis Mouse ScrollWheel 1", "wait 0.5");
		AssertAt(3.5f, 1.3f, -0.2f, "Main Camera");
		Vector3 forward = new Vector3(0, 0, 1);
		// Poses are compared as turned forward vectors, which Vector3 == matches within 1e-5.
		Assert.True(Quaternion.Euler(15.7f, 346f, 1.2f) * forward == Find("Main Camera").TransformDirection(forward));
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		Run("click opt_Quit");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void QualityPresetCyclesAndSetsTheLevel()
	{
		Assert.Contains("text \"Quality Preset: High\"", Line("txt_Quality"));
		string[] names = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra High" };
		// The level starts at 3 (High), and each click steps to the next one, wrapping from 5 back
		// to 0.
		foreach (int level in new[] { 4, 5, 0, 1, 2, 3 })
		{
			Run("click opt_Quality");
			Assert.Equal(level, QualitySettings.GetQualityLevel());
			Assert.EndsWith("text \"Quality Preset: " + names[level] + "\"", Line("txt_Quality"));
		}
	}

	[Fact]
	public void AntiAliasingCyclesAndSetsIt()
	{
		// 0 is labelled Off; the other sample counts are labelled as MSAA.
		foreach (int samples in new[] { 2, 4, 8, 16, 0 })
		{
			Run("click opt_AA");
			Assert.Equal(samples, QualitySettings.antiAliasing);
			Assert.EndsWith(samples == 0 ? "\"Anti-Aliasing: Off\"" : "\"Anti-Aliasing: " + samples + "x MSAA\"", Line("txt_AA"));
		}
	}

	[Fact]
	public void AnisotropicFilteringCyclesAndSetsIt()
	{
		foreach (var (label, mode) in new[] { ("Enabled", UnityEngine.AnisotropicFiltering.Enable), ("Forced", UnityEngine.AnisotropicFiltering.ForceEnable), ("Disabled", UnityEngine.AnisotropicFiltering.Disable) })
		{
			Run("click opt_AF");
			Assert.Equal(mode, QualitySettings.anisotropicFiltering);
			Assert.EndsWith("\"Anisotropic Filtering: " + label + "\"", Line("txt_AF"));
		}
	}

	[Fact]
	public void VSyncCyclesAndSetsTheCountAndScrollSpeed()
	{
		MainCamera camera = GameObject.Find("Main Camera").GetComponent<MainCamera>();
		// Scroll speed is 150 while VSync is on and 450 when it is off.
		foreach (var (label, count, speed) in new[] { ("Enabled", 1, 150), ("Enabled (Two-Pass)", 2, 150), ("Disabled", 0, 450) })
		{
			Run("click opt_VSync");
			Assert.Equal(count, QualitySettings.vSyncCount);
			Assert.Equal(speed, camera.speed);
			Assert.EndsWith("\"VSync: " + label + "\"", Line("txt_VSync"));
		}
	}

	[Fact]
	public void ShadowSliderDragsBetweenItsPointsAndSetsTheDistance()
	{
		Run("click opt_Options", "wait 1.5", "press opt_shadowSlider");
		Assert.Contains("line (-19.5, -3.0, -3.0) (-19.5, -3.0, -8.0)", Show());
		// At mid-height y 384, the camera faces -x, so screen right is +z. Mouse x 1024 puts the
		// slider at z -3 (value 50), x 0 at z -8 (value 0), and x 512 at z -5.5 (value 25), that
		// is value = (z + 8) / 5 × 50.
		foreach (var (x, z, value) in new[] { (1024, -3f, 50), (0, -8f, 0), (512, -5.5f, 25) })
		{
			Run("mouse " + x + " 384", "wait 0.1");
			AssertAt(-19.5f, -3, z, "opt_shadowSlider");
			AssertAt(-19.5f, -2.5f, z, "txt_shadowValue");
			Assert.EndsWith("text \"" + value + "\"", Line("txt_shadowValue"));
			Assert.Equal(value, QualitySettings.shadowDistance);
		}
		// After release, moving the mouse no longer drags the slider.
		Run("release", "mouse 1024 384", "wait 0.1");
		AssertAt(-19.5f, -3, -5.5f, "opt_shadowSlider");
	}

	[Fact]
	public void SpotLightTurnsTowardTheCamera()
	{
		// The light must face the camera both at its starting pose and after the camera has moved
		// to the options view.
		foreach (string move in new[] { "wait 3", "click opt_Options" })
		{
			Run(move, "wait 3");
			Transform spot = Find("Spot Light");
			Vector3 toCamera = (Find("Main Camera").position - spot.position).normalized;
			Assert.True(Vector3.Distance(spot.TransformDirection(new Vector3(0, 0, 1)), toCamera) < 0.01f);
		}
	}

	[Fact]
	public void UnknownCommandsAndObjectsAreSaidAndIgnored()
	{
		// Each command prints a single line and runs no frame.
		Run("jump");
		Assert.Equal("unknown command jump", Show()[0]);
		Run("click nobody");
		Assert.Equal("no object named nobody", Show()[0]);
	}
}
