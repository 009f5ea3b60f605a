using System;

// Token: 0x02000013 RID: 19
[Serializable]
public class Starter
{
	// Token: 0x06000064 RID: 100 RVA: 0x000044E5 File Offset: 0x000026E5
	public Starter(string speech, int efecto)
	{
		// An opening line and its raw mood effect; the field names must match the JSON keys.
		this.efecto = efecto;
		this.speech = speech;
	}

	// Token: 0x04000051 RID: 81
	public string speech;

	// Token: 0x04000052 RID: 82
	public int efecto;
}
