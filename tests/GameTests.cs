using System.Linq;
using UnityEngine;
using Xunit;

// Each test loads one of the example's scenes and drives it through the stand-in's frame loop.
public class GameTests
{
	public GameTests()
	{
		Scenes.Register();
		Host.Output.Clear();
		Host.Ended = false;
		Host.Mouse = new Vector3(100f, 100f);
	}

	// The line of the text view that draws the object at this path, or null while it is hidden.
	private static string Line(string path)
	{
		return Host.Draw().Split('\n').FirstOrDefault(line => line.StartsWith(path + " ("));
	}

	private static void Click(float x, float y)
	{
		Host.Mouse = new Vector3(x, y);
		Host.Click = true;
		Host.Frame();
	}

	[Fact]
	public void SplashGivesWayToTheMenuAfterFiveSeconds()
	{
		Host.Load("Menu");
		Host.Run(4.9f);
		Assert.NotNull(Line("Splash"));
		Assert.Null(Line("MainMenu"));
		Host.Run(0.1f);
		Assert.Null(Line("Splash"));
		Assert.NotNull(Line("MainMenu"));
	}

	[Fact]
	public void MenuButtonGrowsUnderTheMouseAndShrinksBack()
	{
		Host.Load("Menu");
		Host.Run(5f);
		Host.Mouse = new Vector3(0f, 1f);
		Host.Frame();
		Assert.StartsWith("MainMenu/Play (0, 1) scale 1.2 ", Line("MainMenu/Play"));
		Assert.NotNull(Line("MainMenu/Play/marcador"));
		Host.Mouse = new Vector3(5f, 5f);
		Host.Frame();
		Assert.DoesNotContain("scale", Line("MainMenu/Play"));
		Assert.Null(Line("MainMenu/Play/marcador"));
	}

	[Fact]
	public void PlayOpensTheInstructionsAndQuitEndsTheGame()
	{
		Host.Load("Menu");
		Host.Run(5f);
		Click(0f, 1f);
		Assert.Contains("scene Instructions", Host.Output);
		Host.Load("Menu");
		Host.Run(5f);
		Click(0f, -1f);
		Assert.Contains("quit", Host.Output);
		Assert.True(Host.Ended);
	}

	[Fact]
	public void InstructionPagesAdvanceByClickThenTheInterviewStarts()
	{
		Host.Load("Instructions");
		Host.Frame();
		for (int page = 1; page <= 3; page++)
		{
			Click(0f, 0f);
			Assert.Null(Line("TextBox/Instructions" + (page - 1)));
			Assert.NotNull(Line("TextBox/Instructions" + page));
		}
		Assert.DoesNotContain("scene MainScene", Host.Output);
		Host.Frame();
		Assert.Contains("scene MainScene", Host.Output);
	}
}
