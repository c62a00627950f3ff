// Plays the engine's part: builds the title scene and a level scene from the game's scripts on the
// stand-in in stubs/UnityEngine, runs their frames, and prints what the engine would show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Last value shown under each label; Show prints a label only when that value changes.
var shown = new Dictionary<string, string>();
var scene = new List<GameObject>();
GameObject Make (string name) {
	scene.Add(new GameObject(name));
	return scene.Last();
}
void Show (string what, string now, string detail = "") {
	// On first use GetValueOrDefault gives null, so the value prints; the detail is printed but
	// never compared.
	if (shown.GetValueOrDefault(what) != now) Console.WriteLine($"{what}: {now}{detail}");
	shown[what] = now;
}
Texture2D Tex (string name) => new Texture2D { name = name };
AudioClip Clip (string name) => new AudioClip { name = name };
void Level () => Show("level asked for", string.Join(", ", Application.levelsAsked));

// The title scene: one OnGUI under a repaint event, then a click on its Start button.
var title = new GameObject("CenaInicial");
var menu = title.AddComponent<CenaInicial>();
(menu.imgFundo, menu.start, menu.about) = (Tex("fundo"), Tex("start"), Tex("about"));
(menu.x_start, menu.y_start, menu.x1_start, menu.y1_start) = (400, 300, 200, 60);
(menu.x_about, menu.y_about, menu.x1_about, menu.y1_about) = (400, 400, 200, 60);
Event.current = new Event { type = EventType.repaint };
title.SendMessage("OnGUI");
Show("title draws", string.Join(" ", Graphics.drawn.Select(d => d.texture.name)));
Input.mousePosition = new Vector3(450, 438, 0);
// Button 0 counts as pressed only for this one Update.
Input.buttonsPressed.Add(0);
title.SendMessage("Update");
Input.buttonsPressed.Clear();
Level();
// The level scene is built only if the click's last ask was level 1; otherwise the program ends
// here.
if (Application.levelsAsked.LastOrDefault() != 1) return;
// Destroy drops the title from GameObject.live so Find no longer returns it.
UnityEngine.Object.Destroy(title);
Application.loadedLevel = 1;

// The level scene.
var ground = Make("Chao");
// Layer 8 matches whatIsGround 1 << 8 = 256, as OverlapCircle tests mask & 1 << layer.
ground.layer = 8;
ground.AddComponent<Collider2D>();
var feet = Make("groundCheck");
var player = Make("Player");
player.AddComponent<Animator>();
player.AddComponent<AudioSource>();
player.AddComponent<Rigidbody2D>();
var mov = player.AddComponent<Mov_Player>();
(mov.groundCheck, mov.whatIsGround, mov.pulo) = (feet.transform, 1 << 8, Clip("pulo"));
player.AddComponent<Colisão>().come = Clip("come");
var item = Make("Item");
item.AddComponent<GUI_Item>();
foreach (string name in new[] { "BarraSanidade", "BarraSombra" }) {
	var bar = Make(name);
	bar.AddComponent<AudioSource>();
	dynamic letters = name == "BarraSanidade" ? bar.AddComponent<GUI_BarraSanidade>() : bar.AddComponent<GUI_BarraSombra>();
	(letters.F, letters.E, letters.A, letters.R, letters.Exclamacao) = (Tex("F"), Tex("E"), Tex("A"), Tex("R"), Tex("!"));
	if (name == "BarraSanidade") letters.grito = Clip("grito");
}
Make("FADEOUT").AddComponent<Fadeout>().Fade = Tex("fade");
var smoke = Make("smokeEffects");
smoke.AddComponent<ParticleSystem>();
smoke.AddComponent<Rigidbody2D>();
var camera = Make("Camera").AddComponent<NoFlip>();
(camera.target, camera.h, camera.w) = (player.transform, 3, 2);
var ghost = Make("Fantasma");
ghost.tag = "Inimigo";
ghost.transform.position = new Vector3(40, 0, 0);
ghost.AddComponent<Animator>();
ghost.AddComponent<AudioSource>();
ghost.AddComponent<Rigidbody2D>();
ghost.AddComponent<Mov_Monstro>().player = player;
ghost.AddComponent<SomFantasma>().Fantasma = Clip("fantasma");

