using System;

// Token: 0x02000011 RID: 17
[Serializable]
public class Answer
{
	// Token: 0x0400004A RID: 74
	public Answer(string answer, int effect)
	{
		// Plain serializable record so JsonUtility can fill it from a JSON array entry.
		this.answer = answer;
		this.effect = effect;
	}

	// Token: 0x0400004B RID: 75
	public string answer;

	// Token: 0x0400004C RID: 76
	public int effect;
}
