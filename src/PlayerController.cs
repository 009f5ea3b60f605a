using System;
using UnityEngine;

// Token: 0x02000009 RID: 9
public class PlayerController : MonoBehaviour
{
	// Token: 0x06000028 RID: 40 RVA: 0x000025F9 File Offset: 0x000007F9
	private void Start()
	{
		this.periodista = GameObject.Find("Periodista").GetComponent<Periodista>();
		this.animator = base.GetComponent<Animator>();
		this.ps = GameObject.Find("GM").gameObject.GetComponent<publicState>();
		this.gameMaster = GameObject.Find("GM").gameObject.GetComponent<GM>();
		this.questionBox = GameObject.Find("Boxes").transform.Find("QuestionBox").transform.gameObject;
		// Range on ints excludes the maximum, so between 3 and 5 clicks pass between questions.
		this.nextQuestion = UnityEngine.Random.Range(this.minSpeechBetweenQuestions, this.maxSpeechBetweenQuestions);
	}

	// Token: 0x06000029 RID: 41 RVA: 0x0000269A File Offset: 0x0000089A
	private void Update()
	{
		this.Animate();
		this.CaptureClickInput();
		// Exact equality works because the count rises by one per click and is reset here.
		if (this.currentQuestion == this.nextQuestion)
		{
			this.nextEvent = 1;
			this.nextQuestion = UnityEngine.Random.Range(this.minSpeechBetweenQuestions, this.maxSpeechBetweenQuestions);
			this.currentQuestion = 0;
		}
	}

	// Token: 0x0600002A RID: 42 RVA: 0x000026D8 File Offset: 0x000008D8
	private void CaptureClickInput()
	{
		if (Input.GetMouseButtonDown(0))
		{
			// Counts every click, even one that misses the boxes.
			this.currentQuestion++;
			Vector3 mousePosition = Input.mousePosition;
			// Uses a zero-length raycast at the cursor's world point to find the collider under
			// it.
			Vector3 position = Camera.main.ScreenToWorldPoint(mousePosition);
			RaycastHit2D raycastHit2D = Physics2D.Raycast(position, Vector2.zero);
			if (raycastHit2D.collider != null)
			{
				Modifier modifier = raycastHit2D.collider.gameObject.GetComponent<Modifier>();
				if (modifier != null)
				{
					// Answering hides the question box and lowers the journalist.
					if (this.questionBox.activeSelf)
					{
						this.questionBox.SetActive(false);
						this.periodista.shouldRise = false;
					}
					// The effect is applied before the next content is requested, so it still uses
					// the current box values.
					modifier.calculoRangoEfecto();
					if (this.nextEvent == 0)
					{
						this.gameMaster.isUpdateSpeech = true;
					}
					else if (this.nextEvent == 1)
					{
						this.gameMaster.isUpdateQuestion = true;
						this.periodista.shouldRise = true;
					}
					// After a question is queued, the next click goes back to speeches until the
					// counter fires again.
					this.nextEvent = 0;
				}
			}
		}
	}

	// Token: 0x0600002B RID: 43 RVA: 0x00002798 File Offset: 0x00000998
	private void Animate()
	{
		// Animator parameters are only set when the state changes, not on every frame.
		if (this.lastGameState != this.ps.gameState)
		{
			this.lastGameState = this.ps.gameState;
			if (this.ps.gameState == publicState.GameState.feliz)
			{
				this.animator.SetBool("isConfident", true);
				this.animator.SetBool("isNervous", false);
			}
			if (this.ps.gameState == publicState.GameState.enojado)
			{
				this.animator.SetBool("isConfident", false);
				this.animator.SetBool("isNervous", true);
			}
			if (this.ps.gameState == publicState.GameState.neutro)
			{
				this.animator.SetBool("isConfident", false);
				this.animator.SetBool("isNervous", false);
			}
		}
	}

	// Token: 0x0400002B RID: 43
	private Animator animator;

	// Token: 0x0400002C RID: 44
	private publicState ps;

	// Token: 0x0400002D RID: 45
	private GM gameMaster;

	// Token: 0x0400002E RID: 46
	private GameObject questionBox;

	// Token: 0x0400002F RID: 47
	private int nextEvent;

	// Token: 0x04000030 RID: 48
	private int nextQuestion;

	// Token: 0x04000031 RID: 49
	private int currentQuestion;

	// Token: 0x04000032 RID: 50
	[SerializeField]
	private int maxSpeechBetweenQuestions = 6;

	// Token: 0x04000033 RID: 51
	[SerializeField]
	private int minSpeechBetweenQuestions = 3;

	// Token: 0x04000034 RID: 52
	private Periodista periodista;

	// Token: 0x04000035 RID: 53
	private publicState.GameState lastGameState;
}
