/*
 * Tests the game's scripts by building objects in code, sending engine messages by name, and
 * checking fields, saved prefs and whether objects still count as alive. Time, PlayerPrefs,
 * Camera.main and MadLevel are static and shared by all tests. So a test sets the time values it
 * depends on, or compares saved coins with a count read beforehand.
 */
using MadLevelManager;
using UnityEngine;
using Xunit;

public class GameTests {

	static GameObject Make (string name, GameObject parent = null) {
		GameObject obj = new GameObject (name);
		obj.transform.parent = parent?.transform;
		return obj;
	}

	static T Add<T> (string name, GameObject parent = null) where T : Component, new() => Make (name, parent).AddComponent<T> ();

	/// <summary>
	/// SendMessage goes to the whole object, so every script on that object receives the message,
	/// not just the one passed.
	/// </summary>
	static void Send (string message, params Component[] scripts) {
		foreach (Component script in scripts)
			script.gameObject.SendMessage (message);
	}

	static GameObject Spawn (GameObject prefab) => GameObjectUtil.Instantiate (prefab, new Vector3 (), new Quaternion ());

	static Collider Player () {
		GameObject player = Make ("Player");
		player.tag = "Player";
		player.AddComponent<PlayerController> ();
		player.AddComponent<PlayerHealth> ().health = 1;
		return player.AddComponent<Collider> ();
	}

	[Fact]
	public void CoinPickupSavesACoin () {
		Collider player = Player ();
		GameObject coin = Add<CollectCoin> ("Coin").gameObject;
		int saved = PlayerPrefs.GetInt ("Coin");
		// A collider on an object not tagged Player must leave the coin alive.
		coin.SendMessage ("OnTriggerEnter", Add<Collider> ("Rock"));
		Assert.True ((bool)coin);
		coin.SendMessage ("OnTriggerEnter", player);
		Assert.Equal (saved + 1, PlayerPrefs.GetInt ("Coin"));
		Assert.Equal (1, player.GetComponent<PlayerController> ().coins);
		Assert.False ((bool)coin);
	}

	[Fact]
	public void HeartPickupRestoresHealthAndSavesNoCoin () {
		Collider player = Player ();
		GameObject heart = Add<CollectHeart> ("Heart").gameObject;
		int saved = PlayerPrefs.GetInt ("Coin");
		heart.SendMessage ("OnTriggerEnter", player);
		Assert.Equal (100, player.GetComponent<PlayerHealth> ().health);
		// The heart is expected to count as a pickup, taking a new player's coins from 0 to 1,
		// while the saved coin total stays as it was read.
		Assert.Equal (1, player.GetComponent<PlayerController> ().coins);
		Assert.Equal (saved, PlayerPrefs.GetInt ("Coin"));
		Assert.False ((bool)heart);
	}

	[Fact]
	public void PoolHandsOutAShutDownCopyAgain () {
		GameObject prefab = Add<RecycleGameObject> ("Plane").gameObject;
		prefab.transform.localScale = new Vector3 (2f, 2f, 2f);
		GameObject first = Spawn (prefab), second = Spawn (prefab);
		Transform pool = first.transform.parent;
		Assert.NotSame (first, second);
		Assert.Same (pool, second.transform.parent);
		Assert.Equal ("PlaneObjectPool", pool.gameObject.name);
		Assert.True (pool.CompareTag ("Pool"));
		// The copy is moved and shrunk before shutdown, so reuse must put it back at the spawn
		// point with the prefab's scale of 2.
		first.transform.localPosition = first.transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObjectUtil.Destroy (first);
		Assert.Same (first, Spawn (prefab));
		Assert.True (first.activeSelf);
		Assert.Equal (new Vector3 (), first.transform.position);
		Assert.Equal (prefab.transform.localScale, first.transform.localScale);
		GameObjectUtil.InitPools ();
		Assert.NotSame (pool, Spawn (prefab).transform.parent);

		// A prefab without RecycleGameObject is expected to be copied outside any pool and really
		// destroyed, not just deactivated.
		GameObject copy = Spawn (Make ("Rock"));
		Assert.Null (copy.transform.parent);
		GameObjectUtil.Destroy (copy);
		Assert.False ((bool)copy);
	}