// Skips destroyed objects via Object's bool conversion; objects made by Touch are not in scene and
// get no messages.
void Each (string message) { foreach (var o in scene.Where(o => o)) o.SendMessage(message); }
void Touch (string tag) => player.SendMessage("OnCollisionEnter2D", new Collision2D(new GameObject(tag) { tag = tag }));

Each("Start");
// Ends after 1000 frames or once a level beyond the title's ask is added; Skip(1) passes over that
// first ask.
for (int frame = 0; frame < 1000 && !Application.levelsAsked.Skip(1).Any(); frame++) {
	// Left for frames 0 to 4, right for 5 to 79, still from 80 on.
	Input.axes["Horizontal"] = frame < 5 ? -1 : frame < 80 ? 1 : 0;
	// Clearing pressed makes Space a press in frame 10 only; S is held for frames 90 to 94.
	Input.pressed.Clear();
	if (frame == 10) Input.pressed.Add(KeyCode.Space);
	if (frame == 90) Input.held.Add(KeyCode.S);
	if (frame == 95) Input.held.Clear();
	Each("FixedUpdate");
	// The physics engine: gravity, the floor at y = 0, and the contacts it reports to the player.
	foreach (var body in scene.Where(o => o).Select(o => o.rigidbody2D).Where(b => b && !b.isKinematic)) {
		// Gravity 10000 at deltaTime 0.02 takes 200 from vy per frame: a jump at vy 700 rises 10,
		// 6, then 2 units before falling.
		var v = new Vector2(body.velocity.x, body.velocity.y - 10000 * Time.deltaTime);
		var p = body.transform.position;
		(p.x, p.y) = (p.x + v.x * Time.deltaTime, Math.Max(0, p.y + v.y * Time.deltaTime));
		// Landing zeroes vy so it does not build up while standing.
		if (p.y == 0) v.y = 0;
		(body.velocity, body.transform.position) = (v, p);
	}
	(feet.transform.position, ground.transform.position) = (player.transform.position, new Vector3(player.transform.position.x, 0, 0));
	if (frame == 30) Touch("Comida");
	// The ghost starts at x 40 and counts as contact within 1 unit, until it is destroyed.
	if (ghost && Vector2.Distance(ghost.transform.position, player.transform.position) < 1) player.SendMessage("OnCollisionEnter2D", new Collision2D(ghost));
	// From frame 92, every fourth frame on the floor brings a new Inimigo contact until the fade
	// starts.
	if (frame >= 92 && frame % 4 == 0 && player.transform.position.y == 0 && !GameObject.Find("FADEOUT").GetComponent<Fadeout>().fadingOut) Touch("Inimigo");
	Each("Update");
	foreach (var o in scene.Where(o => o)) {
		Graphics.drawn.Clear();
		o.SendMessage("OnGUI");
		if (Graphics.drawn.Any()) Show($"{o.name} draws", string.Join(" ", Graphics.drawn.Select(d => d.texture.name)));
	}

	var at = player.transform.position;
	// Only facing and pose are compared; velocity, position and camera ride along in the detail.
	Show("player", $"facing {(player.transform.localScale.x > 0 ? "right" : "left")}, {(player.GetComponent<Animator>().GetBool("Escondida") ? "hiding" : at.y > 0 ? "in the air" : "on the floor")}",
		$", velocity {player.rigidbody2D.velocity} at {at}, camera at {camera.transform.position} (frame {frame})");
	foreach (var source in scene.Where(o => o).Select(o => o.GetComponent<AudioSource>()).Where(s => s)) {
		if (source.played.Any()) Show($"{source.gameObject.name} plays", string.Join(" ", source.played.Select(c => c.name)));
		// Cleared after each report so a frame lists only its own sounds; an identical list later
		// is not reprinted.
		source.played.Clear();
	}
	Level();
}
