using System;

// Token: 0x02000017 RID: 23
[Serializable]
public class Feeds
{
	// Token: 0x04000074 RID: 116
	public string[] Good;

	// Token: 0x04000075 RID: 117
	public string[] Filler;

	// Token: 0x04000076 RID: 118
	public string[] Bad;

	// Token: 0x06000072 RID: 114 RVA: 0x00004584 File Offset: 0x00002784
	public Feeds(string[] Good, string[] Filler, string[] Bad)
	{
		// Field names must match the JSON keys; which array is drawn from depends on the mood
		// state.
		this.Good = Good;
		this.Filler = Filler;
		this.Bad = Bad;
	}
}
