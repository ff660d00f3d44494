// Plays the engine's part for each job of the scripts and prints what it did. The tests run the same jobs.
using System;
using System.Linq;
using Com.Debris.CoreSolution;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Jobs
{
	/// <summary>
	/// New GameObjects register themselves in Engine.objects, and the stub runs Awake inside
	/// AddComponent; Start and Update wait for Engine.Frame.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
	static AudioClip[] Clips(params string[] names) => names.Select(n => new AudioClip { name = n }).ToArray();

	static void Main()
	{
		// Main runs every job on one engine without Engine.Reset, so objects, PlayerPrefs and
		// statics from earlier jobs remain; each test resets the engine first.
		foreach (var job in new Func<string>[] { Scores, Ads, SongShop, Hammer, RedBalls, Particles, Rotator })
			Console.WriteLine($"{job.Method.Name}: {job()}");
	}

	public static string Scores()
	{
		GameInfo.Score = 40;
		// Lowering the score checks that BestScore keeps 40; the test expects score 25, best 40.
		GameInfo.Score = 25;
		GameInfo.Stars = 50;
		return $"score {GameInfo.Score}, best {GameInfo.BestScore}, stars {GameInfo.Stars}";
	}

	public static string Ads()
	{
		var rewards = 0;
		// Set before AdManager is created; the test expects AppLovin on iOS and Unity ads on the
		// other platforms.
		Application.platform = RuntimePlatform.IPhonePlayer;
		var ads = Add<AdManager>("AdManager");
		// The test expects Instance to stay the first AdManager and nothing named AdManager2 to be
		// found after the frame.
		Add<AdManager>("AdManager2");
		Engine.Frame(1);
		// Zeroes what it reports (one chained assignment), marks Unity as none, then runs count
		// game overs; AdManager's own counter is untouched, so the 5 and the 1 below add up to
		// six.
		string GameOvers(int count, bool withReward)
		{
			AppLovin.shown = rewards = 0;
			UnityAds.instance.lastShown = "none";
			for (var i = 0; i < count; i++)
				ads.ShowAppLovinInterstiall(withReward ? () => rewards++ : null);
			return $"AppLovin {AppLovin.shown}, Unity {UnityAds.instance.lastShown}, rewards {rewards}";
		}
		var text = $"instance {AdManager.Instance.name}, second gone {GameObject.Find("AdManager2") == null}, listener {AppLovin.listener}";
		PlayerPrefs.SetInt("RemovedAds", 1);
		text += $"\nRemovedAds, 6 game overs: {GameOvers(6, true)}";
		PlayerPrefs.SetInt("RemovedAds", 0);
		// Interpolation runs left to right, so preloaded is read after the sixth game over; the
		// stub's ShowInterstitial clears it and only PreloadInterstitial sets it.
		text += $"\n5: {GameOvers(5, true)}\n6th, iOS: {GameOvers(1, true)}, preloaded {AppLovin.bPreloaded}";
		Application.platform = RuntimePlatform.Android;
		text += $"\n6, Android: {GameOvers(6, true)}";
		Application.platform = RuntimePlatform.WindowsPlayer;
		AppLovin.bPreloaded = false;
		text += $"\n6, none loaded: {GameOvers(6, true)}";
		AppLovin.bPreloaded = false;
		return text + $"; no reward: {GameOvers(6, false)}";
	}

	static Button Button(string label)
	{
		var button = Add<Button>("Button");
		var text = Add<Text>("Label");
		text.text = label;
		text.transform.parent = button.transform;
		return button;
	}

	static string Shows(MusicItem item) => string.Join(" ", new[] { item.SelectButton, item.UnlockButton, item.PurchaseButton }
		.Where(b => b.gameObject.activeSelf).Select(b => b.transform.GetChild(0).GetComponent<Text>().text));

	/// <summary>
	/// The test expects a locked song 1 to show 30 and Purchase, so the item fills in the empty
	/// labels itself.
	/// </summary>
	static MusicItem Song(int id)
	{
		var item = Add<MusicItem>("Song" + id);
		item.musicID = id;
		item.StarsToUnlock = 30 * id;
		item.SelectButton = Button("");
		item.UnlockButton = Button("");
		item.PurchaseButton = Button("Purchase");
		return item;
	}

	public static string SongShop()
	{
		var music = Add<AudioSource>("BackgroundMusic");
		// Songs is set after Awake but before the first frame, whose Start plays the saved song,
		// Song0 when none is saved.
		music.gameObject.AddComponent<BackgroundMusic>().Songs = Clips("Song0", "Song1", "Song2");
		var song = Song(1);
		var dearSong = Song(2);
		GameInfo.Stars = 50;
		Engine.Frame(1);
		var text = $"playing {music.clip.name}; locked: {Shows(song)}";
		song.OnClickUnlock();
		text += $"\nunlocked: {Shows(song)}, {GameInfo.Stars} stars left";
		dearSong.OnClickUnlock();
		text += $"\ntoo few stars, unpaid: {Shows(dearSong)}";
		song.OnClickChoose();
		text += $"\nchosen: {Shows(song)}, saved {PlayerPrefs.GetInt("Selectedsong")}, playing {music.clip.name}";
		song.OnClickChoose();
		// The test expects 2 plays, Song0 and Song1, so choosing the selected song again doesn't
		// replay it.
		text += $"\nchosen again: {music.played.Count} played";
		dearSong.OnClickPreview();
		return text + $"\npreview: playing {music.clip.name}";
	}

	static Collider2D PlayerPart(string name, PlayerController player)
	{
		var part = Add<Collider2D>(name);
		part.gameObject.tag = "Player";
		part.transform.parent = player.transform;
		return part;
	}

	public static string Hammer()
	{
		var sounds = Add<AudioSource>("SoundManager");
		sounds.gameObject.AddComponent<SoundManager>().Clips = Clips("HammerSound", "HitSound", "TriangleDie");
		var hammer = Add<HammerCS>("Hammer").gameObject;
		var player = Add<PlayerController>("Player");
		var body = player.gameObject.AddComponent<Rigidbody2D>();
		var solid = PlayerPart("Solid", player);
		solid.gameObject.AddComponent<Rigidbody2D>();
		// SendMessage invokes the hammer's OnTriggerEnter2D by reflection; a part with its own
		// Rigidbody2D is expected to cause no stun and no sound.
		hammer.SendMessage("OnTriggerEnter2D", solid);
		var text = $"own Rigidbody2D: stunned {player.bStunned}, {sounds.played.Count} sounds";
		var collider = PlayerPart("Collider", player);
		hammer.SendMessage("OnTriggerEnter2D", collider);
		text += $"\nhit: stunned {player.bStunned}, pushed {body.force.y}, {sounds.played.Last()}";
		// One second equals StunTime: stunLeft 1 − 1 = 0 ≤ 0 ends the stun.
		Engine.Frame(1);
		text += $"\n1 s on: stunned {player.bStunned}";
		// Hits 2 to 1001; the stub sums forces, and the expected -100000 is 1000 pushes of -100
		// over 1001 hits, ending with HitSound.
		for (var hit = 2; hit <= 1001; hit++)
			hammer.SendMessage("OnTriggerEnter2D", collider);
		text += $"\nLife spent: pushed {body.force.y}, {sounds.played.Last()}";
		var prefab = Add<Collider2D>("Triangle").gameObject;
		prefab.AddComponent<TriangleCS>();
		// Clones are named Triangle(Clone), so the count at the end leaves out the prefab itself.
		var triangle = Object.Instantiate(prefab, default, default);
		var other = Object.Instantiate(prefab, default, default);
		hammer.SendMessage("OnTriggerEnter2D", triangle.GetComponent<Collider2D>());
		hammer.SendMessage("OnCollisionEnter2D", new Collision2D(other));
		return text + $"\ntriangles left {Engine.objects.Count(o => o.name == triangle.name)}, {string.Join(" ", sounds.played.TakeLast(2))}";
	}

	public static string RedBalls()
	{
		var spawnPoint = new GameObject("SpawnPoint").transform;
		spawnPoint.position = new(1, 2, 0);
		spawnPoint.rotation = new(new(0, 0, 45));
		spawnPoint.localScale = new(2, 2, 2);
		var spawner = Add<RedballSpawn>("RedballSpawn");
		spawner.particlePref = new GameObject("Redball");
		spawner.Spawnpos = spawnPoint;
		var text = "";
		for (var second = 1; second <= 10; second++)
		{
			Engine.Frame(1);
			// The test expects 0, 1 and 2 balls, one every five seconds.
			if (second is 4 or 5 or 10)
				text += $"{Engine.objects.Count(o => o.name == "Redball(Clone)")} after {second} s, ";
		}
		var ball = Engine.objects.Last().transform;
		return text + $"at the spawn point {(ball.position, ball.rotation, ball.localScale) == (spawnPoint.position, spawnPoint.rotation, spawnPoint.localScale)}";
	}

	public static string Particles()
	{
		var holder = Add<ParticleAll>("Particles").transform;
		new GameObject("Spark").transform.parent = holder;
		Engine.Frame(1);
		var text = $"with a child: there {Engine.objects.Contains(holder.gameObject)}";
		// The stub removes the child at once; the test expects the childless holder gone after the
		// next frame.
		Object.Destroy(holder.GetChild(0).gameObject);
		Engine.Frame(1);
		return text + $"; without: there {Engine.objects.Contains(holder.gameObject)}";
	}

	public static string Rotator()
	{
		var clockwise = Add<RotateCS>("Rotator");
		var counter = Add<RotateCS>("CounterRotator");
		clockwise.RotateSpeed = counter.RotateSpeed = 90;
		counter.bClockwise = false;
		// 90 degrees a second for half a second is 45; the test expects -45 clockwise and 45 the
		// other way.
		Engine.Frame(0.5f);
		return $"{clockwise.transform.rotation.eulerAngles.z} degrees, other way {counter.transform.rotation.eulerAngles.z}";
	}
}
