using System;
using UnityEngine;

// Token: 0x02000005 RID: 5
public class Destroy : MonoBehaviour
{
	// Token: 0x0600001A RID: 26 RVA: 0x00002451 File Offset: 0x00000651
	private void Start()
	{
	}

	// Token: 0x0600001B RID: 27 RVA: 0x00002453 File Offset: 0x00000653
	private void Update()
	{
	}

	// Token: 0x0600001C RID: 28 RVA: 0x00002455 File Offset: 0x00000655
	private void OnTriggerExit2D(Collider2D collision)
	{
		// Any object leaving this trigger is destroyed, which removes feed items once they scroll
		// off.
		UnityEngine.Object.Destroy(collision.gameObject);
	}
}
