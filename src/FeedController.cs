using System;
using UnityEngine;

// Token: 0x02000008 RID: 8
public class FeedController : MonoBehaviour
{
	// Token: 0x06000031 RID: 49 RVA: 0x00002A48 File Offset: 0x00000C48
	private void Start()
	{
		this.feed = GameObject.Find("GM").gameObject.GetComponent<FeedRSS>();
		this.feedRss = base.gameObject.GetComponent<TextMesh>();
	}

	// Token: 0x06000032 RID: 50 RVA: 0x00002A78 File Offset: 0x00000C78
	private void Update()
	{
		// A new feed item spawns only after the previous one leaves this trigger, so exactly one
		// item is in flight at a time.
		if (this.oneTime)
		{
			this.completeFeed = this.feed.GetRandomFeed();
			// GetRandomFeed returns its values in the order avatar, username, message.
			string avatar = this.completeFeed[0];
			string username = this.completeFeed[1];
			string tweet = this.completeFeed[2];
			// Text is assigned after Instantiate; FeedMover waits in Update until all three fields
			// are set.
			FeedMover feedMover = UnityEngine.Object.Instantiate<FeedMover>(this.prefab);
			feedMover.avatar = avatar;
			feedMover.userName = username;
			feedMover.tweet = tweet;
			this.oneTime = false;
		}
	}

	// Token: 0x06000033 RID: 51 RVA: 0x00002AD5 File Offset: 0x00000CD5
	private void OnTriggerExit2D(Collider2D collision)
	{
		// Any collider leaving this trigger re-arms spawning.
		this.oneTime = true;
	}

	// Token: 0x0400002E RID: 46
	private FeedRSS feed;

	// Token: 0x0400002F RID: 47
	private char[] test;

	// Token: 0x04000030 RID: 48
	private string[] completeFeed;

	// Token: 0x04000031 RID: 49
	[SerializeField]
	private TextMesh feedRss;

	// Token: 0x04000032 RID: 50
	[SerializeField]
	private FeedMover prefab;

	// Token: 0x04000033 RID: 51
	private readonly float timeBetweenChars = 0.1f;

	// Token: 0x04000034 RID: 52
	private bool oneTime = true;
}
