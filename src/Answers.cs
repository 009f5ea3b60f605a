using System;

// Token: 0x02000012 RID: 18
[Serializable]
public class Answers
{
	// Token: 0x0400004D RID: 77
	public Answer[] Economy;

	// Token: 0x0400004E RID: 78
	public Answer[] Education;

	// Token: 0x0400004F RID: 79
	public Answer[] Society;

	// Token: 0x04000050 RID: 80
	public Answer[] Populism;

	// Token: 0x06000062 RID: 98 RVA: 0x000044B8 File Offset: 0x000026B8
	public Answers(Answer[] Economy, Answer[] Education, Answer[] Society, Answer[] Populism)
	{
		// Field names must match the JSON keys exactly, since JsonUtility maps by name; a missing
		// key leaves the array null.
		this.Economy = Economy;
		this.Education = Education;
		this.Society = Society;
		this.Populism = Populism;
	}
}
