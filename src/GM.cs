using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

// Token: 0x0200000B RID: 11
public class GM : MonoBehaviour
{
	// Token: 0x17000007 RID: 7
	// (get) Token: 0x0600004A RID: 74 RVA: 0x000031B5 File Offset: 0x000013B5
	// (set) Token: 0x0600004B RID: 75 RVA: 0x000031BD File Offset: 0x000013BD
	public Answers speeches { get; set; }

	// Token: 0x17000008 RID: 8
	// (get) Token: 0x0600004C RID: 76 RVA: 0x000031C6 File Offset: 0x000013C6
	// (set) Token: 0x0600004D RID: 77 RVA: 0x000031CE File Offset: 0x000013CE
	public Speeches questions { get; set; }

	// Token: 0x17000009 RID: 9
	// (get) Token: 0x0600004E RID: 78 RVA: 0x000031D7 File Offset: 0x000013D7
	// (set) Token: 0x0600004F RID: 79 RVA: 0x000031DF File Offset: 0x000013DF
	public Answers answers { get; set; }

	// Token: 0x1700000A RID: 10
	// (get) Token: 0x06000050 RID: 80 RVA: 0x000031E8 File Offset: 0x000013E8
	// (set) Token: 0x06000051 RID: 81 RVA: 0x000031F0 File Offset: 0x000013F0
	public Starters greetings { get; set; }

	// Token: 0x06000052 RID: 82 RVA: 0x000031FC File Offset: 0x000013FC
	private void Start()
	{
		// Speeches are stored in the Answers shape because each line carries an effect value.
		this.speeches = this.LoadJsonAnswers(this.speechesFileName);
		this.questions = this.LoadJsonSpeeches(this.questionsFileName);
		this.answers = this.LoadJsonAnswers(this.answersFileName);
		this.greetings = this.LoadJsonStarters(this.greetingsFileName);
		// Fills the boxes now, and Update fills them again on its first frame.
		this.UpdateStarters();
		this.countdown = GameObject.Find("GM").GetComponent<Countdown>();
	}

	// Token: 0x06000053 RID: 83 RVA: 0x00003278 File Offset: 0x00001478
	private Answers LoadJsonAnswers(string fileName)
	{
		try
		{
			string path = Path.Combine(Application.streamingAssetsPath, fileName);
			string json = File.ReadAllText(path);
			// Any read or parse failure is logged and returns null, and the later random picks
			// will then throw.
			return JsonUtility.FromJson<Answers>(json);
		}
		catch (Exception)
		{
			Debug.Log("Error en archivo: " + fileName);
		}
		return null;
	}

	// Token: 0x06000054 RID: 84 RVA: 0x000032CC File Offset: 0x000014CC
	private Speeches LoadJsonSpeeches(string fileName)
	{
		try
		{
			string path = Path.Combine(Application.streamingAssetsPath, fileName);
			string json = File.ReadAllText(path);
			return JsonUtility.FromJson<Speeches>(json);
		}
		catch (Exception)
		{
			Debug.Log("Error en archivo: " + fileName);
		}
		return null;
	}

	// Token: 0x06000055 RID: 85 RVA: 0x00003320 File Offset: 0x00001520
	private Starters LoadJsonStarters(string fileName)
	{
		try
		{
			string path = Path.Combine(Application.streamingAssetsPath, fileName);
			string json = File.ReadAllText(path);
			return JsonUtility.FromJson<Starters>(json);
		}
		catch (Exception)
		{
			Debug.Log("Error en archivo: " + fileName);
		}
		return null;
	}

