// The game's scenes, built from the project's own scripts with the object names and serialized
// fields that they look up, as Unity would load them. Art is a blank placeholder sprite.
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Scenes are built by code here in place of scene files, and their Set calls fill the serialized
/// fields before any script starts.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Each builder only creates objects: Host.Load empties the previous scene before calling it,
	/// and every new GameObject adds itself to Host.Objects. GameOver and GameWin load as empty
	/// scenes.
	/// </summary>
	public static void Register()
	{
		Host.Scenes["Menu"] = Menu;
		Host.Scenes["Instructions"] = Instructions;
		Host.Scenes["MainScene"] = MainScene;
		Host.Scenes["GameOver"] = Empty;
		Host.Scenes["GameWin"] = Empty;
	}

	/// <summary>
	/// Set stores references, so it runs only once the splash and the main menu exist. The main
	/// menu starts hidden.
	/// </summary>
	private static void Menu()
	{
		GameObject gm = new GameObject("GM");
		Splash splash = gm.AddComponent<Splash>();
		GameObject art = Picture(new GameObject("Splash"), "splash");
		GameObject mainMenu = new GameObject("MainMenu");
		Button(mainMenu, "Play", "Jugar", 0, 1f);
		Button(mainMenu, "Quit", "Salir", 1, -1f);
		mainMenu.SetActive(false);
		Set(splash, "splash", art);
		Set(splash, "mainMenu", mainMenu);
	}

	/// <summary>
	/// A button is a 4 by 1 box centred at (0, y) under the menu. Play at y 1 spans x -2 to 2 and y
	/// 0.5 to 1.5, which holds a click at (0, 1). Its marcador child starts hidden.
	/// </summary>
	private static void Button(GameObject menu, string name, string label, int action, float y)
	{
		GameObject button = Place(new GameObject(name, menu), 0f, y);
		Set(button.AddComponent<Resizer>(), "action", action);
		Box(button, 4f, 1f);
		button.AddComponent<TextMesh>().text = label;
		Picture(new GameObject("marcador", button), "marcador").SetActive(false);
	}

	private static void Instructions()
	{
		string[] inst =
		{
			"Eres un politico en plena entrevista.",
			"Haz clic en una respuesta para contestar.",
			"Cuida el animo del publico y tus tres vidas.",
		};
		// There is one sprite per page: three instruction lines plus the closing page, named
		// instruccion0 to instruccion3. The renderer starts on the first.
		Sprite[] sprites = Blank("instruccion", inst.Length + 1);
		GameObject guide = new GameObject("Instrucciones");
		SpriteRenderer renderer = guide.AddComponent<SpriteRenderer>();
		renderer.sprite = sprites[0];
		Instructive instructive = guide.AddComponent<Instructive>();
		Set(instructive, "inst", inst);
		Set(instructive, "sprites", sprites);
		Set(instructive, "renderer", renderer);
		GameObject textBox = new GameObject("TextBox");
		// The bound is inclusive, so four pages are made, Instructions0 to Instructions3. The last
		// holds the closing line, and only page 0 starts active.
		for (int i = 0; i <= inst.Length; i++)
		{
			GameObject page = new GameObject("Instructions" + i, textBox);
			page.AddComponent<TextMesh>().text = i < inst.Length ? inst[i] : "Empieza la entrevista.";
			page.SetActive(i == 0);
		}
	}

	private static void MainScene()
	{
		GameObject gm = new GameObject("GM");
		gm.AddComponent<percentageTheme>();
		gm.AddComponent<publicState>();
		gm.AddComponent<Countdown>();
		gm.AddComponent<FeedRSS>();
		GM master = gm.AddComponent<GM>();
		new GameObject("Slider", new GameObject("Canvas")).AddComponent<UnityEngine.UI.Slider>();
		GameObject player = Picture(Place(new GameObject("Player"), -8f, 0f), "politico");
		player.AddComponent<PlayerController>();
		player.AddComponent<Animator>();
		Picture(Place(new GameObject("Periodista"), 8f, -4f), "periodista").AddComponent<Periodista>();
		GameObject boxes = new GameObject("Boxes");
		GameObject questionBox = Place(new GameObject("QuestionBox", boxes), 0f, 4f);
		// The text goes into the questionBox field, and then the object is hidden. GameObject.Find
		// can't reach it while it is hidden, but Transform.Find through Boxes can.
		Set(master, "questionBox", questionBox.AddComponent<TextMesh>());
		questionBox.SetActive(false);
		Modifier[] mods = new Modifier[4];
		for (int i = 0; i < mods.Length; i++)
		{
			// Answers 0 to 3 sit at (-4, 1), (4, 1), (-4, -1) and (4, -1). With 7 by 1.5 boxes,
			// the gaps of 8 across and 2 down exceed the summed half sizes of 7 and 1.5, so no two
			// boxes overlap and a point hits at most one.
			GameObject answer = Place(new GameObject("Answer" + i, boxes), i % 2 == 0 ? -4f : 4f, i < 2 ? 1f : -1f);
			mods[i] = answer.AddComponent<Modifier>();
			Box(answer, 7f, 1.5f);
			answer.AddComponent<TextMesh>();
		}
		Set(master, "mods", mods);
		GameObject indicators = Place(new GameObject("Indicadores"), -8f, 6f);
		indicators.AddComponent<Indicators>();
		foreach (string topic in new[] { "economy", "education", "society", "populism" })
		{
			new GameObject(topic, indicators).AddComponent<TextMesh>();
		}
		GameObject lives = Place(new GameObject("Lives"), 8f, 6f);
		lives.AddComponent<Lives>();
		for (int i = 1; i <= 3; i++)
		{
			Picture(new GameObject(i.ToString(), lives), "vida");
		}
		new GameObject("Audience").AddComponent<Audience>();
		// A post starts on the spawner's trigger, scrolls left out of it, and is destroyed once it
		// has left the feed's end.
		GameObject post = Place(new GameObject("FeedMover"), 6.5f, -6f);
		Set(post.AddComponent<FeedMover>(), "sprites", Blank("avatar", 8));
		new GameObject("Tweet", post).AddComponent<TextMesh>();
		new GameObject("UserName", post).AddComponent<TextMesh>();
		new GameObject("DefaultAvatar", post).AddComponent<SpriteRenderer>();
		// KeepOut takes the post and its three children out of the scene lists, so they neither
		// run nor draw; the post stays reachable through the prefab field.
		Host.KeepOut(post);
		// Feed's 1 by 1 box spans x 6 to 7 around 6.5.
		GameObject feed = Place(new GameObject("Feed"), 6.5f, -6f);
		Set(feed.AddComponent<FeedController>(), "prefab", post.GetComponent<FeedMover>());
		feed.AddComponent<TextMesh>().text = "Redes";
		Box(feed, 1f, 1f);
		GameObject end = Place(new GameObject("FeedEnd"), -40f, -6f);
		end.AddComponent<Destroy>();
		Box(end, 1f, 1f);
	}

	private static void Empty()
	{
	}

	/// <summary>
	/// Setting Transform.position stores the offset from the parent's world position, so the given
	/// point is the world position even for a child.
	/// </summary>
	private static GameObject Place(GameObject target, float x, float y)
	{
		target.transform.position = new Vector3(x, y);
		return target;
	}

	private static GameObject Picture(GameObject target, string sprite)
	{
		target.AddComponent<SpriteRenderer>().sprite = new Sprite(sprite);
		return target;
	}

	private static void Box(GameObject target, float width, float height)
	{
		target.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
	}

	/// <summary>
	/// Names are numbered from 0, so Blank("avatar", 8) gives avatar0 to avatar7.
	/// </summary>
	private static Sprite[] Blank(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => new Sprite(name + i)).ToArray();
	}

	// Fills a serialized field, as Unity does from the scene file.
	private static void Set(object target, string field, object value)
	{
		// GetField sees fields declared on the runtime type and non-private inherited ones. A name
		// it can't find returns null, and the call then throws NullReferenceException while the
		// scene is built.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}
}
