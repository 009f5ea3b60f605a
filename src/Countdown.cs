using UnityEngine;

// Token: 0x02000003 RID: 3
public class Countdown : MonoBehaviour
{
	// Token: 0x06000009 RID: 9 RVA: 0x00002154 File Offset: 0x00000354
	private void Start()
	{
		// The interview lasts 60 seconds; GM loads the win scene when the remaining time reaches
		// exactly 0.
		this.intewViewTime = 60f;
		this.actualIntewViewTime = this.intewViewTime;
		this.questionsTime = 5f;
		this.interestTime = 1f;
		this.ps = GameObject.Find("GM").transform.gameObject.GetComponent<publicState>();
	}

	// Token: 0x0600000A RID: 10 RVA: 0x000021AC File Offset: 0x000003AC
	private void Update()
	{
		this.actualTime += Time.deltaTime;
		this.interviewTimeElapsed += Time.deltaTime;
		// Every interestTime (1 s) the audience range loses one point, so silence slowly drains
		// the mood.
		if (this.actualTime >= this.interestTime)
		{
			this.ps.rango--;
			this.actualTime = 0f;
		}
		// Whole seconds are subtracted, which keeps actualIntewViewTime on integers so GM's exact
		// comparison with 0 can match.
		if (this.interviewTimeElapsed >= 1f)
		{
			this.actualIntewViewTime -= 1f;
			this.interviewTimeElapsed = 0f;
		}
	}

	// Token: 0x04000002 RID: 2
	public float intewViewTime;

	// Token: 0x04000003 RID: 3
	public float questionsTime;

	// Token: 0x04000004 RID: 4
	public float interestTime;

	// Token: 0x04000005 RID: 5
	public float actualTime;

	// Token: 0x04000006 RID: 6
	public float actualIntewViewTime;

	// Token: 0x04000007 RID: 7
	public float actualnterestTime;

	// Token: 0x04000008 RID: 8
	public float interviewTimeElapsed;

	// Token: 0x04000009 RID: 9
	private publicState ps;
}
