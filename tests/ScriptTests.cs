using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Calls the scripts as the engine does and reads what it would show.</summary>
public class ScriptTests : IDisposable {
	/// <summary>
	/// Every object built through Make, including those made by Touch and Bars, so Dispose can
	/// destroy them all.
	/// </summary>
	readonly List<GameObject> made = new List<GameObject>();

	/// <summary>
	/// xunit builds a new instance for each test, so this reset runs before every test.
	/// </summary>
	public ScriptTests () {
		Input.held.Clear(); Input.pressed.Clear(); Input.buttonsPressed.Clear();
		Application.levelsAsked.Clear();
		Application.loadedLevel = 0;
		// Repaint by default; ItemSlotAndBoxDrawOnRepaintOnly switches to layout to see nothing
		// drawn.
		Event.current = new Event { type = EventType.repaint };
	}

	public void Dispose () { made.ForEach(UnityEngine.Object.Destroy); }

	/// <summary>
	/// The component types are known only at run time, so the generic AddComponent is closed over
	/// each one by reflection.
	/// </summary>
	GameObject Make (string name, params Type[] components) {
		var o = new GameObject(name) { tag = name };
		foreach (Type type in components)
			typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
		made.Add(o);
		return o;
	}

	/// <summary>
	/// Start is sent only after the script and all three engine components are on the object.
	/// </summary>
	GameObject Player (Type script) {
		var player = Make("Player", script, typeof(Animator), typeof(Rigidbody2D), typeof(AudioSource));
		player.SendMessage("Start");
		return player;
	}

	void Touch (GameObject player, string tag) { player.SendMessage("OnCollisionEnter2D", new Collision2D(Make(tag))); }

	static Texture2D Tex (string name) { return new Texture2D { name = name }; }

	/// <summary>
	/// Clears the shared draw list first so only this object's OnGUI counts; names join with no
	/// separator, e.g. "F" + "E" gives "FE".
	/// </summary>
	static string Drawn (GameObject o) {
		Graphics.drawn.Clear();
		o.SendMessage("OnGUI");
		return string.Concat(Graphics.drawn.Select(d => d.texture.name));
	}

	/// <summary>
	/// Levels asked so far, space-separated, e.g. "1 7".
	/// </summary>
	static string Asked () { return string.Join(" ", Application.levelsAsked); }

	(GameObject sanidade, GameObject sombra) Bars () {
		// Only the sanity bar gets an AudioSource and a Start message; the shadow bar gets
		// neither.
		var sanidade = Make("BarraSanidade", typeof(GUI_BarraSanidade), typeof(AudioSource));
		var sombra = Make("BarraSombra", typeof(GUI_BarraSombra));
		// dynamic lets one tuple set the same-named letter fields on both bar types.
		foreach (dynamic bar in new object[] { sanidade.GetComponent<GUI_BarraSanidade>(), sombra.GetComponent<GUI_BarraSombra>() })
			(bar.F, bar.E, bar.A, bar.R, bar.Exclamacao) = (Tex("F"), Tex("E"), Tex("A"), Tex("R"), Tex("!"));
		sanidade.SendMessage("Start");
		return (sanidade, sombra);
	}

	[Fact]
	public void TitleDrawsAndItsButtonsAskForTheirLevels () {
		var title = Make("Title", typeof(CenaInicial));
		var menu = title.GetComponent<CenaInicial>();
		(menu.imgFundo, menu.start, menu.about) = (Tex("fundo"), Tex("start"), Tex("about"));
		(menu.x_start, menu.y_start, menu.x1_start, menu.y1_start, menu.x_about, menu.y_about, menu.x1_about, menu.y1_about) = (10, 10, 100, 20, 10, 50, 100, 20);
		// Background first at full screen (1024 by 768), then both buttons at their set rects.
		Assert.Equal("fundostartabout", Drawn(title));
		Assert.Equal(new[] { new Rect(0, 0, Screen.width, Screen.height), new Rect(10, 10, 100, 20), new Rect(10, 50, 100, 20) }, Graphics.drawn.Select(d => d.rect));
		// Button 0 stays pressed across all three Updates; the test expects levels 1 and then 7,
		// and no level from the third position.
		Input.buttonsPressed.Add(0);
		foreach (var (x, y) in new[] { (110, 738), (10, 708), (50, 30) }) {
			Input.mousePosition = new Vector3(x, y, 0);
			title.SendMessage("Update");
		}
		Assert.Equal("1 7", Asked());
	}

