/*
 * Drives the example's scenes through Host and checks the game's scripts by their visible effects:
 * the lines of Host.Draw, Output lines such as "scene X" and "quit", and component fields. xUnit
 * makes a new instance per test, so the constructor resets the static Host state that Load leaves
 * alone, and each test then loads its own scene. Helpers set Host.Mouse, Click or Key and run
 * Host.Frame, which clears Click and Key at its end, so each input lasts one frame. Data reads the
 * same JSON files the scripts load.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test loads one of the example's scenes and drives it through the stand-in's frame loop.
public class GameTests
{
	public GameTests()
	{
		Scenes.Register();
		Host.Output.Clear();
		Host.Ended = false;
		// (100, 100) lies beyond every collider the builders place, so no button is hovered until
		// a test moves the mouse.
		Host.Mouse = new Vector3(100f, 100f);
	}

	// The line of the text view that draws the object at this path, or null while it is hidden.
	private static string Line(string path)
	{
		// Matching the path plus " (" keeps MainMenu/Play from also matching
		// MainMenu/Play/marcador.
		return Host.Draw().Split('\n').FirstOrDefault(line => line.StartsWith(path + " ("));
	}

	private static void Click(float x, float y)
	{
		Host.Mouse = new Vector3(x, y);
		Host.Click = true;
		Host.Frame();
	}

	// Loads the interview and runs its first frame.
	private static GameObject Interview()
	{
		Host.Load("MainScene");
		Host.Frame();
		return GameObject.Find("GM");
	}

	// Sets the mood, presses the key for one frame and reads the slider.
	private static float Press(string key, int mood)
	{
		// The mood is set before the frame, so each press starts from exactly that value.
		GameObject.Find("GM").GetComponent<publicState>().rango = mood;
		Host.Key = key;
		Host.Frame();
		return GameObject.Find("Canvas").GetComponentInChildren<Slider>().value;
	}

	// Runs frames until the next one won't drain the mood, so that a click's change reads whole.
	private static void Calm()
	{
		// With a Step of 1/16, the loop stops once actualTime is below 0.9375.
		while (GameObject.Find("GM").GetComponent<Countdown>().actualTime + Host.Step >= 1f)
		{
			Host.Frame();
		}
	}

	private static Modifier[] Boxes()
	{
		return GameObject.Find("Boxes").GetComponentsInChildren<Modifier>();
	}

	private static string Text(Component owner, string child = null)
	{
		// With a child name, only direct children are searched; a missing child throws
		// NullReferenceException.
		return (child == null ? owner : owner.transform.Find(child)).GetComponent<TextMesh>().text;
	}

	private static T Data<T>(string file)
	{
		return JsonUtility.FromJson<T>(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, file)));
	}

	[Fact]
	public void SplashGivesWayToTheMenuAfterFiveSeconds()
	{
		Host.Load("Menu");
		// Run rounds to whole frames: 4.9 s is 78.4 steps, so 78 frames, and 0.1 s is 1.6, so 2.
		// That makes 80 frames, exactly 5 s.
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
		// Draw adds a scale only when it isn't 1, so its absence below means the button is back to
		// normal size.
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
		// Instructions loads at the end of the clicked frame, so Output holds it at once. Menu is
		// then loaded by hand for the Quit click.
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
		// No collider exists in this scene, so the click at (0, 0) hits nothing. Three clicks
		// reach Instructions3, and only one more frame may switch the scene.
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

	[Fact]
	public void InterviewOpensWithFourOpeningsInTheBoxes()
	{
		Interview();
		string[] openings = Data<Starters>("Openings.json").Speech.Select(s => s.speech).ToArray();
		string[] shown = Boxes().Select(box => Text(box)).ToArray();
		Assert.Equal(4, shown.Distinct().Count());
		Assert.All(shown, text => Assert.Contains(text, openings));
	}

	[Fact]
	public void AnswerMovesTheMoodByItsEffectWeightedByItsTopicsShare()
	{
		GameObject gm = Interview();
		publicState mood = gm.GetComponent<publicState>();
		percentageTheme shares = gm.GetComponent<percentageTheme>();
		int[] share = { shares.porcentajeEconomia, shares.porcentajeEducacion, shares.porcentajeSociedad, shares.porcentajePopulismo };
		Modifier box = Boxes()[0];
		// Calm keeps the countdown from moving the mood in the clicked frame, so before plus
		// effect is the whole change.
		Calm();
		int before = mood.rango;
		int effect = int.Parse(box.effect);
		Click(-4f, 1f);
		Assert.Equal(before + effect, mood.rango);
		Host.Frame();
		Assert.Contains(Text(box), Topics(Data<Answers>("Speeches.json"))[box.tema - 1].Select(speech => speech.answer));
		Calm();
		before = mood.rango;
		// Integer division truncates toward zero: an effect of 7 with a share of 30 gives 210 /
		// 100 = 2, and -7 gives -2. tema runs 1 to 4, hence the - 1.
		effect = int.Parse(box.effect) * share[box.tema - 1] / 100;
		Click(-4f, 1f);
		Assert.Equal(before + effect, mood.rango);
		Host.Frame();
		Calm();
		before = mood.rango;
		string[] shown = Boxes().Select(answer => Text(answer)).ToArray();
		// (0, -4) lies below the lower answer boxes, whose reach ends at y -1.75, so the mood and
		// the texts must stay as they were.
		Click(0f, -4f);
		Assert.Equal(before, mood.rango);
		Host.Frame();
		Assert.Equal(shown, Boxes().Select(answer => Text(answer)));
	}

	[Fact]
	public void BoxesHoldDistinctLinesOfTheirOwnTopicFromAllFour()
	{
		GM master = Interview().GetComponent<GM>();
		Answer[][] speeches = Topics(Data<Answers>("Speeches.json"));
		Answer[][] answers = Topics(Data<Answers>("Answers.json"));
		string[][] questions = Topics(Data<Speeches>("Questions.json"));
		HashSet<int> speechTopics = new HashSet<int>();
		HashSet<int> questionTopics = new HashSet<int>();
		// The two methods are called directly, without frames. After each question, every box must
		// hold a distinct answer of box 0's topic, and over 60 rounds all topics 1 to 4 must
		// appear both ways.
		for (int round = 0; round < 60; round++)
		{
			master.UpdateSpeech();
			Assert.All(Boxes(), box => Assert.Contains(Text(box), speeches[box.tema - 1].Select(speech => speech.answer)));
			Assert.Equal(4, Boxes().Select(box => Text(box)).Distinct().Count());
			speechTopics.UnionWith(Boxes().Select(box => box.tema));
			master.UpdateQuestionBox();
			int topic = Boxes()[0].tema;
			Assert.Contains(Text(GameObject.Find("QuestionBox").transform), questions[topic - 1]);
			Assert.All(Boxes(), box => Assert.Contains(Text(box), answers[topic - 1].Select(answer => answer.answer)));
			Assert.All(Boxes(), box => Assert.Equal(topic, box.tema));
			Assert.Equal(4, Boxes().Select(box => Text(box)).Distinct().Count());
			questionTopics.Add(topic);
		}
		Assert.Equal(new[] { 1, 2, 3, 4 }, speechTopics.OrderBy(topic => topic));
		Assert.Equal(new[] { 1, 2, 3, 4 }, questionTopics.OrderBy(topic => topic));
	}

	[Fact]
	public void JournalistAsksAfterThreeToFiveAnswersAndTheAnswerHidesTheQuestion()
	{
		Interview();
		Transform periodista = GameObject.Find("Periodista").transform;
		float rest = periodista.position.y;
		GameObject questionBox = GameObject.Find("Boxes").transform.Find("QuestionBox").gameObject;
		int answers = 0;
		// Each try is a click on Answer0 plus one frame. The loop stops at the first check that
		// finds QuestionBox active, or after ten tries.
		while (!questionBox.activeSelf && answers < 10)
		{
			Click(-4f, 1f);
			Host.Frame();
			answers++;
		}
		Assert.InRange(answers, 4, 6);
		Assert.Contains(Text(questionBox.transform), Topics(Data<Speeches>("Questions.json")).SelectMany(pool => pool));
		// After 16 frames, the journalist must stand above its resting height, and back on it once
		// the question is answered.
		Host.Run(1f);
		Assert.True(periodista.position.y > rest);
		Click(-4f, 1f);
		Assert.False(questionBox.activeSelf);
		Assert.Equal(rest, periodista.position.y);
	}

	[Fact]
	public void ArrowKeysMoveTheMoodThatTheSliderShows()
	{
		Interview();
		Assert.Equal(60f, Press("right", 50));
		Assert.Equal(40f, Press("left", 50));
		Assert.Equal(30f, Press("down", 50));
		Assert.Equal(50f, Press("up", 50));
	}

	[Fact]
	public void MoodIsClampedAndFallsIntoBands()
	{
		publicState mood = Interview().GetComponent<publicState>();
		// 95 plus 10 and 10 minus 20 must clamp to 100 and 0. A null key runs a frame on the set
		// mood alone: 60 is feliz, 59 and 41 are neutro, and 40 is enojado.
		Assert.Equal(100f, Press("right", 95));
		Assert.Equal(0f, Press("down", 10));
		foreach ((int rango, publicState.GameState band) in new[] { (60, publicState.GameState.feliz), (59, publicState.GameState.neutro), (41, publicState.GameState.neutro), (40, publicState.GameState.enojado) })
		{
			Press(null, rango);
			Assert.Equal(band, mood.gameState);
		}
	}

	[Fact]
	public void PoliticianAnimationFollowsTheMood()
	{
		Interview();
		Press("right", 60);
		Assert.Contains("isConfident=True", Line("Player"));
		Assert.Contains("isNervous=False", Line("Player"));
		Press("left", 40);
		Assert.Contains("isConfident=False", Line("Player"));
		Assert.Contains("isNervous=True", Line("Player"));
		Press("up", 50);
		Assert.Contains("isConfident=False", Line("Player"));
		Assert.Contains("isNervous=False", Line("Player"));
	}

	[Fact]
	public void PoliticianReactsToAnAnswerThatLeavesTheMoodLowOrPasses()
	{
		publicState mood = Interview().GetComponent<publicState>();
		Calm();
		mood.rango = 50;
		Boxes()[0].effect = "5";
		Click(-4f, 1f);
		Assert.DoesNotContain("=set", Line("Player"));
		// The stub's triggers never clear, so a fresh interview is loaded to start with none set.
		publicState fresh = Interview().GetComponent<publicState>();
		Calm();
		fresh.rango = 5;
		Boxes()[0].effect = "-5";
		Boxes()[0].GetComponent<TextMesh>().text = "Paso.";
		Click(-4f, 1f);
		Assert.Contains("isSuperNervous=set", Line("Player"));
		Assert.Contains("LoseLive=set", Line("Player"));
		Assert.Contains("pass=set", Line("Player"));
	}

	[Fact]
	public void IndicatorsShowFourSharesThatSumTo100()
	{
		Interview();
		Transform indicators = GameObject.Find("Indicadores").transform;
		string[] labels = new[] { "economy", "education", "society", "populism" }.Select(topic => Text(indicators, topic)).ToArray();
		Assert.All(labels, label => Assert.EndsWith("%", label));
		Assert.Equal(100, labels.Sum(label => int.Parse(label.TrimEnd('%'))));
	}

	[Fact]
	public void MoodDrainsAndTheInterviewIsWonAfterSixtySeconds()
	{
		publicState mood = Interview().GetComponent<publicState>();
		// Run(10), Run(49) and Run(1) are 160, 784 and 16 frames. With the opening frame, GameWin
		// must come within the last 16, after 59.0625 s and by 60.0625 s.
		Host.Run(10f);
		Assert.Equal(40, mood.rango);
		Host.Run(49f);
		Assert.DoesNotContain("scene GameWin", Host.Output);
		Host.Run(1f);
		Assert.Contains("scene GameWin", Host.Output);
	}

	[Fact]
	public void MoodAtZeroCostsALifeAndNoLivesIsGameOver()
	{
		GameObject gm = Interview();
		Press("down", 10);
		Assert.Equal(2, gm.GetComponent<GM>().vidas);
		Assert.Equal(50, gm.GetComponent<publicState>().rango);
		Assert.Null(Line("Lives/3"));
		Assert.NotNull(Line("Lives/2"));
		Press("down", 10);
		Assert.Null(Line("Lives/2"));
		Assert.DoesNotContain("scene GameOver", Host.Output);
		// Press would read the slider after the empty GameOver scene has loaded, where
		// Find("Canvas") returns null, so this step is done by hand.
		gm.GetComponent<publicState>().rango = 10;
		Host.Key = "down";
		Host.Frame();
		Assert.Contains("scene GameOver", Host.Output);
	}

	[Fact]
	public void FeedPostsScrollOneAtATimeAndAreDestroyedAtTheEnd()
	{
		Interview();
		string[] filler = Data<Feeds>("Feeds.json").Filler;
		FeedMover first = Posts().Single();
		Assert.Contains(first.tweet, filler);
		// The longest line: its collider must reach from the pivot to its end.
		first.tweet = filler.OrderBy(line => line.Length).Last();
		Host.Frame();
		Assert.Contains(Text(first, "Tweet"), filler);
		Assert.StartsWith("@", Text(first, "UserName"));
		Assert.StartsWith("avatar", first.transform.Find("DefaultAvatar").GetComponent<SpriteRenderer>().sprite.name);
		float start = first.transform.position.x;
		for (int frame = 0; frame < 100 && Posts().Length == 1; frame++)
		{
			Host.Frame();
		}
		// The next post comes once the first has scrolled left out of the spawner (6.5 ± 0.5).
		BoxCollider2D box = first.GetComponent<BoxCollider2D>();
		Assert.True(first.transform.position.x < start);
		// The box's right edge must be at or left of x 6, the Feed box's left edge.
		Assert.True(first.transform.position.x + box.offset.x + box.size.x / 2f <= 6f);
		Assert.True(first.transform.position.x + box.size.x <= 6f);
		Assert.Equal(2, Posts().Length);
		Host.Run(15f);
		// 240 frames later, the post must be gone; a destroyed object leaves Host.Objects at the
		// end of its frame.
		Assert.DoesNotContain(first.gameObject, Host.Objects);
	}

	[Fact]
	public void FeedLineIsPickedByMoodAndNotRepeated()
	{
		GameObject gm = Interview();
		publicState mood = gm.GetComponent<publicState>();
		Feeds feeds = Data<Feeds>("Feeds.json");
		foreach ((publicState.GameState state, int rango, string[] pool) in new[] { (publicState.GameState.feliz, 100, feeds.Good), (publicState.GameState.enojado, 1, feeds.Bad), (publicState.GameState.neutro, 50, feeds.Filler) })
		{
			mood.gameState = state;
			mood.rango = rango;
			// Each of 20 draws must take its third string from the mood's pool and repeat neither
			// its first nor its third string within the six draws before it. The first four
			// characters of its second string must also differ from the two draws before.
			List<string[]> posts = Enumerable.Range(0, 20).Select(i => gm.GetComponent<FeedRSS>().GetRandomFeed()).ToList();
			for (int i = 0; i < posts.Count; i++)
			{
				Assert.Contains(posts[i][2], pool);
				for (int back = 1; back <= 6 && back <= i; back++)
				{
					Assert.NotEqual(posts[i - back][0], posts[i][0]);
					Assert.NotEqual(posts[i - back][2], posts[i][2]);
					Assert.True(back > 2 || posts[i - back][1].Substring(0, 4) != posts[i][1].Substring(0, 4));
				}
			}
		}
	}

	[Fact]
	public void AudienceRatingStartsAt15To20AndDropsEveryFiveSeconds()
	{
		Interview();
		Audience audience = GameObject.Find("Audience").GetComponent<Audience>();
		// Exactly one Output line may hold the start rating, with two digits on each side of the
		// point. 80 frames later, the rating must be exactly one lower.
		Assert.Matches(@"^Start with: \d\d\.\d\d$", Host.Output.Single(line => line.StartsWith("Start with")));
		Assert.InRange(audience.Rating, 15f, 20f);
		float rating = audience.Rating;
		Host.Run(5f);
		Assert.Equal(rating - 1f, audience.Rating);
	}

	[Fact]
	public void MissingOrBrokenDataFileIsReported()
	{
		string feeds = Path.Combine(Application.streamingAssetsPath, "Feeds.json");
		string questions = Path.Combine(Application.streamingAssetsPath, "Questions.json");
		string kept = File.ReadAllText(questions);
		// One file goes missing and one can't be parsed.
		File.Move(feeds, feeds + ".kept");
		File.WriteAllText(questions, "{");
		try
		{
			Interview();
		}
		finally
		{
			// Both files are restored before any assertion, so a failure here leaves the data
			// intact for the other tests.
			File.Move(feeds + ".kept", feeds);
			File.WriteAllText(questions, kept);
		}
		// Host.Send prints a script's exception and carries on, so Interview returns even if a
		// Start throws.
		Assert.Contains("Error en archivo: Feeds.json", Host.Output);
		Assert.Contains("Error en archivo: Questions.json", Host.Output);
	}

	private static FeedMover[] Posts()
	{
		// The prefab was taken out of Host.Objects, so only posts in the scene count.
		return Host.Objects.Select(o => o.GetComponent<FeedMover>()).Where(post => post != null).ToArray();
	}

	private static Answer[][] Topics(Answers pools)
	{
		// The order follows tema 1 to 4, which callers index as tema - 1.
		return new[] { pools.Economy, pools.Education, pools.Society, pools.Populism };
	}

	private static string[][] Topics(Speeches pools)
	{
		return new[] { pools.Economy, pools.Education, pools.Society, pools.Populism };
	}
}
