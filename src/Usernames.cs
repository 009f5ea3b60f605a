using System;

// Token: 0x02000018 RID: 24
[Serializable]
public class Usernames
{
	// Token: 0x04000077 RID: 119
	public string[] Firstname;

	// Token: 0x04000078 RID: 120
	public string[] Surname;

	// Token: 0x04000079 RID: 121
	public string[] Sufix;

	// Token: 0x06000074 RID: 116 RVA: 0x000045A5 File Offset: 0x000027A5
	public Usernames(string[] Firstname, string[] Surname, string[] Sufix)
	{
		// A username is built as Firstname + Surname + Sufix, so each array needs at least one
		// entry.
		this.Firstname = Firstname;
		this.Surname = Surname;
		this.Sufix = Sufix;
	}
}
