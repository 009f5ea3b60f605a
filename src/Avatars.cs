using System;

// Token: 0x02000014 RID: 20
[Serializable]
public class Avatars
{
	// Token: 0x04000060 RID: 96
	public string[] List;

	// Token: 0x06000068 RID: 104 RVA: 0x00004536 File Offset: 0x00002736
	public Avatars(string[] List)
	{
		// Entries are kept as strings and later parsed with int.Parse as sprite indices, so each
		// must be a whole number.
		this.List = List;
	}
}