	[Fact]
	public void MenuButtonsAskForTheirLevels () {
		foreach (Type button in new[] { typeof(ScriptMenu), typeof(ScriptMenuABOUUTTTT), typeof(ScriptMenu_ABOUT) })
			Make("Button", button).SendMessage("OnMouseDown");
		// One OnMouseDown each: ScriptMenu asks 1, ScriptMenuABOUUTTTT asks 0, ScriptMenu_ABOUT
		// asks 8.
		Assert.Equal("1 0 8", Asked());
	}

	[Fact]
	public void CameraFollowsItsTargetMirroredOnLevels3And6 () {
		var camera = Make("Camera", typeof(NoFlip));
		var noFlip = camera.GetComponent<NoFlip>();
		(noFlip.target, noFlip.h, noFlip.w) = (Make("Player").transform, 3, 2);
		noFlip.target.position = new Vector3(5, 0, 0);
		// With the target at x 5 and w 2, level 0 expects camera x 7 (5 + 2), and levels 3 and 6
		// expect x 3 (5 - 2); y is h, 3, each time.
		foreach (var (level, x) in new[] { (0, 7f), (3, 3f), (6, 3f) }) {
			Application.loadedLevel = level;
			camera.SendMessage("Start");
			camera.SendMessage("Update");
			Assert.Equal(new Vector3(x, 3, 0), camera.transform.position);
		}
	}

