/*
 * Runs the game's scripts outside the engine in four scenes and prints what they leave behind: a
 * player touching a coin and then a heart, a plane sent off screen and then requested again from
 * its prefab, a spaceship updated for four frames, and a menu going back.
 */
#:project src/Game.csproj
// Plays the engine's part: a small scene, sent the messages that Unity would send.
using UnityEngine;
using MadLevelManager;

GameObject player = new GameObject ("Player") { tag = "Player" };
PlayerController controller = player.AddComponent<PlayerController> ();
PlayerHealth health = player.AddComponent<PlayerHealth> ();
// Health below the default 100 lets the heart pickup show up as a change in the printed health.
health.health = 40;
Collider collider = player.AddComponent<Collider> ();
new GameObject ("Coin").AddComponent<CollectCoin> ().gameObject.SendMessage ("OnTriggerEnter", collider);
new GameObject ("Heart").AddComponent<CollectHeart> ().gameObject.SendMessage ("OnTriggerEnter", collider);
Console.WriteLine ($"Saved coins: {PlayerPrefs.GetInt ("Coin")}, pickups: {controller.coins}, health: {health.health}");

GameObject prefab = new GameObject ("Plane");
prefab.AddComponent<RecycleGameObject> ();
prefab.AddComponent<DestroyPlane> ();
GameObject plane = GameObjectUtil.Instantiate (prefab, new Vector3 (), new Quaternion ());
plane.SendMessage ("OnBecameInvisible");
Console.Write ($"Plane off screen, active: {plane.activeSelf}; ");
GameObject next = GameObjectUtil.Instantiate (prefab, new Vector3 (), new Quaternion ());
Console.WriteLine ($"the same plane handed out again: {next == plane}, active: {next.activeSelf}");

GameObject ship = new GameObject ("Spaceship");
ship.AddComponent<SimplySpaceship> ();
// Four updates of 0.25 s add up to the one second that the printed label names.
Time.deltaTime = 0.25f;
for (int frame = 0; frame < 4; frame++)
	ship.SendMessage ("Update");
Console.WriteLine ($"Spaceship height after 1 s: {ship.transform.position.y}");

new GameObject ("Menu").AddComponent<LevelsController> ().Back ();
Console.WriteLine ($"Level asked for: {MadLevel.requestedLevel}");