	// Token: 0x06000056 RID: 86 RVA: 0x00003374 File Offset: 0x00001574
	private void Update()
	{
		if (this.isFirstTime)
		{
			// Runs again on the first frame, when the Modifier children are sure to exist.
			this.UpdateStarters();
			this.isFirstTime = false;
		}
		// PlayerController raises these flags on a click; the work is done here and the flag
		// cleared, so each runs once per request.
		if (this.isUpdateQuestion)
		{
			this.UpdateQuestionBox();
			this.isUpdateQuestion = false;
		}
		if (this.isUpdateSpeech)
		{
			this.UpdateSpeech();
			this.isUpdateSpeech = false;
		}
		// When the mood hits zero the player loses a life and rango resets to 50, which stops the
		// life loss repeating on the next frame.
		if (base.GetComponent<publicState>().rango <= 0)
		{
			this.vidas--;
			base.GetComponent<publicState>().rango = 50;
		}
		// Checked every frame, so the scene load is requested while vidas stays 0.
		if (this.vidas == 0)
		{
			SceneManager.LoadScene("GameOver");
		}
		// Exact float comparison; it works because Countdown subtracts whole seconds.
		if (this.countdown.actualIntewViewTime == 0f)
		{
			SceneManager.LoadScene("GameWin");
		}
	}

	// Token: 0x06000057 RID: 87 RVA: 0x00003418 File Offset: 0x00001618
	private void UpdateStarters()
	{
		this.UpdateBoxes(this.ChooseStarters());
	}

	// Token: 0x06000058 RID: 88 RVA: 0x00003434 File Offset: 0x00001634
	public void UpdateQuestionBox()
	{
		string text = this.GetRandomQuestion();
		this.questionBox.gameObject.SetActive(true);
		this.questionBox.text = text;
	}

	// Token: 0x06000059 RID: 89 RVA: 0x00003468 File Offset: 0x00001668
	public void UpdateSpeech()
	{
		this.UpdateBoxes(this.ChooseSpeeches());
	}

	// Token: 0x0600005A RID: 90 RVA: 0x00003484 File Offset: 0x00001684
	private void UpdateBoxes(string[][] chosen)
	{
		// Box text lookups are cached lazily; each mods entry must have a TextMesh child.
		for (int i = 0; i < this.boxes.Length; i++)
		{
			if (this.boxes[i] == null)
			{
				this.boxes[i] = this.mods[i].GetComponentInChildren<TextMesh>();
			}
			// Each row is {text, effect, topic}, and the topic must be an integer string.
			this.boxes[i].text = chosen[i][0];
			this.mods[i].effect = chosen[i][1];
			this.mods[i].tema = int.Parse(chosen[i][2]);
		}
	}

	// Token: 0x0600005B RID: 91 RVA: 0x00003524 File Offset: 0x00001724
	private void UpdateBoxes(string[] chosen)
	{
		for (int i = 0; i < this.boxes.Length; i++)
		{
			if (this.boxes[i] == null)
			{
				this.boxes[i] = this.mods[i].GetComponentInChildren<TextMesh>();
			}
			this.boxes[i].text = chosen[i];
		}
	}

	// Token: 0x0600005C RID: 92 RVA: 0x00003578 File Offset: 0x00001778
	private string GetRandomQuestion()
	{
		int type = UnityEngine.Random.Range(0, 4);
		string[] pool = new string[0];
		switch (type)
		{
		case 0:
			pool = this.questions.Economy;
			break;
		case 1:
			pool = this.questions.Education;
			break;
		case 2:
			pool = this.questions.Society;
			break;
		case 3:
			pool = this.questions.Populism;
			break;
		}
		// The answer boxes are filled with the same topic as the question before the question text
		// is returned.
		string[][] chosen = this.ChooseAnswers(type);
		int index = UnityEngine.Random.Range(0, pool.Length);
		this.UpdateBoxes(chosen);
		return pool[index];
	}

