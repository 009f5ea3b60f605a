using UnityEngine;

// Token: 0x0200000D RID: 13
public class Lives : MonoBehaviour
{
	// Token: 0x0600006B RID: 107 RVA: 0x00003FA8 File Offset: 0x000021A8
	private void Start()
	{
		this.gameMaster = GameObject.Find("GM").GetComponent<GM>();
	}

	// Token: 0x0600006C RID: 108 RVA: 0x00003FC0 File Offset: 0x000021C0
	private void Update()
	{
		int vidas = this.gameMaster.vidas;
		// Only the icons for lives 3 and 2 are hidden; with 0 lives the scene changes instead.
		if (vidas == 2)
		{
			base.gameObject.transform.Find("3").gameObject.SetActive(false);
			return;
		}
		if (vidas != 1)
		{
			return;
		}
		base.gameObject.transform.Find("2").gameObject.SetActive(false);
	}

	// Token: 0x04000052 RID: 82
	private GM gameMaster;
}
