// The game's scenes, built from the project's own scripts with the object names and serialized
// fields that they look up, as Unity would load them. Art is a blank placeholder sprite.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Host.Scenes["Menu"] = Menu;
		Host.Scenes["Instructions"] = Instructions;
		Host.Scenes["MainScene"] = MainScene;
		Host.Scenes["GameOver"] = Empty;
		Host.Scenes["GameWin"] = Empty;
	}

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
		Sprite[] sprites = Blank("instruccion", inst.Length + 1);
		GameObject guide = new GameObject("Instrucciones");
		SpriteRenderer renderer = guide.AddComponent<SpriteRenderer>();
		renderer.sprite = sprites[0];
		Instructive instructive = guide.AddComponent<Instructive>();
		Set(instructive, "inst", inst);
		Set(instructive, "sprites", sprites);
		Set(instructive, "renderer", renderer);
		GameObject textBox = new GameObject("TextBox");
		for (int i = 0; i <= inst.Length; i++)
		{
			GameObject page = new GameObject("Instructions" + i, textBox);
			page.AddComponent<TextMesh>().text = i < inst.Length ? inst[i] : "Empieza la entrevista.";
			page.SetActive(i == 0);
		}
	}

	private static void MainScene()
	{
	}

	private static void Empty()
	{
	}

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

	private static Sprite[] Blank(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => new Sprite(name + i)).ToArray();
	}

	// Fills a serialized field, as Unity does from the scene file.
	private static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}
}