	// Token: 0x0600005D RID: 93 RVA: 0x00003628 File Offset: 0x00001828
	private string[][] ChooseSpeeches()
	{
		// One pick per box, with four boxes.
		string[][] result = new string[this.boxes.Length][];
		List<int> used = new List<int>();
		for (int i = 0; i < this.boxes.Length; i++)
		{
			int type = UnityEngine.Random.Range(0, 4);
			Answer[] pool = new Answer[0];
			switch (type)
			{
			case 0:
				pool = this.speeches.Economy;
				break;
			case 1:
				pool = this.speeches.Education;
				break;
			case 2:
				pool = this.speeches.Society;
				break;
			case 3:
				pool = this.speeches.Populism;
				break;
			}
			int index = UnityEngine.Random.Range(0, pool.Length);
			// Duplicates are tracked by index only, across topic pools, so identical indices from
			// different topics are also rejected. This loops forever if the pools together offer
			// fewer than four usable indices.
			while (used.Contains(index))
			{
				index = UnityEngine.Random.Range(0, pool.Length);
			}
			result[i] = new string[]
			{
				pool[index].answer,
				pool[index].effect.ToString(),
				(type + 1).ToString()
			};
			used.Add(index);
		}
		return result;
	}

	// Token: 0x0600005E RID: 94 RVA: 0x00003760 File Offset: 0x00001960
	private string[][] ChooseAnswers(int type)
	{
		Answer[] pool = new Answer[0];
		switch (type)
		{
		case 0:
			pool = this.answers.Economy;
			break;
		case 1:
			pool = this.answers.Education;
			break;
		case 2:
			pool = this.answers.Society;
			break;
		case 3:
			pool = this.answers.Populism;
			break;
		}
		// The pool needs at least four entries, or the no-repeat loop never ends.
		List<int> used = new List<int>();
		string[][] result = new string[this.boxes.Length][];
		for (int i = 0; i < this.boxes.Length; i++)
		{
			int index = UnityEngine.Random.Range(0, pool.Length);
			while (used.Contains(index))
			{
				index = UnityEngine.Random.Range(0, pool.Length);
			}
			result[i] = new string[]
			{
				pool[index].answer,
				pool[index].effect.ToString(),
				(type + 1).ToString()
			};
			used.Add(index);
		}
		return result;
	}

	// Token: 0x0600005F RID: 95 RVA: 0x0000387C File Offset: 0x00001A7C
	private string[][] ChooseStarters()
	{
		string[][] result = new string[this.boxes.Length][];
		List<int> used = new List<int>();
		for (int i = 0; i < this.boxes.Length; i++)
		{
			// The opening pool needs at least four entries for the no-repeat loop to finish.
			int index = UnityEngine.Random.Range(0, this.greetings.Speech.Length);
			while (used.Contains(index))
			{
				index = UnityEngine.Random.Range(0, this.greetings.Speech.Length);
			}
			Starter starter = this.greetings.Speech[index];
			// Openings are tagged topic "0", which calculoRangoEfecto applies at full weight.
			result[i] = new string[]
			{
				starter.speech,
				starter.efecto.ToString(),
				"0"
			};
			used.Add(index);
		}
		return result;
	}

	// Token: 0x04000040 RID: 64
	public int vidas = 3;

	// Token: 0x04000041 RID: 65
	private readonly string speechesFileName = "Speeches.json";

	// Token: 0x04000042 RID: 66
	private readonly string questionsFileName = "Questions.json";

	// Token: 0x04000043 RID: 67
	private readonly string answersFileName = "Answers.json";

	// Token: 0x04000044 RID: 68
	private readonly string greetingsFileName = "Openings.json";

	// Token: 0x04000045 RID: 69
	[SerializeField]
	private TextMesh questionBox;

	// Token: 0x04000046 RID: 70
	[SerializeField]
	private Modifier[] mods = new Modifier[4];

	// Token: 0x04000047 RID: 71
	private readonly TextMesh[] boxes = new TextMesh[4];

	// Token: 0x04000048 RID: 72
	public bool isUpdateQuestion;

	// Token: 0x04000049 RID: 73
	public bool isUpdateSpeech;

	// Token: 0x0400004A RID: 74
	public bool isFirstTime = true;

	// Token: 0x0400004B RID: 75
	private Countdown countdown;
}
