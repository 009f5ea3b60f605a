using UnityEngine;

// Token: 0x02000010 RID: 16
public class Periodista : MonoBehaviour
{
	// Token: 0x06000081 RID: 129 RVA: 0x000044A1 File Offset: 0x000026A1
	private void Start()
	{
		// The rest position is taken at Start; the rise stops once y passes start + offset (7 by
		// default).
		this.minYPos = base.transform.position.y;
		this.maxYPos = this.minYPos + this.offset;
	}

	// Token: 0x06000082 RID: 130 RVA: 0x000044D0 File Offset: 0x000026D0
	private void Update()
	{
		Vector3 position = base.transform.position;
		if (this.shouldRise)
		{
			// Stops after crossing maxYPos, so it can overshoot by one frame's step.
			if (position.y > this.maxYPos)
			{
				return;
			}
			position.y += this.maxSpeed * Time.deltaTime;
			base.transform.position = position;
			return;
		}
		else
		{
			// When not rising it snaps straight back down instead of moving.
			position.y = this.minYPos;
			base.transform.position = position;
		}
	}

	// Token: 0x0400005C RID: 92
	public bool shouldRise;

	// Token: 0x0400005D RID: 93
	private float minYPos;

	// Token: 0x0400005E RID: 94
	private float maxYPos;

	// Token: 0x0400005F RID: 95
	private float maxSpeed = 5f;

	// Token: 0x04000060 RID: 96
	[SerializeField]
	private float offset = 7f;
}
