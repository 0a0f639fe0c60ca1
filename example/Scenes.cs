/*
 * Builds the two scenes in code, as objects with positions, components and wired fields. Register
 * maps each scene name to its builder, and Engine.Load clears the object list before calling a
 * builder. A fresh set of objects is therefore built on every load. Make, Button, Label and Box
 * layer on each other: a named, placed object, then one with a Renderer, then one with a TextMesh,
 * or one with a sized Collider. Creation order is the order show prints objects and the order
 * GameObject.Find searches them. Builders only set fields; the behaviours start on the next frame.
 */
using UnityEngine;

/// <summary>
/// The two scenes, set up as the engine would load them: objects, positions, components and the
/// fields wired in the inspector.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.scenes["MainMenu"] = MainMenu;
		Engine.scenes["Level1"] = Level1;
	}

	static void MainMenu()
	{
		// This starting pose is where Back must return the camera.
		GameObject camera = Make("Main Camera", 3.5f, 1.3f, -0.2f);
		camera.transform.rotation = Quaternion.Euler(15.7f, 346f, 1.2f);
		camera.AddComponent<Camera>();
		MainCamera mainCamera = camera.AddComponent<MainCamera>();
		mainCamera.fadeTexture = new Texture();
		mainCamera.LineMaterial = new Material();
		// The camera transform is shared as CameraObject by the menu buttons, Back and Point
		// Light, and as the target of the Options title and the Spot Light.
		Transform view = camera.transform;

		Button("opt_NewGame", 2, 1, 5).AddComponent<NewGame>().CameraObject = view;
		Button("opt_Options", 2, 0, 5).AddComponent<Options>().CameraObject = view;
		Button("opt_Quit", 2, -1, 5).AddComponent<QuitGame>();
		// Each settings button gets its own label at the same position, wired into the field its
		// component writes its text to.
		Button("opt_Quality", -19.5f, 1.5f, -5.5f).AddComponent<QualityPreset>().qltyText = Label("txt_Quality", -19.5f, 1.5f, -5.5f);
		Button("opt_AA", -19.5f, 0.5f, -5.5f).AddComponent<AntiAliasing>().AAText = Label("txt_AA", -19.5f, 0.5f, -5.5f);
		Button("opt_AF", -19.5f, -0.5f, -5.5f).AddComponent<AnisotropicFiltering>().AFText = Label("txt_AF", -19.5f, -0.5f, -5.5f);
		Button("opt_VSync", -19.5f, -1.5f, -5.5f).AddComponent<VSync>().vsyncText = Label("txt_VSync", -19.5f, -1.5f, -5.5f);

		// The same two transforms go to the camera and to the slider as the ends of the track. The
		// slider sits at z -5.5, halfway between -3 and -8.
		mainCamera.PointA = Make("PointA", -19.5f, -3, -3).transform;
		mainCamera.PointB = Make("PointB", -19.5f, -3, -8).transform;
		GameObject slider = Button("opt_shadowSlider", -19.5f, -3, -5.5f);
		ShadowDistance_Slider sliding = slider.AddComponent<ShadowDistance_Slider>();
		sliding.PointA = mainCamera.PointA;
		sliding.PointB = mainCamera.PointB;
		sliding.sliderText = Label("txt_shadowValue", -19.5f, -2.5f, -5.5f);
		// The value label follows the slider's transform, 0.5 above it.
		sliding.sliderText.gameObject.AddComponent<ShadowDistance_SliderText>().targetObject = slider.transform;
		Button("opt_shadowBlock", -19.5f, -3.5f, -5.5f).AddComponent<ShadowDistance_Block>();

		Button("opt_Back", -19.5f, 0, -8).AddComponent<Back>().CameraObject = view;
		// This object has no light component, only the PointLight script placed at this position.
		Make("Point Light", -15, 0, -5.5f).AddComponent<PointLight>().CameraObject = view;
		TextMesh title = Label("txt_Options", -19.5f, 2.5f, -5.5f);
		title.text = "Options";
		title.gameObject.AddComponent<Text>().targetObject = view;
		RotationTest spot = Make("Spot Light", -5, 4, 0).AddComponent<RotationTest>();
		spot.target = view;
		spot.strength = 5;
	}

	static void Level1()
	{
		GameObject camera = Make("Main Camera", 0, 3, 15);
		camera.AddComponent<Camera>();
		CameraScript follow = camera.AddComponent<CameraScript>();
		follow.fadeTexture = new Texture();
		GameObject player = Make("Player", 0, 1, 0);
		// The player and its camera share one fade texture.
		player.AddComponent<CharacterMotor>().fadeTexture = follow.fadeTexture;
		follow.Target = player.transform;
		Transform spawnpoint = Make("Spawnpoint", 0, 1, 0).transform;
		// The Ground box spans x -5 to 25, and its top is at y 0. A controller two units tall
		// therefore rests with its centre at y 1, the spawn height.
		Box("Ground", 10, -1, 0, 30, 2, 4, false);

		// The DeathZone trigger's top is at y -10, under the whole width of the ground, so
		// anything that runs off the ground falls into it.
		DeathScript death = Box("DeathZone", 10, -12, 0, 100, 4, 4, true).AddComponent<DeathScript>();
		death.CameraObject = camera.transform;
		death.PlayerObject = player.transform;
		death.Spawnpoint = spawnpoint;
		// The Finish trigger covers x 21 to 23 and y 0 to 3, standing on the ground near its right
		// end.
		FinishBlock finish = Box("Finish", 22, 1.5f, 0, 2, 3, 4, true).AddComponent<FinishBlock>();
		finish.CameraObject = camera.transform;
		finish.PlayerObject = player.transform;
		finish.Spawnpoint = spawnpoint;

		// MovingBlock gets no Collider, so the character controller never pushes against it. It
		// starts midway between targets at x 3 and x 7.
		LoadAnimateBlock block = Make("MovingBlock", 5, 3, 0).AddComponent<LoadAnimateBlock>();
		block.targetA = Make("BlockA", 3, 3, 0);
		block.targetB = Make("BlockB", 7, 3, 0);
		block.speed = 0.5f;
	}

	static GameObject Make(string name, float x, float y, float z)
	{
		// The GameObject constructor adds the object to Engine.objects itself.
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	static GameObject Button(string name, float x, float y, float z)
	{
		GameObject button = Make(name, x, y, z);
		button.AddComponent<Renderer>();
		return button;
	}

	static TextMesh Label(string name, float x, float y, float z)
	{
		return Button(name, x, y, z).AddComponent<TextMesh>();
	}

	static GameObject Box(string name, float x, float y, float z, float width, float height, float depth, bool isTrigger)
	{
		Collider box = Make(name, x, y, z).AddComponent<Collider>();
		box.size = new Vector3(width, height, depth);
		// A trigger box reports overlaps through OnTriggerEnter; a box that is not a trigger
		// pushes the character out.
		box.isTrigger = isTrigger;
		return box.gameObject;
	}
}
