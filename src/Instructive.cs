using UnityEngine;
using UnityEngine.SceneManagement;

// Token: 0x0200000C RID: 12
public class Instructive : MonoBehaviour
{
	// Token: 0x06000068 RID: 104 RVA: 0x0000007A File Offset: 0x0000027A
	private void Start()
	{
	}

	// Token: 0x06000069 RID: 105 RVA: 0x00003E7C File Offset: 0x0000207C
	private void Update()
	{
		// The scene load only takes effect at the end of the frame, so a click is not handled
		// once it is asked for.
		if (this.currentIndex >= this.inst.Length)
		{
			SceneManager.LoadScene("MainScene");
		}
		else if (Input.GetMouseButtonDown(0))
		{
			// Hides child Instructions{n-1} and shows Instructions{n}; there must be a child and a
			// sprite for every index up to inst.Length.
			this.currentIndex++;
			GameObject.Find("TextBox").transform.Find("Instructions" + (this.currentIndex - 1)).gameObject.SetActive(false);
			GameObject.Find("TextBox").transform.Find("Instructions" + this.currentIndex).gameObject.SetActive(true);
			this.renderer.sprite = this.sprites[this.currentIndex];
		}
	}

	// Token: 0x0400004C RID: 76
	[SerializeField]
	private Sprite[] sprites;

	// Token: 0x0400004D RID: 77
	[SerializeField]
	private string[] inst;

	// Token: 0x0400004E RID: 78
	[SerializeField]
	private SpriteRenderer renderer;

	// Token: 0x0400004F RID: 79
	private int currentIndex;

	// Token: 0x04000050 RID: 80
	private SpriteRenderer sr;

	// Token: 0x04000051 RID: 81
	[SerializeField]
	private TextMesh t;
}