	[Fact]
	public void DestroyByTimeRemovesAfterLifeTime () {
		// Started at 0 with lifeTime 2, the shot is alive at 1.9 and gone at 2, because an object
		// counts as alive only while Time.time is below its destroy time.
		Time.time = 0f;
		DestroyByTime shot = Add<DestroyByTime> ("Shot");
		shot.lifeTime = 2f;
		Send ("Start", shot);
		Time.time = 1.9f;
		Assert.True ((bool)shot);
		Time.time = 2f;
		Assert.False ((bool)shot);
	}

	[Fact]
	public void OffScreenRemovalTakesTheRightObject () {
		GameObject helicopter = Make ("Helicopter"), pool = Make ("Pool"), enemy = Make ("Enemy", pool), cloud = Make ("Cloud"), gun = Make ("Gun");
		pool.tag = "Pool";
		gun.transform.position = new Vector3 (3f, 3f, 0f);
		Component[] scripts = { Add<DestroyPlane> ("Plane"), Add<DestroyCoins> ("Coin"), Add<DestroyHelicopter> ("Rotor", Make ("Body", helicopter)),
			Add<DestroyOffscreen> ("Wing", enemy), Add<DestroyOffscreen> ("Puff", Make ("Part", cloud)), Add<DestroyBolt> ("Bolt", gun) };
		// The bolt starts one unit from the gun, at x 4; after the message it is expected back at
		// the gun's position.
		scripts[5].transform.localPosition = new Vector3 (1f, 0f, 0f);
		Send ("OnBecameInvisible", scripts);
		// Expected removals: the plane and the coin themselves, the whole helicopter, the enemy
		// but not its Pool-tagged parent, the cloud two levels up, and the gun.
		Assert.All (new Object[] { scripts[0], scripts[1], helicopter, enemy, cloud, gun }, obj => Assert.False ((bool)obj));
		Assert.True ((bool)pool);
		Assert.Equal (gun.transform.position, scripts[5].transform.position);

		Camera.main = Add<Camera> ("Camera");
		gun = Make ("Gun");
		Component coin = Add<DestroyCoins> ("Coin"), bolt = Add<DestroyBolt> ("Bolt", gun);
		Send ("Update", coin, bolt);
		Assert.True (coin && gun);
		// With the camera at the origin, y -6 maps to screen y (-6 + 5) × 10 = -10, which is below
		// the bottom edge at 0; y 0 maps to 50, on screen.
		coin.transform.position = gun.transform.position = new Vector3 (0f, -6f, 0f);
		Send ("Update", coin, bolt);
		Assert.False (coin || gun);
	}

	[Fact]
	public void BackgroundsScroll () {
		Time.deltaTime = 1f;
		MeshRenderer sky = Add<MeshRenderer> ("Sky"), hills = Add<MeshRenderer> ("Hills");
		sky.gameObject.AddComponent<ScrollUV> ();
		hills.gameObject.AddComponent<FollowUV> ();
		hills.transform.position = new Vector3 (10f, 0f, 0f);
		hills.transform.localScale = new Vector3 (5f, 1f, 1f);
		// With deltaTime 1, the sky is expected at offset 0.1, and the hills, at x 10 with x scale
		// 5, at offset 1.
		Send ("Update", sky, hills);
		Assert.Equal (0.1f, sky.material.mainTextureOffset.x);
		Assert.Equal (1f, hills.material.mainTextureOffset.x);
	}

	[Fact]
	public void SpaceshipFliesUp () {
		Time.deltaTime = 0.5f;
		SimplySpaceship ship = Add<SimplySpaceship> ("Ship");
		Send ("Update", ship);
		Assert.Equal (new Vector3 (0f, 5f, 0f), ship.transform.position);
	}

	[Fact]
	public void BackAsksForTheHomeMenu () {
		Add<LevelsController> ("Menu").Back ();
		Assert.Equal ("Home Menu", MadLevel.requestedLevel);
	}
}
