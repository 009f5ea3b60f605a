using System;

// Token: 0x02000016 RID: 22
[Serializable]
public class Speeches
{
	// Token: 0x04000070 RID: 112
	public string[] Economy;

	// Token: 0x04000071 RID: 113
	public string[] Education;

	// Token: 0x04000072 RID: 114
	public string[] Society;

	// Token: 0x04000073 RID: 115
	public string[] Populism;

	// Token: 0x06000070 RID: 112 RVA: 0x00004566 File Offset: 0x00002766
	public Speeches(string[] Economy, string[] Education, string[] Society, string[] Populism)
	{
		// Holds question text per topic; field names must match the JSON keys for JsonUtility to
		// fill them.
		this.Economy = Economy;
		this.Education = Education;
		this.Society = Society;
		this.Populism = Populism;
	}
}
