using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Token: 0x0200000A RID: 10
public class FeedRSS : MonoBehaviour
{
	// Token: 0x17000004 RID: 4
	// (get) Token: 0x06000038 RID: 56 RVA: 0x00002B98 File Offset: 0x00000D98
	// (set) Token: 0x06000039 RID: 57 RVA: 0x00002BA0 File Offset: 0x00000DA0
	public Feeds feeds { get; set; }

	// Token: 0x17000005 RID: 5
	// (get) Token: 0x0600003A RID: 58 RVA: 0x00002BA9 File Offset: 0x00000DA9
	// (set) Token: 0x0600003B RID: 59 RVA: 0x00002BB1 File Offset: 0x00000DB1
	public Usernames usernames { get; set; }

	// Token: 0x17000006 RID: 6
	// (get) Token: 0x0600003C RID: 60 RVA: 0x00002BBA File Offset: 0x00000DBA
	// (set) Token: 0x0600003D RID: 61 RVA: 0x00002BC2 File Offset: 0x00000DC2
	public Avatars avatars { get; set; }

	// Token: 0x0600003E RID: 62 RVA: 0x00002BD0 File Offset: 0x00000DD0
	private void Start()
	{
		// A file that fails to load leaves its property null, and later random picks will then
		// throw.
		this.feeds = (Feeds)this.LoadJson(this.feedsFileName, "Feeds");
		this.usernames = (Usernames)this.LoadJson(this.usernamesFileName, "Usernames");
		this.avatars = (Avatars)this.LoadJson(this.avatarsFileName, "Avatars");
	}

	// Token: 0x0600003F RID: 63 RVA: 0x0000007A File Offset: 0x0000027A
	private void Update()
	{
	}

	// Token: 0x06000040 RID: 64 RVA: 0x00002C30 File Offset: 0x00000E30
	private object LoadJson(string fileName, string obj)
	{
		try
		{
			// Files are read from StreamingAssets at runtime, so they can be edited without
			// rebuilding.
			string path = Path.Combine(Application.streamingAssetsPath, fileName);
			string json = File.ReadAllText(path);
			if (obj != null)
			{
				// The obj tag selects the target type; an unknown tag returns null.
				if (obj == "Feeds")
				{
					return JsonUtility.FromJson<Feeds>(json);
				}
				if (obj == "Usernames")
				{
					return JsonUtility.FromJson<Usernames>(json);
				}
				if (obj == "Avatars")
				{
					return JsonUtility.FromJson<Avatars>(json);
				}
			}
		}
		catch (Exception)
		{
			Debug.Log("Error en archivo: " + fileName);
		}
		return null;
	}

	// Token: 0x06000041 RID: 65 RVA: 0x00002CCC File Offset: 0x00000ECC
	public string[] GetRandomFeed()
	{
		// Order matters: FeedController reads index 0 as avatar, 1 as username and 2 as message.
		return new string[]
		{
			this.GetRandomAvatar(),
			this.GetRandomUsername(),
			this.GetRandomMessage()
		};
	}

