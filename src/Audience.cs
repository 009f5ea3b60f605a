using System;
using UnityEngine;

// Token: 0x02000002 RID: 2
public class Audience : MonoBehaviour
{
	// Token: 0x17000001 RID: 1
	// (get) Token: 0x06000001 RID: 1 RVA: 0x00002050 File Offset: 0x00000250
	// (set) Token: 0x06000002 RID: 2 RVA: 0x00002058 File Offset: 0x00000258
	public int CountDown { get; set; }

	// Token: 0x17000002 RID: 2
	// (get) Token: 0x06000003 RID: 3 RVA: 0x00002061 File Offset: 0x00000261
	// (set) Token: 0x06000004 RID: 4 RVA: 0x00002069 File Offset: 0x00000269
	public float Rating { get; set; }

	// Token: 0x06000005 RID: 5 RVA: 0x00002074 File Offset: 0x00000274
	private void Start()
	{
		// Starting rating falls in the range 15 to 20.
		this.Rating = UnityEngine.Random.Range(15f, 20f);
		Debug.Log("Start with: " + this.Rating.ToString("F2"));
	}

	// Token: 0x06000006 RID: 6 RVA: 0x000020B4 File Offset: 0x000002B4
	private void Update()
	{
		// Accumulates frame time; every 5 seconds the rating drops by one.
		this.Time += UnityEngine.Time.deltaTime;
		if (this.Time >= 5f)
		{
			this.UpdateRating(-1f);
			// Resetting to zero drops any overshoot, so the timing drifts slightly later each
			// period.
			this.Time = 0f;
		}
	}

	// Token: 0x06000007 RID: 7 RVA: 0x000020F8 File Offset: 0x000002F8
	public void UpdateRating(float value)
	{
		// Rating is clamped at zero from below, with no upper limit.
		this.Rating += value;
		if (this.Rating <= 0f)
		{
			this.Rating = 0f;
		}
	}

	// Token: 0x04000001 RID: 1
	public float Time;
}
