// The engine's part: builds the level, walks the player through it.
using UnityEngine;

// Visits hint 0, the bonus, hint 1 and the exit in that order, so each hint is reached while it is
// the active one.
var level = new Level();
foreach (var stop in new[] { level.Hints[0], level.Bonus, level.Hints[1], level.Exit })
	level.Walk(stop);

public class Level {
	public GameObject Player, Bonus, Exit, Arrow;
	public GameObject[] Hints;
	protected NewGuidingArrow arrow;
	protected TextMesh label;

	public Level() {
		// Empties the scene and pending invokes so objects from an earlier level get no more
		// frames; the static Constants values are not reset here.
		Engine.Clear();
		Player = Place(0, 0, 0);
		Player.AddComponent<Animator>();
		Player.AddComponent<PlayerMovement>();
		Player.AddComponent<AudioSource>();
		var pickup = Player.AddComponent<BonusPickup>();
		pickup.CollectSound = new();
		label = pickup.CashText = Place(-43.9f, 5616, 9.82f).AddComponent<TextMesh>();
		label.gameObject.SetActive(false);
		(Bonus = Place(10, 0, 10)).AddComponent<Bonus>().value = 50;
		var hints = new GameObject().AddComponent<HintsSerialActivation>();
		hints.Hints = Hints = new[] { Place(0, 0, 10), Place(10, 2, 20) };
		foreach (var hint in Hints)
			hint.AddComponent<HintDesc>().HintsPos = hints;
		(Exit = Place(-10, 0, 20)).tag = Constants.TANK3D_TAG_ESCAPE_CHECKPOINT;
		arrow = (Arrow = new()).AddComponent<NewGuidingArrow>();
		arrow.arrowSprite = Arrow.AddComponent<MeshRenderer>();
		arrow.agent = Player.AddComponent<NavMeshAgent>();
		arrow.HintsPos = hints;
	}

	static GameObject Place(float x, float y, float z) {
		var thing = new GameObject();
		// Every placed object carries a collider, so Walk can pass one with each trigger message.
		thing.AddComponent<Collider>().transform.position = new(x, y, z);
		return thing;
	}

	public void Walk(GameObject stop) {
		Vector3 to = stop.transform.position, at;
		arrow.agent.destination = to;
		for (float left; (left = Vector3.Distance(at = Player.transform.position, to)) > 0;) {
			// Moves at most 0.5 units per frame: from the origin to the bonus, 14.14 units away,
			// step is about 0.035; within 0.5 units step is 1 and the player jumps onto the stop,
			// which ends the loop.
			float step = Math.Min(1, 0.5f / left);
			Arrow.transform.position = Player.transform.position = at = new(at.x + (to.x - at.x) * step, at.y + (to.y - at.y) * step, at.z + (to.z - at.z) * step);
			Engine.Frame(0.02f);
			Console.WriteLine($"{at.x:0.0},{at.y:0.0},{at.z:0.0} yaw {Arrow.transform.eulerAngles.y:0} red {arrow.ArrowColor.r:0.00} exit {Exit.activeSelf} {(label.gameObject.activeSelf ? label.text : "")} silver {Constants.Silver}");
		}
		// Arrival is sent both ways, the stop's components first with the player's collider, then
		// the player's with the stop's.
		stop.SendMessage("OnTriggerEnter", Player.GetComponent<Collider>());
		Player.SendMessage("OnTriggerEnter", stop.GetComponent<Collider>());
	}
}