	[Fact]
	public void PlayerWalksTurnsJumpsAndHides () {
		var ground = Make("Chao", typeof(Collider2D));
		ground.layer = 8;
		var player = Player(typeof(Mov_Player));
		var mov = player.GetComponent<Mov_Player>();
		(mov.groundCheck, mov.whatIsGround, mov.pulo) = (ground.transform, 1 << 8, new AudioClip());
		foreach (var move in new[] { -1f, -1f, 1f }) {
			Input.axes["Horizontal"] = move;
			player.SendMessage("FixedUpdate");
			// Each move of -1 or 1 expects velocity x of 10 times the move, y of 0, and
			// localScale.x equal to the move.
			Assert.Equal((new Vector2(move * 10, 0), move), (player.rigidbody2D.velocity, player.transform.localScale.x));
		}
		Input.pressed.Add(KeyCode.Space);
		player.SendMessage("Update");
		// x 10 is left over from the last FixedUpdate; the jump sets y to 700.
		Assert.Equal(new Vector2(10, 700), player.rigidbody2D.velocity);
		// Velocity is zeroed before each key so a zero afterwards comes from holding S or
		// DownArrow.
		foreach (var hide in new[] { KeyCode.S, KeyCode.DownArrow }) {
			player.rigidbody2D.velocity = new Vector2(0, 0);
			Input.held.Clear();
			Input.held.Add(hide);
			player.SendMessage("Update");
			player.SendMessage("FixedUpdate");
			Assert.Equal(new Vector2(0, 0), player.rigidbody2D.velocity);
		}
		// Only the jump sounded; the hiding rounds play nothing.
		Assert.Equal(new[] { mov.pulo }, player.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void DoorsAskForTheirLevelOrEmptyTheItemSlot () {
		var player = Player(typeof(Mov_Player));
		var item = Make("Item", typeof(GUI_Item)).GetComponent<GUI_Item>();
		var door = Make("Porta");
		Input.pressed.Add(KeyCode.E);
		// With E pressed and itemAtual 1 each round, layers 15 and 18 expect the slot emptied,
		// while layer 13 leaves it at 1.
		foreach (int layer in new[] { 15, 18, 13 }) {
			(item.itemAtual, door.layer) = (1, layer);
			player.SendMessage("OnCollisionStay2D", new Collision2D(door));
			Assert.Equal(layer == 13 ? 1 : 0, item.itemAtual);
		}
		// The three door contacts ask for level 3 only once between them.
		Assert.Equal("3", Asked());
	}

	[Fact]
	public void LevelExitOpensWithEOrUpAndOnLevel2OnlyWithItem1 () {
		var player = Player(typeof(Colisão));
		var item = Make("Item", typeof(GUI_Item)).GetComponent<GUI_Item>();
		var exit = new Collision2D(Make("passardenivel"));
		// This first contact has no key held and asks for nothing.
		player.SendMessage("OnCollisionStay2D", exit);
		Input.held.Add(KeyCode.UpArrow);
		// Level 1 asks 2; level 2 with item 0 adds nothing; level 2 with item 1 adds 3.
		foreach (var (level, itemAtual, asked) in new[] { (1, 0, "2"), (2, 0, "2"), (2, 1, "2 3") }) {
			(Application.loadedLevel, item.itemAtual) = (level, itemAtual);
			player.SendMessage("OnCollisionStay2D", exit);
			Assert.Equal(asked, Asked());
		}
	}

	[Fact]
	public void KeyGoesToTheItemSlotOnLayer12ElseAsksForLevel6 () {
		var player = Player(typeof(Colisão));
		var item = Make("Item", typeof(GUI_Item)).GetComponent<GUI_Item>();
		Touch(player, "chave");
		// A key on layer 0 is left in place on plain contact.
		Assert.NotNull(GameObject.Find("chave"));
		Input.held.Add(KeyCode.E);
		player.SendMessage("OnCollisionEnter2D", new Collision2D(GameObject.Find("chave")));
		Assert.Equal("6", Asked());
		var key = Make("chave");
		key.layer = 12;
		player.SendMessage("OnCollisionEnter2D", new Collision2D(key));
		// The layer-12 key fills the slot with 1, asks no level, and leaves no object named chave.
		Assert.Equal((null, 1, "6"), (GameObject.Find("chave"), item.itemAtual, Asked()));
	}

	[Fact]
	public void FoodIsEatenAndTakesBothBarsDownNeverBelowZero () {
		var player = Player(typeof(Colisão));
		var (sanidade, sombra) = Bars();
		// Sanity at 2 draws "FE" and shadow at 2 draws "A" before any food.
		sanidade.GetComponent<GUI_BarraSanidade>().alterarVida(2);
		sombra.GetComponent<GUI_BarraSombra>().alterarVida(2);
		// Food lowers each bar by 1: sanity 1 and shadow 1 give "F" + "E", then 0 and 0 give "" +
		// "F"; the third food keeps both at 0, so "F" again.
		foreach (var letters in new[] { "FE", "F", "F" }) {
			Touch(player, "Comida");
			Assert.Null(GameObject.Find("Comida"));
			Assert.Equal(letters, Drawn(sanidade) + Drawn(sombra));
		}
		Assert.Equal(3, player.GetComponent<AudioSource>().played.Count);
	}

	[Fact]
	public void EnemyRaisesBothBarsAndPushesThePlayerUnlessHiding () {
		var player = Player(typeof(Colisão));
		var smoke = Make("smokeEffects", typeof(ParticleSystem), typeof(Rigidbody2D));
		var (sanidade, sombra) = Bars();
		// Both bars start at 0; the first contact brings them to sanity "F" and shadow "E". The
		// hidden contact leaves the bars and the (2500, 2500) velocity as they were, since neither
		// is reset between rounds.
		foreach (bool hiding in new[] { false, true }) {
			player.GetComponent<Animator>().SetBool("Escondida", hiding);
			Touch(player, "Inimigo");
			Assert.Null(GameObject.Find("Inimigo"));
			Assert.Equal("FE", Drawn(sanidade) + Drawn(sombra));
			Assert.Equal(new Vector2(2500, 2500), player.rigidbody2D.velocity);
		}
		Assert.True(smoke.particleSystem.isPlaying && smoke.rigidbody2D.isKinematic);
	}

	[Fact]
	public void ItemIsPickedUp () {
		Touch(Player(typeof(Colisão)), "Item");
		Assert.Null(GameObject.Find("Item"));
	}

	[Fact]
	public void SanityBarDrawsItsLettersAndAt5ScreamsAndFades () {
		var fade = Make("FADEOUT", typeof(Fadeout)).GetComponent<Fadeout>();
		var (sanidade, _) = Bars();
		var bar = sanidade.GetComponent<GUI_BarraSanidade>();
		// Sanity at 1 to 4 draws that many letters of FEAR; up to 4 there is no scream and no
		// fade.
		foreach (string letters in new[] { "F", "FE", "FEA", "FEAR" }) {
			bar.alterarVida(1);
			sanidade.SendMessage("Update");
			Assert.Equal(letters, Drawn(sanidade));
		}
		Assert.False(fade.fadingOut || sanidade.GetComponent<AudioSource>().played.Any());
		// Reaching 5 then falling back to 4 before any Update still expects "FEAR!", one scream
		// over two Updates, and the fade started.
		bar.alterarVida(1);
		bar.alterarVida(-1);
		sanidade.SendMessage("Update");
		sanidade.SendMessage("Update");
		Assert.Equal("FEAR!", Drawn(sanidade));
		Assert.True(fade.fadingOut && sanidade.GetComponent<AudioSource>().played.Count == 1);
	}

	[Fact]
	public void ShadowBarDrawsOnlyTheLetterForItsCount () {
		var (_, sombra) = Bars();
		// Each count 0 to 5 draws one letter, F, E, A, R, !, and nothing at 5; the draw is read
		// before each increment.
		foreach (string letter in new[] { "F", "E", "A", "R", "!", "" }) {
			Assert.Equal(letter, Drawn(sombra));
			sombra.GetComponent<GUI_BarraSombra>().alterarVida(1);
		}
	}

	[Fact]
	public void ItemSlotAndBoxDrawOnRepaintOnly () {
		var slot = Make("Item", typeof(GUI_Item));
		var box = Make("Caixa", typeof(GUI_Caixa));
		(box.GetComponent<GUI_Caixa>().imgCaixa, slot.GetComponent<GUI_Item>().itemSprite[2]) = (Tex("caixa"), Tex("chave"));
		// The slot draws nothing at item 0 and draws itemSprite[2] after mudarItem(2), before the
		// box's texture.
		Assert.Equal("caixa", Drawn(slot) + Drawn(box));
		slot.GetComponent<GUI_Item>().mudarItem(2);
		Assert.Equal("chavecaixa", Drawn(slot) + Drawn(box));
		Event.current = new Event { type = EventType.layout };
		Assert.Equal("", Drawn(slot) + Drawn(box));
	}

	[Fact]
	public void FadeRisesWithTimeAndAt1_7AsksForTheTitle () {
		var o = Make("FADEOUT", typeof(Fadeout));
		var fade = o.GetComponent<Fadeout>();
		fade.Fade = Tex("fade");
		// Nothing is drawn until fadingOut is set.
		Assert.Equal("", Drawn(o));
		fade.fadingOut = true;
		// GUI.color.a is expected at 1, 1.5 and then 2 after each Update; only the third asks for
		// level 0, the title.
		foreach (var (deltaTime, alpha, asked) in new[] { (10f, 1f, ""), (2.5f, 1.5f, ""), (2.5f, 2f, "0") }) {
			Time.deltaTime = deltaTime;
			Assert.Equal("fade", Drawn(o));
			o.SendMessage("Update");
			Assert.Equal((alpha, asked), (GUI.color.a, Asked()));
		}
	}

	[Fact]
	public void GhostMovesLeftAndSpeedsUpNearThePlayer () {
		var ghost = Make("Fantasma", typeof(Mov_Monstro), typeof(Animator), typeof(Rigidbody2D));
		var player = Make("Player");
		ghost.GetComponent<Mov_Monstro>().player = player;
		ghost.SendMessage("Start");
		// The same player x of 99 gives -10 and then -10.35, so the result depends on more than
		// the current position; compared to four decimal places.
		foreach (var (x, velocity) in new[] { (100, -10f), (99, -10f), (99, -10.35f) }) {
			player.transform.position = new Vector3(x, 0, 0);
			ghost.SendMessage("FixedUpdate");
			Assert.Equal(velocity, ghost.rigidbody2D.velocity.x, 4);
		}
	}

	[Fact]
	public void SpiderRisesFromTheFloorAndFallsFromTheCeiling () {
		var spider = Make("Aranha", typeof(Mov_Aranha), typeof(Animator), typeof(Rigidbody2D));
		var (floor, ceiling) = (Make("Chao", typeof(Collider2D)), Make("Teto", typeof(Collider2D)));
		(floor.layer, ceiling.layer) = (8, 9);
		var mov = spider.GetComponent<Mov_Aranha>();
		(mov.groundCheck, mov.tetoCheck, mov.whatIsGround, mov.whatIsTeto) = (Make("pe").transform, Make("topo").transform, 1 << 8, 1 << 9);
		spider.SendMessage("Start");
		// Both checks sit at the origin, so a collider at 0 touches and one at 50 does not: floor
		// alone gives 100, neither keeps 100, ceiling alone gives -75.
		foreach (var (floorAt, ceilingAt, rise) in new[] { (0, 0, 0), (0, 50, 100), (50, 50, 100), (50, 0, -75) }) {
			floor.transform.position = new Vector3(floorAt, 0, 0);
			ceiling.transform.position = new Vector3(ceilingAt, 0, 0);
			spider.SendMessage("FixedUpdate");
			Assert.Equal(new Vector2(0, rise), spider.rigidbody2D.velocity);
		}
	}

	[Fact]
	public void WindowSetsTheDistanceAndThundersWithin75 () {
		var window = Make("Janela", typeof(AnimaçãoJanela), typeof(Animator), typeof(AudioSource));
		var janela = window.GetComponent<AnimaçãoJanela>();
		janela.player = Make("Player");
		window.SendMessage("Start");
		// The Distance float equals the player's x, as the window is at the origin; thunder sounds
		// on coming within 75 from outside, once per entry: 76, 75, 74, 76, 75 give counts 0, 1,
		// 1, 1, 2.
		foreach (var (x, thunders) in new[] { (76, 0), (75, 1), (74, 1), (76, 1), (75, 2) }) {
			janela.player.transform.position = new Vector3(x, 0, 0);
			window.SendMessage("Update");
			Assert.Equal((x, thunders), (window.GetComponent<Animator>().GetFloat("Distance"), window.GetComponent<AudioSource>().played.Count));
		}
	}

	[Fact]
	public void CreaturesPlayTheirSoundOnce () {
		var o = Make("Criaturas", typeof(SomAranha), typeof(SomFantasma), typeof(SomMorcego), typeof(AudioSource));
		var clips = new[] { new AudioClip(), new AudioClip(), new AudioClip() };
		(o.GetComponent<SomAranha>().Aranha, o.GetComponent<SomFantasma>().Fantasma, o.GetComponent<SomMorcego>().Morcego) = (clips[0], clips[1], clips[2]);
		// Two Updates still give one sound per script, in the order the components were added.
		o.SendMessage("Update");
		o.SendMessage("Update");
		Assert.Equal(clips, o.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void BedAsksForLevel7OnAnyContact () {
		// Touch sends the bed a contact with an object named and tagged Player.
		Touch(Make("Cama", typeof(Pulacama)), "Player");
		Assert.Equal("7", Asked());
	}
}