	// Token: 0x06000042 RID: 66 RVA: 0x00002D00 File Offset: 0x00000F00
	private string GetRandomMessage()
	{
		// Mood is sampled once per call, so every retry in the loop uses the same state.
		publicState state = GameObject.Find("GM").transform.gameObject.GetComponent<publicState>();
		publicState.GameState gameState = state.gameState;
		string[] pool = new string[0];
		string text = string.Empty;
		bool repeated;
		do
		{
			bool picked = false;
			int roll = 50;
			System.Random random = new System.Random();
			if (gameState == publicState.GameState.feliz)
			{
				// In the good state the roll falls in [rango, 100) and only 95–99 picks a Good
				// line, e.g. rango 80 gives a 5 in 20 chance; everything else falls back to
				// Filler.
				roll = random.Next(state.rango, 100);
				picked = roll >= 95;
				if (picked)
				{
					pool = this.feeds.Good;
				}
			}
			else if (gameState == publicState.GameState.enojado)
			{
				// In the angry state the roll falls in [0, rango) and only 0–5 picks a Bad line,
				// so a lower rango makes Bad lines more likely. rango must be positive, or Next
				// throws.
				roll = random.Next(0, state.rango);
				picked = roll <= 5;
				if (picked)
				{
					pool = this.feeds.Bad;
				}
			}
			// Neutral, or a roll that misses, always draws from Filler.
			if (gameState == publicState.GameState.neutro || !picked)
			{
				pool = this.feeds.Filler;
			}
			int index = UnityEngine.Random.Range(0, pool.Length);
			text = pool[index];
			// Rejects any of the last six messages, so each chosen pool needs more than six
			// distinct lines or the loop never ends.
			repeated = (text == this.message[5] || text == this.message[4] || text == this.message[3] || text == this.message[2] || text == this.message[1] || text == this.message[0]);
		}
		while (repeated);
		// Shifts the history window one place, keeping the newest message in slot 5.
		this.message[0] = this.message[1];
		this.message[1] = this.message[2];
		this.message[2] = this.message[3];
		this.message[3] = this.message[4];
		this.message[4] = this.message[5];
		this.message[5] = text;
		return this.message[5];
	}

	// Token: 0x06000043 RID: 67 RVA: 0x00002ED4 File Offset: 0x000010D4
	private string GetRandomUsername()
	{
		string text = string.Empty;
		bool repeated;
		do
		{
			int firstIndex = UnityEngine.Random.Range(0, this.usernames.Firstname.Length);
			int surnameIndex = UnityEngine.Random.Range(0, this.usernames.Surname.Length);
			int suffixIndex = UnityEngine.Random.Range(0, this.usernames.Sufix.Length);
			text = this.usernames.Firstname[firstIndex] + this.usernames.Surname[surnameIndex] + this.usernames.Sufix[suffixIndex];
			// Compares against the last two names by their first three characters, so the name
			// pools must allow enough distinct prefixes.
			repeated = (this.ItsTooEqual(text, this.username[1]) || this.ItsTooEqual(text, this.username[0]));
		}
		while (repeated);
		this.username[0] = this.username[1];
		this.username[1] = text;
		return "@" + this.username[1];
	}

	// Token: 0x06000044 RID: 68 RVA: 0x00002FE4 File Offset: 0x000011E4
	private bool ItsTooEqual(string actual, string last)
	{
		// Empty history slots never match. Both names need at least three characters, or Substring
		// throws.
		return last.Length > 0 && actual.Substring(0, 3).Equals(last.Substring(0, 3));
	}

	// Token: 0x06000045 RID: 69 RVA: 0x0000300C File Offset: 0x0000120C
	private string GetRandomAvatar()
	{
		string text = string.Empty;
		bool repeated;
		do
		{
			int index = UnityEngine.Random.Range(0, this.avatars.List.Length);
			text = this.avatars.List[index];
			// As with messages, the avatar list needs more than six distinct entries or this loop
			// never ends.
			repeated = (text == this.avatar[5] || text == this.avatar[4] || text == this.avatar[3] || text == this.avatar[2] || text == this.avatar[1] || text == this.avatar[0]);
		}
		while (repeated);
		this.avatar[0] = this.avatar[1];
		this.avatar[1] = this.avatar[2];
		this.avatar[2] = this.avatar[3];
		this.avatar[3] = this.avatar[4];
		this.avatar[4] = this.avatar[5];
		this.avatar[5] = text;
		return this.avatar[5];
	}

	// Token: 0x04000036 RID: 54
	private readonly string feedsFileName = "Feeds.json";

	// Token: 0x04000037 RID: 55
	private readonly string usernamesFileName = "Usernames.json";

	// Token: 0x04000038 RID: 56
	private readonly string avatarsFileName = "Avatars.json";

	// Token: 0x04000039 RID: 57
	private List<string> message = new List<string>
	{
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty
	};

	// Token: 0x0400003A RID: 58
	private List<string> username = new List<string>
	{
		string.Empty,
		string.Empty
	};

	// Token: 0x0400003B RID: 59
	private List<string> avatar = new List<string>
	{
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty
	};

	// Token: 0x0400003C RID: 60
	public float Time;
}
