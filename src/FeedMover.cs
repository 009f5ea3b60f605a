using UnityEngine;

// Token: 0x02000007 RID: 7
public class FeedMover : MonoBehaviour
{
	// Token: 0x06000026 RID: 38 RVA: 0x000024AB File Offset: 0x000006AB
	private void Start()
	{
		// The collider is added at runtime; it starts 13 units wide, offset by half its width so
		// it extends rightward from the pivot.
		this.box = base.gameObject.AddComponent<BoxCollider2D>();
		this.box.offset = new Vector3(6.5f, 0f);
		this.box.size = new Vector2(13f, 1f);
	}

	// Token: 0x06000027 RID: 39 RVA: 0x000024E8 File Offset: 0x000006E8
	private void Update()
	{
		if (this.firstTime && this.avatar != null && this.userName != null && this.tweet != null)
		{
			// Applied once all three strings have arrived, since the spawner sets them after
			// Instantiate.
			base.gameObject.transform.Find("Tweet").GetComponent<TextMesh>().text = this.tweet;
			base.gameObject.transform.Find("UserName").GetComponent<TextMesh>().text = this.userName;
			// The avatar string is a sprite index; it must parse and fall within the sprites
			// array.
			int avatarIndex = int.Parse(this.avatar);
			SpriteRenderer avatarRenderer = base.gameObject.transform.Find("DefaultAvatar").GetComponent<SpriteRenderer>();
			avatarRenderer.sprite = this.sprites[avatarIndex];
			// Width is scaled from the tweet length with integer division, e.g. 50 characters
			// gives 150/7 = 21 units.
			this.box.size = new Vector2(this.tweet.Length * 3 / 7, 1f);
			this.box.offset = new Vector2(this.box.size.x / 2f, 0f);
			this.firstTime = false;
		}
		Vector3 position = base.transform.position;
		// Moves left at moveSpeed units per second, independent of frame rate.
		position.x -= this.moveSpeed * Time.deltaTime;
		base.transform.position = position;
	}

	// Token: 0x04000023 RID: 35
	public string avatar;

	// Token: 0x04000024 RID: 36
	public string userName;

	// Token: 0x04000025 RID: 37
	public string tweet;

	// Token: 0x04000026 RID: 38
	private BoxCollider2D box;

	// Token: 0x04000027 RID: 39
	[SerializeField]
	private Sprite[] sprites;

	// Token: 0x04000028 RID: 40
	[SerializeField]
	private float moveSpeed = 5f;

	// Token: 0x04000029 RID: 41
	private bool firstTime = true;
}
