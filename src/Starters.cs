using System;

// Token: 0x02000015 RID: 21
[Serializable]
public class Starters
{
	// Token: 0x04000061 RID: 97
	public Starter[] Speech;

	// Token: 0x0600006A RID: 106 RVA: 0x00004550 File Offset: 0x00002750
	public Starters(Starter[] Speech)
	{
		// Field name must match the JSON key "Speech" or the array stays null.
		this.Speech = Speech;
	}
}
